/*
 * Supplies an attribute description that is looked up in a resource table each time Description is
 * read, rather than fixed when the attribute is built.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace SilProofTestPlugin
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly string _resourceKey;
        private readonly ResourceManager _resource;

        public LocalizedDescriptionAttribute(string resourceKey, Type resourceType)
        {
            _resource = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
        }

        public override string Description
        {
            get
            {
                string displayName = _resource.GetString(_resourceKey);

                // An absent or empty resource string yields the resource key itself as the
                // displayed text.
                return string.IsNullOrEmpty(displayName) ? string.Format("{0}", _resourceKey) : displayName;
            }
        }
    }
}
