/*
 * Builds, in code, the list cell for one numeric setting: a name label, a numeric entry bound to
 * the setting's value, and an error message shown only while the setting is invalid. Each call to
 * LoadDataTemplate creates a fresh element tree and binds it to the cell's binding context through
 * Name, Value, IsEnabled, IsValid, ValidationDescriptions and IsVisible. Styles and converters
 * come from FindResource, which reads parentValues, so that field should be set before loading;
 * otherwise only application resources are searched.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConnectCoreBLEConfigurator.Pages {

    public partial class CategoryPage {

        /// <summary>
        /// Produces the list cell of a setting with a numeric value.
        /// </summary>
        private sealed partial class NumericSettingTemplate {

            /// <summary>
            /// The elements that host the template, searched for resources before the application.
            /// </summary>
            internal object[] parentValues;

            // Generates the template with the correct control styles and values.
            internal object LoadDataTemplate() {
                Entry valueEntry = new Entry();
                ViewCell cell = new ViewCell();

                // Each cell gets its own name scope, so every generated cell can register its own
                // entry under the same "textControl" name without clashing.
                NameScope nameScope = new NameScope();
                NameScope.SetNameScope(cell, nameScope);
                ((INameScope)nameScope).RegisterName("textControl", valueEntry);
                // StyleId takes the registered name only when nothing has already set it.
                if (valueEntry.StyleId == null) {
                    valueEntry.StyleId = "textControl";
                }

                StackLayout container = new StackLayout();
                container.Style = (Style)FindResource("SettingContainer");

                Grid outerGrid = new Grid();
                outerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // The outer row's height follows IsVisible through the converter, which lets a
                // hidden setting change the space its row takes.
                RowDefinition visibleRow = new RowDefinition();
                visibleRow.SetBinding(RowDefinition.HeightProperty,
                    new Binding("IsVisible", converter: (IValueConverter)FindResource("VisibleToRowHeightConverter")));
                outerGrid.RowDefinitions.Add(visibleRow);

                Grid settingGrid = new Grid();
                Grid.SetColumn(settingGrid, 0);
                Grid.SetRow(settingGrid, 0);
                // The two proportional columns split the width 40/60: with 1000 units available,
                // the name gets 400 and the value column gets 600.
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
                settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                settingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The second row holds the error message, and its height follows IsValid through
                // its own converter.
                RowDefinition errorRow = new RowDefinition();
                errorRow.SetBinding(RowDefinition.HeightProperty,
                    new Binding("IsValid", converter: (IValueConverter)FindResource("ValidToRowHeightConverter")));
                settingGrid.RowDefinitions.Add(errorRow);

                BoxView background = new BoxView();
                Grid.SetColumn(background, 1);
                Grid.SetRow(background, 0);
                // Spanning both rows of the value column places the background behind the entry
                // and the error message alike.
                Grid.SetRowSpan(background, 2);
                background.Style = (Style)FindResource("SettingBackground");
                settingGrid.Children.Add(background);

                Label nameLabel = new Label();
                Grid.SetColumn(nameLabel, 0);
                Grid.SetRow(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                nameLabel.Style = (Style)FindResource("SettingName");
                settingGrid.Children.Add(nameLabel);

                Grid.SetColumn(valueEntry, 1);
                Grid.SetRow(valueEntry, 0);
                valueEntry.Keyboard = Keyboard.Numeric;
                valueEntry.SetBinding(Entry.TextProperty, "Value");
                valueEntry.Style = (Style)FindResource("SettingEntryValue");
                valueEntry.SetBinding(VisualElement.IsEnabledProperty, "IsEnabled");
                // While IsValid matches "False", the setter turns the entry text red; once it
                // stops matching, the trigger restores the previous colour.
                DataTrigger invalidTrigger = new DataTrigger(typeof(Entry)) {
                    Binding = new Binding("IsValid"),
                    Value = "False"
                };
                invalidTrigger.Setters.Add(new Setter {
                    Property = Entry.TextColorProperty,
                    Value = Color.FromHex("#f23535")
                });
                valueEntry.Triggers.Add(invalidTrigger);
                settingGrid.Children.Add(valueEntry);

                Label errorLabel = new Label();
                Grid.SetColumn(errorLabel, 1);
                Grid.SetRow(errorLabel, 1);
                errorLabel.Style = (Style)FindResource("SettingError");
                errorLabel.SetBinding(Label.TextProperty, "ValidationDescriptions");
                // The inverting converter shows the error label only while IsValid is false.
                errorLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsValid", converter: (IValueConverter)FindResource("InvertBooleanConverter")));
                settingGrid.Children.Add(errorLabel);

                outerGrid.Children.Add(settingGrid);
                container.Children.Add(outerGrid);
                cell.View = container;
                return cell;
            }

            // Looks a resource up in the elements that host the template, then in the application.
            private object FindResource(string key) {
                // Parents are searched in array order, and the first one whose resources hold the
                // key wins; entries that are not VisualElements, or whose Resources is null, are
                // skipped.
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        if (parent is VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out object value)) {
                            return value;
                        }
                    }
                }
                // This is reached when parentValues is null or no parent holds the key.
                return Application.Current.Resources[key];
            }
        }
    }
}
