/*
 * A polygon mask keeps each vertex twice, as integer pixels at the current ViewRatio and as real
 * millimetre coordinates, and keeps the two lists the same length and aligned by index. Every edit
 * (zoom, move, vertex move, scale, set) updates one list, derives the other from it, and then
 * rebuilds Bounds as the pixel bounding box. Hit tests and on-screen drawing use the pixel list.
 * Print outlines, CSV rows, contents text and XML are built from the real list, so that list is
 * what persists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;
using System.Threading;
using System.Globalization;
using System.Linq;

namespace TalmeRia
{
    public class PolygonMask : BaseMask
    {
        /// <summary>
        /// Half-transparent (alpha 128) fills that DrawMask assigns for CodeType 0, 2 and 3 in that
        /// order.
        /// </summary>
        private Color COLOR_NONE_MASK = Color.FromArgb(128,0xff,0x80,0xa6);
        private Color COLOR_XYA_MASK = Color.FromArgb(128,0x80,0xb3,0xff);
        private Color COLOR_XYB_MASK = Color.FromArgb(128,0xc0,0xff,0x80);
        /// <summary>
        /// Written as the first field of every CSV row from MakeCSV.
        /// </summary>
        private const string FIGURE_ID = "2";

        /// <summary>
        /// Pixel vertices at the current ViewRatio; same length and order as RealPointsList.
        /// </summary>
        private List<Point> PointsList;
        public List<Point> Points {
            get {
                return PointsList;
            }
        }
        /// <summary>
        /// Millimetre vertices; ChangeViewRatio rebuilds the pixel list from these, so they are the
        /// lasting form of the shape.
        /// </summary>
        List<PointF> RealPointsList;

        public PolygonMask()
            : base(DrawTypeDef.POLYGON)
        {
            PointsList = new List<Point>();
            RealPointsList = new List<PointF>();
        }

        /// <summary>
        /// BaseMask's ratio is set first (base., so the override's loop does not run on the empty
        /// lists) because SetPoints divides by ViewRatio to derive millimetres.
        /// </summary>
        public PolygonMask(Point[] ps, double ratio)
            : base(DrawTypeDef.POLYGON)
        {
            PointsList = new List<Point>();
            RealPointsList = new List<PointF>();
            base.ChangeViewRatio(ratio);
            SetPoints(ps);
        }

        /// <summary>
        /// Point and PointF are structs, so both lists get independent copies and later edits to
        /// the clone leave the source alone.
        /// </summary>
        protected PolygonMask(PolygonMask pmask)
            : base(pmask)
        {
            PointsList = new List<Point>();
            RealPointsList = new List<PointF>();
            base.ChangeViewRatio(pmask.ViewRatio);
            foreach (Point p in pmask.PointsList)
            {
                PointsList.Add(new Point(p.X, p.Y));
            }
            RealPointsList.AddRange(pmask.RealPointsList);
        }
        public override object Clone()
        {
            return new PolygonMask(this);
        }

        /// <summary>
        /// Zooming recomputes pixels from millimetres with RoundEx rather than scaling the old
        /// pixels, so repeated zooms do not pile up rounding error.
        /// </summary>
        public override void ChangeViewRatio(double ratio)
        {
            base.ChangeViewRatio(ratio);
            for (int i = 0; i < RealPointsList.Count; ++i)
            {
                PointF p = RealPointsList[i];
                int x = (int)TalmeRia.Common.RoundEx(TalmeRia.Common.mm2pixcel(p.X, 72) * ratio, 0);
                int y = (int)TalmeRia.Common.RoundEx(TalmeRia.Common.mm2pixcel(p.Y, 72) * ratio, 0);
                PointsList[i] = new Point(x, y);
            }
            // Bounds is taken as the rectangle from the first range point (top-left) to the second
            // (bottom-right); the other editors rebuild it the same way.
            Point[] points = TalmeRia.Common.GetRange(PointsList);
            Bounds = new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);

        }

        /// <summary>
        /// Pixel-space move: pixels shift by the offset, then millimetres are derived back by
        /// dividing by ViewRatio.
        /// </summary>
        public override void Move(Point offset)
        {
            for (int i = 0; i < PointsList.Count; ++i)
            {
                Point p = PointsList[i];
                p.X += offset.X;
                p.Y += offset.Y;
                PointsList[i] = p;

                double x = p.X / ViewRatio;
                double y = p.Y / ViewRatio;
                RealPointsList[i] = new PointF((float)TalmeRia.Common.pixcel2mm(x, 72), (float)TalmeRia.Common.pixcel2mm(y, 72));
            }
            Point[] points = TalmeRia.Common.GetRange(PointsList);
            Bounds = new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);

        }

        /// <summary>
        /// Millimetre-space move: each offset is added in decimal arithmetic and rounded to float
        /// once, then pixels are derived and truncated toward zero by the int cast.
        /// </summary>
        public override void Move(float offsetX, float offsetY)
        {
            for (int i = 0; i < RealPointsList.Count; ++i)
            {
                PointF p = RealPointsList[i];
                p.X = (float)((decimal)p.X + (decimal)offsetX);
                p.Y = (float)((decimal)p.Y + (decimal)offsetY);
                RealPointsList[i] = p;

                double x = TalmeRia.Common.mm2pixcel(p.X, 72);
                double y = TalmeRia.Common.mm2pixcel(RealPointsList[i].Y, 72);
                Point p2 = PointsList[i];
                p2.X = (int)(x *  this.ViewRatio);
                p2.Y = (int)(y * this.ViewRatio);
                PointsList[i] = p2;
            }
            Point[] points = TalmeRia.Common.GetRange(PointsList);
            Bounds = new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);

        }

        /// <summary>
        /// Only vertices whose index is in pointIndexs move, but millimetres are rederived for
        /// every vertex. The break stops a duplicated index from moving a vertex twice, and indexes
        /// out of range match nothing.
        /// </summary>
        public override void MovePoint(Point offset, List<int> pointIndexs)
        {
            for (int i = 0; i < PointsList.Count; ++i)
            {
                Point p = PointsList[i];
                foreach (var index in pointIndexs) {
                    if (i == index)
                    {
                        p.X += offset.X;
                        p.Y += offset.Y;
                        break;
                    }
                }
                PointsList[i] = p;

                double x = p.X / ViewRatio;
                double y = p.Y / ViewRatio;
                RealPointsList[i] = new PointF((float)TalmeRia.Common.pixcel2mm(x, 72), (float)TalmeRia.Common.pixcel2mm(y, 72));
            }
            Point[] points = TalmeRia.Common.GetRange(PointsList);
            Bounds = new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);

        }

        /// <summary>
        /// Millimetre-space counterpart of MovePoint(Point, List&lt;int&gt;). Unselected vertices
        /// keep their millimetres, but their pixels are still recomputed with truncation.
        /// </summary>
        public override void MovePoint(float offsetX, float offsetY, List<int> pointIndexs)
        {
            for (int i = 0; i < RealPointsList.Count; ++i)
            {
                PointF p = RealPointsList[i];
                foreach (var index in pointIndexs)
                {
                    if (i == index)
                    {
                        p.X = (float)((decimal)p.X + (decimal)offsetX);
                        p.Y = (float)((decimal)p.Y + (decimal)offsetY);
                        break;
                    }
                }
                RealPointsList[i] = p;

                double x = TalmeRia.Common.mm2pixcel(p.X, 72);
                double y = TalmeRia.Common.mm2pixcel(RealPointsList[i].Y, 72);
                Point p2 = PointsList[i];
                p2.X = (int)(x * this.ViewRatio);
                p2.Y = (int)(y * this.ViewRatio);
                PointsList[i] = p2;
            }
            Point[] points = TalmeRia.Common.GetRange(PointsList);
            Bounds = new Rectangle(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);
        }

        /// <summary>
        /// Scales the pixel vertices about Bounds' top-left corner, then shifts them so the edge
        /// picked by baseNum stays in place. For example, a vertex at (30,20) with Bounds at
        /// (10,10) and a width scale of 2 moves to ((30-10)*2+10, 20) = (50,20).
        /// </summary>
        public override void Scale(SizeF scale, int baseNum)
        {
            int x = Bounds.X;
            int y = Bounds.Y;
            Point[] newPoints = new Point[PointsList.Count];
            for (int i = 0; i < PointsList.Count; i++) {
                newPoints[i] = PointsList[i];
                newPoints[i].X = (int)((newPoints[i].X - x) * scale.Width + x);
                newPoints[i].Y = (int)((newPoints[i].Y - y) * scale.Height + y);
            }
            Point[] newRange = Common.GetRange(newPoints);
            switch (baseNum)
            {
                // Keeps the right edge and the top edge.
                case 3:
                    x = newRange[1].X - Bounds.Right;
                    y = newRange[0].Y - Bounds.Top;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        newPoints[i].X -= x;
                        newPoints[i].Y -= y;
                    }
                    break;
                // Keeps the right edge; the top stays where the scaling left it.
                case 4:
                    x = newRange[1].X - Bounds.Right;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        newPoints[i].X -= x;
                    }
                    break;
                // Keeps the bottom-right corner. With Bounds (10,10,100,50) and scale 2, the new
                // max is (210,110), so x=100 and y=50, and every vertex moves left 100 and up 50.
                case 5:
                    x = newRange[1].X - Bounds.Right;
                    y = newRange[1].Y - Bounds.Bottom;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        newPoints[i].X -= x;
                        newPoints[i].Y -= y;
                    }
                    break;
                // Keeps the bottom edge.
                case 6:
                    y = newRange[1].Y - Bounds.Bottom;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        newPoints[i].Y -= y;
                    }
                    break;
                // Shifts up by the growth in height (new height minus old height).
                case 7:
                    y = newRange[1].Y - newRange[0].Y - Bounds.Height;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        newPoints[i].Y -= y;
                    }
                    break;
                // Halves both shifts, so the box grows evenly around its centre.
                case 9:
                    x = (newRange[1].X - Bounds.Right) / 2;
                    y = (newRange[1].Y - Bounds.Bottom) / 2;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        newPoints[i].X -= x;
                        newPoints[i].Y -= y;
                    }
                    break;
                // Keeps the top-left corner, which the scaling already holds.
                case 1:
                case 2:
                default:
                    break;
            }
            // Millimetres are rederived from the scaled pixels. If there are fewer than three
            // vertices, SetPoints empties both lists instead.
            this.SetPoints(newPoints);
        }

        /// <summary>
        /// Returns [minX, minY, maxX, maxY] in millimetres. An empty polygon gives float.MaxValue,
        /// float.MaxValue, float.MinValue, float.MinValue.
        /// </summary>
        public float[] GetRealBounds()
        {
            float[] ps = new float[4];

            ps[0] = float.MaxValue;
            ps[1] = float.MaxValue;
            ps[2] = float.MinValue;
            ps[3] = float.MinValue;

            for (int i = 0; i < RealPointsList.Count; ++i)
            {
                PointF p = RealPointsList[i];
                if (p.X < ps[0]) ps[0] = RealPointsList[i].X;
                if (p.Y < ps[1]) ps[1] = RealPointsList[i].Y;
                if (p.X > ps[2]) ps[2] = RealPointsList[i].X;
                if (p.Y > ps[3]) ps[3] = RealPointsList[i].Y;
            }

            return ps;
        }

        /// <summary>
        /// The base result is returned only if PolygonPointIncludance throws. Otherwise a result of
        /// 1 means inside and any other value means outside.
        /// </summary>
        public override bool HitTest(Point point)
        {
            bool result = base.HitTest(point);

            try {
                switch (Common.PolygonPointIncludance(PointsList, point))
                {
                    case 0:
                        result = false;
                        break;
                    case 1:
                        result = true;
                        break;
                    default:
                        result = false;
                        break;
                }

                return result;
            }
            catch {
                return result;
            }
        }

        /// <summary>
        /// Expects {top-left, bottom-right}. It tests the four corners and then evenly spaced
        /// points along the rectangle's edges, returning on the first hit.
        /// </summary>
        public override bool HitTest(Point[] points)
        {
            if (points.Count() != 2)
                return false;
            if (HitTest(new Point(points[0].X, points[0].Y))) return true;
            if (HitTest(new Point(points[0].X, points[1].Y))) return true;
            if (HitTest(new Point(points[1].X, points[1].Y))) return true;
            if (HitTest(new Point(points[1].X, points[0].Y))) return true;

            // Edge sample count is 4 × (width/160), at least 4. With width 400 the count is 8 and
            // the step is 50, so x+50 through x+350 are probed. With width 100 the count is 4 and
            // the step is 25.
            int width = points[1].X - points[0].X;
            int test = width / 160;
            if (test < 1) test = 1;
            test *= 4;
            width /= test;
            for (int i = 1; i < test; i++) {
                if (HitTest(new Point(points[0].X + width * i, points[0].Y))) return true;
                if (HitTest(new Point(points[0].X + width * i, points[1].Y))) return true;
            }
            int high = points[1].Y - points[0].Y;
            test = high / 160;
            if (test < 1) test = 1;
            test *= 4;
            high /= test;
            for (int i = 1; i < test; i++) {
                if (HitTest(new Point(points[0].X, points[0].Y + high * i))) return true;
                if (HitTest(new Point(points[1].X, points[0].Y + high * i))) return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the indices of vertices inside the inclusive rectangle points[0]..points[1], in
        /// list order.
        /// </summary>
        public override List<int> HitAnchorTest(Point[] points)
        {
            List<int> results=new List<int>();
            int i = 0;
            foreach (Point p in PointsList) {
                if (p.X >= points[0].X && p.X <= points[1].X && p.Y >= points[0].Y && p.Y <= points[1].Y)
                    results.Add(i);
                i++;
            }
            return results;
        }

        /// <summary>
        /// Replaces the shape from pixels at the current ViewRatio. With fewer than three points
        /// both lists stay empty, Bounds is left unchanged, and the method returns false.
        /// </summary>
        public bool SetPoints(Point[] points)
        {
            PointsList.Clear();
            RealPointsList.Clear();
            if (points.Length < 3)
                return false;

            foreach (Point p in points) {
                PointsList.Add(p);
                double x = p.X / ViewRatio;
                double y = p.Y / ViewRatio;
                RealPointsList.Add(new PointF((float)TalmeRia.Common.pixcel2mm(x, 72), (float)TalmeRia.Common.pixcel2mm(y, 72)));
            }
            
            Point[] ranges = Common.GetRange(points);
            Bounds = new Rectangle(ranges[0].X, ranges[0].Y, ranges[1].X - ranges[0].X, ranges[1].Y - ranges[0].Y);
            return true;
        }

        /// <summary>
        /// Takes integer millimetres. The pixels are derived at 72 dpi and the view ratio, and
        /// Bounds is computed from the pixels.
        /// </summary>
        public bool SetRealPoints(Point[] points)
        {
            // Both lists are cleared before the length check, so a short array also empties the
            // polygon.
            PointsList.Clear();
            RealPointsList.Clear();
            if (points.Length < 3)
                return false;

            foreach (Point p in points)
            {
                RealPointsList.Add(new PointF(p.X, p.Y));
                PointsList.Add(new Point((int)(TalmeRia.Common.mm2pixcel(p.X, 72) * ViewRatio), (int)(TalmeRia.Common.mm2pixcel(p.Y, 72) * ViewRatio)));
            }

            Point[] ranges = Common.GetRange(PointsList);
            Bounds = new Rectangle(ranges[0].X, ranges[0].Y, ranges[1].X - ranges[0].X, ranges[1].Y - ranges[0].Y);
            return true;
        }

        /// <summary>
        /// Draws a filled polygon with an outline, plus the DrawStr() label centred on Bounds.
        /// </summary>
        public override void DrawMask(Graphics g)
        {
            Pen pen = new Pen(ForeColor);
            Common tempCommon = new Common();
            Point[] points = new Point[PointsList.Count];
            for (int i = 0; i < PointsList.Count; ++i)
            {
                points[i] = new Point(PointsList[i].X, PointsList[i].Y);
            }
            // While the mask is selected or directly selected, the Brush set elsewhere is kept.
            // Other CodeType values also keep the current Brush.
            if ((this.Status != StatusDef.SELECT) && ((this.Status != StatusDef.DIRECT_SELECT)))
            {
                switch (CodeType)
                {
                    case 0:
                        this.Brush = new SolidBrush(COLOR_NONE_MASK);
                        break;
                    case 2:
                        this.Brush = new SolidBrush(COLOR_XYA_MASK);
                        break;
                    case 3:
                        this.Brush = new SolidBrush(COLOR_XYB_MASK);
                        break;
                }
            }

            g.FillPolygon(this.Brush, points);
            g.DrawPolygon(pen, points);

            SizeF tempStrSize = g.MeasureString(DrawStr(), this.Fnt);
            // Bounds.Width / 2 is integer division, so the label centre can sit half a pixel left
            // of or above the true centre.
            float strX = Bounds.X + Bounds.Width / 2;
            strX -= (float)(tempStrSize.Width / 2);
            float strY = Bounds.Y + Bounds.Height / 2;
            strY -= (float)(tempStrSize.Height / 2);
            g.DrawString(DrawStr(), this.Fnt, FontBrush, strX, strY);
        }

        /// <summary>
        /// The colour affects only the outline; the fill still uses the current Brush.
        /// </summary>
        public override void DrawMask(Graphics g, Color color)
        {
            Pen pen = new Pen(color);
            Point[] points = new Point[PointsList.Count];
            for (int i = 0; i < PointsList.Count; ++i) {
                points[i] = new Point(PointsList[i].X, PointsList[i].Y);
            }
            g.FillPolygon(this.Brush, points);
            g.DrawPolygon(pen, points);
        }

        /// <summary>
        /// Draws the outline for output at the given resolution. Millimetres become device pixels
        /// as mm × dpi / 25.4, so 25.4 mm at 300 dpi gives 300.
        /// </summary>
        public override void DrawMaskOutline(Graphics g, float resHorz, float resVert)
        {
            float minx = 99999.0f, miny = 99999.0f, maxx = 0.0f, maxy = 0.0f;
            PointF[] dpts;
            dpts = RealPointsList.ToArray();

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            for (int j=0;j<dpts.Length;j++){
				dpts[j].X = (dpts[j].X * resHorz) / 25.4f;
                minx = Math.Min(minx, dpts[j].X);
                maxx = Math.Max(maxx, dpts[j].X);
                dpts[j].Y = (dpts[j].Y * resVert) / 25.4f;
                miny = Math.Min(miny, dpts[j].Y);
                maxy = Math.Max(maxy, dpts[j].Y);
            }
            // maxx and maxy now hold the width and height of the box the label is centred in.
            maxx -= minx;
            maxy -= miny;

            Pen pen = new Pen(Brushes.Black, 5.0f);
            Font f = new Font(FontFamily.GenericSerif, 14f, FontStyle.Bold);
            g.DrawPolygon(pen, dpts);
            string str = string.Empty;
            // The label is the stored DotCode or, unless that setting is on, the code returned by
            // GetTruthDotCode.
            if (PeltaTec.Program.G_appSetting.IsRelativeDotcode)
            {
                str = DotCode.ToString();
            }
            else
            {
                str = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode).ToString();
            }
            g.DrawString(str, f, SystemBrushes.WindowText, new RectangleF(minx, miny, maxx, maxy), format);
            f.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Builds the row FIGURE_ID, CodeType − 1, dot code, and then x,y for each vertex in
        /// hundredths of a millimetre (12.5 becomes 1250).
        /// </summary>
        public override string MakeCSV()
        {
            try
            {
                string str = FIGURE_ID;
                long dotCode = 0;
                switch (CodeType)
                {
                    // For CodeType 1, a dot code of -1 drops the whole row by returning an empty
                    // string.
                    case 1:
                        str += "," + (CodeType - 1).ToString();
                        dotCode = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode);
                        if (dotCode == -1)
                            return string.Empty;
                        break;
                    case 2:
                    case 3:
                        str += "," + (CodeType - 1).ToString();
                        dotCode = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode);
                        break;
                    // Any other CodeType leaves the type field empty and writes 0 as the dot code,
                    // giving "2,,0,...".
                    default:
                        str += ",";
                        break;
                }
                str += "," + dotCode.ToString();
                for (int i = 0; i < RealPointsList.Count; ++i) {
                    PointF p = RealPointsList[i];
                    int x = (int)Common.RoundEx(((double)p.X * 100), 0);
                    int y = (int)Common.RoundEx(((double)p.Y * 100), 0);
                    str += "," + x.ToString() + "," + y.ToString();
                }
                return str;
            }
            catch
            {
                // Any exception falls back to the base class's row.
                return base.MakeCSV();
            }
        }

        /// <summary>
        /// Returns four lines: URL, active code, vertex count and region coordinates in pixels at
        /// the given dpi, rounded down. If PtpExecFile is empty, all four come back empty; if an
        /// exception is thrown, null comes back.
        /// </summary>
        public override string[] MakeContentsOutStr(long activeCode, int actionType, int dpi)
        {
            try {
                string[] str = new string[4];
                for (int i = 0; i < 4; ++i)
                {
                    str[i] = "";
                }
                if (PtpExecFile.Length <= 0)
                    return str;
                switch (actionType)
                {
                    // Action 9 keeps only the file name of PtpExecFile.
                    case 9:
                        str[0] = "[URL]=" + Path.GetFileName(PtpExecFile);
                        break;

                    case 10:
                        if (PtpExecFile.StartsWith("http"))
                        {
                            str[0] = "[URL]=" + PtpExecFile;
                        }
                        else
                        {
                            str[0] = "[URL]=http://" + PtpExecFile;
                        }
                        break;
                    default:
                        break;
                }
                str[1] = "Active Code=" + activeCode.ToString();
                str[2] = "Point=" + RealPointsList.Count.ToString();
                str[3] = "Region Info=";
                for (int i = 0; i < RealPointsList.Count; ++i)
                {
                    PointF p = RealPointsList[i];
                    p.X = (float)Common.mm2pixcel(p.X, dpi);
                    p.Y = (float)Common.mm2pixcel(p.Y, dpi);
                    double x = Common.ToRoundDown(p.X, 0);
                    double y = Common.ToRoundDown(p.Y, 0);
                    str[3] += "(" + x.ToString() + "," + y.ToString() + ")";
                }
                return str;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes one Mask element with attributes and one Point child per vertex. Coordinates use
        /// the invariant culture so the decimal separator does not depend on the locale.
        /// </summary>
        public override void SaveXml(XmlWriter xml)
        {
            try
            {
                xml.WriteStartElement("Mask");
                xml.WriteAttributeString("id", ID.ToString());
                xml.WriteAttributeString("name", Name);
                xml.WriteAttributeString("drawType", DrawType.ToString());
                xml.WriteAttributeString("codeType", CodeType.ToString());
                xml.WriteAttributeString("dotcode", DotCode.ToString());
                xml.WriteAttributeString("zorder", ZOrder.ToString());
                xml.WriteAttributeString("lock", Lock.ToString());
                xml.WriteAttributeString("noDisp", NoDisp.ToString());
                if (PtpActionType >= 0)
                    xml.WriteAttributeString("ptpActionType", PtpActionType.ToString());
                if (PtpExecFile.Length > 0)
                    xml.WriteAttributeString("ptpExecFile", PtpExecFile.ToString());
                // Sub files are joined with commas into one attribute.
                if (PtpSubFile.Count > 0)
                {
                    string strTmp = "";
                    for (int i = 0; i < PtpSubFile.Count; i++)
                    {
                        if (strTmp.Length > 0)
                            strTmp += ",";
                        strTmp += (string)PtpSubFile[i];
                    }
                    xml.WriteAttributeString("ptpSubFile", strTmp);
                }

                foreach (PointF p in RealPointsList)
                {
                    xml.WriteStartElement("Point");
                    xml.WriteAttributeString("x", p.X.ToString(CultureInfo.InvariantCulture));
                    xml.WriteAttributeString("y", p.Y.ToString(CultureInfo.InvariantCulture));
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends to the current lists rather than replacing them. Every child node must have x
        /// and y attributes. Pixels come from mm2pixcel at 72 alone, with no ViewRatio factor.
        /// </summary>
        public override void ReadXml(XmlNode node)
        {
            Common tempCommon = new Common();
            foreach (XmlNode xnode in node.ChildNodes)
            {
                float dblX = (float)tempCommon.ParseDouble(xnode.Attributes["x"].Value, true)[1];
                float dblY = (float)tempCommon.ParseDouble(xnode.Attributes["y"].Value, true)[1];
                RealPointsList.Add(new PointF(dblX, dblY));
                int intX = (int)Common.mm2pixcel(dblX, 72);
                int intY = (int)Common.mm2pixcel(dblY, 72);
                PointsList.Add(new Point(intX, intY));
            }
            // Bounds is rebuilt from the loaded pixel vertices.
            Point[] ranges = Common.GetRange(PointsList);
            Bounds = new Rectangle(ranges[0].X, ranges[0].Y, ranges[1].X - ranges[0].X, ranges[1].Y - ranges[0].Y);
        }

    }
}
