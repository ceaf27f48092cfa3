using System;
using System.Text.Json.Serialization;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// Information of a cloud services account and the device it is requested for. It is sent
	/// as it is serialized, so the JSON names are the ones the cloud services expect.
	/// </summary>
	public class AccountInformation : ICloneable
	{
		/******************************* PROPERTIES ********************************/

		[JsonPropertyName("mac")]
		public string Mac { get; set; }

		[JsonPropertyName("username")]
		public string User { get; set; }

		[JsonPropertyName("password")]
		public string Password { get; set; }

		[JsonPropertyName("email")]
		public string Email { get; set; }

		[JsonPropertyName("first_name")]
		public string FirstName { get; set; }

		[JsonPropertyName("last_name")]
		public string LastName { get; set; }

		[JsonPropertyName("company")]
		public string Company { get; set; }

		[JsonPropertyName("phone")]
		public string Phone { get; set; }

		/******************************* METHODS ********************************/

		/// <summary>
		/// Returns a copy of this account information.
		/// </summary>
		/// <returns>The copy.</returns>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
