/*
 * Lets a signed-in user turn the property and dates already held in GenericMethods static state
 * into a booking. The cash and card buttons both call CashBooking. CashBooking builds a booking
 * model and a property model from PROPERTY_DETAILS, BOOKERDETAILS and USER_ID and passes them to
 * the data layer. It then stores the returned reference in GenericMethods.REFERENCE_NUMBER and
 * opens PaymentResponse, which reads that value, so earlier screens must fill those statics before
 * this one opens.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Datalayer;
using Renlaria.Standard;

namespace Renlaria.Droid
{
    [Activity(Label = "Payment Methods", Theme = "@style/MainTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class PaymentMethods : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //Set Screen
            SetContentView(Resource.Layout.PaymentMethods);

            // With no signed-in user the login screen is started and this screen is finished, so
            // no booking can be made with USER_ID 0.
            if (GenericMethods.USER_ID == 0)
            {
                StartActivity(new Intent(this, typeof(ActivityGoogleLogin)));
                Finish();
                // Returning here keeps the button handlers from being attached to an activity that
                // is already finishing.
                return;
            }


            Button btcashpayment = FindViewById<Button>(Resource.Id.btnCashPayment);
            btcashpayment.Click += delegate
            {
                CashBooking();
            };


            Button btCardpayment = FindViewById<Button>(Resource.Id.btnCardPayment);
            btCardpayment.Click += delegate
            {
                CashBooking();
            };

            Button btBack = FindViewById<Button>(Resource.Id.btnBack);
            // Back starts a new MainActivity instead of finishing this one, so this screen stays
            // on the back stack.
            btBack.Click += delegate { StartActivity(new Intent(this, typeof(MainActivity))); };
        }


        /// <summary>
        /// Does nothing when either static detail is null. A zero price shows a toast instead of
        /// booking. An exception from conversion or the data layer becomes a toast, and then no
        /// navigation happens and REFERENCE_NUMBER keeps its old value.
        /// </summary>
        private void CashBooking()
        {


            if (GenericMethods.PROPERTY_DETAILS != null && GenericMethods.BOOKERDETAILS != null)
            {
                Datalayer.Datalayer dl = new Datalayer.Datalayer();
                try
                {
                    if(GenericMethods.PROPERTY_DETAILS.PROPOSED_RENTAL_PRICE != 0) {
                        BOOKING_Model model = new BOOKING_Model();

                        // A date value that Convert.ToDateTime cannot convert throws, and the
                        // catch below shows the message as a toast.
                        model.ARRIVAL_DATE = Convert.ToDateTime(GenericMethods.BOOKERDETAILS.ArrivalDate);
                        model.DEPATURE_DATE = Convert.ToDateTime(GenericMethods.BOOKERDETAILS.DepatureDate);
                        model.USER_ID = GenericMethods.USER_ID;
                        model.LU_BOOKING_STATUS_ID = 3;
                        model.PROPERTY_ID = GenericMethods.PROPERTY_DETAILS.PROPERTY_ID;

                        PROPERTIES_Model propmodel = new PROPERTIES_Model();
                        propmodel.PROPERTY_ID = GenericMethods.PROPERTY_DETAILS.PROPERTY_ID;
                        // Only the id and price are copied into the property model passed with the
                        // booking.
                        propmodel.PROPOSED_RENTAL_PRICE = GenericMethods.PROPERTY_DETAILS.PROPOSED_RENTAL_PRICE;

                        // The reference must be stored before PaymentResponse starts, because that
                        // screen reads it in its OnCreate.
                        GenericMethods.REFERENCE_NUMBER = dl.CashPaymentProcessing(propmodel, model);
                        StartActivity(new Intent(this, typeof(PaymentResponse)));
                    }
                    else
                    {
                        Toast.MakeText(this, "The Price is 0 , you cant Book this Property, Select Home, and Go back to the map , to select another Property", ToastLength.Long).Show();
                    }
                }
                catch (Exception ex)
                {
                    Toast.MakeText(this, "Error:" + ex.Message, ToastLength.Long).Show();
                }
                finally
                {
                    // This only drops the local reference to the data layer object.
                    dl = null;
                }
            }

        }

        private void PayfastBooking()
        {
            if (GenericMethods.PROPERTY_DETAILS != null && GenericMethods.BOOKERDETAILS != null)
            {

            }
            
        }
    }
}
