// Stand-in for Telerik UI for Xamarin's primitives, which are not served here: the side drawer and
// the busy indicator, built from Xamarin.Forms views, with only the members this app uses.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    /// <summary>
    /// Shows the main content, and while IsOpen the drawer content beside it, DrawerLength wide.
    /// </summary>
    public class RadSideDrawer : Grid
    {
        private View mainContent;
        private View drawerContent;
        private double drawerLength;
        private bool isOpen;

        public RadSideDrawer()
        {
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        }

        public View MainContent
        {
            get => mainContent;
            set => mainContent = Place(mainContent, value, 1);
        }

        public View DrawerContent
        {
            get => drawerContent;
            set => drawerContent = Place(drawerContent, value, 0);
        }

        public double DrawerLength
        {
            get => drawerLength;
            set { drawerLength = value; Show(); }
        }

        public bool IsOpen
        {
            get => isOpen;
            set { isOpen = value; Show(); }
        }

        private View Place(View old, View value, int column)
        {
            if (old != null)
            {
                Children.Remove(old);
            }
            if (value != null)
            {
                Children.Add(value, column, 0);
            }
            return value;
        }

        private void Show()
        {
            if (drawerContent != null)
            {
                drawerContent.WidthRequest = drawerLength;
                drawerContent.IsVisible = isOpen;
            }
        }
    }

    /// <summary>
    /// Shows a running activity indicator, AnimationContentWidthRequest by
    /// AnimationContentHeightRequest, while IsBusy, and its Content otherwise.
    /// </summary>
    public class RadBusyIndicator : ContentView
    {
        private readonly ActivityIndicator animation = new ActivityIndicator { IsRunning = true };
        private View content;
        private bool isBusy;

        public bool IsBusy
        {
            get => isBusy;
            set { isBusy = value; Show(); }
        }

        public new View Content
        {
            get => content;
            set { content = value; Show(); }
        }

        public double AnimationContentWidthRequest
        {
            get => animation.WidthRequest;
            set => animation.WidthRequest = value;
        }

        public double AnimationContentHeightRequest
        {
            get => animation.HeightRequest;
            set => animation.HeightRequest = value;
        }

        private void Show() => base.Content = isBusy ? animation : content;
    }
}
