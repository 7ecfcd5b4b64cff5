// Stand-in for OxyPlot.WindowsForms.PlotView: a Windows Forms control that shows an OxyPlot
// PlotModel (axes, series, titles) drawn with System.Drawing and passes the mouse to the model's
// controller (tracker, pan, zoom, the model's MouseDown events).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    /// <summary>
    /// This stub passes only mouse events to the controller, while OxyPlot's PlotView also passes
    /// key presses to it through HandleKeyDown.
    /// </summary>
    public class PlotView : Control, IPlotView
    {
        private PlotModel _model;
        private IPlotController _controller;
        private bool _invalidated;
        private bool _updateData;
        private TrackerHitResult _tracker;
        private OxyRect? _zoomRectangle;

        public PlotView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            PanCursor = Cursors.Hand;
            ZoomRectangleCursor = Cursors.SizeNWSE;
            ZoomHorizontalCursor = Cursors.SizeWE;
            ZoomVerticalCursor = Cursors.SizeNS;
        }

        /// <summary>The model shown; a model may be shown by one view at a time.</summary>
        public PlotModel Model
        {
            get { return _model; }
            set
            {
                if (_model == value) return;
                if (_model != null) ((IPlotModel)_model).AttachPlotView(null);
                _model = value;
                if (_model != null) ((IPlotModel)_model).AttachPlotView(this);
                InvalidatePlot(true);
            }
        }

        public IPlotController Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        public Cursor PanCursor { get; set; }
        public Cursor ZoomRectangleCursor { get; set; }
        public Cursor ZoomHorizontalCursor { get; set; }
        public Cursor ZoomVerticalCursor { get; set; }

        public PlotModel ActualModel { get { return _model; } }

        Model IView.ActualModel { get { return _model; } }

        public IController ActualController
        {
            // Unlike OxyPlot, which keeps the default controller apart and leaves Controller null,
            // this stub stores the default in _controller, so Controller returns it from then on.
            get { return _controller ?? (_controller = new PlotController()); }
        }

        public OxyRect ClientArea
        {
            get { return new OxyRect(ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Width, ClientRectangle.Height); }
        }

        public void InvalidatePlot(bool updateData = true)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke((Action)(() => InvalidatePlot(updateData)));
                return;
            }
            _invalidated = true;
            _updateData |= updateData;
            Invalidate();
        }

        public void ShowTracker(TrackerHitResult trackerHitResult)
        {
            _tracker = trackerHitResult;
            Invalidate();
        }

        public void HideTracker()
        {
            _tracker = null;
            Invalidate();
        }

        public void ShowZoomRectangle(OxyRect rectangle)
        {
            _zoomRectangle = rectangle;
            Invalidate();
        }

        public void HideZoomRectangle()
        {
            _zoomRectangle = null;
            Invalidate();
        }

        public void SetClipboardText(string text)
        {
            Clipboard.SetText(text);
        }

        public void SetCursorType(CursorType cursorType)
        {
            switch (cursorType)
            {
                case CursorType.Pan: Cursor = PanCursor; break;
                case CursorType.ZoomRectangle: Cursor = ZoomRectangleCursor; break;
                case CursorType.ZoomHorizontal: Cursor = ZoomHorizontalCursor; break;
                case CursorType.ZoomVertical: Cursor = ZoomVerticalCursor; break;
                default: Cursor = Cursors.Arrow; break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (_model == null)
            {
                g.Clear(BackColor);
                return;
            }
            lock (_model.SyncRoot)
            {
                if (_invalidated)
                {
                    ((IPlotModel)_model).Update(_updateData);
                    _invalidated = false;
                    _updateData = false;
                }
                var background = _model.Background.IsVisible() ? GraphicsRenderContext.ToColor(_model.Background) : BackColor;
                g.Clear(background);
                using (var rc = new GraphicsRenderContext(g))
                    ((IPlotModel)_model).Render(rc, new OxyRect(0, 0, ClientSize.Width, ClientSize.Height));
            }
            if (_zoomRectangle.HasValue)
            {
                var r = _zoomRectangle.Value;
                using (var fill = new SolidBrush(Color.FromArgb(40, Color.Yellow)))
                    g.FillRectangle(fill, (float)r.Left, (float)r.Top, (float)r.Width, (float)r.Height);
                g.DrawRectangle(Pens.Black, (float)r.Left, (float)r.Top, (float)r.Width, (float)r.Height);
            }
            if (_tracker != null && !string.IsNullOrEmpty(_tracker.Text))
            {
                var p = _tracker.Position;
                var size = g.MeasureString(_tracker.Text, Font);
                float x = (float)Math.Min(p.X + 8, ClientSize.Width - size.Width - 2);
                float y = (float)Math.Max(p.Y - size.Height - 8, 2);
                g.FillRectangle(Brushes.LightYellow, x, y, size.Width, size.Height);
                g.DrawRectangle(Pens.Gray, x, y, size.Width, size.Height);
                g.DrawString(_tracker.Text, Font, Brushes.Black, x, y);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Capture = true;
            var args = new OxyMouseDownEventArgs
            {
                ChangedButton = ToButton(e.Button),
                ClickCount = e.Clicks,
                Position = new ScreenPoint(e.X, e.Y),
                ModifierKeys = Modifiers()
            };
            ActualController.HandleMouseDown(this, args);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ActualController.HandleMouseMove(this, new OxyMouseEventArgs { Position = new ScreenPoint(e.X, e.Y), ModifierKeys = Modifiers() });
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Capture = false;
            ActualController.HandleMouseUp(this, new OxyMouseEventArgs { Position = new ScreenPoint(e.X, e.Y), ModifierKeys = Modifiers() });
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            var p = PointToClient(MousePosition);
            ActualController.HandleMouseEnter(this, new OxyMouseEventArgs { Position = new ScreenPoint(p.X, p.Y), ModifierKeys = Modifiers() });
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ActualController.HandleMouseLeave(this, new OxyMouseEventArgs { ModifierKeys = Modifiers() });
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ActualController.HandleMouseWheel(this, new OxyMouseWheelEventArgs { Delta = e.Delta, Position = new ScreenPoint(e.X, e.Y), ModifierKeys = Modifiers() });
        }

        private static OxyMouseButton ToButton(MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left: return OxyMouseButton.Left;
                case MouseButtons.Middle: return OxyMouseButton.Middle;
                case MouseButtons.Right: return OxyMouseButton.Right;
                case MouseButtons.XButton1: return OxyMouseButton.XButton1;
                case MouseButtons.XButton2: return OxyMouseButton.XButton2;
                default: return OxyMouseButton.None;
            }
        }

        private static OxyModifierKeys Modifiers()
        {
            var keys = OxyModifierKeys.None;
            if ((ModifierKeys & Keys.Shift) == Keys.Shift) keys |= OxyModifierKeys.Shift;
            if ((ModifierKeys & Keys.Control) == Keys.Control) keys |= OxyModifierKeys.Control;
            if ((ModifierKeys & Keys.Alt) == Keys.Alt) keys |= OxyModifierKeys.Alt;
            return keys;
        }
    }
}
