/*
 * Downloads the terms page from ApiConfiguration.TermsUrl when IsAppearing is called, reporting
 * read progress as it goes. It hides page chrome by injecting a stylesheet and exposes the result
 * as an HtmlWebViewSource. Only a 200 OK response produces content; any other status leaves
 * WebViewSource unchanged. Any exception is logged and not rethrown, and IsBusy is cleared in
 * every case.
 */
using System;
using System.Windows.Input;
using FreshMvvm;
using Xamarin.Forms;
using System.Net.Http;
using Driven.Service;
using Driven.ResX;
using System.IO;
using System.Text;
using Driven.Models;

namespace Driven.PageModels
{
    public class LegalModel : FreshBasePageModel
    {
        public ICommand BackButtonCommand { get; protected set; }

        HtmlWebViewSource webViewSource;
        public HtmlWebViewSource WebViewSource
        {
            get { return this.webViewSource; }
            set { this.webViewSource = value; RaisePropertyChanged(nameof(WebViewSource)); }
        }

        bool isBusy;
        public bool IsBusy
        {
            get { return this.isBusy; }
            set { this.isBusy = value; RaisePropertyChanged(nameof(IsBusy)); }
        }

        double loadingProgress;
        public double LoadingProgress
        {
            get { return this.loadingProgress; }
            set { this.loadingProgress = value; RaisePropertyChanged(nameof(LoadingProgress)); }
        }

        Page page;

        public LegalModel()
        {
            BackButtonCommand = new Command(async () =>
            {
                await App.MainNavigationContainer.PopPage(true, true);
            });
        }

        public async void IsAppearing()
        {
            // Progress is set to 0.2 before the request starts.
            LoadingProgress = 0.2;
            IsBusy = true;
            try
            {
                var client = new HttpClient();
                var response = await client.GetAsync(ApiConfiguration.TermsUrl);

                var str = string.Empty;
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    using (var ms = new MemoryStream())
                    {
                        using (var sr = new StreamReader(ms))
                        {
                            using (var httpStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                            {
                                // The stream's reported Length is the denominator for progress.
                                long totalBytes = httpStream.Length;
                                int bufferSize = 1024;
                                int bytesRead = 0;
                                byte[] buffer = new byte[bufferSize];

                                // Reads 1 KB chunks into memory until a read returns 0, updating
                                // progress after each read; for example, 3072 of 10240 bytes gives
                                // 0.3.
                                while (true)
                                {
                                    var bytes = await httpStream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
                                    ms.Write(buffer, 0, bytes);
                                    bytesRead += bytes;

                                    LoadingProgress = (double)bytesRead / (double)totalBytes;
                                    if (bytes == 0)
                                        break;
                                }

                                var allBytes = ms.ToArray();
                                // Decoding happens once the whole body is buffered, so a
                                // multi-byte UTF-8 character split across two chunks is still
                                // decoded intact.
                                str = Encoding.UTF8.GetString(allBytes, 0, allBytes.Length);
                            }
                        }
                    }

                    // The stylesheet goes right after the first "<head>". It hides buttons,
                    // header, footer, the menu bar and call-to-action sections, and removes the
                    // top padding on .main.
                    var StringToFind = "<head>";
                    var indexOfString = str.IndexOf(StringToFind);
                    str = str.Insert(indexOfString + StringToFind.Length, "<style type='text/css'>button { display: none !important; } footer { display: none !important; } header { display: none !important; } div.menu-bar { display: none !important } section.call_to_action { display: none !important } .main { padding-top: 0 !important }</style>");

                    // The base URL with a trailing slash lets relative links and resources in the
                    // HTML resolve against the API host.
                    this.WebViewSource = new HtmlWebViewSource()
                    {
                        Html = str,
                        BaseUrl = ApiConfiguration.BaseUrl + "/"
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            // Reached after success, after a non-OK status and after a logged exception.
            IsBusy = false;
        }

        public void SetPage(Page page)
        {
            this.page = page;
        }
    }
}
