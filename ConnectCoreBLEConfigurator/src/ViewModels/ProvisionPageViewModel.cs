/*
 * Collects the device MAC, user, password and DRM server choice for provisioning, and turns them
 * into DRMCredentials. Each setter re-raises its validity flag and CanProvision. The MAC starts
 * from the device's information, and the server starts from the default server's URL.
 */
using System;
using System.Collections.Generic;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;
using ConnectCoreBLEConfigurator.Utils.Validators;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class ProvisionPageViewModel : DeviceViewModelBase
	{
		private string user;
		private string password;
		private string drmServerURL = DRMServer.DEFAULT_SERVER.URL;
		private string deviceMAC;

		private readonly IValidationRule macValidator = new MACValidator();

		public string DeviceMAC
		{
			get
			{
				return deviceMAC;
			}
			set
			{
				this.deviceMAC = value;
				this.RaisePropertyChangedEvent("DeviceMAC");
				this.RaisePropertyChangedEvent("IsDeviceMACValid");
				this.RaisePropertyChangedEvent("CanProvision");
			}
		}

		public bool IsDeviceMACValid
		{
			get
			{
				// null counts as valid, so an untouched field shows no error; any other value must
				// pass MACValidator, whose Description is the error text.
				return deviceMAC == null || macValidator.Validate(deviceMAC);
			}
		}

		public string DeviceMACValidationError
		{
			get
			{
				return macValidator.Description;
			}
		}

		public string User
		{
			get
			{
				return this.user;
			}
			set
			{
				this.user = value;
				this.RaisePropertyChangedEvent("User");
				this.RaisePropertyChangedEvent("IsUserValid");
				this.RaisePropertyChangedEvent("CanProvision");
			}
		}

		/// <summary>
		/// The text is trimmed, so whitespace alone is invalid; the password check follows the same
		/// rule.
		/// </summary>
		public bool IsUserValid
		{
			get
			{
				return user == null || user.Trim().Length > 0;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
				this.RaisePropertyChangedEvent("Password");
				this.RaisePropertyChangedEvent("IsPasswordValid");
				this.RaisePropertyChangedEvent("CanProvision");
			}
		}

		public bool IsPasswordValid
		{
			get
			{
				return password == null || password.Trim().Length > 0;
			}
		}

		public IList<string> DRMServerDisplayValues
		{
			get
			{
				// A new list is built from the dictionary's values on every get.
				return new List<string>(DRMServer.Dictionary.Values);
			}
		}

		public string DRMServerValue
		{
			get
			{
				return drmServerURL;
			}
			set
			{
				this.drmServerURL = value;
				this.RaisePropertyChangedEvent("DRMServerValue");
			}
		}
		
		public bool CanProvision
		{
			get
			{
				// The non-null checks are needed because a null user or password counts as valid.
				// A fresh page therefore stays disabled until both fields are typed.
				return DeviceMAC != null && User != null && Password != null && IsDeviceMACValid && IsUserValid && IsPasswordValid;
			}
		}

		public ProvisionPageViewModel(ConnectCoreDevice device) : base(device)
		{
			this.DeviceMAC = device.DeviceInformation.MACAddress;
		}
		
		public DRMCredentials GetDRMCredentials()
		{
			// The selected server value is mapped back to a server through GetFromURL.
			return new DRMCredentials(ConnectCoreBLEConfigurator.Models.DRMServer.GetFromURL(this.DRMServerValue), User, Password);
		}
	}
}
