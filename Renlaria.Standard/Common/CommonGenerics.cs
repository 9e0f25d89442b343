/*
 * Keeps app-wide static helpers: a shared selected-booking id and two overloads that each build a
 * Telerik busy indicator, one busy with a black content label and a 100 by 100 animation area, one
 * idle.
 */
using Telerik.XamarinForms.DataGrid;
using Xamarin.Forms;
using Telerik.XamarinForms.Primitives;

namespace Renlaria.Standard.Common
{
    public static class CommonGenerics
	{
        /// <summary>
        /// Shared static value; reads before any assignment give zero.
        /// </summary>
        public static int SELECTED_BOOKING_ID;

        public static void StartBusyIndicator(string Message)
        {
            RadBusyIndicator BI = new RadBusyIndicator
            {
                IsBusy = true,
                Content = new Label() { Text = "This is the content of the RadBusyIndicator control displayed when the indicator is not busy.", TextColor = Color.Black },
                AnimationContentWidthRequest = 100,
                AnimationContentHeightRequest = 100
            };
        }

        public static void StartBusyIndicator()
        {
            RadBusyIndicator BI = new RadBusyIndicator
            {
                IsBusy = false
            };
        }
    }
}
