/*
 * Shows details of one data source. OnCreate reads the source by the "Id store" extra (0 when
 * absent) and titles the action bar with its name or, when the name is empty, a fixed string. It
 * then adds a DataSourceInfoFragment over the content view.
 */
using System;

using Vici.CoolStorage;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Webkit;

using JalleZo;
using Eldeto.Fragments;

namespace Eldeto
{
	[Activity (Label = "DataSourceInfoActivity", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden)]
	public class DataSourceInfoActivity : BaseActivity
	{
		#region Activity inherits
		protected override void OnCreate (Bundle bundle)
		{			
			SetScreenOrientation ();
			base.OnCreate (bundle);
			ShowBackArrow ();			
			int id = Intent.GetIntExtra ("Id store", 0);
			DataSource cur = DataSource.ReadSafe (id);			
			if (cur.Name!="") {
				mActionBar.Title=cur.Name;
			} else {
				mActionBar.Title = GetString(Resource.String.aboutCompany);
			}
			DataSourceInfoFragment info = new DataSourceInfoFragment (cur);
			SupportFragmentManager.BeginTransaction()
				.Add(global::Android.Resource.Id.Content, info)
					.Commit();
		}
		
		/// <summary>
		/// Requests portrait on a phone that is not already in portrait and returns true; tablets
		/// are left as they are. OnCreate ignores the result.
		/// </summary>
		private bool SetScreenOrientation()
		{
			bool isTablet = this.Resources.GetBoolean (Resource.Boolean.isTablet);
			if (!isTablet && this.Resources.Configuration.Orientation != Android.Content.Res.Orientation.Portrait) {
				RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
				return true;
			}
			return false;
		}		
		
		#endregion				
	}
}
