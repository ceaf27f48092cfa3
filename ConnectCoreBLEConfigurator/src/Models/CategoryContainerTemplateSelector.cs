using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Models
{
	/// <summary>
	/// Gives every configuration category the category template.
	/// </summary>
	public class CategoryContainerTemplateSelector : DataTemplateSelector
	{
		public DataTemplate CategoryTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			return CategoryTemplate;
		}
	}
}
