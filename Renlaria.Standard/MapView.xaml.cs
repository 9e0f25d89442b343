using System;
using System.Collections.Generic;
using Datalayer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlaria.Standard
{
    /// <summary>
    /// The properties to book, listed in place of a map. Booking one sends the message
    /// "PaymentMethods", on which the platform opens the payment screen.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MapView : ContentPage
	{
		public MapView ()
		{
			InitializeComponent ();

            // Properties are loaded once, at construction.
            this.GetProperties();
		}

        private void GetProperties()
        {
            Datalayer.Datalayer dl = new Datalayer.Datalayer();
            // Any failure from the data layer is shown to the user as an alert.
            try
            {
                lstproperties.ItemsSource = dl.Get_PROPERTIES(new List<AdvanceSearchParameters>());
            }
            catch (Exception ex)
            {
                DisplayAlert("", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Keeps the chosen property and the two dates for the payment screen; with no property
        /// chosen it does nothing.
        /// </summary>
        private void btnbook_Clicked(object sender, EventArgs e)
        {
            if (lstproperties.SelectedItem is PROPERTIES_Model property)
            {
                GenericMethods.PROPERTY_DETAILS = property;
                GenericMethods.BOOKERDETAILS = new BOOKERDETAILS_model
                {
                    ArrivalDate = dtparrival.Date.ToString("yyyy-MM-dd"),
                    DepatureDate = dtpdeparture.Date.ToString("yyyy-MM-dd")
                };
                MessagingCenter.Send(this, "PaymentMethods");
            }
        }
	}
}
