// Stand-in for the FreshMvvm package: the page model's helpers, here the alerts shown on its page.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    public class PageModelCoreMethods
    {
        private readonly Page page;

        public PageModelCoreMethods(Page page, FreshBasePageModel pageModel)
        {
            this.page = page;
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return Device.InvokeOnMainThreadAsync((Func<Task>)(() => page.DisplayAlert(title, message, cancel)));
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            return Device.InvokeOnMainThreadAsync((Func<Task<bool>>)(() => page.DisplayAlert(title, message, accept, cancel)));
        }
    }
}
