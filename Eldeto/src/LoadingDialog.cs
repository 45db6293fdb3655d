/*
 * Shows a non-cancelable progress dialog for a multi-step load and moves through its states. Show
 * picks how many steps the sequence has and enters the first one. NextState advances the step
 * counter and maps it to a state, and ChangeState sets the text, progress bar and title for that
 * state. ChangeProgressPreparation updates the bar and percentage during model preparation.
 */
using System;
using Android.App;
using Android.Widget;
using Android.Views;
using Xamarin.ActionbarSherlockBinding.App;
using Android.OS;

namespace Eldeto
{
	#region public class LoadingDialog : Dialog
	public class LoadingDialog : Dialog
	{
		#region Fields

		public enum DialogState
		{
			/// <summary>
			/// The numeric values matter because NextState computes the state number from the step
			/// counter.
			/// </summary>
			UpdProduct=1, PreparationModel=2, DownloadTarget=3, FinishDownloadTarget=4
		}

		private ARActivity activity;
		private AlertDialog dialog;
		private int currentStep;
		private int countSteps;	

		private TextView descState;
		private ProgressBar loadingProgressBar;
		#endregion
		public LoadingDialog (ARActivity activity) : base (activity)
		{
			this.activity = activity;
		}
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SetContentView (Resource.Layout.LoadingPanel);
			this.CancelEvent += CancelLoadData;
			this.descState = this.FindViewById<TextView> (Resource.Id.textViewDownloadState);
			this.loadingProgressBar = this.FindViewById<ProgressBar> (Resource.Id.loadingProgressBar);
			this.SetCancelable (false);
		}

		private void CancelLoadData (object sender, EventArgs args)
		{
			this.Hide ();
		}
		//не только показ, но и загрузка

		public virtual void Show (DialogState state)
		{
			base.Show ();
			descState.Visibility=ViewStates.Visible;
			switch(state)
			{
				case DialogState.UpdProduct:
					// With two steps the sequence is UpdProduct then PreparationModel; with one
					// step it goes straight to PreparationModel.
					currentStep=0;
					countSteps=2;
					break;
				case DialogState.PreparationModel:
					currentStep=0;
					countSteps=1;
					break;
				case DialogState.DownloadTarget:
					this.ChangeState(DialogState.DownloadTarget);
					return;
			}
			this.NextState ();
		}

		public void ChangeState (DialogState state)
		{
			switch (state) {
				case DialogState.UpdProduct:
					descState.Text = this.activity.Resources.GetString (Resource.String.updatingProductInfo);
					loadingProgressBar.Visibility=ViewStates.Gone;
					break;
				case DialogState.PreparationModel:
					// The resource string takes the percentage as a format argument, and a percent
					// sign is appended after it.
					descState.Text = this.activity.Resources.GetString (Resource.String.progressPreparationModel, 0)+"%";
					loadingProgressBar.Progress=0;
					loadingProgressBar.Visibility=ViewStates.Visible;
					break;
				case DialogState.DownloadTarget:
					descState.Visibility = ViewStates.Gone;
					this.SetTitle (this.activity.Resources.GetString (Resource.String.onlyProgressDownloadTarget));
					loadingProgressBar.Progress=0;
					loadingProgressBar.Visibility=ViewStates.Visible;
					// DownloadTarget returns early so its own title is not overwritten by the
					// generic progress title.
					return;
				default:
					break;
			}
			UpdTitleState ();
		}

		public void NextState ()
		{
			currentStep ++;
			// Trace: with countSteps 2 and currentStep 0, the first call gives 2-2+1 = 1
			// (UpdProduct) and the next gives 2 (PreparationModel). With countSteps 1 the first
			// call gives 2-1+1 = 2 immediately.
			ChangeState((DialogState)(2-countSteps+currentStep));
		}
		//обновление заголовка

		private void UpdTitleState ()
		{
			this.SetTitle (this.activity.Resources.GetString (Resource.String.progress));
		}

		public void ChangeProgressPreparation (int percent)
		{
			loadingProgressBar.Progress=percent;
			descState.Text = this.activity.Resources.GetString (Resource.String.progressPreparationModel, percent)+"%";
		}
	}
	#endregion
}
