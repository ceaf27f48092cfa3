/*
 * Builds in code the list cell for an on/off setting: a name label on the left and a switch over a
 * background strip on the right, bound to the item's Name, Value, IsEnabled and IsVisible. Styles
 * and converters come from FindResource, which searches the elements in parentValues in order,
 * then the application resources. parentValues must be set before LoadDataTemplate runs, because
 * every lookup iterates it.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class CategoryPage : BluetoothContentPage
    {
        private sealed partial class BooleanSettingTemplate
        {
            /// <summary>
            /// Ordered lookup scopes for FindResource; a null array makes the foreach throw.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var viewCell = new ViewCell();

                var settingContainer = new StackLayout { Style = (Style)FindResource("SettingContainer") };

                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                var row = new RowDefinition();
                // The row height follows the item's IsVisible through the converter, so the whole
                // cell's content height depends on visibility.
                row.SetBinding(RowDefinition.HeightProperty, new Binding("IsVisible", converter: (IValueConverter)FindResource("VisibleToRowHeightConverter")));
                grid.RowDefinitions.Add(row);

                var wrappingGrid = new Grid();
                // Splits the width into 40% for the name column and 60% for the switch column.
                wrappingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.4*") });
                wrappingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.6*") });
                wrappingGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("40") });

                var strip = new BoxView { Style = (Style)FindResource("SettingBackground") };
                // Added before the switch in the same cell, so the strip is drawn beneath it.
                wrappingGrid.Children.Add(strip, 1, 0);

                var name = new Label { Style = (Style)FindResource("SettingName") };
                name.SetBinding(Label.TextProperty, new Binding("Name"));

                wrappingGrid.Children.Add(name, 0, 0);

                var settingSwitch = new Switch { Style = (Style)FindResource("SettingSwitchValue") };
                // Value goes through the converter to become the switch's boolean state.
                settingSwitch.SetBinding(Switch.IsToggledProperty, new Binding("Value", converter: (IValueConverter)FindResource("StringToBooleanConverter")));
                settingSwitch.SetBinding(Switch.IsEnabledProperty, new Binding("IsEnabled"));

                wrappingGrid.Children.Add(settingSwitch, 1, 0);
                grid.Children.Add(wrappingGrid, 0, 0);

                settingContainer.Children.Add(grid);
                viewCell.View = settingContainer;

                return viewCell;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // The first parent holding the key wins; entries that are not VisualElements
                    // are skipped.
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }

                var application = Application.Current;
                if (application?.Resources != null && application.Resources.TryGetValue(key, out var applicationValue))
                    return applicationValue;

                // Reached only when neither the parents nor the application define the key.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
