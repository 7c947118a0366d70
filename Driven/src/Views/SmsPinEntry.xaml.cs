/*
 * Runs a four-box PIN entry. Each box's Text change moves focus forward when it gets filled and
 * back when it is cleared, and each property change rebuilds FullPin from the four boxes in order.
 * Pressing Completed in boxes One to Three moves focus to the next box.
 */
namespace Driven.Views
{
    using System.ComponentModel;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using Driven.Controls;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmsPinEntry : ContentView
    {
        public SmsPinEntry()
        {
            // The boxes One to Four are created here, so the handlers can only be attached after
            // this call.
            this.InitializeComponent();

            this.One.PropertyChanged += this.One_PropertyChanged;
            this.Two.PropertyChanged += this.Two_PropertyChanged;
            this.Three.PropertyChanged += this.Three_PropertyChanged;
            this.Four.PropertyChanged += this.Four_PropertyChanged;
            
            this.One.Completed += this.One_Completed;
            this.Two.Completed += this.Two_Completed;
            this.Three.Completed += this.Three_Completed;
		}

        private void Three_Completed(object sender, System.EventArgs e)
        {
            this.Four.Focus();
        }

        private void Two_Completed(object sender, System.EventArgs e)
        {
            this.Three.Focus();
        }

        private void One_Completed(object sender, System.EventArgs e)
        {
            this.Two.Focus();
        }

        private void ChangeFocus(object control, PropertyChangedEventArgs e, LargeEntry previousControl, LargeEntry nextControl)
        {
            // Only Text changes match either check, and filled or empty cannot both hold, so at
            // most one focus move happens. For example, typing "7" into Two focuses Three, and
            // clearing Two focuses One.
            if (HasBeenFilled(control, e) && (nextControl != null))
                nextControl.Focus();

            if (HasBecomeEmpty(control, e) && (previousControl != null))
                previousControl.Focus();

            // This runs on every property change, not only on Text changes. A null Text adds
            // nothing to the joined string.
            this.FullPin.Text = this.One.Text + this.Two.Text + this.Three.Text + this.Four.Text;
        }

        private bool HasBeenFilled(object sender, PropertyChangedEventArgs e)
        {
            var entry = (Entry)sender;
            return e.PropertyName == "Text" && !string.IsNullOrEmpty(entry.Text);
        }

        private bool HasBecomeEmpty(object sender, PropertyChangedEventArgs e)
        {
            var entry = (Entry)sender;
            return e.PropertyName == "Text" && string.IsNullOrEmpty(entry.Text);
        }

        private void Four_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Four has no next box, so filling it leaves the focus in place.
            this.ChangeFocus(sender, e, this.Three, null);
        }

        private void Three_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ChangeFocus(sender, e, this.Two, this.Four);
        }

        private void Two_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ChangeFocus(sender, e, this.One, this.Three);
        }

        private void One_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ChangeFocus(sender, e, null, this.Two);
        }
    }
}
