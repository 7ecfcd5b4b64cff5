/*
 * Wraps a test with write-protect handling. Before the test it builds a LockPresenter from the
 * injected parts and unlocks the device, throwing if unlocking fails. After the test it offers to
 * lock the device again.
 */
using System;
using SilProofTemperatureTestPlugin.Steps;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin.Model.FluentTest {
    public class LockDecorator : ITestDecorate {
        private readonly WriteProtectModel _writeProtectModel;
        private readonly ISilLiDeviceProvide _deviceProvider;
        private readonly IHostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly IPluginView _view;

        private LockPresenter _lockPresenter;

        public LockDecorator(WriteProtectModel writeProtectModel, ISilLiDeviceProvide deviceProvider, IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, IPluginView view) {
            _writeProtectModel = writeProtectModel;
            _deviceProvider = deviceProvider;
            _hostProvider = hostProvider;
            _commandBuilder = commandBuilder;
            _view = view;
        }

        /// <summary>
        /// A new presenter is made on each call, and ExecuteAfterTest uses the latest one, so it
        /// must not run before this method.
        /// </summary>
        public void ExecuteBeforeTest() {
            _lockPresenter = new LockPresenter(_writeProtectModel, _commandBuilder, _deviceProvider, _hostProvider, _view);
            if (!_lockPresenter.UnLock()) {
                throw new InvalidOperationException("Device lock");
            }
        }

        /// <summary>
        /// Calls UnLock again and asks the user to lock only when that call returns true.
        /// </summary>
        public void ExecuteAfterTest() {
            if(_lockPresenter.UnLock())
                _lockPresenter.AskForLock();
        }
    }
}
