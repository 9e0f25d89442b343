/*
 * Shows the current user's bookings in a grid: the constructor loads them through the data layer
 * by the static user id, and any exception is shown in an alert.
 */
using RenlaRia.Datalayer;
using System;
using Telerik.XamarinForms.DataGrid;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlaria.Standard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Mybookings : ContentPage
	{
		public Mybookings ()
		{
			InitializeComponent ();

            // Must follow InitializeComponent, which creates grdbookings that the load fills.
            this.Getmybookings();
           
          }

        private void Getmybookings()
        {
            Datalayer.Datalayer dl = new Datalayer.Datalayer();
            try {

                grdbookings.ItemsSource = dl.Getmybookings(GenericMethods.USER_ID);
            }
            catch (Exception ex)
            {
                this.Alert(ex.Message);
            }

        }
       
        public void Alert(string Message)
        {
            DisplayAlert("", Message, "OK");
        }
    }
}
