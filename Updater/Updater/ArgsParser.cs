/*
 * Turns command-line arguments of the form Name=Value into a dictionary keyed by Options, keeping
 * only the three recognised names and skipping any other argument.
 */
using System;
using System.Collections.Generic;

namespace Updater
{
    class ArgsParser
    {
        readonly string[] _args;
        public ArgsParser(string[] args)
        {
            _args = args;
        }

        internal Dictionary<Options, string> Parse()
        {
            var result = new Dictionary<Options, string>();
            foreach (string arg in _args)
            {
                // Only splitted[1] is read, so for "DirToUpdate=a=b" the stored value is "a".
                string[] splitted = arg.Split(new[] { '=' });

                switch (splitted[0])
                {
                    case "RunFromCopy":
                        // Dictionary.Add throws ArgumentException when the same option name is
                        // passed twice.
                        result.Add(Options.RunFromCopy, splitted[1]);
                        break;
                    case "DirToUpdate":
                        result.Add(Options.DirToUpdate, splitted[1]);
                        break;
                    case "ExecuteAfterUpdate":
                        result.Add(Options.ExecuteAfterUpdate, splitted[1]);
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
    }
}
