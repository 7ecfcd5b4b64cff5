/*
 * Carries the failing ICommandStatus to Failed handlers, so they can tell which step failed.
 */
using System;

namespace Hart.CommandTransaction
{
    public class FailedArgs: EventArgs
    {
        public FailedArgs(ICommandStatus commandStatus) 
        {
            CommandStatus = commandStatus;

        }
        public ICommandStatus CommandStatus { get; }
    }
}
