#pragma warning disable 1591

namespace Eldeto {
	
	
	/// <summary>
	///  Wrapper class for Android SDK resource IDs.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues() {
			global::GLutils.Android.Resource.String.library_name = global::Eldeto.Resource.String.library_name;
			global::Network.Resource.String.library_name = global::Eldeto.Resource.String.library_name;
			global::Updaters.Resource.String.library_name = global::Eldeto.Resource.String.library_name;
			global::NotificationC.Resource.String.library_name = global::Eldeto.Resource.String.library_name;
			global::Mappers.Resource.String.library_name = global::Eldeto.Resource.String.library_name;
			global::GestureDetectorLibrary.Resource.String.library_name = global::Eldeto.Resource.String.library_name;
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f04000a
			public const int alpha_hide_animaton = 2130968586;
			
			// aapt resource value: 0x7f040000
			public const int fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int fade_speed_in = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int fade_speed_out = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int loading_data_animation = 2130968580;
			
			// aapt resource value: 0x7f04000b
			public const int reset_button_hide = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int reset_button_show = 2130968588;
			
			// aapt resource value: 0x7f040005
			public const int rotateDown = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int rotateUp = 2130968582;
			
			// aapt resource value: 0x7f04000d
			public const int rotate_animation = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int rotate_down = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int rotate_search = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int rotate_up = 2130968592;
			
			// aapt resource value: 0x7f040007
			public const int slide_from_bottom_to_top = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int slide_left_to_right = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int slide_right_to_left = 2130968585;
			
			// aapt resource value: 0x7f040011
			public const int throbber = 2130968593;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f0c0000
			public const int model2DTextureScaleSize = 2131492864;
			
			// aapt resource value: 0x7f0c0002
			public const int modelFull3DTextureScaleSize = 2131492866;
			
			// aapt resource value: 0x7f0c0001
			public const int modelPseudo3DTextureScaleSize = 2131492865;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f01000e
			public const int actionBarDivider = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int actionBarItemBackground = 2130771983;
			
			// aapt resource value: 0x7f01000d
			public const int actionBarSize = 2130771981;
			
			// aapt resource value: 0x7f01000b
			public const int actionBarSplitStyle = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public const int actionBarStyle = 2130771978;
			
			// aapt resource value: 0x7f010007
			public const int actionBarTabBarStyle = 2130771975;
			
			// aapt resource value: 0x7f010006
			public const int actionBarTabStyle = 2130771974;
			
			// aapt resource value: 0x7f010008
			public const int actionBarTabTextStyle = 2130771976;
			
			// aapt resource value: 0x7f01000c
			public const int actionBarWidgetTheme = 2130771980;
			
			// aapt resource value: 0x7f01003a
			public const int actionButtonStyle = 2130772026;
			
			// aapt resource value: 0x7f010039
			public const int actionDropDownStyle = 2130772025;
			
			// aapt resource value: 0x7f010010
			public const int actionMenuTextAppearance = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int actionMenuTextColor = 2130771985;
			
			// aapt resource value: 0x7f010014
			public const int actionModeBackground = 2130771988;
			
			// aapt resource value: 0x7f010013
			public const int actionModeCloseButtonStyle = 2130771987;
			
			// aapt resource value: 0x7f010016
			public const int actionModeCloseDrawable = 2130771990;
			
			// aapt resource value: 0x7f010018
			public const int actionModePopupWindowStyle = 2130771992;
			
			// aapt resource value: 0x7f010017
			public const int actionModeShareDrawable = 2130771991;
			
			// aapt resource value: 0x7f010015
			public const int actionModeSplitBackground = 2130771989;
			
			// aapt resource value: 0x7f010012
			public const int actionModeStyle = 2130771986;
			
			// aapt resource value: 0x7f010009
			public const int actionOverflowButtonStyle = 2130771977;
			
			// aapt resource value: 0x7f01003f
			public const int actionSpinnerItemStyle = 2130772031;
			
			// aapt resource value: 0x7f010047
			public const int activatedBackgroundIndicator = 2130772039;
			
			// aapt resource value: 0x7f010046
			public const int activityChooserViewStyle = 2130772038;
			
			// aapt resource value: 0x7f010002
			public const int background = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int backgroundSplit = 2130771971;
			
			// aapt resource value: 0x7f01004f
			public const int backgroundStacked = 2130772047;
			
			// aapt resource value: 0x7f010065
			public const int behindOffset = 2130772069;
			
			// aapt resource value: 0x7f010067
			public const int behindScrollScale = 2130772071;
			
			// aapt resource value: 0x7f010066
			public const int behindWidth = 2130772070;
			
			// aapt resource value: 0x7f010019
			public const int buttonStyleSmall = 2130771993;
			
			// aapt resource value: 0x7f010076
			public const int centered = 2130772086;
			
			// aapt resource value: 0x7f010081
			public const int clipPadding = 2130772097;
			
			// aapt resource value: 0x7f010050
			public const int customNavigationLayout = 2130772048;
			
			// aapt resource value: 0x7f01004a
			public const int displayOptions = 2130772042;
			
			// aapt resource value: 0x7f010005
			public const int divider = 2130771973;
			
			// aapt resource value: 0x7f010038
			public const int dividerVertical = 2130772024;
			
			// aapt resource value: 0x7f010048
			public const int dropDownHintAppearance = 2130772040;
			
			// aapt resource value: 0x7f01003c
			public const int dropDownListViewStyle = 2130772028;
			
			// aapt resource value: 0x7f01003e
			public const int dropdownListPreferredItemHeight = 2130772030;
			
			// aapt resource value: 0x7f01005f
			public const int expandActivityOverflowButtonDrawable = 2130772063;
			
			// aapt resource value: 0x7f01006d
			public const int fadeDegree = 2130772077;
			
			// aapt resource value: 0x7f01008d
			public const int fadeDelay = 2130772109;
			
			// aapt resource value: 0x7f01006c
			public const int fadeEnabled = 2130772076;
			
			// aapt resource value: 0x7f01008e
			public const int fadeLength = 2130772110;
			
			// aapt resource value: 0x7f01008c
			public const int fades = 2130772108;
			
			// aapt resource value: 0x7f01007a
			public const int fillColor = 2130772090;
			
			// aapt resource value: 0x7f010082
			public const int footerColor = 2130772098;
			
			// aapt resource value: 0x7f010085
			public const int footerIndicatorHeight = 2130772101;
			
			// aapt resource value: 0x7f010084
			public const int footerIndicatorStyle = 2130772100;
			
			// aapt resource value: 0x7f010086
			public const int footerIndicatorUnderlinePadding = 2130772102;
			
			// aapt resource value: 0x7f010083
			public const int footerLineHeight = 2130772099;
			
			// aapt resource value: 0x7f010087
			public const int footerPadding = 2130772103;
			
			// aapt resource value: 0x7f010080
			public const int gapWidth = 2130772096;
			
			// aapt resource value: 0x7f010059
			public const int headerBackground = 2130772057;
			
			// aapt resource value: 0x7f010004
			public const int height = 2130771972;
			
			// aapt resource value: 0x7f01003b
			public const int homeAsUpIndicator = 2130772027;
			
			// aapt resource value: 0x7f010051
			public const int homeLayout = 2130772049;
			
			// aapt resource value: 0x7f010057
			public const int horizontalDivider = 2130772055;
			
			// aapt resource value: 0x7f01004d
			public const int icon = 2130772045;
			
			// aapt resource value: 0x7f010060
			public const int iconifiedByDefault = 2130772064;
			
			// aapt resource value: 0x7f010053
			public const int indeterminateProgressStyle = 2130772051;
			
			// aapt resource value: 0x7f01005e
			public const int initialActivityCount = 2130772062;
			
			// aapt resource value: 0x7f01005a
			public const int itemBackground = 2130772058;
			
			// aapt resource value: 0x7f01005c
			public const int itemIconDisabledAlpha = 2130772060;
			
			// aapt resource value: 0x7f010055
			public const int itemPadding = 2130772053;
			
			// aapt resource value: 0x7f010056
			public const int itemTextAppearance = 2130772054;
			
			// aapt resource value: 0x7f010088
			public const int linePosition = 2130772104;
			
			// aapt resource value: 0x7f01007f
			public const int lineWidth = 2130772095;
			
			// aapt resource value: 0x7f010045
			public const int listPopupWindowStyle = 2130772037;
			
			// aapt resource value: 0x7f010032
			public const int listPreferredItemHeightSmall = 2130772018;
			
			// aapt resource value: 0x7f010033
			public const int listPreferredItemPaddingLeft = 2130772019;
			
			// aapt resource value: 0x7f010034
			public const int listPreferredItemPaddingRight = 2130772020;
			
			// aapt resource value: 0x7f01004e
			public const int logo = 2130772046;
			
			// aapt resource value: 0x7f010062
			public const int mode = 2130772066;
			
			// aapt resource value: 0x7f010049
			public const int navigationMode = 2130772041;
			
			// aapt resource value: 0x7f01007b
			public const int pageColor = 2130772091;
			
			// aapt resource value: 0x7f01003d
			public const int popupMenuStyle = 2130772029;
			
			// aapt resource value: 0x7f01005d
			public const int preserveIconSpacing = 2130772061;
			
			// aapt resource value: 0x7f010054
			public const int progressBarPadding = 2130772052;
			
			// aapt resource value: 0x7f010052
			public const int progressBarStyle = 2130772050;
			
			// aapt resource value: 0x7f010061
			public const int queryHint = 2130772065;
			
			// aapt resource value: 0x7f01007c
			public const int radius = 2130772092;
			
			// aapt resource value: 0x7f010024
			public const int searchAutoCompleteTextView = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int searchDropdownBackground = 2130772005;
			
			// aapt resource value: 0x7f01002f
			public const int searchResultListItemHeight = 2130772015;
			
			// aapt resource value: 0x7f010026
			public const int searchViewCloseIcon = 2130772006;
			
			// aapt resource value: 0x7f01002a
			public const int searchViewEditQuery = 2130772010;
			
			// aapt resource value: 0x7f01002b
			public const int searchViewEditQueryBackground = 2130772011;
			
			// aapt resource value: 0x7f010027
			public const int searchViewGoIcon = 2130772007;
			
			// aapt resource value: 0x7f010028
			public const int searchViewSearchIcon = 2130772008;
			
			// aapt resource value: 0x7f01002c
			public const int searchViewTextField = 2130772012;
			
			// aapt resource value: 0x7f01002d
			public const int searchViewTextFieldRight = 2130772013;
			
			// aapt resource value: 0x7f010029
			public const int searchViewVoiceIcon = 2130772009;
			
			// aapt resource value: 0x7f01001a
			public const int selectableItemBackground = 2130771994;
			
			// aapt resource value: 0x7f010089
			public const int selectedBold = 2130772105;
			
			// aapt resource value: 0x7f010077
			public const int selectedColor = 2130772087;
			
			// aapt resource value: 0x7f01006f
			public const int selectorDrawable = 2130772079;
			
			// aapt resource value: 0x7f01006e
			public const int selectorEnabled = 2130772078;
			
			// aapt resource value: 0x7f01006a
			public const int shadowDrawable = 2130772074;
			
			// aapt resource value: 0x7f01006b
			public const int shadowWidth = 2130772075;
			
			// aapt resource value: 0x7f01007d
			public const int snap = 2130772093;
			
			// aapt resource value: 0x7f010023
			public const int spinnerDropDownItemStyle = 2130772003;
			
			// aapt resource value: 0x7f010022
			public const int spinnerItemStyle = 2130772002;
			
			// aapt resource value: 0x7f01007e
			public const int strokeColor = 2130772094;
			
			// aapt resource value: 0x7f010078
			public const int strokeWidth = 2130772088;
			
			// aapt resource value: 0x7f01004c
			public const int subtitle = 2130772044;
			
			// aapt resource value: 0x7f010001
			public const int subtitleTextStyle = 2130771969;
			
			// aapt resource value: 0x7f01001c
			public const int textAppearanceLargePopupMenu = 2130771996;
			
			// aapt resource value: 0x7f010035
			public const int textAppearanceListItemSmall = 2130772021;
			
			// aapt resource value: 0x7f010031
			public const int textAppearanceSearchResultSubtitle = 2130772017;
			
			// aapt resource value: 0x7f010030
			public const int textAppearanceSearchResultTitle = 2130772016;
			
			// aapt resource value: 0x7f01001e
			public const int textAppearanceSmall = 2130771998;
			
			// aapt resource value: 0x7f01001d
			public const int textAppearanceSmallPopupMenu = 2130771997;
			
			// aapt resource value: 0x7f01001f
			public const int textColorPrimary = 2130771999;
			
			// aapt resource value: 0x7f010020
			public const int textColorPrimaryDisableOnly = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int textColorPrimaryInverse = 2130772001;
			
			// aapt resource value: 0x7f01002e
			public const int textColorSearchUrl = 2130772014;
			
			// aapt resource value: 0x7f01004b
			public const int title = 2130772043;
			
			// aapt resource value: 0x7f01008a
			public const int titlePadding = 2130772106;
			
			// aapt resource value: 0x7f010000
			public const int titleTextStyle = 2130771968;
			
			// aapt resource value: 0x7f01008b
			public const int topPadding = 2130772107;
			
			// aapt resource value: 0x7f010068
			public const int touchModeAbove = 2130772072;
			
			// aapt resource value: 0x7f010069
			public const int touchModeBehind = 2130772073;
			
			// aapt resource value: 0x7f010079
			public const int unselectedColor = 2130772089;
			
			// aapt resource value: 0x7f010058
			public const int verticalDivider = 2130772056;
			
			// aapt resource value: 0x7f010063
			public const int viewAbove = 2130772067;
			
			// aapt resource value: 0x7f010064
			public const int viewBehind = 2130772068;
			
			// aapt resource value: 0x7f010070
			public const int vpiCirclePageIndicatorStyle = 2130772080;
			
			// aapt resource value: 0x7f010071
			public const int vpiIconPageIndicatorStyle = 2130772081;
			
			// aapt resource value: 0x7f010072
			public const int vpiLinePageIndicatorStyle = 2130772082;
			
			// aapt resource value: 0x7f010074
			public const int vpiTabPageIndicatorStyle = 2130772084;
			
			// aapt resource value: 0x7f010073
			public const int vpiTitlePageIndicatorStyle = 2130772083;
			
			// aapt resource value: 0x7f010075
			public const int vpiUnderlinePageIndicatorStyle = 2130772085;
			
			// aapt resource value: 0x7f010041
			public const int windowActionBar = 2130772033;
			
			// aapt resource value: 0x7f010042
			public const int windowActionBarOverlay = 2130772034;
			
			// aapt resource value: 0x7f010043
			public const int windowActionModeOverlay = 2130772035;
			
			// aapt resource value: 0x7f01005b
			public const int windowAnimationStyle = 2130772059;
			
			// aapt resource value: 0x7f01001b
			public const int windowContentOverlay = 2130771995;
			
			// aapt resource value: 0x7f010036
			public const int windowMinWidthMajor = 2130772022;
			
			// aapt resource value: 0x7f010037
			public const int windowMinWidthMinor = 2130772023;
			
			// aapt resource value: 0x7f010040
			public const int windowNoTitle = 2130772032;
			
			// aapt resource value: 0x7f010044
			public const int windowSplitActionBar = 2130772036;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f06000c
			public const int IsBigTablet = 2131099660;
			
			// aapt resource value: 0x7f060000
			public const int abs__action_bar_embed_tabs = 2131099648;
			
			// aapt resource value: 0x7f060002
			public const int abs__action_bar_expanded_action_views_exclusive = 2131099650;
			
			// aapt resource value: 0x7f060004
			public const int abs__config_actionMenuItemAllCaps = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int abs__config_allowActionMenuItemTextWithIcon = 2131099653;
			
			// aapt resource value: 0x7f060003
			public const int abs__config_showMenuShortcutsWhenKeyboardPresent = 2131099651;
			
			// aapt resource value: 0x7f060001
			public const int abs__split_action_bar_is_narrow = 2131099649;
			
			// aapt resource value: 0x7f060006
			public const int default_circle_indicator_centered = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int default_circle_indicator_snap = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int default_line_indicator_centered = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int default_title_indicator_selected_bold = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int default_underline_indicator_fades = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int isBigScreen = 2131099659;
			
			// aapt resource value: 0x7f06000d
			public const int isTablet = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int isTabletScreen = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int is_tablet = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int tabletScreen = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int two_panes = 2131099665;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f070000
			public const int abs__background_holo_dark = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int abs__background_holo_light = 2131165185;
			
			// aapt resource value: 0x7f070004
			public const int abs__bright_foreground_disabled_holo_dark = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int abs__bright_foreground_disabled_holo_light = 2131165189;
			
			// aapt resource value: 0x7f070002
			public const int abs__bright_foreground_holo_dark = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int abs__bright_foreground_holo_light = 2131165187;
			
			// aapt resource value: 0x7f070029
			public const int abs__primary_text_disable_only_holo_dark = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int abs__primary_text_disable_only_holo_light = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int abs__primary_text_holo_dark = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int abs__primary_text_holo_light = 2131165228;
			
			// aapt resource value: 0x7f07001a
			public const int ar_panel_color = 2131165210;
			
			// aapt resource value: 0x7f070017
			public const int bg_activity_color = 2131165207;
			
			// aapt resource value: 0x7f07001d
			public const int bg_grid_view = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int bg_product_panel = 2131165214;
			
			// aapt resource value: 0x7f070023
			public const int black = 2131165219;
			
			// aapt resource value: 0x7f07000e
			public const int default_circle_indicator_fill_color = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int default_circle_indicator_page_color = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int default_circle_indicator_stroke_color = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int default_line_indicator_selected_color = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int default_line_indicator_unselected_color = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int default_title_indicator_footer_color = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int default_title_indicator_selected_color = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int default_title_indicator_text_color = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int default_underline_indicator_selected_color = 2131165206;
			
			// aapt resource value: 0x7f07002f
			public const int holo_blue_light = 2131165231;
			
			// aapt resource value: 0x7f070021
			public const int howto_txt_grey = 2131165217;
			
