/*
 * Shows every step item in the same category as the item whose id arrives in the "itemId" string
 * extra, with one fragment per page in a swipeable pager that opens on that item. Each page change
 * updates the toolbar title and recolours a row of dot indicators, which are built the first time
 * they are drawn. When the activity resumes after its first showing, the current page's fragment
 * is rebuilt from a fresh database read. The toolbar's non-home item opens the note screen for the
 * current step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Fragments;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace pGALS.App.Droid.Activities
{
	[Activity(Theme = "@style/Theme.pGALS", Label = "@string/pGALSSteps", ParentActivity = typeof(StepListActivity),
		ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation |
		                       ConfigChanges.ScreenLayout | ConfigChanges.UiMode | ConfigChanges.ScreenSize |
		                       ConfigChanges.SmallestScreenSize)]
	public class StepActivity : AppCompatActivity
	{
		private ViewPager _viewPager;
		private int _pageCount;
		private List<StepItem> _items;
		private List<StepItemFragment> _pages;
		private int _currentItem;
		/// <summary>
		/// Stays false through the first OnResume after OnCreate, so the rebuild there only runs on
		/// later resumes.
		/// </summary>
		private bool loaded;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.ActivityStep);
			// The extra is read as a string, so int.Parse throws if it is absent or not numeric.
			int itemId = int.Parse(Intent.GetStringExtra("itemId"));
			StepItem dataItem = App.Current.Database.GetItem<StepItem>(itemId);

			_items = App.Current.Database.FindItems<StepItem>(o => o.Category == dataItem.Category).ToList();

			_viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);

			// Position of the opened item within its category list, used as the pager's starting
			// page.
			_currentItem = _items.IndexOf(_items.First(o => o.Id == dataItem.Id));
			_pages = new List<StepItemFragment>();

			foreach (StepItem stepItem in _items)
			{
				_pages.Add(new StepItemFragment(stepItem));
			}

			LayoutHelper.SetToolbar(this, dataItem.Title,
				ContextCompat.GetColor(this, Resource.Color.Colorpink_AdaptiveColorDark), true);

			_viewPager.Adapter = new StepItemAdapter(SupportFragmentManager, _pages);
			_viewPager.PageSelected += (sender, args) =>
			{
				// Pager positions index straight into _items because _pages was built from _items
				// in the same order.
				StepItem stepItem = _items[args.Position];
				_currentItem = args.Position;
				LayoutHelper.SetToolbar(this, stepItem.Title,
					ContextCompat.GetColor(this, Resource.Color.Colorpink_AdaptiveColorDark), true);
				SetPageIndicators(_viewPager.CurrentItem);
			};
			_pageCount = _pages.Count;

			_viewPager.SetCurrentItem(_currentItem, false);
			// With a single item the indicator row is hidden instead of drawn.
			if (_items.Count > 1)
			{
				SetPageIndicators(_currentItem);
			}
			else
			{
				FindViewById(Resource.Id.pageIndicators).Visibility = ViewStates.Invisible;
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			if (loaded)
			{
				// Re-reads the current step and replaces only its fragment. A new adapter is set
				// so the pager picks up the replacement, then the saved page is restored.
				StepItem stepItem = App.Current.Database.GetItem<StepItem>(_items[_currentItem].Id);
				_pages[_currentItem] = new StepItemFragment(stepItem);
				_viewPager.Adapter = new StepItemAdapter(SupportFragmentManager, _pages);
				_viewPager.SetCurrentItem(_currentItem, false);
				SetPageIndicators(_currentItem);
			}

			loaded = true;
		}

		private void SetPageIndicators(int index)
		{
			LinearLayout parent = FindViewById<LinearLayout>(Resource.Id.pageIndicators);
			// Dots are created once; on later calls the existing children are only recoloured.
			if (parent.ChildCount > 0)
			{
				for (int i = 0; i < parent.ChildCount; i++)
				{
					View child = parent.GetChildAt(i);
					// Each dot gets a new pageIndicator drawable, cast to GradientDrawable so its
					// fill can be set: darker for the selected index, normal for the rest.
					child.Background = ContextCompat.GetDrawable(this, Resource.Drawable.pageIndicator);
					GradientDrawable background = (GradientDrawable) child.Background;

					if (i == index)
						background.SetColor(ContextCompat.GetColor(this, Resource.Color.Colorpink_AdaptiveColorDarker));
					else background.SetColor(ContextCompat.GetColor(this, Resource.Color.Colorpink_AdaptiveColor));
				}
			}
			else
			{
				// 8 dp converted to pixels, for example 16 px at a density of 2.
				int pixelSize = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 8, Resources.DisplayMetrics);

				for (int i = 0; i < _pageCount; i++)
				{
					View view = new View(this);

					LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(pixelSize, pixelSize)
					{
						Gravity = GravityFlags.Center
					};
					// These margins are raw pixels, not dp.
					layoutParams.SetMargins(5, 0, 5, 0);
					view.LayoutParameters = layoutParams;
					parent.AddView(view);
				}

				// The children now exist, so this call takes the recolour branch and highlights
				// dot 0.
				SetPageIndicators(0);
			}
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.NoteToolbar, menu);
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Home closes this screen; any other item opens NoteActivity with the current step's
			// id as a string extra.
			if (item.ItemId == Android.Resource.Id.Home)
			{
				Finish();
			}
			else
			{
				Intent intent = new Intent(this, typeof(NoteActivity));
				intent.PutExtra("stepId", _items[_currentItem].Id.ToString());
				StartActivity(intent);
			}

			return true;
		}

		protected override void OnDestroy()
		{
			// Forces a garbage collection before the base teardown runs.
			GC.Collect();
			base.OnDestroy();
		}
	}
}
