/*
 * Backs a page that lists one configuration category's settings and reads them from, or writes
 * them to, the device. The constructor copies the category's settings into an observable
 * collection and listens to each one's property changes, so any edit re-raises CanSaveSettings and
 * CanContinueGS. ReadAllCommand and WriteAllCommand run the category's read and write off the UI
 * thread. While they run, IsBusy (which re-raises all three Can flags) and a loading dialog are
 * set, and a CommunicationException becomes an alert. In the getting-started flow, a successful
 * write of a network interface category is followed by a connectivity check, and only a passing
 * check opens the provisioning page.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ConnectCoreBLEConfigurator.Exceptions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class CategoryPageViewModel : DeviceViewModelBase
	{
		private const string TASK_CHECK_CONNECTIVITY = "Checking device connectivity...";
		private const string TASK_READ_SETTINGS = "Reading settings...";
		private const string TASK_WRITING_SETTINGS = "Writing settings...";

		private const string SETTING_ENABLE = "enable";

		private const string MESSAGE_ERROR_CONNECTIVITY = "Device has not internet access through the configured interface. Please, make sure interface configuration is correct or use another network interface.";
		private const string TITLE_ERROR_READ_SETTINGS = "Error reading settings";
		private const string TITLE_ERROR_CONNECTIVITY = "Connectivity error";
		private const string TITLE_ERROR_WRITE_SETTINGS = "Error saving settings";

		public string CategoryName { get; private set; }

		public bool SettingsInitialized { get; private set; }

		private ObservableCollection<AbstractSetting> settings = new ObservableCollection<AbstractSetting>();
		public ObservableCollection<AbstractSetting> Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				this.settings = value;
				this.RaisePropertyChangedEvent("Settings");
			}
		}

		private bool isBusy;
		public bool IsBusy
		{
			get
			{
				return this.isBusy;
			}
			set
			{
				this.isBusy = value;
				this.RaisePropertyChangedEvent("IsBusy");
				// CanReadSettings, CanSaveSettings and CanContinueGS depend on isBusy, so bindings
				// are notified here along with IsBusy.
				this.RaisePropertyChangedEvent("CanReadSettings");
				this.RaisePropertyChangedEvent("CanSaveSettings");
				this.RaisePropertyChangedEvent("CanContinueGS");
			}
		}

		private bool areSettingsRefreshing;
		public bool AreSettingsRefreshing
		{
			get
			{
				return this.areSettingsRefreshing;
			}
			set
			{
				this.areSettingsRefreshing = value;
				this.RaisePropertyChangedEvent("AreSettingsRefreshing");
			}
		}

		public bool CanReadSettings
		{
			get
			{
				return !this.isBusy;
			}
		}

		/// <summary>
		/// True only when idle, every setting is valid and the category reports a changed setting,
		/// so an unchanged or invalid form cannot be saved.
		/// </summary>
		public bool CanSaveSettings
		{
			get
			{
				return !this.isBusy && this.category.AllSettingsAreValid && this.category.AnySettingChanged;
			}
		}

		/// <summary>
		/// Needs the form to be idle and all settings valid, and the setting labelled enable must
		/// hold true. Changed values are not required, so an already configured interface can
		/// continue without saving.
		/// </summary>
		public bool CanContinueGS
		{
			get
			{
				return !this.isBusy && this.category.AllSettingsAreValid && this.isEnableSettingTrue();
			}
		}

		public ICommand ReadAllCommand
		{
			get;
			private set;
		}

		public ICommand WriteAllCommand
		{
			get;
			private set;
		}

		private readonly ConfigurationCategory category;

		private readonly bool isGettingStarted;

		/// <summary>
		/// isGettingStarted only decides whether WriteSettings checks connectivity and navigates
		/// on. The collection holds the category's own setting objects, so page edits change the
		/// category directly.
		/// </summary>
		public CategoryPageViewModel(ConnectCoreDevice device, ConfigurationCategory category,bool isGettingStarted) : base(device)
		{
			this.Settings = this.settings;
			this.CategoryName = category.Name;
			this.category = category;
			this.isGettingStarted = isGettingStarted;
			this.ReadAllCommand = new Command(RefreshSettings);
			this.WriteAllCommand = new Command(WriteSettings);

			foreach (AbstractSetting setting in category.Settings)
			{
				setting.PropertyChanged += SettingsValidationChanged;
				this.settings.Add(setting);
			}
		}

		private void SettingsValidationChanged(object sender, PropertyChangedEventArgs e)
		{
			this.RaisePropertyChangedEvent("CanSaveSettings");
			this.RaisePropertyChangedEvent("CanContinueGS");
		}
		
		public async void RefreshSettings()
		{
			// Skips re-entry while a read or write is in progress. The flag is set with the check,
			// before Task.Run, so a second quick call cannot pass it.
			if (this.isBusy)
			{
				return;
			}
			this.IsBusy = true;
			await Task.Run(async () =>
			{
				this.ReplaceLoadingDialog(TASK_READ_SETTINGS);
				this.AreSettingsRefreshing = false;
				try
				{ 
					await this.category.ReadSettings();
					this.SettingsInitialized = true;
				}
				catch (CommunicationException ex)
				{
					// Other exception types are not caught here, but the finally block still hides
					// the dialog and clears the busy flag.
					await this.DisplayAlert(TITLE_ERROR_READ_SETTINGS, ex.Message);
				}
				finally
				{
					this.HideLoadingDialog();
					this.AreSettingsRefreshing = false;
					this.IsBusy = false;
				}
			});
		}

		public async void WriteSettings()
		{
			await Task.Run(async () =>
			{
				this.IsBusy = true;
				this.ReplaceLoadingDialog(TASK_WRITING_SETTINGS);
				try
				{
					await this.category.WriteSettings();
					// IsSubclassOf is false for NetworkInterface itself, so only categories of a
					// derived type get the check; outside getting started the write ends here.
					if (this.isGettingStarted && this.category.GetType().IsSubclassOf(typeof(NetworkInterface)))
					{
						this.ReplaceLoadingDialog(TASK_CHECK_CONNECTIVITY);
						// On a failed check the alert is shown and the return still passes through
						// finally, so the user stays on this page with the dialog hidden and the
						// form idle.
						if (!await this.device.ValidateConnectivity(((NetworkInterface)this.category).Interface))
						{
							await DisplayAlert(TITLE_ERROR_CONNECTIVITY, MESSAGE_ERROR_CONNECTIVITY);
							return;
						}
						// Navigation is posted to the main thread because this code runs inside
						// Task.Run.
						Device.BeginInvokeOnMainThread(async () => {
							await Application.Current.MainPage.Navigation.PushAsync(new ProvisionSelectPage(device, isGettingStarted));
						});
					}
				}
				catch (CommunicationException ex)
				{
					await this.DisplayAlert(TITLE_ERROR_WRITE_SETTINGS, ex.Message);
				}
				finally
				{
					this.HideLoadingDialog();
					this.IsBusy = false;
				}
			});
		}

		/// <summary>
		/// The page showing this view model.
		/// </summary>
		public CategoryPage CategoryPage { get; set; }

		/// <summary>
		/// Closes the popups left open over the page.
		/// </summary>
		public async void ClosePopup()
		{
			if (PopupNavigation.Instance.PopupStack.Count > 0)
				await PopupNavigation.Instance.PopAllAsync();
		}

		/// <summary>
		/// The page is shown for the first time: every value it shows is read again.
		/// </summary>
		public void CategoryPageLoaded()
		{
			// Raising Settings makes bindings re-read the whole list before the button states are
			// refreshed.
			this.RaisePropertyChangedEvent("Settings");
			CategoryContentPageLoaded();
		}

		/// <summary>
		/// The page is shown again: the states of its buttons are read again.
		/// </summary>
		public void CategoryContentPageLoaded()
		{
			this.RaisePropertyChangedEvent("CanSaveSettings");
			this.RaisePropertyChangedEvent("CanContinueGS");
		}

		/// <summary>
		/// Returns the value of the first setting labelled exactly enable, lowercased before
		/// bool.Parse; false when no such setting exists. Text that bool.Parse cannot read throws
		/// FormatException.
		/// </summary>
		private bool isEnableSettingTrue()
		{
			foreach (AbstractSetting setting in category.Settings)
			{
				if (setting.Label.Equals(SETTING_ENABLE))
					return bool.Parse(setting.Value.ToLower());
			}
			return false;
		}
	}
}
