// Stand-in for Xamarin.Essentials (served, but its netstandard assembly throws
// NotImplementedInReferenceAssemblyException on every platform call): the phone's clipboard, kept
// in memory so what was copied can be read back.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public static class Clipboard
	{
		private static volatile string text;

		public static Task SetTextAsync(string text)
		{
			Clipboard.text = text;
			return Task.CompletedTask;
		}

		public static Task<string> GetTextAsync()
		{
			return Task.FromResult(text);
		}
	}
}