			// aapt resource value: 0x7f070028
			public const int instructions_bottom_separators = 2131165224;
			
			// aapt resource value: 0x7f070027
			public const int instructions_buttom_background = 2131165223;
			
			// aapt resource value: 0x7f07001c
			public const int invisible = 2131165212;
			
			// aapt resource value: 0x7f070025
			public const int list_items_divider = 2131165221;
			
			// aapt resource value: 0x7f07001b
			public const int menu_item_color = 2131165211;
			
			// aapt resource value: 0x7f070019
			public const int orange = 2131165209;
			
			// aapt resource value: 0x7f070018
			public const int orange_dark = 2131165208;
			
			// aapt resource value: 0x7f07001f
			public const int pressed = 2131165215;
			
			// aapt resource value: 0x7f070022
			public const int prestart_txt_grey = 2131165218;
			
			// aapt resource value: 0x7f070020
			public const int selected = 2131165216;
			
			// aapt resource value: 0x7f070026
			public const int semi_transparent_black = 2131165222;
			
			// aapt resource value: 0x7f070030
			public const int tab_separator = 2131165232;
			
			// aapt resource value: 0x7f070031
			public const int tab_text = 2131165233;
			
			// aapt resource value: 0x7f070006
			public const int vpi__background_holo_dark = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int vpi__background_holo_light = 2131165191;
			
			// aapt resource value: 0x7f07000a
			public const int vpi__bright_foreground_disabled_holo_dark = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int vpi__bright_foreground_disabled_holo_light = 2131165195;
			
			// aapt resource value: 0x7f070008
			public const int vpi__bright_foreground_holo_dark = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int vpi__bright_foreground_holo_light = 2131165193;
			
			// aapt resource value: 0x7f07000c
			public const int vpi__bright_foreground_inverse_holo_dark = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int vpi__bright_foreground_inverse_holo_light = 2131165197;
			
			// aapt resource value: 0x7f07002d
			public const int vpi__dark_theme = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int vpi__light_theme = 2131165230;
			
			// aapt resource value: 0x7f070024
			public const int white = 2131165220;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f08001d
			public const int ARInstructButtons = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int ARInstructNumbers = 2131230750;
			
			// aapt resource value: 0x7f08001c
			public const int ARInstructText = 2131230748;
			
			// aapt resource value: 0x7f080021
			public const int HowToHeader = 2131230753;
			
			// aapt resource value: 0x7f080023
			public const int HowToMarginHeight = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int HowToMarginWidth = 2131230756;
			
			// aapt resource value: 0x7f080022
			public const int HowToText = 2131230754;
			
			// aapt resource value: 0x7f08001f
			public const int HowToTitle = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int HowToTitle2 = 2131230752;
			
			// aapt resource value: 0x7f08002a
			public const int about_title = 2131230762;
			
			// aapt resource value: 0x7f080001
			public const int abs__action_bar_default_height = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int abs__action_bar_icon_vertical_padding = 2131230722;
			
			// aapt resource value: 0x7f080006
			public const int abs__action_bar_subtitle_bottom_margin = 2131230726;
			
			// aapt resource value: 0x7f080004
			public const int abs__action_bar_subtitle_text_size = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int abs__action_bar_subtitle_top_margin = 2131230725;
			
			// aapt resource value: 0x7f080003
			public const int abs__action_bar_title_text_size = 2131230723;
			
			// aapt resource value: 0x7f080007
			public const int abs__action_button_min_width = 2131230727;
			
			// aapt resource value: 0x7f080000
			public const int abs__config_prefDialogWidth = 2131230720;
			
			// aapt resource value: 0x7f08000d
			public const int abs__dialog_min_width_major = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int abs__dialog_min_width_minor = 2131230734;
			
			// aapt resource value: 0x7f08000a
			public const int abs__dropdownitem_icon_width = 2131230730;
			
			// aapt resource value: 0x7f080008
			public const int abs__dropdownitem_text_padding_left = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int abs__dropdownitem_text_padding_right = 2131230729;
			
			// aapt resource value: 0x7f08000c
			public const int abs__search_view_preferred_width = 2131230732;
			
			// aapt resource value: 0x7f08000b
			public const int abs__search_view_text_min_width = 2131230731;
			
			// aapt resource value: 0x7f080029
			public const int cancel_text = 2131230761;
			
			// aapt resource value: 0x7f08000f
			public const int default_circle_indicator_radius = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int default_circle_indicator_stroke_width = 2131230736;
			
			// aapt resource value: 0x7f080012
			public const int default_line_indicator_gap_width = 2131230738;
			
			// aapt resource value: 0x7f080011
			public const int default_line_indicator_line_width = 2131230737;
			
			// aapt resource value: 0x7f080013
			public const int default_line_indicator_stroke_width = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int default_title_indicator_clip_padding = 2131230740;
			
			// aapt resource value: 0x7f080016
			public const int default_title_indicator_footer_indicator_height = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int default_title_indicator_footer_indicator_underline_padding = 2131230743;
			
			// aapt resource value: 0x7f080015
			public const int default_title_indicator_footer_line_height = 2131230741;
			
			// aapt resource value: 0x7f080018
			public const int default_title_indicator_footer_padding = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int default_title_indicator_text_size = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int default_title_indicator_title_padding = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int default_title_indicator_top_padding = 2131230747;
			
			// aapt resource value: 0x7f080027
			public const int instructions_buttons = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int instructions_numbers = 2131230760;
			
			// aapt resource value: 0x7f080025
			public const int instructions_ok_cancel_padding = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int instructions_points = 2131230758;
			
			// aapt resource value: 0x7f08002b
			public const int menuLayoutHeaderHeight = 2131230763;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f0200f6
			public const int Empty = 2130837750;
			
			// aapt resource value: 0x7f020000
			public const int ab_app_title = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int ab_background_textured_actionbarstyle = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int ab_bottom_solid_actionbarstyle = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int ab_solid_actionbarstyle = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int ab_stacked_solid_actionbarstyle = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int ab_texture_tile_actionbarstyle = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int ab_transparent_actionbarstyle = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int about_icon = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abs__ab_bottom_solid_dark_holo = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abs__ab_bottom_solid_inverse_holo = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abs__ab_bottom_solid_light_holo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abs__ab_bottom_transparent_dark_holo = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abs__ab_bottom_transparent_light_holo = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abs__ab_share_pack_holo_dark = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abs__ab_share_pack_holo_light = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abs__ab_solid_dark_holo = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abs__ab_solid_light_holo = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abs__ab_solid_shadow_holo = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abs__ab_stacked_solid_dark_holo = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abs__ab_stacked_solid_light_holo = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abs__ab_stacked_transparent_dark_holo = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abs__ab_stacked_transparent_light_holo = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abs__ab_transparent_dark_holo = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abs__ab_transparent_light_holo = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abs__activated_background_holo_dark = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abs__activated_background_holo_light = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abs__btn_cab_done_default_holo_dark = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abs__btn_cab_done_default_holo_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abs__btn_cab_done_focused_holo_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abs__btn_cab_done_focused_holo_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abs__btn_cab_done_holo_dark = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abs__btn_cab_done_holo_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abs__btn_cab_done_pressed_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abs__btn_cab_done_pressed_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abs__cab_background_bottom_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abs__cab_background_bottom_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abs__cab_background_top_holo_dark = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abs__cab_background_top_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abs__ic_ab_back_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abs__ic_ab_back_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abs__ic_cab_done_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abs__ic_cab_done_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abs__ic_clear = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abs__ic_clear_disabled = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abs__ic_clear_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abs__ic_clear_normal = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abs__ic_clear_search_api_disabled_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abs__ic_clear_search_api_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abs__ic_commit_search_api_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abs__ic_commit_search_api_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abs__ic_go = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abs__ic_go_search_api_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abs__ic_menu_moreoverflow_holo_dark = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abs__ic_menu_moreoverflow_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abs__ic_menu_moreoverflow_normal_holo_dark = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abs__ic_menu_moreoverflow_normal_holo_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abs__ic_menu_share_holo_dark = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abs__ic_menu_share_holo_light = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abs__ic_search = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abs__ic_search_api_holo_light = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abs__ic_voice_search = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abs__ic_voice_search_api_holo_light = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abs__item_background_holo_dark = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abs__item_background_holo_light = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abs__list_activated_holo = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abs__list_divider_holo_dark = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abs__list_divider_holo_light = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abs__list_focused_holo = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abs__list_longpressed_holo = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abs__list_pressed_holo_dark = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abs__list_pressed_holo_light = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abs__list_selector_background_transition_holo_dark = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abs__list_selector_background_transition_holo_light = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abs__list_selector_disabled_holo_dark = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abs__list_selector_disabled_holo_light = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abs__list_selector_holo_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abs__list_selector_holo_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abs__menu_dropdown_panel_holo_dark = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abs__menu_dropdown_panel_holo_light = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abs__progress_bg_holo_dark = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abs__progress_bg_holo_light = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abs__progress_horizontal_holo_dark = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abs__progress_horizontal_holo_light = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abs__progress_medium_holo = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int abs__progress_primary_holo_dark = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int abs__progress_primary_holo_light = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int abs__progress_secondary_holo_dark = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int abs__progress_secondary_holo_light = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int abs__search_dropdown_dark = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int abs__search_dropdown_light = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int abs__spinner_48_inner_holo = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int abs__spinner_48_outer_holo = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int abs__spinner_ab_default_holo_dark = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int abs__spinner_ab_default_holo_light = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int abs__spinner_ab_disabled_holo_dark = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int abs__spinner_ab_disabled_holo_light = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int abs__spinner_ab_focused_holo_dark = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int abs__spinner_ab_focused_holo_light = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int abs__spinner_ab_holo_dark = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int abs__spinner_ab_holo_light = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int abs__spinner_ab_pressed_holo_dark = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int abs__spinner_ab_pressed_holo_light = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int abs__tab_indicator_ab_holo = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int abs__tab_selected_focused_holo = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int abs__tab_selected_holo = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int abs__tab_selected_pressed_holo = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int abs__tab_unselected_pressed_holo = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int abs__textfield_search_default_holo_dark = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int abs__textfield_search_default_holo_light = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int abs__textfield_search_right_default_holo_dark = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int abs__textfield_search_right_default_holo_light = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int abs__textfield_search_right_selected_holo_dark = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int abs__textfield_search_right_selected_holo_light = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int abs__textfield_search_selected_holo_dark = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int abs__textfield_search_selected_holo_light = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int abs__textfield_searchview_holo_dark = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int abs__textfield_searchview_holo_light = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int abs__textfield_searchview_right_holo_dark = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int abs__textfield_searchview_right_holo_light = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int abs__toast_frame = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int ar_arrow_down = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int ar_arrow_up = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int ar_bg_panel = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int ar_bg_panel_handle = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int ar_bg_second = 2130837628;
			
			// aapt resource value: 0x7f0200f7
			public const int ar_in_window_panel_back = 2130837751;
			
			// aapt resource value: 0x7f02007d
			public const int ar_resize_view_levels = 2130837629;
			
			// aapt resource value: 0x7f0200f8
			public const int book2 = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int border_image_div_ar_for_sim_product = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int border_image_div_ar_for_sim_product_selected = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int catalog_icon = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int custom_tab_background = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int custom_tab_bg_selected = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int custom_tab_border = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int default_image = 2130837759;
			
			// aapt resource value: 0x7f02007e
			public const int eldeto_logo = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int bg_ar_item_default = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int bg_ar_item_focused = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int bg_ar_item_selected = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int bg_ar_panel = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int bg_ar_panel_handle = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int bg_ar_second = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int bg_banner = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int bg_header = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int bg_item = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int bg_main = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int bg_menu_header = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int bg_product_content = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int bg_product_item = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int bg_product_panel = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int bg_scale_indicator = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int bg_table_grey = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int btn_cab_done_actionbarstyle = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int btn_cab_done_default_actionbarstyle = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int btn_cab_done_focused_actionbarstyle = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int btn_cab_done_pressed_actionbarstyle = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int cab_background_bottom_actionbarstyle = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int cab_background_top_actionbarstyle = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int circle_green = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int circle_grey = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int circle_red = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int circle_yellow = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int custom_btn_black_pearl = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int dummy_banner = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int dummy_image_grey_logo = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int frame_green = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int frame_red = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int frame_yellow = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int grid_item = 2130837663;
			
			// aapt resource value: 0x7f020100
			public const int hint_down = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int hint_pinch = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int hint_right = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int hint_right_check = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int hint_tap = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int i_about = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int i_provider_on_vd = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int i_qrcode = 2130837767;
			
			// aapt resource value: 0x7f0200a0
			public const int ic_about = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int ic_about_developer = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int ic_action_action_help = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int ic_action_navigation_next_item = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int ic_back = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int ic_close_interactive = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int ic_done = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int ic_fullscreen = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int ic_fullscreen_exit = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int ic_info = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int ic_info_email = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int ic_info_phone = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int ic_info_web = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int ic_launcher = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int ic_lesson_end = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int ic_menu = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int ic_menu_scan = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int ic_minus = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int ic_plus = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int ic_register = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int ic_reset = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int ic_scan_plane = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int ic_screenshot = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int icon_01 = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int icon_02 = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int icon_03 = 2130837689;
			
			// aapt resource value: 0x7f020108
			public const int item_menu_background = 2130837768;
			
			// aapt resource value: 0x7f0200ba
			public const int landscape_logo = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int left_disclosure_indicator = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int lesson_indicator_levels = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int lessonAutoScale_image = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int lessonBuildTarget_image = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int lessonDownloadTarget_image = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int lessonInfoPhone_image = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int lessonInfoTablet_image = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int lessonMakeScreen_image = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int lessonMove_image = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int lessonReset_image = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int lessonRotate_image = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int lessonScale_image = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int lessonTarget_image = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int link_color = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int list_focused_actionbarstyle = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int list_pressed_actionbarstyle = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int menu_dropdown_panel_actionbarstyle = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int menu_item_bg = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int menu_item_selector = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int menu_levels = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int page3_marker = 2130837711;
			
			// aapt resource value: 0x7f020109
			public const int panel_back = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int popup_bg_black = 2130837770;
			
			// aapt resource value: 0x7f0200d0
			public const int portrait_logo_icon = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int portrait_logo_text = 2130837713;
			
			// aapt resource value: 0x7f02010b
			public const int preloader = 2130837771;
			
			// aapt resource value: 0x7f0200d2
			public const int prestart_banner = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int product_panel_icons = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int progress_bg_actionbarstyle = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int progress_horizontal_actionbarstyle = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int progress_primary_actionbarstyle = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int progress_secondary_actionbarstyle = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int right_disclosure_indicator = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int selectable_background_actionbarstyle = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int selector = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int selector_white_bg = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int spinner_ab_default_actionbarstyle = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int spinner_ab_disabled_actionbarstyle = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int spinner_ab_focused_actionbarstyle = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int spinner_ab_pressed_actionbarstyle = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int spinner_background_ab_actionbarstyle = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int spinner_big = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int spinner_levels = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int spinner_small = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int spinner_white = 2130837732;
			
			// aapt resource value: 0x7f02010c
			public const int store = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int store_grey = 2130837773;
			
			// aapt resource value: 0x7f0200e5
			public const int stripes = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int tab_custom_selected = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int tab_custom_unselected = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int tab_indicator_ab_actionbarstyle = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int tab_selected_actionbarstyle = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int tab_selected_focused_actionbarstyle = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int tab_selected_pressed_actionbarstyle = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int tab_unselected_actionbarstyle = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int tab_unselected_focused_actionbarstyle = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int tab_unselected_pressed_actionbarstyle = 2130837742;
			
			// aapt resource value: 0x7f02010e
			public const int thumbnail_default = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int track_count_bt = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int track_found_bt = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int track_lost_bt = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int tutorial_download_target_icon1 = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int tutorial_move_icon = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int tutorial_ready_icon = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int tutorial_reset_icon = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int tutorial_rotate_icon = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int tutorial_scale_icon = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int tutorial_screenshot_icon1 = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int video2 = 2130837785;
			
			// aapt resource value: 0x7f0200ef
			public const int vpi__tab_indicator = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int vpi__tab_selected_focused_holo = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int vpi__tab_selected_holo = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int vpi__tab_selected_pressed_holo = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int vpi__tab_unselected_focused_holo = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int vpi__tab_unselected_holo = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int vpi__tab_unselected_pressed_holo = 2130837749;
			
			// aapt resource value: 0x7f02011a
			public const int yellow_bt = 2130837786;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0500ff
			public const int DSConsoleEmail = 2131034367;
			
			// aapt resource value: 0x7f050100
			public const int DSConsolePhone = 2131034368;
			
			// aapt resource value: 0x7f050101
			public const int DSConsoleWeb = 2131034369;
			
			// aapt resource value: 0x7f050102
			public const int DSLayoutConsoleEmail = 2131034370;
			
			// aapt resource value: 0x7f050103
			public const int DSLayoutConsolePhone = 2131034371;
			
			// aapt resource value: 0x7f050104
			public const int DSLayoutConsoleWeb = 2131034372;
			
			// aapt resource value: 0x7f050105
			public const int DSLogoIV = 2131034373;
			
			// aapt resource value: 0x7f050106
			public const int DSTextDescContainer = 2131034374;
			
			// aapt resource value: 0x7f050107
			public const int DSTextDescription = 2131034375;
			
			// aapt resource value: 0x7f0500c0
			public const int FragmentPanelProducts = 2131034304;
			
			// aapt resource value: 0x7f0500bc
			public const int ProductScreen = 2131034300;
			
			// aapt resource value: 0x7f0500bd
			public const int ProductsIndicator = 2131034301;
			
			// aapt resource value: 0x7f0500d1
			public const int QRActionBar = 2131034321;
			
			// aapt resource value: 0x7f0500ce
			public const int TopProductPanelLayout = 2131034318;
			
			// aapt resource value: 0x7f05002a
			public const int abs__action_bar = 2131034154;
			
			// aapt resource value: 0x7f050029
			public const int abs__action_bar_container = 2131034153;
			
