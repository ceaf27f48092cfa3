/*
 * Declares a string-returning GenerateHashKey and a void StartSMSRetriever, both without
 * parameters.
 */
namespace ConnectCoreBLEConfigurator.Services
{
    public interface ISMSDependencyService
    {
        string GenerateHashKey();

        void StartSMSRetriever();
    }
}
