// Stand-in for the FreshMvvm package: the base of page models, bound to its page and told when the page appears.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace FreshMvvm
{
    public class FreshBasePageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler PageWasPopped;

        public Page CurrentPage { get; set; }

        public PageModelCoreMethods CoreMethods { get; set; }

        public string CurrentNavigationServiceName { get; set; }

        public virtual void Init(object initData)
        {
        }

        protected virtual void ViewIsAppearing(object sender, EventArgs e)
        {
        }

        protected virtual void ViewIsDisappearing(object sender, EventArgs e)
        {
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void WirePageEvents(Page page)
        {
            page.Appearing += (sender, e) => ViewIsAppearing(sender, e);
            page.Disappearing += (sender, e) => ViewIsDisappearing(sender, e);
        }

        internal void RaisePageWasPopped()
        {
            PageWasPopped?.Invoke(this, EventArgs.Empty);
        }
    }
}
