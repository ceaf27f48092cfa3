using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class CategoryPage : BluetoothContentPage
    {
        /// <summary>
        /// Template for a setting with no editable control. The name goes in the left column and
        /// the value in a disabled entry on the right.
        /// </summary>
        private DataTemplate CreateNoControlSettingTemplate()
        {
            // The factory runs once per cell, so every cell gets its own views and its own
            // bindings to its item.
            return new DataTemplate(() =>
            {
                // The background is added to the grid before the entry, so it is drawn behind the
                // value column.
                var background = new BoxView
                {
                    Style = (Style)FindResource("SettingBackground")
                };
                Grid.SetColumn(background, 1);
                Grid.SetRow(background, 0);

                var nameLabel = new Label
                {
                    Style = (Style)FindResource("SettingName")
                };
                Grid.SetColumn(nameLabel, 0);
                Grid.SetRow(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, "Name");

                var valueEntry = new Entry
                {
                    IsEnabled = false,
                    Style = (Style)FindResource("SettingEntryValue")
                };
                Grid.SetColumn(valueEntry, 1);
                Grid.SetRow(valueEntry, 0);
                valueEntry.SetBinding(Entry.TextProperty, "Value");

                var settingGrid = new Grid();
                Grid.SetColumn(settingGrid, 0);
                Grid.SetRow(settingGrid, 0);
                // The name column gets 40% of the width and the value column 60%. On a 300-wide
                // grid that is 120 and 180.
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                settingGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
                settingGrid.Children.Add(background);
                settingGrid.Children.Add(nameLabel);
                settingGrid.Children.Add(valueEntry);

                // The outer row's height follows the item's IsVisible through
                // VisibleToRowHeightConverter. This is the only place that visibility reaches the
                // layout.
                var visibleRow = new RowDefinition();
                visibleRow.SetBinding(RowDefinition.HeightProperty,
                    new Binding("IsVisible", converter: (IValueConverter)FindResource("VisibleToRowHeightConverter")));

                var containerGrid = new Grid();
                containerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                containerGrid.RowDefinitions.Add(visibleRow);
                containerGrid.Children.Add(settingGrid);

                var container = new StackLayout
                {
                    Style = (Style)FindResource("SettingContainer")
                };
                container.Children.Add(containerGrid);

                return new ViewCell { View = container };
            });
        }

        /// <summary>
        /// The separator is a 1-unit black line with no margin, spanning the cell's width.
        /// </summary>
        private DataTemplate CreateSeparatorTemplate()
        {
            return new DataTemplate(() =>
            {
                var separator = new BoxView
                {
                    BackgroundColor = Color.Black,
                    HeightRequest = 1d,
                    Margin = new Thickness(0d)
                };

                var container = new StackLayout();
                container.Children.Add(separator);

                return new ViewCell { View = container };
            });
        }
    }
}
