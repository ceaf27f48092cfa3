/*
 * Validates a new password and its confirmation for a form. Each setter re-raises every derived
 * property that reads its field, so error text and the button state follow typing. Password's
 * setter also re-raises IsConfirmPasswordValid, because the confirmation is compared against it.
 */
using System;
using Xamarin.Essentials;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class ChangeBTPasswordPageViewModel : DeviceViewModelBase
	{
		private const string ERROR_CONFIRM_PASSWORD = "Passwords do not match";
		private const string ERROR_VALUE_EMPTY = "Value cannot be empty";

		private string password;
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
				this.RaisePropertyChangedEvent("IsConfirmPasswordValid");
				this.RaisePropertyChangedEvent("CanChangePassword");
				this.RaisePropertyChangedEvent("PasswordError");
			}
		}

		/// <summary>
		/// null means the field was never touched and shows no error; an empty string is invalid,
		/// but spaces alone pass since this text is not trimmed.
		/// </summary>
		public bool IsPasswordValid
		{
			get
			{
				return password == null || password.Length > 0;
			}
		}

		public string PasswordError
		{
			get
			{
				return ERROR_VALUE_EMPTY;
			}
		}

		private string confirmPassword;
		public string ConfirmPassword
		{
			get
			{
				return this.confirmPassword;
			}
			set
			{
				this.confirmPassword = value;
				this.RaisePropertyChangedEvent("ConfirmPassword");
				this.RaisePropertyChangedEvent("IsConfirmPasswordValid");
				this.RaisePropertyChangedEvent("CanChangePassword");
				this.RaisePropertyChangedEvent("ConfirmPasswordError");
			}
		}

		public bool IsConfirmPasswordValid
		{
			get
			{
				return confirmPassword == null || (confirmPassword.Equals(password) && confirmPassword.Trim().Length > 0);
			}
		}

		public string ConfirmPasswordError
		{
			get
			{
				// An empty or whitespace-only confirmation reports the empty message; anything
				// else, including null, reports the mismatch message.
				return confirmPassword == null || confirmPassword.Trim().Length > 0 ? ERROR_CONFIRM_PASSWORD : ERROR_VALUE_EMPTY;
			}
		}

		public bool CanChangePassword
		{
			get
			{
				// The null checks stop a fresh form, where both fields count as valid, from
				// enabling the change.
				return Password != null && ConfirmPassword != null && IsPasswordValid && IsConfirmPasswordValid;
			}
		}

		public ChangeBTPasswordPageViewModel(ConnectCoreBLEConfigurator.Models.ConnectCoreDevice device)
			: base(device)
		{
		}
	}
}
