/*
 * A rule that holds when the dependency setting's value matches a regular expression, and that
 * asks the dependent setting to recompute its dependencies whenever that value changes.
 */
using System.Text.RegularExpressions;
using ConnectCoreBLEConfigurator.Models;

namespace ConnectCoreBLEConfigurator.Utils.Dependencies
{
    internal class SettingValueDependencyRule : AbstractDependencyRule
    {

        private readonly string dependencySettingValue;
        private readonly AbstractSetting.ValueChangedHandler dependencySettingValueChangedHandler;

        private void DependencySettingValueChanged(AbstractSetting _settingChanged)
        {
            setting.ComputeDependencies();
        }

        public SettingValueDependencyRule(AbstractSetting setting, AbstractSetting dependencySetting, string dependencySettingValue) :
            base(setting, dependencySetting)
        {
            this.dependencySettingValue = dependencySettingValue;
            this.dependencySettingValueChangedHandler = new AbstractSetting.ValueChangedHandler(DependencySettingValueChanged);
            // The rule listens from construction on; each change, whatever its value, triggers a
            // recompute.
            dependencySetting.ValueChanged += dependencySettingValueChangedHandler;
        }

        /// <summary>
        /// IsMatch is unanchored, so the pattern "on" also matches "none"; write "^on$" for an
        /// exact value.
        /// </summary>
        public override bool DependencyMatches()
        {
            // Inspect the dependency setting value and validate it against the provided one.
            return Regex.IsMatch(dependencySetting.Value, dependencySettingValue);
        }
    }
}
