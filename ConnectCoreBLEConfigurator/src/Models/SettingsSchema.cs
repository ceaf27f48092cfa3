using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ConnectCoreBLEConfigurator.Utils.Dependencies;
using ConnectCoreBLEConfigurator.Utils.Validators;
using Newtonsoft.Json.Linq;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// Builds the configuration categories of a board from the configuration schema shipped with the
	/// app (Resources/settings/settings_schema.json). For each category the schema gives its kind
	/// ("ethernet" or "wifi"), name, network interface and settings; for each setting its label (name
	/// in the board), name shown, kind (a <see cref="SettingType"/> number; a TEXT setting may be a
	/// "password" or "readOnly"), combo "values" (key to text shown), "validators" (a class of
	/// Utils/Validators and its constructor arguments) and "dependencies" (the setting watched and a
	/// regular expression its value must match for this one to be shown).
	/// </summary>
	internal static class SettingsSchema
	{
		private const string RESOURCE_NAME = "ConnectCoreBLEConfigurator.settings_schema.json";

		private const string KIND_ETHERNET = "ethernet";
		private const string KIND_WIFI = "wifi";

		/// <summary>
		/// Builds the categories of the network interfaces the board has.
		/// </summary>
		/// <param name="device">The board.</param>
		/// <param name="interfaces">Names of the board's network interfaces.</param>
		internal static List<ConfigurationCategory> CreateCategories(ConnectCoreDevice device, IEnumerable<string> interfaces)
		{
			JObject schema;
			using (Stream stream = typeof(SettingsSchema).Assembly.GetManifestResourceStream(RESOURCE_NAME))
			using (StreamReader reader = new StreamReader(stream))
				schema = JObject.Parse(reader.ReadToEnd());

			List<ConfigurationCategory> categories = new List<ConfigurationCategory>();
			foreach (JObject category in schema["categories"])
			{
				string iface = (string)category["interface"];
				if (!interfaces.Contains(iface))
					continue;

				string name = (string)category["name"];
				List<AbstractSetting> settings = CreateSettings((JArray)category["settings"]);
				switch ((string)category["kind"])
				{
					case KIND_ETHERNET:
						categories.Add(new EthernetInterface(device, name, iface, settings));
						break;
					case KIND_WIFI:
						categories.Add(new WifiInterface(device, name, iface, settings));
						break;
					default:
						throw new InvalidDataException("Unknown category kind " + category["kind"]);
				}
			}
			return categories;
		}

		private static List<AbstractSetting> CreateSettings(JArray schema)
		{
			List<AbstractSetting> settings = schema.Select(s => CreateSetting((JObject)s)).ToList();

			// Dependencies name other settings, so they are joined once all exist.
			for (int i = 0; i < settings.Count; i++)
			{
				foreach (JToken dependency in schema[i]["dependencies"] ?? new JArray())
				{
					AbstractSetting watched = settings.First(s => s.Label == (string)dependency["setting"]);
					settings[i].Dependencies.Add(new SettingValueDependencyRule(settings[i], watched, (string)dependency["value"]));
				}
			}
			foreach (AbstractSetting setting in settings)
				setting.ComputeDependencies();
			return settings;
		}

		private static AbstractSetting CreateSetting(JObject schema)
		{
			string label = (string)schema["label"];
			string name = (string)schema["name"];
			AbstractSetting setting;
			switch ((SettingType)(int)schema["type"])
			{
				case SettingType.BOOLEAN:
					setting = new BooleanSetting(label, name);
					break;
				case SettingType.INTEGER:
					setting = new IntegerSetting(label, name);
					break;
				case SettingType.COMBO:
					setting = new ComboSetting(label, name, schema["values"].ToObject<Dictionary<string, string>>());
					break;
				case SettingType.SEPARATOR:
					setting = new SeparatorSetting();
					break;
				default:
					if ((bool?)schema["readOnly"] == true)
						setting = new NoControlSetting(label, name);
					else if ((bool?)schema["password"] == true)
						setting = new PasswordSetting(label, name);
					else
						setting = new TextSetting(label, name);
					break;
			}

			foreach (JToken validator in schema["validators"] ?? new JArray())
			{
				Type type = typeof(IValidationRule).Assembly.GetType(typeof(IValidationRule).Namespace + "." + (string)validator["name"], true);
				object[] args = (validator["args"] ?? new JArray()).Select(a => a.Type == JTokenType.Integer ? (object)(int)a : (string)a).ToArray();
				setting.Validators.Add((IValidationRule)Activator.CreateInstance(type, args));
			}
			return setting;
		}
	}
}
