using System.Linq;
using Xamarin.Forms;

namespace Renlaria.Standard
{
    public static class Helper
    {
        /// <summary>
        /// Moves the grid's ImageButtons to the end of its children, so they are drawn on top of
        /// the rest. Returns true when it moved any.
        /// </summary>
        public static bool SetImageButtonOnTop(ref Grid grid)
        {
            var buttons = grid.Children.OfType<ImageButton>().ToList();
            foreach (var button in buttons)
            {
                grid.Children.Remove(button);
                grid.Children.Add(button);
            }
            return buttons.Count > 0;
        }
    }
}
