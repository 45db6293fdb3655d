/*
 * Shows an image-based status light for AR target tracking: green when a target is found, and
 * after a loss about three seconds of yellow and grey blinking that ends in red.
 * ChangedTargetStatus feeds found and lost reports into a three-state machine.
 * ChangeStateIndicator cancels any running blink thread and starts a new one on loss. SetIndicator
 * posts each image change to the activity's main looper because blinking runs on a worker thread.
 * When a blink ends, or a later lost report arrives in the None state, the activity's
 * UseDefaultRender is called.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using System.Threading;
using Android.Runtime;
using Android.Gestures;
using JalleZo;
using Vici.CoolStorage;

namespace Eldeto.Views {
    using Eldeto.Utils;
    using Android.OS;
    using Android.Widget;
    using Android.Content.Res;
    using System.Threading;
    
    /// <summary>
    /// ARTargetIndicatorView
    /// </summary>
    public class ARTargetIndicatorView: ImageView {
        public enum ARTargetIndicatorState{
            None, Losted, Founded
        }
        
        private Bitmap red;
        private Bitmap green;
        private Bitmap yellow;
        private Bitmap grey;
        /// <summary>
        /// Lets the first lost report in the None state start a blink; later lost reports in None
        /// go straight to UseDefaultRender.
        /// </summary>
        bool first = true;
        
        private ARActivity activity;
        
        /// <summary>
        /// Created unstarted in the constructor, so ChangeStateIndicator can lock it and read
        /// IsAlive before any blink has run; each blink replaces it with a new thread.
        /// </summary>
        private Thread waitMarker;
        /// <summary>
        /// Marker Indicator Cancellation
        /// </summary>
        private CancellationTokenSource tokenSource;
        private CancellationToken ct;
        
        public ARTargetIndicatorState curMarkerIndicatorState;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Eldeto.Views.ARTargetIndicatorView"/> class.
        /// </summary>
        /// <param name='activity'>
        /// Input activity.
        /// </param>
        public ARTargetIndicatorView(ARActivity activity): base(activity) 
        {
            this.activity = activity;
            
            waitMarker = new Thread(new ParameterizedThreadStart(WaitIndicator));
            
            Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
			// InPurgeable lets the system reclaim the decoded pixel memory of the four bitmaps.
			options.InPurgeable = true;
          
			green = BitmapFactory.DecodeResource(activity.Resources, Resource.Drawable.track_found_bt, options);			
			yellow = BitmapFactory.DecodeResource(activity.Resources, Resource.Drawable.yellow_bt, options);	
			grey = BitmapFactory.DecodeResource(activity.Resources, Resource.Drawable.track_count_bt, options);
			red = BitmapFactory.DecodeResource(activity.Resources, Resource.Drawable.track_lost_bt, options);	

            this.SetBackgroundDrawable(activity.Resources.GetDrawable(Resource.Drawable.Empty));
            
            // Starts red, while curMarkerIndicatorState keeps its default None.
            SetImageBitmap(red);
            this.SetPadding(15, 15, 15, 15);
             
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
        }
        
        /// <summary>
        /// Raises the configuration changed event.
        /// </summary>
        /// <param name='newConfig'>
        /// New config.
        /// </param>
        protected override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            ChangePadding();
        }
        
        /// <summary>
        /// Changes the padding.
        /// </summary>
        private void ChangePadding()
        {
            // Portrait padding is 15. Landscape uses 10, except on screens flagged IsBigTablet,
            // where the current padding is kept.
            if (this.Resources.Configuration.Orientation == Orientation.Portrait)
            {
                this.SetPadding(15, 15, 15, 15);
            }
            else
            {
                bool isBigScreen = this.Resources.GetBoolean(Resource.Boolean.IsBigTablet);
                if (!isBigScreen)
                    this.SetPadding(10, 10, 10, 10);
            }
        }

        /// <summary>
        /// Wait this instance.
        /// </summary>
        private void WaitIndicator(object obj)
        {
            CancellationToken ct = (CancellationToken)obj;
            
            // Thirty 100 ms steps take about three seconds: steps 0, 10 and 20 show yellow and
            // steps 5, 15 and 25 grey, so each colour holds about half a second.
            for (int i=0; i < 30; i++)
            {
                if (i%10 == 0){
                    SetIndicator(2);
                }else if (i%5 == 0){
                    SetIndicator(0);
                }
                Thread.Sleep(100);
                // Cancellation is checked after each sleep; only a run that is not cancelled
                // reaches SetLostIndicator.
                if (ct.IsCancellationRequested)
                    return;
            }
            SetLostIndicator();
        }
        
        public void ChangedTargetStatus(bool IsFound)
        {
            // None: found goes to Founded, the first loss goes to Losted (a blink), and later
            // losses use the default render. Losted ignores further losses, so a running blink is
            // not restarted. Founded moves to Losted on a loss.
            switch (curMarkerIndicatorState) 
            {
                case ARTargetIndicatorState.None:			
				    if (IsFound)
					    ChangeStateIndicator(ARTargetIndicatorState.Founded);
				    else if (first)
				    {
					    first = false;
					    ChangeStateIndicator(ARTargetIndicatorState.Losted);
				    }else
                        activity.UseDefaultRender();
				    break;
			    case ARTargetIndicatorState.Losted:
				    if (IsFound)
					    ChangeStateIndicator(ARTargetIndicatorState.Founded);
				    break;
                case ARTargetIndicatorState.Founded:
				    if (!IsFound)
					    ChangeStateIndicator(ARTargetIndicatorState.Losted);
				    break;
            }
        }

        /// <summary>
        /// Changes the state indicator.
        /// </summary>
        /// <param name='state'>
        /// State.
        /// </param>
        public void ChangeStateIndicator(ARTargetIndicatorState state)
        {
            // The state is set before the old blink is cancelled; a blink that completes resets it
            // to None through SetLostIndicator.
            curMarkerIndicatorState = state;
            // Cancels the running blink so only one thread changes the image; the Founded branch
            // then starts no new one.
            lock (waitMarker)
            {
                if (waitMarker.IsAlive)
                {
                    tokenSource.Cancel();
                }
            }
            if (state == ARTargetIndicatorState.Founded) 
            {
                SetIndicator(3);
            }else
            {	
                // Each blink gets a fresh token source, since a cancelled source stays cancelled.
                tokenSource = new CancellationTokenSource();
                ct = tokenSource.Token;                
                waitMarker = new Thread(new ParameterizedThreadStart(WaitIndicator));
                waitMarker.Start(ct);            
            }
        }

        /// <summary>
        /// Sets the indicator: 0 - grey, 1 - red, 2 - yellow, 3 - green.
        /// </summary>
        /// <param name='type'>
        /// Type.
        /// </param>
        private void SetIndicator(int type) {
            // Bitmap changes must happen on the UI thread, so they are posted to the activity's
            // main looper; codes outside 0 to 3 change nothing.
            new Handler(activity.MainLooper).Post(() => {
                switch (type) {
                case 0:
                    SetImageBitmap(grey);
                    break;
                case 1:
                    SetImageBitmap(red);
                    activity.UseDefaultRender();
                    break;
                case 2:
                    SetImageBitmap(yellow);
                    break;
                case 3:
                    SetImageBitmap(green);
                    break;
                }
            });
        }
        
        /// <summary>
        /// Sets the lost indicator.
        /// </summary>
        private void SetLostIndicator()
        {
            // Going back to None means the next lost report takes the None branch of
            // ChangedTargetStatus.
            curMarkerIndicatorState = ARTargetIndicatorState.None;
            SetIndicator(1);
        }
    }
}
