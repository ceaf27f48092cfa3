/*
 * Declares three parameterless string queries: GetName, GetVersion and GetBuild.
 */
using System;

namespace ConnectCoreBLEConfigurator.Services
{
    public interface IAppVersionDependencyService
    {
        String GetName();
        String GetVersion();
        String GetBuild();
    }
}
