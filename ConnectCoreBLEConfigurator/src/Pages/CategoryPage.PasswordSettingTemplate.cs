/*
 * Builds, in code, the list-cell template used to show and edit a password setting, and looks up
 * the styles and converters that template needs. CreatePasswordSettingTemplate returns a
 * DataTemplate whose factory builds a fresh set of views for each cell: a styled stack layout
 * holding a one-row outer grid, which holds a two-column setting grid. That grid puts the name on
 * the left, a masked password control over a background on the right, and an error line
 * underneath. Each view binds by property name to the cell's binding context, and every style or
 * converter key goes through FindTemplateResource.
 */
using ConnectCoreBLEConfigurator.Controls;
using ConnectCoreBLEConfigurator.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class CategoryPage : BluetoothContentPage
    {
        private DataTemplate CreatePasswordSettingTemplate()
        {
            return new DataTemplate(() =>
            {
                var container = new StackLayout
                {
                    Style = (Style)FindTemplateResource("SettingContainer")
                };

                var outerGrid = new Grid();
                outerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                var visibleRow = new RowDefinition();
                // The row height follows IsVisible through a converter, so the row can shrink when
                // the setting is hidden.
                visibleRow.SetBinding(RowDefinition.HeightProperty, new Binding("IsVisible",
                    converter: (IValueConverter)FindTemplateResource("VisibleToRowHeightConverter")));
                outerGrid.RowDefinitions.Add(visibleRow);

                var settingGrid = new Grid();
                Grid.SetColumn(settingGrid, 0);
                Grid.SetRow(settingGrid, 0);
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                settingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                var errorRow = new RowDefinition();
                // The second row's height follows IsValid, so the converter decides how much space
                // the error line gets for a valid or invalid value.
                errorRow.SetBinding(RowDefinition.HeightProperty, new Binding("IsValid",
                    converter: (IValueConverter)FindTemplateResource("ValidToRowHeightConverter")));
                settingGrid.RowDefinitions.Add(errorRow);

                var background = new BoxView
                {
                    Style = (Style)FindTemplateResource("SettingBackground")
                };
                Grid.SetColumn(background, 1);
                Grid.SetRow(background, 0);
                // Spanning both rows puts the background behind the password control and the error
                // text alike.
                Grid.SetRowSpan(background, 2);
                settingGrid.Children.Add(background);

                var nameLabel = new Label
                {
                    Style = (Style)FindTemplateResource("SettingName")
                };
                Grid.SetColumn(nameLabel, 0);
                Grid.SetRow(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                settingGrid.Children.Add(nameLabel);

                var passwordControl = new PasswordWithToggle
                {
                    StyleId = "passwordControl",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetColumn(passwordControl, 1);
                Grid.SetRow(passwordControl, 0);
                // TwoWay writes text typed into the control back to Value; the other bindings here
                // use the default mode.
                passwordControl.SetBinding(PasswordWithToggle.PasswordProperty, "Value", BindingMode.TwoWay);
                passwordControl.SetBinding(PasswordWithToggle.IsPasswordValidProperty, "IsValid");
                passwordControl.SetBinding(VisualElement.IsEnabledProperty, "IsEnabled");
                // This is a fixed value, not a binding, so each new cell starts with the password
                // masked.
                passwordControl.SetValue(PasswordWithToggle.HidePasswordProperty, true);
                settingGrid.Children.Add(passwordControl);

                var errorLabel = new Label
                {
                    Style = (Style)FindTemplateResource("SettingError")
                };
                Grid.SetColumn(errorLabel, 1);
                Grid.SetRow(errorLabel, 1);
                errorLabel.SetBinding(Label.TextProperty, "ValidationDescriptions");
                // The inverting converter shows the error text only while IsValid is false.
                errorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsValid",
                    converter: (IValueConverter)FindTemplateResource("InvertBooleanConverter")));
                settingGrid.Children.Add(errorLabel);

                outerGrid.Children.Add(settingGrid);
                container.Children.Add(outerGrid);

                // The factory wraps the layout in a ViewCell.
                return new ViewCell { View = container };
            });
        }

        private object FindTemplateResource(string key)
        {
            // Page resources win; if the page has none or lacks the key, the application
            // dictionary is read by indexer with no further check.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
