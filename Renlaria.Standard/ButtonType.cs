/*
 * Defines two button kinds, back and info, as an enum.
 */
namespace Renlaria.Standard
{
    public enum ButtonType
    {
        Back,
        Info
    }
}
