// Stand-in for Android.Resource: the platform's own resource ids (values as on Android).
namespace Android
{
    public sealed class Resource
    {
        /// <summary>
        /// Only these few ids are defined in this stub, whereas Android.R.id has many more.
        /// </summary>
        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Message = 16908299;
            public const int Text1 = 16908308;
            public const int Title = 16908310;
            public const int Button1 = 16908313;
            public const int Button2 = 16908314;
            public const int Button3 = 16908315;
            public const int Home = 16908332;
        }

        public sealed class Color
        {
            public const int Black = 17170444;
        }

        public sealed class Drawable
        {
            public const int IcDialogAlert = 17301543;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleDropDownItem1Line = 17367050;
        }
    }
}
