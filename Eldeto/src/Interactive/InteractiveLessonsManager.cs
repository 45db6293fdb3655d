/*
 * Drives a step-by-step lesson overlay inside the activity's interactive_layout frame.
 * StartInteractive inflates the panel on first use, activates lesson 1 and slides the frame down
 * into view. The Next and Previous buttons close the current lesson, move a 1-based counter and
 * activate the neighbouring lesson from InteractiveLessonProvider. Each activation passes the
 * lesson identifier to the activity and subscribes to the lesson's events, so state changes
 * refresh the title, description and image. Closing slides the frame up; when that animation ends,
 * the lesson is closed and the inflated views are removed, so the next start inflates them again.
 */
namespace Eldeto.Interactive
{
  using Android.App;
  using Android.Graphics;
  using Android.OS;
  using Android.Views;
  using Android.Views.Animations;
  using Android.Widget;

  using System;

  public class InteractiveLessonsManager
  {

    private Activity mActivity;
    private FrameLayout mContainer;
    private View mContent;

    private Button btPrevious, btNext;
    private ImageView ivClose, lessonImageView;
    private TextView titleLessen, descriptionLessen;

    int displayHeight;


    private InteractiveLessonProvider mLessonsProvider;
    // Текущий урок
    private IInteractiveLesson mCurrentLesson;

    private int currentNumberLesson;
    // Интерфейс обратной связи для управления UI
    private IInteractiveLessonPrepareUI prepareListener;