			// aapt resource value: 0x7f05001b
			public const int abs__action_bar_subtitle = 2131034139;
			
			// aapt resource value: 0x7f05001a
			public const int abs__action_bar_title = 2131034138;
			
			// aapt resource value: 0x7f05002b
			public const int abs__action_context_bar = 2131034155;
			
			// aapt resource value: 0x7f05000c
			public const int abs__action_menu_divider = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int abs__action_menu_presenter = 2131034125;
			
			// aapt resource value: 0x7f05002f
			public const int abs__action_mode_bar = 2131034159;
			
			// aapt resource value: 0x7f05002e
			public const int abs__action_mode_bar_stub = 2131034158;
			
			// aapt resource value: 0x7f05001e
			public const int abs__action_mode_close_button = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int abs__activity_chooser_view_content = 2131034143;
			
			// aapt resource value: 0x7f050026
			public const int abs__checkbox = 2131034150;
			
			// aapt resource value: 0x7f05002c
			public const int abs__content = 2131034156;
			
			// aapt resource value: 0x7f050022
			public const int abs__default_activity_button = 2131034146;
			
			// aapt resource value: 0x7f050020
			public const int abs__expand_activities_button = 2131034144;
			
			// aapt resource value: 0x7f05000a
			public const int abs__home = 2131034122;
			
			// aapt resource value: 0x7f050024
			public const int abs__icon = 2131034148;
			
			// aapt resource value: 0x7f050021
			public const int abs__image = 2131034145;
			
			// aapt resource value: 0x7f05001c
			public const int abs__imageButton = 2131034140;
			
			// aapt resource value: 0x7f050023
			public const int abs__list_item = 2131034147;
			
			// aapt resource value: 0x7f05000e
			public const int abs__progress_circular = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int abs__progress_horizontal = 2131034127;
			
			// aapt resource value: 0x7f050027
			public const int abs__radio = 2131034151;
			
			// aapt resource value: 0x7f050032
			public const int abs__search_badge = 2131034162;
			
			// aapt resource value: 0x7f050031
			public const int abs__search_bar = 2131034161;
			
			// aapt resource value: 0x7f050033
			public const int abs__search_button = 2131034163;
			
			// aapt resource value: 0x7f050038
			public const int abs__search_close_btn = 2131034168;
			
			// aapt resource value: 0x7f050034
			public const int abs__search_edit_frame = 2131034164;
			
			// aapt resource value: 0x7f05003a
			public const int abs__search_go_btn = 2131034170;
			
			// aapt resource value: 0x7f050035
			public const int abs__search_mag_icon = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int abs__search_plate = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int abs__search_src_text = 2131034167;
			
			// aapt resource value: 0x7f05003b
			public const int abs__search_voice_btn = 2131034171;
			
			// aapt resource value: 0x7f050028
			public const int abs__shortcut = 2131034152;
			
			// aapt resource value: 0x7f05002d
			public const int abs__split_action_bar = 2131034157;
			
			// aapt resource value: 0x7f050039
			public const int abs__submit_area = 2131034169;
			
			// aapt resource value: 0x7f05001d
			public const int abs__textButton = 2131034141;
			
			// aapt resource value: 0x7f050025
			public const int abs__title = 2131034149;
			
			// aapt resource value: 0x7f05000b
			public const int abs__up = 2131034123;
			
			// aapt resource value: 0x7f050108
			public const int actionBarMenuButton = 2131034376;
			
			// aapt resource value: 0x7f050109
			public const int actionBarMenuIcon = 2131034377;
			
			// aapt resource value: 0x7f05010a
			public const int actionBarTitleBig = 2131034378;
			
			// aapt resource value: 0x7f05010b
			public const int activity_root = 2131034379;
			
			// aapt resource value: 0x7f05010c
			public const int arGLSurfaceLayout = 2131034380;
			
			// aapt resource value: 0x7f05010d
			public const int arPanelBar = 2131034381;
			
			// aapt resource value: 0x7f05010e
			public const int arPanelContent = 2131034382;
			
			// aapt resource value: 0x7f050058
			public const int arPanelProductInfo = 2131034200;
			
			// aapt resource value: 0x7f050073
			public const int arSeparator = 2131034227;
			
			// aapt resource value: 0x7f05010f
			public const int ar_panel_info_container = 2131034383;
			
			// aapt resource value: 0x7f0500cf
			public const int banner = 2131034319;
			
			// aapt resource value: 0x7f050018
			public const int bottom = 2131034136;
			
			// aapt resource value: 0x7f05009b
			public const int btARInstructCancel = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int btARInstructResume = 2131034268;
			
			// aapt resource value: 0x7f05006b
			public const int btARMakeMarker = 2131034219;
			
			// aapt resource value: 0x7f050077
			public const int btARScreenClose = 2131034231;
			
			// aapt resource value: 0x7f050076
			public const int btARScreenPublish = 2131034230;
			
			// aapt resource value: 0x7f0500a7
			public const int btModelsDownload = 2131034279;
			
			// aapt resource value: 0x7f050068
			public const int btNextLesson = 2131034216;
			
			// aapt resource value: 0x7f050067
			public const int btPreviousLesson = 2131034215;
			
			// aapt resource value: 0x7f0500d3
			public const int btQRBack = 2131034323;
			
			// aapt resource value: 0x7f05007f
			public const int btRepetLoad = 2131034239;
			
			// aapt resource value: 0x7f0500da
			public const int btRepetSearch = 2131034330;
			
			// aapt resource value: 0x7f050110
			public const int btn_i_cancel = 2131034384;
			
			// aapt resource value: 0x7f050111
			public const int btn_i_resume = 2131034385;
			
			// aapt resource value: 0x7f050112
			public const int but_repeat = 2131034386;
			
			// aapt resource value: 0x7f050113
			public const int camPreviewValueLayout = 2131034387;
			
			// aapt resource value: 0x7f050114
			public const int catalog_button = 2131034388;
			
			// aapt resource value: 0x7f050115
			public const int catalog_icon = 2131034389;
			
			// aapt resource value: 0x7f050116
			public const int catalog_text = 2131034390;
			
			// aapt resource value: 0x7f050117
			public const int categoreisList = 2131034391;
			
			// aapt resource value: 0x7f050078
			public const int channels_item_layout = 2131034232;
			
			// aapt resource value: 0x7f050055
			public const int content = 2131034197;
			
			// aapt resource value: 0x7f050118
			public const int content_container = 2131034392;
			
			// aapt resource value: 0x7f050119
			public const int content_container_empty = 2131034393;
			
			// aapt resource value: 0x7f05011a
			public const int content_container_error = 2131034394;
			
			// aapt resource value: 0x7f05011b
			public const int content_container_progress = 2131034395;
			
			// aapt resource value: 0x7f05011c
			public const int content_container_wait = 2131034396;
			
			// aapt resource value: 0x7f05006c
			public const int contentf1 = 2131034220;
			
			// aapt resource value: 0x7f05011d
			public const int dataSourcesPreview1 = 2131034397;
			
			// aapt resource value: 0x7f05011e
			public const int data_sources_list = 2131034398;
			
			// aapt resource value: 0x7f05007c
			public const int datasource_fragment_content = 2131034236;
			
			// aapt resource value: 0x7f050009
			public const int disableHome = 2131034121;
			
			// aapt resource value: 0x7f05011f
			public const int drawer = 2131034399;
			
			// aapt resource value: 0x7f0500c9
			public const int dsCategoriesPanel = 2131034313;
			
			// aapt resource value: 0x7f0500cc
			public const int dsCategoriesPanelContainer = 2131034316;
			
			// aapt resource value: 0x7f0500ca
			public const int dsCategoriesPanelHeader = 2131034314;
			
			// aapt resource value: 0x7f0500cb
			public const int dsCategoriesPanelHeaderIcon = 2131034315;
			
			// aapt resource value: 0x7f0500c5
			public const int dsInfoPanel = 2131034309;
			
			// aapt resource value: 0x7f0500c8
			public const int dsInfoPanelContainer = 2131034312;
			
			// aapt resource value: 0x7f0500c6
			public const int dsInfoPanelHeader = 2131034310;
			
			// aapt resource value: 0x7f0500c7
			public const int dsInfoPanelHeaderIcon = 2131034311;
			
			// aapt resource value: 0x7f050030
			public const int edit_query = 2131034160;
			
			// aapt resource value: 0x7f050120
			public const int errorValues_button = 2131034400;
			
			// aapt resource value: 0x7f050121
			public const int errorValues_layout = 2131034401;
			
			// aapt resource value: 0x7f05008d
			public const int flDataSourcePreview = 2131034253;
			
			// aapt resource value: 0x7f0500aa
			public const int focushack = 2131034282;
			
			// aapt resource value: 0x7f050059
			public const int frBottomPanelContainer = 2131034201;
			
			// aapt resource value: 0x7f05004d
			public const int frModelsFragment = 2131034189;
			
			// aapt resource value: 0x7f05005f
			public const int frProductInfoFragment = 2131034207;
			
			// aapt resource value: 0x7f050057
			public const int frRightPanelContainer = 2131034199;
			
			// aapt resource value: 0x7f05005d
			public const int frSimilarProductFragment = 2131034205;
			
			// aapt resource value: 0x7f05006e
			public const int frSimilarProductFragmentBottomContainer = 2131034222;
			
			// aapt resource value: 0x7f050070
			public const int frSimilarProductFragmentBottomContainerContent = 2131034224;
			
			// aapt resource value: 0x7f05006d
			public const int frSimilarProductFragmentRightContainer = 2131034221;
			
			// aapt resource value: 0x7f05005a
			public const int frSimilarProductPanelContainer = 2131034202;
			
			// aapt resource value: 0x7f050122
			public const int fragment_container = 2131034402;
			
			// aapt resource value: 0x7f0500a0
			public const int frameLayout1 = 2131034272;
			
			// aapt resource value: 0x7f050013
			public const int fullscreen = 2131034131;
			
			// aapt resource value: 0x7f050046
			public const int gestureViewContainer = 2131034182;
			
			// aapt resource value: 0x7f050045
			public const int glViewContainer = 2131034181;
			
			// aapt resource value: 0x7f050123
			public const int gridView_foundProduct = 2131034403;
			
			// aapt resource value: 0x7f050124
			public const int grid_models = 2131034404;
			
			// aapt resource value: 0x7f0500bb
			public const int gvProducts = 2131034299;
			
			// aapt resource value: 0x7f05008f
			public const int gvStores = 2131034255;
			
			// aapt resource value: 0x7f050056
			public const int handle = 2131034198;
			
			// aapt resource value: 0x7f050006
			public const int homeAsUp = 2131034118;
			
			// aapt resource value: 0x7f05009d
			public const int icon1 = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int icon2 = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int icon3 = 2131034271;
			
			// aapt resource value: 0x7f050125
			public const int imageEldeto = 2131034405;
			
			// aapt resource value: 0x7f050126
			public const int info_panel = 2131034406;
			
			// aapt resource value: 0x7f050127
			public const int info_panel_buttons = 2131034407;
			
			// aapt resource value: 0x7f050128
			public const int info_panel_container = 2131034408;
			
			// aapt resource value: 0x7f050129
			public const int info_panel_handle = 2131034409;
			
			// aapt resource value: 0x7f050072
			public const int instruction_make_target_container = 2131034226;
			
			// aapt resource value: 0x7f050075
			public const int instructions_buttons = 2131034229;
			
			// aapt resource value: 0x7f050062
			public const int interactivContainer = 2131034210;
			
			// aapt resource value: 0x7f05012a
			public const int interactiveHelp = 2131034410;
			
			// aapt resource value: 0x7f05012b
			public const int interactive_close = 2131034411;
			
			// aapt resource value: 0x7f05012c
			public const int interactive_description = 2131034412;
			
			// aapt resource value: 0x7f05012d
			public const int interactive_layout = 2131034413;
			
			// aapt resource value: 0x7f05012e
			public const int interactive_main_picture = 2131034414;
			
			// aapt resource value: 0x7f05012f
			public const int interactive_next = 2131034415;
			
			// aapt resource value: 0x7f050130
			public const int interactive_previos = 2131034416;
			
			// aapt resource value: 0x7f050131
			public const int interactive_title = 2131034417;
			
			// aapt resource value: 0x7f050132
			public const int itemCaption = 2131034418;
			
			// aapt resource value: 0x7f050133
			public const int itemPreview = 2131034419;
			
			// aapt resource value: 0x7f0500fc
			public const int itemQR = 2131034364;
			
			// aapt resource value: 0x7f0500fe
			public const int itemSearch = 2131034366;
			
			// aapt resource value: 0x7f0500fd
			public const int itemSourceInfo = 2131034365;
			
			// aapt resource value: 0x7f050042
			public const int ivARLoadingIndicator = 2131034178;
			
			// aapt resource value: 0x7f05006a
			public const int ivARMakeMarkerIndicator = 2131034218;
			
			// aapt resource value: 0x7f050051
			public const int ivARPanelHandle = 2131034193;
			
			// aapt resource value: 0x7f050074
			public const int ivARScreenShot = 2131034228;
			
			// aapt resource value: 0x7f050063
			public const int ivCloseLessons = 2131034211;
			
			// aapt resource value: 0x7f050091
			public const int ivDeveloperLogo = 2131034257;
			
			// aapt resource value: 0x7f050090
			public const int ivDeveloperLogoContainer = 2131034256;
			
			// aapt resource value: 0x7f050098
			public const int ivFilterIndicator = 2131034264;
			
			// aapt resource value: 0x7f0500a2
			public const int ivIndicatorLoadData = 2131034274;
			
			// aapt resource value: 0x7f05008b
			public const int ivInfoEmail = 2131034251;
			
			// aapt resource value: 0x7f050088
			public const int ivInfoPhone = 2131034248;
			
			// aapt resource value: 0x7f050085
			public const int ivInfoWeb = 2131034245;
			
			// aapt resource value: 0x7f050065
			public const int ivLessonImage = 2131034213;
			
			// aapt resource value: 0x7f0500e4
			public const int ivLoadIndicator = 2131034340;
			
			// aapt resource value: 0x7f0500e9
			public const int ivLogo = 2131034345;
			
			// aapt resource value: 0x7f0500e8
			public const int ivLogoContainer = 2131034344;
			
			// aapt resource value: 0x7f0500c4
			public const int ivLogoDataSource = 2131034308;
			
			// aapt resource value: 0x7f0500c3
			public const int ivLogoDataSourceContainer = 2131034307;
			
			// aapt resource value: 0x7f050081
			public const int ivLogoStoreInfo = 2131034241;
			
			// aapt resource value: 0x7f05003e
			public const int ivMenu = 2131034174;
			
			// aapt resource value: 0x7f05003d
			public const int ivMenuContainer = 2131034173;
			
			// aapt resource value: 0x7f0500a3
			public const int ivModelPreview = 2131034275;
			
			// aapt resource value: 0x7f050134
			public const int ivOpenClosePanel = 2131034420;
			
			// aapt resource value: 0x7f05007a
			public const int ivPreviewCategory = 2131034234;
			
			// aapt resource value: 0x7f0500b8
			public const int ivPreviewProduct = 2131034296;
			
			// aapt resource value: 0x7f05008e
			public const int ivPreviewStore = 2131034254;
			
			// aapt resource value: 0x7f0500e1
			public const int ivProgressSearchIndicator = 2131034337;
			
			// aapt resource value: 0x7f05004b
			public const int ivResetChange = 2131034187;
			
			// aapt resource value: 0x7f0500d5
			public const int ivScreenShot = 2131034325;
			
			// aapt resource value: 0x7f050092
			public const int ivSelectorLogo = 2131034258;
			
			// aapt resource value: 0x7f0500dd
			public const int ivShowElement = 2131034333;
			
			// aapt resource value: 0x7f0500e7
			public const int ivSimPicture = 2131034343;
			
			// aapt resource value: 0x7f05004c
			public const int ivSizeChange = 2131034188;
			
			// aapt resource value: 0x7f0500ec
			public const int ivSlMenuAction = 2131034348;
			
			// aapt resource value: 0x7f050010
			public const int left = 2131034128;
			
			// aapt resource value: 0x7f050047
			public const int lessonsGuiContainer = 2131034183;
			
			// aapt resource value: 0x7f050041
			public const int linearLayout1 = 2131034177;
			
			// aapt resource value: 0x7f050135
			public const int linear_instruction_make_target = 2131034421;
			
			// aapt resource value: 0x7f050002
			public const int listMode = 2131034114;
			
			// aapt resource value: 0x7f050097
			public const int llCategory = 2131034263;
			
			// aapt resource value: 0x7f050096
			public const int llFilterCategoriesContainer = 2131034262;
			
			// aapt resource value: 0x7f05008a
			public const int llInfoEmailItem = 2131034250;
			
			// aapt resource value: 0x7f050089
			public const int llInfoEmailItemContainer = 2131034249;
			
			// aapt resource value: 0x7f050087
			public const int llInfoPhoneItem = 2131034247;
			
			// aapt resource value: 0x7f050086
			public const int llInfoPhoneItemContainer = 2131034246;
			
			// aapt resource value: 0x7f050084
			public const int llInfoWebItem = 2131034244;
			
			// aapt resource value: 0x7f050083
			public const int llInfoWebItemContainer = 2131034243;
			
			// aapt resource value: 0x7f0500ef
			public const int llMenuContent = 2131034351;
			
			// aapt resource value: 0x7f0500e0
			public const int llSearchProgressView = 2131034336;
			
			// aapt resource value: 0x7f050136
			public const int loadView = 2131034422;
			
			// aapt resource value: 0x7f050137
			public const int loadingProgressBar = 2131034423;
			
			// aapt resource value: 0x7f0500f4
			public const int loadingView = 2131034356;
			
			// aapt resource value: 0x7f0500f3
			public const int logo = 2131034355;
			
			// aapt resource value: 0x7f050138
			public const int logoView = 2131034424;
			
			// aapt resource value: 0x7f0500f5
			public const int logo_text = 2131034357;
			
			// aapt resource value: 0x7f0500df
			public const int lvSearchHints = 2131034335;
			
			// aapt resource value: 0x7f0500e5
			public const int lvSimProducts = 2131034341;
			
