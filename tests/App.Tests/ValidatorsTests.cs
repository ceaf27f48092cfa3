/*
 * Pins down the accept and refuse cases of each validator, one value per Validate call.
 */
using ConnectCoreBLEConfigurator.Utils.Validators;
using Xunit;

namespace App.Tests
{
	public class ValidatorsTests
	{
		/// <summary>
		/// Two- and three-letter top-level domains pass, while a six-letter one such as museum
		/// fails, as does an address with no domain at all.
		/// </summary>
		[Theory]
		[InlineData("john.doe@example.com", true)]
		[InlineData("john-doe@mail.example.org", true)]
		[InlineData("john.doe@example", false)]
		[InlineData("john.doe@example.museum", false)]
		[InlineData("", false)]
		[InlineData(null, false)]
		public void EmailRule(string value, bool valid)
		{
			Assert.Equal(valid, new EmailValidator().Validate(value));
		}

		[Theory]
		[InlineData("00:04:f3:11:22:33", true)]
		[InlineData("00:04:F3:11:22", false)]
		[InlineData("00-04-F3-11-22-33", false)]
		[InlineData("00:04:G3:11:22:33", false)]
		[InlineData(null, false)]
		public void MACRule(string value, bool valid)
		{
			Assert.Equal(valid, new MACValidator().Validate(value));
		}

		/// <summary>
		/// Seven characters are too few and eight are enough. Each refused value of that length
		/// lacks an upper-case letter, a lower-case letter or a digit.
		/// </summary>
		[Theory]
		[InlineData("Passw0rd", true)]
		[InlineData("Pass0rd", false)]
		[InlineData("password0", false)]
		[InlineData("PASSWORD0", false)]
		[InlineData("Password", false)]
		[InlineData("", false)]
		public void PasswordRule(string value, bool valid)
		{
			Assert.Equal(valid, new PasswordValidator().Validate(value));
		}

		/// <summary>
		/// A number with a + country code, or one with a parenthesised area code, passes. A prefix
		/// before the parentheses, an extra group or only five digits fails.
		/// </summary>
		[Theory]
		[InlineData("+34 612345678", true)]
		[InlineData("(555) 123-4567", true)]
		[InlineData("12345", false)]
		[InlineData("+34 612345678 999", false)]
		[InlineData("99 (555) 123-4567", false)]
		[InlineData("", false)]
		public void PhoneRule(string value, bool valid)
		{
			Assert.Equal(valid, new PhoneValidator().Validate(value));
		}

		[Theory]
		[InlineData("john_doe-1.2", true)]
		[InlineData("john doe", false)]
		[InlineData("john@doe", false)]
		[InlineData("", false)]
		public void UserRule(string value, bool valid)
		{
			Assert.Equal(valid, new UserValidator().Validate(value));
		}

		/// <summary>
		/// The length is counted after trimming, so " abc " counts 3 and "  ab  " counts 2. Null
		/// fails even with a minimum of 0.
		/// </summary>
		[Theory]
		[InlineData(" abc ", 3, true)]
		[InlineData("  ab  ", 3, false)]
		[InlineData("", 0, true)]
		[InlineData(null, 0, false)]
		public void TextLengthRule(string value, int minimum, bool valid)
		{
			Assert.Equal(valid, new TextLengthValidator(minimum).Validate(value));
		}
	}
}
