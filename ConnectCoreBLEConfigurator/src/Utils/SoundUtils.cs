using System;
using ConnectCoreBLEConfigurator.Services;
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Utils
{
	/// <summary>
	/// This class contains methods to manage sounds.
	/// </summary>
	public class SoundUtils
	{
		/******************************* CONSTANTS ********************************/

		private const double BEEP_SOUND_FREQUENCY = 880; // A5 note
		private const int BEEP_SOUND_DURATION = 300;

		public const string SCAN_BEEP_SOUND = "scan-beep.mp3";
		public const string SUCCESS_SOUND = "success.mp3";
		public const string SUCCESS_SHORT_SOUND = "success_short.mp3";

		// ~44100 Hz (44100 samples per second) is the usual sample rate of CD-quality audio
		private const int SAMPLING_RATE = 22050;

		/******************************* METHODS ********************************/

		/// <summary>
		/// Calls method to play sound on the platform's specific dependency service.
		/// </summary>
		public static void PlayBeep()
		{
            PlaySound(BEEP_SOUND_FREQUENCY, BEEP_SOUND_DURATION);
		}

		/// <summary>
		/// Play sound with specified frequency and duration.
		/// </summary>
		/// <param name="frequency">Sound frequency.</param>
		/// <param name="duration">Sound duration.</param>
		public static void PlaySound(double frequency = 440, int duration = 250)
		{
			// Integer division truncates the sample count: 300 ms at 22050 Hz gives 6615 samples.
			short[] buffer = new short[SAMPLING_RATE * duration / 1000];
			// Phase step per sample as a fraction of one cycle: 880 / 22050 ≈ 0.04.
			double phaseStep = frequency / SAMPLING_RATE;
			double phase = 0.0;
			for (int i = 0; i < buffer.Length; i++)
			{
				double amplitude;

				// Triangle wave: it rises from 0 to 1 over the first quarter cycle, falls to -1 by
				// three quarters, then climbs back to 0.
				if (phase < 0.25)
					amplitude = 4.0 * phase;
				else if (phase < 0.75)
					amplitude = 4.0 * (0.5 - phase);
				else
					amplitude = 4.0 * (phase - 1.0);

				buffer[i] = (short)(short.MaxValue * amplitude);
				phase += phaseStep;
				while (phase > 1.0)
					phase -= 1.0;
			}

			// Convert the buffer to raw PCM bytes.
			byte[] bytes = new byte[2 * buffer.Length];
			// Two bytes per 16-bit sample, in the platform's byte order.
			Buffer.BlockCopy(buffer, 0, bytes, 0, bytes.Length);

			// The sample rate is passed along so the platform service can interpret the raw
			// samples.
			DependencyService.Get<IPlaySoundDependencyService>().PlaySound(SAMPLING_RATE, bytes);
		}

		/// <summary>
		/// Play audio file.
		/// </summary>
		/// <param name="audioFile">Audio file to be played.</param>
		public static void PlayAudioFile(string audioFile)
        {
			DependencyService.Get<IPlaySoundDependencyService>().PlayAudioFile(audioFile);
        }

	}
}