			// aapt resource value: 0x7f050139
			public const int lvSimilarProducts = 2131034425;
			
			// aapt resource value: 0x7f05013a
			public const int mUIMakeTargetContainer = 2131034426;
			
			// aapt resource value: 0x7f05013b
			public const int mainLayout = 2131034427;
			
			// aapt resource value: 0x7f050048
			public const int makeTargetContainer = 2131034184;
			
			// aapt resource value: 0x7f050012
			public const int margin = 2131034130;
			
			// aapt resource value: 0x7f0500f6
			public const int menuARItemIndicator = 2131034358;
			
			// aapt resource value: 0x7f0500f9
			public const int menuARItemMarker = 2131034361;
			
			// aapt resource value: 0x7f0500fa
			public const int menuARItemOwnMarker = 2131034362;
			
			// aapt resource value: 0x7f0500f8
			public const int menuARItemScreen = 2131034360;
			
			// aapt resource value: 0x7f0500fb
			public const int menuARMenuItemDownloadTarget = 2131034363;
			
			// aapt resource value: 0x7f0500f7
			public const int menuARMenuItemInfo = 2131034359;
			
			// aapt resource value: 0x7f05013c
			public const int menuFragmentContainer = 2131034428;
			
			// aapt resource value: 0x7f05013d
			public const int menuItemTextView = 2131034429;
			
			// aapt resource value: 0x7f05013e
			public const int menuLayoutHeader = 2131034430;
			
			// aapt resource value: 0x7f05013f
			public const int menu_customMarker = 2131034431;
			
			// aapt resource value: 0x7f050140
			public const int menu_download = 2131034432;
			
			// aapt resource value: 0x7f0500eb
			public const int menu_fragment_content = 2131034347;
			
			// aapt resource value: 0x7f050141
			public const int menu_inform = 2131034433;
			
			// aapt resource value: 0x7f050142
			public const int menu_own_marker = 2131034434;
			
			// aapt resource value: 0x7f050143
			public const int menu_qr = 2131034435;
			
			// aapt resource value: 0x7f050144
			public const int menu_search = 2131034436;
			
			// aapt resource value: 0x7f050145
			public const int menu_snapshot = 2131034437;
			
			// aapt resource value: 0x7f050146
			public const int modelImagePreview = 2131034438;
			
			// aapt resource value: 0x7f0500a6
			public const int modelsContainer = 2131034278;
			
			// aapt resource value: 0x7f0500a5
			public const int modelsScroll = 2131034277;
			
			// aapt resource value: 0x7f050147
			public const int moreSearchingPB = 2131034439;
			
			// aapt resource value: 0x7f050148
			public const int myCameraValueLayout = 2131034440;
			
			// aapt resource value: 0x7f050015
			public const int none = 2131034133;
			
			// aapt resource value: 0x7f050001
			public const int normal = 2131034113;
			
			// aapt resource value: 0x7f05004e
			public const int pbARdialogProgress = 2131034190;
			
			// aapt resource value: 0x7f0500a9
			public const int prestartBanner = 2131034281;
			
			// aapt resource value: 0x7f0500b0
			public const int prestartCatalogContainer = 2131034288;
			
			// aapt resource value: 0x7f0500b1
			public const int prestartCatalogIcon = 2131034289;
			
			// aapt resource value: 0x7f0500b3
			public const int prestartCatalogTextDesc = 2131034291;
			
			// aapt resource value: 0x7f0500b2
			public const int prestartCatalogTextTitle = 2131034290;
			
			// aapt resource value: 0x7f0500ad
			public const int prestartScanIcon = 2131034285;
			
			// aapt resource value: 0x7f0500af
			public const int prestartScanTextDesc = 2131034287;
			
			// aapt resource value: 0x7f0500ae
			public const int prestartScanTextTitle = 2131034286;
			
			// aapt resource value: 0x7f0500ac
			public const int prestartScanerContainer = 2131034284;
			
			// aapt resource value: 0x7f0500ab
			public const int prestartSearchContainer = 2131034283;
			
			// aapt resource value: 0x7f0500b5
			public const int priceLabel = 2131034293;
			
			// aapt resource value: 0x7f0500b4
			public const int priceTitle = 2131034292;
			
			// aapt resource value: 0x7f050149
			public const int productCoast = 2131034441;
			
			// aapt resource value: 0x7f05014a
			public const int productGridView = 2131034442;
			
			// aapt resource value: 0x7f05014b
			public const int productImage = 2131034443;
			
			// aapt resource value: 0x7f05005e
			public const int productInfoPanelTitle = 2131034206;
			
			// aapt resource value: 0x7f05014c
			public const int productText = 2131034444;
			
			// aapt resource value: 0x7f0500cd
			public const int productsContainer = 2131034317;
			
			// aapt resource value: 0x7f0500c2
			public const int productsPanelContainer = 2131034306;
			
			// aapt resource value: 0x7f05014d
			public const int qrcode_background = 2131034445;
			
			// aapt resource value: 0x7f05003c
			public const int relativeLayout1 = 2131034172;
			
			// aapt resource value: 0x7f05014e
			public const int rescanLayout = 2131034446;
			
			// aapt resource value: 0x7f05014f
			public const int resetBtn = 2131034447;
			
			// aapt resource value: 0x7f050150
			public const int resize_image = 2131034448;
			
			// aapt resource value: 0x7f050011
			public const int right = 2131034129;
			
			// aapt resource value: 0x7f05009a
			public const int rlARInstructionMakeTarget = 2131034266;
			
			// aapt resource value: 0x7f050040
			public const int rlARLoading = 2131034176;
			
			// aapt resource value: 0x7f050069
			public const int rlARMakeTarget = 2131034217;
			
			// aapt resource value: 0x7f050071
			public const int rlARScreen = 2131034225;
			
			// aapt resource value: 0x7f050053
			public const int rlAR_GUI = 2131034195;
			
			// aapt resource value: 0x7f050044
			public const int rlCameView = 2131034180;
			
			// aapt resource value: 0x7f050061
			public const int rlCameViewContainer = 2131034209;
			
			// aapt resource value: 0x7f050060
			public const int rlCameViewContainer1 = 2131034208;
			
			// aapt resource value: 0x7f05007d
			public const int rlDataSourceErrorView = 2131034237;
			
			// aapt resource value: 0x7f0500c1
			public const int rlEmptyProductsView = 2131034305;
			
			// aapt resource value: 0x7f050049
			public const int rlGlViewContainerElements = 2131034185;
			
			// aapt resource value: 0x7f0500a1
			public const int rlLoadingView = 2131034273;
			
			// aapt resource value: 0x7f0500bf
			public const int rlProductScreen = 2131034303;
			
			// aapt resource value: 0x7f0500d2
			public const int rlQRBack = 2131034322;
			
			// aapt resource value: 0x7f0500d6
			public const int rlSearchEmptyView = 2131034326;
			
			// aapt resource value: 0x7f0500d8
			public const int rlSearchErrorView = 2131034328;
			
			// aapt resource value: 0x7f0500e3
			public const int rlSearchWaitView = 2131034339;
			
			// aapt resource value: 0x7f05007b
			public const int rlStoreScreen = 2131034235;
			
			// aapt resource value: 0x7f0500a8
			public const int rootView = 2131034280;
			
			// aapt resource value: 0x7f050151
			public const int rowTextView = 2131034449;
			
			// aapt resource value: 0x7f050152
			public const int scale_label = 2131034450;
			
			// aapt resource value: 0x7f050054
			public const int sdLowPanel = 2131034196;
			
			// aapt resource value: 0x7f050153
			public const int searchBookIcon = 2131034451;
			
			// aapt resource value: 0x7f050154
			public const int search_button = 2131034452;
			
			// aapt resource value: 0x7f0500dc
			public const int search_fragments_container = 2131034332;
			
			// aapt resource value: 0x7f0500db
			public const int search_tabs = 2131034331;
			
			// aapt resource value: 0x7f050155
			public const int search_text = 2131034453;
			
			// aapt resource value: 0x7f050156
			public const int search_view_container = 2131034454;
			
			// aapt resource value: 0x7f050014
			public const int selected_view = 2131034132;
			
			// aapt resource value: 0x7f050157
			public const int sep = 2131034455;
			
			// aapt resource value: 0x7f050008
			public const int showCustom = 2131034120;
			
			// aapt resource value: 0x7f050005
			public const int showHome = 2131034117;
			
			// aapt resource value: 0x7f050007
			public const int showTitle = 2131034119;
			
			// aapt resource value: 0x7f050158
			public const int simPPImageFrame = 2131034456;
			
			// aapt resource value: 0x7f0500e6
			public const int simProdContent = 2131034342;
			
			// aapt resource value: 0x7f050159
			public const int simProductPrev = 2131034457;
			
			// aapt resource value: 0x7f05005b
			public const int similarProductPanel = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int similarProductPanelTitle = 2131034204;
			
			// aapt resource value: 0x7f0500f1
			public const int slidingmenumain = 2131034353;
			
			// aapt resource value: 0x7f05015a
			public const int sourceNameView = 2131034458;
			
			// aapt resource value: 0x7f05015b
			public const int spinningWheel = 2131034459;
			
			// aapt resource value: 0x7f050082
			public const int storeContacts = 2131034242;
			
			// aapt resource value: 0x7f05015c
			public const int storeslistview = 2131034460;
			
			// aapt resource value: 0x7f05015d
			public const int surface_model_list_container = 2131034461;
			
			// aapt resource value: 0x7f05015e
			public const int surface_models_list = 2131034462;
			
			// aapt resource value: 0x7f05015f
			public const int surface_product_list = 2131034463;
			
			// aapt resource value: 0x7f050160
			public const int surface_product_list_buttons = 2131034464;
			
			// aapt resource value: 0x7f050161
			public const int surface_product_list_container = 2131034465;
			
			// aapt resource value: 0x7f050080
			public const int svDescStoreInfo = 2131034240;
			
			// aapt resource value: 0x7f050095
			public const int svFilterCategories = 2131034261;
			
			// aapt resource value: 0x7f0500ea
			public const int svMenu = 2131034346;
			
			// aapt resource value: 0x7f050003
			public const int tabMode = 2131034115;
			
			// aapt resource value: 0x7f050162
			public const int textLoader = 2131034466;
			
			// aapt resource value: 0x7f0500e2
			public const int textView1 = 2131034338;
			
			// aapt resource value: 0x7f0500d0
			public const int textView3 = 2131034320;
			
			// aapt resource value: 0x7f050163
			public const int textViewDownloadState = 2131034467;
			
			// aapt resource value: 0x7f050164
			public const int textViewProvideDevelopment = 2131034468;
			
			// aapt resource value: 0x7f050165
			public const int titleView = 2131034469;
			
			// aapt resource value: 0x7f050019
			public const int top = 2131034137;
			
			// aapt resource value: 0x7f050016
			public const int triangle = 2131034134;
			
			// aapt resource value: 0x7f0500b6
			public const int tvARDescProduct = 2131034294;
			
			// aapt resource value: 0x7f05004f
			public const int tvARDialogDescState = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int tvARPanelHandleBackgr = 2131034192;
			
			// aapt resource value: 0x7f050052
			public const int tvARProductName = 2131034194;
			
			// aapt resource value: 0x7f0500b7
			public const int tvARProductPage = 2131034295;
			
			// aapt resource value: 0x7f05007e
			public const int tvDatasourceError = 2131034238;
			
			// aapt resource value: 0x7f05008c
			public const int tvDescStoreInfo = 2131034252;
			
			// aapt resource value: 0x7f050166
			public const int tvDetailsPn = 2131034470;
			
			// aapt resource value: 0x7f050093
			public const int tvDevSite = 2131034259;
			
			// aapt resource value: 0x7f0500de
			public const int tvHintName = 2131034334;
			
			// aapt resource value: 0x7f050066
			public const int tvLessonDescription = 2131034214;
			
			// aapt resource value: 0x7f050064
			public const int tvLessonTitle = 2131034212;
			
			// aapt resource value: 0x7f050043
			public const int tvLoading = 2131034179;
			
			// aapt resource value: 0x7f050094
			public const int tvMainText = 2131034260;
			
			// aapt resource value: 0x7f0500a4
			public const int tvModelstitle = 2131034276;
			
			// aapt resource value: 0x7f050079
			public const int tvNameCategory = 2131034233;
			
			// aapt resource value: 0x7f050099
			public const int tvNameFilterCategory = 2131034265;
			
			// aapt resource value: 0x7f050167
			public const int tvPageLink = 2131034471;
			
			// aapt resource value: 0x7f050168
			public const int tvPresentProduct = 2131034472;
			
			// aapt resource value: 0x7f050169
			public const int tvPrice = 2131034473;
			
			// aapt resource value: 0x7f05016a
			public const int tvPriceTitle = 2131034474;
			
			// aapt resource value: 0x7f0500b9
			public const int tvProductCoast = 2131034297;
			
			// aapt resource value: 0x7f0500ba
			public const int tvProductName = 2131034298;
			
			// aapt resource value: 0x7f05004a
			public const int tvScaleIndicator = 2131034186;
			
			// aapt resource value: 0x7f0500d9
			public const int tvSearchError = 2131034329;
			
			// aapt resource value: 0x7f0500d7
			public const int tvSearchNoResult = 2131034327;
			
			// aapt resource value: 0x7f0500ed
			public const int tvSlMenuAction = 2131034349;
			
			// aapt resource value: 0x7f0500ee
			public const int tvSlMenuCategory = 2131034350;
			
			// aapt resource value: 0x7f0500f0
			public const int tvSlMenuHead = 2131034352;
			
			// aapt resource value: 0x7f0500f2
			public const int tvSpinnerCategory = 2131034354;
			
			// aapt resource value: 0x7f05003f
			public const int tvTitle = 2131034175;
			
			// aapt resource value: 0x7f0500d4
			public const int tvTitleQR = 2131034324;
			
			// aapt resource value: 0x7f05006f
			public const int tvtvBottomTitleSimProd = 2131034223;
			
			// aapt resource value: 0x7f050017
			public const int underline = 2131034135;
			
			// aapt resource value: 0x7f050004
			public const int useLogo = 2131034116;
			
			// aapt resource value: 0x7f05016b
			public const int viewDarkScreen = 2131034475;
			
			// aapt resource value: 0x7f05016c
			public const int view_make_my_target = 2131034476;
			
			// aapt resource value: 0x7f0500be
			public const int vpProducts = 2131034302;
			
			// aapt resource value: 0x7f050000
			public const int wrap_content = 2131034112;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f090007
			public const int ImagePreviewARMaxSize = 2131296263;
			
			// aapt resource value: 0x7f090006
			public const int ImagePreviewProductMaxSize = 2131296262;
			
			// aapt resource value: 0x7f090010
			public const int ImagePreviewSourceMaxSize = 2131296272;
			
			// aapt resource value: 0x7f090009
			public const int ImagesGalleryPreviewSize = 2131296265;
			
			// aapt resource value: 0x7f090000
			public const int abs__max_action_buttons = 2131296256;
			
			// aapt resource value: 0x7f09000d
			public const int arPreviewImagesSize = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int arProductDescriptionViewWidth = 2131296270;
			
			// aapt resource value: 0x7f090001
			public const int default_circle_indicator_orientation = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int default_title_indicator_footer_indicator_style = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int default_title_indicator_line_position = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int default_underline_indicator_fade_delay = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int default_underline_indicator_fade_length = 2131296261;
			
			// aapt resource value: 0x7f09000c
			public const int expandebleViewCollapseSize = 2131296268;
			
			// aapt resource value: 0x7f09000a
			public const int favoriteItemPreviewImageSize = 2131296266;
			
			// aapt resource value: 0x7f09000f
			public const int menuBehiverSize = 2131296271;
			
			// aapt resource value: 0x7f090011
			public const int menuWidth = 2131296273;
			
			// aapt resource value: 0x7f09000b
			public const int storeDetailsLogoImageSize = 2131296267;
			
			// aapt resource value: 0x7f090008
			public const int storeLogoMaxSize = 2131296264;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f03004d
			public const int ActionBarCustomLayout = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int DSInfoPanel = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int DataSourceItem = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int LoadingEntryList = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int LoadingPanel = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int MainInteractivities = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int MainMenuLayout = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int Menu = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int ProductInfoPanel = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int Product_Preview_Layout = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int Products_Layout = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int ScannerLayout = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int SearchDSFragmentLayout = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int Splash = 2130903130;
			
			// aapt resource value: 0x7f030000
			public const int abs__action_bar_home = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abs__action_bar_tab = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abs__action_bar_tab_bar_view = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abs__action_bar_title_item = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abs__action_menu_item_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abs__action_menu_layout = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abs__action_mode_bar = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abs__action_mode_close_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abs__activity_chooser_view = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abs__activity_chooser_view_list_item = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abs__list_menu_item_checkbox = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abs__list_menu_item_icon = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abs__list_menu_item_radio = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abs__popup_menu_item_layout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abs__screen_action_bar = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abs__screen_action_bar_overlay = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abs__screen_simple = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abs__screen_simple_overlay_action_mode = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abs__search_dropdown_item_icons_2line = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abs__search_view = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abs__simple_dropdown_hint = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int actionbar_main = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int actionbar_prestart = 2130903062;
			
			// aapt resource value: 0x7f03005b
			public const int actionbar_textview = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int activity_pre_start = 2130903132;
			
			// aapt resource value: 0x7f030017
			public const int ar_camera_overlay = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int ar_camera_view = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int ar_dialog_load = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int ar_drawer_handle = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int ar_gui_layout = 2130903067;
			
			// aapt resource value: 0x7f03005d
			public const int ar_layout = 2130903133;
			
			// aapt resource value: 0x7f03001c
			public const int ar_lessons_gui = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int ar_make_target = 2130903069;
			
			// aapt resource value: 0x7f03005e
			public const int ar_make_target_instruction = 2130903134;
			
			// aapt resource value: 0x7f03001e
			public const int ar_panel = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int ar_screen = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int ar_show_screenshot = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int category_item = 2130903073;
			
