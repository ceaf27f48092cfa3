/*
 * Builds the provisioning form in code, binding each setting to binding-context properties by
 * name; validity flags size the error rows and show their labels.
 */
using ConnectCoreBLEConfigurator.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class ProvisionPage : BluetoothContentPage
    {
        // The named elements of the page, as XAML generation declares them.
        private ProvisionPage ProvisionDevicePage;
        private GettingStartedNavigator GettingStartedNavigator;
        private StackLayout DeviceSection;
        private StackLayout MACSetting;
        private EntryWithEditToggle macControl;
        private Grid SectionTitle;
        private StackLayout ServerSetting;
        private Entry userControl;
        private PasswordWithToggle passwordControl;

        /// <summary>
        /// An existing name scope is reused, so lookups by name resolve to the instances created
        /// here.
        /// </summary>
        private void InitializeComponent() {
            object Resource(string key) => Application.Current.Resources[key];
            Style StaticStyle(string key) => (Style)Resource(key);

            Grid CreateSettingGrid(double firstRowHeight)
            {
                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition { Height = firstRowHeight });
                return grid;
            }

            RowDefinition CreateErrorRow(string validPath)
            {
                var row = new RowDefinition();
                row.SetBinding(RowDefinition.HeightProperty,
                    new Binding(validPath, converter: (IValueConverter)Resource("ValidToRowHeightConverter")));
                return row;
            }

            BoxView CreateSettingBackground(int rowSpan)
            {
                var background = new BoxView { Style = StaticStyle("SettingBackground") };
                Grid.SetColumn(background, 1);
                Grid.SetRow(background, 0);
                Grid.SetRowSpan(background, rowSpan);
                return background;
            }

            Label CreateSettingName(string text)
            {
                var label = new Label { Text = text, Style = StaticStyle("SettingName") };
                Grid.SetColumn(label, 0);
                Grid.SetRow(label, 0);
                return label;
            }

            Label CreateErrorLabel(string validPath)
            {
                var label = new Label { Style = StaticStyle("SettingError") };
                Grid.SetColumn(label, 1);
                Grid.SetRow(label, 1);
                Grid.SetColumnSpan(label, 1);
                label.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding(validPath, converter: (IValueConverter)Resource("InvertBooleanConverter")));
                return label;
            }

            ProvisionDevicePage = this;
            GettingStartedNavigator = new global::ConnectCoreBLEConfigurator.Controls.GettingStartedNavigator();
            DeviceSection = new StackLayout();
            MACSetting = new StackLayout();
            macControl = new EntryWithEditToggle();
            SectionTitle = new Grid();
            ServerSetting = new StackLayout();
            userControl = new Entry();
            passwordControl = new PasswordWithToggle();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            void RegisterName(string name, Element element)
            {
                nameScope.RegisterName(name, element);
                if (element.StyleId == null)
                    element.StyleId = name;
            }
            RegisterName("ProvisionDevicePage", this);
            RegisterName("GettingStartedNavigator", GettingStartedNavigator);
            RegisterName("DeviceSection", DeviceSection);
            RegisterName("MACSetting", MACSetting);
            RegisterName("macControl", macControl);
            RegisterName("SectionTitle", SectionTitle);
            RegisterName("ServerSetting", ServerSetting);
            RegisterName("userControl", userControl);
            RegisterName("passwordControl", passwordControl);

            Title = "Existing account";

            var disconnect = new ToolbarItem { Text = "Disconnect", Order = ToolbarItemOrder.Secondary };
            disconnect.SetValue(MenuItem.IconProperty, (FileImageSource)"disconnect_64.png");
            disconnect.SetBinding(MenuItem.CommandProperty, new Binding("DisconnectCommand"));
            ToolbarItems.Add(disconnect);

            var rootLayout = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 0 };
            var scrollView = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand };
            var contentLayout = new StackLayout { Spacing = 0 };

            // Getting started navigator.
            var navigatorGrid = new Grid();
            navigatorGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(GettingStartedNavigator, 0);
            GettingStartedNavigator.SetValue(global::ConnectCoreBLEConfigurator.Controls.GettingStartedNavigator.StepProperty, 4);
            GettingStartedNavigator.SetValue(global::ConnectCoreBLEConfigurator.Controls.GettingStartedNavigator.MessageProperty, "Select account");
            navigatorGrid.Children.Add(GettingStartedNavigator);
            contentLayout.Children.Add(navigatorGrid);

            // Device information.
            DeviceSection.Style = StaticStyle("Section");
            DeviceSection.Children.Add(new Label { Text = "Device information", Style = StaticStyle("SectionTitle") });
            contentLayout.Children.Add(DeviceSection);

            MACSetting.Orientation = StackOrientation.Vertical;
            var macGrid = CreateSettingGrid(40);
            macGrid.RowDefinitions.Add(CreateErrorRow("IsDeviceMACValid"));
            macGrid.Children.Add(CreateSettingBackground(2));
            macGrid.Children.Add(CreateSettingName("Device MAC"));
            Grid.SetColumn(macControl, 1);
            Grid.SetRow(macControl, 0);
            macControl.SetBinding(EntryWithEditToggle.TextProperty, new Binding("DeviceMAC", BindingMode.TwoWay));
            macControl.SetBinding(EntryWithEditToggle.IsTextValidProperty, new Binding("IsDeviceMACValid"));
            macControl.HorizontalOptions = LayoutOptions.FillAndExpand;
            macControl.VerticalOptions = LayoutOptions.CenterAndExpand;
            macControl.SetValue(EntryWithEditToggle.EnableEditProperty, false);
            macGrid.Children.Add(macControl);
            var macError = CreateErrorLabel("IsDeviceMACValid");
            macError.SetBinding(Label.TextProperty, new Binding("DeviceMACValidationError"));
            macError.Margin = new Thickness(15, 0, 15, 10);
            macGrid.Children.Add(macError);
            MACSetting.Children.Add(macGrid);
            contentLayout.Children.Add(MACSetting);

            // Account selection.
            SectionTitle.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var accountSection = new StackLayout { Style = StaticStyle("Section") };
            accountSection.Children.Add(new Label { Text = "Select account", Style = StaticStyle("SectionTitle") });
            SectionTitle.Children.Add(accountSection);
            contentLayout.Children.Add(SectionTitle);

            contentLayout.Children.Add(new Label {
                Text = "Enter your account credentials and tap 'Provision device'.",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Style = StaticStyle("SectionDescription")
            });
            contentLayout.Children.Add(new BoxView {
                BackgroundColor = Color.Black,
                HeightRequest = 1,
                Margin = new Thickness(0, 8, 0, 0)
            });

            var topSpacerContainer = new StackLayout { Style = StaticStyle("SettingContainer") };
            var topSpacerGrid = CreateSettingGrid(8);
            var topSpacerBackground = CreateSettingBackground(1);
            topSpacerBackground.HeightRequest = 0;
            topSpacerGrid.Children.Add(topSpacerBackground);
            topSpacerContainer.Children.Add(topSpacerGrid);
            contentLayout.Children.Add(topSpacerContainer);

            // Remote manager server.
            ServerSetting.Orientation = StackOrientation.Vertical;
            ServerSetting.Spacing = 0;
            var serverGrid = CreateSettingGrid(40);
            serverGrid.Children.Add(CreateSettingBackground(1));
            serverGrid.Children.Add(CreateSettingName("Server"));
            var serverPicker = new Picker { Title = "Remote manager server", Style = StaticStyle("SettingPickerValue") };
            Grid.SetColumn(serverPicker, 1);
            Grid.SetRow(serverPicker, 0);
            serverPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("DRMServerDisplayValues"));
            serverPicker.SetBinding(Picker.SelectedItemProperty,
                new Binding("DRMServerValue", BindingMode.TwoWay, (IValueConverter)Resource("DRMServerConverter")));
            serverGrid.Children.Add(serverPicker);
            ServerSetting.Children.Add(serverGrid);
            contentLayout.Children.Add(ServerSetting);

            // User name.
            var userContainer = new StackLayout { Style = StaticStyle("SettingContainer") };
            var userGrid = CreateSettingGrid(40);
            userGrid.RowDefinitions.Add(CreateErrorRow("IsUserValid"));
            userGrid.Children.Add(CreateSettingBackground(2));
            userGrid.Children.Add(CreateSettingName("User name"));
            Grid.SetColumn(userControl, 1);
            Grid.SetRow(userControl, 0);
            userControl.SetBinding(Entry.TextProperty, new Binding("User", BindingMode.TwoWay));
            userControl.Style = StaticStyle("SettingEntryValue");
            var isUserValidTrigger = new DataTrigger(typeof(Entry)) { Binding = new Binding("IsUserValid"), Value = "False" };
            isUserValidTrigger.Setters.Add(new Setter { Property = Entry.TextColorProperty, Value = Color.FromHex("#f23535") });
            userControl.Triggers.Add(isUserValidTrigger);
            userGrid.Children.Add(userControl);
            var userError = CreateErrorLabel("IsUserValid");
            userError.Text = "User cannot be empty";
            userGrid.Children.Add(userError);
            userContainer.Children.Add(userGrid);
            contentLayout.Children.Add(userContainer);

            // Password.
            var passwordContainer = new StackLayout { Style = StaticStyle("SettingContainer") };
            var passwordGrid = CreateSettingGrid(40);
            passwordGrid.RowDefinitions.Add(CreateErrorRow("IsPasswordValid"));
            passwordGrid.Children.Add(CreateSettingBackground(2));
            passwordGrid.Children.Add(CreateSettingName("Password"));
            Grid.SetColumn(passwordControl, 1);
            Grid.SetRow(passwordControl, 0);
            passwordControl.SetBinding(PasswordWithToggle.PasswordProperty, new Binding("Password", BindingMode.TwoWay));
            passwordControl.SetBinding(PasswordWithToggle.IsPasswordValidProperty, new Binding("IsPasswordValid"));
            passwordControl.HorizontalOptions = LayoutOptions.FillAndExpand;
            passwordControl.VerticalOptions = LayoutOptions.CenterAndExpand;
            passwordControl.SetValue(PasswordWithToggle.HidePasswordProperty, true);
            passwordGrid.Children.Add(passwordControl);
            var passwordError = CreateErrorLabel("IsPasswordValid");
            passwordError.Text = "Password cannot be empty";
            passwordError.Margin = new Thickness(15, 0, 15, 10);
            passwordGrid.Children.Add(passwordError);
            passwordContainer.Children.Add(passwordGrid);
            contentLayout.Children.Add(passwordContainer);

            var bottomSpacerContainer = new StackLayout { Style = StaticStyle("SettingContainer") };
            var bottomSpacerGrid = CreateSettingGrid(8);
            var bottomSpacerBackground = CreateSettingBackground(1);
            bottomSpacerBackground.HeightRequest = 0;
            bottomSpacerGrid.Children.Add(bottomSpacerBackground);
            bottomSpacerContainer.Children.Add(bottomSpacerGrid);
            contentLayout.Children.Add(bottomSpacerContainer);

            var separatorLayout = new StackLayout();
            separatorLayout.Children.Add(new BoxView {
                BackgroundColor = Color.Black,
                HeightRequest = 1,
                Margin = new Thickness(0, 0, 0, 6)
            });
            contentLayout.Children.Add(separatorLayout);

            contentLayout.Children.Add(new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand });

            // Bottom buttons.
            var buttonsContainer = new StackLayout { Style = StaticStyle("BottomButtonsContainer") };
            var provisionButton = new Button {
                Text = "Provision Device",
                Style = StaticStyle("ActionButton"),
                WidthRequest = 200
            };
            provisionButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("CanProvision"));
            provisionButton.Clicked += ProvisionButtonPressed;
            buttonsContainer.Children.Add(provisionButton);
            contentLayout.Children.Add(buttonsContainer);

            scrollView.Content = contentLayout;
            rootLayout.Children.Add(scrollView);
            Content = rootLayout;
        }
    }
}
