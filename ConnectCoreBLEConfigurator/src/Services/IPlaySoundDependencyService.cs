/*
 * Declares two playback calls: raw PCM bytes at a sampling rate, or a named file.
 */
namespace ConnectCoreBLEConfigurator.Services
{
    public interface IPlaySoundDependencyService
    {
        void PlaySound(int samplingRate, byte[] pcmData);

        void PlayAudioFile(string fileName);
    }
}
