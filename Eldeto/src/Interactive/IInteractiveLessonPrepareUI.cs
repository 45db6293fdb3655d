/*
 * Lets the hosting activity adjust its own UI for a lesson identifier.
 */
namespace Eldeto.Interactive
{
  using System;

  interface IInteractiveLessonPrepareUI
  {

    void PrepareUIForLesson(String lessonIdentifier);
  }
}
