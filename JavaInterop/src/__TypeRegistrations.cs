/*
 * Resolves Java class names in four packages to the managed types that bind them. RegisterPackages
 * hands TypeManager the package prefixes together with one lookup delegate per package. Each
 * delegate fills its own static mapping array on its first call, keeps it for later calls, and
 * passes it with the requested class name to Lookup. Lookup asks TypeManager for the matching
 * managed name and loads that type, so a class with no entry comes back as null instead of an
 * error.
 */
using System;
using Java.Interop;
using Android.Runtime;

#pragma warning disable 0414

namespace Java.Interop {
	class __TypeRegistrations {
		/// <summary>
		/// Each of these arrays stays null until the lookup for its package first runs; after that
		/// the same array is reused, so the string table is only built for packages actually
		/// queried.
		/// </summary>
		static string[] package_com_actionbarsherlock_mappings;
		static string[] package_com_actionbarsherlock_app_mappings;
		static string[] package_com_actionbarsherlock_view_mappings;
		static string[] package_com_actionbarsherlock_widget_mappings;

		public static void RegisterPackages ()
		{
			// The prefixes are in the same order as the converters passed below, one converter per
			// package, so adding a package means adding both a prefix here and a matching
			// converter there.
			string[] packages = new string[]{
				"com/actionbarsherlock",
				"com/actionbarsherlock/app",
				"com/actionbarsherlock/view",
				"com/actionbarsherlock/widget"
			};

			TypeManager.RegisterPackages (packages, new Converter<string, Type>[] {
				new Converter<string, Type> (lookup_com_actionbarsherlock_package),
				new Converter<string, Type> (lookup_com_actionbarsherlock_app_package),
				new Converter<string, Type> (lookup_com_actionbarsherlock_view_package),
				new Converter<string, Type> (lookup_com_actionbarsherlock_widget_package),
			});
		}

		/// <summary>
		/// Shared by all four package lookups; the caller supplies the table and Lookup only does
		/// the search and type load.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// Each mapping is "javaName:managedName", where the Java name uses slashes and $ for
			// nested classes and the managed name uses / for nested types, which becomes + before
			// Type.GetType is called.
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
	
			// No mapping entry for the class means this binding has no managed type for it, and
			// the caller gets null.
			if (t == null)
				return null;
			// For example, "Xamarin.ActionbarSherlockBinding.App.ActionBar/Tab" becomes
			// "Xamarin.ActionbarSherlockBinding.App.ActionBar+Tab". Passing false makes
			// Type.GetType return null rather than throw when the type can't be found, and a name
			// without an assembly is searched in the calling assembly and the core library.
			return Type.GetType (t.Replace ('/', '+'), false);
		}

		static Type lookup_com_actionbarsherlock_package (string klass)
		{
			// The table is created on first use; a second call finds it non-null and skips
			// straight to the lookup.
			if (package_com_actionbarsherlock_mappings == null) {
				package_com_actionbarsherlock_mappings = new string[]{
					"com/actionbarsherlock/ActionBarSherlock:Xamarin.ActionbarSherlockBinding.ActionBarSherlock"
				};
			}
			return Lookup (package_com_actionbarsherlock_mappings, klass);
		}
		static Type lookup_com_actionbarsherlock_app_package (string klass)
		{
			// Nested Java classes appear here with $, and their managed names use / so Lookup can
			// turn them into nested-type names.
			if (package_com_actionbarsherlock_app_mappings == null) {
				package_com_actionbarsherlock_app_mappings = new string[]{
					"com/actionbarsherlock/app/ActionBar:Xamarin.ActionbarSherlockBinding.App.ActionBar",
					"com/actionbarsherlock/app/ActionBar$LayoutParams:Xamarin.ActionbarSherlockBinding.App.ActionBar/LayoutParams",
					"com/actionbarsherlock/app/ActionBar$Tab:Xamarin.ActionbarSherlockBinding.App.ActionBar/Tab",
					"com/actionbarsherlock/app/SherlockActivity:Xamarin.ActionbarSherlockBinding.App.SherlockActivity",
					"com/actionbarsherlock/app/SherlockDialogFragment:Xamarin.ActionbarSherlockBinding.App.SherlockDialogFragment",
					"com/actionbarsherlock/app/SherlockExpandableListActivity:Xamarin.ActionbarSherlockBinding.App.SherlockExpandableListActivity",
					"com/actionbarsherlock/app/SherlockFragment:Xamarin.ActionbarSherlockBinding.App.SherlockFragment",
					"com/actionbarsherlock/app/SherlockFragmentActivity:Xamarin.ActionbarSherlockBinding.App.SherlockFragmentActivity",
					"com/actionbarsherlock/app/SherlockListActivity:Xamarin.ActionbarSherlockBinding.App.SherlockListActivity",
					"com/actionbarsherlock/app/SherlockListFragment:Xamarin.ActionbarSherlockBinding.App.SherlockListFragment",
					"com/actionbarsherlock/app/SherlockPreferenceActivity:Xamarin.ActionbarSherlockBinding.App.SherlockPreferenceActivity"
				};
			}
			return Lookup (package_com_actionbarsherlock_app_mappings, klass);
		}
		static Type lookup_com_actionbarsherlock_view_package (string klass)
		{
			// Same lazy pattern as the other packages.
			if (package_com_actionbarsherlock_view_mappings == null) {
				package_com_actionbarsherlock_view_mappings = new string[]{
					"com/actionbarsherlock/view/ActionMode:Xamarin.ActionbarSherlockBinding.Views.ActionMode",
					"com/actionbarsherlock/view/ActionProvider:Xamarin.ActionbarSherlockBinding.Views.ActionProvider",
					"com/actionbarsherlock/view/MenuInflater:Xamarin.ActionbarSherlockBinding.Views.MenuInflater",
					"com/actionbarsherlock/view/MenuInflater$InflatedOnMenuItemClickListener:Xamarin.ActionbarSherlockBinding.Views.MenuInflater/InflatedOnMenuItemClickListener",
					"com/actionbarsherlock/view/MenuInflater$MenuState:Xamarin.ActionbarSherlockBinding.Views.MenuInflater/MenuState",
					"com/actionbarsherlock/view/Window:Xamarin.ActionbarSherlockBinding.Views.Window"
				};
			}
			return Lookup (package_com_actionbarsherlock_view_mappings, klass);
		}
		static Type lookup_com_actionbarsherlock_widget_package (string klass)
		{
			// Same lazy pattern as the other packages.
			if (package_com_actionbarsherlock_widget_mappings == null) {
				package_com_actionbarsherlock_widget_mappings = new string[]{
					"com/actionbarsherlock/widget/SearchView:Xamarin.ActionbarSherlockBinding.Widget.SearchView",
					"com/actionbarsherlock/widget/SearchView$SearchAutoComplete:Xamarin.ActionbarSherlockBinding.Widget.SearchView/SearchAutoComplete",
					"com/actionbarsherlock/widget/ShareActionProvider:Xamarin.ActionbarSherlockBinding.Widget.ShareActionProvider",
					"com/actionbarsherlock/widget/ShareActionProvider$ShareAcitivityChooserModelPolicy:Xamarin.ActionbarSherlockBinding.Widget.ShareActionProvider/ShareAcitivityChooserModelPolicy",
					"com/actionbarsherlock/widget/ShareActionProvider$ShareMenuItemOnMenuItemClickListener:Xamarin.ActionbarSherlockBinding.Widget.ShareActionProvider/ShareMenuItemOnMenuItemClickListener"
				};
			}
			return Lookup (package_com_actionbarsherlock_widget_mappings, klass);
		}
	}
}
