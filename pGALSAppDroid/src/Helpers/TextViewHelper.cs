using Android.Widget;
using Android.Util;
using Android.Views;
using Android.OS;
using Android.Text.Method;

namespace pGALS.App.Droid.Helpers
{
    public static class TextViewHelper
    {
        /// <summary>
        /// Allows the view to accept click events to execute the embedded hyperlink in the text. 
        /// </summary>
        public static void SetLinkEnabled(this TextView textView)
        {
            // LinkMovementMethod sends taps to the URL spans in the text, and the view must accept
            // clicks.
            textView.Clickable = true;
            textView.MovementMethod = LinkMovementMethod.Instance;
        }
    }
}