			// aapt resource value: 0x7f03005f
			public const int custom_row_view = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int data_sources = 2130903136;
			
			// aapt resource value: 0x7f030022
			public const int datasouce_screen = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int datasource_error_view = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int datasource_info_screen = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int datasource_item = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int datasource_layout = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int developer_info_fragment = 2130903079;
			
			// aapt resource value: 0x7f030061
			public const int developerlayout = 2130903137;
			
			// aapt resource value: 0x7f030028
			public const int filter_categories_fragment = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int filter_category_child_item = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int filter_category_parent_item = 2130903082;
			
			// aapt resource value: 0x7f030062
			public const int fragment_qrcode = 2130903138;
			
			// aapt resource value: 0x7f03002b
			public const int instruction_make_target = 2130903083;
			
			// aapt resource value: 0x7f030063
			public const int layout_categories_fragment = 2130903139;
			
			// aapt resource value: 0x7f03002c
			public const int listHeader = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int loading_data_layout = 2130903085;
			
			// aapt resource value: 0x7f030064
			public const int menu = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int menu_category_item = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int menu_datasource_item = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int menu_group_datasource_item = 2130903143;
			
			// aapt resource value: 0x7f03002e
			public const int model_item = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int models_fragment = 2130903087;
			
			// aapt resource value: 0x7f030068
			public const int popup_search_hints = 2130903144;
			
			// aapt resource value: 0x7f030030
			public const int prestart_screen = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int product_info_fragment = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int product_item = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int products_fragment = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int products_fragment_panel_layout = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int products_screen_layout = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int products_top_panel = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int qrscanner_overlay = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int screenshot_dialog_content = 2130903096;
			
			// aapt resource value: 0x7f030069
			public const int search_datasourece_item = 2130903145;
			
			// aapt resource value: 0x7f030039
			public const int search_empty_layout = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int search_error_layout = 2130903098;
			
			// aapt resource value: 0x7f03006a
			public const int search_found_product_item = 2130903146;
			
			// aapt resource value: 0x7f03003b
			public const int search_fragment_layout = 2130903099;
			
			// aapt resource value: 0x7f03006b
			public const int search_hint_item = 2130903147;
			
			// aapt resource value: 0x7f03003c
			public const int search_hint_layout = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int search_hint_window_layout = 2130903101;
			
			// aapt resource value: 0x7f03006c
			public const int search_product_fragment = 2130903148;
			
			// aapt resource value: 0x7f03003e
			public const int search_products_layout = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int search_progress_layout = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int search_wait_layout = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int sherlock_spinner_dropdown_item = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int sherlock_spinner_item = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int similar_product_fragment = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int similar_product_item = 2130903108;
			
			// aapt resource value: 0x7f03006d
			public const int simproduct_listitem = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int simproducts_panel = 2130903150;
			
			// aapt resource value: 0x7f030045
			public const int sliding_menu = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int sliding_menu_action_item = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int sliding_menu_category_item = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int sliding_menu_content = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int sliding_menu_head_item = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int slidingmenumain = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int spinner_categories_item = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int splash_screen_new = 2130903116;
			
			// aapt resource value: 0x7f03006f
			public const int tableview_row_textview_parent_category = 2130903151;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0d0000
			public const int AR_menu = 2131558400;
			
			// aapt resource value: 0x7f0d0002
			public const int Inform = 2131558402;
			
			// aapt resource value: 0x7f0d0001
			public const int Main_menu = 2131558401;
			
			// aapt resource value: 0x7f0d0003
			public const int ar_menu = 2131558403;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0a009f
			public const int ARDialogCancelButton = 2131361951;
			
			// aapt resource value: 0x7f0a009e
			public const int ARDialogDownloadTarget = 2131361950;
			
			// aapt resource value: 0x7f0a009c
			public const int ARDialogTextFirstState = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int ARDialogTextSecondState = 2131361949;
			
			// aapt resource value: 0x7f0a009b
			public const int ARDialogTitle = 2131361947;
			
			// aapt resource value: 0x7f0a00c8
			public const int ARErrorInitCamera = 2131361992;
			
			// aapt resource value: 0x7f0a006d
			public const int ARInteractiveAutoScaleLessonDesc1 = 2131361901;
			
			// aapt resource value: 0x7f0a006f
			public const int ARInteractiveAutoScaleLessonDesc2 = 2131361903;
			
			// aapt resource value: 0x7f0a0071
			public const int ARInteractiveAutoScaleLessonDesc3 = 2131361905;
			
			// aapt resource value: 0x7f0a0073
			public const int ARInteractiveAutoScaleLessonDesc4 = 2131361907;
			
			// aapt resource value: 0x7f0a006c
			public const int ARInteractiveAutoScaleLessonName1 = 2131361900;
			
			// aapt resource value: 0x7f0a006e
			public const int ARInteractiveAutoScaleLessonName2 = 2131361902;
			
			// aapt resource value: 0x7f0a0070
			public const int ARInteractiveAutoScaleLessonName3 = 2131361904;
			
			// aapt resource value: 0x7f0a0072
			public const int ARInteractiveAutoScaleLessonName4 = 2131361906;
			
			// aapt resource value: 0x7f0a007d
			public const int ARInteractiveBuildTargetLessonDesc1 = 2131361917;
			
			// aapt resource value: 0x7f0a007f
			public const int ARInteractiveBuildTargetLessonDesc2 = 2131361919;
			
			// aapt resource value: 0x7f0a0081
			public const int ARInteractiveBuildTargetLessonDesc3 = 2131361921;
			
			// aapt resource value: 0x7f0a0083
			public const int ARInteractiveBuildTargetLessonDesc4 = 2131361923;
			
			// aapt resource value: 0x7f0a007c
			public const int ARInteractiveBuildTargetLessonName1 = 2131361916;
			
			// aapt resource value: 0x7f0a007e
			public const int ARInteractiveBuildTargetLessonName2 = 2131361918;
			
			// aapt resource value: 0x7f0a0080
			public const int ARInteractiveBuildTargetLessonName3 = 2131361920;
			
			// aapt resource value: 0x7f0a0082
			public const int ARInteractiveBuildTargetLessonName4 = 2131361922;
			
			// aapt resource value: 0x7f0a0058
			public const int ARInteractiveClose = 2131361880;
			
			// aapt resource value: 0x7f0a0085
			public const int ARInteractiveDownloadTargetLessonDesc1 = 2131361925;
			
			// aapt resource value: 0x7f0a0087
			public const int ARInteractiveDownloadTargetLessonDesc2 = 2131361927;
			
			// aapt resource value: 0x7f0a0084
			public const int ARInteractiveDownloadTargetLessonName1 = 2131361924;
			
			// aapt resource value: 0x7f0a0086
			public const int ARInteractiveDownloadTargetLessonName2 = 2131361926;
			
			// aapt resource value: 0x7f0a0075
			public const int ARInteractiveInfoPanelPhoneLessonDesc1 = 2131361909;
			
			// aapt resource value: 0x7f0a0077
			public const int ARInteractiveInfoPanelPhoneLessonDesc2 = 2131361911;
			
			// aapt resource value: 0x7f0a0074
			public const int ARInteractiveInfoPanelPhoneLessonName1 = 2131361908;
			
			// aapt resource value: 0x7f0a0076
			public const int ARInteractiveInfoPanelPhoneLessonName2 = 2131361910;
			
			// aapt resource value: 0x7f0a0079
			public const int ARInteractiveInfoPanelTabletLessonDesc1 = 2131361913;
			
			// aapt resource value: 0x7f0a007b
			public const int ARInteractiveInfoPanelTabletLessonDesc2 = 2131361915;
			
			// aapt resource value: 0x7f0a0078
			public const int ARInteractiveInfoPanelTabletLessonName1 = 2131361912;
			
			// aapt resource value: 0x7f0a007a
			public const int ARInteractiveInfoPanelTabletLessonName2 = 2131361914;
			
			// aapt resource value: 0x7f0a005b
			public const int ARInteractiveMoveLessonDesc1 = 2131361883;
			
			// aapt resource value: 0x7f0a005d
			public const int ARInteractiveMoveLessonDesc2 = 2131361885;
			
			// aapt resource value: 0x7f0a005a
			public const int ARInteractiveMoveLessonName1 = 2131361882;
			
			// aapt resource value: 0x7f0a005c
			public const int ARInteractiveMoveLessonName2 = 2131361884;
			
			// aapt resource value: 0x7f0a0057
			public const int ARInteractiveNextLesson = 2131361879;
			
			// aapt resource value: 0x7f0a0059
			public const int ARInteractivePreviousLesson = 2131361881;
			
			// aapt resource value: 0x7f0a0067
			public const int ARInteractiveResetLessonDesc1 = 2131361895;
			
			// aapt resource value: 0x7f0a0069
			public const int ARInteractiveResetLessonDesc2 = 2131361897;
			
			// aapt resource value: 0x7f0a006b
			public const int ARInteractiveResetLessonDesc3 = 2131361899;
			
			// aapt resource value: 0x7f0a0066
			public const int ARInteractiveResetLessonName1 = 2131361894;
			
			// aapt resource value: 0x7f0a0068
			public const int ARInteractiveResetLessonName2 = 2131361896;
			
			// aapt resource value: 0x7f0a006a
			public const int ARInteractiveResetLessonName3 = 2131361898;
			
			// aapt resource value: 0x7f0a0063
			public const int ARInteractiveRotateLessonDesc1 = 2131361891;
			
			// aapt resource value: 0x7f0a0065
			public const int ARInteractiveRotateLessonDesc2 = 2131361893;
			
			// aapt resource value: 0x7f0a0062
			public const int ARInteractiveRotateLessonName1 = 2131361890;
			
			// aapt resource value: 0x7f0a0064
			public const int ARInteractiveRotateLessonName2 = 2131361892;
			
			// aapt resource value: 0x7f0a005f
			public const int ARInteractiveScaleLessonDesc1 = 2131361887;
			
			// aapt resource value: 0x7f0a0061
			public const int ARInteractiveScaleLessonDesc2 = 2131361889;
			
			// aapt resource value: 0x7f0a005e
			public const int ARInteractiveScaleLessonName1 = 2131361886;
			
			// aapt resource value: 0x7f0a0060
			public const int ARInteractiveScaleLessonName2 = 2131361888;
			
			// aapt resource value: 0x7f0a0089
			public const int ARInteractiveScreenshotLessonDesc1 = 2131361929;
			
			// aapt resource value: 0x7f0a008b
			public const int ARInteractiveScreenshotLessonDesc2 = 2131361931;
			
			// aapt resource value: 0x7f0a0088
			public const int ARInteractiveScreenshotLessonName1 = 2131361928;
			
			// aapt resource value: 0x7f0a008a
			public const int ARInteractiveScreenshotLessonName2 = 2131361930;
			
			// aapt resource value: 0x7f0a0056
			public const int ARInteractiveTitle = 2131361878;
			
			// aapt resource value: 0x7f0a00b6
			public const int ARMakeTargetButton = 2131361974;
			
			// aapt resource value: 0x7f0a00b3
			public const int ARMakeTargetCancel = 2131361971;
			
			// aapt resource value: 0x7f0a00b5
			public const int ARMakeTargetError = 2131361973;
			
			// aapt resource value: 0x7f0a00b7
			public const int ARMakeTargetHelp = 2131361975;
			
			// aapt resource value: 0x7f0a00b8
			public const int ARMakeTargetInteg = 2131361976;
			
			// aapt resource value: 0x7f0a00b4
			public const int ARMakeTargetSuccessful = 2131361972;
			
			// aapt resource value: 0x7f0a0091
			public const int ARMenuItemDownloadTarget = 2131361937;
			
			// aapt resource value: 0x7f0a008c
			public const int ARMenuItemHelp = 2131361932;
			
			// aapt resource value: 0x7f0a0092
			public const int ARMenuItemInfo = 2131361938;
			
			// aapt resource value: 0x7f0a008e
			public const int ARMenuItemIntegMarker = 2131361934;
			
			// aapt resource value: 0x7f0a008d
			public const int ARMenuItemMarker = 2131361933;
			
			// aapt resource value: 0x7f0a008f
			public const int ARMenuItemOwnMarker = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int ARMenuItemScreen = 2131361936;
			
			// aapt resource value: 0x7f0a00b1
			public const int ARModelsTitle = 2131361969;
			
			// aapt resource value: 0x7f0a00c6
			public const int ARNoModelsForProduct = 2131361990;
			
			// aapt resource value: 0x7f0a0095
			public const int ARPanelDataSourcePage = 2131361941;
			
			// aapt resource value: 0x7f0a0099
			public const int ARPanelModels = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int ARPanelModelsButton = 2131361946;
			
			// aapt resource value: 0x7f0a0097
			public const int ARPanelPriceTitle = 2131361943;
			
			// aapt resource value: 0x7f0a0096
			public const int ARPanelProductPage = 2131361942;
			
			// aapt resource value: 0x7f0a0098
			public const int ARPanelSimProducts = 2131361944;
			
			// aapt resource value: 0x7f0a0094
			public const int ARPanelTitle = 2131361940;
			
			// aapt resource value: 0x7f0a00c5
			public const int ARPriviewScreenText = 2131361989;
			
			// aapt resource value: 0x7f0a00b2
			public const int ARProductInfosTitle = 2131361970;
			
			// aapt resource value: 0x7f0a00a3
			public const int ARScreenClose = 2131361955;
			
			// aapt resource value: 0x7f0a00a2
			public const int ARScreenPublish = 2131361954;
			
			// aapt resource value: 0x7f0a00a1
			public const int ARScreenSaving = 2131361953;
			
			// aapt resource value: 0x7f0a00a0
			public const int ARScreenTitle = 2131361952;
			
			// aapt resource value: 0x7f0a00c7
			public const int ARSimProductPanelTitle = 2131361991;
			
			// aapt resource value: 0x7f0a00b0
			public const int ARSimProductsTitle = 2131361968;
			
			// aapt resource value: 0x7f0a00c4
			public const int ARTargetIndFound = 2131361988;
			
			// aapt resource value: 0x7f0a00c3
			public const int ARTargetIndLost = 2131361987;
			
			// aapt resource value: 0x7f0a00c2
			public const int ARTargetIndNone = 2131361986;
			
			// aapt resource value: 0x7f0a0093
			public const int ARTitleBack = 2131361939;
			
			// aapt resource value: 0x7f0a00aa
			public const int ARToastDownloadTargetError = 2131361962;
			
			// aapt resource value: 0x7f0a00ab
			public const int ARToastDownloadTargetSucc = 2131361963;
			
			// aapt resource value: 0x7f0a00a7
			public const int ARToastIndcatorGreen = 2131361959;
			
			// aapt resource value: 0x7f0a00a9
			public const int ARToastIndcatorRed = 2131361961;
			
			// aapt resource value: 0x7f0a00a8
			public const int ARToastIndcatorYellow = 2131361960;
			
			// aapt resource value: 0x7f0a00ad
			public const int ARToastInitCameraError = 2131361965;
			
			// aapt resource value: 0x7f0a00af
			public const int ARToastInitCameraErrorButtonText = 2131361967;
			
			// aapt resource value: 0x7f0a00ae
			public const int ARToastInitTarget = 2131361966;
			
			// aapt resource value: 0x7f0a00a6
			public const int ARToastLoadModelError = 2131361958;
			
			// aapt resource value: 0x7f0a00a4
			public const int ARToastSaveScreenError = 2131361956;
			
			// aapt resource value: 0x7f0a00ac
			public const int ARToastSavedScreenshot = 2131361964;
			
			// aapt resource value: 0x7f0a00a5
			public const int ARToastUpdateModelsError = 2131361957;
			
			// aapt resource value: 0x7f0a0012
			public const int AboutEldeto = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int AboutEldetoAdded = 2131361811;
			
			// aapt resource value: 0x7f0a0022
			public const int AboutDevTitle = 2131361826;
			
			// aapt resource value: 0x7f0a0021
			public const int DSEmptyCategory = 2131361825;
			
			// aapt resource value: 0x7f0a0020
			public const int DSErrorUpdDS = 2131361824;
			
			// aapt resource value: 0x7f0a0024
			public const int DataSourceButtonRepeat = 2131361828;
			
			// aapt resource value: 0x7f0a0023
			public const int DataSourceError = 2131361827;
			
			// aapt resource value: 0x7f0a0011
			public const int DeveloperUrl = 2131361809;
			
			// aapt resource value: 0x7f0a0052
			public const int InfoEmailDialogTitle = 2131361874;
			
			// aapt resource value: 0x7f0a004f
			public const int InfoEmailItem = 2131361871;
			
			// aapt resource value: 0x7f0a0055
			public const int InfoEmailItemToast = 2131361877;
			
			// aapt resource value: 0x7f0a0051
			public const int InfoPhoneDialogTitle = 2131361873;
			
			// aapt resource value: 0x7f0a004e
			public const int InfoPhoneItem = 2131361870;
			
			// aapt resource value: 0x7f0a0054
			public const int InfoPhoneItemToast = 2131361876;
			
			// aapt resource value: 0x7f0a0050
			public const int InfoWebDialogTitle = 2131361872;
			
			// aapt resource value: 0x7f0a004d
			public const int InfoWebItem = 2131361869;
			
			// aapt resource value: 0x7f0a0053
			public const int InfoWebItemToast = 2131361875;
			
			// aapt resource value: 0x7f0a001e
			public const int PrestartCatalogDesc = 2131361822;
			
			// aapt resource value: 0x7f0a001d
			public const int PrestartCatalogTitle = 2131361821;
			
			// aapt resource value: 0x7f0a001c
			public const int PrestartScanDesc = 2131361820;
			
			// aapt resource value: 0x7f0a001b
			public const int PrestartScanTitle = 2131361819;
			
			// aapt resource value: 0x7f0a001f
			public const int PrestartSmallQuery = 2131361823;
			
			// aapt resource value: 0x7f0a0048
			public const int ProductsDescription = 2131361864;
			
			// aapt resource value: 0x7f0a0046
			public const int ProductsEmpty = 2131361862;
			
			// aapt resource value: 0x7f0a004a
			public const int ProductsEmptySearch = 2131361866;
			
