/*
 * Builds, in code, the list-cell template for a combo setting. Each cell has a name label and a
 * picker bound to the setting item's Name, DisplayValues, Value and IsEnabled, and its row height
 * follows IsVisible. Styles and converters come from FindStaticResource, which checks the page's
 * resources before the application's.
 */
using XBeeLibrary.Core.Exceptions;
using XBeeLibrary.Core.Packet.Common;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using ConnectCoreBLEConfigurator.Controls;
using ConnectCoreBLEConfigurator.Models;
using Acr.UserDialogs;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class CategoryPage : BluetoothContentPage
    {
        private DataTemplate CreateComboSettingTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new ViewCell();
                // Each cell gets its own name scope, so every cell can register "pickerControl"
                // without clashing with other cells made from this template.
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(cell, nameScope);

                var stackLayout = new StackLayout { Style = (Style)FindStaticResource("SettingContainer") };

                var outerGrid = new Grid();
                outerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                var rowDefinition = new RowDefinition();
                // The row height is bound to the item's IsVisible through the
                // VisibleToRowHeightConverter resource, so visibility sets how tall the row is.
                rowDefinition.SetBinding(RowDefinition.HeightProperty, new Binding("IsVisible", converter: (IValueConverter)FindStaticResource("VisibleToRowHeightConverter")));
                outerGrid.RowDefinitions.Add(rowDefinition);

                var settingGrid = new Grid();
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                settingGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) });
                // The background box is added before the picker in column 1, so the picker is
                // drawn on top of it.
                settingGrid.Children.Add(new BoxView { Style = (Style)FindStaticResource("SettingBackground") }, 1, 0);

                var label = new Label { Style = (Style)FindStaticResource("SettingName") };
                label.SetBinding(Label.TextProperty, "Name");
                settingGrid.Children.Add(label, 0, 0);

                var picker = new Picker { StyleId = "pickerControl" };
                nameScope.RegisterName("pickerControl", picker);
                picker.SetBinding(Picker.ItemsSourceProperty, "DisplayValues");
                picker.SetBinding(Picker.TitleProperty, "Name");
                // TwoWay lets a user's selection write back to Value. The picker itself is passed
                // as the converter parameter.
                picker.SetBinding(Picker.SelectedItemProperty, new Binding("Value", BindingMode.TwoWay, (IValueConverter)FindStaticResource("ComboValueConverter"), picker));
                picker.Style = (Style)FindStaticResource("SettingPickerValue");
                picker.SetBinding(VisualElement.IsEnabledProperty, "IsEnabled");

                settingGrid.Children.Add(picker, 1, 0);
                outerGrid.Children.Add(settingGrid, 0, 0);

                stackLayout.Children.Add(outerGrid);
                cell.View = stackLayout;
                return cell;
            });
        }

        /// <summary>
        /// Page resources take priority. If the key is absent there, the application dictionary's
        /// indexer is used, which throws if the key is missing there too.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
