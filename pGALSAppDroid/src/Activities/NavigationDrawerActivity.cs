/*
 * Hosts the main screen: a side drawer with four menu entries next to a content frame. OnCreate
 * hooks a toast onto the AppStoreNotFound event of the shared AndroidPlaystoreAudit instance and
 * runs it. It then fills the drawer list with a NavigationAdapter, whose clicks come back through
 * OnClick into SelectItem. SelectItem either swaps the dashboard fragment into the main frame or
 * starts another activity, and then closes the drawer. The nested toggle swaps the action bar
 * title as the drawer opens and closes, and the activity forwards post-create and configuration
 * events to the toggle so its home indicator stays in step.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Fragments;
using pGALS.App.Droid.Helpers;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using AuditApp.Android;

namespace pGALS.App.Droid.Activities
{
    [Activity(Theme = "@style/Theme.pGALS.Dashboard", Label = "@string/Dashboard")]
    public class NavigationDrawerActivity : AppCompatActivity, NavigationAdapter.IOnItemClickListener
    {
        private string _drawerTitle;
        private string[] _menuItems;
        private DrawerLayout _drawerLayout;
        private RecyclerView _drawerList;
        private LinearLayout _drawerListContainer;
        private MyActionBarDrawerToggle _drawerToggle;
        /// <summary>
        /// Kept in a field so OnDestroy can remove the same delegate instance; a fresh lambda there
        /// would not match and would remove nothing.
        /// </summary>
        private EventHandler _appStoreNotFound;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Subscribes on every OnCreate and unsubscribes in OnDestroy, so a recreated activity
            // leaves one handler on the shared instance.
            _appStoreNotFound = (sender, e) =>
            {
                Toast.MakeText(this, "Cannot find appstore", ToastLength.Long).Show();
            };
            AndroidPlaystoreAudit.Instance.AppStoreNotFound += _appStoreNotFound;


            AndroidPlaystoreAudit.Instance.Run(this);

            SetContentView(Resource.Layout.NavigationDrawerActivity);
            this.SetToolbar(GetString(Resource.String.Dashboard), ContextCompat.GetColor(this, Resource.Color.settingsColor), false);

            // The order must match the case numbers in SelectItem: 0 shows the dashboard, 1 test
            // mode, 2 notes, and 3 (Preferences) opens ReOrderListActivity.
            _menuItems = new[] { GetString(Resource.String.Dashboard), GetString(Resource.String.TestMode), GetString(Resource.String.NoteHeading), GetString(Resource.String.Preferences) };
            _drawerTitle = GetString(Resource.String.DrawerTitle);

            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _drawerLayout.SetDrawerShadow(Resource.Drawable.drawer_shadow_material, (int)GravityFlags.Start);
            _drawerListContainer = FindViewById<LinearLayout>(Resource.Id.drawerList_container);
            _drawerList = FindViewById<RecyclerView>(Resource.Id.recyclerView_drawerList);
            _drawerList.HasFixedSize = true;
            _drawerList.SetLayoutManager(new LinearLayoutManager(this));
            _drawerList.SetAdapter(new NavigationAdapter(this, _menuItems));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // Registered as a drawer listener so its OnDrawerOpened and OnDrawerClosed overrides
            // run and update the title.
            _drawerToggle = new MyActionBarDrawerToggle(this, _drawerLayout, Resource.String.DrawerOpen, Resource.String.DrawerClosed);
            _drawerLayout.AddDrawerListener(_drawerToggle);
            // Runs on every creation, so the dashboard fragment is put into the main frame each
            // time the activity is created.
            SelectItem(0);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_main, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            _drawerLayout.IsDrawerOpen(_drawerListContainer);
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toggle consumes taps on the home button to open or close the drawer; any other
            // item from menu_main opens AboutActivity.
            if (_drawerToggle.OnOptionsItemSelected(item))
                return true;
            Intent infoIntent = new Intent(this, typeof(AboutActivity));
            StartActivity(infoIntent);
            return true;
        }

        /// <summary>
        /// Called by NavigationAdapter with the tapped row's position, which indexes _menuItems.
        /// </summary>
        public void OnClick(View view, int position)
        {
            SelectItem(position);
        }

        void SelectItem(int position)
        {
            switch (position)
            {
                case 0:
                    DashboardFragement dashboardFragment = new DashboardFragement();
                    // Uses the framework FragmentManager rather than the support one, so
                    // DashboardFragement must be a framework fragment for Replace to accept it.
                    var fragmentTransaction = FragmentManager.BeginTransaction();

                    fragmentTransaction.Replace(Resource.Id.frameLayout_main, dashboardFragment);
                    fragmentTransaction.Commit();
                    break;
                // Cases 1 to 3 start a new activity on top of this one; a position outside 0 to 3
                // matches no case but still closes the drawer.
                case 1:
                    StartActivity(typeof(TestModeActivity));
                    break;

                case 2:
                    StartActivity(typeof(NoteListActivity));
                    break;
                case 3:
                    StartActivity(typeof(ReOrderListActivity));
                    break;
            }

            _drawerLayout.CloseDrawer(_drawerListContainer);

        }
        /// <summary>
        /// Copies any title change onto the support action bar; the color argument is not used.
        /// </summary>
        protected override void OnTitleChanged(Java.Lang.ICharSequence title, Color color)
        {
            SupportActionBar.Title = title.ToString();
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Runs after the drawer layout has restored its state, so the indicator matches
            // whether the drawer is open or closed.
            _drawerToggle.SyncState();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _drawerToggle.OnConfigurationChanged(newConfig);
        }

        protected override void OnDestroy()
        {
            // Removes the handler added in OnCreate; otherwise the static shared instance would
            // keep this destroyed activity reachable through the delegate.
            AndroidPlaystoreAudit.Instance.AppStoreNotFound -= _appStoreNotFound;
            base.OnDestroy();
        }

        internal class MyActionBarDrawerToggle : Android.Support.V7.App.ActionBarDrawerToggle
        {
            NavigationDrawerActivity _owner;

            public MyActionBarDrawerToggle(NavigationDrawerActivity activity, DrawerLayout layout, int openRes, int closeRes)
                     : base(activity, layout, openRes, closeRes)
            {
                _owner = activity;
            }

            public override void OnDrawerClosed(View drawerView)
            {
                // Puts the activity title back; invalidating the menu makes OnPrepareOptionsMenu
                // run again.
                _owner.SupportActionBar.Title = _owner.Title;
                _owner.InvalidateOptionsMenu();
            }

            public override void OnDrawerOpened(View drawerView)
            {
                // Shows the drawer title while the drawer is open.
                _owner.SupportActionBar.Title = _owner._drawerTitle;
                _owner.InvalidateOptionsMenu();
            }
        }
    }
}
