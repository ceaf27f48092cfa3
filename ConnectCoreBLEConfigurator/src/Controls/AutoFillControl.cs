using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Controls
{
    /// <summary>
    /// Entry of the activation token. On a phone its renderer offers the code of a received text
    /// message as autofill; here it is a plain entry, and the SMS retriever fills the token.
    /// </summary>
    public class AutoFillControl : Entry
    {
    }
}
