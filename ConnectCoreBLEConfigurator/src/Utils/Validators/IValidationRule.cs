/*
 * A rule exposes a Description and a Validate check that returns whether a string passes.
 */
namespace ConnectCoreBLEConfigurator.Utils.Validators
{
    public interface IValidationRule
    {
        string Description { get; }

        bool Validate(string value);
    }
}
