using System.Configuration;

namespace AspNetInterceptErrorHandler
{
    /// <summary>
    /// Configuration section with ell reqd params for azure log handler and module
    /// </summary> 
    public class ConfigurationErrorWeb : ConfigurationSection
    {
        /// <summary>
        /// Provided unique Application Key
        /// </summary> 
        [ConfigurationProperty("ApplicationKey", IsRequired = true)]
        public string ApplicationKey
        {
            get
            {
                // The indexer key must match the ConfigurationProperty name; with IsRequired set,
                // a missing attribute makes the section fail to load instead of yielding null.
                return (string)this["ApplicationKey"];
            }
            set
            {
                // A section obtained through WebConfigurationManager.GetSection is read-only, so
                // setting a value on it throws.
                this["ApplicationKey"] = value;
            }
        }

        /// <summary>
        /// Provided unique Device Key
        /// </summary> 
        [ConfigurationProperty("DeviceKey", IsRequired = true)]
        public string DeviceKey
        {
            get
            {
                return (string)this["DeviceKey"];
            }
            set
            {
                this["DeviceKey"] = value;
            }
        }

        /// <summary>
        /// Provided unique OwnerKey
        /// </summary> 
        [ConfigurationProperty("OwnerKey", IsRequired = true)]
        public string OwnerKey
        {
            get
            {
                return (string)this["OwnerKey"];
            }
            set
            {
                this["OwnerKey"] = value;
            }
        }

        /// <summary>
        /// Provided unique Layout
        /// </summary> 
        [ConfigurationProperty("Layout", IsRequired = true)]
        public string Layout
        {
            get
            {
                // Layout is handed unchanged to ObmeNiaFactory.Default together with the three
                // keys; nothing here checks its content.
                return (string)this["Layout"];
            }
            set
            {
                this["Layout"] = value;
            }
        }

        /// <summary>
        /// Flag to control image taking (Picture value can be removed from DTOs by specifying False in this parameter.)
        /// </summary> 
        [ConfigurationProperty("IsTakingPictureEnabled", IsRequired = true)]
        public bool IsTakingPictureEnabled
        {
            get
            {
                //Azure dev azure storage emulator has problem to handle multi picture,so we are preventing such error 
                //by always disabling multi picture
                return false;
            }
            set
            {
                this["IsTakingPictureEnabled"] = value;
            }
        }
    }
}
