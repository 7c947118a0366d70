using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.Controls
{
    /// <summary>
    /// ListView that runs ItemTappedCommand with the tapped item and then clears the selection,
    /// so the same row can be tapped again.
    /// </summary>
    public class ListView : Xamarin.Forms.ListView
    {
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create(nameof(ItemTappedCommand), typeof(ICommand), typeof(ListView));

        public ICommand ItemTappedCommand
        {
            get => (ICommand)GetValue(ItemTappedCommandProperty);
            set => SetValue(ItemTappedCommandProperty, value);
        }

        public ListView()
        {
            ItemTapped += (sender, e) =>
            {
                SelectedItem = null;
                if (ItemTappedCommand != null && ItemTappedCommand.CanExecute(e.Item))
                {
                    ItemTappedCommand.Execute(e.Item);
                }
            };
        }
    }
}
