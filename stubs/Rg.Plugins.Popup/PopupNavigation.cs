// Stand-in for the Rg.Plugins.Popup package: the stack of open popups and the navigation extensions over it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);

        Task PopAllAsync(bool animate = true);

        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation : IPopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigation();

        private readonly List<PopupPage> stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (stack)
                {
                    return stack.ToList();
                }
            }
        }

        /// <summary>
        /// The animate argument is ignored and nothing is shown; pushing a page that is already on
        /// the stack does nothing here, while the package throws InvalidOperationException.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            return Device.InvokeOnMainThreadAsync(() =>
            {
                lock (stack)
                {
                    if (stack.Contains(page))
                    {
                        return;
                    }
                    stack.Add(page);
                }
                if (page.Parent == null)
                {
                    page.Parent = Application.Current;
                }
                page.SendAppearing();
            });
        }

        public Task PopAsync(bool animate = true)
        {
            var top = PopupStack.LastOrDefault();
            return top == null ? Task.CompletedTask : RemovePageAsync(top, animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            foreach (var page in PopupStack.Reverse())
            {
                await RemovePageAsync(page, animate);
            }
        }

        /// <summary>
        /// Removing a page that is not on the stack does nothing here, while the package throws
        /// InvalidOperationException.
        /// </summary>
        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            return Device.InvokeOnMainThreadAsync(() =>
            {
                lock (stack)
                {
                    if (!stack.Remove(page))
                    {
                        return;
                    }
                }
                page.SendDisappearing();
                if (page.Parent == Application.Current)
                {
                    page.Parent = null;
                }
            });
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PopAllPopupAsync(this INavigation navigation, bool animate = true)
        {
            return PopupNavigation.Instance.PopAllAsync(animate);
        }

        public static Task RemovePopupPageAsync(this INavigation navigation, PopupPage page, bool animate = true)
        {
            return PopupNavigation.Instance.RemovePageAsync(page, animate);
        }
    }
}
