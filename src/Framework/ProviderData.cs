using System.Xml.Serialization;

namespace ePractice.Configuration
{
    /// <summary>
    /// Base class to represent the configuration of a named provider.
    /// </summary>
    public abstract class ProviderData
    {
        private string _name;
        private string _typeName;

        /// <summary>
        /// Initializes an instance of the <see cref="ProviderData"/> class.
        /// </summary>
        protected ProviderData()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="ProviderData"/> class with an instance name.
        /// </summary>
        /// <param name="name">The instance name.</param>
        protected ProviderData(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Gets or sets the instance name.
        /// </summary>
        [XmlAttribute("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the assembly-qualified name of the provider class.
        /// </summary>
        [XmlAttribute("type")]
        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }
    }
}
