/*
 * Builds the dashboard screen. It shows a grid of six menu entries, each a localized label paired
 * with an icon, which DashboardAdapter displays. An image button asks for confirmation before it
 * opens the website in another app.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Activities;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Poco;
using pGALS.App.Resource;
using System;

namespace pGALS.App.Droid.Fragments
{
    public class DashboardFragement : Fragment
    {

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_dashboard, container, false);

            // The order of this array is the order of the cells in the grid.
            var menuItems = new MenuItem[]
            {
                new MenuItem { Name = GetString(Resource.String.menu_test_conditions), ResourceId = Resource.Drawable.ic_testenvironment  },
                new MenuItem { Name = GetString(Resource.String.menu_testing), ResourceId = Resource.Drawable.ic_checklistv2 },
                new MenuItem { Name = GetString(Resource.String.menu_history) , ResourceId = Resource.Drawable.ic_historyv2 },
                new MenuItem { Name = GetString(Resource.String.menu_tutorial), ResourceId = Resource.Drawable.ic_guide },
                new MenuItem { Name = GetString(Resource.String.menu_supporting_information) ,ResourceId = Resource.Drawable.ic_informationv2 },
                new MenuItem { Name = GetString(Resource.String.menu_achievements), ResourceId = Resource.Drawable.ic_achievementsv2 }
            };

            var gridViewMenu = view.FindViewById<GridView>(Resource.Id.gridViewMenu);
            // The adapter receives this fragment as well as the items.
            gridViewMenu.Adapter = new DashboardAdapter(this, menuItems);

            var btnWebUrl = view.FindViewById<ImageView>(Resource.Id.btnWebUrl);
            btnWebUrl.Clickable = true;
            btnWebUrl.Click += (sender, args) =>
            {
                // Builds a support-library AlertDialog in the app's dialog style, so the
                // confirmation looks the same on every Android version.
                var builder = new Android.Support.V7.App.AlertDialog.Builder(Activity, Resource.Style.AppCompatDialogStyle);

                builder.SetTitle(Resource.String.comingsoon_internet_title)
                        .SetMessage(Resource.String.comingsoon_internet_heading)
                        .SetPositiveButton(Resource.String.comingsoon_internet_leave, (o, e) =>
                        {
                            // The positive button hands the website address to whatever app
                            // handles ACTION_VIEW, usually a browser. If no app can handle it,
                            // StartActivity throws ActivityNotFoundException.
                            var uri = Android.Net.Uri.Parse(Settings.PelnonoWebsite);
                            var intent = new Intent(Intent.ActionView, uri);
                            StartActivity(intent);
                        })
                        .SetNegativeButton(Resource.String.comingsoon_internet_back, (o, e) =>
                        {
                        })
                        .Create().Show();
            };

            return view;
            
        }
    }
}
