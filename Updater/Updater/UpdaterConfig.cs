/*
 * Exposes the repository address and the update-list address as a read-only configuration section.
 */
using System.Configuration;

namespace Updater
{
    public class UpdaterConfig : ConfigurationSection
    {
        /// <summary>
        /// Each getter reads through the base indexer using the same name as its attribute, so the
        /// two strings must match.
        /// </summary>
        [ConfigurationProperty("repositoryUrl", DefaultValue = "http://www.vendor.example/Raport2/updates", IsRequired = true, IsKey = true)]
        public string RepositoryUrl
        {
            get { return (string)base["repositoryUrl"]; }
        }

        [ConfigurationProperty("updateFileInfoUrl", DefaultValue = "http://www.vendor.example/Raport2/updates.xml", IsRequired = true, IsKey = true)]
        public string UpdateFileInfoUrl
        {
            get { return (string)base["updateFileInfoUrl"]; }
        }
    }
}
