/*
 * Shows one step of content. It starts with an optional header image and the step's category as
 * the title. For each content record of the step it adds a heading, then that record's
 * sub-contents as links, text or images. It ends with the step's note if the note has a title. The
 * step is either passed in, or reloaded from App.Current.Database by the id saved in Arguments
 * after Android recreates the fragment.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Java.Lang;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource;
using pGALS.App.Resource.Poco;
using System;

namespace pGALS.App.Droid.Fragments
{
    public class StepItemFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// OnCreateView stores these, and SetView inflates every row with them. SetView therefore
        /// fails if it is called before OnCreateView.
        /// </summary>
        private LayoutInflater _inflater;
        private ViewGroup _container;
        private StepItem _stepItem;

        /// <summary>
        /// Android recreates the fragment through this constructor, with its Arguments.
        /// </summary>
        public StepItemFragment()
        {
        }

        /// <summary>
        /// Only the id goes into Arguments. The StepItem object itself is lost when Android
        /// recreates the fragment, and OnCreateView reloads it by this id.
        /// </summary>
        public StepItemFragment(StepItem stepItem)
        {
            _stepItem = stepItem;
            Arguments = new Bundle();
            Arguments.PutInt("stepId", stepItem.Id);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _inflater = inflater;
            _container = container;
            // A recreated fragment has only the step's id.
            _stepItem = _stepItem ?? App.Current.Database.GetItem<StepItem>(Arguments.GetInt("stepId"));
            return SetView(_stepItem);
        }

        public View SetView(StepItem item)
        {
            // Inflated with attachToRoot false. The fragment's host adds the returned view to the
            // container.
            var view = _inflater.Inflate(Resource.Layout.fragment_step, _container, false);

            var imageView = view.FindViewById<ImageView>(Resource.Id.imageView);
            if (!string.IsNullOrEmpty(_stepItem.ImageName))
            {
                imageView.SetImageDrawable(view.Context.GetImageDrawableFromAssets(_stepItem.ImageName));
            }
            else
            {
                // Gone, unlike Invisible, takes the image out of the layout, so a step without an
                // image leaves no blank space above its title.
                imageView.Visibility = ViewStates.Gone;
            }

            view.FindViewById<TextView>(Resource.Id.title).Text = _stepItem.Category;

            var stepContainer = view.FindViewById<LinearLayout>(Resource.Id.container);

            // Each content record runs its own query for sub-contents, so a step with three
            // headings makes one query here and three more inside the loop.
            foreach (var stepItemContent in App.Current.Database.FindItems<StepItemContent>(o => o.StepId == _stepItem.Id))
            {
                // Heading
                var headingView = (TextView)_inflater.Inflate(Resource.Layout.item_step_heading, _container, false);
                headingView.Text = stepItemContent.ContentHeading;
                stepContainer.AddView(headingView);

                // Sub Content
                var subContents = App.Current.Database.FindItems<StepItemSubContent>(o => o.StepContentItemId == stepItemContent.Id);
                foreach (var subContent in subContents)
                {
                    // A URL turns the sub-content into a link whose visible text is Content.
                    // Otherwise non-empty Content becomes plain text, and with neither no text row
                    // is added. The image check below is separate, so one sub-content can add both
                    // text and an image.
                    if (!string.IsNullOrEmpty(subContent.Url))
                    {
                        // Link
                        var textView = (TextView)_inflater.Inflate(Resource.Layout.item_step_content, _container, false);
                        textView.TextFormatted = Html.FromHtml("<a href='" + subContent.Url + "'>" + subContent.Content + "</a>");
                        // LinkMovementMethod makes the anchor from Html.FromHtml tappable, so a
                        // tap opens the URL.
                        textView.MovementMethod = LinkMovementMethod.Instance;
                        textView.Clickable = true;

                        stepContainer.AddView(textView);

                        var padding = Activity.Resources.GetDimensionPixelSize(Resource.Dimension.step_image_padding);
                        // Only the top and bottom padding change. The left and right padding from
                        // the layout are kept, which separates a link from the rows around it.
                        textView.SetPadding(textView.PaddingLeft, padding, textView.PaddingRight, padding);
                    }
                    else if (!string.IsNullOrEmpty(subContent.Content))
                    {
                        // Content
                        var textView = (TextView)_inflater.Inflate(Resource.Layout.item_step_content, _container, false);
                        textView.Text = subContent.Content;
                        stepContainer.AddView(textView);
                    }

                    if (!string.IsNullOrEmpty(subContent.ImageName))
                    {
                        // Image
                        var imaView = (ImageView)_inflater.Inflate(Resource.Layout.item_step_image, _container, false);
                        var drawable = Activity.GetImageDrawableFromAssets(subContent.ImageName);
                        imaView.SetImageDrawable(drawable);
                        stepContainer.AddView(imaView);
                    }
                }
            }

            // Notes
            var note = App.Current.Database.FindItem<Note>(o => o.StepId == _stepItem.Id);
            // The note is shown only when its title is non-empty. Its content is shown as it is,
            // even if empty.
            if (note != null && !string.IsNullOrEmpty(note.Title))
            {
                var textView = (TextView)_inflater.Inflate(Resource.Layout.item_step_heading, _container, false);
                var textViewContent = (TextView)_inflater.Inflate(Resource.Layout.item_step_content, _container, false);
                textView.Text = note.Title;
                textViewContent.Text = note.Content;
                stepContainer.AddView(textView);
                stepContainer.AddView(textViewContent);
            }

            // Forces a full garbage collection each time a step view is built.
            GC.Collect();

            return view;
        }
    }
}
