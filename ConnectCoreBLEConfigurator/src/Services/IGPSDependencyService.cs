/*
 * Declares one synchronous boolean query, IsGPSEnabled, for an implementation to answer.
 */
namespace ConnectCoreBLEConfigurator.Services
{
    public interface IGPSDependencyService
    {
        bool IsGPSEnabled();
    }
}