			// aapt resource value: 0x7f0a0041
			public const int ProductsErrorUpdAll = 2131361857;
			
			// aapt resource value: 0x7f0a003f
			public const int ProductsErrorUpdDSCat = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int ProductsErrorUpdProducts = 2131361856;
			
			// aapt resource value: 0x7f0a0047
			public const int ProductsFilters = 2131361863;
			
			// aapt resource value: 0x7f0a0049
			public const int ProductsNotDescription = 2131361865;
			
			// aapt resource value: 0x7f0a0043
			public const int ProductsStoreIndicatorFillter = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int ProductsStoreIndicatorProducts = 2131361860;
			
			// aapt resource value: 0x7f0a0042
			public const int ProductsStoreInfo = 2131361858;
			
			// aapt resource value: 0x7f0a0045
			public const int ProductsStoreTitle = 2131361861;
			
			// aapt resource value: 0x7f0a0036
			public const int QRItem = 2131361846;
			
			// aapt resource value: 0x7f0a0039
			public const int QRScannerBottomText = 2131361849;
			
			// aapt resource value: 0x7f0a003b
			public const int QRScannerNotUpdProduct = 2131361851;
			
			// aapt resource value: 0x7f0a003d
			public const int QRScannerNotUpdSource = 2131361853;
			
			// aapt resource value: 0x7f0a0038
			public const int QRScannerTitle = 2131361848;
			
			// aapt resource value: 0x7f0a003e
			public const int QRScannerUnknowQRCode = 2131361854;
			
			// aapt resource value: 0x7f0a003a
			public const int QRScannerUpdProduct = 2131361850;
			
			// aapt resource value: 0x7f0a003c
			public const int QRScannerUpdSource = 2131361852;
			
			// aapt resource value: 0x7f0a002b
			public const int RegistUrl = 2131361835;
			
			// aapt resource value: 0x7f0a0030
			public const int SearchButtonProduct = 2131361840;
			
			// aapt resource value: 0x7f0a0032
			public const int SearchButtonRepeat = 2131361842;
			
			// aapt resource value: 0x7f0a0031
			public const int SearchButtonSouurce = 2131361841;
			
			// aapt resource value: 0x7f0a002e
			public const int SearchError = 2131361838;
			
			// aapt resource value: 0x7f0a002d
			public const int SearchHintString = 2131361837;
			
			// aapt resource value: 0x7f0a0035
			public const int SearchItem = 2131361845;
			
			// aapt resource value: 0x7f0a0033
			public const int SearchMoreDataIndicator = 2131361843;
			
			// aapt resource value: 0x7f0a002f
			public const int SearchNotFound = 2131361839;
			
			// aapt resource value: 0x7f0a0034
			public const int SearchResult = 2131361844;
			
			// aapt resource value: 0x7f0a002c
			public const int SearchTitle = 2131361836;
			
			// aapt resource value: 0x7f0a0026
			public const int SlMenuItemAbout = 2131361830;
			
			// aapt resource value: 0x7f0a0028
			public const int SlMenuItemAboutDev = 2131361832;
			
			// aapt resource value: 0x7f0a002a
			public const int SlMenuItemAll = 2131361834;
			
			// aapt resource value: 0x7f0a0025
			public const int SlMenuItemMenu = 2131361829;
			
			// aapt resource value: 0x7f0a0027
			public const int SlMenuItemQR = 2131361831;
			
			// aapt resource value: 0x7f0a0029
			public const int SlMenuItemReg = 2131361833;
			
			// aapt resource value: 0x7f0a0037
			public const int SourceInfoItem = 2131361847;
			
			// aapt resource value: 0x7f0a001a
			public const int SplashDialogButtonClose = 2131361818;
			
			// aapt resource value: 0x7f0a0019
			public const int SplashDialogButtonRepeat = 2131361817;
			
			// aapt resource value: 0x7f0a0018
			public const int SplashDialogText = 2131361816;
			
			// aapt resource value: 0x7f0a0017
			public const int SplashDialogTitle = 2131361815;
			
			// aapt resource value: 0x7f0a0015
			public const int SplashScreenError = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int SplashScreenErrorToast = 2131361814;
			
			// aapt resource value: 0x7f0a0014
			public const int SplashScreenUpdating = 2131361812;
			
			// aapt resource value: 0x7f0a00c9
			public const int aboutCompany = 2131361993;
			
			// aapt resource value: 0x7f0a00ca
			public const int about_title = 2131361994;
			
			// aapt resource value: 0x7f0a0000
			public const int abs__action_bar_home_description = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int abs__action_bar_up_description = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int abs__action_menu_overflow_description = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int abs__action_mode_done = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int abs__activity_chooser_view_see_all = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int abs__activitychooserview_choose_application = 2131361797;
			
			// aapt resource value: 0x7f0a000a
			public const int abs__searchview_description_clear = 2131361802;
			
			// aapt resource value: 0x7f0a0009
			public const int abs__searchview_description_query = 2131361801;
			
			// aapt resource value: 0x7f0a0008
			public const int abs__searchview_description_search = 2131361800;
			
			// aapt resource value: 0x7f0a000b
			public const int abs__searchview_description_submit = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int abs__searchview_description_voice = 2131361804;
			
			// aapt resource value: 0x7f0a0006
			public const int abs__shareactionprovider_share_with = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int abs__shareactionprovider_share_with_application = 2131361799;
			
			// aapt resource value: 0x7f0a00cb
			public const int app_name = 2131361995;
			
			// aapt resource value: 0x7f0a00cc
			public const int application_dont_support_qr_code_toast = 2131361996;
			
			// aapt resource value: 0x7f0a00cd
			public const int autoscaleDescription = 2131361997;
			
			// aapt resource value: 0x7f0a00ce
			public const int autoscaleDescriptionLastStep = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int autoscaleDescriptionSecondStep = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int autoscaleDescriptionThirdStep = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int autoscaleTitle = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int autoscaleTitleLastStep = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int autoscaleTitleSecondStep = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int autoscaleTitleThirdStep = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int bad_search_text = 2131362005;
			
			// aapt resource value: 0x7f0a00d6
			public const int bildTargetDescription = 2131362006;
			
			// aapt resource value: 0x7f0a00d7
			public const int bildTargetDescriptionCanceled = 2131362007;
			
			// aapt resource value: 0x7f0a00d8
			public const int bildTargetDescriptionGood = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int bildTargetDescriptionLast = 2131362009;
			
			// aapt resource value: 0x7f0a00da
			public const int bildTargetTitle = 2131362010;
			
			// aapt resource value: 0x7f0a00db
			public const int bildTargetTitleCanceled = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int bildTargetTitleGood = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int bildTargetTitleLast = 2131362013;
			
			// aapt resource value: 0x7f0a00de
			public const int buttonCloseApplication = 2131362014;
			
			// aapt resource value: 0x7f0a00df
			public const int buttonRepeat = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public const int button_close = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public const int categories = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int choose_browser = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int choose_email_client = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int choose_phone_provider = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int chooserTitle = 2131362021;
			
			// aapt resource value: 0x7f0a004b
			public const int coastString = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int coastStringLong = 2131361868;
			
			// aapt resource value: 0x7f0a00e6
			public const int connectionError = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int connectionErrorTitle = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int create_target_error = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int done = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int download_target_message = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int error_scan_result = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int failed_load_tracker = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int infoPhoneDescription = 2131362029;
			
			// aapt resource value: 0x7f0a00ee
			public const int infoPhoneDescriptionLast = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int infoPhoneTitle = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int infoPhoneTitleLast = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int infoTabletDescription = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int infoTabletDescriptionLast = 2131362034;
			
			// aapt resource value: 0x7f0a00f3
			public const int infoTabletTitle = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int infoTabletTitleLast = 2131362036;
			
			// aapt resource value: 0x7f0a00c1
			public const int instructions_overlay_button_cancel = 2131361985;
			
			// aapt resource value: 0x7f0a00c0
			public const int instructions_overlay_button_ok = 2131361984;
			
			// aapt resource value: 0x7f0a00ba
			public const int instructions_overlay_number_1 = 2131361978;
			
			// aapt resource value: 0x7f0a00bb
			public const int instructions_overlay_number_2 = 2131361979;
			
			// aapt resource value: 0x7f0a00bc
			public const int instructions_overlay_number_3 = 2131361980;
			
			// aapt resource value: 0x7f0a00bd
			public const int instructions_overlay_point_1 = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int instructions_overlay_point_2 = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int instructions_overlay_point_3 = 2131361983;
			
			// aapt resource value: 0x7f0a00b9
			public const int instructions_overlay_title = 2131361977;
			
			// aapt resource value: 0x7f0a000f
			public const int itemAll = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int itemAllDesc = 2131361808;
			
			// aapt resource value: 0x7f0a000d
			public const int library_name = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int loadData = 2131361806;
			
			// aapt resource value: 0x7f0a00f5
			public const int loadingDescription = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int loading_content = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int make_integral_target_message = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int menu_about_developer = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int menu_category_all = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int menu_only_on_vi_media_provider = 2131362042;
			
			// aapt resource value: 0x7f0a00fb
			public const int menu_scan_qr_code = 2131362043;
			
			// aapt resource value: 0x7f0a00fc
			public const int menu_search_hint = 2131362044;
			
			// aapt resource value: 0x7f0a00fd
			public const int model_inserting_error_message = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int model_not_available = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int model_updating_error_message = 2131362047;
			
			// aapt resource value: 0x7f0a0100
			public const int moneyFormat = 2131362048;
			
			// aapt resource value: 0x7f0a0101
			public const int my_target = 2131362049;
			
			// aapt resource value: 0x7f0a0102
			public const int next = 2131362050;
			
			// aapt resource value: 0x7f0a0103
			public const int number_lesson = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int onlyProgressDownloadTarget = 2131362052;
			
			// aapt resource value: 0x7f0a0105
			public const int priceFormat = 2131362053;
			
			// aapt resource value: 0x7f0a0106
			public const int products = 2131362054;
			
			// aapt resource value: 0x7f0a0107
			public const int progress = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int progressPreparationModel = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int provideApps = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int siteLinkFormat = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int str_search_datasources = 2131362059;
			
			// aapt resource value: 0x7f0a010c
			public const int str_search_products = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int target_been_losted = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int target_founded = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int target_not_found = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int text_actionbar_title_about = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int text_empty_list = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int text_googlePlayUrl = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int text_openLinkWith = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int text_search_hint = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int text_update_allDataError_source = 2131362069;
			
			// aapt resource value: 0x7f0a0116
			public const int text_update_dataError_source = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int text_update_error_product = 2131362071;
			
			// aapt resource value: 0x7f0a0118
			public const int text_update_error_source = 2131362072;
			
			// aapt resource value: 0x7f0a0119
			public const int text_update_prodError_source = 2131362073;
			
			// aapt resource value: 0x7f0a011a
			public const int tutorial_download_target_description1 = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int tutorial_download_target_description2 = 2131362075;
			
			// aapt resource value: 0x7f0a011c
			public const int tutorial_download_target_title1 = 2131362076;
			
			// aapt resource value: 0x7f0a011d
			public const int tutorial_download_target_title2 = 2131362077;
			
			// aapt resource value: 0x7f0a011e
			public const int tutorial_move_description1 = 2131362078;
			
			// aapt resource value: 0x7f0a011f
			public const int tutorial_move_description2 = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int tutorial_move_title1 = 2131362080;
			
			// aapt resource value: 0x7f0a0121
			public const int tutorial_move_title2 = 2131362081;
			
			// aapt resource value: 0x7f0a0122
			public const int tutorial_reset_description1 = 2131362082;
			
			// aapt resource value: 0x7f0a0123
			public const int tutorial_reset_description2 = 2131362083;
			
			// aapt resource value: 0x7f0a0124
			public const int tutorial_reset_description3 = 2131362084;
			
			// aapt resource value: 0x7f0a0125
			public const int tutorial_reset_title1 = 2131362085;
			
			// aapt resource value: 0x7f0a0126
			public const int tutorial_reset_title2 = 2131362086;
			
			// aapt resource value: 0x7f0a0127
			public const int tutorial_reset_title3 = 2131362087;
			
			// aapt resource value: 0x7f0a0128
			public const int tutorial_rotate_description1 = 2131362088;
			
			// aapt resource value: 0x7f0a0129
			public const int tutorial_rotate_description2 = 2131362089;
			
			// aapt resource value: 0x7f0a012a
			public const int tutorial_rotate_title1 = 2131362090;
			
			// aapt resource value: 0x7f0a012b
			public const int tutorial_rotate_title2 = 2131362091;
			
			// aapt resource value: 0x7f0a012c
			public const int tutorial_scale_description1 = 2131362092;
			
			// aapt resource value: 0x7f0a012d
			public const int tutorial_scale_description2 = 2131362093;
			
			// aapt resource value: 0x7f0a012e
			public const int tutorial_scale_title1 = 2131362094;
			
			// aapt resource value: 0x7f0a012f
			public const int tutorial_scale_title2 = 2131362095;
			
			// aapt resource value: 0x7f0a0130
			public const int tutorial_screenshot_description1 = 2131362096;
			
			// aapt resource value: 0x7f0a0131
			public const int tutorial_screenshot_description2 = 2131362097;
			
			// aapt resource value: 0x7f0a0132
			public const int tutorial_screenshot_title1 = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int tutorial_screenshot_title2 = 2131362099;
			
			// aapt resource value: 0x7f0a0134
			public const int updatingProductInfo = 2131362100;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f0b006c
			public const int ActionBar_Solid_Actionbarstyle = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int ActionBar_Transparent_Actionbarstyle = 2131427437;
			
			// aapt resource value: 0x7f0b0070
			public const int ActionBarTabStyle_Actionbarstyle = 2131427440;
			
			// aapt resource value: 0x7f0b0073
			public const int ActionButton_CloseMode_Actionbarstyle = 2131427443;
			
			// aapt resource value: 0x7f0b0063
			public const int ButtonStyle = 2131427427;
			
			// aapt resource value: 0x7f0b0068
			public const int ButtonStyle_ActionBarButton = 2131427432;
			
			// aapt resource value: 0x7f0b0065
			public const int ButtonStyle_BigSize = 2131427429;
			
			// aapt resource value: 0x7f0b0064
			public const int ButtonStyle_NormalSize = 2131427428;
			
			// aapt resource value: 0x7f0b0067
			public const int CustomDialogTheme = 2131427431;
			
			// aapt resource value: 0x7f0b006f
			public const int DropDownListView_Actionbarstyle = 2131427439;
			
			// aapt resource value: 0x7f0b0071
			public const int DropDownNav_Actionbarstyle = 2131427441;
			
			// aapt resource value: 0x7f0b0066
			public const int LinkStyle = 2131427430;
			
			// aapt resource value: 0x7f0b006a
			public const int ManualPagerIndicatorCircle = 2131427434;
			
			// aapt resource value: 0x7f0b0069
			public const int PagerIndicator = 2131427433;
			
			// aapt resource value: 0x7f0b006e
			public const int PopupMenu_Actionbarstyle = 2131427438;
			
			// aapt resource value: 0x7f0b0072
			public const int ProgressBar_Actionbarstyle = 2131427442;
			
			// aapt resource value: 0x7f0b0046
			public const int Sherlock___TextAppearance_Small = 2131427398;
			
			// aapt resource value: 0x7f0b0051
			public const int Sherlock___Theme = 2131427409;
			
			// aapt resource value: 0x7f0b0053
			public const int Sherlock___Theme_DarkActionBar = 2131427411;
			
			// aapt resource value: 0x7f0b0052
			public const int Sherlock___Theme_Light = 2131427410;
			
			// aapt resource value: 0x7f0b0001
			public const int Sherlock___Widget_ActionBar = 2131427329;
			
			// aapt resource value: 0x7f0b0016
			public const int Sherlock___Widget_ActionMode = 2131427350;
			
			// aapt resource value: 0x7f0b001e
			public const int Sherlock___Widget_ActivityChooserView = 2131427358;
			
			// aapt resource value: 0x7f0b0029
			public const int Sherlock___Widget_Holo_DropDownItem = 2131427369;
			
			// aapt resource value: 0x7f0b0026
			public const int Sherlock___Widget_Holo_ListView = 2131427366;
			
			// aapt resource value: 0x7f0b0023
			public const int Sherlock___Widget_Holo_Spinner = 2131427363;
			
			// aapt resource value: 0x7f0b0033
			public const int Sherlock___Widget_SearchAutoCompleteTextView = 2131427379;
			
			// aapt resource value: 0x7f0b004a
			public const int TextAppearance_Sherlock = 2131427402;
			
			// aapt resource value: 0x7f0b004e
			public const int TextAppearance_Sherlock_Light_SearchResult = 2131427406;
			
			// aapt resource value: 0x7f0b0050
			public const int TextAppearance_Sherlock_Light_SearchResult_Subtitle = 2131427408;
			
			// aapt resource value: 0x7f0b004f
			public const int TextAppearance_Sherlock_Light_SearchResult_Title = 2131427407;
			
			// aapt resource value: 0x7f0b0048
			public const int TextAppearance_Sherlock_Light_Small = 2131427400;
			
			// aapt resource value: 0x7f0b0041
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Large = 2131427393;
			
			// aapt resource value: 0x7f0b0043
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Small = 2131427395;
			
			// aapt resource value: 0x7f0b004b
			public const int TextAppearance_Sherlock_SearchResult = 2131427403;
			
			// aapt resource value: 0x7f0b004d
			public const int TextAppearance_Sherlock_SearchResult_Subtitle = 2131427405;
			
			// aapt resource value: 0x7f0b004c
			public const int TextAppearance_Sherlock_SearchResult_Title = 2131427404;
			
			// aapt resource value: 0x7f0b0047
			public const int TextAppearance_Sherlock_Small = 2131427399;
			
			// aapt resource value: 0x7f0b0036
			public const int TextAppearance_Sherlock_Widget_ActionBar_Menu = 2131427382;
			
			// aapt resource value: 0x7f0b0039
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle_Inverse = 2131427386;
			
