/*
 * Xamarin.Forms page with no logic of its own; its UI comes entirely from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlaria.Standard
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class aboutus : ContentPage
	{
		public aboutus ()
		{
			InitializeComponent ();
		}

		
	}
}
