/*
 * Supplies a two-page pager for one data source. Page 0 is a categories fragment and page 1 a
 * products fragment, and each is told which source to show through its arguments bundle. Page
 * titles come from string resources, wrapped as Java strings because the pager asks for character
 * sequences.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Lang;
using Eldeto.Fragments;
using JalleZo;

namespace Eldeto.Adapters
{
	public class ProductsFragmentAdapter : FragmentPagerAdapter
	{
		private int count;
		private DataSource dataSource;
		private Context context;

		public ProductsFragmentAdapter (Context context,Android.Support.V4.App.FragmentManager fm,DataSource source) : base (fm)
		{
			dataSource = source;
			// The page count is fixed at two, matching the two cases handled in GetItem and
			// GetPageTitleFormatted.
			this.count = 2;
			this.context = context;
		}

		public override int Count {
			get {
				return this.count;
			}
		}

		public override Android.Support.V4.App.Fragment GetItem (int position)
		{
			
			switch (position) {
				case 0:
					DSCategoriesFragment dscf = new DSCategoriesFragment ();
					// A freshly constructed fragment has no arguments yet, so a bundle is created
					// before the source id is stored; each fragment reads the id back under its
					// own key.
					if (dscf.Arguments == null) {
						dscf.Arguments = new Bundle ();              
					}
					dscf.Arguments.PutInt (DSCategoriesFragment.Data, this.dataSource.DataSourceID);
					return dscf;
				case 1:
					ProductsFragment pf = new ProductsFragment ();
					if (pf.Arguments == null) {
						pf.Arguments = new Bundle ();              
					}
					pf.Arguments.PutInt (ProductsFragment.DataBundle, this.dataSource.DataSourceID);
					return pf;
			}
			// Positions other than 0 and 1 yield no fragment.
			return null;
		}

		public override Java.Lang.ICharSequence GetPageTitleFormatted (int position)
		{
			switch (position) {
				case 0:
					return new Java.Lang.String (this.context.Resources.GetString (Resource.String.categories));
				case 1:
					return new Java.Lang.String (this.context.Resources.GetString (Resource.String.products));
			}
			return null;
		}
	}
}
