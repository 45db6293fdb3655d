/*
 * Resolves Java class names under the com/viewpagerindicator package to managed types.
 * RegisterPackages hands TypeManager the package prefix together with a lookup delegate. The
 * delegate builds its table of "javaName:managedName" pairs on first use and passes it with the
 * requested class to Lookup, which turns the matched managed name into a Type.
 */
using System;

namespace Java.Interop {
	class __TypeRegistrations {

		/// <summary>
		/// The package array and converter array are matched by position, so each prefix needs its
		/// lookup at the same index.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new [] {
					"com/viewpagerindicator",
				},
				new Converter<string, Type> [] {
					lookup_com_viewpagerindicator_package,
				});
		}

		/// <summary>
		/// Stays null until the first lookup, then holds the table for later calls.
		/// </summary>
		static string[] package_com_viewpagerindicator_mappings;
		static Type lookup_com_viewpagerindicator_package (string klass)
		{
			if (package_com_viewpagerindicator_mappings == null) {
				var mappings = new [] {
				"com/viewpagerindicator/CirclePageIndicator:ViewPagerIndicator.CirclePageIndicator",
				"com/viewpagerindicator/CirclePageIndicator:ViewPagerIndicator.CirclePageIndicator",
				"com/viewpagerindicator/CirclePageIndicator$SavedState:ViewPagerIndicator.CirclePageIndicator/SavedState",
				"com/viewpagerindicator/IconPageIndicator:ViewPagerIndicator.IconPageIndicator",
				"com/viewpagerindicator/IconPageIndicator:ViewPagerIndicator.IconPageIndicator",
				"com/viewpagerindicator/LinePageIndicator:ViewPagerIndicator.LinePageIndicator",
				"com/viewpagerindicator/LinePageIndicator:ViewPagerIndicator.LinePageIndicator",
				"com/viewpagerindicator/LinePageIndicator$SavedState:ViewPagerIndicator.LinePageIndicator/SavedState",
				"com/viewpagerindicator/TabPageIndicator:ViewPagerIndicator.TabPageIndicator",
				"com/viewpagerindicator/TabPageIndicator:ViewPagerIndicator.TabPageIndicator",
				"com/viewpagerindicator/TabPageIndicator$TabView:ViewPagerIndicator.TabPageIndicator/TabView",
				"com/viewpagerindicator/TitlePageIndicator:ViewPagerIndicator.TitlePageIndicator",
				"com/viewpagerindicator/TitlePageIndicator:ViewPagerIndicator.TitlePageIndicator",
				"com/viewpagerindicator/TitlePageIndicator$IndicatorStyle:ViewPagerIndicator.TitlePageIndicator/IndicatorStyle",
				"com/viewpagerindicator/TitlePageIndicator$LinePosition:ViewPagerIndicator.TitlePageIndicator/LinePosition",
				"com/viewpagerindicator/TitlePageIndicator$SavedState:ViewPagerIndicator.TitlePageIndicator/SavedState",
				"com/viewpagerindicator/UnderlinePageIndicator:ViewPagerIndicator.UnderlinePageIndicator",
				"com/viewpagerindicator/UnderlinePageIndicator:ViewPagerIndicator.UnderlinePageIndicator",
				"com/viewpagerindicator/UnderlinePageIndicator$SavedState:ViewPagerIndicator.UnderlinePageIndicator/SavedState",
				};
				package_com_viewpagerindicator_mappings = mappings;
			}
			// The klass argument is the slash-separated Java name, as in the left half of each
			// entry.
			return Lookup (package_com_viewpagerindicator_mappings, klass);
		}

				static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no entry in the table yields null rather than an exception.
			if (managedType == null)
				return null;
			// Reflection names nested types with '+', so
			// "ViewPagerIndicator.CirclePageIndicator/SavedState" becomes
			// "ViewPagerIndicator.CirclePageIndicator+SavedState"; Type.GetType returns null if
			// that name does not resolve.
			return Type.GetType (managedType.Replace ('/', '+'));
		}
	}
}
