/*
 * Ad kinds: Text is 0, the default, and Image is 1.
 */
namespace MvcShop.Models
{
    public enum AdType
    {
        Text = 0,
        Image
    }
}
