/*
 * Base for objects that react to a proof-test model's status changes. The constructor subscribes
 * the subclass's handler, and Dispose unsubscribes it.
 */
using System;

namespace SilProofTemperatureTestPlugin
{
    public abstract class Handler : IDisposable
    {
        protected readonly IProofTestModel ProofTestModel;

        protected abstract void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs);

        protected Handler(IProofTestModel proofTestModel)
        {
            ProofTestModel = proofTestModel;
            ProofTestModel.TestStatusChanged += ProofTestModelOnTestStatusChanged;
        }

        /// <summary>
        /// Until this runs, the model keeps a reference to the handler and keeps invoking it.
        /// </summary>
        public void Dispose()
        {
            ProofTestModel.TestStatusChanged -= ProofTestModelOnTestStatusChanged;
        }
    }
}
