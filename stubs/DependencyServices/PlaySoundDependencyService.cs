// Stand-in for the Android head's sound service (IPlaySoundDependencyService over the phone's audio
// output): this machine has no speaker to play on, so it prints what would be played.
using System;
using ConnectCoreBLEConfigurator.Services;

namespace DependencyServices
{
	/// <summary>
	/// Prints the sounds the app plays.
	/// </summary>
	public class PlaySoundDependencyService : IPlaySoundDependencyService
	{
		/// <summary>
		/// Raw 16-bit PCM samples: two bytes each.
		/// </summary>
		public void PlaySound(int samplingRate, byte[] pcmData)
		{
			Console.WriteLine("[sound] {0} ms tone ({1} samples at {2} Hz)", pcmData.Length / 2 * 1000 / samplingRate, pcmData.Length / 2, samplingRate);
		}

		public void PlayAudioFile(string fileName)
		{
			Console.WriteLine("[sound] " + fileName);
		}
	}
}
