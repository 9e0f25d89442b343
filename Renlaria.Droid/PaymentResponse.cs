/*
 * Shows the outcome of a booking made on PaymentMethods. When GenericMethods.REFERENCE_NUMBER
 * differs from the empty string, it writes confirmation text, the prefixed reference and contact
 * details into the layout's text views. Otherwise those views keep the layout's own text.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Renlaria.Standard;

namespace Renlaria.Droid
{
    [Activity(Label = "Payment Methods", Theme = "@style/MainTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class PaymentResponse : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //Set Screen
            SetContentView(Resource.Layout.PaymentResponse);

            // As on the main screen, the login screen is started without stopping this setup.
            if (GenericMethods.USER_ID == 0)
            {
                StartActivity(new Intent(this, typeof(ActivityGoogleLogin)));
            }


            TextView txtbody = FindViewById<TextView>(Resource.Id.textView1);
            TextView txtreference = FindViewById<TextView>(Resource.Id.txtReference);
            TextView txdires = FindViewById<TextView>(Resource.Id.txresitions);
            // The text views are written only here, so an empty reference leaves the layout's
            // defaults showing.
            if(GenericMethods.REFERENCE_NUMBER != string.Empty)
            {
                if(txtbody != null)
                {
                    txtbody.Text = "The Booking has been made, You can Pay using e-wallet using the numbers below  and stating the reference below Or you can pay at the centre.";
                    // The reference gets a fixed prefix, so a REFERENCE_NUMBER of "123" is shown
                    // as "Reference: GAR123".
                    txtreference.Text = "Reference: GAR" +GenericMethods.REFERENCE_NUMBER;
                }
                if(txdires!= null)
                {
                    txdires.Text = "For more info or e-wallet Payments, you can Contact us at enquiries@roombooking.example or Whatsup  +27 55 010 0000";
                }
            }

            Button btBack = FindViewById<Button>(Resource.Id.btnBack);
            // Back starts a new MainActivity rather than returning through PaymentMethods.
            btBack.Click += delegate { StartActivity(new Intent(this, typeof(MainActivity))); };
        }
    }
}
