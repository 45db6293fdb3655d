/*
 * Shows a developer page: the layout is inflated and an HTML-formatted string resource is rendered
 * into its text view. Tapping that text or the image opens the same external web page through an
 * app chooser.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

using Android.Widget;
using Android.Views;
using Eldeto.Adapters;
using Xamarin.ActionbarSherlockBinding.App;
using Android.Text;
using Android.Net;

namespace Eldeto.Fragments
{
    public class DeveloperFragment : SherlockFragment
    {
         public static string TAG = "Developer fragment";

         public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle saveBundle)
         {
             var view = inflater.Inflate(Resource.Layout.developerlayout, container, false);            

            // Html.FromHtml turns the markup in the provideApps string into styled text, so links
            // and formatting show in the TextView.
            view.FindViewById<TextView>(Resource.Id.textViewProvideDevelopment).TextFormatted = Html.FromHtml(string.Format(Resources.GetString(Resource.String.provideApps)));
            view.FindViewById(Resource.Id.textViewProvideDevelopment).Click += delegate
            {
                // The utm_* query parameters are standard campaign-tracking tags that mark this
                // in-app banner as the source of the visit.
                string url = "http://www.vendor.example/?utm_source=app&utm_medium=banner&utm_content=app&utm_campaign=apps";
                Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                // The chooser asks the user which app opens the page each time, titled by the
                // chooserTitle string.
                Activity.StartActivity(Intent.CreateChooser(i, Resources.GetString(Resource.String.chooserTitle)));
            };

            view.FindViewById(Resource.Id.imageEldeto).Click += delegate
            {
                string url = "http://www.vendor.example/?utm_source=app&utm_medium=banner&utm_content=app&utm_campaign=apps";
                Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                Activity.StartActivity(Intent.CreateChooser(i, Resources.GetString(Resource.String.chooserTitle)));
            };
            
             return view;
         }
    }
}
