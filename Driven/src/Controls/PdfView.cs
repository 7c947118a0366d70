using Xamarin.Forms;

namespace Driven.Controls
{
    /// <summary>
    /// WebView that shows the PDF at Uri, a path relative to the app's personal folder; the
    /// platform renderer loads it into the bundled pdf.js viewer on every Uri change.
    /// </summary>
    public class PdfView : WebView
    {
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(PdfView));

        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }
    }
}
