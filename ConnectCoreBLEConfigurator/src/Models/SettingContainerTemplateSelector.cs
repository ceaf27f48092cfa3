/*
 * Picks the data template a settings list shows for each setting by testing the setting object's
 * runtime class, so each kind of setting gets its own editor. A template property left unset makes
 * that kind get null.
 */
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// Gives each setting the template of its kind.
	/// </summary>
	public class SettingContainerTemplateSelector : DataTemplateSelector
	{
		public DataTemplate TextTemplate { get; set; }
		public DataTemplate PasswordTemplate { get; set; }
		public DataTemplate IntegerTemplate { get; set; }
		public DataTemplate ComboTemplate { get; set; }
		public DataTemplate BooleanTemplate { get; set; }
		public DataTemplate NoControlTemplate { get; set; }
		public DataTemplate SeparatorTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			switch (item)
			{
				// PasswordSetting derives from TextSetting, so it must be tested first; otherwise
				// every password would match the text case and be shown as plain text.
				case PasswordSetting _:
					return PasswordTemplate;
				case TextSetting _:
					return TextTemplate;
				case IntegerSetting _:
					return IntegerTemplate;
				case ComboSetting _:
					return ComboTemplate;
				case BooleanSetting _:
					return BooleanTemplate;
				case SeparatorSetting _:
					return SeparatorTemplate;
				// NoControlSetting, and any other setting kind without a case of its own, falls
				// here.
				default:
					return NoControlTemplate;
			}
		}
	}
}
