/*
 * Base class for every command. It holds the command number, the description and the
 * HartUniversalDevice that all subclasses read and write through d. Transactions call GetData to
 * build the request, then SetData with the reply payload, then InvokeCommandExecuted. The defaults
 * send no data and accept any reply.
 */
using System;
using CommandTransactionLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public abstract class HartCommand : ICommandStrategy
    {
        protected readonly byte cmdNo;
        protected readonly String description;
        protected readonly HartUniversalDevice d;

        protected HartCommand(byte cmdNo, HartUniversalDevice device, String description)
        {
            this.cmdNo = cmdNo;
            d = device;
            this.description = description;
        }

        public event EventHandler CommandExecuted;

        /// <summary>
        /// Raised by the transactions after SetData, whether or not SetData succeeded.
        /// </summary>
        public virtual void InvokeCommandExecuted()
        {
            if (CommandExecuted != null)
                CommandExecuted(this, EventArgs.Empty);
        }

        #region ICommand implementation

        public virtual byte CmdNo
        {
            get { return cmdNo; }
        }

        public virtual Byte[] GetData()
        {
            return new Byte[0];
        }

        public virtual Boolean SetData(Byte[] data)
        {
            return true;
        }

        public virtual void InjectStatusDescription(CommandSpecificStatus status)
        {
            if (status == null)
                return;
            // Attributes are read from the runtime subclass, inherited ones included, and only the
            // first with a matching Value is added. Subclasses that override this method skip the
            // lookup entirely.
            var attrs = (CommandSpecificStatusAttribute[])GetType().GetCustomAttributes(typeof (CommandSpecificStatusAttribute), true);
            foreach (var attr in attrs)
            {
                if (attr.Value == status.Value)
                {
                    status.AddDescription(status.Value, attr.Description);
                    break;
                }
            }
        }

        public virtual string Description
        {
            get { return description; }
        }

        #endregion ICommand implementation
    }
}
