using System;
using System.Security.Cryptography;
using System.Text;
using ConnectCoreBLEConfigurator.DEY;
using ConnectCoreBLEConfigurator.Exceptions;
using Newtonsoft.Json;
using Plugin.BLE.Abstractions.Contracts;
using XBeeLibrary.Core.Exceptions;
using XBeeLibrary.Core.Packet.Common;

namespace ConnectCoreBLEConfigurator.Models.Bluetooth
{
	/// <summary>
	/// The Bluetooth session with a board: opened with the board's Bluetooth password over the XBee
	/// library, it carries the requests to the board's configuration service and their answers.
	/// </summary>
	public class ConnectCoreBLEDevice
	{
		// Time to wait for the answer of a request, in milliseconds.
		private const int ANSWER_TIMEOUT = 10000;

		private const string ERROR_NOT_CONNECTED = "The device is not connected";
		private const string ERROR_NO_ANSWER = "The device did not answer";
		private const string ERROR_REQUEST = "Error communicating with the device: {0}";

		private readonly XBeeBLEDevice.Xamarin.XBeeBLEDevice xbeeDevice;
		private readonly object exchangeLock = new object();

		/// <summary>
		/// Whether the session is open.
		/// </summary>
		public bool IsConnected => xbeeDevice.IsOpen;

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="device">The BLE device of the board.</param>
		/// <param name="password">The board's Bluetooth password, as <see cref="HashPassword"/> gives it.</param>
		public ConnectCoreBLEDevice(IDevice device, string password)
		{
			xbeeDevice = new XBeeBLEDevice.Xamarin.XBeeBLEDevice(device, password);
		}

		/// <summary>
		/// Gives the form of a Bluetooth password the boards keep and ask for: the SHA-256 hash of its
		/// UTF-8 text, in lower case hex digits.
		/// </summary>
		/// <param name="password">The password as the user types it.</param>
		/// <returns>The hashed password.</returns>
		public static string HashPassword(string password)
		{
			using (SHA256 sha256 = SHA256.Create())
			{
				byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(password));
				StringBuilder hex = new StringBuilder(hash.Length * 2);
				foreach (byte b in hash)
					hex.Append(b.ToString("x2"));
				return hex.ToString();
			}
		}

		/// <summary>
		/// Opens the session.
		/// </summary>
		/// <exception cref="Plugin.BLE.Abstractions.Exceptions.DeviceConnectionException">If the board cannot be reached.</exception>
		/// <exception cref="BluetoothAuthenticationException">If the board refuses the password.</exception>
		/// <exception cref="XBeeException">If the session cannot be opened for another reason.</exception>
		public void Connect()
		{
			xbeeDevice.Open();
		}

		/// <summary>
		/// Closes the session.
		/// </summary>
		/// <exception cref="XBeeException">If there is an error closing it.</exception>
		public void Disconnect()
		{
			xbeeDevice.Close();
		}

		/// <summary>
		/// Sends a request to the board and waits for its answer.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>The answer, successful.</returns>
		/// <exception cref="CommunicationException">If the exchange fails or the board answers with an error.</exception>
		public DEYResponse SendRequest(DEYRequest request)
		{
			lock (exchangeLock)
			{
				if (!xbeeDevice.IsOpen)
					throw new CommunicationException(ERROR_NOT_CONNECTED);

				DEYResponse response;
				try
				{
					xbeeDevice.SendUserData(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request)));
					UserDataPacket answer = xbeeDevice.ReadUserData(ANSWER_TIMEOUT);
					if (answer == null)
						throw new CommunicationException(ERROR_NO_ANSWER);
					response = JsonConvert.DeserializeObject<DEYResponse>(Encoding.UTF8.GetString(answer.Data));
				}
				catch (Exception e) when (e is XBeeException || e is JsonException)
				{
					throw new CommunicationException(string.Format(ERROR_REQUEST, e.Message), e);
				}

				if (response == null || !response.IsOk)
					throw new CommunicationException(string.Format(ERROR_REQUEST, response?.Error));
				return response;
			}
		}
	}
}
