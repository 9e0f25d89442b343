// Stand-in for the ImageCircle plugin, which is not served here: a CircleImage is a plain
// Xamarin.Forms Image (no renderer runs here to clip it to a circle).
using Xamarin.Forms;

namespace ImageCircle.Forms.Plugin.Abstractions
{
    public class CircleImage : Image
    {
    }
}
