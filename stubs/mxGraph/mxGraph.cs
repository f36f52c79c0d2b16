// 替身（stub）：mxGraph 的 .NET 版（com.mxgraph）没有发布包，渲染器不重写。
// 这里只有 ProcessView 调用的成员：读取页面用 mxXmlCanvas2D 写出的绘图命令 XML，
// 用 System.Drawing 画出其中的基本命令（颜色、线宽、字号、矩形、圆角矩形、椭圆、路径、文字、
// 保存/恢复、平移、缩放、透明度），其余命令跳过。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;

namespace com.mxgraph
{
    public static class mxConstants
    {
        public const string NONE = "none";
    }

    public static class mxUtils
    {
        /// <summary>新建图片，background 为 null 时背景透明</summary>
        public static Image CreateImage(int width, int height, Color? background)
        {
            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(background ?? Color.Transparent);
            }
            return image;
        }
    }

    /// <summary>读取绘图命令 XML，交给画布执行</summary>
    public class mxSaxOutputHandler
    {
        private readonly mxGdiCanvas2D canvas;

        public mxSaxOutputHandler(mxGdiCanvas2D canvas)
        {
            this.canvas = canvas;
        }

        public void Read(XmlReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                    Execute(reader);
            }
        }

        private void Execute(XmlReader r)
        {
            Func<string, double> d = name => double.Parse(r.GetAttribute(name) ?? "0", CultureInfo.InvariantCulture);
            Func<string, string> s = r.GetAttribute;
            switch (r.Name)
            {
                case "save": canvas.Save(); break;
                case "restore": canvas.Restore(); break;
                case "scale": canvas.Scale(d("scale")); break;
                case "translate": canvas.Translate(d("dx"), d("dy")); break;
                case "alpha": canvas.SetAlpha(d("alpha")); break;
                case "fillcolor": canvas.SetFillColor(s("color")); break;
                case "strokecolor": canvas.SetStrokeColor(s("color")); break;
                case "fontcolor": canvas.SetFontColor(s("color")); break;
                case "strokewidth": canvas.SetStrokeWidth(d("width")); break;
                case "fontsize": canvas.SetFontSize(d("size")); break;
                case "rect": canvas.Rect(d("x"), d("y"), d("w"), d("h")); break;
                case "roundrect": canvas.Roundrect(d("x"), d("y"), d("w"), d("h"), d("dx"), d("dy")); break;
                case "ellipse": canvas.Ellipse(d("x"), d("y"), d("w"), d("h")); break;
                case "begin": canvas.Begin(); break;
                case "move": canvas.MoveTo(d("x"), d("y")); break;
                case "line": canvas.LineTo(d("x"), d("y")); break;
                case "quad": canvas.QuadTo(d("x1"), d("y1"), d("x2"), d("y2")); break;
                case "curve": canvas.CurveTo(d("x1"), d("y1"), d("x2"), d("y2"), d("x3"), d("y3")); break;
                case "close": canvas.Close(); break;
                case "stroke": canvas.Stroke(); break;
                case "fill": canvas.Fill(); break;
                case "fillstroke": canvas.FillAndStroke(); break;
                case "text": canvas.Text(d("x"), d("y"), d("w"), d("h"), s("str"), s("align"), s("valign")); break;
            }
        }
    }

    /// <summary>在 Graphics 上执行绘图命令</summary>
    public class mxGdiCanvas2D
    {
        private class CanvasState
        {
            public double Alpha = 1, StrokeWidth = 1, FontSize = 11, Scale = 1, Dx, Dy;
            public Color? Fill, Stroke = Color.Black, FontColor = Color.Black;

            public CanvasState Clone() { return (CanvasState)MemberwiseClone(); }
        }

        private readonly Graphics graphics;
        private readonly Stack<CanvasState> stack = new Stack<CanvasState>();
        private CanvasState state = new CanvasState();
        private GraphicsPath path;
        private PointF last;

        public mxGdiCanvas2D(Graphics g)
        {
            graphics = g;
        }

        public void Save() { stack.Push(state.Clone()); }
        public void Restore() { if (stack.Count > 0) state = stack.Pop(); }
        public void Scale(double value) { state.Scale *= value; }
        public void Translate(double dx, double dy) { state.Dx += dx; state.Dy += dy; }
        public void SetAlpha(double value) { state.Alpha = value; }
        public void SetFillColor(string value) { state.Fill = ParseColor(value); }
        public void SetStrokeColor(string value) { state.Stroke = ParseColor(value); }
        public void SetFontColor(string value) { state.FontColor = ParseColor(value); }
        public void SetStrokeWidth(double value) { state.StrokeWidth = value; }
        public void SetFontSize(double value) { state.FontSize = value; }

        public void Rect(double x, double y, double w, double h)
        {
            path = new GraphicsPath();
            path.AddRectangle(Box(x, y, w, h));
        }

        public void Roundrect(double x, double y, double w, double h, double dx, double dy)
        {
            var box = Box(x, y, w, h);
            float rx = (float)(Math.Min(dx, w / 2) * state.Scale * 2), ry = (float)(Math.Min(dy, h / 2) * state.Scale * 2);
            path = new GraphicsPath();
            if (rx <= 0 || ry <= 0)
            {
                path.AddRectangle(box);
                return;
            }
            path.AddArc(box.X, box.Y, rx, ry, 180, 90);
            path.AddArc(box.Right - rx, box.Y, rx, ry, 270, 90);
            path.AddArc(box.Right - rx, box.Bottom - ry, rx, ry, 0, 90);
            path.AddArc(box.X, box.Bottom - ry, rx, ry, 90, 90);
            path.CloseFigure();
        }

        public void Ellipse(double x, double y, double w, double h)
        {
            path = new GraphicsPath();
            path.AddEllipse(Box(x, y, w, h));
        }

        public void Begin() { path = new GraphicsPath(); }
        public void MoveTo(double x, double y) { path.StartFigure(); last = Point(x, y); }
        public void LineTo(double x, double y) { var p = Point(x, y); path.AddLine(last, p); last = p; }

        public void QuadTo(double x1, double y1, double x2, double y2)
        {
            PointF c = Point(x1, y1), p = Point(x2, y2);
            path.AddBezier(last, new PointF(last.X + 2 * (c.X - last.X) / 3, last.Y + 2 * (c.Y - last.Y) / 3),
                new PointF(p.X + 2 * (c.X - p.X) / 3, p.Y + 2 * (c.Y - p.Y) / 3), p);
            last = p;
        }

        public void CurveTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            var p = Point(x3, y3);
            path.AddBezier(last, Point(x1, y1), Point(x2, y2), p);
            last = p;
        }

        public void Close() { path.CloseFigure(); }

        public void Stroke()
        {
            if (path != null && state.Stroke != null)
                using (var pen = new Pen(WithAlpha(state.Stroke.Value), (float)(state.StrokeWidth * state.Scale)))
                    graphics.DrawPath(pen, path);
        }

        public void Fill()
        {
            if (path != null && state.Fill != null)
                using (var brush = new SolidBrush(WithAlpha(state.Fill.Value)))
                    graphics.FillPath(brush, path);
        }

        public void FillAndStroke()
        {
            Fill();
            Stroke();
        }

        /// <summary>
        /// Only str, align and valign of a text command are used, and only &lt;br&gt; becomes a
        /// line break; mxGraph's own canvas text call also takes wrap and format arguments, which
        /// this stub neither reads nor applies.
        /// </summary>
        public void Text(double x, double y, double w, double h, string str, string align, string valign)
        {
            if (string.IsNullOrEmpty(str) || state.FontColor == null)
                return;
            var format = new StringFormat
            {
                Alignment = align == "left" ? StringAlignment.Near : align == "right" ? StringAlignment.Far : StringAlignment.Center,
                LineAlignment = valign == "top" ? StringAlignment.Near : valign == "bottom" ? StringAlignment.Far : StringAlignment.Center
            };
            // x, y 是对齐点：居中时为文字框的中心
            double boxWidth = w > 0 ? w : 1000, boxHeight = h > 0 ? h : 1000;
            var box = Box(align == "left" ? x : align == "right" ? x - boxWidth : x - boxWidth / 2,
                valign == "top" ? y : valign == "bottom" ? y - boxHeight : y - boxHeight / 2, boxWidth, boxHeight);
            using (var font = new Font(FontFamily.GenericSansSerif, (float)(state.FontSize * state.Scale), GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(WithAlpha(state.FontColor.Value)))
                graphics.DrawString(str.Replace("<br>", "\n"), font, brush, box, format);
        }

        private PointF Point(double x, double y)
        {
            return new PointF((float)((x + state.Dx) * state.Scale), (float)((y + state.Dy) * state.Scale));
        }

        private RectangleF Box(double x, double y, double w, double h)
        {
            var p = Point(x, y);
            return new RectangleF(p.X, p.Y, (float)(w * state.Scale), (float)(h * state.Scale));
        }

        private Color WithAlpha(Color color)
        {
            return Color.FromArgb((int)(color.A * state.Alpha), color);
        }

        private static Color? ParseColor(string value)
        {
            return string.IsNullOrEmpty(value) || value == mxConstants.NONE ? (Color?)null : ColorTranslator.FromHtml(value);
        }
    }
}
