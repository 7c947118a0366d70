/*
 * Drives a popup that lists priced vehicle classes, lets the user pick one, and reports the pick
 * through the VehicleChosen event before closing. Init must receive a VehicleSelectionInit, and
 * SetPage must supply the popup, before IsAppearing or any close command runs. IsAppearing either
 * reuses the response from the init data or calls the booking service through GetPrices, and both
 * paths end in PopulateVehicleOptionModel. That method rebuilds VehiclesAndPrices with exactly one
 * selected item and sets the button text. The two pairs of scroll positions are cross-wired so
 * that scrolling one view moves the other.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using DashboardModels;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using AppResources = Driven.ResX.AppResources;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace Driven.PageModels
{
    public class VehicleSelectionPageModel : FreshBasePageModel
    {
        #region Fields

        /// <summary>
        /// The popup that the choose and back commands close; it stays null until SetPage is
        /// called.
        /// </summary>
        PopupPage page;

        IBooking bookingService;

        /// <summary>
        /// Set in Init and read by IsAppearing and GetPrices, so Init has to run first.
        /// </summary>
        VehicleSelectionInit initialData;

        /// <summary>
        /// The current offset of the first scroll view; its setter copies the value into the second
        /// view's target position.
        /// </summary>
        double scrollViewYCurrentPosition1;

        double scrollViewYSetPosition1;

        /// <summary>
        /// The current offset of the second scroll view; its setter copies the value into the first
        /// view's target position.
        /// </summary>
        double scrollViewYCurrentPosition2;

        double scrollViewYSetPosition2;

        ObservableCollection<VehicleOptionModel> vehiclesAndPrices;

        string chooseVehicleText;

        #endregion Fields

        #region Properties

        public double ScrollViewYCurrentPosition1
        {
            get { return scrollViewYCurrentPosition1; }
            set
            {
                scrollViewYCurrentPosition1 = value;
                // Mirrors the first view's offset onto the second view's target, not its current
                // offset, so this setter never calls back into ScrollViewYCurrentPosition1 itself.
                ScrollViewYSetPosition2 = value;
                RaisePropertyChanged(nameof(ScrollViewYCurrentPosition1));
            }
        }

        public double ScrollViewYSetPosition1
        {
			get { return scrollViewYSetPosition1; }
            set 
            {
				scrollViewYSetPosition1 = value;
				RaisePropertyChanged(nameof(ScrollViewYSetPosition1));
            }
        }

        public double ScrollViewYCurrentPosition2
        {
            get { return scrollViewYCurrentPosition2; }
            set
            {
                scrollViewYCurrentPosition2 = value;
                // Same mirroring in the other direction: for example, scrolling the second view to
                // 240 sets ScrollViewYSetPosition1 to 240.
                ScrollViewYSetPosition1 = value;
                RaisePropertyChanged(nameof(ScrollViewYCurrentPosition2));
            }
        }

        public double ScrollViewYSetPosition2
        {
            get { return scrollViewYSetPosition2; }
            set
            {
                scrollViewYSetPosition2 = value;
                RaisePropertyChanged(nameof(ScrollViewYSetPosition2));
            }
        }

        public ObservableCollection<VehicleOptionModel> VehiclesAndPrices
        {
            get { return vehiclesAndPrices; }
            set
            {
                vehiclesAndPrices = value;
                RaisePropertyChanged(nameof(VehiclesAndPrices));
            }
        }

        public string ChooseVehicleText
        {
            // Upper-cases on every read while the stored text keeps its case; a null value stays
            // null through the ?. operator.
            get { return chooseVehicleText?.ToUpper(); }
            set
            {
                chooseVehicleText = value;
                RaisePropertyChanged(nameof(ChooseVehicleText));
            }
        }

        /// <summary>
        /// Pricing Is Busy
        /// </summary>
        bool pricingIsBusy;

        public bool PricingIsBusy
        {
            get { return pricingIsBusy; }
            set
            {
                pricingIsBusy = value;
                RaisePropertyChanged(nameof(PricingIsBusy));
            }
        }

        int indicatorPosition;

        public int IndicatorPosition
        {
            get { return indicatorPosition; }
            set
            {
                indicatorPosition = value;
                RaisePropertyChanged(nameof(IndicatorPosition));
                // Also raises a change notice under the plain name "ScrollYPosition", so anything
                // bound to that name re-reads when the indicator moves.
                RaisePropertyChanged("ScrollYPosition");
            }
        }

        /// <summary>
        /// The no network.
        /// </summary>
        bool noNetwork;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Driven.PageModels.VehicleSelectionPageModel"/> is no network.
        /// </summary>
        /// <value><c>true</c> if no network; otherwise, <c>false</c>.</value>
        public bool NoNetwork
        {
            get { return noNetwork; }
            set
            {
                noNetwork = value;
                RaisePropertyChanged(nameof(NoNetwork));
            }
        }

        /// <summary>
        /// The no prices found
        /// </summary>
        bool noPricesFound;

        public bool NoPricesFound
        {
            get { return noPricesFound; }
            set
            {
                noPricesFound = value;
                RaisePropertyChanged(nameof(NoPricesFound));
            }
        }

        #endregion Properties

        #region Commands

        public ICommand VehicleOptionSelectedCommand { get; protected set; }

        public ICommand ChooseVehicleCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        public ICommand RetryGetPricesCommand { get; protected set; }

        #endregion

        #region Events

        public event EventHandler<VehicleSelectionEventArgs> VehicleChosen;

        #endregion Events

        #region Constructor(s)

        public VehicleSelectionPageModel(IBooking bookingService)
        {
            this.bookingService = bookingService;

            // Runs on the main thread because it changes IsSelected on items the view is bound to.
            // All items are cleared first, so at most one stays selected.
            VehicleOptionSelectedCommand = new Command<VehicleOptionModel>((VehicleOptionModel vehicle) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    foreach (VehicleOptionModel item in VehiclesAndPrices)
                    {
                        item.IsSelected = false;
                    }

                    // Matches by VehicleClassId rather than by reference, and only the first match
                    // is selected. First throws InvalidOperationException if no item has that id.
                    VehiclesAndPrices.First((VehicleOptionModel v) => v.VehicleClassId == vehicle.VehicleClassId).IsSelected = true;
                    UpdateChooseVehicleButtonText();
                });
            });

            ChooseVehicleCommand = new Command(async () =>
            {
                // Relies on PopulateVehicleOptionModel having left one item selected; First throws
                // InvalidOperationException if none is selected.
                var chosenVehicle = VehiclesAndPrices.First((v) => v.IsSelected);

                if (chosenVehicle.PassengerCanBook == false)
                {
                    // When the passenger cannot normally book this class, a confirmation popup is
                    // shown first. Only its positive action raises VehicleChosen and closes this
                    // popup. Until then nothing is reported.
                    PopupPage alertPopup = App.MainNavigationContainer.ResolvePageModelForPopup<ConfirmationDialogPopupModel>(new ConfirmationDialogPopupModel.Configuration
                    {
                        Title = "VEHICLE TYPE",
                        Text = "Please note that the passenger you are booking this journey for cannot usually book this vehicle type.",
                        PositiveText = "OK",
                        PositiveAction = new Command(async () =>
                        {
                            // Reads the selection again when OK is pressed, so the item reported
                            // is whatever is selected at that moment.
                            VehicleOptionModel vehicle = VehiclesAndPrices.First(v => v.IsSelected);
                            VehicleChosen?.Invoke(this, new VehicleSelectionEventArgs { Vehicle = vehicle });
                            // Closes the vehicle selection popup held in page, after the handlers
                            // have already received the vehicle.
                            await App.MainNavigationContainer.ClosePopup(page, true);
                        })
                    });
                    await App.MainNavigationContainer.PushPopup(alertPopup, App.UsePopupAnimations);
                }
                else
                {
                    // This is the direct path: it takes the same steps as the confirmation's
                    // positive action, but without asking first.
                    VehicleOptionModel vehicle = VehiclesAndPrices.First(v => v.IsSelected);
                    VehicleChosen?.Invoke(this, new VehicleSelectionEventArgs { Vehicle = vehicle });
                    await App.MainNavigationContainer.ClosePopup(page, true);
                }
            });

            RetryGetPricesCommand = new Command(async () =>
            {
                await GetPrices();
            });

            BackButtonCommand = new Command(() =>
            {
                // Closes without raising VehicleChosen, and the close call is not awaited.
                App.MainNavigationContainer.ClosePopup(page, true);
            });
        }

        #endregion Constructor(s)

        #region Page Events

        public override void Init(object initData)
        {
            // Don't like this to be unmanaged but it's initial data more or less and there's no logic associated with it and lifetime is short
            base.Init(initData);
            // The cast throws InvalidCastException for any other type. A null initData leaves
            // initialData null, and IsAppearing then fails when it dereferences it.
            initialData = (VehicleSelectionInit)initData;
        }

        #endregion Page Events

        #region Methods

        /// <summary>
        /// Turns a pricing response into the bound option list. A null response, a null vehicle
        /// list or an empty vehicle list sets NoPricesFound and returns, leaving any earlier
        /// VehiclesAndPrices untouched. Otherwise each vehicle becomes an option whose image name
        /// comes from its class id; for example, class 62 gives "vehicle_image_62.png". Every
        /// option also carries the response Guid.
        /// </summary>
        void PopulateVehicleOptionModel(PricingResponse response)
        {
            if (response == null || response.Vehicles == null || response.Vehicles.Count == 0)
            {
                NoPricesFound = true;
                return;
            }

            NoPricesFound = false;
            // A new collection replaces the old one, so the list never mixes options from two
            // responses.
            VehiclesAndPrices = new ObservableCollection<VehicleOptionModel>();

            foreach (var vehicle in response.Vehicles)
            {
                var vehicleOptionModel = new VehicleOptionModel
                {
                    ImageUri = $"vehicle_image_{vehicle.VehicleClassId}.png",
                    MoreInfo = "",
                    Detail = vehicle,
                    VehicleClassId = vehicle.VehicleClassId,
                    Guid = response.Guid,
                    PassengerCanBook = vehicle.PassengerCanBook
                };

                // Six class ids get names, descriptions, info text, capacities and accent colours.
                // Any other id keeps the empty MoreInfo and no name, so its button text would read
                // "Choose " with nothing after it.
                switch (vehicle.VehicleClassId)
                {
                    case 62:
                        vehicleOptionModel.VehicleName = AppResources.VehicleOptionBusinessStandardName;
                        vehicleOptionModel.VehicleNameSingleLine = AppResources.VehicleOptionBusinessStandardNameOneLine;
                        vehicleOptionModel.VehicleDescription = AppResources.VehicleOptionBusinessStandardCarDesc;
                        vehicleOptionModel.MoreInfo = AppResources.VehicleOptionBusinessStandardInfo;
                        vehicleOptionModel.PassengerCapacity = 4;
                        vehicleOptionModel.LuggageCapacity = 2;
                        vehicleOptionModel.AccentColour = "#0173c7";
                        break;
                    case 310005:
                        vehicleOptionModel.VehicleName = AppResources.VehicleOptionBusinessExecutiveName;
                        vehicleOptionModel.VehicleNameSingleLine = AppResources.VehicleOptionBusinessExecutiveNameOneLine;
                        vehicleOptionModel.VehicleDescription = AppResources.VehicleOptionBusinessExecutiveCarDesc;
                        vehicleOptionModel.MoreInfo = AppResources.VehicleOptionBusinessExecutiveInfo;
                        vehicleOptionModel.PassengerCapacity = 4;
                        vehicleOptionModel.LuggageCapacity = 2;
                        vehicleOptionModel.AccentColour = "#0173c7";
                        break;
                    case 310002:
                        vehicleOptionModel.VehicleName = AppResources.VehicleOptionBusinessMPVName;
                        vehicleOptionModel.VehicleNameSingleLine = AppResources.VehicleOptionBusinessMPVNameOneLine;
                        vehicleOptionModel.VehicleDescription = AppResources.VehicleOptionBusinessMPVCarDesc;
                        vehicleOptionModel.MoreInfo = AppResources.VehicleOptionBusinessMPVInfo;
                        vehicleOptionModel.PassengerCapacity = 6;
                        vehicleOptionModel.LuggageCapacity = 2;
                        vehicleOptionModel.AccentColour = "#0173c7";
                        break;
                    case 370009:
                        vehicleOptionModel.VehicleName = AppResources.VehicleOptionChauffeurEClassName;
                        vehicleOptionModel.VehicleNameSingleLine = AppResources.VehicleOptionChauffeurEClassNameOneLine;
                        vehicleOptionModel.VehicleDescription = AppResources.VehicleOptionChauffeurEClassCarDesc;
                        vehicleOptionModel.MoreInfo = AppResources.VehicleOptionChauffeurEClassInfo;
                        vehicleOptionModel.AccentColour = "#191919";
                        vehicleOptionModel.PassengerCapacity = 4;
                        vehicleOptionModel.LuggageCapacity = 2;
                        break;
                    case 370010:
                        vehicleOptionModel.VehicleName = AppResources.VehicleOptionChauffeurSClassName;
                        vehicleOptionModel.VehicleNameSingleLine = AppResources.VehicleOptionChauffeurSClassNameOneLine;
                        vehicleOptionModel.VehicleDescription = AppResources.VehicleOptionChauffeurSClassCarDesc;
                        vehicleOptionModel.MoreInfo = AppResources.VehicleOptionChauffeurSClassInfo;
                        vehicleOptionModel.AccentColour = "#191919";
                        vehicleOptionModel.PassengerCapacity = 4;
                        vehicleOptionModel.LuggageCapacity = 2;
                        break;
                    case 370011:
                        vehicleOptionModel.VehicleName = AppResources.VehicleOptionChauffeurMPVName;
                        vehicleOptionModel.VehicleNameSingleLine = AppResources.VehicleOptionChauffeurMPVNameOneLine;
                        vehicleOptionModel.VehicleDescription = AppResources.VehicleOptionChauffeurMPVCarDesc;
                        vehicleOptionModel.MoreInfo = AppResources.VehicleOptionChauffeurMPVInfo;
                        vehicleOptionModel.AccentColour = "#191919";
                        vehicleOptionModel.PassengerCapacity = 6;
                        vehicleOptionModel.LuggageCapacity = 2;
                        break;
                }
                VehiclesAndPrices.Add(vehicleOptionModel);
            }

            // Safe from an empty list because of the early return above. Selecting the first
            // option by default gives ChooseVehicleCommand and the button text a selected item.
            VehiclesAndPrices.First().IsSelected = true;
            UpdateChooseVehicleButtonText();
        }

        void UpdateChooseVehicleButtonText()
        {
            // For example, a single-line name of "Saloon" is stored as "Choose Saloon" and shown
            // as "CHOOSE SALOON" by the getter.
            ChooseVehicleText = "Choose " + VehiclesAndPrices.First((v) => v.IsSelected).VehicleNameSingleLine;
        }

        /// <summary>
        /// Reuses the response from the init data only when it exists and its validation shows no
        /// error. Otherwise it fetches prices. A null Validation on a non-null response would throw
        /// here.
        /// </summary>
        public async void IsAppearing()
        {
            // On appearing because we need to wait for a return for chooseVehicleText - otherwise it displays some localised text for a moment followed by english

            if (initialData.Response != null && !initialData.Response.Validation.Error)
            {
                PopulateVehicleOptionModel(initialData.Response);
            }
            else
            {
                await GetPrices();
            }
        }

        /// <summary>
        /// Shared by IsAppearing and RetryGetPricesCommand. It clears both error flags and shows
        /// the busy state for the duration of the call.
        /// </summary>
        async Task GetPrices()
        {
            NoNetwork = false;
            NoPricesFound = false;
            PricingIsBusy = true;
            try
            {
                // Every retry sends the same request from the init data.
                var response = await bookingService.GetPrices(initialData.Request);
                PopulateVehicleOptionModel(response);
            }
            catch (Exception)
            {
                // Any exception counts as a network failure, including one thrown while populating
                // the list. Because the exception is swallowed, the busy flag below is always
                // cleared.
                NoNetwork = true;
            }
            PricingIsBusy = false;
        }

        #endregion Methods

        #region Dependecy Injection

        /// <summary>
        /// Sets the page.
        /// </summary>
        /// <param name="page">Page.</param>
        public void SetPage(PopupPage page)
        {
            // Must be called before any command that closes the popup, since those commands pass
            // this page to ClosePopup.
            this.page = page;
        }

        #endregion Dependecy Injection
    }
}
