/*
 * Runs one representative command on behalf of a group of equal commands. Execute runs the first
 * member and stores its status. When that status reads as OK, it hands the first member's received
 * data to every other member and raises their executed notification without running them.
 */
namespace HartCommandCompresor
{
    using System.Collections.Generic;
    using System.Linq;

    using CommandTransactionLib;

    using HartUniversalCommandsLib;

    internal class GroupedHartCommandsTransaction : ICommand
    {
        #region Fields
        private readonly ICommand[] _transactions;
        private ICommandStatus _status;
        #endregion
        #region Ctors and Dtors
        public GroupedHartCommandsTransaction(IEnumerable<ICommand> transactions)
        {
            // The group is copied to an array once and stays fixed; the first element is used
            // throughout, so it must exist.
            _transactions = transactions.ToArray();
        }
        #endregion
        #region ICommand members
        #region Public methods and operators
        public void Execute()
        {
            ExecuteFirst();
            // Must come after ExecuteFirst, which sets the status this step checks.
            SetResultInTheRest();
        }

        private void ExecuteFirst()
        {
            _transactions[0].Execute();
            _status = _transactions[0].Status;
        }

        private void SetResultInTheRest()
        {
            // Success is judged by the status text, so any status whose ToString is "OK", in any
            // letter case, counts.
            if (_status.ToString().Equals("OK", System.StringComparison.CurrentCultureIgnoreCase))
            {
                var firstCmdTransaction = _transactions[0] as HartCommandTransaction;

                if (firstCmdTransaction != null)
                {
                    foreach (var hartCommandTransaction in _transactions.Skip(1).Cast<HartCommandTransaction>())
                    {
                        hartCommandTransaction.Command.SetData(firstCmdTransaction.RxData);
                        hartCommandTransaction.Command.InvokeCommandExecuted();
                    }
                }
            }
        }
        #endregion
        #region Properties

        public ICommandStatus Status
        {
            get
            {
                // Before Execute, this caches the first member's status; Execute later replaces it
                // with the status after running.
                return _status ?? (_status = _transactions[0].Status);
            }
        }

        public string Description
        {
            get
            {
                return _transactions[0].Description;
            }
        }

        public override string ToString()
        {
            return string.Format("Group of {0} {1}", _transactions.Length, _transactions[0].GetType());
        }
        #endregion
        #endregion
    }
}
