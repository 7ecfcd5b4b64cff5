/*
 * Runs code against a WinForms control on the thread that owns it. Each method checks
 * InvokeRequired; if set, it marshals a delegate pointing back to itself onto the control's
 * thread, where the repeated call sees InvokeRequired false and runs the action or function
 * directly.
 */
using System.ComponentModel;

namespace System.Windows.Forms.Extensions {

    public static class ControlSyncExtensions {

        private delegate TResult GetSomethingInControlDelegate<T, TResult>(T control, Func<T, TResult> func) where T : Control;
        private delegate void SetSomethingInControlDelegate<T>(T control, Action<T> action) where T : Control;

        #region Synchronous

        public static void Sync<T>(this T control, Action<T> action) where T : Control {
            if (control.InvokeRequired) {
                // Invoke blocks until the action finishes; if Invoke throws one of the exceptions
                // SafeInvoke catches, the action is skipped without error.
                control.SafeInvoke<T, object>(new SetSomethingInControlDelegate<T>(Sync), control, action);
            }
            else {
                action(control);
            }
        }

        public static TResult Sync<T, TResult>(this T control, Func<T, TResult> func) where T : Control {
            if (control.InvokeRequired) {
                // When SafeInvoke catches an exception this returns default(TResult), such as null
                // or 0.
                return control.SafeInvoke<T, TResult>(new GetSomethingInControlDelegate<T, TResult>(Sync), control, func);
            }
            else
                return func(control);
        }

        #endregion

        #region Asynchronous

        public static void ASync<T>(this T control, Action<T> action) where T : Control {
            if (control.InvokeRequired) {
                // BeginInvoke queues the call and returns at once, so the caller does not wait for
                // the action.
                control.BeginInvoke(new SetSomethingInControlDelegate<T>(ASync), control, action);
            }
            else {
                action(control);
            }
        }

        public static TResult ASync<T, TResult>(this T control, Func<T, TResult> func) where T : Control {
            if (control.InvokeRequired) {
                // Unlike the action overload, this one blocks via Invoke to get the result, and
                // lets Invoke's exceptions propagate.
                return (TResult)control.Invoke(new GetSomethingInControlDelegate<T, TResult>(ASync), control, func);
            }
            else
                return func(control);
        }

        #endregion

        private static TResult SafeInvoke<T, TResult>(this T control, Delegate method, params object[] args) where T : Control {
            try {
                return (TResult)control.Invoke(method, args);
            }
            catch (ObjectDisposedException) { return default(TResult); }
            catch (InvalidOperationException) { return default(TResult); }
            catch (InvalidAsynchronousStateException) { return default(TResult); }
        }
    }
}
