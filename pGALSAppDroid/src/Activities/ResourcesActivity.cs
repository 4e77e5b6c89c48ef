/*
 * Shows bundled resource documents below three header rows and opens a tapped one as a PDF in
 * another app. OnCreate sets the toolbar, adds the headers, keeps only Resource items and binds
 * them through ResourceListAdapter. The click handler copies the chosen asset to app-specific
 * external storage and hands a FileProvider content URI to a viewer.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Support.V4.Content;
using Android.Net;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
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
    /// The activity handles these configuration changes itself, so rotation or a keyboard change
    /// does not recreate it and OnCreate does not run again.
    /// </summary>
    [Activity(Theme = "@style/Theme.pGALS" , Label = "@string/pGALSResources", ParentActivity = typeof(NavigationDrawerActivity), ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ResourcesActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_list);

            LayoutHelper.SetToolbar(this, GetString(Resource.String.pGALSResources), ContextCompat.GetColor(this, Resource.Color.accent_color), true);

            var listView = FindViewById<ListView>(Resource.Id.resourcesActivity_listview);

            // Inflating against listView without attaching gives the header list layout params;
            // AddHeaderView then places it.
            var helpHeaderView = LayoutInflater.Inflate(Resource.Layout.view_header_help, listView, false);
            listView.AddHeaderView(helpHeaderView);
            helpHeaderView.FindViewById<TextView>(Resource.Id.HelpHeader_Title).Text = GetString(Resource.String.ResourcesHelpTitle);
            helpHeaderView.FindViewById<TextView>(Resource.Id.HelpHeader_Description).Text = GetString(Resource.String.ResourcesHelpDescription);

            var locatedMemento = LayoutInflater.Inflate(Resource.Layout.view_locatedmemento, listView, false);
            listView.AddHeaderView(locatedMemento);

            var titleView = LayoutInflater.Inflate(Resource.Layout.view_list_title, listView, false);
            var titleTextView = titleView.FindViewById<TextView>(Resource.Id.itemTitle);
            titleTextView.Text = GetString(Resource.String.pGALSDocuments);
            listView.AddHeaderView(titleView);

            // Only items whose Type is Resource are kept, and the click handler below searches
            // this same list.
            var items = new ResourceData().Get.Where(o => o.Type == ResourceItemType.Resource).ToList();
            // All three headers are added before the adapter is set, as older Android versions
            // require, so data rows start at position 3.
            listView.Adapter = new ResourceListAdapter(this, items);

            listView.ItemClick += (sender, args) =>
            {
                // The lookup relies on the adapter's row id being the item's Id; a header row
                // matches no item and the tap does nothing.
                var item = items.FirstOrDefault(o => o.Id == args.Id);
                if (item == null)
                    return;
                
                // Assets are read from the Resources folder; when no path comes back, nothing
                // opens and no message is shown.
                var filePath = AssetHelper.CopyAssetToFolder(this, "Resources/" + item.FileName, GetExternalFilesDir(null).Path);
                if (filePath != null)
                {
                    Intent intent = new Intent(Intent.ActionView);
                    // SetFlags replaces any other flags and lets the viewer read the content URI.
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                    Java.IO.File file = new Java.IO.File(filePath);
                    // The authority must equal the one declared for the app's FileProvider in the
                    // manifest.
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
            // Forces a full garbage collection before the base teardown runs.
            GC.Collect();

            base.OnDestroy();
        }
    }
}
