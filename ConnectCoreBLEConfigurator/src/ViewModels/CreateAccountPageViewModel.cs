/*
 * Holds the sign-up form for a cloud account and turns it into an AccountInformation for the
 * connected device. Each field setter stores the value and raises change events for the field, its
 * validity flag, its error text where it has one, and CanProvision, so bindings recompute them on
 * every edit. User, Password, Email and Phone are checked by validator objects, the names and
 * company only need non-blank text, and the confirmation must equal the password.
 * GetAccountInformation then reads the fields and strips formatting from the MAC address and the
 * phone number.
 */
using System;
using System.Text.RegularExpressions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using ConnectCoreBLEConfigurator.Utils.Validators;
using Xamarin.Essentials;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	/// <summary>
	/// Form state for creating a cloud account. Each field is null until edited, which hides
	/// validation errors on untouched fields.
	/// </summary>
	public class CreateAccountPageViewModel : DeviceViewModelBase
	{
		/// <summary>
		/// Shown for any non-blank confirmation, whether or not it matches. Blank input gets
		/// ERROR_VALUE_EMPTY instead.
		/// </summary>
		private const string ERROR_CONFIRM_PASSWORD = "Passwords do not match";
		private const string ERROR_VALUE_EMPTY = "Value cannot be empty";

		private string user;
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
				this.RaisePropertyChangedEvent("UserError");
			}
		}
		public bool IsUserValid
		{
			get
			{
				// Null is treated as valid so an untouched field shows no error. CanProvision
				// separately requires every field to be non-null.
				return user == null || userValidator.Validate(user);
			}
		}
		public string UserError
		{
			get
			{
				// Empty or whitespace-only input reports the empty-value message. Otherwise the
				// validator's own description is shown.
				return user == null || user.Trim().Length > 0 ? userValidator.Description : ERROR_VALUE_EMPTY;
			}
		}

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
				// The confirmation's validity depends on the password too, so changing only the
				// password re-evaluates it. For example, a confirmation of "abc" turns invalid
				// once the password becomes "abcd".
				this.RaisePropertyChangedEvent("IsConfirmPasswordValid");
				this.RaisePropertyChangedEvent("CanProvision");
				this.RaisePropertyChangedEvent("PasswordError");
			}
		}

		public bool IsPasswordValid
		{
			get
			{
				return password == null || passwordValidator.Validate(password);
			}
		}
		public string PasswordError
		{
			get
			{
				// A value of "   " trims to length 0 and reports ERROR_VALUE_EMPTY. Any other
				// non-null value returns the validator's description, even when that value is
				// valid.
				return password == null || password.Trim().Length > 0 ? passwordValidator.Description : ERROR_VALUE_EMPTY;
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
				this.RaisePropertyChangedEvent("CanProvision");
				this.RaisePropertyChangedEvent("ConfirmPasswordError");
			}
		}

		public bool IsConfirmPasswordValid
		{
			get
			{
				// Valid needs exact, case-sensitive equality with the password and at least one
				// non-space character. A confirmation of "  " that matches a password of "  " is
				// still invalid.
				return confirmPassword == null || (confirmPassword.Equals(password) && confirmPassword.Trim().Length > 0);
			}
		}

		public string ConfirmPasswordError
		{
			get
			{
				return confirmPassword == null || confirmPassword.Trim().Length > 0 ? ERROR_CONFIRM_PASSWORD : ERROR_VALUE_EMPTY;
			}
		}

		private string email;
		public string Email
		{
			get
			{
				return this.email;
			}
			set
			{
				this.email = value;
				this.RaisePropertyChangedEvent("Email");
				this.RaisePropertyChangedEvent("IsEmailValid");
				this.RaisePropertyChangedEvent("CanProvision");
				this.RaisePropertyChangedEvent("EmailError");
			}
		}
		public bool IsEmailValid
		{
			get
			{
				return email == null || emailValidator.Validate(email);
			}
		}
		public string EmailError
		{
			get
			{
				return email == null || email.Trim().Length > 0 ? emailValidator.Description : ERROR_VALUE_EMPTY;
			}
		}

		private string firstName;
		public string FirstName
		{
			get
			{
				return this.firstName;
			}
			set
			{
				this.firstName = value;
				this.RaisePropertyChangedEvent("FirstName");
				this.RaisePropertyChangedEvent("IsFirstNameValid");
				this.RaisePropertyChangedEvent("CanProvision");
			}
		}

		public bool IsFirstNameValid
		{
			get
			{
				// The names and the company have no validator object and no error-text property.
				// Any text with a non-space character passes.
				return firstName == null || firstName.Trim().Length > 0;
			}
		}

		private string lastName;
		public string LastName
		{
			get
			{
				return this.lastName;
			}
			set
			{
				this.lastName = value;
				this.RaisePropertyChangedEvent("LastName");
				this.RaisePropertyChangedEvent("IsLastNameValid");
				this.RaisePropertyChangedEvent("CanProvision");
			}
		}
		public bool IsLastNameValid
		{
			get
			{
				return lastName == null ||lastName.Trim().Length > 0;
			}
		}

		private string company;
		public string Company
        {
			get
			{
				return this.company;
			}
			set
			{
				this.company = value;
				this.RaisePropertyChangedEvent("Company");
				this.RaisePropertyChangedEvent("IsCompanyValid");
				this.RaisePropertyChangedEvent("CanProvision");
			}
		}

		public bool IsCompanyValid
		{
			get
			{
				return company == null || company.Trim().Length > 0;
			}
		}

		private string phone;
		public string Phone
		{
			get
			{
				return this.phone;
			}
			set
			{
				// Strips every character except digits, spaces and + - . ( ). For example "+1
				// (555) abc-12" becomes "+1 (555) -12". A null value throws here.
				this.phone = Regex.Replace(value, "[^-+. \\d()]", "");
				this.RaisePropertyChangedEvent("Phone");
				this.RaisePropertyChangedEvent("IsPhoneValid");
				this.RaisePropertyChangedEvent("CanProvision");
				this.RaisePropertyChangedEvent("PhoneError");
			}
		}

		public bool IsPhoneValid
		{
			get
			{
				return phone == null || phoneValidator.Validate(phone);
			}
		}

		public string PhoneError
		{
			get
			{
				// The setter has already stripped disallowed characters, so the check sees the
				// cleaned value. Typing "abc" leaves "", which reports ERROR_VALUE_EMPTY.
				return phone == null || phone.Trim().Length > 0 ? phoneValidator.Description : ERROR_VALUE_EMPTY;
			}
		}

		public bool CanProvision
		{
			get
			{
				// Every field has to be entered and valid. The null checks are needed because the
				// validity properties accept null.
				return User != null && Password != null && ConfirmPassword != null && Email != null && FirstName != null && LastName != null && Company != null && Phone != null
					&& IsUserValid && IsPasswordValid && IsConfirmPasswordValid && IsEmailValid && IsFirstNameValid && IsLastNameValid && IsCompanyValid && IsPhoneValid;
			}
		}

		/// <summary>
		/// Field initializers run before the constructor body, so these validators exist before any
		/// setter or getter can use them.
		/// </summary>
		private readonly IValidationRule userValidator = new UserValidator();
		private readonly IValidationRule passwordValidator = new PasswordValidator();
		private readonly IValidationRule emailValidator = new EmailValidator();
		private readonly IValidationRule phoneValidator = new PhoneValidator();

		public CreateAccountPageViewModel(ConnectCoreDevice device) : base(device)
		{
		}

		/// <summary>
		/// The account as the form holds it now.
		/// </summary>
		public AccountInformation CurrentAccount => GetAccountInformation();

		/// <summary>
		/// Expects every field to be filled, as CanProvision requires. A Phone that was never set
		/// is null and throws at the first Replace call. The MAC address is upper-cased and every
		/// MACUtils.MAC_SEPARATOR is removed. The phone loses spaces, '-', '.', '(' and ')' but
		/// keeps '+' and digits, so "+1 (555) 12-34" becomes "+15551234".
		/// </summary>
		public AccountInformation GetAccountInformation()
		{
			return new AccountInformation
			{
				Mac = device.DeviceInformation.MACAddress.ToUpper().Replace(MACUtils.MAC_SEPARATOR.ToString(), ""),
				User = this.User,
				Password = Password,
				Email = Email,
				FirstName = FirstName,
				LastName = LastName,
				Company = Company,
				Phone = Phone.Replace(" ", "").Replace("-", "").Replace(".", "").Replace("(", "").Replace(")", "")
			};
		}
	}
}
