// Stand-in for the FreshMvvm package: builds a page for a page model through the mapper and binds them together.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xamarin.Forms;

namespace FreshMvvm
{
    public interface IFreshPageModelMapper
    {
        string GetPageTypeName(Type pageModelType);
    }

    public static class FreshPageModelResolver
    {
        public static IFreshPageModelMapper PageModelMapper { get; set; }

        public static Page ResolvePageModel<T>() where T : FreshBasePageModel
        {
            return ResolvePageModel<T>(null);
        }

        public static Page ResolvePageModel<T>(object initData) where T : FreshBasePageModel
        {
            var model = FreshIOC.Container.Resolve<T>();
            var pageTypeName = PageModelMapper.GetPageTypeName(typeof(T));
            var pageType = Type.GetType(pageTypeName);
            if (pageType == null)
            {
                throw new InvalidOperationException("No page type " + pageTypeName + " for " + typeof(T).FullName);
            }
            Page page;
            try
            {
                // The page is built with its parameterless constructor here, while FreshMvvm
                // resolves it from the IoC container.
                page = (Page)Activator.CreateInstance(pageType);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            // Init runs here before CurrentPage and CoreMethods are set, while FreshMvvm sets both
            // first.
            model.Init(initData);
            model.CurrentPage = page;
            model.CoreMethods = new PageModelCoreMethods(page, model);
            page.BindingContext = model;
            model.WirePageEvents(page);
            return page;
        }
    }

    public static class FreshPageModelExtensions
    {
        public static FreshBasePageModel GetModel(this Page page)
        {
            return page.BindingContext as FreshBasePageModel;
        }

        public static void NotifyAllChildrenPopped(this NavigationPage navigationPage)
        {
            foreach (var page in navigationPage.Navigation.NavigationStack)
            {
                page.GetModel()?.RaisePageWasPopped();
            }
        }
    }
}
