/*
 * Holds a numeric token of at most six digits and enables activation only at exactly six.
 */
using System;
using System.Text.RegularExpressions;
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils.Validators;

namespace ConnectCoreBLEConfigurator.ViewModels
{
	public class TokenPageViewModel : ViewModelBase
	{
		private string token;
		public string Token
		{
			get
			{
				return this.token;
			}
			set
			{
				// Non-digits are stripped. Past six digits, the middle is cut so the first five
				// and the last digit stay; for example, 1234567 becomes 123457.
				this.token = Regex.Replace(value, "[^\\d]", "");
				if (this.token.Length > 6)
				{
					this.token = this.token.Remove(5, this.token.Length - 6);
				}
				this.RaisePropertyChangedEvent("Token");
				this.RaisePropertyChangedEvent("CanActivate");
			}
		}

		public bool CanActivate
		{
			get
			{
				return Token != null && Token.Length == 6;
			}
		}
		public TokenPageViewModel()
		{
		}
	}
}
