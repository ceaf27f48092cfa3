/*
 * Declares one parameterless command, ReloadRows, that returns nothing.
 */
namespace ConnectCoreBLEConfigurator.Services
{
    public interface IListViewRowDependencyService
    {
        void ReloadRows();
    }
}
