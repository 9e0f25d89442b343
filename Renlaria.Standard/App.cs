using Xamarin.Forms;

namespace Renlaria.Standard
{
    /// <summary>
    /// The app starts on MainPage, inside a NavigationPage since MainPage pushes the other pages.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
