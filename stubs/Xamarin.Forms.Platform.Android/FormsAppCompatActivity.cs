// Stand-in for Xamarin.Forms.Platform.Android: FormsAppCompatActivity, which runs a Forms Application in an activity; pages are not drawn, but they are made platform-enabled, get Appearing/Disappearing as Android's renderers send them, and alerts are shown (logged) and answered.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        const int KeptDialogs = 100;
        static readonly List<AlertArguments> alerts = new List<AlertArguments>();
        static readonly List<ActionSheetArguments> actionSheets = new List<ActionSheetArguments>();

        Application application;
        Handler handler;
        bool paused;
        readonly List<Page> modals = new List<Page>();
        readonly HashSet<Page> shown = new HashSet<Page>();
        readonly HashSet<Page> tracked = new HashSet<Page>();

        // How the user answers an alert (true = accept); by default the cancel button is pressed.
        public static Func<AlertArguments, bool> AlertAnswerer { get; set; }

        // Which button the user presses on an action sheet; by default cancel.
        public static Func<ActionSheetArguments, string> ActionSheetAnswerer { get; set; }

        // The alerts and action sheets shown so far (the last 100), oldest first.
        public static IReadOnlyList<AlertArguments> Alerts
        {
            get
            {
                lock (alerts)
                    return alerts.ToArray();
            }
        }

        public static IReadOnlyList<ActionSheetArguments> ActionSheets
        {
            get
            {
                lock (actionSheets)
                    return actionSheets.ToArray();
            }
        }

        public static void ClearDialogs()
        {
            lock (alerts)
                alerts.Clear();
            lock (actionSheets)
                actionSheets.Clear();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            handler = new Handler(Looper.MainLooper);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, OnActionSheet);
        }

        protected void LoadApplication(Application application)
        {
            if (this.application != null)
                throw new InvalidOperationException("An application is already loaded in this activity.");
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.Current = application;
            application.PropertyChanging += OnApplicationPropertyChanging;
            application.PropertyChanged += OnApplicationPropertyChanged;
            application.ModalPushed += OnModalPushed;
            application.ModalPopped += OnModalPopped;
            application.PageAppearing += OnPageAppearing;
            application.SendStart();
            Appear(application.MainPage);
        }

        protected override void OnPause()
        {
            base.OnPause();
            paused = true;
            application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (paused)
                application?.SendResume();
            paused = false;
        }

        protected override void OnDestroy()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            if (application != null)
            {
                application.PropertyChanging -= OnApplicationPropertyChanging;
                application.PropertyChanged -= OnApplicationPropertyChanged;
                application.ModalPushed -= OnModalPushed;
                application.ModalPopped -= OnModalPopped;
                application.PageAppearing -= OnPageAppearing;
            }
            base.OnDestroy();
        }

        // The dialog is answered on a later turn of the main looper, as a tap would be.
        void OnAlert(Page sender, AlertArguments arguments)
        {
            if (!IsShownHere(sender))
                return;
            Keep(alerts, arguments);
            // Written to the console only; Android's activity shows an AlertDialog and waits for a
            // real tap.
            Console.WriteLine($"[alert] {arguments.Title}: {arguments.Message}");
            handler.Post(() => arguments.Result.TrySetResult(arguments.Accept != null && (AlertAnswerer?.Invoke(arguments) ?? false)));
        }

        void OnActionSheet(Page sender, ActionSheetArguments arguments)
        {
            if (!IsShownHere(sender))
                return;
            Keep(actionSheets, arguments);
            // Logged the same way, where Android's activity shows a dialog listing the buttons.
            Console.WriteLine($"[action sheet] {arguments.Title}: {string.Join(", ", arguments.Buttons ?? Enumerable.Empty<string>())}");
            handler.Post(() => arguments.Result.TrySetResult(ActionSheetAnswerer == null ? arguments.Cancel : ActionSheetAnswerer(arguments)));
        }

        // A page of another activity's application is not shown here.
        bool IsShownHere(Page page)
        {
            Element element = page;
            while (element != null && !(element is Application))
                element = element.Parent;
            return application != null && (element == null || element == application);
        }

        static void Keep<T>(List<T> list, T item)
        {
            lock (list)
            {
                list.Add(item);
                if (list.Count > KeptDialogs)
                    list.RemoveAt(0);
            }
        }

        Page TopPage => modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;

        void OnApplicationPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
            {
                Disappear(TopPage);
                modals.Clear();
            }
        }

        void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
                Appear(application.MainPage);
        }

        void OnModalPushed(object sender, ModalPushedEventArgs e)
        {
            Disappear(TopPage);
            modals.Add(e.Modal);
            Appear(e.Modal);
        }

        void OnModalPopped(object sender, ModalPoppedEventArgs e)
        {
            modals.Remove(e.Modal);
            Disappear(e.Modal);
            Appear(TopPage);
        }

        // Any page that appears has a renderer, popups included.
        void OnPageAppearing(object sender, Page page) => page.IsPlatformEnabled = true;

        // A shown page has appeared and not disappeared since; containers pass both on to the pages they show.
        void Appear(Page page)
        {
            if (page == null || shown.Contains(page))
                return;
            Attach(page);
            shown.Add(page);
            page.SendAppearing();
            if (page is IPageContainer<Page> container)
                Appear(container.CurrentPage);
            if (page is FlyoutPage flyoutPage)
            {
                Appear(flyoutPage.Flyout);
                Appear(flyoutPage.Detail);
            }
        }

        void Disappear(Page page)
        {
            if (page == null || !shown.Remove(page))
                return;
            page.SendDisappearing();
            if (page is IPageContainer<Page> container)
                Disappear(container.CurrentPage);
            if (page is FlyoutPage flyoutPage)
            {
                Disappear(flyoutPage.Flyout);
                Disappear(flyoutPage.Detail);
            }
        }

        // Enables the page and the pages it shows, and follows the navigation of containers.
        void Attach(Page page)
        {
            if (page == null)
                return;
            page.IsPlatformEnabled = true;
            if (tracked.Add(page))
            {
                if (page is NavigationPage navigationPage)
                {
                    navigationPage.Pushed += OnPushed;
                    navigationPage.Popped += OnPopped;
                    navigationPage.PoppedToRoot += OnPoppedToRoot;
                }
                else if (page is FlyoutPage flyoutPage)
                {
                    flyoutPage.PropertyChanging += OnFlyoutPageChanging;
                    flyoutPage.PropertyChanged += OnFlyoutPageChanged;
                }
            }
            if (page is IPageContainer<Page> container)
                Attach(container.CurrentPage);
        }

        void OnPushed(object sender, NavigationEventArgs e)
        {
            var navigationPage = (NavigationPage)sender;
            if (!shown.Contains(navigationPage))
                return;
            foreach (var page in navigationPage.Pages.Where(p => p != e.Page).ToList())
                Disappear(page);
            Appear(e.Page);
        }

        void OnPopped(object sender, NavigationEventArgs e)
        {
            Disappear(e.Page);
            if (shown.Contains((Page)sender))
                Appear(((NavigationPage)sender).CurrentPage);
        }

        void OnPoppedToRoot(object sender, NavigationEventArgs e)
        {
            foreach (var page in ((PoppedToRootEventArgs)e).PoppedPages)
                Disappear(page);
            if (shown.Contains((Page)sender))
                Appear(((NavigationPage)sender).CurrentPage);
        }

        static bool IsFlyoutChild(string propertyName) => propertyName == nameof(FlyoutPage.Detail) || propertyName == nameof(FlyoutPage.Flyout);

        void OnFlyoutPageChanging(object sender, PropertyChangingEventArgs e)
        {
            var flyoutPage = (FlyoutPage)sender;
            if (shown.Contains(flyoutPage) && IsFlyoutChild(e.PropertyName))
                Disappear(e.PropertyName == nameof(FlyoutPage.Detail) ? flyoutPage.Detail : flyoutPage.Flyout);
        }

        void OnFlyoutPageChanged(object sender, PropertyChangedEventArgs e)
        {
            var flyoutPage = (FlyoutPage)sender;
            if (shown.Contains(flyoutPage) && IsFlyoutChild(e.PropertyName))
                Appear(e.PropertyName == nameof(FlyoutPage.Detail) ? flyoutPage.Detail : flyoutPage.Flyout);
        }
    }
}
