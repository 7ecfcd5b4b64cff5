/*
 * Marks a class, once and without passing to subclasses, with a comparer Type; the attribute only
 * stores that type and does not check it.
 */
using System;

namespace CommandTransactionLib
{
        /// <summary>
        /// Strategy attribute: allows defining DataGridView column comparers.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
        public sealed class CommandComparerAttribute : Attribute
        {
                public CommandComparerAttribute(Type comparerType)
                { ComparerType = comparerType; }

                public Type ComparerType
                {
                        get;
                        // Set only by the constructor.
                        private set;
                }
        }
}
