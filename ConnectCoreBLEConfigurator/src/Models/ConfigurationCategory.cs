using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A group of settings of a board, read from and written to the board together.
	/// </summary>
	public abstract class ConfigurationCategory
	{
		protected readonly ConnectCoreDevice device;

		public string Name { get; }

		/// <summary>
		/// Glyph of the category's icon.
		/// </summary>
		public string Icon { get; }

		public List<AbstractSetting> Settings { get; }

		/// <summary>
		/// Whether every visible setting is valid.
		/// </summary>
		public bool AllSettingsAreValid => Settings.All(s => !s.IsVisible || s.IsValid);

		/// <summary>
		/// Whether any setting differs from the value the board has.
		/// </summary>
		public bool AnySettingChanged => Settings.Any(s => s.IsChanged);

		protected ConfigurationCategory(ConnectCoreDevice device, string name, string icon, List<AbstractSetting> settings)
		{
			this.device = device;
			Name = name;
			Icon = icon;
			Settings = settings;
		}

		/// <summary>
		/// Reads the values of the settings from the board.
		/// </summary>
		/// <exception cref="Exceptions.CommunicationException">If the board cannot be read.</exception>
		public async Task ReadSettings()
		{
			List<AbstractSetting> settings = Settings.Where(s => !string.IsNullOrEmpty(s.Label)).ToList();
			Dictionary<string, string> values = await ReadValues(settings.Select(s => s.Label).ToList());
			foreach (AbstractSetting setting in settings)
			{
				if (values.TryGetValue(setting.Label, out string value))
					setting.SetBoardValue(value);
			}
		}

		/// <summary>
		/// Writes the changed settings to the board.
		/// </summary>
		/// <exception cref="Exceptions.CommunicationException">If the board cannot be written.</exception>
		public async Task WriteSettings()
		{
			List<AbstractSetting> changed = Settings.Where(s => !string.IsNullOrEmpty(s.Label) && s.IsChanged).ToList();
			if (changed.Count == 0)
				return;

			await WriteValues(changed.ToDictionary(s => s.Label, s => s.Value));
			foreach (AbstractSetting setting in changed)
				setting.SetBoardValue(setting.Value);
		}

		/// <summary>
		/// Reads the values of the named settings from the board.
		/// </summary>
		protected abstract Task<Dictionary<string, string>> ReadValues(List<string> labels);

		/// <summary>
		/// Writes the values, by setting name, to the board.
		/// </summary>
		protected abstract Task WriteValues(Dictionary<string, string> values);
	}
}
