/*
 * Starts the app three times to check the first screens. A fresh install shows the introduction
 * while a guest session signs in, and skipping opens the side-menu container. A second fresh
 * install shows the introduction again. A start that is not a fresh install, over the first run's
 * kept app data, goes straight to the container with booking as its first page.
 */
using System.Linq;
using Driven.PageModels;
using Driven.Service;
using FreshMvvm;
using Xamarin.Forms;
using Xunit;

namespace Driven.Tests
{
    public class StartTests
    {
        [Fact]
        public void FreshInstallShowsTheIntroductionThenTheBookingScreenOnAGuestSession()
        {
            using (var host = AppHost.Start())
            {
                host.WaitUntil(() => Xamarin.Forms.Application.Current.MainPage?.BindingContext is IntroductionModel, "the introduction shows");
                var auth = FreshIOC.Container.Resolve<IAuth>();
                // The guest session is awaited separately because sign-in can finish after the
                // introduction appears.
                host.WaitUntil(() => auth.Session != null, "a guest session is signed in");
                Assert.True(auth.Session.IsGuest);
                Assert.True(auth.AuthResponse.Success);
                host.OnMain(() => ((IntroductionModel)Xamarin.Forms.Application.Current.MainPage.BindingContext).SkipCommand.Execute(null));
                host.WaitUntil(() => Xamarin.Forms.Application.Current.MainPage is MasterDetailNavContainer, "skip opens the app");
            }

            // The first run's app data is kept so the third start can reuse it after the second
            // fresh install.
            string kept = AppHost.AppData;
            using (var host = AppHost.Start())
            {
                host.WaitUntil(() => Xamarin.Forms.Application.Current.MainPage?.BindingContext is IntroductionModel, "another fresh install shows the introduction");
            }

            AppHost.UseAppData(kept);
            using (var host = AppHost.Start(freshInstall: false))
            {
                host.WaitUntil(() => Xamarin.Forms.Application.Current.MainPage is MasterDetailNavContainer, "the side-menu container shows");
                host.OnMain(() =>
                {
                    var container = (MasterDetailNavContainer)Xamarin.Forms.Application.Current.MainPage;
                    // The first menu key is the booking page, and the detail shows MainPage.
                    Assert.Equal("Make a Booking", container.Pages.Keys.First());
                    Assert.IsType<Pages.MainPage>(((NavigationPage)container.Detail).CurrentPage);
                });
            }
        }
    }
}
