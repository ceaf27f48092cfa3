/*
 * Base for rules that tie a setting to another setting it depends on; subclasses report through
 * DependencyMatches whether the dependency currently holds.
 */
using ConnectCoreBLEConfigurator.Models;

namespace ConnectCoreBLEConfigurator.Utils.Dependencies
{
    public abstract class AbstractDependencyRule
    {

        internal AbstractSetting setting;
        internal AbstractSetting dependencySetting;

        public AbstractDependencyRule(AbstractSetting setting, AbstractSetting dependencySetting)
        {
            this.setting = setting;
            this.dependencySetting = dependencySetting;
        }

        public abstract bool DependencyMatches();
    }
}
