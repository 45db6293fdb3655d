// Stand-in for Android.Resource: the platform's own resource ids (values as on Android).
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Background = 16908288;
            public const int Checkbox = 16908289;
            public const int Content = 16908290;
            public const int Edit = 16908291;
            public const int Empty = 16908292;
            public const int Hint = 16908293;
            public const int Icon = 16908294;
            public const int Input = 16908297;
            public const int List = 16908298;
            public const int Message = 16908299;
            public const int Primary = 16908300;
            public const int Progress = 16908301;
            public const int Summary = 16908304;
            public const int Tabcontent = 16908305;
            public const int Tabhost = 16908306;
            public const int Tabs = 16908307;
            public const int Text1 = 16908308;
            public const int Text2 = 16908309;
            public const int Title = 16908310;
            public const int Button1 = 16908313;
            public const int Button2 = 16908314;
            public const int Button3 = 16908315;
            public const int Custom = 16908331;
            public const int Home = 16908332;
        }

        public sealed class Color
        {
            public const int Black = 17170444;
            public const int DarkerGray = 17170432;
            public const int Transparent = 17170445;
            public const int White = 17170443;
        }

        public sealed class Drawable
        {
            public const int IcDialogAlert = 17301543;
            public const int IcDialogInfo = 17301659;
            public const int IcMenuSearch = 17301583;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleListItem2 = 17367044;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleDropDownItem1Line = 17367050;
        }

        public sealed class String
        {
            public const int Cancel = 17039360;
            public const int Ok = 17039370;
            public const int No = 17039369;
            public const int Yes = 17039379;
        }
    }
}
