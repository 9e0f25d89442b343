/*
 * Drives the Android app end to end through AndroidDevice. Each test sets the Google account the
 * device will return and launches the app. It then presses Forms drawer buttons and Android
 * buttons and checks the activity on top, the printed toasts, the static fields of GenericMethods
 * and the rows written to the two databases. Launch and NewAccount are shared with PagesTests.
 * Book works on the Forms application in Application.Current, so it must follow a Launch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android;
using Android.Gms.Auth.Api.SignIn;
using Android.Widget;
using Datalayer;
using Renlaria.Droid;
using Renlaria.Standard;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Renlaria.Tests
{
    public class AndroidTests
    {
        private readonly Datalayer.Datalayer dl = new Datalayer.Datalayer();

        /// <summary>
        /// Builds a sign-in account whose Id is a fresh 12-character name and whose email is made
        /// from it, so each test signs in as a user that no other test has written.
        /// </summary>
        internal static GoogleSignInAccount NewAccount()
        {
            var key = Db.NewName();
            return new GoogleSignInAccount { Id = key, Email = key + "@example.com", GivenName = "Jane", FamilyName = "Doe", DisplayName = "Jane Doe" };
        }

        // Starts the app as the launcher does, with this account, or none, on the device.
        internal static string Launch(GoogleSignInAccount account)
        {
            // Resets the signed-in user, so an id left by an earlier test cannot pass the checks
            // that sign-in sets it.
            GenericMethods.USER_ID = 0;
            // The account the device's Google sign-in returns; null makes the sign-in fail.
            AndroidDevice.GoogleAccount = account;
            // Launches from the assembly that holds MainActivity and returns everything printed
            // meanwhile, toasts included.
            return Printed(() => AndroidDevice.Launch(typeof(MainActivity).Assembly));
        }

        // What the device printed, its toasts among it, while the action ran.
        private static string Printed(Action action)
        {
            // Kept so the finally block can put the original writer back even when the action
            // throws; otherwise every later test would print into this writer.
            var console = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return printed.ToString();
        }

        // Books the property on the View Properties page, as the user does, and runs what that starts.
        private static void Book(int property)
        {
            // Application.Current is the Forms app the last Launch started, and its MainPage is
            // the NavigationPage whose drawer holds the page buttons.
            var navigation = (NavigationPage)Application.Current.MainPage;
            PagesTests.Tap(navigation, "View Properties");
            var page = (MapView)navigation.CurrentPage;
            var list = page.FindByName<ListView>("lstproperties");
            // Single throws unless exactly one listed property has this id, so the seeded property
            // must be in the list the page read.
            list.SelectedItem = ((IEnumerable<PROPERTIES_Model>)list.ItemsSource).Single(p => p.PROPERTY_ID == property);
            ((IButtonController)((StackLayout)page.Content).Children.OfType<Xamarin.Forms.Button>().Single()).SendClicked();
            // The click leaves work pending on the device, such as starting the payment screen;
            // RunPending runs it so the next screen is on top when Book returns.
            AndroidDevice.RunPending();
        }

        /// <summary>
        /// Finds the button by its resource id on the activity now on screen; if that screen has no
        /// such button, FindViewById returns null and the click throws.
        /// </summary>
        private static void Click(int button) => AndroidDevice.OnScreen.FindViewById<Android.Widget.Button>(button).PerformClick();

        [Fact]
        public void TheStartSignsInWritesTheUserAndShowsMainPage()
        {
            var account = NewAccount();
            // A photo given as a URI must reach the drawer avatar as a UriImageSource.
            account.PhotoUrl = new Uri("https://img.example.org/jane.png");
            Launch(account);

            Assert.True(GenericMethods.USER_ID > 0);
            Assert.Equal(account.Email, Db.Renlaria("SELECT EMAIL FROM USERS WHERE USER_ID = @u AND GOOGLE_ID = @g",
                ("@u", GenericMethods.USER_ID), ("@g", account.Id)));
            // The launcher shows the login activity first and, once it signs in, starts
            // MainActivity again, so three activities are recorded in this order.
            Assert.Equal(new[] { typeof(MainActivity), typeof(ActivityGoogleLogin), typeof(MainActivity) }, AndroidDevice.Activities.Select(a => a.GetType()));
            var main = Assert.IsType<MainPage>(((NavigationPage)Application.Current.MainPage).RootPage);
            Assert.Equal("Jane Doe", main.FindByName<Label>("txtname").Text);
            Assert.Equal(account.PhotoUrl, Assert.IsType<UriImageSource>(main.FindByName<Image>("Drawer_avatar").Source).Uri);
            // Compared to six decimal places, since DrawerLength is a double.
            Assert.Equal(288, main.FindByName<RadSideDrawer>("drawer").DrawerLength, 6);
        }

        [Fact]
        public void WithNoAccountTheLoginFailsAndThePaymentScreenStartsItAgainAndCloses()
        {
            // With no account the sign-in fails, prints the failure toast and leaves the login
            // activity on screen with no user id.
            Assert.Contains("The Google sign-in failed", Launch(null));
            Assert.Equal(0, GenericMethods.USER_ID);
            Assert.IsType<ActivityGoogleLogin>(AndroidDevice.OnScreen);

            // The Forms pages behind the login can still book, so the payment screen is started
            // with USER_ID 0.
            Book(Seed.AddProperty(dl, Db.NewName(), 250m));

            // The payment screen is finished: Back from the login cannot book with USER_ID 0.
            Assert.Equal(new[] { typeof(ActivityGoogleLogin) }, AndroidDevice.Activities.Skip(2).Select(a => a.GetType()));
            Assert.Equal(0, GenericMethods.USER_ID);
        }

        [Fact]
        public void TheCashAndTheCardButtonsBookAndThePaymentResponseShowsTheReference()
        {
            Launch(NewAccount());
            // Both payment buttons go through the same flow, and a new property each time keeps
            // the two bookings apart.
            foreach (var button in new[] { Resource.Id.btnCashPayment, Resource.Id.btnCardPayment })
            {
                int property = Seed.AddProperty(dl, Db.NewName(), 250m);
                Book(property);
                Assert.IsType<PaymentMethods>(AndroidDevice.OnScreen);

                Click(button);

                var response = Assert.IsType<PaymentResponse>(AndroidDevice.OnScreen);
                // MAX finds the transaction this click wrote only because the tests run one at a
                // time against the shared database.
                var transaction = Db.Scalar("SUBSCRIPTIONS_DB", "SELECT MAX(TRANSACTIONS_ID) FROM TRANSACTIONS").ToString();
                Assert.Equal(transaction, GenericMethods.REFERENCE_NUMBER);
                // The screen shows the transaction id after the GAR prefix, the same form
                // Getmybookings uses for REFERENCE.
                Assert.Equal("Reference: GAR" + transaction, response.FindViewById<TextView>(Resource.Id.txtReference).Text);
                Assert.StartsWith("The Booking has been made", response.FindViewById<TextView>(Resource.Id.textView1).Text);
                Assert.Contains("enquiries@", response.FindViewById<TextView>(Resource.Id.txresitions).Text);
                // The booking row ties the property to the new transaction and to the signed-in
                // user.
                Assert.Equal(property, Db.Renlaria("SELECT PROPERTY_ID FROM BOOKING WHERE TRANSACTION_ID = @t AND USER_ID = @u",
                    ("@t", transaction), ("@u", GenericMethods.USER_ID)));

                // Back returns to MainActivity, ready for the next button's Book.
                Click(Resource.Id.btnBack);
                Assert.IsType<MainActivity>(AndroidDevice.OnScreen);
            }
        }

        [Fact]
        public void AZeroPriceAndABadDateEachShowTheirToastAndBookNothingAndBackOpensMainActivity()
        {
            Launch(NewAccount());
            // The transaction count before either attempt, to show that neither one writes a row.
            var transactions = Db.Transactions();
            Book(Seed.AddProperty(dl, Db.NewName(), 0m));
            // A property priced 0 is refused with a toast, read from the printed output.
            Assert.Contains("The Price is 0", Printed(() => Click(Resource.Id.btnCashPayment)));

            Book(Seed.AddProperty(dl, Db.NewName(), 250m));
            // Book has just filled BOOKERDETAILS from the date pickers; overwriting the arrival
            // with text that is not a date makes this attempt print an error instead.
            GenericMethods.BOOKERDETAILS.ArrivalDate = "not a date";
            Assert.Contains("Error:", Printed(() => Click(Resource.Id.btnCashPayment)));

            // After both refusals the payment screen stays on top.
            Assert.IsType<PaymentMethods>(AndroidDevice.OnScreen);
            Assert.Equal(transactions, Db.Transactions());
            Assert.Empty(dl.Getmybookings(GenericMethods.USER_ID));
            Click(Resource.Id.btnBack);
            Assert.IsType<MainActivity>(AndroidDevice.OnScreen);
        }

        [Fact]
        public void APageThatCannotReadItsDataShowsTheErrorAsAnAlert()
        {
            Launch(NewAccount());
            var alerts = new List<string>();
            // Forms sends each DisplayAlert as this message, so the subscription collects the text
            // of every alert a page shows.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, alert) => alerts.Add(alert.Message));
            // Kept so the finally block can restore the real connection string for later tests.
            var setting = Environment.GetEnvironmentVariable("RENLARIA_DB");
            // Nothing listens on port 1 of this machine.
            Environment.SetEnvironmentVariable("RENLARIA_DB", "Data Source=127.0.0.1;Port=1;Initial Catalog=renlaria;User ID=renlaria;Password=renlaria;");
            try
            {
                // Each page reads its data when pushed, and with the database unreachable each
                // shows an alert.
                PagesTests.Tap((NavigationPage)Application.Current.MainPage, "My bookings");
                PagesTests.Tap((NavigationPage)Application.Current.MainPage, "View Properties");
            }
            finally
            {
                Environment.SetEnvironmentVariable("RENLARIA_DB", setting);
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
            }

            // One alert from each of the two pages.
            Assert.Equal(2, alerts.Count);
            Assert.All(alerts, alert => Assert.Contains("Unable to connect", alert));
        }
    }
}
