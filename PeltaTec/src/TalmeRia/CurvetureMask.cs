/*
 * Keeps a closed spline region of interest as two index-aligned anchor lists: millimetre
 * coordinates, which are the stored value, and pixel coordinates at the current view ratio, which
 * are used for drawing and hit testing. Edits rewrite one list and derive the other through
 * Common's mm/pixel conversion at 72, scaled by ViewRatio, and then rebuild Bounds from the pixel
 * anchors. Drawing, hit tests and anchor picking read the pixel list, while CSV, device text,
 * print outlines and XML read the millimetre list. ViewRatio must hold its value before pixel
 * input is converted, so constructors change the ratio before setting points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml;
using PeltaTec;

namespace TalmeRia
{
    //=====================
    //ROIの曲線マスク
    //=====================
    public class CurvetureMask : BaseMask
    {
        /// <summary>
        /// First field of the line that MakeCSV produces.
        /// </summary>
        private const string FIGURE_ID = "4";
        /// <summary>
        /// Pixel anchors at the current ViewRatio. Points exposes this same list, so changes made
        /// through it do not update RealPointsList or Bounds.
        /// </summary>
        private List<Point> PointsList;
        public List<Point> Points { get { return PointsList; } }
        /// <summary>
        /// Millimetre anchors, index-aligned with PointsList. Both lists must keep the same length
        /// because the edit loops index both with the same i.
        /// </summary>
        private List<PointF> RealPointsList;
        /// <summary>
        /// Semi-transparent (alpha 128) fills that DrawMask picks for CodeType 0, 2 and 3.
        /// </summary>
        private Color COLOR_NONE_MASK = Color.FromArgb(128, 255, 128, 166);// ピンク
        private Color COLOR_XYA_MASK = Color.FromArgb(128, 128, 179, 255);// 青
        private Color COLOR_XYB_MASK = Color.FromArgb(128, 192, 255, 128);// 黄緑
        //コンストラクタ
        public CurvetureMask()
            : base(DrawTypeDef.SPLINE)
        {
            PointsList = new List<Point>();
            RealPointsList = new List<PointF>();
        }
        //コンストラクタ
        public CurvetureMask(Point[] ps, double ratio)
            : base(DrawTypeDef.SPLINE)
        {
            PointsList = new List<Point>();
            RealPointsList = new List<PointF>();
            // The ratio is set first because SetPoints divides the pixel input by ViewRatio to get
            // millimetres.
            base.ChangeViewRatio(ratio);
            SetPoints(ps);
        }
        //コンストラクタcopy
        protected CurvetureMask(CurvetureMask cmask)
            : base(cmask)
        {
            PointsList = new List<Point>();
            RealPointsList = new List<PointF>();
            // The millimetre values are copied, so the copy carries no pixel rounding.
            base.ChangeViewRatio(cmask.ViewRatio);
            // Pixel anchors are copied into a new list, so the two masks do not share one.
            foreach (Point p in cmask.PointsList)
            {
                PointsList.Add(new Point(p.X, p.Y));
            }
            RealPointsList.AddRange(cmask.RealPointsList);
        }
        //clone
        public override object Clone()
        {
            return new CurvetureMask(this);
        }

        //表示倍率を変更
        public override void ChangeViewRatio(double ratio)
        {
            // The base call comes first so that ViewRatio holds the new value. Pixel anchors are
            // then rebuilt from the millimetre list with RoundEx, so repeated ratio changes do not
            // pile up pixel error.
            base.ChangeViewRatio(ratio);

            for (int i = 0; i < RealPointsList.Count; i++)
            {
                PointF rp = RealPointsList[i];
                int mx = (int)Common.RoundEx(Common.mm2pixcel(rp.X, 72) * ratio, 0);
                int my = (int)Common.RoundEx(Common.mm2pixcel(rp.Y, 72) * ratio, 0);
                PointsList[i] = new Point(mx, my);
            }
            // GetRange's two points serve as the top-left and bottom-right of the anchors and give
            // Bounds.
            Point[] pps = Common.GetRange(PointsList);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                     pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
        }

        //ROIマスクを移動
        //  offset：現在地からの移動量(pixcel)
        public override void Move(Point offset)
        {
            // The offset is in pixels, so the pixel list leads here: each shifted pixel anchor is
            // divided by ViewRatio and turned back into millimetres.
            for (int i = 0; i < PointsList.Count; i++)
            {
                Point p = PointsList[i];
                p.X += offset.X;
                p.Y += offset.Y;
                PointsList[i] = p;
                double dX = p.X / ViewRatio;
                double dY = p.Y / ViewRatio;

                RealPointsList[i] = new PointF(
                    (float)Common.pixcel2mm(dX, 72),
                    (float)Common.pixcel2mm(dY, 72)
                    );
            }
            Point[] pps = Common.GetRange(PointsList);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                     pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
        }
        /// <summary>
        /// The offset is in millimetres, so the millimetre list leads and pixel anchors follow by
        /// truncating mm2pixcel × ViewRatio; for example, 10.7 px becomes 10.
        /// </summary>
        public override void Move(float offsetX, float offsetY)
        {
            for (int i = 0; i < RealPointsList.Count; i++)
            {
                PointF p = RealPointsList[i];
                // The sum is done in decimal and then cast back to float.
                p.X = (float)((decimal)p.X + (decimal)offsetX);
                p.Y = (float)((decimal)p.Y + (decimal)offsetY);
                RealPointsList[i] = p;
                double dX = Common.mm2pixcel(RealPointsList[i].X, 72);
                double dY = Common.mm2pixcel(RealPointsList[i].Y, 72);
                Point pt = PointsList[i];
                pt.X = (int)(dX * ViewRatio);
                pt.Y = (int)(dY * ViewRatio);
                PointsList[i] = pt;
            }
            Point[] pps = Common.GetRange(PointsList);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                     pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
        }

        //マスクのアンカーを移動
        public override void MovePoint(Point offset, List<int> pointIndexs)
        {
            // Only anchors whose index appears in pointIndexs move. The break keeps a duplicated
            // index from applying the offset twice, and indices outside the list match nothing.
            for (int i = 0; i < PointsList.Count; i++)
            {
                Point p = PointsList[i];
                foreach (int di in pointIndexs)
                {
                    if (i == di)
                    {
                        p.X += offset.X;
                        p.Y += offset.Y;
                        break;
                    }
                }
                PointsList[i] = p;
                // Millimetre values are rebuilt for every anchor, moved or not, from its current
                // pixel position.
                double dX = p.X / ViewRatio;
                double dY = p.Y / ViewRatio;

                RealPointsList[i] = new PointF(
                    (float)Common.pixcel2mm(dX, 72),
                    (float)Common.pixcel2mm(dY, 72)
                    );
            }
            Point[] pps = Common.GetRange(PointsList);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                     pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
        }


        //マスクのアンカーを移動
        public override void MovePoint(float offsetX, float offsetY, List<int> pointIndexs)
        {
            // Same selection rule as the pixel overload, but the offsets are in millimetres and
            // all pixel anchors are recomputed by truncation.
            for (int i = 0; i < RealPointsList.Count; i++)
            {
                PointF p = RealPointsList[i];
                foreach (int di in pointIndexs)
                {
                    if (i == di)
                    {
                        p.X = (float)((decimal)p.X + (decimal)offsetX);
                        p.Y = (float)((decimal)p.Y + (decimal)offsetY);
                        break;
                    }
                }
                RealPointsList[i] = p;
                double dX = Common.mm2pixcel(RealPointsList[i].X, 72);
                double dY = Common.mm2pixcel(RealPointsList[i].Y, 72);
                Point pt = PointsList[i];
                pt.X = (int)(dX * ViewRatio);
                pt.Y = (int)(dY * ViewRatio);
                PointsList[i] = pt;
            }
            Point[] pps = Common.GetRange(PointsList);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                     pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
        }

        //ROIマスクを拡大・縮小
        public override void Scale(SizeF scale, int baseNum)
        {
            // Anchors are first scaled about the Bounds top-left, which keeps that corner fixed.
            // The switch then shifts all anchors by how far a chosen edge moved, pinning that edge
            // instead.
            int x = Bounds.X;
            int y = Bounds.Y;
            Point[] tp = new Point[PointsList.Count];
            for (int i = 0; i < PointsList.Count; i++)
            {
                tp[i] = PointsList[i];
                // Example: X=120 with Bounds.X=100 and a width scale of 1.5 gives (20×1.5)+100 =
                // 130. The int cast truncates.
                tp[i].X = (int)(((float)tp[i].X - (float)x) * scale.Width + x);
                tp[i].Y = (int)(((float)tp[i].Y - (float)y) * scale.Height + y);
            }
            Point[] pps = Common.GetRange(tp);
            // baseNum 3 pins the right and top edges, 5 the right and bottom, 4 the right, 6 and 7
            // the bottom, and 9 shifts by half the growth to hold the centre; 1, 2 and any other
            // value keep the top-left. Example for 4: Bounds X=100, W=50 at scale 2 gives anchors
            // 100..200, then x = 200 − 150 = 50, so they end at 50..150.
            switch (baseNum)
            {
                case 3: //expand upper left
                    x = pps[1].X - Bounds.Right;
                    y = pps[0].Y - Bounds.Top;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        tp[i].X -= x;
                        tp[i].Y -= y;
                    }
                    break;
                case 4: //expand left
                    x = pps[1].X - Bounds.Right;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        tp[i].X -= x;
                    }
                    break;
                case 5: //expand lower left
                    x = pps[1].X - Bounds.Right;
                    y = pps[1].Y - Bounds.Bottom;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        tp[i].X -= x;
                        tp[i].Y -= y;
                    }
                    break;
                case 6: //expand bottom
                    y = pps[1].Y - Bounds.Bottom;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        tp[i].Y -= y;
                    }
                    break;
                case 7: //expand upper right
                    y = (pps[1].Y - pps[0].Y) - Bounds.Height;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        tp[i].Y -= y;
                    }
                    break;
                case 9: //all scaling center
                    x = (pps[1].X - Bounds.Right) / 2;
                    y = (pps[1].Y - Bounds.Bottom) / 2;
                    for (int i = 0; i < PointsList.Count; i++)
                    {
                        tp[i].X -= x;
                        tp[i].Y -= y;
                    }
                    break;
                case 2: //expand top
                case 1: //expand right
                default:
                    break;
            }
            // SetPoints rebuilds the millimetre values and Bounds from the shifted pixels. With
            // fewer than three anchors it leaves both lists empty.
            SetPoints(tp);
        }

        /// <summary>
        /// Returns {minX, minY, maxX, maxY} in millimetres. An empty mask returns float.MaxValue
        /// for the minimums and float.MinValue for the maximums.
        /// </summary>
        public float[] GetRealBounds()
        {
            float[] pps = new float[4];
            pps[0] = float.MaxValue;
            pps[1] = float.MaxValue;
            pps[2] = float.MinValue;
            pps[3] = float.MinValue;
            for (int i = 0; i < RealPointsList.Count; i++)
            {
                PointF p = RealPointsList[i];
                if (p.X < pps[0]) pps[0] = RealPointsList[i].X;
                if (p.Y < pps[1]) pps[1] = RealPointsList[i].Y;
                if (p.X > pps[2]) pps[2] = RealPointsList[i].X;
                if (p.Y > pps[3]) pps[3] = RealPointsList[i].Y;
            }
            return pps;
        }
        //点が図形に含まれていればtrue
        public override bool HitTest(Point point)
        {
            // The base result is returned only if the polygon test throws.
            bool dRet = base.HitTest(point);
            try
            {
                // The test uses the polygon through the pixel anchors, not the drawn curve, and
                // only a result of 1 counts as inside.
                switch (Common.PolygonPointIncludance(PointsList, point))
                {
                    case 0:
                        dRet = false;
                        break;
                    case 1:
                        dRet = true;
                        break;
                    default:
                        dRet = false;
                        break;
                }
                return dRet;
            }
            catch
            {
                return dRet;
            }
        }
        //range included parts
        public override bool HitTest(Point[] points)
        {
            // Expects exactly two points, points[0] as top-left and points[1] as bottom-right; any
            // other count is a miss.
            if (points.Count() != 2)
            {
                return false;
            }

            // The four rectangle corners are probed first.
            if (HitTest(new Point(points[0].X, points[0].Y)))
            {
                return true;
            }
            if (HitTest(new Point(points[0].X, points[1].Y)))
            {
                return true;
            }
            if (HitTest(new Point(points[1].X, points[1].Y)))
            {
                return true;
            }
            if (HitTest(new Point(points[1].X, points[0].Y)))
            {
                return true;
            }

            // The top and bottom edges are then sampled with four probes per 160 px, and at least
            // four segments. Example: width 800 gives 800/160 = 5, times 4 = 20 segments of 40 px,
            // so 19 inner points are probed; width 100 gives 4 segments of 25 px.
            int horzCnt = points[1].X - points[0].X;
            int locCnt = horzCnt / 160;
            if (locCnt < 1)
            {
                locCnt = 1;
            }
            locCnt *= 4;
            horzCnt = horzCnt / locCnt;
            for (int i = 1; i < locCnt; i++)
            {
                if (HitTest(new Point(points[0].X + horzCnt * i, points[0].Y)))
                {
                    return true;
                }
                if (HitTest(new Point(points[0].X + horzCnt * i, points[1].Y)))
                {
                    return true;
                }
            }

            // Same sampling down the left and right edges.
            int vertCnt = points[1].Y - points[0].Y;
            locCnt = vertCnt / 160;
            if (locCnt < 1)
            {
                locCnt = 1;
            }
            locCnt *= 4;
            vertCnt = vertCnt / locCnt;
            for (int i = 1; i < locCnt; i++)
            {
                if (HitTest(new Point(points[0].X, points[0].Y + vertCnt * i)))
                {
                    return true;
                }
                if (HitTest(new Point(points[1].X, points[0].Y + vertCnt * i)))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns, in list order, the indices of pixel anchors inside the rectangle
        /// points[0]..points[1], edges included.
        /// </summary>
        public override List<int> HitAnchorTest(Point[] points)
        {
            List<int> index = new List<int>();
            int i = 0;
            foreach (Point p in PointsList)
            {
                if (p.X >= points[0].X && p.X <= points[1].X && p.Y >= points[0].Y && p.Y <= points[1].Y)
                {
                    index.Add(i);
                }
                i++;
            }
            return index;
        }

        //set point
        public bool SetPoints(Point[] points)
        {
            // Both lists are cleared before the length check. Fewer than three points therefore
            // leaves an empty mask with Bounds unchanged, and the method returns false.
            PointsList.Clear();
            RealPointsList.Clear();
            if (points.Length < 3)
            {
                return false;
            }
            foreach (Point p in points)
            {
                PointsList.Add(p);
                // Input is in pixels at the current ViewRatio. Dividing by the ratio gives the
                // ratio-1 pixel value, which is then converted to millimetres at 72.
                double dX = p.X / ViewRatio;
                double dY = p.Y / ViewRatio;
                RealPointsList.Add(new PointF(
                    (float)Common.pixcel2mm(dX, 72),
                    (float)Common.pixcel2mm(dY, 72))
                    );
            }
            Point[] pps = Common.GetRange(points);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                   pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
            return true;
        }
        //set real point
        public bool SetRealPoints(Point[] points)
        {
            // The input is read as millimetres in whole units. Pixels are computed at the
            // current ViewRatio.
            PointsList.Clear();
            RealPointsList.Clear();
            if (points.Length < 3)
            {
                return false;
            }
            foreach (Point p in points)
            {
                RealPointsList.Add(new PointF(
                    (float)p.X,
                    (float)p.Y)
                    );
                // Pixel anchors are truncated here, whereas ChangeViewRatio rounds them.
                PointsList.Add(new Point(
                    (int)(Common.mm2pixcel(p.X, 72) * ViewRatio),
                    (int)(Common.mm2pixcel(p.Y, 72) * ViewRatio))
                    );
            }
            // Bounds is taken from the pixel anchors.
            Point[] pps = Common.GetRange(PointsList);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                   pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
            return true;
        }

        //ROIマスクを描画する
        public override void DrawMask(Graphics g)
        {
            // The pen and label use ForeColor, Fnt and FontBrush from the base.
            Pen p = new Pen(ForeColor);
            Common common = new Common();
            Point[] points = new Point[PointsList.Count];
            for (int i = 0; i < PointsList.Count; i++)
            {
                points[i] = new Point(PointsList[i].X, PointsList[i].Y);
            }

            // While the mask is selected or direct-selected, the current Brush is kept. Otherwise
            // CodeType 2, 3 and 0 replace it, and other codes keep it.
            if (Status != StatusDef.SELECT
                && Status != StatusDef.DIRECT_SELECT)
            {
                switch (CodeType)
                {
                    case 2:
                        Brush = new SolidBrush(COLOR_XYA_MASK);
                        break;
                    case 3:
                        Brush = new SolidBrush(COLOR_XYB_MASK);
                        break;
                    case 0:
                        Brush = new SolidBrush(COLOR_NONE_MASK);
                        break;
                    default:
                        break;
                }
            }
            g.FillClosedCurve(Brush, points);
            // The outline is a closed cardinal curve with tension 0.5 that passes through every
            // anchor.
            g.DrawClosedCurve(p, points, 0.5f, System.Drawing.Drawing2D.FillMode.Alternate);
            SizeF ss = g.MeasureString(DrawStr(), Fnt);

            // The label is centred on Bounds. Width / 2 is integer division, done before half the
            // text size is subtracted.
            float fx = Bounds.X + Bounds.Width / 2;
            fx -= (float)(ss.Width / 2);
            float fy = Bounds.Y + Bounds.Height / 2;
            fy -= (float)(ss.Height / 2);
            g.DrawString(DrawStr(), Fnt, FontBrush, fx, fy);
        }

        //ROIマスクを描画する
        public override void DrawMask(Graphics g, Color color)
        {
            // The pen colour comes from the argument while the fill keeps the current Brush, and
            // no label is drawn.
            Pen p = new Pen(color);
            Point[] points = new Point[PointsList.Count];
            for (int i = 0; i < PointsList.Count; i++)
            {
                points[i] = new Point(PointsList[i].X, PointsList[i].Y);
            }
            g.FillClosedCurve(Brush, points);
            g.DrawClosedCurve(p, points, 0.5f, System.Drawing.Drawing2D.FillMode.Alternate);
        }
        //印刷用アウトラインを描画する(mm)
        public override void DrawMaskOutline(Graphics g, float resHorz, float resVert)
        {
            // Extents start at 99999 and 0, which assumes dot coordinates between those values.
            float minX = 99999;
            float minY = 99999;
            float maxX = 0;
            float maxY = 0;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            PointF[] points = RealPointsList.ToArray();
            for (int i = 0; i < points.Length; i++)
            {
                // Millimetres become device dots: for example, 25.4 mm at resHorz 300 gives 300
                // dots.
                points[i].X = points[i].X * resHorz / 25.4f; //dot
                minX = Math.Min(minX, points[i].X);
                maxX = Math.Max(maxX, points[i].X);
                points[i].Y = points[i].Y * resVert / 25.4f; //dot
                minY = Math.Min(minY, points[i].Y);
                maxY = Math.Max(maxY, points[i].Y);
            }
            // The max values become the width and height of the label box.
            maxX -= minX;
            maxY -= minY;
            Pen penOutline = new Pen(Brushes.Black, 5);
            Font fontOutline = new Font(FontFamily.GenericSerif, 14, FontStyle.Bold);
            // The print outline joins anchors with straight segments, unlike the curve drawn on
            // screen.
            g.DrawPolygon(penOutline, points);
            string readCode = string.Empty;
            // The label text is the raw DotCode when relative codes are enabled, and the
            // licence-mapped code otherwise.
            if (Program.G_appSetting.IsRelativeDotcode)
            {
                readCode = DotCode.ToString();
            }
            else
            {
                readCode = Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode).ToString();
            }
            g.DrawString(readCode, fontOutline, SystemBrushes.WindowText,
                new RectangleF(minX, minY, maxX, maxY), format);
            fontOutline.Dispose();
            penOutline.Dispose();
        }
        //ROIマスクのCSV文字列を生成
        public override string MakeCSV()
        {
            string dRet;
            try
            {
                dRet = string.Empty;
                // Line layout: FIGURE_ID, CodeType−1, the code value, then x,y pairs.
                dRet = FIGURE_ID; //ROIマスクID
                long nCuvimode = 0;

                switch (CodeType)
                {
                    // CodeType 1 aborts with an empty string when the mapped code is −1, while 2
                    // and 3 write whatever value is returned.
                    case 1:
                        dRet += "," + (CodeType - 1).ToString();
                        nCuvimode = Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode);
                        if (nCuvimode == -1)
                        {
                            return string.Empty;
                        }
                        break;
                    case 2:
                    case 3:
                        dRet += "," + (CodeType - 1).ToString();
                        nCuvimode = Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode);
                        break;
                    default:
                        // Other types leave the type field empty and the code at 0, giving for
                        // example "4,,0,...".
                        dRet += ",";
                        break;
                }
                dRet += "," + nCuvimode.ToString();
                for (int i = 0; i < RealPointsList.Count; i++)
                {
                    PointF fp = RealPointsList[i];
                    // Coordinates are written in hundredths of a millimetre: 12.34 mm becomes
                    // 1234.
                    int fx = (int)Common.RoundEx(fp.X * 100d, 0);
                    int fy = (int)Common.RoundEx(fp.Y * 100d, 0);
                    dRet += "," + fx.ToString()+ "," + fy.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception falls back to the base line.
                dRet = base.MakeCSV();
            }
            return dRet;
        }
        //ROIマスクのリモコンデータ文字列を生成
        //  activeCode ： 曲線枠     なし：0
        //                          XY－A：1
        //                          XY－B：2
        //  actionType  ：Tap To play の形式    リモコンへの直接書き込み：9
        //                                      Webサーバからのダウンロード：10
        //  dpi             ：現dpi設定（とりあえず座標計算のみ対応）
        // 戻り         ：リモコンデータ文字列
        public override string[] MakeContentsOutStr(long activeCode, int actionType, int dpi)
        {
            string[] rebData;
            try
            {
                // Four lines: URL, active code, point count and region list.
                rebData = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    rebData[i] = "";
                }
                // Without an execution file, all four lines stay empty.
                if (PtpExecFile.Length <= 0)
                {
                    return rebData;
                }
                switch (actionType)
                {
                    case 9: //Direct Send
                        rebData[0] = "[URL]="+System.IO.Path.GetFileName(PtpExecFile);
                        break;
                    case 10: //Web Server Download
                        if (PtpExecFile.StartsWith("http"))
                        {
                            rebData[0] = "[URL]=" + PtpExecFile;
                        }
                        else
                        {
                            // Paths without an http prefix get one added.
                            rebData[0] = "[URL]=http://"+PtpExecFile;
                        }
                        break;
                    default:
                        break;
                }
                rebData[1] = "Active Code=" + activeCode.ToString();
                rebData[2] = "Point="+RealPointsList.Count.ToString();
                rebData[3] = "Region Info=";
                for (int i = 0; i < RealPointsList.Count; i++)
                {
                    PointF fp = RealPointsList[i];
                    // Each millimetre anchor is converted at the requested dpi and passed through
                    // ToRoundDown at 0 digits, then appended as "(x,y)".
                    fp.X = (float)Common.mm2pixcel(fp.X, dpi);
                    fp.Y = (float)Common.mm2pixcel(fp.Y, dpi);
                    double dx =  Common.ToRoundDown(fp.X, 0);
                    double dy =  Common.ToRoundDown(fp.Y, 0);
                    rebData[3] += "("+dx.ToString()+","+dy.ToString() +")";
                }
            }
            catch(Exception ex)
            {
                // Any exception yields null instead of the array.
                rebData = null;
            }
            return rebData;
        }
        /// <summary>
        /// Writes one Mask element with its attributes and one Point child per millimetre anchor.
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
                // The action type is written only when it is at least 0, the exec file only when
                // it is non-empty, and sub files are joined with commas when present.
                if (PtpActionType >= 0)
                {
                    xml.WriteAttributeString("ptpActionType", PtpActionType.ToString());
                }
                if (PtpExecFile.Length > 0)
                {
                    xml.WriteAttributeString("ptpExecFile", PtpExecFile.ToString());
                }
                if (PtpSubFile.Count > 0)
                {
                    string subFile = "";
                    for (int i = 0; i < PtpSubFile.Count; i++)
                    {
                        if (subFile.Length > 0)
                        {
                            subFile += ",";
                        }
                        subFile += (string)PtpSubFile[i];
                    }
                    xml.WriteAttributeString("ptpSubFile", subFile);
                }
                for (int i = 0; i < RealPointsList.Count; i++)
                {
                    xml.WriteStartElement("Point");
                    // Invariant culture keeps the decimal separator a period whatever the locale.
                    xml.WriteAttributeString("x", RealPointsList[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    xml.WriteAttributeString("y", RealPointsList[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            catch
            {
                throw;
            }
        }

        public override void ReadXml(XmlNode node)
        {
            Common common = new Common();
	        // Each child node is read as a point and must carry x and y attributes. Points are
	        // appended to the current lists, which are not cleared first.
	        foreach(XmlNode childNode in node.ChildNodes)
	        {
                float px = (float)common.ParseDouble(childNode.Attributes["x"].Value, true)[1];
                float py = (float)common.ParseDouble(childNode.Attributes["y"].Value, true)[1];
                RealPointsList.Add(new PointF(px, py));
		        // Pixel anchors here ignore ViewRatio, as at ratio 1, and are truncated.
		        int ix = (int)Common.mm2pixcel(px, 72);
		        int iy = (int)Common.mm2pixcel(py, 72);

		        PointsList.Add(new Point(ix, iy));
	        }
            Point[] pps = Common.GetRange(PointsList);
            Bounds = new Rectangle(pps[0].X, pps[0].Y,
                                      pps[1].X - pps[0].X, pps[1].Y - pps[0].Y);
        }

        /// <summary>
        /// Turns closed spline anchors into cubic Bezier data. For each anchor it emits the anchor
        /// and two control points, 3n points in all, with neighbours wrapped modulo n.
        /// </summary>
        public Point[] ConvertSplineToBezie(Point[] points)
        {
            Point[] beziersCurve = new Point[points.Count() * 3];
            
            for (int i = 0; i < points.Count(); i++)
            {
                Point p0 = points[(i - 1 + points.Count()) % points.Count()];
                Point p1 = points[i];
                Point p2 = points[(i + 1) % points.Count()];
                Point p3 = points[(i + 2) % points.Count()];

                // Calculate control points for the Bezier curve
                PointF control1 = new PointF(0.5f * (p2.X - p0.X), 0.5f * (p2.Y - p0.Y));
                // Tangents are half the difference of neighbouring anchors, as in Catmull-Rom, and
                // a third of each tangent gives the control offsets.
                PointF control2 = new PointF(0.5f * (p3.X - p1.X), 0.5f * (p3.Y - p1.Y));

                // For the square (0,0),(10,0),(10,10),(0,10) at i=0, control1 = (5,−5) and
                // control2 = (5,5). That gives (1.67,−1.67) and (8.33,−1.67), which cast to (1,−1)
                // and (8,−1).
                PointF bezierPoint1 = new PointF(p1.X + control1.X / 3, p1.Y + control1.Y / 3);
                PointF bezierPoint2 = new PointF(p2.X - control2.X / 3, p2.Y - control2.Y / 3);

                // A segment's end point is not written; it is the first point of the next triple,
                // and the last segment ends at index 0.
                beziersCurve[i * 3] = p1;
                beziersCurve[i * 3 + 1] = new Point((int)bezierPoint1.X, (int)bezierPoint1.Y);
                beziersCurve[i * 3 + 2] = new Point((int)bezierPoint2.X, (int)bezierPoint2.Y);
            }
            return beziersCurve;
        }
    }
}
