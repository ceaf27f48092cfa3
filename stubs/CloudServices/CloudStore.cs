// Stand-in for the cloud services server and the remote manager server (not reachable here): the
// store behind the endpoints, kept in memory: accounts, their activation and tokens, devices and
// their owners. Tokens are "sent by SMS" as one file per message in the SMS folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;

namespace CloudServices
{
	/// <summary>
	/// Answer of a store operation: HTTP status, body text and, for a redirect, the path it points to.
	/// </summary>
	public class Reply
	{
		public int Status { get; }
		public string Text { get; }
		public string Location { get; }

		public Reply(int status, string text, string location = null)
		{
			Status = status;
			Text = text;
			Location = location;
		}
	}

	/// <summary>
	/// A cloud account. Its user and password are also the login of the remote manager.
	/// </summary>
	public class Account
	{
		public string User;
		public string Password;
		public string Phone;
		public bool Active;
		/// <summary>
		/// Last token sent and not used yet; only this one activates the account.
		/// </summary>
		public string Token;
		/// <summary>
		/// Device to provision in the account once it is activated.
		/// </summary>
		public string PendingMac;
	}

	/// <summary>
	/// The in-memory store of the cloud stand-in.
	/// </summary>
	public class CloudStore
	{
		/// <summary>
		/// Path of the token endpoint, where registering a device for a not activated account redirects.
		/// </summary>
		public const string TOKEN_PATH = "/ws/token";

		/// <summary>
		/// Device ID of the remote manager: 00000000-00000000-AABBCCFF-FFDDEEFF for the MAC AABBCCDDEEFF.
		/// </summary>
		private static readonly Regex DEVICE_ID = new Regex("^00000000-00000000-([0-9A-F]{6})FF-FF([0-9A-F]{6})$");
		private static readonly Regex MAC = new Regex("^[0-9A-F]{12}$");

		private readonly object sync = new object();
		private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
		// Device key (MAC without separators) -> owner's user.
		private readonly Dictionary<string, string> owners = new Dictionary<string, string>();
		private readonly string smsFolder;
		private int messageCount;

		/// <summary>
		/// Creates an empty store that writes its text messages into the given folder.
		/// </summary>
		/// <param name="smsFolder">The SMS folder.</param>
		public CloudStore(string smsFolder)
		{
			this.smsFolder = smsFolder;
			Directory.CreateDirectory(smsFolder);
		}

		/// <summary>
		/// Creates a not activated account for the given device and sends it an activation token.
		/// An account that exists, is not activated and has the same password is redirected to the
		/// token endpoint.
		/// </summary>
		public Reply CreateAccount(Account account)
		{
			string mac = NormalizeMAC(account.PendingMac);
			if (string.IsNullOrWhiteSpace(account.User) || string.IsNullOrEmpty(account.Password) || string.IsNullOrWhiteSpace(account.Phone))
				return new Reply(400, "User name, password and phone number are required.");
			if (mac == null)
				return new Reply(400, "Invalid MAC address.");
			lock (sync)
			{
				if (accounts.TryGetValue(account.User, out Account existing))
				{
					if (!existing.Active && existing.Password == account.Password)
					{
						existing.PendingMac = mac;
						return new Reply(302, "Account not activated.", TOKEN_PATH);
					}
					return new Reply(409, "User name already in use.");
				}
				if (owners.ContainsKey(mac))
					return new Reply(409, "The device is already provisioned in an account.");
				account.PendingMac = mac;
				account.Active = false;
				accounts[account.User] = account;
				SendToken(account);
				return new Reply(201, "Account created. Activation token sent.");
			}
		}

		/// <summary>
		/// Sends a new activation token to the phone of a not activated account.
		/// </summary>
		public Reply RequestToken(string user, string mac)
		{
			lock (sync)
			{
				if (user == null || !accounts.TryGetValue(user, out Account account))
					return new Reply(404, "Unknown account.");
				if (account.Active)
					return new Reply(400, "The account is already activated.");
				account.PendingMac = NormalizeMAC(mac) ?? account.PendingMac;
				SendToken(account);
				return new Reply(200, "Activation token sent.");
			}
		}

		/// <summary>
		/// Activates an account with the last token sent to it and provisions its device.
		/// </summary>
		public Reply ActivateAccount(string user, string mac, string token)
		{
			lock (sync)
			{
				if (user == null || !accounts.TryGetValue(user, out Account account))
					return new Reply(404, "Unknown account.");
				if (account.Active)
					return new Reply(400, "The account is already activated.");
				if (account.Token == null || token != account.Token)
					return new Reply(400, "Invalid activation token.");
				account.Active = true;
				account.Token = null;
				mac = NormalizeMAC(mac) ?? account.PendingMac;
				account.PendingMac = null;
				if (mac == null)
					return new Reply(200, "Account activated.");
				if (owners.TryGetValue(mac, out string owner) && !owner.Equals(account.User, StringComparison.OrdinalIgnoreCase))
					return new Reply(409, "Account activated, but the device is already provisioned in another account.");
				owners[mac] = account.User;
				return new Reply(200, "Account activated and device provisioned.");
			}
		}

