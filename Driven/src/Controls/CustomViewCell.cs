using Xamarin.Forms;

namespace Driven.Controls
{
    /// <summary>
    /// ViewCell whose platform renderer drops the list's selection highlight.
    /// </summary>
    public class CustomViewCell : ViewCell
    {
    }
}
