/*
 * Maps 1-based lesson numbers to new lesson objects built with the stored context. NumberOfLessons
 * starts at 9, matching cases 1 through 9. Any other index returns null, and each call creates a
 * fresh instance.
 */
using System;
using Android.Content;

namespace Eldeto.Interactive
{
    public class InteractiveLessonProvider
    {
        public int NumberOfLessons { set; get; }

        private Context mContext;

        public InteractiveLessonProvider(Context context)
        {
            // Kept equal to the highest case in GetLesson, so callers looping from 1 to this count
            // receive a lesson every time.
            NumberOfLessons = 9;
            mContext = context;
        }

        public IInteractiveLesson GetLesson(int lessonIndex)
        {
            IInteractiveLesson result = null;
            switch (lessonIndex)
            {
                case 1:
                    result = new InteractiveLessonMove(mContext);
                    break;
                case 2:
                    result = new InteractiveLessonRotate(mContext);
                    break;
                case 3:
                    result = new InteractiveLessonScale(mContext);
                    break;
                case 4:
                    result = new InteractiveLessonReset(mContext);
                    break;
                case 5:
                    result = new InteractiveLessonBuildTarget(mContext);
                    break;
                case 6:
                    result = new InteractiveLessonDownloadTarget(mContext);
                    break;
                case 7:
                    result = new InteractiveLessonAutoScale(mContext);
                    break;
                case 8:
                    // Lesson 8 comes in two forms, chosen by the isTablet boolean resource for the
                    // current configuration.
                    if (mContext.Resources.GetBoolean(Resource.Boolean.isTablet))
                        result = new InteractiveLessonInfoTablet(mContext);
                    else
                        result = new InteractiveLessonInfoPhone(mContext);
                    break;
                case 9:
                    result = new InteractiveLessonMakeScreen(mContext);
                    break;
            }
            return result;
        }
    }
}