    /// <summary>
    /// True only while a lesson is open and that lesson reports Learnable as false.
    /// </summary>
    public bool Active
    {
      get
      {
        if (mCurrentLesson != null && !mCurrentLesson.Learnable)
        {
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException unless the activity implements
    /// IInteractiveLessonPrepareUI. If the layout lacks interactive_layout, mContainer is null and
    /// StartInteractive returns false.
    /// </summary>
    public InteractiveLessonsManager(Activity activity)
    {
      mActivity = activity;
      mContainer = activity.FindViewById<FrameLayout>(Resource.Id.interactive_layout);
      currentNumberLesson = 0;
      prepareListener = (IInteractiveLessonPrepareUI)activity;
      mLessonsProvider = new InteractiveLessonProvider(activity);
    }

    private bool Initialization()
    {
      // Установка view для интерактивного урока
      if (mContainer != null)
      {
        // With attachToRoot set to true, Inflate returns the container itself, so the lookups
        // below search the container.
        mContent = mActivity.LayoutInflater.Inflate(Resource.Layout.MainInteractivities, mContainer, true);
        // Получение кнопки переключения на следующий шаг
        btNext = mContent.FindViewById<Button>(Resource.Id.interactive_next);
        // Handlers are attached on every inflation because Deinitialization discards the old
        // views, and with them the old buttons.
        btNext.Click += OnClickNextLesson;
        // Кнопка возврата к прежнему шагу
        btPrevious = mContent.FindViewById<Button>(Resource.Id.interactive_previos);
        btPrevious.Click += OnClickPreviousLesson;
        // Установка закрывалки        
        ivClose = mContent.FindViewById<ImageView>(Resource.Id.interactive_close);
        ivClose.Click += OnClickCloseInstruction;
        // Область для вывода картинки урока
        lessonImageView = mContent.FindViewById<ImageView>(Resource.Id.interactive_main_picture);
        // Область заголовка
        titleLessen = mContent.FindViewById<TextView>(Resource.Id.interactive_title);
        descriptionLessen = mContent.FindViewById<TextView>(Resource.Id.interactive_description);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Clearing mContent makes the next StartInteractive inflate and wire the panel again.
    /// </summary>
    private void Deinitialization()
    {
      if (mContainer != null)
      {
        mContainer.RemoveAllViewsInLayout();
        mContent = null;
      }
    }

    /// <summary>
    /// Always restarts at lesson 1, even if an earlier session ended on a later step.
    /// </summary>
    public bool StartInteractive()
    {
      bool result = true;
      if (mContent == null)
      {
        result = Initialization();
      }

      if (result)
      {
        currentNumberLesson = 1;
        ActivateLesson(currentNumberLesson);
        PrepareUI();
        // Анимация вывода
        TranslateAnimation an = new TranslateAnimation(Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, -1, Dimension.RelativeToSelf, 0.0f);
        an.Duration = 250;
        // Visibility is set when the animation starts, so the hidden container appears as it
        // begins to slide.
        an.AnimationStart += OnOpening;
        an.AnimationEnd += OnOpened;
        mContainer.StartAnimation(an);
        an.StartNow();
        (mContainer.Parent as View).Invalidate();
      }
      return result;
    }

    private void OnOpening(Object sender, Animation.AnimationStartEventArgs e)
    {
      // Делаем все элементы боковой панели видимыми
      mContainer.Visibility = ViewStates.Visible;
    }

    private void OnOpened(Object sender, Animation.AnimationEndEventArgs e)
    {
      mContainer.ClearAnimation();
    }


    private void OnClosed(Object sender, Animation.AnimationEndEventArgs e)
    {
      // Делаем все элементы боковой панели невидимыми
      mContainer.Visibility = ViewStates.Gone;
      mContainer.ClearAnimation();
      if (mCurrentLesson != null)
      {
        // The lesson is closed only after the slide-out ends, so its content stays visible while
        // the panel moves away.
        CloseCurrentLesson();
      }
      Deinitialization();
    }

    public void CloseInteractive()
    {
      if (mContainer != null)
      {
        // Unhooking Next and Close stops them from starting another close while the slide-out
        // runs.
        btNext.Click -= OnClickNextLesson;
        ivClose.Click -= OnClickCloseInstruction;

        // This is the reverse of the opening animation: Y goes from 0 to -1 own heights, sliding
        // the panel up out of view.
        TranslateAnimation an = new TranslateAnimation(Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, 0.0f, Dimension.RelativeToSelf, -1.0f);
        an.Duration = 250;
        an.AnimationEnd += OnClosed;
        mContainer.StartAnimation(an);
        an.StartNow();
        (mContainer.Parent as View).Invalidate();
      }
    }


    /// <summary>
    /// There is no lower-bound check here; the button is only prevented from going below 1 because
    /// PrepareUI disables it on lesson 1.
    /// </summary>
    private void OnClickPreviousLesson(object sender, EventArgs args)
    {
      CloseCurrentLesson();
      currentNumberLesson--;
      ActivateLesson(currentNumberLesson);
      PrepareUI();
    }

    private void OnClickNextLesson(object sender, EventArgs args)
    {
      // On the last lesson the button reads "done", so a click closes the overlay; with 3 lessons,
      // a click at counter 3 calls CloseInteractive instead of moving on.
      if (currentNumberLesson != mLessonsProvider.NumberOfLessons)
      {
        CloseCurrentLesson();
        currentNumberLesson++;
        ActivateLesson(currentNumberLesson);
        PrepareUI();
      }
      else
      {
        CloseInteractive();
      }
    }


    private void OnClickCloseInstruction(object sender, EventArgs args)
    {
      CloseInteractive();
    }


    /// <summary>
    /// Takes a 1-based number. The activity is notified before the lesson's text and image are
    /// shown. Callers that already closed the lesson leave mCurrentLesson null, so it is not closed
    /// twice.
    /// </summary>
    private void ActivateLesson(int lessonNumber)
    {
      if (mCurrentLesson != null)
      {
        CloseCurrentLesson();
      }
      mCurrentLesson = mLessonsProvider.GetLesson(lessonNumber);

      // Оповещаем компоновщик интерфейса
      prepareListener.PrepareUIForLesson(mCurrentLesson.Identifier);
      // Подписываемся на события урока     
      mCurrentLesson.ChangeState += LessonStateChanged;
      mCurrentLesson.Learnt += LessonComplete;
      ChangeLessonInfo();
      LessonBegin();
    }


    /// <summary>
    /// Requires mCurrentLesson to be non-null. Events are unsubscribed before
    /// CloseInteractiveLesson, so anything the lesson raises while closing no longer reaches this
    /// manager.
    /// </summary>
    private void CloseCurrentLesson()
    {
      // Отключаемся от состояний урока
      mCurrentLesson.ChangeState -= LessonStateChanged;
      mCurrentLesson.Learnt -= LessonComplete;
      mCurrentLesson.CloseInteractiveLesson();
      // Hidden until ChangeLessonInfo sets the next lesson's image and shows the view again.
      lessonImageView.Visibility = ViewStates.Gone;
      mCurrentLesson = null;
    }

    private void LessonBegin()
    {

    }

    /// <summary>
    /// The lesson may raise ChangeState off the main thread. Views may only be touched on the main
    /// looper, so other threads go through RunOnUiThread.
    /// </summary>
    private void LessonStateChanged(object sender, EventArgs args)
    {
      if (Looper.MyLooper() == Looper.MainLooper)
      {
        ChangeLessonInfo();
      }
      else
      {
        mActivity.RunOnUiThread(() =>
        {
          ChangeLessonInfo();
        });
      }
    }

    private void ChangeLessonInfo()
    {
      // Passes the current step, the total count and the lesson title as format arguments to the
      // number_lesson string.
      titleLessen.Text = mActivity.GetString(Resource.String.number_lesson, currentNumberLesson, mLessonsProvider.NumberOfLessons, mCurrentLesson.Title);
      descriptionLessen.Text = mCurrentLesson.Description;
      lessonImageView.SetImageResource(mCurrentLesson.ImageID);
      lessonImageView.Visibility = ViewStates.Visible;
    }


    private void LessonComplete(object sender, EventArgs args)
    {

    }

    /// <summary>
    /// With a single lesson, both rules apply at once: Previous is disabled and Next reads "done".
    /// </summary>
    private void PrepareUI()
    {
      if (currentNumberLesson == 1)
      {
        btPrevious.Enabled = false;
      }
      else
      {
        if (!btPrevious.Enabled)
        {
          btPrevious.Enabled = true;
        }
      }
      if (currentNumberLesson == mLessonsProvider.NumberOfLessons)
      {
        btNext.Text = mActivity.GetString(Resource.String.done);
      }
      else
      {
        btNext.Text = mActivity.GetString(Resource.String.next);
      }
    }
  }
}
