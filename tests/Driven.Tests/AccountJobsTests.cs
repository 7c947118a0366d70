/*
 * End-to-end tests that start the app through AppHost against a DashboardApi server, then drive
 * page models on the UI thread with host.OnMain and poll for results with host.WaitUntil. The
 * static helpers below reach the live menu, booking screen, auth service, top popup and top modal
 * page, and each helper is only meaningful once the host has opened that part of the app. Several
 * tests start their own server and change its State before the app starts, so the app meets those
 * settings on its first requests. Dispose resets the shared alert answerer and popup stack between
 * tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using DashboardApi;
using Driven.PageModels;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Driven.Tests
{
    /// <summary>
    /// The account, menu and app-level jobs, from the start through MainActivity against the server.
    /// </summary>
    public class AccountJobsTests : IDisposable
    {
        /// <summary>
        /// Copied from AppHost so every test signs in with the same seeded account that
        /// AppHost.StartReturning(Email) stores.
        /// </summary>
        private const string Email = AppHost.Email, Password = AppHost.Password;

        /// <summary>
        /// xUnit calls this after each test. It clears the static alert answerer and pops every
        /// popup without animation, waiting on the task, so the next test starts with an empty
        /// popup stack.
        /// </summary>
        public void Dispose()
        {
            FormsAppCompatActivity.AlertAnswerer = null;
            PopupNavigation.Instance.PopAllAsync(false).Wait();
        }

        /// <summary>
        /// Only valid after the app has opened: the casts throw if the master is not a
        /// NavigationPage or its page is not bound to a MenuModel.
        /// </summary>
        private static MenuModel Menu => (MenuModel)((NavigationPage)App.MainNavigationContainer.Master).CurrentPage.BindingContext;

        private static MainPageModel Booking => AppHost.Booking;
        private static IAuth Auth => FreshIOC.Container.Resolve<IAuth>();

        /// <summary>
        /// Returns the top popup's model only when it is of type T, and null otherwise, so
        /// WaitUntil can poll it while the popup is still being pushed.
        /// </summary>
        private static T Popup<T>() where T : class => PopupNavigation.Instance.PopupStack.LastOrDefault()?.BindingContext as T;

        /// <summary>
        /// Yields the visible page of the last modal when it is wrapped in a NavigationPage, and
        /// null when no modal is open, which the menu tests use to detect closing.
        /// </summary>
        private static Page TopModal => Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() is NavigationPage nav ? nav.CurrentPage : null;

        /// <summary>
        /// Messages of every alert recorded so far. Tests call ClearDialogs first so only the
        /// answer under test is compared.
        /// </summary>
        private static string[] Alerts => FormsAppCompatActivity.Alerts.Select(a => a.Message).ToArray();

        private static void WaitSignedIn(AppHost host, string fullName)
        {
            // Both views are checked because the menu and the booking screen each load the
            // profile, and either can lag behind the other.
            host.WaitUntil(() => Menu.ClientProfile?.FullName == fullName && Booking.FullClientProfile?.Profile.FullName == fullName, "the menu and the booking screen show " + fullName);
        }

        /// <summary>Opens the login popup from the booking screen and its e-mail and password step.</summary>
        private static LoginNowPageModel OpenLogin(AppHost host)
        {
            // Any session, guest or signed in, is awaited before the booking command is used. Each
            // popup is then awaited before it is resolved, because popups are pushed
            // asynchronously.
            host.WaitUntil(() => Auth.Session != null, "a session is signed in");
            host.OnMain(() => Booking.OpenPassengerPaymentCommand.Execute(null));
            host.WaitUntil(() => Popup<LoginPageModel>() != null, "the login popup opens");
            host.OnMain(() => Popup<LoginPageModel>().LoginNowCommand.Execute(null));
            host.WaitUntil(() => Popup<LoginNowPageModel>() != null, "the e-mail and password step opens");
            return host.OnMain(() => Popup<LoginNowPageModel>());
        }

        [Fact]
        public void IntroductionStepsOrSkipsIntoTheApp()
        {
            // In a host from AppHost.Start the introduction is the first page shown.
            using (var host = AppHost.Start())
            {
                host.WaitUntil(() => Application.Current.MainPage?.BindingContext is IntroductionModel, "the introduction shows");
                var intro = host.OnMain(() => (IntroductionModel)Application.Current.MainPage.BindingContext);
                // Each Next press advances Position by one, traced as 1, 2, 3. After the third
                // press the button reads Get started, and the fourth press opens the app and
                // records the getting_started setting.
                for (int step = 1; step <= 3; step++)
                {
                    host.WaitUntil(() => intro.NextButtonEnabled, "Next is enabled");
                    host.OnMain(() => intro.NextButtonCommand.Execute(null));
                    Assert.Equal(step, intro.Position);
                }
                Assert.Equal(AppResources.IntroductionGetStarted, intro.NextButtonText);
                host.WaitUntil(() => intro.NextButtonEnabled, "Get started is enabled");
                host.OnMain(() => intro.NextButtonCommand.Execute(null));
                host.WaitUntil(() => Application.Current.MainPage is MasterDetailNavContainer, "the app opens");
                Assert.True(DependencyService.Get<Platform.ISettings>().CheckIfSettingExists("getting_started"));
            }

            // A second host shows the introduction again, and Skip goes straight to the main
            // container without stepping through.
            using (var host = AppHost.Start())
            {
                host.WaitUntil(() => Application.Current.MainPage?.BindingContext is IntroductionModel, "the introduction shows");
                host.OnMain(() => ((IntroductionModel)Application.Current.MainPage.BindingContext).SkipCommand.Execute(null));
                host.WaitUntil(() => Application.Current.MainPage is MasterDetailNavContainer, "skip opens the app");
            }
        }

        [Fact]
        public void AStoredLoginSignsInAtStartAndARefusedOneIsCleared()
        {
            // The stored login is signed in at start, so the menu carries the signed-in entries,
            // including projects, and the passenger cache is filled.
            using (var host = AppHost.StartReturning(Email))
            {
                WaitSignedIn(host, "Jane Doe");
                host.OnMain(() =>
                {
                    Assert.Equal("Example Ltd", Menu.ClientProfile.CompanyName);
                    Assert.Equal(new[] { "Make a Booking", "Manage Bookings", "Manage Projects", "Contact Us", "Legal" }, Menu.PageNames);
                    Assert.False(Auth.Session.IsGuest);
                    Assert.NotEmpty(FreshIOC.Container.Resolve<IProfile>().GetCachedPassengers());
                });
            }

            // Port 0 lets the OS pick a free port. Changing the account's password on the server
            // makes the stored login wrong, so the app must drop it and show the guest menu.
            var server = DashboardApi.Server.Start(0);
            server.State.FindAccount(Email).Password = "changed elsewhere";
            using (var host = AppHost.StartReturning(Email, server: server))
            {
                host.WaitUntil(() => CredentialStorage.CheckForStoredLogin() == null, "the refused login is cleared");
                Assert.False(Auth.HasLoginCredentials);
                host.OnMain(() => Assert.Equal(new[] { "Make a Booking", "Contact Us", "Legal" }, Menu.PageNames));
            }
        }

        [Fact]
        public void TheShippedVersionIsUpToDateANewerOneOffersTheUpdateAndAMustUpdateOneHasNoWayBack()
        {
            using (var host = AppHost.StartReturning())
            {
                // Check runs on the UI thread and returns a task whose Result blocks the test
                // thread. With the server's settings left unchanged, version 1.0 is up to date and
                // no popup appears.
                var state = host.OnMain(() => FreshIOC.Container.Resolve<IVersion>().Check()).Result;
                Assert.Equal(Service.Version.VersionState.UpToDate, state);
                host.OnMain(() => Assert.Equal("1.0", Menu.AppVersion));
                Assert.Empty(PopupNavigation.Instance.PopupStack);
            }

            var server = DashboardApi.Server.Start(0);
            // A newer latest version offers the update as a popup that can be dismissed, shown by
            // its back button.
            server.State.Settings.LatestVersion = "1.1";
            using (var host = AppHost.StartReturning(server: server))
            {
                host.WaitUntil(() => Popup<ConfirmationDialogPopupModel>() != null, "the update popup opens");
                var update = host.OnMain(() => Popup<ConfirmationDialogPopupModel>());
                Assert.Equal("APP UPDATE", update.Config.Title);
                Assert.True(update.Config.ShowBackButton);
                host.OnMain(() => update.BackButtonCommand.Execute(null));
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "back closes the update popup");
            }

            server = DashboardApi.Server.Start(0);
            // A must-update version above 1.0 shows the popup without a back button. A background
            // tap leaves it on the stack, so the app can't be reached.
            server.State.Settings.MustUpdateVersion = "1.0.1";
            using (var host = AppHost.StartReturning(server: server))
            {
                host.WaitUntil(() => Popup<ConfirmationDialogPopupModel>() != null, "the update popup opens");
                var popup = host.OnMain(() => PopupNavigation.Instance.PopupStack.Last());
                Assert.False(((ConfirmationDialogPopupModel)popup.BindingContext).Config.ShowBackButton);
                host.OnMain(() => popup.SendBackgroundClicked());
                host.OnMain(() => Assert.Contains(popup, PopupNavigation.Instance.PopupStack));
            }
        }

        [Fact]
        public void AServerFailingThePinningCheckGetsTheConnectionWarningOnceAndNoRequests()
        {
            string pfx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pfx");
            using (var key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                File.WriteAllBytes(pfx, request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)).Export(X509ContentType.Pfx));
            }
            // Kestrel reads its default certificate path from this variable. It is cleared in the
            // finally block so servers started later in the run don't pick up the same
            // certificate.
            Environment.SetEnvironmentVariable("Kestrel__Certificates__Default__Path", pfx);
            RunningServer server;
            try
            {
                server = DashboardApi.Server.Start("https://127.0.0.1:0", null);
            }
            finally
            {
                Environment.SetEnvironmentVariable("Kestrel__Certificates__Default__Path", null);
            }

            // The app's pinning check rejects this certificate, so the warning shows. A further
            // request is then triggered through GetMyLocation, and after a one-second pause
            // exactly one warning must remain and no session may exist.
            using (var host = AppHost.StartReturning(server: server))
            {
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Any(p => p is Pages.ConnectionWarningPopup), "the connection warning shows");
                host.OnMain(() => Booking.GetMyLocationCommand.Execute(null));
                System.Threading.Thread.Sleep(1000);
                host.OnMain(() =>
                {
                    Assert.Single(PopupNavigation.Instance.PopupStack, p => p is Pages.ConnectionWarningPopup);
                    Assert.Null(Auth.Session);
                });
            }
        }

        [Fact]
        public void TheMenuListsEntriesByLoginAndProjectPermissionAndEachOpensItsPage()
        {
            using (var host = AppHost.StartReturning())
            {
                // A guest session gets only the three public entries and no profile.
                host.WaitUntil(() => Auth.Session != null, "a guest session is signed in");
                host.OnMain(() =>
                {
                    Assert.Equal(new[] { "Make a Booking", "Contact Us", "Legal" }, Menu.PageNames);
                    Assert.Null(Menu.ClientProfile);
                });
            }

            var server = DashboardApi.Server.Start(0);
            // With the project permission off, the signed-in menu drops Manage Projects and keeps
            // Manage Bookings.
            server.State.FindAccount(Email).CanSeeProjects = false;
            using (var host = AppHost.StartReturning(Email, server: server))
            {
                WaitSignedIn(host, "Jane Doe");
                host.OnMain(() => Assert.Equal(new[] { "Make a Booking", "Manage Bookings", "Contact Us", "Legal" }, Menu.PageNames));
            }

            using (var host = AppHost.StartReturning(Email))
            {
                WaitSignedIn(host, "Jane Doe");
                // Pairs each menu entry with the modal page it must open. Each page is closed and
                // awaited before the next entry, so TopModal always reflects the current entry.
                var opens = new (string Entry, Type Page)[]
                {
                    ("Manage Bookings", typeof(Pages.ViewBookings)), ("Manage Projects", typeof(Pages.Projects)),
                    ("Contact Us", typeof(Pages.ContactPage)), ("Legal", typeof(Pages.Legal))
                };
                foreach (var open in opens)
                {
                    host.OnMain(() => Menu.MenuItemSelectedCommand.Execute(open.Entry));
                    host.WaitUntil(() => TopModal?.GetType() == open.Page, open.Entry + " opens");
                    host.OnMain(() => App.MainNavigationContainer.PopPage(true));
                    host.WaitUntil(() => TopModal == null, open.Entry + " closes");
                }
                // Make a Booking opens no modal. Instead the detail is swapped to the container's
                // stored booking page.
                host.OnMain(() => Menu.MenuItemSelectedCommand.Execute("Make a Booking"));
                host.WaitUntil(() => App.MainNavigationContainer.Detail == App.MainNavigationContainer.Pages["Make a Booking"], "the booking screen shows");
            }
        }

        [Fact]
        public void ContactUsCallsAndEmailsTheOffice()
        {
            // The contact commands report their device intents as console lines, so console output
            // is captured. It is wrapped in a synchronized writer in case writes come from other
            // threads, and restored in finally so later tests' output isn't captured.
            var console = Console.Out;
            var output = new StringWriter();
            using (var host = AppHost.StartReturning())
            {
                host.OnMain(() => Menu.MenuItemSelectedCommand.Execute("Contact Us"));
                host.WaitUntil(() => TopModal is Pages.ContactPage, "the contact page opens");
                var contact = host.OnMain(() => (ContactPageModel)TopModal.BindingContext);
                Console.SetOut(TextWriter.Synchronized(output));
                try
                {
                    host.OnMain(() => contact.CallUKOfficeNumberCommand.Execute(null));
                    host.OnMain(() => contact.EmailUKOfficeCommand.Execute(null));
                }
                finally
                {
                    Console.SetOut(console);
                }
                Assert.Contains("[device] intent android.intent.action.VIEW tel:+15550100000", output.ToString());
                Assert.Contains("[device] intent android.intent.action.VIEW mailto:office@company.example", output.ToString());
                // Back must close the modal, leaving no top modal page.
                host.OnMain(() => contact.BackButtonCommand.Execute(null));
                host.WaitUntil(() => TopModal == null, "the contact page closes");
            }
        }

        [Fact]
        public void LegalShowsTheServersTermsWithoutTheSiteChrome()
        {
            using (var host = AppHost.StartReturning())
            {
                host.OnMain(() => Menu.MenuItemSelectedCommand.Execute("Legal"));
                // Waits for both the page and a non-null WebViewSource, since the source is set
                // only after the terms arrive from the server.
                host.WaitUntil(() => TopModal is Pages.Legal && ((LegalModel)TopModal.BindingContext).WebViewSource != null, "the terms load");
                host.OnMain(() =>
                {
                    var legal = (LegalModel)TopModal.BindingContext;
                    // The served terms keep their heading, and the model injects a style that
                    // hides the site header. IsBusy must be cleared once loading ends.
                    Assert.Contains("<h1>Terms and conditions</h1>", legal.WebViewSource.Html);
                    Assert.Contains("header { display: none !important; }", legal.WebViewSource.Html);
                    Assert.False(legal.IsBusy);
                });
            }
        }

        [Fact]
        public void LoginFromTheBookingScreenStoresTheLoginAndShowsTheProfile()
        {
            using (var host = AppHost.StartReturning())
            {
                var login = OpenLogin(host);
                // Fields and command run in one UI-thread call, so the command sees both values
                // set.
                host.OnMain(() =>
                {
                    login.EmailAddress = Email;
                    login.Password = Password;
                    login.LoginNowCommand.Execute(null);
                });
                WaitSignedIn(host, "Jane Doe");
                host.OnMain(() =>
                {
                    Assert.Empty(PopupNavigation.Instance.PopupStack);
                    Assert.Equal("Example Ltd", Menu.ClientProfile.CompanyName);
                    Assert.Contains("Manage Projects", Menu.PageNames);
                    // A successful login stores its credentials, closes every popup and gives a
                    // non-guest session.
                    Assert.Equal(Email, CredentialStorage.CheckForStoredLogin().Email);
                    Assert.False(Auth.Session.IsGuest);
                });
            }
        }

        [Fact]
        public void LoginAnswersEmptyFieldsWrongDetailsALockOutAndNoNetwork()
        {
            using (var host = AppHost.StartReturning())
            {
                var login = OpenLogin(host);
                // Each case gives e-mail, password and the one alert expected. The tests cover an
                // empty password, a wrong one, a locked account and an unreachable server.
                foreach (var (email, password, expected) in new[]
                {
                    (Email, "", AppResources.LoginFailed),
                    (Email, "wrong", AppResources.LoginFailed),
                    ("locked@example.com", Password, AppResources.LoginLockedOut),
                    (Email, Password + "unreachable", AppResources.NetworkErrorText)
                })
                {
                    // For the network case the API base URL is pointed at a local address the test
                    // expects nothing to answer. Every other case uses the host's server, with the
                    // trailing slash trimmed.
                    ApiConfiguration.BaseUrl = expected == AppResources.NetworkErrorText ? "http://127.0.0.1:9" : host.Server.BaseUrl.TrimEnd('/');
                    // Clears earlier alerts so the assertion sees only this attempt's answer.
                    FormsAppCompatActivity.ClearDialogs();
                    host.OnMain(() =>
                    {
                        login.EmailAddress = email;
                        login.Password = password;
                        login.LoginNowCommand.Execute(null);
                    });
                    // Waits for both an alert and the end of loading, so the next case doesn't
                    // start while this request is still running.
                    host.WaitUntil(() => Alerts.Length > 0 && !login.IsLoading, "the login is answered");
                    Assert.Equal(new[] { expected }, Alerts);
                }
                // Restores the server address, or the guest request below would also fail.
                ApiConfiguration.BaseUrl = host.Server.BaseUrl.TrimEnd('/');
                host.OnMain(() =>
                {
                    // Failed logins keep the same login popup open, store nothing and show no
                    // profile.
                    Assert.Same(login, Popup<LoginNowPageModel>());
                    Assert.Null(CredentialStorage.CheckForStoredLogin());
                    Assert.Null(Menu.ClientProfile);
                    login.BackButtonCommand.Execute(null);
                });
                // A reverse-geocode call after the failures shows the guest session still works.
                // Result blocks on the task started on the UI thread.
                var address = host.OnMain(() => FreshIOC.Container.Resolve<IAddress>().ReverseGeocode(new DashboardModels.Location { Latitude = 51.5074m, Longitude = -0.1278m })).Result;
                Assert.NotNull(address);
                Assert.True(Auth.Session.IsGuest);
            }
        }

        /// <summary>
        /// Reached through the login popup's register command, so it waits for a session as
        /// OpenLogin does.
        /// </summary>
        private static RegistrationPageModel OpenRegistration(AppHost host)
        {
            var login = OpenLogin(host);
            host.OnMain(() => login.RegisterCommand.Execute(null));
            host.WaitUntil(() => Popup<RegistrationPageModel>() != null, "registration opens");
            return host.OnMain(() => Popup<RegistrationPageModel>());
        }

        [Fact]
        public void GuestRegistrationVerifiesTheMobileBySmsAndSignsIn()
        {
            using (var host = AppHost.StartReturning())
            {
                var registration = OpenRegistration(host);
                host.OnMain(() =>
                {
                    registration.NewCustomerCommand.Execute(null);
                    // The local number is rewritten on continue: the leading 0 becomes +44 and the
                    // space is kept, so 07700 900123 turns into +447700 900123.
                    registration.NewCustomerMobileNumber = "07700 900123";
                    registration.NewCustomerPageOneContinueCommand.Execute(null);
                });
                host.WaitUntil(() => registration.NewCustomerPageNumber == 2, "the PIN step shows");
                Assert.Equal("+447700 900123", registration.NewCustomerMobileNumber);
                // Reads the PIN from the server's log, where the number appears without spaces.
                // Last takes the newest matching line if several were sent.
                string pin = host.Server.State.LogLines.Select(l => Regex.Match(l, @"SMS to \+447700900123: PIN (\d+)")).Last(m => m.Success).Groups[1].Value;
                host.OnMain(() =>
                {
                    registration.SmsPinText = pin;
                    registration.NewCustomerPageTwoContinueCommand.Execute(null);
                });
                host.WaitUntil(() => registration.NewCustomerPageNumber == 3, "the details step shows");
                host.OnMain(() =>
                {
                    registration.GuestComplete.FirstName = "Sam";
                    registration.GuestComplete.SecondName = "Guest";
                    registration.GuestComplete.Email = "sam@example.com";
                    // Password and confirmation are set to the same value so the details step
                    // accepts them.
                    registration.GuestComplete.Password = registration.ConfirmPassword = "Secret123!";
                    registration.NewCustomerPageThreeContinueCommand.Execute(null);
                });
                WaitSignedIn(host, "Sam Guest");
                // The server account is created with the password typed in the details step.
                Assert.Equal("Secret123!", host.Server.State.FindAccount("sam@example.com").Password);
                host.OnMain(() =>
                {
                    Assert.Empty(PopupNavigation.Instance.PopupStack);
                    // A new guest account gets Manage Bookings but not Manage Projects.
                    Assert.Equal(new[] { "Make a Booking", "Manage Bookings", "Contact Us", "Legal" }, Menu.PageNames);
                    Assert.Equal("sam@example.com", CredentialStorage.CheckForStoredLogin().Email);
                });
            }
        }

        [Fact]
        public void CorporateRegistrationVerifiesTheAccountAndSignsIn()
        {
            using (var host = AppHost.StartReturning())
            {
                var registration = OpenRegistration(host);
                host.OnMain(() =>
                {
                    registration.CorporateCustomerCommand.Execute(null);
                    // Account number plus e-mail verify the corporate account. The server then
                    // fills the details step, checked here through the first name.
                    registration.CorporateVerifyAccount.AccountNumber = "ACME100";
                    registration.CorporateVerifyAccount.Email = "alex.green@acme.example";
                    registration.CorporatePageOneContinueCommand.Execute(null);
                });
                host.WaitUntil(() => registration.CorporatePageNumber == 2, "the details step shows");
                host.OnMain(() =>
                {
                    Assert.Equal("Alex", registration.CorporateComplete.FirstName);
                    registration.CorporateComplete.Password = registration.ConfirmPassword = "Secret123!";
                    registration.CorporatePageTwoContinueCommand.Execute(null);
                });
                WaitSignedIn(host, "Alex Green");
                Assert.Equal("Secret123!", host.Server.State.FindAccount("alex.green@acme.example").Password);
                host.OnMain(() =>
                {
                    Assert.Empty(PopupNavigation.Instance.PopupStack);
                    // The profile carries the corporate account's company, and the menu includes
                    // projects.
                    Assert.Equal("Acme Events Ltd", Menu.ClientProfile.CompanyName);
                    Assert.Contains("Manage Projects", Menu.PageNames);
                });
            }
        }

        [Fact]
        public void ForgotPasswordSendsTheResetLink()
        {
            using (var host = AppHost.StartReturning())
            {
                var login = OpenLogin(host);
                host.OnMain(() => login.ForgotPasswordCommand.Execute(null));
                host.WaitUntil(() => Popup<ForgotPasswordPageModel>() != null, "the forgotten-password popup opens");
                var forgot = host.OnMain(() => Popup<ForgotPasswordPageModel>());
                host.OnMain(() =>
                {
                    forgot.EmailAddress = Email;
                    forgot.SubmitEmailAddressCommand.Execute(null);
                });
                // Waits for the server's reset record. The logged e-mail must contain a deep link
                // ending in that record's Guid, and Single requires exactly one reset.
                host.WaitUntil(() => host.Server.State.PasswordResets.Any(r => r.Email == Email), "the reset is requested");
                Assert.True(forgot.HasSubmitted);
                Assert.Contains(host.Server.State.LogLines, l => l.Contains("driven://resetpassword/" + host.Server.State.PasswordResets.Single().Guid));
                host.OnMain(() => forgot.BackButtonCommand.Execute(null));
                // Back returns to the same login popup instance rather than a new one.
                host.WaitUntil(() => Popup<LoginNowPageModel>() == login, "back returns to the login");
            }
        }

        [Fact]
        public void TheEmailedLinkOpensTheResetWhichSetsThePasswordAndSignsIn()
        {
            var server = DashboardApi.Server.Start(0);
            // The reset is seeded with an expiry one hour ahead and is opened by starting the app
            // with its deep link.
            var reset = new PasswordReset { Guid = Guid.NewGuid(), Email = Email, Expires = DateTime.Now.AddHours(1) };
            server.State.PasswordResets.Add(reset);
            using (var host = AppHost.StartReturning(server: server, uri: "driven://resetpassword/" + reset.Guid))
            {
                host.WaitUntil(() => Popup<ResetPasswordPageModel>() != null, "the reset popup opens");
                var model = host.OnMain(() => Popup<ResetPasswordPageModel>());
                FormsAppCompatActivity.ClearDialogs();
                host.OnMain(() =>
                {
                    model.EmailAddress = Email;
                    model.NewPassword = "NewSecret1!";
                    // The confirmation differs on purpose. The first submit must only alert and
                    // leave the server password unchanged.
                    model.NewPasswordConfirm = "NewSecret2!";
                    model.SubmitPasswordResetCommand.Execute(null);
                });
                host.WaitUntil(() => Alerts.Length > 0, "the mismatch is answered");
                Assert.Equal(new[] { AppResources.RegistrationPasswordDoesNotMatch }, Alerts);
                Assert.Equal(Password, server.State.FindAccount(Email).Password);
                host.OnMain(() =>
                {
                    // With matching fields the server password changes, the stored login takes the
                    // new password and the app signs in.
                    model.NewPasswordConfirm = "NewSecret1!";
                    model.SubmitPasswordResetCommand.Execute(null);
                });
                WaitSignedIn(host, "Jane Doe");
                Assert.Equal("NewSecret1!", server.State.FindAccount(Email).Password);
                Assert.Equal("NewSecret1!", CredentialStorage.CheckForStoredLogin().Password);
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "the reset popup closes");
            }
        }

        [Fact]
        public void LogoutReturnsToAGuestAndForgetsTheLogin()
        {
            using (var host = AppHost.StartReturning(Email))
            {
                WaitSignedIn(host, "Jane Doe");
                // The answerer accepts only the logout confirmation alert by returning true for
                // its message.
                FormsAppCompatActivity.AlertAnswerer = a => a.Message == AppResources.LogoutConfirmation;
                host.OnMain(() => Menu.LogoutCommand.Execute(null));
                // Logout is done once the profile is cleared in both views and a guest session
                // replaces the signed-in one.
                host.WaitUntil(() => Menu.ClientProfile == null && Booking.FullClientProfile == null && Auth.Session?.IsGuest == true, "a guest session takes over");
                host.OnMain(() => Assert.Equal(new[] { "Make a Booking", "Contact Us", "Legal" }, Menu.PageNames));
                Assert.Null(CredentialStorage.CheckForStoredLogin());
                Assert.False(Auth.HasLoginCredentials);

                // Asking for a forced profile load as a guest yields null and keeps the guest
                // session.
                Assert.Null(host.OnMain(() => FreshIOC.Container.Resolve<IProfile>().GetProfile(true)).Result);
                Assert.True(Auth.Session.IsGuest);
            }
        }

        [Fact]
        public void AnExpiredRefreshTokenIsRenewedWithTheAccessTokenAndTheCallRetried()
        {
            var server = DashboardApi.Server.Start(0);
            // A refresh lifetime of 0 minutes issues an already expired refresh token. The pause
            // puts it clearly in the past.
            server.State.Settings.RefreshTokenMinutes = 0;
            using (var host = AppHost.StartReturning(server: server))
            {
                host.WaitUntil(() => Auth.Session != null, "a guest session is signed in");
                System.Threading.Thread.Sleep(1000);
                string access = Auth.AuthResponse.Auth, expired = Auth.AuthResponse.Refresh;
                // Restored to 60 minutes so the renewal issues a refresh token that is still
                // valid.
                server.State.Settings.RefreshTokenMinutes = 60;

                var address = host.OnMain(() => FreshIOC.Container.Resolve<IAddress>().ReverseGeocode(new DashboardModels.Location { Latitude = 51.52m, Longitude = -0.1m })).Result;

                Assert.NotNull(address);
                // After the geocode call succeeds, the access token is unchanged and a new refresh
                // token replaced the expired one.
                Assert.Equal(access, Auth.AuthResponse.Auth);
                Assert.NotEqual(expired, Auth.AuthResponse.Refresh);
            }
        }
    }
}
