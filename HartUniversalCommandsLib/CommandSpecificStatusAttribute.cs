/*
 * Attaches status-code descriptions to command classes, either as literal text or as a resource
 * key resolved through a ResourceManager for a given type. HartCommand.InjectStatusDescription
 * reads these attributes from the command's runtime type and uses the first one whose Value equals
 * the received status. ResourceManagers are created once per type and cached in a shared
 * dictionary guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.Resources;

namespace HartUniversalCommandsLib
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CommandSpecificStatusAttribute : Attribute
    {
        #region Construction
        private readonly string _resourceId;
        private readonly Type _resourceType;
        private readonly byte _value;
        private readonly string _description;
        private readonly bool _readResource;

        #endregion Construction

        #region Interface
        public CommandSpecificStatusAttribute(byte value, string description)
        {
            _value = value;
            _description = description;
        }

        public CommandSpecificStatusAttribute(byte value, string resourceId, Type resourceType)
        {
            _value = value;
            _resourceId = resourceId;
            _resourceType = resourceType;

            // Switches Description to the resource path; the literal-text constructor leaves this
            // false.
            _readResource = true;
        }

        public byte Value => _value;

        /// <summary>
        /// Resolved on every read rather than at construction, so the resource lookup runs each
        /// time the description is requested.
        /// </summary>
        public string Description => _readResource
            ? GetDescriptionFromResources(_resourceId, _resourceType)
            : _description;

        public override string ToString()
        {
            return string.Format("Command specific status #{0}: {1}", Value, Description);
        }

        private static string GetDescriptionFromResources(string resourceId, Type resourceType)
        {
            // When the resource has no entry for the key, GetString returns null and the key
            // itself becomes the description.
            return ResourceRepository.GetResource(resourceType).GetString(resourceId) ?? resourceId;
        }
        #endregion Interface

        #region Implementation
        private static class ResourceRepository
        {
            public static ResourceManager GetResource(Type type)
            {
                // The lock makes check-then-add atomic, so two threads cannot both add the same
                // type, which Dictionary.Add would reject.
                lock (SyncObj)
                {
                    if (Dictionary.ContainsKey(type))
                    {
                        return Dictionary[type];
                    }
                    var repository = new ResourceManager(type);
                    Dictionary.Add(type, repository);
                    return repository;
                }
            }

            private static readonly Dictionary<Type, ResourceManager> Dictionary = new Dictionary<Type, ResourceManager>();
            private static readonly object SyncObj = new object();
        }
        #endregion Implementation
    }
}
