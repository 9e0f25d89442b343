using Android.App;
using Android.Content;
using Android.OS;
using Renlaria.Standard;
using Xamarin.Forms;

namespace Renlaria.Droid
{
    /// <summary>
    /// The launcher activity. It hosts the Xamarin.Forms app, opens the payment screen when the
    /// View Properties page books a property, and closes the app when the user logs out.
    /// </summary>
    [Activity(Label = "Renlaria", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Holds the one subscription to "PaymentMethods", however many times this activity is
        /// created: the newest one opens the payment screen.
        /// </summary>
        private static readonly object PaymentMethodsSubscriber = new object();

        /// <summary>
        /// Holds the one subscription to "Logout": the newest activity closes the app.
        /// </summary>
        private static readonly object LogoutSubscriber = new object();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // As on the payment response screen, the login screen is started and this setup carries on.
            if (GenericMethods.USER_ID == 0)
            {
                StartActivity(new Intent(this, typeof(ActivityGoogleLogin)));
            }

            DeviceHelper.ScreenWidth = Resources.DisplayMetrics.WidthPixels;
            DeviceHelper.PixelDensity = Resources.DisplayMetrics.Density;

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());

            MessagingCenter.Unsubscribe<MapView>(PaymentMethodsSubscriber, "PaymentMethods");
            MessagingCenter.Subscribe<MapView>(PaymentMethodsSubscriber, "PaymentMethods", sender =>
            {
                StartActivity(new Intent(this, typeof(PaymentMethods)));
            });

            MessagingCenter.Unsubscribe<MainPage>(LogoutSubscriber, "Logout");
            MessagingCenter.Subscribe<MainPage>(LogoutSubscriber, "Logout", sender => FinishAffinity());
        }
    }
}
