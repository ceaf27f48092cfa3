// Stand-in for Acr.UserDialogs (not served): what a toast shows and for how long.
using System;

namespace Acr.UserDialogs
{
	/// <summary>
	/// A toast's message and how long it stays on screen.
	/// </summary>
	public class ToastConfig
	{
		public ToastConfig(string message)
		{
			Message = message;
		}

		public string Message { get; set; }

		public TimeSpan Duration { get; } = TimeSpan.FromSeconds(3);
	}
}
