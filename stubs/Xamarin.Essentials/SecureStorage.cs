// Stand-in for Xamarin.Essentials (served, but its netstandard assembly throws
// NotImplementedInReferenceAssemblyException on every platform call): the phone's secure storage,
// here a plain (not encrypted) JSON file, securestorage.json, in the folder the setting
// SECURE_STORAGE_DIR names (default: ConnectCoreBLEConfigurator/SecureStorage in the user's local
// application data folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
	/// <summary>
	/// Key/value store kept across runs.
	/// </summary>
	public static class SecureStorage
	{
		/// <summary>
		/// Setting (environment variable) with the folder of the store.
		/// </summary>
		public const string FOLDER_SETTING = "SECURE_STORAGE_DIR";

		private const string FILE_NAME = "securestorage.json";

		private static readonly object sync = new object();

		public static Task<string> GetAsync(string key)
		{
			lock (sync)
				return Task.FromResult(Read().TryGetValue(key, out string value) ? value : null);
		}

		public static Task SetAsync(string key, string value)
		{
			if (value == null)
				throw new ArgumentNullException(nameof(value));

			lock (sync)
			{
				Dictionary<string, string> values = Read();
				values[key] = value;
				Write(values);
			}
			return Task.CompletedTask;
		}

		/// <returns>Whether the key was there.</returns>
		public static bool Remove(string key)
		{
			lock (sync)
			{
				Dictionary<string, string> values = Read();
				if (!values.Remove(key))
					return false;
				Write(values);
				return true;
			}
		}

		public static void RemoveAll()
		{
			lock (sync)
				Write(new Dictionary<string, string>());
		}

		private static string FilePath()
		{
			string folder = Environment.GetEnvironmentVariable(FOLDER_SETTING);
			if (string.IsNullOrEmpty(folder))
				folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ConnectCoreBLEConfigurator", "SecureStorage");
			return Path.Combine(folder, FILE_NAME);
		}

		private static Dictionary<string, string> Read()
		{
			string path = FilePath();
			if (!File.Exists(path))
				return new Dictionary<string, string>();
			return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
		}

		private static void Write(Dictionary<string, string> values)
		{
			string path = FilePath();
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
		}
	}
}
