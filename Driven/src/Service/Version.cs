/*
 * Compares the installed app version with the versions the server reports and shows a store-update
 * popup when it is behind. Check sends the device's app version with the Customer device type,
 * then tests it against LatestVersion and MustUpdateToVersion in that order, so MustUpdate
 * overrides HasUpdate. The mandatory popup hides the back button and the optional one shows it.
 * Both popups' positive action opens the platform's store page.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Driven.ApiClient;
using DashboardModels;
using Driven.PageModels;
using Plugin.DeviceInfo;
using Rg.Plugins.Popup.Pages;

namespace Driven.Service
{
	public class Version : IVersion
	{
		private ApiClient.IVersion versionClient;
		private IAuth authService;

		public enum VersionState
		{
			HasUpdate,
			MustUpdate,
			UpToDate
		}

		public Version(ApiClient.IVersion client, IAuth authService)
		{
			this.authService = authService;
			this.versionClient = client;
		}

		/// <summary>
		/// For example, with current 1.2.0, latest 1.3.0 and must-update 1.1.5, only the first test
		/// passes, so the result is HasUpdate.
		/// </summary>
		public async Task<VersionState> Check()
		{
			var currentVersion = CrossDeviceInfo.Current.AppVersion;
			var versionResponse = await this.versionClient.Check(authService, new VersionCheckRequest { Version = currentVersion, DeviceType = DeviceType.Customer });
			var result = VersionState.UpToDate;
			if (this.IsLessThanVersion(currentVersion, versionResponse.LatestVersion))
			{
				result = VersionState.HasUpdate;
			}

			if (this.IsLessThanVersion(currentVersion, versionResponse.MustUpdateToVersion))
			{
				result = VersionState.MustUpdate;
			}

			PopupPage popup = null;
			// ShowBackButton is false here, so the user can only follow the store action.
			if (result == VersionState.MustUpdate)
			{
				popup = App.MainNavigationContainer.ResolvePageModelForPopup<ConfirmationDialogPopupModel>(new ConfirmationDialogPopupModel.Configuration
				{
					Title = "APP UPDATE",
					Text = "We have made an important update, in order to continue using our app you will need to visit the store and update.",
					PositiveText = Device.RuntimePlatform == "Android" ? "PLAY STORE" : "APP STORE",
					PositiveAction = new Command(() =>
					{
						this.OpenPlatformStore();
					}),
					Image = "ic_system_update_alt_black_48",
					ImageTint = "#d42f46",
					ShowBackButton = false
				});

				await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
			}
			else if (result == VersionState.HasUpdate)
			{
				popup = App.MainNavigationContainer.ResolvePageModelForPopup<ConfirmationDialogPopupModel>(new ConfirmationDialogPopupModel.Configuration
				{
					Title = "APP UPDATE",
					Text = "There's an update available, please visit the store and update.",
					PositiveText = Device.RuntimePlatform == "Android" ? "PLAY STORE" : "APP STORE",
					PositiveAction = new Command(() =>
					{
						this.OpenPlatformStore();
					}),
					Image = "ic_system_update_alt_black_48",
					ImageTint = "#d42f46",
					ShowBackButton = true
				});

				await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
			}

			return result;
		}

		/// <summary>
		/// On Android the market: scheme is tried first and the https Play page is opened only if
		/// that throws. iOS opens a web App Store link. Any other platform opens nothing.
		/// </summary>
		private void OpenPlatformStore()
		{
			if (Device.RuntimePlatform == "Android")
			{
				try
				{
					Device.OpenUri(new System.Uri("market://details?id=YOUR_ANDROID_PACKAGE_ID"));
				}
				catch(System.Exception)
				{
					// Market not available fallback
					Device.OpenUri(new System.Uri("https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_ID"));
				}
			}
			else if (Device.RuntimePlatform == "iOS")
			{
				Device.OpenUri(new System.Uri("https://apps.apple.com/us/app/YOUR_APP_NAME/idYOUR_APPLE_APP_ID"));
			}
		}

		/// <summary>
		/// Parses up to three dot-separated numeric parts: missing parts count as 0, extra parts
		/// are ignored, and a non-numeric part such as "2-beta" makes Convert.ToInt32 throw
		/// FormatException. For example, "1.2" against "1.2.1" compares 1,2,0 with 1,2,1 and
		/// returns true.
		/// </summary>
		private bool IsLessThanVersion(string a, string b)
		{
			var versionA = a.Split('.');
			var versionAmajor = 0;
			var versionAminor = 0;
			var versionApatch = 0;

			if (versionA.Length >= 1)
			{
				versionAmajor = System.Convert.ToInt32(versionA[0]);
			}

			if (versionA.Length >= 2)
			{
				versionAminor = System.Convert.ToInt32(versionA[1]);
			}

			if (versionA.Length >= 3)
			{
				versionApatch = System.Convert.ToInt32(versionA[2]);
			}

			var versionB = b.Split('.');
			var versionBmajor = 0;
			var versionBminor = 0;
			var versionBpatch = 0;

			if (versionB.Length >= 1)
			{
				versionBmajor = System.Convert.ToInt32(versionB[0]);
			}

			if (versionB.Length >= 2)
			{
				versionBminor = System.Convert.ToInt32(versionB[1]);
			}

			if (versionB.Length >= 3)
			{
				versionBpatch = System.Convert.ToInt32(versionB[2]);
			}

			// Major, then minor, then patch are compared; the first part that differs decides the
			// result.
			if (versionAmajor < versionBmajor)
			{
				return true;
			}

			if (versionAmajor > versionBmajor)
			{
				return false;
			}

			if (versionAminor < versionBminor)
			{
				return true;
			}

			if (versionAminor > versionBminor)
			{
				return false;
			}

			if (versionApatch < versionBpatch)
			{
				return true;
			}

			// Equal versions are not less than each other, so the result is false.
			return false;
		}

	}
}
