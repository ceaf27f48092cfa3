// Stand-in for Rg.Plugins.Popup (not served): the namespace of popup calls on a page's navigation
// (TokenPage imports this namespace; it calls none of them).
namespace Rg.Plugins.Popup.Extensions
{
	public static class NavigationExtensions
	{
	}
}
