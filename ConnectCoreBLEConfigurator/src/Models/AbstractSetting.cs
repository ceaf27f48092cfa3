using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ConnectCoreBLEConfigurator.Utils.Dependencies;
using ConnectCoreBLEConfigurator.Utils.Validators;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// A setting of a configuration category. Its value is text; it is valid when every validator
	/// accepts it, visible when every dependency matches, and changed while it differs from the value
	/// last read from or written to the board.
	/// </summary>
	public abstract class AbstractSetting : INotifyPropertyChanged
	{
		public delegate void ValueChangedHandler(AbstractSetting setting);

		/// <summary>
		/// Raised when the value changes.
		/// </summary>
		public event ValueChangedHandler ValueChanged;

		public event PropertyChangedEventHandler PropertyChanged;

		private string value;
		private string boardValue;
		private bool isVisible = true;
		private bool isEnabled = true;

		/// <summary>
		/// Name shown for the setting.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// Name of the setting in the board.
		/// </summary>
		public string Label { get; }

		public string Value
		{
			get
			{
				return value;
			}
			set
			{
				string newValue = value ?? "";
				if (newValue == this.value)
					return;

				this.value = newValue;
				RaisePropertyChanged(nameof(Value));
				RaisePropertyChanged(nameof(IsValid));
				RaisePropertyChanged(nameof(ValidationDescriptions));
				RaisePropertyChanged(nameof(IsChanged));
				ValueChanged?.Invoke(this);
			}
		}

		public bool IsVisible
		{
			get
			{
				return isVisible;
			}
			set
			{
				if (isVisible == value)
					return;
				isVisible = value;
				RaisePropertyChanged(nameof(IsVisible));
			}
		}

		public bool IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				isEnabled = value;
				RaisePropertyChanged(nameof(IsEnabled));
			}
		}

		public bool IsValid => Validate().Count == 0;

		/// <summary>
		/// Why the value is not valid, one reason a line.
		/// </summary>
		public string ValidationDescriptions => string.Join("\n", Validate());

		/// <summary>
		/// Whether the value differs from the one the board has.
		/// </summary>
		public bool IsChanged => value != boardValue;

		public List<IValidationRule> Validators { get; } = new List<IValidationRule>();

		public List<AbstractDependencyRule> Dependencies { get; } = new List<AbstractDependencyRule>();

		protected AbstractSetting(string label, string name, string initialValue)
		{
			Label = label;
			Name = name;
			value = initialValue;
			boardValue = initialValue;
		}

		/// <summary>
		/// Shows the setting when all its dependencies match, hides it otherwise.
		/// </summary>
		public void ComputeDependencies()
		{
			IsVisible = Dependencies.All(d => d.DependencyMatches());
		}

		/// <summary>
		/// Takes the value the board has.
		/// </summary>
		internal void SetBoardValue(string newValue)
		{
			Value = newValue;
			boardValue = Value;
			RaisePropertyChanged(nameof(IsChanged));
		}

		/// <summary>
		/// Gives the reasons why the value is not valid.
		/// </summary>
		protected virtual List<string> Validate()
		{
			return Validators.Where(v => !v.Validate(value)).Select(v => v.Description).ToList();
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
