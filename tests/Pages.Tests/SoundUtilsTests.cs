using System;
using System.Linq;
using ConnectCoreBLEConfigurator.Services;
using ConnectCoreBLEConfigurator.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Headless;
using Xunit;

namespace Pages.Tests
{
	public class SoundUtilsTests
	{
		private class Speaker : IPlaySoundDependencyService
		{
			public int SamplingRate;
			public byte[] Pcm;
			public string File;

			public void PlaySound(int samplingRate, byte[] pcmData)
			{
				SamplingRate = samplingRate;
				Pcm = pcmData;
			}

			public void PlayAudioFile(string fileName) => File = fileName;
		}

		[Fact]
		public void BeepIsA300msTriangleToneAt880Hz_AndFilesArePassedOn()
		{
			HeadlessPlatform.Init();
			var speaker = new Speaker();
			DependencyService.RegisterSingleton<IPlaySoundDependencyService>(speaker);

			SoundUtils.PlayBeep();

			short[] samples = new short[speaker.Pcm.Length / 2];
			Buffer.BlockCopy(speaker.Pcm, 0, samples, 0, speaker.Pcm.Length);
			Assert.Equal(22050, speaker.SamplingRate);
			Assert.Equal(6615, samples.Length);
			// 880 Hz at 22050 Hz: about 25 samples a cycle, rising from 0 to the top a quarter in.
			Assert.Equal(0, samples[0]);
			Assert.True(samples[6] > 30000 && samples[19] < -30000);
			// A cycle starts at the first sample and at each rise through zero: 880 Hz for 300 ms is 264 cycles.
			Assert.Equal(264, 1 + samples.Zip(samples.Skip(1), (a, b) => a < 0 && b >= 0).Count(up => up));

			SoundUtils.PlayAudioFile(SoundUtils.SCAN_BEEP_SOUND);
			Assert.Equal("scan-beep.mp3", speaker.File);
		}
	}
}
