// Stand-in for Android.App's Dialog, AlertDialog (with its Builder) and ProgressDialog. A
// dialog is a window of its own (a decor view); Host lists those showing. An AlertDialog's
// parts are views with the platform's ids (android:id/title, message, button1..3, list).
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

        public Dialog (Context context, int theme) : this (context)
        {
        }

        protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public Context Context { get; private set; }

        public Activity OwnerActivity { get; set; }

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
        public event EventHandler DismissEvent;
        public event EventHandler ShowEvent;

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

        public virtual void OnBackPressed ()
        {
            if (Cancelable)
                Cancel ();
        }

        public virtual void SetContentView (int layoutResID)
        {
            ViewGroup content = Content;
            content.RemoveAllViews ();
            LayoutInflater.Inflate (layoutResID, content, true);
        }

        public virtual void SetContentView (View view)
        {
            ViewGroup content = Content;
            content.RemoveAllViews ();
            content.AddView (view);
        }

        public virtual void SetContentView (View view, ViewGroup.LayoutParams @params)
        {
            ViewGroup content = Content;
            content.RemoveAllViews ();
            content.AddView (view, @params);
        }

        internal ViewGroup Content {
            get { return (ViewGroup) Window.DecorView.FindViewById (Android.Resource.Id.Content); }
        }

        public View FindViewById (int id)
        {
            EnsureCreated ();
            return Window.FindViewById (id);
        }

        public T FindViewById<T> (int id) where T : View
        {
            return (T) FindViewById (id);
        }

        public virtual void SetTitle (int titleId)
        {
            SetTitle (Context.GetString (titleId));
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

        public void SetCanceledOnTouchOutside (bool cancel)
        {
        }

        public bool RequestWindowFeature (int featureId)
        {
            return true;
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
            ShowEvent?.Invoke (this, EventArgs.Empty);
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
            DismissEvent?.Invoke (this, EventArgs.Empty);
        }

        public virtual void Cancel ()
        {
            if (IsShowing)
                CancelEvent?.Invoke (this, EventArgs.Empty);
            Dismiss ();
        }

        public void Hide ()
        {
            Dismiss ();
        }
    }

    [Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : Dialog
    {
        readonly TextView titleView;
        readonly TextView messageView;
        readonly FrameLayout custom;
        readonly ListView list;
        readonly Button[] buttons = new Button [3];
        readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs> [3];

        protected AlertDialog (Context context) : base (context)
        {
            var panel = new LinearLayout (context) { Orientation = LinearLayout.Vertical };
            titleView = new TextView (context) { Id = Android.Resource.Id.Title, Visibility = ViewStates.Gone };
            messageView = new TextView (context) { Id = Android.Resource.Id.Message, Visibility = ViewStates.Gone };
            list = new ListView (context) { Id = Android.Resource.Id.List, Visibility = ViewStates.Gone };
            custom = new FrameLayout (context) { Id = Android.Resource.Id.Custom, Visibility = ViewStates.Gone };
            panel.AddView (titleView);
            panel.AddView (messageView);
            panel.AddView (list);
            panel.AddView (custom);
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

        public void SetView (View view)
        {
            custom.RemoveAllViews ();
            custom.AddView (view);
            custom.Visibility = ViewStates.Visible;
        }

        public void SetIcon (int iconId)
        {
        }

        /// <summary>which: -1 positive, -2 negative, -3 neutral (DialogButtonType).</summary>
        public void SetButton (int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            int i = -1 - which;
            buttons [i].Text = text;
            buttons [i].Visibility = ViewStates.Visible;
            handlers [i] = handler;
        }

        public Button GetButton (int whichButton)
        {
            return buttons [-1 - whichButton];
        }

        public ListView ListView {
            get { return list; }
        }

        internal void SetItems (string[] items, EventHandler<DialogClickEventArgs> handler)
        {
            list.Adapter = new ArrayAdapter<string> (Context, Android.Resource.Layout.SimpleListItem1, items);
            list.Visibility = ViewStates.Visible;
            list.ItemClick += (s, e) => {
                handler?.Invoke (this, new DialogClickEventArgs (e.Position));
                Dismiss ();
            };
        }

        [Register ("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>> ();
            EventHandler cancel;
            bool cancelable = true;

            public Builder (Context context)
            {
                this.context = context;
            }

            public Builder (Context context, int theme) : this (context)
            {
            }

            public Context Context {
                get { return context; }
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
            public Builder SetIcon (int iconId) { return this; }
            public Builder SetIcon (Android.Graphics.Drawables.Drawable icon) { return this; }
            public Builder SetView (View view) { return Step (d => d.SetView (view)); }
            public Builder SetCustomTitle (View view) { return Step (d => d.SetView (view)); }
            public Builder SetCancelable (bool cancelable) { this.cancelable = cancelable; return this; }
            public Builder SetOnCancelListener (IDialogInterfaceOnCancelListener listener) { cancel = (s, e) => listener.OnCancel ((IDialogInterface) s); return this; }

            public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return Step (d => d.SetButton (-1, text, handler)); }
            public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton (context.GetString (textId), handler); }
            public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { return Step (d => d.SetButton (-2, text, handler)); }
            public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton (context.GetString (textId), handler); }
            public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { return Step (d => d.SetButton (-3, text, handler)); }
            public Builder SetNeutralButton (int textId, EventHandler<DialogClickEventArgs> handler) { return SetNeutralButton (context.GetString (textId), handler); }
            public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler) { return Step (d => d.SetItems (items, handler)); }
            public Builder SetItems (int itemsId, EventHandler<DialogClickEventArgs> handler) { return SetItems (context.Resources.GetStringArray (itemsId), handler); }

            public AlertDialog Create ()
            {
                var d = new AlertDialog (context);
                foreach (var step in steps)
                    step (d);
                d.SetCancelable (cancelable);
                if (cancel != null)
                    d.CancelEvent += cancel;
                return d;
            }

            public AlertDialog Show ()
            {
                AlertDialog d = Create ();
                d.Show ();
                return d;
            }
        }
    }

    [Register ("android/content/DialogInterface$OnCancelListener", DoNotGenerateAcw = true)]
    public interface IDialogInterfaceOnCancelListener : IJavaObject
    {
        void OnCancel (IDialogInterface dialog);
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }

    [Register ("android/app/ProgressDialog", DoNotGenerateAcw = true)]
    public class ProgressDialog : AlertDialog
    {
        readonly ProgressBar bar;

        public ProgressDialog (Context context) : base (context)
        {
            bar = new ProgressBar (context) { Id = Android.Resource.Id.Progress };
            SetView (bar);
        }

        public bool Indeterminate {
            get { return bar.Indeterminate; }
            set { bar.Indeterminate = value; }
        }

        public int Max {
            get { return bar.Max; }
            set { bar.Max = value; }
        }

        public int Progress {
            get { return bar.Progress; }
            set { bar.Progress = value; }
        }

        public void SetProgressStyle (ProgressDialogStyle style)
        {
        }

        public static ProgressDialog Show (Context context, string title, string message, bool indeterminate = true, bool cancelable = false)
        {
            var d = new ProgressDialog (context);
            d.SetTitle (title);
            d.SetMessage (message);
            d.Indeterminate = indeterminate;
            d.SetCancelable (cancelable);
            d.Show ();
            return d;
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }
}
