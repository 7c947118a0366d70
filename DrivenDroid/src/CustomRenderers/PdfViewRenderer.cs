/*
 * Shows a PDF from app-local storage inside a web view by loading a viewer page from the app's
 * assets and passing it the file path. Loading happens when the element is attached with a
 * non-empty Uri and again whenever the Uri property changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Android.Content;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Driven.Controls;
using static Android.OS.Environment;

namespace Driven.Droid.CustomRenderers
{
    public class PdfViewRenderer : Xamarin.Forms.Platform.Android.WebViewRenderer
    {
        private PdfView pdfView;

        public PdfViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                pdfView = e.NewElement as PdfView;

                if (!string.IsNullOrEmpty(pdfView.Uri))
                {
                    LoadFromFileSystem(pdfView.Uri);
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if(e.PropertyName == Driven.Controls.PdfView.UriProperty.PropertyName)
            {
                PdfView pdfView = Element as PdfView;

                if (!string.IsNullOrEmpty(pdfView.Uri))
                {
                    LoadFromFileSystem(pdfView.Uri);
                }
            }
        }

        private void LoadFromFileSystem(string uri)
        {
            // The path is the Personal folder joined with the element's Uri, for example
            // Personal/docs/a.pdf; it is URL-encoded because it travels in the viewer page's file
            // query parameter.
            string fullLocalFileName = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), pdfView.Uri);

            // Lets the asset page read the local file through a file URL.
            Control.Settings.AllowUniversalAccessFromFileURLs = true;
            Control.LoadUrl($"file:///android_asset/pdfjs-1.9.426-dist/web/viewer.html?file={WebUtility.UrlEncode(fullLocalFileName)}");
        }
    }
}
