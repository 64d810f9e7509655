using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Xml;

namespace WcfSynchro.Properties
{
    // Mono's default settings provider does not read the applicationSettings of the application's
    // configuration file (Web.config, the tests' configuration), and Mono's web configuration fails
    // on that section: the settings are read from the file here.
    [SettingsProvider(typeof(ConfigurationSettingsProvider))]
    internal sealed partial class Settings
    {
    }

    /// <summary>
    /// Reads application-scoped settings from the applicationSettings section of the application's
    /// configuration file, falling back to their default values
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
            XmlDocument l_configuration = new XmlDocument();
            l_configuration.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            SettingsPropertyValueCollection l_values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty l_property in collection)
            {
                XmlNode l_value = l_configuration.SelectSingleNode("/configuration/applicationSettings/" + typeof(Settings).FullName + "/setting[@name='" + l_property.Name + "']/value");
                l_values.Add(new SettingsPropertyValue(l_property) { SerializedValue = l_value != null ? l_value.InnerText : l_property.DefaultValue, IsDirty = false });
            }
            return l_values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
        }
    }
}
