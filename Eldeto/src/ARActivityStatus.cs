using Android.Views;
using Android.Widget;

namespace Eldeto
{
	/// <summary>
	/// The start sequence of the AR screen and the switch of its build-target UI.
	/// </summary>
	public partial class ARActivity
	{
		/// <summary>
		/// Moves the activity to the given APPSTATUS and does that step's work. Steps that finish at
		/// once go straight on to the next one; the QCAR init and the tracker loading run as tasks
		/// and come back here from their OnPostExecute.
		/// </summary>
		private void UpdateApplicationStatus(int appStatus)
		{
			if (mAppStatus == appStatus) {
				return;
			}
			mAppStatus = appStatus;

			switch (mAppStatus) {
			case APPSTATUS_INIT_APP:
				InitApplication ();
				UpdateApplicationStatus (APPSTATUS_INIT_QCAR);
				break;
			case APPSTATUS_INIT_QCAR:
				mInitQCARTask = new InitQCARTask ();
				mInitQCARTask.Execute (this);
				break;
			case APPSTATUS_INIT_TRACKER:
				// Like the tracker data, the tracker counts as ready only on a positive result.
				if (NativeMethods.ExInitTracker () > 0) {
					UpdateApplicationStatus (APPSTATUS_INIT_APP_AR);
				}
				break;
			case APPSTATUS_INIT_APP_AR:
				InitApplicationAR ();
				UpdateApplicationStatus (APPSTATUS_LOAD_TRACKER);
				break;
			case APPSTATUS_LOAD_TRACKER:
				mLoadTrackerTask = new LoadTrackerTask ();
				mLoadTrackerTask.Execute (this);
				break;
			case APPSTATUS_INITED:
				Java.Lang.JavaSystem.Gc ();
				NativeMethods.ExOnQCARInitializedNative ();
				UpdateApplicationStatus (APPSTATUS_CAMERA_RUNNING);
				break;
			case APPSTATUS_CAMERA_STOPPED:
				NativeMethods.ExStopCamera ();
				break;
			case APPSTATUS_CAMERA_RUNNING:
				NativeMethods.ExStartCamera ();
				// Continuous autofocus where the camera has it, the normal mode otherwise.
				if (!NativeMethods.ExSetFocusMode (FOCUS_MODE_CONTINUOUS_AUTO)) {
					NativeMethods.ExSetFocusMode (FOCUS_MODE_NORMAL);
				}
				// Only the first start goes on to the work that waited for the camera; a camera
				// restarted by OnResume stays in this status.
				if (!isEnableBack) {
					UpdateApplicationStatus (APPSTATUS_PRESTART_WORK);
				}
				break;
			case APPSTATUS_PRESTART_WORK:
				loadingManager.HideLoadingView ();
				ShowActionBar ();
				isEnableBack = true;
				UpdateModels ();
				break;
			}
		}

		/// <summary>
		/// Shows the build-target UI (the quality frame with its accept button, and the instruction
		/// until the user dismisses it once) or removes it.
		/// </summary>
		private void ChangeMakeTargetUI(bool isMakeTarget)
		{
			isStateMakeTarget = isMakeTarget;
			mUIMakeTargetContainer.RemoveAllViews ();
			mInstructionMakeTarget.RemoveAllViews ();

			if (!isMakeTarget) {
				mUIMakeTargetContainer.Visibility = ViewStates.Gone;
				mInstructionMakeTarget.Visibility = ViewStates.Gone;
				return;
			}

			if (redFrame == null) {
				redFrame = Resources.GetDrawable (Resource.Drawable.frame_red);
				yellowFrame = Resources.GetDrawable (Resource.Drawable.frame_yellow);
				greenFrame = Resources.GetDrawable (Resource.Drawable.frame_green);
			}
			// The frame view is new, so the next quality report must reach it even if it repeats
			// the last one.
			curQualityTarget = -1;

			mUIMakeTargetContainer.AddView (LayoutInflater.Inflate (Resource.Layout.ar_make_target, null));
			FindViewById<ImageView> (Resource.Id.view_make_my_target).SetBackgroundDrawable (redFrame);
			FindViewById<Button> (Resource.Id.btARMakeMarker).Click += AcceptCurrentUserTarget;
			mUIMakeTargetContainer.Visibility = ViewStates.Visible;

			if (!isNoMoreInstruction) {
				mInstructionMakeTarget.AddView (LayoutInflater.Inflate (Resource.Layout.ar_make_target_instruction, null));
				FindViewById<Button> (Resource.Id.btn_i_cancel).Click += OnClickInstructionCancel;
				FindViewById<Button> (Resource.Id.btn_i_resume).Click += OnClickInstructionResume;
				mInstructionMakeTarget.Visibility = ViewStates.Visible;
			}
		}
	}
}
