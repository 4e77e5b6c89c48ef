/*
 * Shows an about dialog sized to 90% of the visible screen. It holds three HTML-formatted text
 * blocks with tappable links, and three images that each open a web page from Settings in another
 * app. Everything is wired up once in OnCreate. A close button finishes the activity, and
 * OnDestroy forces a garbage collection before the base teardown.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using pGALS.App.Resource;

namespace pGALS.App.Droid.Activities
{
    [Activity (Label = "About pGALS", Theme = "@style/Theme.pGALS.Dialog")]		
	public class AboutActivity : AppCompatActivity
	{
	    protected override void OnCreate (Bundle bundle)
	    {
		
		    base.OnCreate (bundle);
            // The title bar is dropped here because Android only accepts window feature requests
            // before content is added; moving this below SetContentView makes the request throw.
            Window.RequestFeature(WindowFeatures.NoTitle);
            //set view
		    SetContentView (Resource.Layout.about);
            //Set view size
            var rec = new Rect();
            // The visible frame excludes the system bars. On a 1080 by 1920 frame the dialog
            // becomes 972 by 1728 pixels, and the int cast drops any fraction.
            Window.DecorView.GetWindowVisibleDisplayFrame(rec);
            Window.SetLayout((int)(rec.Width() * 0.9), (int)(rec.Height() * 0.9));

            var closeBtn = FindViewById<ImageButton>(Resource.Id.closeActivityButton);
            closeBtn.Click += (sender, args) =>
		    {
		        Finish();
		    };

		    var contactQuestion = FindViewById<TextView>(Resource.Id.contactQuestion);
		    // Html.FromHtml turns the string resource's markup into spans. Setting
		    // LinkMovementMethod below is what makes the link spans respond to taps; without it
		    // they only render.
		    contactQuestion.TextFormatted = Html.FromHtml(GetString(Resource.String.ContactQuestion));
		    contactQuestion.Clickable = true;
		    contactQuestion.MovementMethod = LinkMovementMethod.Instance;

		    var websiteInfo = FindViewById<TextView>(Resource.Id.websiteInfo);
		    websiteInfo.TextFormatted = Html.FromHtml(GetString(Resource.String.WebsiteInfo));
		    websiteInfo.Clickable = true;
		    websiteInfo.MovementMethod = LinkMovementMethod.Instance;

		    var copyrightInfo = FindViewById<TextView>(Resource.Id.copyrightInfo);
		    copyrightInfo.TextFormatted = Html.FromHtml(GetString(Resource.String.CopyRightInfo));
		    copyrightInfo.Clickable = true;
		    copyrightInfo.MovementMethod = LinkMovementMethod.Instance;

            var pmmImage = FindViewById<ImageView>(Resource.Id.PmmImage);
            var arImage = FindViewById<ImageView>(Resource.Id.ArImage);
            var bmImage = FindViewById<ImageView>(Resource.Id.BmImage);

            pmmImage.Click += (sender, args) =>
            {
                // Each image builds a view intent for its own Settings URL and hands it to
                // whichever app handles that URL, usually a browser.
                var uriUrl = Android.Net.Uri.Parse(Settings.PmmWebsiteUrl);
                var launchBrowser = new Intent(Intent.ActionView, uriUrl);
                StartActivity(launchBrowser);
            };

            arImage.Click += (sender, args) =>
            {
                var uriUrl = Android.Net.Uri.Parse(Settings.ArWebsiteUrl);
                var launchBrowser = new Intent(Intent.ActionView, uriUrl);
                StartActivity(launchBrowser);
            };

            bmImage.Click += (sender, args) =>
            {
                var uriUrl = Android.Net.Uri.Parse(Settings.BmWebsiteUrl);
                var launchBrowser = new Intent(Intent.ActionView, uriUrl);
                StartActivity(launchBrowser);
            };
        }

        protected override void OnDestroy()
        {
            // Forces a full collection as the activity goes away, before the base teardown runs.
            System.GC.Collect();
            base.OnDestroy();
        }
    }
}
