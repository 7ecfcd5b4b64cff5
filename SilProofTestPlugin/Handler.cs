/*
 * Base class for reactions to ProofTestModel.TestStatusChanged: the constructor subscribes the
 * subclass's handler to the given model and Dispose unsubscribes it, so a handler keeps receiving
 * changes until disposed.
 */
using System;

namespace SilProofTestPlugin
{
    public abstract class Handler : IDisposable
    {
        protected readonly ProofTestModel ProofTestModel;

        public Handler(ProofTestModel proofTestModel)
        {
            ProofTestModel = proofTestModel;

            ProofTestModel.TestStatusChanged += ProofTestModelOnTestStatusChanged;
        }

        protected abstract void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs);

        public void Dispose()
        {
            ProofTestModel.TestStatusChanged -= ProofTestModelOnTestStatusChanged;
        }
    }
}
