/*
 * Describes one step of the interactive tutorial: its display text, image, progress, closing, and
 * the state-change and learnt events the manager subscribes to.
 */
namespace Eldeto.Interactive
{
  using System;
  

  public interface IInteractiveLesson
  {
    string Title { get; }
    string Identifier { get; }
    string Description { get; }
    int StepsNumber { get; }
    int CurrentStep { get; }
    bool Learnable { get; }

    int ImageID { get; }

    void CloseInteractiveLesson();

    event EventHandler Learnt;
    event EventHandler ChangeState;
  }
}
