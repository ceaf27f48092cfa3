/*
 * Builds in code the list cell template for one text setting and looks up its styles and
 * converters by key, first in the page's resources and then in the application's. The cell binds
 * to an item's Name, Value, IsEnabled, IsValid, IsVisible and ValidationDescriptions. A missing
 * key throws while the template is being built.
 */
using ConnectCoreBLEConfigurator.Models;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class CategoryPage : BluetoothContentPage
    {
        /// <summary>
        /// Page resources win over application resources with the same key, and every key used
        /// below must exist in one of the two dictionaries.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        private object LoadTextSettingTemplate()
        {
            var cell = new ViewCell();
            // Each call makes its own name scope, so the name "textControl" is registered once per
            // cell and cells do not clash.
            var nameScope = new NameScope();
            NameScope.SetNameScope(cell, nameScope);

            var container = new StackLayout
            {
                Style = (Style)FindResource("SettingContainer")
            };

            var outerGrid = new Grid();
            outerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var outerRow = new RowDefinition();
            // The row height comes from the item's IsVisible through the looked-up converter, so
            // the converter decides how much space a hidden setting takes.
            outerRow.SetBinding(RowDefinition.HeightProperty,
                new Binding("IsVisible", converter: (IValueConverter)FindResource("VisibleToRowHeightConverter")));
            outerGrid.RowDefinitions.Add(outerRow);

            var settingGrid = new Grid();
            Grid.SetColumn(settingGrid, 0);
            Grid.SetRow(settingGrid, 0);
            // The weights split the width 40/60: in 300 units, the name gets 120 and the value
            // 180.
            settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
            settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
            settingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The second row holds the error text, and its height follows IsValid through its
            // converter.
            var errorRow = new RowDefinition();
            errorRow.SetBinding(RowDefinition.HeightProperty,
                new Binding("IsValid", converter: (IValueConverter)FindResource("ValidToRowHeightConverter")));
            settingGrid.RowDefinitions.Add(errorRow);

            var background = new BoxView
            {
                Style = (Style)FindResource("SettingBackground")
            };
            // The background spans both rows of the value column, so it sits behind both the entry
            // and the error label.
            Grid.SetColumn(background, 1);
            Grid.SetRow(background, 0);
            Grid.SetRowSpan(background, 2);
            settingGrid.Children.Add(background);

            var nameLabel = new Label();
            Grid.SetColumn(nameLabel, 0);
            Grid.SetRow(nameLabel, 0);
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            nameLabel.Style = (Style)FindResource("SettingName");
            settingGrid.Children.Add(nameLabel);

            var textControl = new Entry();
            ((INameScope)nameScope).RegisterName("textControl", textControl);
            if (textControl.StyleId == null)
                textControl.StyleId = "textControl";
            Grid.SetColumn(textControl, 1);
            Grid.SetRow(textControl, 0);
            textControl.SetBinding(Entry.TextProperty, new Binding("Value"));
            textControl.Style = (Style)FindResource("SettingEntryValue");
            textControl.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEnabled"));
            // While the bound IsValid matches False, the entry's text turns red, and it goes back
            // to the style's color when the trigger stops matching.
            var invalidTrigger = new DataTrigger(typeof(Entry))
            {
                Binding = new Binding("IsValid"),
                Value = "False"
            };
            invalidTrigger.Setters.Add(new Setter
            {
                Property = Entry.TextColorProperty,
                Value = Color.FromHex("#f23535")
            });
            textControl.Triggers.Add(invalidTrigger);
            settingGrid.Children.Add(textControl);

            var errorLabel = new Label();
            Grid.SetColumn(errorLabel, 1);
            Grid.SetRow(errorLabel, 1);
            errorLabel.Style = (Style)FindResource("SettingError");
            errorLabel.SetBinding(Label.TextProperty, new Binding("ValidationDescriptions"));
            // The error label's visibility follows IsValid through the inverting converter, paired
            // with the error row's height binding.
            errorLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsValid", converter: (IValueConverter)FindResource("InvertBooleanConverter")));
            settingGrid.Children.Add(errorLabel);

            // The nesting is container, then outer grid, then setting grid, and the finished cell
            // is returned as a plain object.
            outerGrid.Children.Add(settingGrid);
            container.Children.Add(outerGrid);
            cell.View = container;
            return cell;
        }
    }
}
