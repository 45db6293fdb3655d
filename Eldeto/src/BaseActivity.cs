/*
 * Shared activity base that caches the support action bar in OnCreate, reads a boolean resource to
 * decide whether the device counts as a tablet, and offers null-guarded helpers for the bar's
 * title, visibility and up arrow. Subclasses must call base.OnCreate before using these helpers,
 * because mActionBar is only set there.
 */
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.App;

namespace Eldeto
{
	public class BaseActivity : SherlockFragmentActivity 
	{
		/// <summary>
		/// Stays null before OnCreate or when the theme provides no bar, which is why every helper
		/// checks it first.
		/// </summary>
		protected ActionBar mActionBar;

		public bool IsTablet
		{ 
			get;
			private set;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			mActionBar = SupportActionBar;
			IsTablet = Resources.GetBoolean(Resource.Boolean.is_tablet);
			if(mActionBar != null)
			{
				mActionBar.SetDisplayShowHomeEnabled(false);
			}
			SetSupportProgressBarIndeterminateVisibility(false);
			TitleColor = Color.White;
		}

		protected override void OnPostCreate(Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
		}

		/// <summary>
		/// Only if needed, sets correct orientation.
		/// </summary>
		protected virtual bool SetCorrectOrientation()
		{
			if(IsTablet)
			{
				RequestedOrientation = ScreenOrientation.FullSensor;
			}
			else
			{
				// Phones are always locked to portrait. True is returned only when a phone was not
				// already in portrait, so the caller learns that the orientation is about to
				// change.
				if(Resources.Configuration.Orientation != Android.Content.Res.Orientation.Portrait)
				{
					RequestedOrientation = ScreenOrientation.Portrait; 
					return true;
				}
				RequestedOrientation = ScreenOrientation.Portrait;
			}
			return false;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
		}

		protected void SetTitleInActionBar(int resourceId)
		{
			if(mActionBar != null)
			{
				mActionBar.SetTitle(resourceId);
			}
		}

		protected void ShowBackArrow()
		{
			if(mActionBar != null)
			{
				mActionBar.SetDisplayHomeAsUpEnabled(true);
			}
		}

		protected void HideBackArrow()
		{
			if(mActionBar != null)
			{
				mActionBar.SetDisplayHomeAsUpEnabled(false);
			}
		}

		protected void HideActionBar()
		{
			if(mActionBar != null)
			{
				mActionBar.Hide();
			}
		}

		protected void ShowActionBar()
		{
			if(mActionBar != null)
			{
				mActionBar.Show();
			}
		}

		public override bool OnOptionsItemSelected (Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
		{
			int i = item.ItemId;
			// Only the home/up item is handled, and it finishes the activity. Any other item
			// returns false, leaving it unconsumed.
			if(i == Android.Resource.Id.Home)
			{
				Finish ();
			}
			else
			{
				return false;
			}
			return true;
		}
	}
}
