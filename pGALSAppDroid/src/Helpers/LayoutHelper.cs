/*
 * Installs the activity's view with id toolbar as its support action bar, with the given title and
 * text color. It then shows either an up arrow tinted to match the title or the home icon.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;

namespace pGALS.App.Droid.Helpers
{
    public static class LayoutHelper
    {
        public static Toolbar SetToolbar(this AppCompatActivity context, string title, int titleColor, bool upButtonEnabled = true)
        {
            var toolbar = context.FindViewById<Toolbar>(Resource.Id.toolbar);
            context.SetSupportActionBar(toolbar);
            context.SupportActionBar.Title = title;

            toolbar.SetTitleTextColor(titleColor);

            // The two flags are always opposite: the up button shows with the home icon hidden, or
            // the home icon shows alone.
            context.SupportActionBar.SetDisplayShowHomeEnabled(!upButtonEnabled);
            context.SupportActionBar.SetDisplayHomeAsUpEnabled(upButtonEnabled);

            if (upButtonEnabled)
            {
                Drawable upArrow = ContextCompat.GetDrawable(context, Resource.Drawable.abc_ic_ab_back_material);
                // SrcAtop paints titleColor over the arrow's opaque pixels only. titleColor is an
                // ARGB int, so -1 (0xFFFFFFFF) gives a white arrow.
                upArrow.SetColorFilter(new Android.Graphics.Color(titleColor), Android.Graphics.PorterDuff.Mode.SrcAtop);
                context.SupportActionBar.SetHomeAsUpIndicator(upArrow);
            }

            return toolbar;
        }
    }
}
