using System.Collections.Specialized;
using System.Configuration;

namespace WcfSynchro.Properties
{
    // Mono's default settings provider does not read the applicationSettings of the application's
    // configuration file (Web.config, the tests' configuration): the settings are read from it here.
    [SettingsProvider(typeof(ConfigurationSettingsProvider))]
    internal sealed partial class Settings
    {
    }

    /// <summary>
    /// Reads application-scoped settings from the applicationSettings section of the configuration
    /// file, falling back to their default values
    /// </summary>
    internal class ConfigurationSettingsProvider : SettingsProvider
    {
        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name ?? GetType().Name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            ClientSettingsSection l_section = ConfigurationManager.GetSection("applicationSettings/" + typeof(Settings).FullName) as ClientSettingsSection;
            SettingsPropertyValueCollection l_values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty l_property in collection)
            {
                SettingElement l_element = l_section == null ? null : l_section.Settings.Get(l_property.Name);
                l_values.Add(new SettingsPropertyValue(l_property) { SerializedValue = l_element != null ? l_element.Value.ValueXml.InnerText : l_property.DefaultValue, IsDirty = false });
            }
            return l_values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
        }
    }
}