			// aapt resource value: 0x7f0b0037
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title_Inverse = 2131427384;
			
			// aapt resource value: 0x7f0b003d
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle_Inverse = 2131427390;
			
			// aapt resource value: 0x7f0b003b
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title_Inverse = 2131427388;
			
			// aapt resource value: 0x7f0b0049
			public const int TextAppearance_Sherlock_Widget_DropDownHint = 2131427401;
			
			// aapt resource value: 0x7f0b0045
			public const int TextAppearance_Sherlock_Widget_DropDownItem = 2131427397;
			
			// aapt resource value: 0x7f0b003f
			public const int TextAppearance_Sherlock_Widget_PopupMenu = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Large = 2131427392;
			
			// aapt resource value: 0x7f0b0042
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Small = 2131427394;
			
			// aapt resource value: 0x7f0b0044
			public const int TextAppearance_Sherlock_Widget_TextView_SpinnerItem = 2131427396;
			
			// aapt resource value: 0x7f0b005b
			public const int TextAppearance_TabPageIndicator = 2131427419;
			
			// aapt resource value: 0x7f0b005d
			public const int TextStyle = 2131427421;
			
			// aapt resource value: 0x7f0b005f
			public const int TextStyle_BigSize = 2131427423;
			
			// aapt resource value: 0x7f0b005e
			public const int TextStyle_NormalSize = 2131427422;
			
			// aapt resource value: 0x7f0b0061
			public const int TextStyle_SmallSize = 2131427425;
			
			// aapt resource value: 0x7f0b0060
			public const int TextStyle_VeryBigSize = 2131427424;
			
			// aapt resource value: 0x7f0b0062
			public const int TextStyle_VerySmallSize = 2131427426;
			
			// aapt resource value: 0x7f0b0078
			public const int Theme_AR_ActionBar_Button = 2131427448;
			
			// aapt resource value: 0x7f0b0075
			public const int Theme_DraneNiaTheme = 2131427445;
			
			// aapt resource value: 0x7f0b0077
			public const int Theme_DraneNiaTheme_AR = 2131427447;
			
			// aapt resource value: 0x7f0b0076
			public const int Theme_DraneNiaTheme_Splash = 2131427446;
			
			// aapt resource value: 0x7f0b0074
			public const int Theme_Actionbarstyle_Widget = 2131427444;
			
			// aapt resource value: 0x7f0b0059
			public const int Theme_PageIndicatorDefaults = 2131427417;
			
			// aapt resource value: 0x7f0b0054
			public const int Theme_Sherlock = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int Theme_Sherlock_Light = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int Theme_Sherlock_Light_DarkActionBar = 2131427414;
			
			// aapt resource value: 0x7f0b0058
			public const int Theme_Sherlock_Light_NoActionBar = 2131427416;
			
			// aapt resource value: 0x7f0b0057
			public const int Theme_Sherlock_NoActionBar = 2131427415;
			
			// aapt resource value: 0x7f0b0000
			public const int Widget = 2131427328;
			
			// aapt resource value: 0x7f0b0079
			public const int Widget_CirclePageIndicator = 2131427449;
			
			// aapt resource value: 0x7f0b005c
			public const int Widget_IconPageIndicator = 2131427420;
			
			// aapt resource value: 0x7f0b0002
			public const int Widget_Sherlock_ActionBar = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int Widget_Sherlock_ActionBar_Solid = 2131427331;
			
			// aapt resource value: 0x7f0b000a
			public const int Widget_Sherlock_ActionBar_TabBar = 2131427338;
			
			// aapt resource value: 0x7f0b000d
			public const int Widget_Sherlock_ActionBar_TabText = 2131427341;
			
			// aapt resource value: 0x7f0b0007
			public const int Widget_Sherlock_ActionBar_TabView = 2131427335;
			
			// aapt resource value: 0x7f0b0010
			public const int Widget_Sherlock_ActionButton = 2131427344;
			
			// aapt resource value: 0x7f0b0012
			public const int Widget_Sherlock_ActionButton_CloseMode = 2131427346;
			
			// aapt resource value: 0x7f0b0014
			public const int Widget_Sherlock_ActionButton_Overflow = 2131427348;
			
			// aapt resource value: 0x7f0b0017
			public const int Widget_Sherlock_ActionMode = 2131427351;
			
			// aapt resource value: 0x7f0b001f
			public const int Widget_Sherlock_ActivityChooserView = 2131427359;
			
			// aapt resource value: 0x7f0b0021
			public const int Widget_Sherlock_Button_Small = 2131427361;
			
			// aapt resource value: 0x7f0b002a
			public const int Widget_Sherlock_DropDownItem_Spinner = 2131427370;
			
			// aapt resource value: 0x7f0b0004
			public const int Widget_Sherlock_Light_ActionBar = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int Widget_Sherlock_Light_ActionBar_Solid = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int Widget_Sherlock_Light_ActionBar_Solid_Inverse = 2131427334;
			
			// aapt resource value: 0x7f0b000b
			public const int Widget_Sherlock_Light_ActionBar_TabBar = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int Widget_Sherlock_Light_ActionBar_TabBar_Inverse = 2131427340;
			
			// aapt resource value: 0x7f0b000e
			public const int Widget_Sherlock_Light_ActionBar_TabText = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int Widget_Sherlock_Light_ActionBar_TabText_Inverse = 2131427343;
			
			// aapt resource value: 0x7f0b0008
			public const int Widget_Sherlock_Light_ActionBar_TabView = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int Widget_Sherlock_Light_ActionBar_TabView_Inverse = 2131427337;
			
			// aapt resource value: 0x7f0b0011
			public const int Widget_Sherlock_Light_ActionButton = 2131427345;
			
			// aapt resource value: 0x7f0b0013
			public const int Widget_Sherlock_Light_ActionButton_CloseMode = 2131427347;
			
			// aapt resource value: 0x7f0b0015
			public const int Widget_Sherlock_Light_ActionButton_Overflow = 2131427349;
			
			// aapt resource value: 0x7f0b0018
			public const int Widget_Sherlock_Light_ActionMode = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int Widget_Sherlock_Light_ActionMode_Inverse = 2131427353;
			
			// aapt resource value: 0x7f0b0020
			public const int Widget_Sherlock_Light_ActivityChooserView = 2131427360;
			
			// aapt resource value: 0x7f0b0022
			public const int Widget_Sherlock_Light_Button_Small = 2131427362;
			
			// aapt resource value: 0x7f0b002b
			public const int Widget_Sherlock_Light_DropDownItem_Spinner = 2131427371;
			
			// aapt resource value: 0x7f0b001b
			public const int Widget_Sherlock_Light_ListPopupWindow = 2131427355;
			
			// aapt resource value: 0x7f0b0028
			public const int Widget_Sherlock_Light_ListView_DropDown = 2131427368;
			
			// aapt resource value: 0x7f0b001d
			public const int Widget_Sherlock_Light_PopupMenu = 2131427357;
			
			// aapt resource value: 0x7f0b002d
			public const int Widget_Sherlock_Light_PopupWindow_ActionMode = 2131427373;
			
			// aapt resource value: 0x7f0b002f
			public const int Widget_Sherlock_Light_ProgressBar = 2131427375;
			
			// aapt resource value: 0x7f0b0031
			public const int Widget_Sherlock_Light_ProgressBar_Horizontal = 2131427377;
			
			// aapt resource value: 0x7f0b0035
			public const int Widget_Sherlock_Light_SearchAutoCompleteTextView = 2131427381;
			
			// aapt resource value: 0x7f0b0025
			public const int Widget_Sherlock_Light_Spinner_DropDown_ActionBar = 2131427365;
			
			// aapt resource value: 0x7f0b001a
			public const int Widget_Sherlock_ListPopupWindow = 2131427354;
			
			// aapt resource value: 0x7f0b0027
			public const int Widget_Sherlock_ListView_DropDown = 2131427367;
			
			// aapt resource value: 0x7f0b001c
			public const int Widget_Sherlock_PopupMenu = 2131427356;
			
			// aapt resource value: 0x7f0b002c
			public const int Widget_Sherlock_PopupWindow_ActionMode = 2131427372;
			
			// aapt resource value: 0x7f0b002e
			public const int Widget_Sherlock_ProgressBar = 2131427374;
			
			// aapt resource value: 0x7f0b0030
			public const int Widget_Sherlock_ProgressBar_Horizontal = 2131427376;
			
			// aapt resource value: 0x7f0b0034
			public const int Widget_Sherlock_SearchAutoCompleteTextView = 2131427380;
			
			// aapt resource value: 0x7f0b0024
			public const int Widget_Sherlock_Spinner_DropDown_ActionBar = 2131427364;
			
			// aapt resource value: 0x7f0b0032
			public const int Widget_Sherlock_TextView_SpinnerItem = 2131427378;
			
			// aapt resource value: 0x7f0b005a
			public const int Widget_TabPageIndicator = 2131427418;
			
