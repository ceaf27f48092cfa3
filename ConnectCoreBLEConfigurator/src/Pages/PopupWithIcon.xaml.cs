/*
 * Shows a modal popup with a font-glyph icon and up to three lines of text, pushed onto the popup
 * navigation stack. Callers use the static Display helpers, which post the popup's creation to the
 * main thread. The constructor builds the icon and collapses any label whose text is null. The
 * close handler pops the topmost popup.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupWithIcon : PopupPage
    {
        private static readonly Color COLOR_DEFAULT = Color.Black;
        public static readonly Color COLOR_SUCCESS = Color.FromHex("84c361");
        public static readonly Color COLOR_ERROR = Color.FromHex("f23535");

        private const string GLYPH_DEFAULT = "\uf05a";
        public const string GLYPH_SUCCESS = "\uf058";
        public const string GLYPH_ERROR = "\uf057";

        private const int ICON_SIZE_DEFAULT = 70;
        public const int ICON_SIZE_SUCCESS = 85;
        public const int ICON_SIZE_ERROR = 85;

        private const string FONT_GLYPH = "FontAwesome6Solid";

        public PopupWithIcon(string title, string subtitle, string message, string iconGlyph, Color iconColor = default, int iconSize = ICON_SIZE_DEFAULT)
        {
            InitializeComponent();

            // The caller's colour is used only when a glyph is also given. A null glyph falls back
            // to the default glyph in the default colour, even if a colour was passed.
            var fontImg = new FontImageSource() {
                Glyph = iconGlyph ?? GLYPH_DEFAULT,
                Color = (iconColor != default && iconGlyph != null) ? iconColor : COLOR_DEFAULT,
                Size = iconSize,
                FontFamily = FONT_GLYPH
            };
            Icon.Source = fontImg;

            if (title == null)
                TitleLabel.HeightRequest = 0;
            else
                TitleLabel.Text = title;

            if (subtitle == null)
                SubtitleLabel.HeightRequest = 0;
            else
                SubtitleLabel.Text = subtitle;

            if (message == null)
                MessageLabel.HeightRequest = 0;
            else
                MessageLabel.Text = message;
        }

        /// <summary>
        /// Returning false keeps the popup open when the background outside it is tapped.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            return false;
        }

        void OnClosePressed(object sender, EventArgs e)
        {
            ClosePopup();
        }

        async void ClosePopup()
        {
            // PopAsync removes whichever popup is on top of the stack, with animation.
            await PopupNavigation.Instance.PopAsync(true);
        } // ClosePopup

        public static void DisplaySuccess(string title, string subtitle, string message)
        {
            Display(
                title,
                subtitle,
                message,
                GLYPH_SUCCESS,
                COLOR_SUCCESS,
                ICON_SIZE_SUCCESS
            );
        } // DisplaySuccess

        public static void DisplayError(string title, string subtitle, string message)
        {
            Display(
                title,
                subtitle,
                message,
                GLYPH_ERROR,
                COLOR_ERROR,
                ICON_SIZE_ERROR
            );
        } // DisplayError

        public static void Display(
            string title,
            string subtitle,
            string message,
            string iconGlyph,
            Color iconColor = default,
            int iconSize = ICON_SIZE_DEFAULT)
        {
            // Creation and push are posted to the UI thread, so these helpers can be called from
            // background work. Display returns before the popup appears.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var popup = new PopupWithIcon(title, subtitle, message, iconGlyph, iconColor, iconSize);
                await PopupNavigation.Instance.PushAsync(popup);
            });
        } // Display
    }
}
