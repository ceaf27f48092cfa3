// Stand-in for the barcode reader SDK's Java side (the maker's code, not served): the reader keeps its runtime
// settings and named templates (read and written as JSON, a string or a file), its camera enhancer and
// listeners; licences are refused (LicenseServer), so decoding throws the licence error and no result is
// delivered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Java.Interop.Jvm;

namespace Dynamsoft.Dbr
{
	[JavaClass ("com/dynamsoft/dbr/BarcodeReader")]
	public class BarcodeReader : JObject
	{
		public const int FileNotFound = -10005;
		public const int JsonParseFailed = -10030;
		public const int ParameterValueInvalid = -10038;
		public const int NoImageSource = -10071;

		/// <summary>
		/// Conflict modes of initRuntimeSettings*/appendTpl*: a template of a name already held is kept
		/// (ignore) or replaced (overwrite).
		/// </summary>
		public const int ConflictIgnore = 1;
		public const int ConflictOverwrite = 2;

		/// <summary>
		/// The settings a template holds (the fields of PublicRuntimeSettings) and their defaults: every
		/// format, any number of barcodes, a 10 s timeout.
		/// </summary>
		static readonly Dictionary<string, int> Defaults = new Dictionary<string, int> {
			["barcodeFormatIds"] = -1, ["barcodeFormatIds_2"] = 0, ["expectedBarcodesCount"] = 0, ["timeout"] = 10000,
		};

		Dictionary<string, Dictionary<string, int>> templates;
		string current;

		public static string DeviceFriendlyName { get; private set; }

		public BarcodeReader ()
		{
			resetRuntimeSettings ();
			Props ["DuplicateForgetTime"] = 3000;
		}

		/// <summary>
		/// The deprecated constructor with a key: the key is not verified by it, so the reader is unlicensed.
		/// </summary>
		public BarcodeReader (string license) : this () { }

		/// <summary>
		/// True between startScanning and stopScanning; frames are decoded (and results delivered) only under
		/// a verified licence, which the stand-in never grants, so none reaches the listener.
		/// </summary>
		public bool Scanning { get; private set; }

		public Dictionary<string, int> Settings => templates [current];

		public static string getVersion () => "stand-in";

		public static void initLicense (string license, object listener)
			=> LicenseServer.Verify (listener, "DBRLicenseVerificationCallback", (c, m) => new BarcodeReaderException (c, m));

		public void initLicense (string license)
			=> throw new JavaException (new BarcodeReaderException (LicenseServer.Refused, "The license server refused the license key."));

		public void initLicenseFromDLS (object parameters, object listener)
			=> LicenseServer.Verify (listener, "DLSLicenseVerificationCallback", (c, m) => new BarcodeReaderException (c, m));

		public void initLicenseFromServer (string server, string license, object listener)
			=> LicenseServer.Verify (listener, "licenseVerificationCallback", (c, m) => new BarcodeReaderException (c, m));

		public static void setDeviceFriendlyName (string name) => DeviceFriendlyName = name;

		/// <summary>
		/// Every decode* method: behind the licence.
		/// </summary>
		protected override bool TryInvoke (string name, string signature, object[] args, out object result)
		{
			if (name.StartsWith ("decode"))
				throw LicenseServer.NotLicensed (name);
			result = null;
			return false;
		}

		public JObject getRuntimeSettings ()
		{
			var copy = new JObject (JavaSide.Dbr + "PublicRuntimeSettings");
			foreach (var setting in Settings)
				copy.Props [setting.Key] = setting.Value;
			return copy;
		}

		/// <summary>
		/// Takes a PublicRuntimeSettings copy back, or applies a preset template.
		/// </summary>
		public void updateRuntimeSettings (JObject value)
		{
			var next = new Dictionary<string, int> (value is JEnum ? Defaults : Settings);
			if (value is JEnum preset && preset.Name == "VIDEO_SINGLE_BARCODE") {
				next ["expectedBarcodesCount"] = 1;
				next ["timeout"] = 500;
			}
			foreach (var key in Defaults.Keys)
				if (!(value is JEnum) && value.Props.TryGetValue (key, out var v))
					next [key] = Convert.ToInt32 (v);
			templates [current] = Checked (next);
		}

		public void resetRuntimeSettings ()
		{
			current = "default";
			templates = new Dictionary<string, Dictionary<string, int>> { [current] = new Dictionary<string, int> (Defaults) };
		}

