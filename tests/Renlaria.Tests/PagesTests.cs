/*
 * Drives the Forms pages without the Android activities. Start runs Forms.Init and builds App,
 * whose MainPage is a NavigationPage around the main page and its side drawer. Tap presses a
 * drawer button by its text. The tests check which page is pushed, what the drawer, bookings grid
 * and property list show, what Logout clears and what the converters return. State passes through
 * the static fields of GenericMethods, so tests set the fields a page shows before starting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.Content;
using Datalayer;
using Renlaria.Standard;
using Telerik.XamarinForms.DataGrid;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xunit;

namespace Renlaria.Tests
{
    public class PagesTests
    {
        private readonly Datalayer.Datalayer dl = new Datalayer.Datalayer();

        // Starts the app's pages as the platform does: Forms.Init, then App with MainPage in its NavigationPage.
        private static NavigationPage Start()
        {
            // Forms.Init has to run before App is built.
            Forms.Init(new Context(), null);
            return (NavigationPage)new App().MainPage;
        }

        internal static void Tap(NavigationPage navigation, string button)
        {
            // The drawer's content is a StackLayout of buttons; Single throws unless exactly one
            // of them has this text.
            var drawer = (StackLayout)navigation.RootPage.FindByName<RadSideDrawer>("drawer").DrawerContent;
            ((IButtonController)drawer.Children.OfType<Button>().Single(b => b.Text == button)).SendClicked();
        }

        [Fact]
        public void TheDrawerShowsTheUserAndEachButtonPushesItsPage()
        {
            // Set before Start, so the main page shows them once it is built.
            GenericMethods.DISPLAY_NAME = "Jane Doe";
            GenericMethods.PHOTO_URL = "jane.png";
            var navigation = Start();
            var main = navigation.RootPage;
            var drawer = main.FindByName<RadSideDrawer>("drawer");
            Assert.Equal("Jane Doe", main.FindByName<Label>("txtname").Text);
            // A plain file name gives a FileImageSource, whereas a URI gives a UriImageSource.
            Assert.Equal("jane.png", ((FileImageSource)main.FindByName<Image>("Drawer_avatar").Source).File);

            var opener = main.FindByName<Grid>("drawerOpener");
            ((TapGestureRecognizer)opener.GestureRecognizers[0]).SendTapped(opener);
            Assert.True(drawer.IsOpen);

            // FAQ pushes a Home page with no title.
            foreach (var (button, page, title) in new[] { ("Home", typeof(Home), "Home"), ("View Properties", typeof(MapView), "Properties"),
                ("My bookings", typeof(Mybookings), "My Bookings"), ("FAQ", typeof(Home), null), ("Contact us", typeof(Contactus), "Contact us"),
                ("About us", typeof(aboutus), "About us") })
            {
                Tap(navigation, button);
                Assert.IsType(page, navigation.CurrentPage);
                Assert.Equal(title, navigation.CurrentPage.Title);
                // Each button also closes the drawer.
                Assert.False(drawer.IsOpen);
            }
            // Seven pages: the root plus one pushed for each of the six buttons, with none
            // replacing another.
            Assert.Equal(7, navigation.Navigation.NavigationStack.Count);
        }

        [Fact]
        public void LogoutClearsTheCachedStateAndClosesTheApp()
        {
            // Launch starts the app with a signed-in user and its Android activities.
            AndroidTests.Launch(AndroidTests.NewAccount());
            var navigation = (NavigationPage)Application.Current.MainPage;
            // Each cached field is set to a non-null value first, so the checks below show that
            // Logout cleared it.
            GenericMethods.USER_ID = 5;
            GenericMethods.PROPERTY_DETAILS = new PROPERTIES_Model();
            GenericMethods.BOOKERDETAILS = new BOOKERDETAILS_model();
            GenericMethods.SELECTED_BOOKING_DATA = new MY_BOOKINGS_model();
            GenericMethods.MY_BOOKING_DATA = new List<MY_BOOKINGS_model>();
            GenericMethods.LOGGED_OUT = false;

            Tap(navigation, "Logout");

            Assert.Equal((0, true), (GenericMethods.USER_ID, GenericMethods.LOGGED_OUT));
            Assert.Null(GenericMethods.PROPERTY_DETAILS);
            Assert.Null(GenericMethods.BOOKERDETAILS);
            Assert.Null(GenericMethods.SELECTED_BOOKING_DATA);
            Assert.Null(GenericMethods.MY_BOOKING_DATA);
            // Logout pops back to the root page and leaves no activity running.
            Assert.Single(navigation.Navigation.NavigationStack);
            Assert.Empty(AndroidDevice.Activities);
        }

        [Fact]
        public void MyBookingsShowsTheSignedInUsersBookingsInItsGrid()
        {
            var key = Db.NewName();
            int property = Seed.AddProperty(dl, key, 300m);
            // The signed-in user the page reads is set before the app starts.
            GenericMethods.USER_ID = BookingTests.NewUser(dl);
            dl.Add_Update_BOOKING(new BOOKING_Model { ARRIVAL_DATE = new DateTime(2027, 3, 1), DEPATURE_DATE = new DateTime(2027, 3, 4),
                PROPERTY_ID = property, TRANSACTION_ID = 41, USER_ID = GenericMethods.USER_ID });
            var navigation = Start();

            Tap(navigation, "My bookings");

            var grid = navigation.CurrentPage.FindByName<RadDataGrid>("grdbookings");
            // Row collects the labels of one grid row, left to right by column.
            string[] Row(int row) => grid.Children.Where(c => Grid.GetRow(c) == row).OrderBy(Grid.GetColumn).Select(c => ((Label)c).Text).ToArray();
            // Row 0 holds the headers, spelled as the page spells them.
            Assert.Equal(new[] { "Property Name", "Booking Date", "Arrival Date", "Depature Date", "Reference", "Coordinates" }, Row(0));
            var booking = Row(1);
            // Column 1, the booking date, is stamped when the row is written, so it is not
            // compared.
            Assert.Equal(("Property " + key, new DateTime(2027, 3, 1).ToString(), "GAR41", "-26.2, 28.04"), (booking[0], booking[2], booking[4], booking[5]));
            // No third row, since the user has only this booking.
            Assert.Empty(Row(2));
        }

        [Fact]
        public void ViewPropertiesListsThePropertiesAndBookKeepsTheChoiceAndSendsPaymentMethods()
        {
            var key = Db.NewName();
            int property = Seed.AddProperty(dl, key, 450m);
            // Cleared first, so the checks after the first Book cannot pass on values left by
            // another test.
            GenericMethods.PROPERTY_DETAILS = null;
            GenericMethods.BOOKERDETAILS = null;
            var navigation = Start();
            Tap(navigation, "View Properties");
            var page = (MapView)navigation.CurrentPage;
            var list = page.FindByName<ListView>("lstproperties");
            var book = (IButtonController)((StackLayout)page.Content).Children.OfType<Button>().Single(b => b.Text == "Book");
            MapView sent = null;
            // MapView sends this message when a booking is accepted, and the handler records the
            // sender.
            MessagingCenter.Subscribe<MapView>(this, "PaymentMethods", sender => sent = sender);
            try
            {
                // With nothing selected, Book sends nothing and stores no property.
                book.SendClicked();
                Assert.Null(sent);
                Assert.Null(GenericMethods.PROPERTY_DETAILS);

                var listed = ((IEnumerable<PROPERTIES_Model>)list.ItemsSource).Single(p => p.PROPERTY_ID == property);
                // The listed model carries the seeded name, township and price.
                Assert.Equal(("Property " + key, "Township " + key, 450m), (listed.PROPERTY_NAME, listed.LU_TOWNSHIPS_NAME, listed.PROPOSED_RENTAL_PRICE));
                list.SelectedItem = listed;
                page.FindByName<DatePicker>("dtparrival").Date = new DateTime(2027, 4, 2);
                page.FindByName<DatePicker>("dtpdeparture").Date = new DateTime(2027, 4, 9);
                book.SendClicked();
            }
            finally
            {
                // Unsubscribed even when a check fails, so messages from later tests do not reach
                // this handler.
                MessagingCenter.Unsubscribe<MapView>(this, "PaymentMethods");
            }

            Assert.Same(page, sent);
            // The chosen model itself is stored, the same instance the list holds.
            Assert.Same(list.SelectedItem, GenericMethods.PROPERTY_DETAILS);
            // The dates are kept as text and parse back to the picked dates.
            Assert.Equal(new DateTime(2027, 4, 2), Convert.ToDateTime(GenericMethods.BOOKERDETAILS.ArrivalDate));
            Assert.Equal(new DateTime(2027, 4, 9), Convert.ToDateTime(GenericMethods.BOOKERDETAILS.DepatureDate));
        }

        [Fact]
        public void ConvertersMapTheirValues()
        {
            // Forms.Init sets the platform that the image converter checks.
            Forms.Init(new Context(), null);
            var colors = new StringToColorConverter();
            Assert.Equal(Color.Red, colors.Convert("Red", typeof(Color), null, null));
            Assert.Equal(Color.Green, colors.Convert("Green", typeof(Color), null, null));
            // The match is case-sensitive: lowercase red, like null, falls back to gray.
            Assert.Equal(Color.Gray, colors.Convert("red", typeof(Color), null, null));
            Assert.Equal(Color.Gray, colors.Convert(null, typeof(Color), null, null));
            // Only one-way conversion is supported.
            Assert.Throws<NotSupportedException>(() => colors.ConvertBack(Color.Red, typeof(string), null, null));

            // The platform is Android, not Windows, so the value comes back as it was.
            Assert.Equal("logo.png", new UwpImageSourceConverter().Convert("logo.png", typeof(ImageSource), null, null));
            Assert.Throws<NotSupportedException>(() => new UwpImageSourceConverter().ConvertBack("logo.png", typeof(string), null, null));
        }
    }
}
