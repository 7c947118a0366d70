using FreshMvvm;
using System;

namespace Driven
{
    /// <summary>
    /// Maps PageModel types to View types
    /// </summary>
    class PageModelMapper : FreshMvvm.IFreshPageModelMapper
        {
        public string GetPageTypeName(Type pageModelType)
        {
            // Every "Model" is removed, including in the namespace. Driven.PageModels.MenuModel
            // maps to Driven.Pages.Menu.
            return pageModelType.AssemblyQualifiedName.Replace("ViewModel", "View").Replace("Model", "");
        }
    }

    }
