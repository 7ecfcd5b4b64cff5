// Part of the stand-in for OxyPlot.WindowsForms: the render context that draws an OxyPlot model's
// lines, polygons and text with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace OxyPlot.WindowsForms
{
    public class GraphicsRenderContext : RenderContextBase, IDisposable
    {
        private const string DefaultFont = "Arial";
        private readonly Graphics _g;
        private readonly Stack<GraphicsState> _clips = new Stack<GraphicsState>();

        public GraphicsRenderContext(Graphics graphics)
        {
            _g = graphics;
            RendersToScreen = true;
        }

        public static Color ToColor(OxyColor c)
        {
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness,
                                      EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0) return;
            _g.SmoothingMode = ShouldUseAntiAliasingForLine(edgeRenderingMode, points) ? SmoothingMode.HighQuality : SmoothingMode.None;
            using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                _g.DrawLines(pen, ToPoints(points));
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness,
                                         EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            if (points.Count < 2) return;
            _g.SmoothingMode = ShouldUseAntiAliasingForLine(edgeRenderingMode, points) ? SmoothingMode.HighQuality : SmoothingMode.None;
            var pts = ToPoints(points);
            if (fill.IsVisible())
                using (var brush = new SolidBrush(ToColor(fill)))
                    _g.FillPolygon(brush, pts);
            if (stroke.IsVisible() && thickness > 0)
                using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                    _g.DrawPolygon(pen, pts);
        }

        public override void DrawRectangle(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode)
        {
            _g.SmoothingMode = SmoothingMode.None;
            if (fill.IsVisible())
                using (var brush = new SolidBrush(ToColor(fill)))
                    _g.FillRectangle(brush, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
            if (stroke.IsVisible() && thickness > 0)
                using (var pen = new Pen(ToColor(stroke), (float)thickness))
                    _g.DrawRectangle(pen, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight,
                                      double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible()) return;
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            using (var brush = new SolidBrush(ToColor(fill)))
            {
                var size = _g.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic);
                if (maxSize.HasValue)
                    size = new SizeF((float)Math.Min(size.Width, maxSize.Value.Width), (float)Math.Min(size.Height, maxSize.Value.Height));
                float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                var state = _g.Save();
                _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                _g.TranslateTransform((float)p.X, (float)p.Y);
                if (Math.Abs(rotation) > double.Epsilon) _g.RotateTransform((float)rotation);
                _g.DrawString(text, font, brush, new RectangleF(dx, dy, size.Width + 1, size.Height + 1), StringFormat.GenericTypographic);
                _g.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text)) return OxySize.Empty;
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            {
                var size = _g.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic);
                return new OxySize(size.Width, size.Height);
            }
        }

        public override int ClipCount { get { return _clips.Count; } }

        public override void PushClip(OxyRect clippingRectangle)
        {
            _clips.Push(_g.Save());
            _g.SetClip(new RectangleF((float)clippingRectangle.Left, (float)clippingRectangle.Top,
                                      (float)clippingRectangle.Width, (float)clippingRectangle.Height), CombineMode.Intersect);
        }

        public override void PopClip()
        {
            if (_clips.Count > 0) _g.Restore(_clips.Pop());
        }

        public void Dispose()
        {
            while (_clips.Count > 0) _g.Restore(_clips.Pop());
        }

        private static Font CreateFont(string fontFamily, double fontSize, double fontWeight)
        {
            var style = fontWeight >= 700 ? FontStyle.Bold : FontStyle.Regular;
            float size = (float)(fontSize > 0 ? fontSize : 12);
            try { return new Font(string.IsNullOrEmpty(fontFamily) ? DefaultFont : fontFamily, size, style, GraphicsUnit.Pixel); }
            catch (ArgumentException) { return new Font(FontFamily.GenericSansSerif, size, style, GraphicsUnit.Pixel); }
        }

        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            var pen = new Pen(ToColor(stroke), (float)thickness);
            if (dashArray != null && dashArray.Length > 0 && dashArray.All(d => d > 0))
                pen.DashPattern = dashArray.Select(d => (float)d).ToArray();
            pen.LineJoin = lineJoin == LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round
                         : lineJoin == LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel : System.Drawing.Drawing2D.LineJoin.Miter;
            return pen;
        }

        private static PointF[] ToPoints(IList<ScreenPoint> points)
        {
            var result = new PointF[points.Count];
            for (int i = 0; i < points.Count; i++) result[i] = new PointF((float)points[i].X, (float)points[i].Y);
            return result;
        }
    }
}