		/// <summary>
		/// Tells whether the device is free or provisioned in an account.
		/// </summary>
		public Reply DeviceStatus(string mac)
		{
			mac = NormalizeMAC(mac);
			if (mac == null)
				return new Reply(400, "Invalid MAC address.");
			lock (sync)
			{
				return new Reply(200, owners.ContainsKey(mac) ? "provisioned" : "free");
			}
		}

		/// <summary>
		/// Provisions the device in the account with the given credentials. A not activated
		/// account is redirected to the token endpoint.
		/// </summary>
		public Reply RegisterDevice(string user, string password, string mac)
		{
			mac = NormalizeMAC(mac);
			lock (sync)
			{
				Account account = FindAccount(user, password, false);
				if (account == null)
					return new Reply(401, "Invalid user name or password.");
				if (mac == null)
					return new Reply(400, "Invalid MAC address.");
				if (!account.Active)
				{
					account.PendingMac = mac;
					return new Reply(302, "Account not activated.", TOKEN_PATH);
				}
				if (owners.TryGetValue(mac, out string owner))
					return owner.Equals(account.User, StringComparison.OrdinalIgnoreCase)
						? new Reply(200, "The device is already provisioned in this account.")
						: new Reply(409, "The device is already provisioned in another account.");
				owners[mac] = account.User;
				return new Reply(201, "Device provisioned.");
			}
		}

		/// <summary>
		/// Finds the account with the given credentials.
		/// </summary>
		/// <param name="onlyActive">Whether a not activated account is refused.</param>
		/// <returns>The account, or <c>null</c> if the credentials are wrong.</returns>
		public Account FindAccount(string user, string password, bool onlyActive)
		{
			lock (sync)
			{
				if (user == null || !accounts.TryGetValue(user, out Account account) || account.Password != password)
					return null;
				return (account.Active || !onlyActive) ? account : null;
			}
		}

		/// <summary>
		/// Adds a device to the remote manager inventory of the account. The answer is one entry
		/// of the inventory list: its error_status and, when it fails, its error_message.
		/// </summary>
		/// <returns>The status of the entry and its error message (<c>null</c> on success).</returns>
		public (int status, string message) AddToInventory(Account account, string deviceID)
		{
			string key = DeviceKey(deviceID);
			if (key == null)
				return (400, "Invalid device ID: " + deviceID);
			lock (sync)
			{
				if (owners.TryGetValue(key, out string owner))
				{
					if (owner.Equals(account.User, StringComparison.OrdinalIgnoreCase))
						return (400, "Nothing to update: device " + deviceID + " is already in the inventory.");
					return (403, "Device " + deviceID + " not owned by this customer.");
				}
				owners[key] = account.User;
				return (201, null);
			}
		}

		/// <summary>
		/// Generates a new six-digit token for the account and writes it as a text message to its
		/// phone: one file in the SMS folder, written whole before it gets its ".txt" name.
		/// </summary>
		private void SendToken(Account account)
		{
			account.Token = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
			string phone = Regex.Replace(account.Phone, "[^0-9+]", "");
			string name = string.Format("{0:yyyyMMdd-HHmmss-fff}-{1:D4}-{2}", DateTime.UtcNow, Interlocked.Increment(ref messageCount), phone);
			string temporary = Path.Combine(smsFolder, name + ".tmp");
			File.WriteAllText(temporary, "Your activation code is " + account.Token + ". Do not share it with anyone.\n");
			File.Move(temporary, Path.Combine(smsFolder, name + ".txt"));
		}

		/// <summary>
		/// Returns the MAC in upper case without separators, or <c>null</c> if it is not a MAC.
		/// </summary>
		private static string NormalizeMAC(string mac)
		{
			if (mac == null)
				return null;
			mac = Regex.Replace(mac, "[:\\-\\s]", "").ToUpperInvariant();
			return MAC.IsMatch(mac) ? mac : null;
		}

		/// <summary>
		/// Returns the key of a remote manager device ID: the MAC it holds, so the same board is one
		/// device for both servers (<c>null</c> if it holds none).
		/// </summary>
		private static string DeviceKey(string deviceID)
		{
			Match match = DEVICE_ID.Match(deviceID?.Trim().ToUpperInvariant() ?? "");
			return match.Success ? match.Groups[1].Value + match.Groups[2].Value : null;
		}
	}
}
