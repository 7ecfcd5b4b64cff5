using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gui.Properties;

namespace Gui.MainForm
{
    /// <summary>
    /// Form whose mouse move and mouse leave events are raised by every nested control, including
    /// ones added later.
    /// </summary>
    public class ViewBase : XtraForm
    {
        public event MouseEventHandler MouseMoveControl
        {
            add
            {
                _mouseMoveEventHandler += value;
                // Subscribes the form and every control it holds at this moment; later controls
                // are handled by the ControlAdded handler.
                RegisterMouseMoveEventHandler(this, value);
            }
            remove
            {
                _mouseMoveEventHandler -= value;
                UnRegisterMouseMoveEventHandler(this, value);
            }
        }

        public event EventHandler MouseLeaveControl
        {
            add
            {
                _mouseLeaveEventHandler += value;
                RegisterMouseLeaveEventHandler(this, value);
            }
            remove
            {
                _mouseLeaveEventHandler -= value;
                UnRegisterMouseLeaveEventHandler(this, value);
            }
        }
        /// <summary>
        /// В этом поле мы храним обработчик события мвша
        /// </summary>
        private MouseEventHandler _mouseMoveEventHandler;
        /// <summary>
        /// В этом поле мы храним обработчик события Mouseleave контрола
        /// </summary>
        EventHandler _mouseLeaveEventHandler;
        /// <summary>
        /// В этом поле хранится обработчик события добавления нового контрола
        /// </summary>
        private readonly ControlEventHandler _controlAddedEventHandler;

        public ViewBase()
        {
            // инициализируем обработчик
            _controlAddedEventHandler = OnControlAddedRegisterMouseEventsHandlers;
            // Hooked in the constructor, so controls added at any later point pass through the
            // handler.
            ControlAdded += _controlAddedEventHandler;
        }

        /// <summary>
        ///     Этот метод вызывается каждый раз после добавления нового элемента на форму и все его контролы 
        ///     регистрируются в EventHandlers (если там уже есть эти события).
        /// </summary>
        private void OnControlAddedRegisterMouseEventsHandlers(object sender, ControlEventArgs e)
        {
            // New controls get the combined delegates already stored, so earlier subscribers also
            // receive events from them.
            RegisterMouseMoveEventHandler(e.Control, _mouseMoveEventHandler);
            RegisterMouseLeaveEventHandler(e.Control, _mouseLeaveEventHandler);

            // Also watching the new control and its descendants catches controls nested at any
            // depth later; repeated adds may attach the handler more than once.
            e.Control.ControlAdded += _controlAddedEventHandler;
            DoActionForAllControls(e.Control.Controls, c => c.ControlAdded += _controlAddedEventHandler);
        }
        /// <summary>
        ///     Метод, который добавляет событие MouseMove в указанный контрол и всем котролам, которые в нем содержатся
        /// </summary>
        /// <param name="control">Контрол для регистрации события</param>
        /// <param name="handler">Делегат с обработчиком события</param>
        private static void RegisterMouseMoveEventHandler(Control control, MouseEventHandler handler)
        {
                control.MouseMove += handler;
                // DoActionForAllControls already recurses, so the callback only subscribes each
                // control once.
                DoActionForAllControls(control.Controls, c => c.MouseMove += handler);
        }
        /// <summary>
        ///     Метод. удаляющий регистрацию событие MouseMove из указанного контрола и всех контролов в нем
        /// </summary>
        /// <param name="control">Указанный контрол</param>
        /// <param name="handler">Делегат с обработчиком удаляемого события</param>
        private static void UnRegisterMouseMoveEventHandler(Control control, MouseEventHandler handler)
        {
                control.MouseMove -= handler;
                // Walks the same path as registration, so each subscription is removed once.
                DoActionForAllControls(control.Controls, c => c.MouseMove -= handler);
        }
        /// <summary>
        ///     Метод. который добаляет событие MouseLeave указанному контролу и всем контролам в нем
        /// </summary>
        /// <param name="control"> Указанный контрол</param>
        /// <param name="handler"> Делегат с обработчиком добавляемого события</param>
        private void RegisterMouseLeaveEventHandler(Control control, EventHandler handler)
        {
            control.MouseLeave += handler;
            DoActionForAllControls(control.Controls, c => c.MouseLeave += handler);
        }
        /// <summary>
        ///     Метод, который удаляет событие MouseLeave из указанного контрола и всех его контролов 
        /// </summary>
        /// <param name="control"> Указанный контрол</param>
        /// <param name="handler">Делегат с обработчиком удаляемого события</param>
        private void UnRegisterMouseLeaveEventHandler(Control control, EventHandler handler)
        {
            control.MouseLeave -= handler;
            DoActionForAllControls(control.Controls, c => c.MouseLeave -= handler);
        }
        /// <summary>
        ///     Метод, который выполняет Action() для всех контролов в коллекции Controls
        /// </summary>
        /// <param name="controls">Коллекция контролов , в которых необходимо выполнить Action()</param>
        /// <param name="action">Делегат, содержащий методы с одним параметром и возвращаемым значением типа void</param>
        private static void DoActionForAllControls(IEnumerable controls, Action<Control> action)
        {
            // Depth-first: the action runs on a parent before its children.
            foreach (Control control in controls)
            {
                action(control);
                if (control.Controls.Count > 0)
                    DoActionForAllControls(control.Controls, action);
            }
        }


        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBase));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ViewBase";
            this.ResumeLayout(false);

        }
    }
}
