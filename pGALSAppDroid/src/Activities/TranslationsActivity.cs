/*
 * Lists translation PDFs below three header rows. When one is tapped, its bundled asset is copied
 * into the app's external files folder and handed to a PDF viewer through a FileProvider content
 * URI. If no viewer is found or the file cannot be opened, a short toast reports it instead of the
 * app crashing.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.InitialData;
using pGALS.App.Resource.Poco;
using System.Linq;
using System.IO;
using Android;
using Android.Net;

namespace pGALS.App.Droid.Activities
{
    [Android.App.Activity(Theme = "@style/Theme.pGALS", Label = "@string/DashboardItem5", ParentActivity = typeof(NavigationDrawerActivity), ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public class TranslationsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.resource_list);
            LayoutHelper.SetToolbar(this, GetString(Resource.String.DashboardItem5), ContextCompat.GetColor(this, Resource.Color.accentColor), true);

            var listView = FindViewById<ListView>(Resource.Id.ResourceListView);

            var headerView = LayoutInflater.Inflate(Resource.Layout.listview_header, listView, false);
            listView.AddHeaderView(headerView);
            headerView.FindViewById<TextView>(Resource.Id.StepInfoText).Text = GetString(Resource.String.PGALSTranslations);
            headerView.FindViewById<TextView>(Resource.Id.StepNumberText).Text = GetString(Resource.String.PGALSTranslationsMessage);

            var footerView = LayoutInflater.Inflate(Resource.Layout.cardview_resource_row, listView, false);
            // The resource row layout is added as a second header above the items, not as a
            // footer.
            listView.AddHeaderView(footerView);

            var linksView = LayoutInflater.Inflate(Resource.Layout.fragment_test_header, listView, false);
            linksView.FindViewById<TextView>(Resource.Id.StatusText).Text = GetString(Resource.String.UsefulLinks);
            // A third header carries the useful links label. With three header rows, the first
            // translation sits at list position 3.
            listView.AddHeaderView(linksView);

            // Only translations are listed; the same list backs both the adapter and the click
            // lookup.
            var pdfData = new ResourceData().Get.Where(o => o.Type == ResourceItemType.Translation).ToList();
            listView.Adapter = new ResourceListAdapter(this, pdfData);

            listView.ItemClick += (sender, args) =>
            {
                // Matches on the row id, which ResourceListAdapter takes from ResourceItem.Id; a
                // header row matches none and the tap does nothing.
                var translationPdf = pdfData.FirstOrDefault(o => o.Id == args.Id);
                if (translationPdf == null)
                    return;
                // The asset path is the Translations folder joined with the item's FileName. A
                // null result means there is no file to open, and the tap is ignored.
                var file = AssetHelper.CopyAssetToFolder(this, "Translations/" + translationPdf.FileName, GetExternalFilesDir(null).Path);
                if (file != null)
                {
                    Intent intent = new Intent(Intent.ActionView);
                    // The grant flag lets the receiving viewer read the content URI, which points
                    // into this app's own storage.
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                    var javaFile = new Java.IO.File(file);
                    // The authority must match a FileProvider declared in the manifest with
                    // exactly this value, and the file must lie under a path that provider
                    // exposes; otherwise GetUriForFile throws.
                    var uri = Android.Support.V4.Content.FileProvider.GetUriForFile(this, $"{PackageName}.fileprovider", javaFile);
                    intent.SetDataAndType(uri, "application/pdf");
                    try
                    {
                        // Only starting the viewer is inside the try. ActivityNotFoundException
                        // means no installed app handles application/pdf, and any other failure
                        // gets the generic message.
                        StartActivity(intent);
                    }
                    catch (ActivityNotFoundException)
                    {
                        Toast.MakeText(this, "No application found on device to open this file", ToastLength.Short).Show();
                    }
                    catch (System.Exception)
                    {
                        Toast.MakeText(this, "Error: Unable to open file", ToastLength.Short).Show();
                    }
                }
            };
        }

        protected override void OnDestroy()
        {
            System.GC.Collect();
            base.OnDestroy();
        }
    }
}