		public void initRuntimeSettingsWithString (string content, int conflictMode)
		{
			var parsed = Parse (content);
			templates = parsed.ToDictionary (t => t.Key, t => t.Value);
			current = parsed [0].Key;
		}

		public void initRuntimeSettingsWithFile (string filePath, int conflictMode) => initRuntimeSettingsWithString (Read (filePath), conflictMode);

		public void appendTplStringToRuntimeSettings (string content, int conflictMode)
		{
			var parsed = Parse (content);
			foreach (var template in parsed)
				if (conflictMode == ConflictOverwrite || !templates.ContainsKey (template.Key))
					templates [template.Key] = template.Value;
			current = parsed [0].Key;
		}

		public void appendTplFileToRuntimeSettings (string filePath, int conflictMode) => appendTplStringToRuntimeSettings (Read (filePath), conflictMode);

		/// <summary>
		/// The runtime settings as a template of the given name.
		/// </summary>
		public string outputSettingsToString (string settingsName)
		{
			var template = new Dictionary<string, object> { ["Name"] = settingsName };
			foreach (var setting in Settings)
				template [setting.Key] = setting.Value;
			return JsonSerializer.Serialize (template, new JsonSerializerOptions { WriteIndented = true });
		}

		public void outputSettingsToFile (string filePath, string settingsName)
		{
			try {
				File.WriteAllText (filePath, outputSettingsToString (settingsName));
			} catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
				throw new JavaException (new BarcodeReaderException (FileNotFound, "Cannot write " + filePath + ": " + e.Message));
			}
		}

		public string[] getAllParameterTemplateNames () => templates.Keys.ToArray ();

		public void enableDuplicateFilter (bool enabled) => Props ["EnabledDuplicateFilterStatus"] = enabled;

		public void enableResultVerification (bool enabled) => Props ["EnabledResultVerificationStatus"] = enabled;

		public void startScanning ()
		{
			if (Props.GetValueOrDefault ("CameraEnhancer") == null && Props.GetValueOrDefault ("ImageSource") == null)
				throw new JavaException (new BarcodeReaderException (NoImageSource, "No camera enhancer or image source is set."));
			Scanning = true;
		}

		public void stopScanning () => Scanning = false;

		static string Read (string filePath)
		{
			if (!File.Exists (filePath))
				throw new JavaException (new BarcodeReaderException (FileNotFound, "The file " + filePath + " does not exist."));
			return File.ReadAllText (filePath);
		}

		/// <summary>
		/// Templates from JSON: one object or an array of them, each a "Name" and settings of Defaults
		/// (those left out keep their default).
		/// </summary>
		static List<KeyValuePair<string, Dictionary<string, int>>> Parse (string content)
		{
			var result = new List<KeyValuePair<string, Dictionary<string, int>>> ();
			try {
				using var document = JsonDocument.Parse (content ?? "");
				var root = document.RootElement;
				foreach (var item in root.ValueKind == JsonValueKind.Array ? root.EnumerateArray ().ToArray () : new [] { root }) {
					var name = item.TryGetProperty ("Name", out var n) && n.ValueKind == JsonValueKind.String ? n.GetString () : "";
					if (name == "")
						throw Invalid ("A template has no Name.");
					var settings = new Dictionary<string, int> (Defaults);
					foreach (var p in item.EnumerateObject ().Where (p => p.Name != "Name")) {
						if (!Defaults.ContainsKey (p.Name) || p.Value.ValueKind != JsonValueKind.Number || !p.Value.TryGetInt32 (out var v))
							throw Invalid ("Template " + name + ": " + p.Name + " is not a setting of integer value.");
						settings [p.Name] = v;
					}
					result.Add (new KeyValuePair<string, Dictionary<string, int>> (name, Checked (settings)));
				}
			} catch (Exception e) when (e is JsonException || e is InvalidOperationException) {
				throw Invalid (e.Message);
			}
			if (result.Count == 0)
				throw Invalid ("No template.");
			return result;
		}

		static Dictionary<string, int> Checked (Dictionary<string, int> settings)
		{
			if (settings ["expectedBarcodesCount"] < 0 || settings ["timeout"] < 0)
				throw new JavaException (new BarcodeReaderException (ParameterValueInvalid, "expectedBarcodesCount and timeout cannot be negative."));
			return settings;
		}

		static JavaException Invalid (string message) => new JavaException (new BarcodeReaderException (JsonParseFailed, "Invalid template: " + message));
	}
}