			// aapt resource value: 0x7f0b006b
			public const int btnStyleBlackpearl = 2131427435;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 0x010100c4,0x010100d4,0x7f010076,0x7f010078,0x7f01007a,0x7f01007b,0x7f01007c,0x7f01007d,0x7f01007e }
			public static int[] CirclePageIndicator;
			
			// aapt resource value: 1
			public const int CirclePageIndicator_android_background = 1;
			
			// aapt resource value: 0
			public const int CirclePageIndicator_android_orientation = 0;
			
			// aapt resource value: 2
			public const int CirclePageIndicator_centered = 2;
			
			// aapt resource value: 4
			public const int CirclePageIndicator_fillColor = 4;
			
			// aapt resource value: 5
			public const int CirclePageIndicator_pageColor = 5;
			
			// aapt resource value: 6
			public const int CirclePageIndicator_radius = 6;
			
			// aapt resource value: 7
			public const int CirclePageIndicator_snap = 7;
			
			// aapt resource value: 8
			public const int CirclePageIndicator_strokeColor = 8;
			
			// aapt resource value: 3
			public const int CirclePageIndicator_strokeWidth = 3;
			
			// aapt resource value: { 0x010100d4,0x7f010076,0x7f010077,0x7f010078,0x7f010079,0x7f01007f,0x7f010080 }
			public static int[] LinePageIndicator;
			
			// aapt resource value: 0
			public const int LinePageIndicator_android_background = 0;
			
			// aapt resource value: 1
			public const int LinePageIndicator_centered = 1;
			
			// aapt resource value: 6
			public const int LinePageIndicator_gapWidth = 6;
			
			// aapt resource value: 5
			public const int LinePageIndicator_lineWidth = 5;
			
			// aapt resource value: 2
			public const int LinePageIndicator_selectedColor = 2;
			
			// aapt resource value: 3
			public const int LinePageIndicator_strokeWidth = 3;
			
			// aapt resource value: 4
			public const int LinePageIndicator_unselectedColor = 4;
			
			// aapt resource value: { 0x7f010000,0x7f010001,0x7f010002,0x7f010003,0x7f010004,0x7f010005,0x7f010049,0x7f01004a,0x7f01004b,0x7f01004c,0x7f01004d,0x7f01004e,0x7f01004f,0x7f010050,0x7f010051,0x7f010052,0x7f010053,0x7f010054,0x7f010055 }
			public static int[] SherlockActionBar;
			
			// aapt resource value: 2
			public const int SherlockActionBar_background = 2;
			
			// aapt resource value: 3
			public const int SherlockActionBar_backgroundSplit = 3;
			
			// aapt resource value: 12
			public const int SherlockActionBar_backgroundStacked = 12;
			
			// aapt resource value: 13
			public const int SherlockActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 7
			public const int SherlockActionBar_displayOptions = 7;
			
			// aapt resource value: 5
			public const int SherlockActionBar_divider = 5;
			
			// aapt resource value: 4
			public const int SherlockActionBar_height = 4;
			
			// aapt resource value: 14
			public const int SherlockActionBar_homeLayout = 14;
			
			// aapt resource value: 10
			public const int SherlockActionBar_icon = 10;
			
			// aapt resource value: 16
			public const int SherlockActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 18
			public const int SherlockActionBar_itemPadding = 18;
			
			// aapt resource value: 11
			public const int SherlockActionBar_logo = 11;
			
			// aapt resource value: 6
			public const int SherlockActionBar_navigationMode = 6;
			
			// aapt resource value: 17
			public const int SherlockActionBar_progressBarPadding = 17;
			
			// aapt resource value: 15
			public const int SherlockActionBar_progressBarStyle = 15;
			
			// aapt resource value: 9
			public const int SherlockActionBar_subtitle = 9;
			
			// aapt resource value: 1
			public const int SherlockActionBar_subtitleTextStyle = 1;
			
			// aapt resource value: 8
			public const int SherlockActionBar_title = 8;
			
			// aapt resource value: 0
			public const int SherlockActionBar_titleTextStyle = 0;
			
			// aapt resource value: { 0x0101013f }
			public static int[] SherlockActionMenuItemView;
			
			// aapt resource value: 0
			public const int SherlockActionMenuItemView_android_minWidth = 0;
			
			// aapt resource value: { 0x7f010000,0x7f010001,0x7f010002,0x7f010003,0x7f010004 }
			public static int[] SherlockActionMode;
			
			// aapt resource value: 2
			public const int SherlockActionMode_background = 2;
			
			// aapt resource value: 3
			public const int SherlockActionMode_backgroundSplit = 3;
			
			// aapt resource value: 4
			public const int SherlockActionMode_height = 4;
			
			// aapt resource value: 1
			public const int SherlockActionMode_subtitleTextStyle = 1;
			
			// aapt resource value: 0
			public const int SherlockActionMode_titleTextStyle = 0;
			
			// aapt resource value: { 0x010100d4,0x7f01005e,0x7f01005f }
			public static int[] SherlockActivityChooserView;
			
			// aapt resource value: 0
			public const int SherlockActivityChooserView_android_background = 0;
			
			// aapt resource value: 2
			public const int SherlockActivityChooserView_expandActivityOverflowButtonDrawable = 2;
			
			// aapt resource value: 1
			public const int SherlockActivityChooserView_initialActivityCount = 1;
			
			// aapt resource value: { 0x0101000e,0x010100d0,0x01010194,0x010101de,0x010101df,0x010101e0 }
			public static int[] SherlockMenuGroup;
			
			// aapt resource value: 5
			public const int SherlockMenuGroup_android_checkableBehavior = 5;
			
			// aapt resource value: 0
			public const int SherlockMenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public const int SherlockMenuGroup_android_id = 1;
			
			// aapt resource value: 3
			public const int SherlockMenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public const int SherlockMenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 2
			public const int SherlockMenuGroup_android_visible = 2;
			
			// aapt resource value: { 0x01010002,0x0101000e,0x010100d0,0x01010106,0x01010194,0x010101de,0x010101df,0x010101e1,0x010101e2,0x010101e3,0x010101e4,0x010101e5,0x0101026f,0x010102d9,0x010102fb,0x010102fc,0x01010389 }
			public static int[] SherlockMenuItem;
			
			// aapt resource value: 14
			public const int SherlockMenuItem_android_actionLayout = 14;
			
			// aapt resource value: 16
			public const int SherlockMenuItem_android_actionProviderClass = 16;
			
			// aapt resource value: 15
			public const int SherlockMenuItem_android_actionViewClass = 15;
			
			// aapt resource value: 9
			public const int SherlockMenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 11
			public const int SherlockMenuItem_android_checkable = 11;
			
			// aapt resource value: 3
			public const int SherlockMenuItem_android_checked = 3;
			
			// aapt resource value: 1
			public const int SherlockMenuItem_android_enabled = 1;
			
			// aapt resource value: 0
			public const int SherlockMenuItem_android_icon = 0;
			
			// aapt resource value: 2
			public const int SherlockMenuItem_android_id = 2;
			
			// aapt resource value: 5
			public const int SherlockMenuItem_android_menuCategory = 5;
			
			// aapt resource value: 10
			public const int SherlockMenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 12
			public const int SherlockMenuItem_android_onClick = 12;
			
			// aapt resource value: 6
			public const int SherlockMenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 13
			public const int SherlockMenuItem_android_showAsAction = 13;
			
			// aapt resource value: 7
			public const int SherlockMenuItem_android_title = 7;
			
			// aapt resource value: 8
			public const int SherlockMenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 4
			public const int SherlockMenuItem_android_visible = 4;
			
			// aapt resource value: { 0x7f010056,0x7f010057,0x7f010058,0x7f010059,0x7f01005a,0x7f01005b,0x7f01005c,0x7f01005d }
			public static int[] SherlockMenuView;
			
			// aapt resource value: 3
			public const int SherlockMenuView_headerBackground = 3;
			
			// aapt resource value: 1
			public const int SherlockMenuView_horizontalDivider = 1;
			
			// aapt resource value: 4
			public const int SherlockMenuView_itemBackground = 4;
			
			// aapt resource value: 6
			public const int SherlockMenuView_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 0
			public const int SherlockMenuView_itemTextAppearance = 0;
			
			// aapt resource value: 7
			public const int SherlockMenuView_preserveIconSpacing = 7;
			
			// aapt resource value: 2
			public const int SherlockMenuView_verticalDivider = 2;
			
			// aapt resource value: 5
			public const int SherlockMenuView_windowAnimationStyle = 5;
			
			// aapt resource value: { 0x0101011f,0x01010220,0x01010264,0x7f010060,0x7f010061 }
			public static int[] SherlockSearchView;
			
			// aapt resource value: 2
			public const int SherlockSearchView_android_imeOptions = 2;
			
			// aapt resource value: 1
			public const int SherlockSearchView_android_inputType = 1;
			
			// aapt resource value: 0
			public const int SherlockSearchView_android_maxWidth = 0;
			
			// aapt resource value: 3
			public const int SherlockSearchView_iconifiedByDefault = 3;
			
			// aapt resource value: 4
			public const int SherlockSearchView_queryHint = 4;
			
			// aapt resource value: { 0x010100af,0x01010175,0x01010176,0x0101017b,0x01010262,0x010102ac,0x010102ad,0x010103fd }
			public static int[] SherlockSpinner;
			
			// aapt resource value: 5
			public const int SherlockSpinner_android_dropDownHorizontalOffset = 5;
			
			// aapt resource value: 1
			public const int SherlockSpinner_android_dropDownSelector = 1;
			
			// aapt resource value: 6
			public const int SherlockSpinner_android_dropDownVerticalOffset = 6;
			
			// aapt resource value: 4
			public const int SherlockSpinner_android_dropDownWidth = 4;
			
			// aapt resource value: 0
			public const int SherlockSpinner_android_gravity = 0;
			
			// aapt resource value: 2
			public const int SherlockSpinner_android_popupBackground = 2;
			
			// aapt resource value: 7
			public const int SherlockSpinner_android_popupPromptView = 7;
			
			// aapt resource value: 3
			public const int SherlockSpinner_android_prompt = 3;
			
			// aapt resource value: { 0x7f010006,0x7f010007,0x7f010008,0x7f010009,0x7f01000a,0x7f01000b,0x7f01000c,0x7f01000d,0x7f01000e,0x7f01000f,0x7f010010,0x7f010011,0x7f010012,0x7f010013,0x7f010014,0x7f010015,0x7f010016,0x7f010017,0x7f010018,0x7f010019,0x7f01001a,0x7f01001b,0x7f01001c,0x7f01001d,0x7f01001e,0x7f01001f,0x7f010020,0x7f010021,0x7f010022,0x7f010023,0x7f010024,0x7f010025,0x7f010026,0x7f010027,0x7f010028,0x7f010029,0x7f01002a,0x7f01002b,0x7f01002c,0x7f01002d,0x7f01002e,0x7f01002f,0x7f010030,0x7f010031,0x7f010032,0x7f010033,0x7f010034,0x7f010035,0x7f010036,0x7f010037,0x7f010038,0x7f010039,0x7f01003a,0x7f01003b,0x7f01003c,0x7f01003d,0x7f01003e,0x7f01003f,0x7f010040,0x7f010041,0x7f010042,0x7f010043,0x7f010044,0x7f010045,0x7f010046,0x7f010047,0x7f010048 }
			public static int[] SherlockTheme;
			
			// aapt resource value: 8
			public const int SherlockTheme_actionBarDivider = 8;
			
			// aapt resource value: 9
			public const int SherlockTheme_actionBarItemBackground = 9;
			
			// aapt resource value: 7
			public const int SherlockTheme_actionBarSize = 7;
			
			// aapt resource value: 5
			public const int SherlockTheme_actionBarSplitStyle = 5;
			
			// aapt resource value: 4
			public const int SherlockTheme_actionBarStyle = 4;
			
			// aapt resource value: 1
			public const int SherlockTheme_actionBarTabBarStyle = 1;
			
			// aapt resource value: 0
			public const int SherlockTheme_actionBarTabStyle = 0;
			
			// aapt resource value: 2
			public const int SherlockTheme_actionBarTabTextStyle = 2;
			
			// aapt resource value: 6
			public const int SherlockTheme_actionBarWidgetTheme = 6;
			
			// aapt resource value: 52
			public const int SherlockTheme_actionButtonStyle = 52;
			
			// aapt resource value: 51
			public const int SherlockTheme_actionDropDownStyle = 51;
			
			// aapt resource value: 10
			public const int SherlockTheme_actionMenuTextAppearance = 10;
			
			// aapt resource value: 11
			public const int SherlockTheme_actionMenuTextColor = 11;
			
			// aapt resource value: 14
			public const int SherlockTheme_actionModeBackground = 14;
			
			// aapt resource value: 13
			public const int SherlockTheme_actionModeCloseButtonStyle = 13;
			
			// aapt resource value: 16
			public const int SherlockTheme_actionModeCloseDrawable = 16;
			
			// aapt resource value: 18
			public const int SherlockTheme_actionModePopupWindowStyle = 18;
			
			// aapt resource value: 17
			public const int SherlockTheme_actionModeShareDrawable = 17;
			
			// aapt resource value: 15
			public const int SherlockTheme_actionModeSplitBackground = 15;
			
			// aapt resource value: 12
			public const int SherlockTheme_actionModeStyle = 12;
			
			// aapt resource value: 3
			public const int SherlockTheme_actionOverflowButtonStyle = 3;
			
			// aapt resource value: 57
			public const int SherlockTheme_actionSpinnerItemStyle = 57;
			
			// aapt resource value: 65
			public const int SherlockTheme_activatedBackgroundIndicator = 65;
			
			// aapt resource value: 64
			public const int SherlockTheme_activityChooserViewStyle = 64;
			
			// aapt resource value: 19
			public const int SherlockTheme_buttonStyleSmall = 19;
			
			// aapt resource value: 50
			public const int SherlockTheme_dividerVertical = 50;
			
			// aapt resource value: 66
			public const int SherlockTheme_dropDownHintAppearance = 66;
			
			// aapt resource value: 54
			public const int SherlockTheme_dropDownListViewStyle = 54;
			
			// aapt resource value: 56
			public const int SherlockTheme_dropdownListPreferredItemHeight = 56;
			
			// aapt resource value: 53
			public const int SherlockTheme_homeAsUpIndicator = 53;
			
			// aapt resource value: 63
			public const int SherlockTheme_listPopupWindowStyle = 63;
			
			// aapt resource value: 44
			public const int SherlockTheme_listPreferredItemHeightSmall = 44;
			
			// aapt resource value: 45
			public const int SherlockTheme_listPreferredItemPaddingLeft = 45;
			
			// aapt resource value: 46
			public const int SherlockTheme_listPreferredItemPaddingRight = 46;
			
			// aapt resource value: 55
			public const int SherlockTheme_popupMenuStyle = 55;
			
			// aapt resource value: 30
			public const int SherlockTheme_searchAutoCompleteTextView = 30;
			
			// aapt resource value: 31
			public const int SherlockTheme_searchDropdownBackground = 31;
			
			// aapt resource value: 41
			public const int SherlockTheme_searchResultListItemHeight = 41;
			
			// aapt resource value: 32
			public const int SherlockTheme_searchViewCloseIcon = 32;
			
			// aapt resource value: 36
			public const int SherlockTheme_searchViewEditQuery = 36;
			
			// aapt resource value: 37
			public const int SherlockTheme_searchViewEditQueryBackground = 37;
			
			// aapt resource value: 33
			public const int SherlockTheme_searchViewGoIcon = 33;
			
			// aapt resource value: 34
			public const int SherlockTheme_searchViewSearchIcon = 34;
			
			// aapt resource value: 38
			public const int SherlockTheme_searchViewTextField = 38;
			
			// aapt resource value: 39
			public const int SherlockTheme_searchViewTextFieldRight = 39;
			
			// aapt resource value: 35
			public const int SherlockTheme_searchViewVoiceIcon = 35;
			
			// aapt resource value: 20
			public const int SherlockTheme_selectableItemBackground = 20;
			
			// aapt resource value: 29
			public const int SherlockTheme_spinnerDropDownItemStyle = 29;
			
			// aapt resource value: 28
			public const int SherlockTheme_spinnerItemStyle = 28;
			
			// aapt resource value: 22
			public const int SherlockTheme_textAppearanceLargePopupMenu = 22;
			
			// aapt resource value: 47
			public const int SherlockTheme_textAppearanceListItemSmall = 47;
			
			// aapt resource value: 43
			public const int SherlockTheme_textAppearanceSearchResultSubtitle = 43;
			
			// aapt resource value: 42
			public const int SherlockTheme_textAppearanceSearchResultTitle = 42;
			
			// aapt resource value: 24
			public const int SherlockTheme_textAppearanceSmall = 24;
			
			// aapt resource value: 23
			public const int SherlockTheme_textAppearanceSmallPopupMenu = 23;
			
			// aapt resource value: 25
			public const int SherlockTheme_textColorPrimary = 25;
			
			// aapt resource value: 26
			public const int SherlockTheme_textColorPrimaryDisableOnly = 26;
			
			// aapt resource value: 27
			public const int SherlockTheme_textColorPrimaryInverse = 27;
			
			// aapt resource value: 40
			public const int SherlockTheme_textColorSearchUrl = 40;
			
			// aapt resource value: 59
			public const int SherlockTheme_windowActionBar = 59;
			
			// aapt resource value: 60
			public const int SherlockTheme_windowActionBarOverlay = 60;
			
			// aapt resource value: 61
			public const int SherlockTheme_windowActionModeOverlay = 61;
			
			// aapt resource value: 21
			public const int SherlockTheme_windowContentOverlay = 21;
			
			// aapt resource value: 48
			public const int SherlockTheme_windowMinWidthMajor = 48;
			
			// aapt resource value: 49
			public const int SherlockTheme_windowMinWidthMinor = 49;
			
			// aapt resource value: 58
			public const int SherlockTheme_windowNoTitle = 58;
			
			// aapt resource value: 62
			public const int SherlockTheme_windowSplitActionBar = 62;
			
			// aapt resource value: { 0x010100da }
			public static int[] SherlockView;
			
			// aapt resource value: 0
			public const int SherlockView_android_focusable = 0;
			
			// aapt resource value: { 0x7f010062,0x7f010063,0x7f010064,0x7f010065,0x7f010066,0x7f010067,0x7f010068,0x7f010069,0x7f01006a,0x7f01006b,0x7f01006c,0x7f01006d,0x7f01006e,0x7f01006f }
			public static int[] SlidingMenu;
			
			// aapt resource value: 3
			public const int SlidingMenu_behindOffset = 3;
			
			// aapt resource value: 5
			public const int SlidingMenu_behindScrollScale = 5;
			
			// aapt resource value: 4
			public const int SlidingMenu_behindWidth = 4;
			
			// aapt resource value: 11
			public const int SlidingMenu_fadeDegree = 11;
			
			// aapt resource value: 10
			public const int SlidingMenu_fadeEnabled = 10;
			
			// aapt resource value: 0
			public const int SlidingMenu_mode = 0;
			
			// aapt resource value: 13
			public const int SlidingMenu_selectorDrawable = 13;
			
			// aapt resource value: 12
			public const int SlidingMenu_selectorEnabled = 12;
			
			// aapt resource value: 8
			public const int SlidingMenu_shadowDrawable = 8;
			
			// aapt resource value: 9
			public const int SlidingMenu_shadowWidth = 9;
			
			// aapt resource value: 6
			public const int SlidingMenu_touchModeAbove = 6;
			
			// aapt resource value: 7
			public const int SlidingMenu_touchModeBehind = 7;
			
			// aapt resource value: 1
			public const int SlidingMenu_viewAbove = 1;
			
			// aapt resource value: 2
			public const int SlidingMenu_viewBehind = 2;
			
			// aapt resource value: { 0x7f010070,0x7f010071,0x7f010072,0x7f010073,0x7f010074,0x7f010075 }
			public static int[] ViewPagerIndicator;
			
			// aapt resource value: 0
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			// aapt resource value: 1
			public const int ViewPagerIndicator_vpiIconPageIndicatorStyle = 1;
			
			// aapt resource value: 2
			public const int ViewPagerIndicator_vpiLinePageIndicatorStyle = 2;
			
			// aapt resource value: 4
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 4;
			
			// aapt resource value: 3
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 3;
			
			// aapt resource value: 5
			public const int ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = 5;
			
			// aapt resource value: { 0x01010095,0x01010098,0x010100d4,0x7f010077,0x7f010081,0x7f010082,0x7f010083,0x7f010084,0x7f010085,0x7f010086,0x7f010087,0x7f010088,0x7f010089,0x7f01008a,0x7f01008b }
			public static int[] TitlePageIndicator;
			
			// aapt resource value: 2
			public const int TitlePageIndicator_android_background = 2;
			
			// aapt resource value: 1
			public const int TitlePageIndicator_android_textColor = 1;
			
			// aapt resource value: 0
			public const int TitlePageIndicator_android_textSize = 0;
			
			// aapt resource value: 4
			public const int TitlePageIndicator_clipPadding = 4;
			
			// aapt resource value: 5
			public const int TitlePageIndicator_footerColor = 5;
			
			// aapt resource value: 8
			public const int TitlePageIndicator_footerIndicatorHeight = 8;
			
			// aapt resource value: 7
			public const int TitlePageIndicator_footerIndicatorStyle = 7;
			
			// aapt resource value: 9
			public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 9;
			
			// aapt resource value: 6
			public const int TitlePageIndicator_footerLineHeight = 6;
			
			// aapt resource value: 10
			public const int TitlePageIndicator_footerPadding = 10;
			
			// aapt resource value: 11
			public const int TitlePageIndicator_linePosition = 11;
			
			// aapt resource value: 12
			public const int TitlePageIndicator_selectedBold = 12;
			
			// aapt resource value: 3
			public const int TitlePageIndicator_selectedColor = 3;
			
			// aapt resource value: 13
			public const int TitlePageIndicator_titlePadding = 13;
			
			// aapt resource value: 14
			public const int TitlePageIndicator_topPadding = 14;
			
			// aapt resource value: { 0x010100d4,0x7f010077,0x7f01008c,0x7f01008d,0x7f01008e }
			public static int[] UnderlinePageIndicator;
			
			// aapt resource value: 0
			public const int UnderlinePageIndicator_android_background = 0;
			
			// aapt resource value: 3
			public const int UnderlinePageIndicator_fadeDelay = 3;
			
			// aapt resource value: 4
			public const int UnderlinePageIndicator_fadeLength = 4;
			
			// aapt resource value: 2
			public const int UnderlinePageIndicator_fades = 2;
			
			// aapt resource value: 1
			public const int UnderlinePageIndicator_selectedColor = 1;
			
			static Styleable() {
				Eldeto.Resource.Styleable.CirclePageIndicator = new int[] {
						16842948,
						16842964,
						2130772086,
						2130772088,
						2130772090,
						2130772091,
						2130772092,
						2130772093,
						2130772094};
				Eldeto.Resource.Styleable.LinePageIndicator = new int[] {
						16842964,
						2130772086,
						2130772087,
						2130772088,
						2130772089,
						2130772095,
						2130772096};
				Eldeto.Resource.Styleable.SherlockActionBar = new int[] {
						2130771968,
						2130771969,
						2130771970,
						2130771971,
						2130771972,
						2130771973,
						2130772041,
						2130772042,
						2130772043,
						2130772044,
						2130772045,
						2130772046,
						2130772047,
						2130772048,
						2130772049,
						2130772050,
						2130772051,
						2130772052,
						2130772053};
				Eldeto.Resource.Styleable.SherlockActionMenuItemView = new int[] {
						16843071};
				Eldeto.Resource.Styleable.SherlockActionMode = new int[] {
						2130771968,
						2130771969,
						2130771970,
						2130771971,
						2130771972};
				Eldeto.Resource.Styleable.SherlockActivityChooserView = new int[] {
						16842964,
						2130772062,
						2130772063};
				Eldeto.Resource.Styleable.SherlockMenuGroup = new int[] {
						16842766,
						16842960,
						16843156,
						16843230,
						16843231,
						16843232};
				Eldeto.Resource.Styleable.SherlockMenuItem = new int[] {
						16842754,
						16842766,
						16842960,
						16843014,
						16843156,
						16843230,
						16843231,
						16843233,
						16843234,
						16843235,
						16843236,
						16843237,
						16843375,
						16843481,
						16843515,
						16843516,
						16843657};
				Eldeto.Resource.Styleable.SherlockMenuView = new int[] {
						2130772054,
						2130772055,
						2130772056,
						2130772057,
						2130772058,
						2130772059,
						2130772060,
						2130772061};
				Eldeto.Resource.Styleable.SherlockSearchView = new int[] {
						16843039,
						16843296,
						16843364,
						2130772064,
						2130772065};
				Eldeto.Resource.Styleable.SherlockSpinner = new int[] {
						16842927,
						16843125,
						16843126,
						16843131,
						16843362,
						16843436,
						16843437,
						16843773};
				Eldeto.Resource.Styleable.SherlockTheme = new int[] {
						2130771974,
						2130771975,
						2130771976,
						2130771977,
						2130771978,
						2130771979,
						2130771980,
						2130771981,
						2130771982,
						2130771983,
						2130771984,
						2130771985,
						2130771986,
						2130771987,
						2130771988,
						2130771989,
						2130771990,
						2130771991,
						2130771992,
						2130771993,
						2130771994,
						2130771995,
						2130771996,
						2130771997,
						2130771998,
						2130771999,
						2130772000,
						2130772001,
						2130772002,
						2130772003,
						2130772004,
						2130772005,
						2130772006,
						2130772007,
						2130772008,
						2130772009,
						2130772010,
						2130772011,
						2130772012,
						2130772013,
						2130772014,
						2130772015,
						2130772016,
						2130772017,
						2130772018,
						2130772019,
						2130772020,
						2130772021,
						2130772022,
						2130772023,
						2130772024,
						2130772025,
						2130772026,
						2130772027,
						2130772028,
						2130772029,
						2130772030,
						2130772031,
						2130772032,
						2130772033,
						2130772034,
						2130772035,
						2130772036,
						2130772037,
						2130772038,
						2130772039,
						2130772040};
				Eldeto.Resource.Styleable.SherlockView = new int[] {
						16842970};
				Eldeto.Resource.Styleable.SlidingMenu = new int[] {
						2130772066,
						2130772067,
						2130772068,
						2130772069,
						2130772070,
						2130772071,
						2130772072,
						2130772073,
						2130772074,
						2130772075,
						2130772076,
						2130772077,
						2130772078,
						2130772079};
				Eldeto.Resource.Styleable.TitlePageIndicator = new int[] {
						16842901,
						16842904,
						16842964,
						2130772087,
						2130772097,
						2130772098,
						2130772099,
						2130772100,
						2130772101,
						2130772102,
						2130772103,
						2130772104,
						2130772105,
						2130772106,
						2130772107};
				Eldeto.Resource.Styleable.UnderlinePageIndicator = new int[] {
						16842964,
						2130772087,
						2130772108,
						2130772109,
						2130772110};
				Eldeto.Resource.Styleable.ViewPagerIndicator = new int[] {
						2130772080,
						2130772081,
						2130772082,
						2130772083,
						2130772084,
						2130772085};
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
