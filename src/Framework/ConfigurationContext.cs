using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace ePractice.Configuration
{
    /// <summary>
    /// Gives access to the sections of one configuration file.
    /// </summary>
    public class ConfigurationContext
    {
        private readonly string _configurationFile;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationContext"/> class over a configuration file.
        /// </summary>
        /// <param name="configurationFile">The path of the configuration file.</param>
        public ConfigurationContext(string configurationFile)
        {
            _configurationFile = configurationFile;
        }

        /// <summary>
        /// Reads the named section from the configuration file. The section element's <c>type</c>
        /// attribute names the settings class, its <c>includeType</c> children the extra types the
        /// settings hold, and its other child element is the settings themselves.
        /// </summary>
        /// <param name="sectionName">The section name.</param>
        /// <returns>The deserialized settings, or null when the file has no such section.</returns>
        public object GetConfiguration(string sectionName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(_configurationFile);
            XmlElement section = document.DocumentElement[sectionName];
            if (section == null)
                return null;

            List<Type> extraTypes = new List<Type>();
            XmlElement settings = null;
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                if (node.LocalName == "includeType")
                    extraTypes.Add(Type.GetType(((XmlElement) node).GetAttribute("type"), true));
                else
                    settings = (XmlElement) node;
            }

            Type settingsType = Type.GetType(section.GetAttribute("type"), true);
            XmlSerializer serializer = new XmlSerializer(settingsType, extraTypes.ToArray());
            return serializer.Deserialize(new XmlNodeReader(settings));
        }
    }
}
