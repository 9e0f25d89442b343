/*
 * Code-behind for the Contactus page, which only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlaria.Standard
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Contactus : ContentPage
	{
		public Contactus ()
		{
			InitializeComponent ();
		}
	}
}
