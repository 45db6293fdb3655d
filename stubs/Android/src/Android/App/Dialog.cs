// Stand-in for Android.App's Dialog and AlertDialog (with its Builder). A
// dialog is a window of its own (a decor view); Host lists those showing. An AlertDialog's
// parts are views with the platform's ids (android:id/title, message, button1..3).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [Register ("android/app/Dialog", DoNotGenerateAcw = true)]
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        Window window;
        bool created;

        public Dialog (Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public Window Window {
            get {
                if (window == null) {
                    window = new Window (Context);
                    window.Detach ();
                }
                return window;
            }
        }

        public bool IsShowing { get; private set; }

        /// <summary>Whether Back cancels it.</summary>
        public bool Cancelable { get; private set; } = true;

        public string Title { get; private set; }

        public event EventHandler CancelEvent;

        public LayoutInflater LayoutInflater {
            get { return new LayoutInflater (Context); }
        }

        protected virtual void OnCreate (Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart ()
        {
        }

        protected virtual void OnStop ()
        {
        }

        public virtual void SetContentView (int layoutResID)
        {
            ViewGroup content = Content;
            content.RemoveAllViews ();
            LayoutInflater.Inflate (layoutResID, content, true);
        }

        internal ViewGroup Content {
            get { return (ViewGroup) Window.DecorView.FindViewById (Android.Resource.Id.Content); }
        }

        public View FindViewById (int id)
        {
            // Here a view lookup first runs OnCreate if it has not run yet, while on Android
            // FindViewById only searches the window and OnCreate runs from Create or Show.
            EnsureCreated ();
            return Window.FindViewById (id);
        }

        public T FindViewById<T> (int id) where T : View
        {
            return (T) FindViewById (id);
        }

        public virtual void SetTitle (string title)
        {
            Title = title;
            Host.NotifyChanged ();
        }

        public void SetCancelable (bool flag)
        {
            Cancelable = flag;
        }

        void EnsureCreated ()
        {
            if (!created) {
                created = true;
                OnCreate (null);
            }
        }

        public virtual void Show ()
        {
            if (!Android.OS.Looper.MainLooper.IsCurrentThread) {
                Host.Post (Show);
                return;
            }
            if (IsShowing)
                return;
            EnsureCreated ();
            OnStart ();
            IsShowing = true;
            Window.Attach ();
            Host.DialogShown (this);
        }

        public virtual void Dismiss ()
        {
            if (!Android.OS.Looper.MainLooper.IsCurrentThread) {
                Host.Post (Dismiss);
                return;
            }
            if (!IsShowing)
                return;
            IsShowing = false;
            Window.Detach ();
            OnStop ();
            Host.DialogDismissed (this);
        }

        public virtual void Cancel ()
        {
            if (IsShowing)
                CancelEvent?.Invoke (this, EventArgs.Empty);
            Dismiss ();
        }

        public void Hide ()
        {
            // Unlike Android, where Hide only makes the window invisible and the dialog stays
            // showing, Hide here dismisses it fully: OnStop runs, IsShowing turns false and Host
            // drops it from Dialogs.
            Dismiss ();
        }
    }

    [Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Dialog
    {
        readonly TextView titleView;
        readonly TextView messageView;
        readonly Button[] buttons = new Button [3];
        readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs> [3];

        protected AlertDialog (Context context) : base (context)
        {
            var panel = new LinearLayout (context) { Orientation = LinearLayout.Vertical };
            titleView = new TextView (context) { Id = Android.Resource.Id.Title, Visibility = ViewStates.Gone };
            messageView = new TextView (context) { Id = Android.Resource.Id.Message, Visibility = ViewStates.Gone };
            panel.AddView (titleView);
            panel.AddView (messageView);
            int[] ids = { Android.Resource.Id.Button1, Android.Resource.Id.Button2, Android.Resource.Id.Button3 };
            for (int i = 0; i < 3; i++) {
                int which = -1 - i;
                buttons [i] = new Button (context) { Id = ids [i], Visibility = ViewStates.Gone };
                buttons [i].Click += (s, e) => {
                    handlers [-1 - which]?.Invoke (this, new DialogClickEventArgs (which));
                    Dismiss ();
                };
                panel.AddView (buttons [i]);
            }
            Content.AddView (panel);
        }

        public override void SetTitle (string title)
        {
            base.SetTitle (title);
            titleView.Text = title;
            titleView.Visibility = title == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetMessage (string message)
        {
            messageView.Text = message;
            messageView.Visibility = message == null ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>which: -1 positive, -2 negative, -3 neutral (DialogButtonType).</summary>
        public void SetButton (int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            // A which outside -1..-3 fails on the array index here with IndexOutOfRangeException,
            // where Android throws IllegalArgumentException.
            int i = -1 - which;
            buttons [i].Text = text;
            buttons [i].Visibility = ViewStates.Visible;
            handlers [i] = handler;
        }

        [Register ("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>> ();
            bool cancelable = true;

            public Builder (Context context)
            {
                this.context = context;
            }

            Builder Step (Action<AlertDialog> step)
            {
                steps.Add (step);
                return this;
            }

            public Builder SetTitle (string title) { return Step (d => d.SetTitle (title)); }
            public Builder SetTitle (int titleId) { return SetTitle (context.GetString (titleId)); }
            public Builder SetMessage (string message) { return Step (d => d.SetMessage (message)); }
            public Builder SetMessage (int messageId) { return SetMessage (context.GetString (messageId)); }
            /// <summary>
            /// The icon id is ignored in this stub, while Android's builder shows the icon beside
            /// the title.
            /// </summary>
            public Builder SetIcon (int iconId) { return this; }
            public Builder SetCancelable (bool cancelable) { this.cancelable = cancelable; return this; }

            public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return Step (d => d.SetButton (-1, text, handler)); }
            public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton (context.GetString (textId), handler); }
            public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { return Step (d => d.SetButton (-3, text, handler)); }
            public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetNeutralButton (context.GetString (textId), handler); }

            public AlertDialog Create ()
            {
                var d = new AlertDialog (context);
                foreach (var step in steps)
                    step (d);
                d.SetCancelable (cancelable);
                return d;
            }
        }
    }

    public enum DialogButtonType
    {
        /// <summary>
        /// Only Positive is defined here, while Android also has Negative (-2) and Neutral (-3).
        /// </summary>
        Positive = -1,
    }
}
