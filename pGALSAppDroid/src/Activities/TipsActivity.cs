/*
 * Shows the top tips documents: the same three header rows as the resources screen, a list of Tip
 * items from ResourceData, and a tap handler that copies the chosen PDF asset to app-specific
 * external storage and opens it in a viewer app through a FileProvider URI. Errors from starting
 * the viewer become short toast messages.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Support.V4.Content;
using Java.IO;

using pGALS.App.Droid.Helpers;
using pGALS.App.Droid.Adapters;
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.Poco;
using pGALS.App.Resource.InitialData;

using Android.Support.V7.App;

namespace pGALS.App.Droid.Activities
{
    /// <summary>
    /// Handling these configuration changes in the activity keeps rotation from recreating it and
    /// running OnCreate again.
    /// </summary>
    [Activity(Theme = "@style/Theme.pGALS" , Label = "@string/pGALSTopTips", ParentActivity = typeof(NavigationDrawerActivity), ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class TipsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_list);

            LayoutHelper.SetToolbar(this, GetString(Resource.String.pGALSTopTips), ContextCompat.GetColor(this, Resource.Color.accent_color), true);

            var listView = FindViewById<ListView>(Resource.Id.resourcesActivity_listview);

            // Each header is inflated against listView without attaching, so it gets list layout
            // params, and is then added explicitly.
            var helpHeaderView = LayoutInflater.Inflate(Resource.Layout.view_header_help, listView, false);
            listView.AddHeaderView(helpHeaderView);
            helpHeaderView.FindViewById<TextView>(Resource.Id.HelpHeader_Title).Text = GetString(Resource.String.TopTipsHelpTitle);
            helpHeaderView.FindViewById<TextView>(Resource.Id.HelpHeader_Description).Text = GetString(Resource.String.TopTipsHelpDescription);

            var locatedMemento = LayoutInflater.Inflate(Resource.Layout.view_locatedmemento, listView, false);
            listView.AddHeaderView(locatedMemento);

            var titleView = LayoutInflater.Inflate(Resource.Layout.view_list_title, listView, false);
            var titleTextView = titleView.FindViewById<TextView>(Resource.Id.itemTitle);
            // The title row reuses the pGALSDocuments string.
            titleTextView.Text = GetString(Resource.String.pGALSDocuments);
            listView.AddHeaderView(titleView);

            // Filtering on Tip separates these entries from the Resource ones that
            // ResourcesActivity shows from the same data.
            var items = new ResourceData().Get.Where(o => o.Type == ResourceItemType.Tip).ToList();
            // All headers go in before the adapter is set, as older Android versions require, so
            // data rows begin at position 3.
            listView.Adapter = new ResourceListAdapter(this, items);

            listView.ItemClick += (sender, args) =>
            {
                // Matching on args.Id relies on the adapter returning each item's Id as the row
                // id; a tap on a header row matches no item and does nothing.
                var item = items.FirstOrDefault(o => o.Id == args.Id);
                if (item == null)
                    return;

                // Assets come from the TopTips folder; when no path comes back, nothing is opened
                // and no message is shown.
                var filePath = AssetHelper.CopyAssetToFolder(this, "TopTips/" + item.FileName, GetExternalFilesDir(null).Path);
                if (filePath != null)
                {
                    Intent intent = new Intent(Intent.ActionView);
                    // SetFlags replaces any other flags and grants the viewer read access to the
                    // content URI.
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                    Java.IO.File file = new Java.IO.File(filePath);
                    // The authority string must equal the one declared for the app's FileProvider
                    // in the manifest.
                    Android.Net.Uri uri = FileProvider.GetUriForFile(this, PackageName + ".fileprovider", file);
                    intent.SetDataAndType(uri, "application/pdf");
                    try
                    {
                        StartActivity(intent);
                    }
                    catch (ActivityNotFoundException)
                    {
                        // Raised when no installed app can view application/pdf.
                        Toast.MakeText(this, "No application found on device to open this file", ToastLength.Short).Show();
                    }
                    catch (Exception)
                    {
                        Toast.MakeText(this, "Error: Unable to open file", ToastLength.Short).Show();
                    }
                }
            };
        }

        protected override void OnDestroy()
        {
            // Forces a full garbage collection before the base teardown.
            GC.Collect();

            base.OnDestroy();
        }
    }
}
