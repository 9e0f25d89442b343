/*
 * Hosts the main navigation page: a side drawer sized to 80% of the screen width, opened by
 * tapping a header element, with buttons and a list whose selections all go through
 * SetMainContent. SetMainContent turns a text key into a page pushed on the navigation stack, or
 * into logout. Logout clears shared static session data in GenericMethods and then sends a
 * "Logout" message. The drawer's avatar and name are read from GenericMethods once, in the
 * constructor.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using System;
using System.Diagnostics;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlaria.Standard
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            try
            {
                // Divides pixel width by density to get device-independent units before taking
                // 80%; for example, a 1080-pixel-wide screen at density 3 gives 360 units and a
                // drawer length of 288.
                drawer.DrawerLength = ((DeviceHelper.ScreenWidth / DeviceHelper.PixelDensity)) * 0.8;
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += drawerOpener_Tapped;
                // The tap handler is attached in code and only opens the drawer; SetMainContent
                // and list selections are what close it.
                drawerOpener.GestureRecognizers.Add(tapGestureRecognizer);

                // For iOS style
                if (Device.RuntimePlatform == "iOS")
                {
                    // Change title layout and padding.
                    Grid.SetColumnSpan(title, 2);
                    // On iOS the title spans both columns from column 0, so it is centred across
                    // the whole header rather than placed beside the opener.
                    Grid.SetColumn(title, 0);
                    title.HorizontalOptions = LayoutOptions.Center;
                    drawerOpener.Padding = new Thickness(8, 0, 16, 0);
                }
                //Set logged in user info
                Drawer_avatar.Source = GenericMethods.PHOTO_URL;
                txtname.Text = GenericMethods.DISPLAY_NAME;
            }
            catch (Exception ex)
            {
                // Any failure during setup, including reading the user's photo and name, is shown
                // in an alert instead of stopping page construction; the alert is not awaited
                // here.
                DisplayAlert("Error", ex.Message, "Ok");
            }
        }

        private void drawerOpener_Tapped(object sender, EventArgs e)
        {
            drawer.IsOpen = true;
        }

        private void drawerList_SelectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only additions are handled. The first new item's ToString() is used as the key, so
            // list items must produce text that matches a case in SetMainContent; any other text
            // falls to the default case and opens Home.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                SetMainContent(e.NewItems[0].ToString());
                drawer.IsOpen = false;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var mainGrid = Content as Grid;
            // SetImageButtonOnTop receives the grid by reference and may replace it, and the page
            // content is reassigned only when it returns true; if Content is not a Grid, null is
            // passed.
            if (Helper.SetImageButtonOnTop(ref mainGrid))
            {
                // Add the Grid back to the page.
                Content = mainGrid;
            }
        }

        async void btnhome_Clicked(System.Object sender, System.EventArgs e)
        {
            SetMainContent("Home");
        }

        async void btnsearch_Clicked(System.Object sender, System.EventArgs e)
        {
            SetMainContent("View Properties");
        }

        async void btnlogout_Clicked(System.Object sender, System.EventArgs e)
        {
            SetMainContent("Logout");
        }

        async void btnFnQ_Clicked(System.Object sender, System.EventArgs e)
        {
            // "FnQ" matches no case in SetMainContent, so it reaches the default branch and pushes
            // a Home page without a title.
            SetMainContent("FnQ");
        }

        async void btnmybookings_Clicked(System.Object sender, System.EventArgs e)
        {
            SetMainContent("My bookings");
        }

        async void btnContactus_Clicked(System.Object sender, System.EventArgs e)
        {
            SetMainContent("Contact us");
        }   

        async void btnaboutus_Clicked(System.Object sender, System.EventArgs e)
        {
            SetMainContent("About us");
        }

        private void ShowBusyIndicator()
        {
            RadBusyIndicator BusyIndicator = new RadBusyIndicator
            {
                IsBusy = true,
                AnimationContentWidthRequest = 100,
                AnimationContentHeightRequest = 100
            };
        }

        private void HideBusyIndicator()
        {
            RadBusyIndicator BusyIndicator = new RadBusyIndicator
            {
                IsBusy = false,
                AnimationContentWidthRequest = 100,
                AnimationContentHeightRequest = 100
            };
        }

        public void SetMainContent(string contentType)
        {
            try
            {
                //Show Busy Indicator
                ShowBusyIndicator();

                // Keys are compared exactly and case-sensitively. PushAsync is not awaited, so the
                // steps after the switch run as soon as each push has started.
                switch (contentType)
                {
                    case "Home":
                        Navigation.PushAsync(new Home { Title = "Home" });
                        break;
                    case "View Properties":
                        Navigation.PushAsync(new MapView { Title = "Properties" });
                        break;
                    case "About us":
                        Navigation.PushAsync(new aboutus { Title = "About us" });
                        break;
                    case "Contact us":
                        Navigation.PushAsync(new Contactus { Title = "Contact us" });
                        break;
                    case "My bookings":
                        Navigation.PushAsync(new Mybookings { Title = "My Bookings" });
                        break;
                    case "Logout":
                        CloseApplication();
                        break;
                    default:
                        Navigation.PushAsync(new Home());
                        break;
                }

                // Hide Busy indicator
                HideBusyIndicator();
                // Runs after every branch, including Logout, so the drawer is shut whichever key
                // was chosen.
                drawer.IsOpen = false;
            }
            catch (Exception ex)
            {
                // Exceptions thrown while building or starting to push a page are caught here and
                // shown under a navigation error title.
                DisplayAlert("Error:Navigation Error", ex.Message, "Ok");
            }
        }

        /// <summary>
        /// This method closes the application after clearing all the cached objects.
        /// </summary>
        private void CloseApplication()
        {
            ClearAllCatcheObjects();

            //Close the whole App fully: a window where the process has one, else the hosting
            //activity closes the app on "Logout"
            Process.GetCurrentProcess().CloseMainWindow();
            // The message is sent with this page as sender, and only after the shared data is
            // cleared, so any "Logout" subscriber runs once the session values are already reset.
            MessagingCenter.Send(this, "Logout");
        }

        private void ClearAllCatcheObjects()
        {
            //Change all the member objects
            GenericMethods.PROPERTY_DETAILS = null;
            GenericMethods.BOOKERDETAILS = null;
            GenericMethods.SELECTED_BOOKING_DATA = null;
            GenericMethods.MY_BOOKING_DATA = null;
            // The user id becomes 0 and LOGGED_OUT is set to true; PHOTO_URL and DISPLAY_NAME are
            // not reset by this method.
            GenericMethods.USER_ID = 0;
            GenericMethods.LOGGED_OUT = true;
        }
    }
}
