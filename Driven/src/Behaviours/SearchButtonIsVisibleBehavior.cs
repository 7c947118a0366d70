/*
 * Keeps a SearchButton's visibility in step with its tap command. Binding-context changes and the
 * command's CanExecuteChanged both call Update, which re-tracks the command if it changed and then
 * recomputes IsVisible.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Driven.Views;
using Xamarin.Forms;

namespace Driven.Behaviours
{
    /// <summary>
    /// Shows the search button only while the command of its tap gesture can run.
    /// </summary>
    public class SearchButtonIsVisibleBehavior : Behavior<SearchButton>
    {
        private SearchButton button;
        private ICommand command;

        protected override void OnAttachedTo(SearchButton bindable)
        {
            base.OnAttachedTo(bindable);
            button = bindable;
            bindable.BindingContextChanged += OnChanged;
            Update();
        }

        protected override void OnDetachingFrom(SearchButton bindable)
        {
            bindable.BindingContextChanged -= OnChanged;
            Track(null);
            button = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnChanged(object sender, EventArgs e)
        {
            Update();
        }

        /// <summary>
        /// Unsubscribes the previous command before subscribing the new one, so at most one command
        /// feeds this behaviour.
        /// </summary>
        private void Track(ICommand newCommand)
        {
            if (command != null)
                command.CanExecuteChanged -= OnChanged;
            command = newCommand;
            if (command != null)
                command.CanExecuteChanged += OnChanged;
        }

        private void Update()
        {
            var tap = button?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (tap?.Command != command)
                Track(tap?.Command);
            // command is non-null only after Track took it from tap, so tap is set whenever
            // CanExecute runs; no tap or no command hides the button.
            if (button != null)
                button.IsVisible = command != null && command.CanExecute(tap.CommandParameter);
        }
    }
}
