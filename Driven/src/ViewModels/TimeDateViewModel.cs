/*
 * Page model that holds a date and a time as two separately bindable properties. Each setter
 * stores its value and raises change notification under its own property name. The picker command
 * only writes a debug log entry, and nothing here combines DatePart and TimePart.
 */
using System;
using System.Windows.Input;

using Xamarin.Forms;

using Driven.Service;
using Driven.Models;
using Xamarin.Forms.GoogleMaps;
using Rg.Plugins.Popup.Extensions;

namespace Driven.ViewModels
{
    public class TimeDateViewModel : FreshMvvm.FreshBasePageModel
    {
        private DateTime datePart;

        public DateTime DatePart {
            get { return datePart; }
            set { 
                datePart = value;
                RaisePropertyChanged("DatePart");
            }
        }

        private DateTime timePart;

        public DateTime TimePart {
            get { return timePart; }
            set { 
                timePart = value;
                RaisePropertyChanged("TimePart");
            }
        }

        public ICommand OpenDateTimePicker { get; protected set; }
        public ICommand FocusCommand { get; set; }

        public TimeDateViewModel():base()
        {
            // The command is created in the constructor, so bindings get a non-null command as
            // soon as the model exists.
            OpenDateTimePicker = new Command(
                (anObj) =>
                {
                    Logger.Add("x", LogLevel.Debug);
                }
            );
        }
    }
}
