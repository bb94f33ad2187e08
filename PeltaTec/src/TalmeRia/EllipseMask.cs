/*
 * An elliptical mask that keeps two copies of its geometry. One is in millimetres: the real
 * location and the two axis lengths. The other is in screen pixels at the current view ratio and
 * feeds Bounds. Each edit (SetDraw, Move, Scale, ChangeViewRatio, ReadXml) changes one copy and
 * rebuilds the other through the Common mm/pixel helpers at 72, then resets Bounds. The millimetre
 * values are what SaveXml, MakeCSV, GetRealBounds and DrawMaskOutline output. The pixel Bounds
 * drive on-screen drawing and hit testing. Clone copies both copies, which lets preview code move
 * or scale a copy without changing the original.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace TalmeRia
{
    public class EllipseMask : BaseMask
    {
        /// <summary>
        /// First field of every MakeCSV record.
        /// </summary>
        private const string FIGURE_ID = "1";               //遮罩圖形編號
        /// <summary>
        /// Top-left corner in screen pixels at the current view ratio. m_hAxis and m_vAxis are the
        /// full width and height in pixels, not half-axes.
        /// </summary>
        private Point m_location;                           //遮罩圖形座標
        private int m_hAxis;                                //x軸寬度
        private int m_vAxis;                                //y軸寬度

        public Point Location { get { return m_location; } }

        /// <summary>
        /// Millimetre counterparts of the pixel fields. These are the values that are saved and
        /// exported.
        /// </summary>
        private PointF m_realLocation;                      //實際座標
        private double m_realHAxis;                         //實際x軸寬度
        private double m_realVAxis;                         //實際y軸寬度

        /// <summary>
        /// All three fill colours have alpha 128, so masks underneath stay visible. DrawMask picks
        /// one by CodeType.
        /// </summary>
        private Color COLOR_NONE_MASK = Color.FromArgb(128, 255, 128, 166);     //顯示色票顏色 -> 距離碼遮罩
        private Color COLOR_XYA_MASK = Color.FromArgb(128, 128, 179, 255);      //顯示色票顏色 -> 座標碼A遮罩
        private Color COLOR_XYB_MASK = Color.FromArgb(128, 192, 255, 128);      //顯示色票顏色 -> 座標碼B遮罩

        /// <summary>
        /// 初始化創建[橢圓形遮罩實體]
        /// </summary>
        public EllipseMask()
            : base(DrawTypeDef.ELLIPSE)
        {
            m_location = new Point();
            m_realLocation = new PointF();

            SetDraw(0, 0, 0, 0);
        }


        /// <summary>
        /// 初始化創建[橢圓形遮罩實體]
        /// </summary>
        /// <param name="x">顯示X座標(Pixcel)</param>
        /// <param name="y">顯示Y座標(Pixcel)</param>
        /// <param name="hAxis">顯示橢圓形遮罩長Ｘ軸(Pixcel)</param>
        /// <param name="vAxis">顯示橢圓形遮罩長Ｙ軸(Pixcel)</param>
        /// <param name="ratio">顯示比例</param>
        public EllipseMask(int x, int y, int hAxis, int vAxis, double ratio)
            : base(DrawTypeDef.ELLIPSE)
        {
            m_location = new Point();
            m_realLocation = new PointF();

            // The base version only records the ratio. The override here would recompute pixels
            // from the still-zero millimetre fields. SetDraw then divides the given pixels by this
            // ratio to get millimetres.
            base.ChangeViewRatio(ratio);
            SetDraw(x, y, hAxis, vAxis);
        }


        /// <summary>
        /// 深層複製[EllipseMask物件]之建構式
        /// </summary>
        /// <param name="emask">EllipseMask資訊來源物件</param>
        protected EllipseMask(EllipseMask emask)
            : base((BaseMask)emask)
        {
            base.ChangeViewRatio(emask.ViewRatio);

            m_location = emask.m_location;
            m_realLocation = emask.m_realLocation;
            m_hAxis = emask.m_hAxis;
            m_vAxis = emask.m_vAxis;
            m_realHAxis = emask.m_realHAxis;
            m_realVAxis = emask.m_realVAxis;
        }


        /// <summary>
        /// [橢圓形遮罩物件]物件拷貝方法
        /// </summary>
        /// <returns>[EllipseMask物件]之實體複製物件</returns>
        public override object Clone()
        {
            return new EllipseMask(this);
        }

        /// <summary>
        /// 變更顯示倍率
        /// </summary>
        /// <param name="ratio">倍率</param>
        public override void ChangeViewRatio(double ratio)
        {
            base.ChangeViewRatio(ratio);

            int x = (int)(Common.RoundEx(Common.mm2pixcel(m_realLocation.X, 72) * ratio, 0));
            int y = (int)(Common.RoundEx(Common.mm2pixcel(m_realLocation.Y, 72) * ratio, 0));
            int hAxis = (int)(Common.RoundEx(Common.mm2pixcel(m_realHAxis, 72) * ratio, 0));
            int vAxis = (int)(Common.RoundEx(Common.mm2pixcel(m_realVAxis, 72) * ratio, 0));

            m_location.X = x;
            m_location.Y = y;
            m_hAxis = hAxis;
            m_vAxis = vAxis;

            Bounds = new Rectangle(m_location.X, m_location.Y, m_hAxis, m_vAxis);
        }

        /// <summary>
        /// 設置遮罩物件偏移量
        /// </summary>
        /// <param name="offset">偏移量</param>
        public override void Move(Point offset)
        {
            m_location.X += offset.X;
            m_location.Y += offset.Y;

            double pixcel_x = (double)m_location.X / this.ViewRatio;
            double pixcel_y = (double)m_location.Y / this.ViewRatio;
            m_realLocation.X = (float)(Common.pixcel2mm(pixcel_x, 72));
            m_realLocation.Y = (float)(Common.pixcel2mm(pixcel_y, 72));

            Bounds = new Rectangle(m_location.X, m_location.Y, m_hAxis, m_vAxis);
        }

        /// <summary>
        /// 設置遮罩物件偏移量 -> (Entry型態呼叫)
        /// </summary>
        /// <param name="offsetX">X軸偏移量(mm)</param>
        /// <param name="offsetY">Y軸偏移量(mm)</param>
        public override void Move(float offsetX, float offsetY)
        {
            m_realLocation.X = (float)((decimal)m_realLocation.X + (decimal)offsetX);
            m_realLocation.Y = (float)((decimal)m_realLocation.Y + (decimal)offsetY);

            double x = Common.mm2pixcel(m_realLocation.X, 72);
            double y = Common.mm2pixcel(m_realLocation.Y, 72);

            m_location.X = (int)(x * ViewRatio);
            m_location.Y = (int)(y * ViewRatio);

            Bounds = new Rectangle(m_location.X, m_location.Y, m_hAxis, m_vAxis);
        }

        /// <summary>
        /// 移動指定點數
        /// </summary>
        /// <param name="offset">偏移量</param>
        /// <param name="pointIndexs">移動點索引</param>
        public override void MovePoint(Point offset, List<int> pointIndexs)
        {
            return;
        }

        /// <summary>
        /// 移動指定點數
        /// </summary>
        /// <param name="offsetX">X軸偏移量(mm)</param>
        /// <param name="offsetY">Y軸偏移量(mm)</param>
        /// <param name="pointIndexs">移動點索引</param>
        public override void MovePoint(float offsetX, float offsetY, List<int> pointIndexs)
        {
            return;
        }

        /// <summary>
        /// Scales both axes, and baseNum decides which part of the box stays fixed. For 3 and 4 the
        /// right edge stays: with width 100 and scale 1.5, diff_x is -50, so X moves left 50 and
        /// X+150 equals the old X+100. For 6 and 7 the bottom edge stays, 5 keeps both, and 9 keeps
        /// the centre to within a pixel. 1, 2, 8 and any other value keep the top-left corner.
        /// </summary>
        public override void Scale(SizeF scale, int baseNum)
        {
            double hAxis_scale = (double)m_hAxis * scale.Width;
            double vAxis_scale = (double)m_vAxis * scale.Height;
            int diff_x = 0;
            int diff_y = 0;

            double pixcel_x = 0;
            double pixcel_y = 0;

            switch (baseNum)
            {
                case 3:
                    diff_x = m_hAxis - (int)hAxis_scale;
                    m_location.X += diff_x;

                    pixcel_x = (double)m_location.X / this.ViewRatio;
                    m_realLocation.X = (float)(Common.pixcel2mm(pixcel_x, 72));
                    break;
                case 4:
                    diff_x = m_hAxis - (int)hAxis_scale;
                    m_location.X += diff_x;

                    pixcel_x = (double)m_location.X / this.ViewRatio;
                    m_realLocation.X = (float)(Common.pixcel2mm(pixcel_x, 72));
                    break;
                case 5:
                    diff_x = m_hAxis - (int)hAxis_scale;
                    diff_y = m_vAxis - (int)vAxis_scale;
                    m_location.X += diff_x;
                    m_location.Y += diff_y;

                    pixcel_x = (double)m_location.X / this.ViewRatio;
                    pixcel_y = (double)m_location.Y / this.ViewRatio;
                    m_realLocation.X = (float)(Common.pixcel2mm(pixcel_x, 72));
                    m_realLocation.Y = (float)(Common.pixcel2mm(pixcel_y, 72));
                    break;
                case 6:
                    diff_y = m_vAxis - (int)vAxis_scale;
                    m_location.Y += diff_y;

                    pixcel_y = (double)m_location.Y / this.ViewRatio;
                    m_realLocation.Y = (float)(Common.pixcel2mm(pixcel_y, 72));
                    break;
                case 7:
                    diff_y = m_vAxis - (int)vAxis_scale;
                    m_location.Y += diff_y;

                    pixcel_y = (double)m_location.Y / this.ViewRatio;
                    m_realLocation.Y = (float)(Common.pixcel2mm(pixcel_y, 72));
                    break;
                case 9://中間
                    diff_x = (m_hAxis - (int)hAxis_scale) / 2;
                    diff_y = (m_vAxis - (int)vAxis_scale) / 2;
                    m_location.X += diff_x;
                    m_location.Y += diff_y;

                    pixcel_x = (double)m_location.X / this.ViewRatio;
                    pixcel_y = (double)m_location.Y / this.ViewRatio;
                    m_realLocation.X = (float)(Common.pixcel2mm(pixcel_x, 72));
                    m_realLocation.Y = (float)(Common.pixcel2mm(pixcel_y, 72));
                    break;
                case 1:
                case 2:
                case 8:
                default:
                    break;
            }

            // New axes are truncated to int, and the millimetre lengths are derived from these
            // truncated pixel values.
            m_hAxis = (int)hAxis_scale;
            m_vAxis = (int)vAxis_scale;

            double x = (double)m_hAxis / this.ViewRatio;
            double y = (double)m_vAxis / this.ViewRatio;
            m_realHAxis = (float)(Common.pixcel2mm(x, 72));
            m_realVAxis = (float)(Common.pixcel2mm(y, 72));

            Bounds = new Rectangle(m_location.X, m_location.Y, m_hAxis, m_vAxis);
        }

        /// <summary>
        /// 取得遮罩區域，左上角座標及右下角座標(以MM為單位)
        /// </summary>
        /// <returns></returns>
        public float[] GetRealBounds()
        {
            float[] bounds = new float[] { m_realLocation.X, m_realLocation.Y, (float)(m_realLocation.X + m_realHAxis), (float)(m_realLocation.Y + m_realVAxis) };

            return bounds;
        }

        /// <summary>
        /// Checks the point with the ellipse equation ((x-cx)²/a²)+((y-cy)²/b²)-1 ≤ 0, where the
        /// centre and half-axes come from the pixel box. Points on the outline count as hits. The
        /// base result is returned only if an exception is thrown.
        /// </summary>
        public override bool HitTest(Point point)
        {
            bool bResult = base.HitTest(point);

            try
            {
                double aa = m_location.X;
                double bb = m_location.Y;
                double x = (double)point.X;
                double y = (double)point.Y;
                double m = (double)m_hAxis;
                double n = (double)m_vAxis;

                double result = (Math.Pow(x - (aa + m / 2), 2) / Math.Pow(m / 2, 2)) + (Math.Pow(y - (bb + n / 2), 2) / Math.Pow(n / 2, 2)) - 1;

                if (result <= 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }

                return bResult;
            }
            catch
            {
                return bResult;
            }
        }

        /// <summary>
        /// Expects two opposite corners of a rectangle, with points[0] at top-left. It tests the
        /// four corners first, then points sampled along each edge. An ellipse lying wholly inside
        /// the rectangle without touching an edge is not detected.
        /// </summary>
        public override bool HitTest(Point[] points)
        {
            if (points.Count() != 2)
            {
                return false;
            }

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

            // Sets the sample count from the edge length. For width 400: size 400/160=2, times 4
            // makes 8, and step is 50, so x+50 up to x+350 are tested. For width 100: size is at
            // least 1, times 4 makes 4, and step is 25.
            int step = (points[1].X - points[0].X);
            int size = (step / 160);
            if (size < 1)
            {
                size = 1;
            }
            size *= 4;
            step = step / size;

            for (int i = 1; i < size; i++)
            {
                int xp = points[0].X + (step * i);
                int yp = points[0].Y;
                if (HitTest(new Point(xp, yp)))
                {
                    return true;
                }

                int xq = points[0].X + (step * i);
                int yq = points[1].Y;
                if (HitTest(new Point(xq, yq)))
                {
                    return true;
                }
            }

            step = (points[1].Y - points[0].Y);
            size = (step / 160);
            if (size < 1)
            {
                size = 1;
            }
            size *= 4;
            step = step / size;

            for (int i = 1; i < size; i++)
            {
                int xp = points[0].X;
                int yp = points[0].Y + (step * i);
                if (HitTest(new Point(xp, yp)))
                {
                    return true;
                }

                int xq = points[1].X;
                int yq = points[0].Y + (step * i);
                if (HitTest(new Point(xq, yq)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Ellipses have no anchor points, so nothing is ever hit.
        /// </summary>
        public override List<int> HitAnchorTest(Point[] points)
        {
            return new List<int>();
        }

        /// <summary>
        /// 設置橢圓形遮罩初始資訊，橢圓形顯示長Ｘ軸及Ｙ軸
        /// </summary>
        /// <param name="x">橢圓形遮罩橢圓左上角點Ｘ座標</param>
        /// <param name="y">橢圓形遮罩橢圓左上角點y座標</param>
        /// <param name="hAxis">顯示橢圓形遮罩Ｘ軸(單位：偏移量)</param>
        /// <param name="vAxis">顯示橢圓形遮罩Ｙ軸(單位：偏移量)</param>
        /// <returns>bool型態之結果值</returns>
        public bool SetDraw(int x, int y, int hAxis, int vAxis)
        {
            m_location.X = x;
            m_location.Y = y;
            m_hAxis = hAxis;
            m_vAxis = vAxis;

            double location_x = (double)m_location.X / this.ViewRatio;
            double location_y = (double)m_location.Y / this.ViewRatio;
            double haxis = (double)m_hAxis / this.ViewRatio;
            double vaxis = (double)m_vAxis / this.ViewRatio;
            m_realLocation.X = (float)(Common.pixcel2mm(location_x, 72));
            m_realLocation.Y = (float)(Common.pixcel2mm(location_y, 72));
            m_realHAxis = (float)(Common.pixcel2mm(haxis, 72));
            m_realVAxis = (float)(Common.pixcel2mm(vaxis, 72));

            Bounds = new Rectangle(x, y, m_hAxis, m_vAxis);
            return true;
        }

        /// <summary>
        /// 以預設屬性-> 繪製遮罩圖像
        /// </summary>
        /// <param name="g">Graphics物件</param>
        public override void DrawMask(Graphics g)
        {
            Pen pen = new Pen(ForeColor);

            // 畫面選取時，畫選取色
            if (this.Status != BaseMask.StatusDef.SELECT && this.Status != BaseMask.StatusDef.DIRECT_SELECT)
            {
                switch (CodeType)
                {
                    case 0://距離碼
                        Brush = new SolidBrush(COLOR_NONE_MASK);
                        break;
                    case 2://X座標碼
                        Brush = new SolidBrush(COLOR_XYA_MASK);
                        break;
                    case 3://Y座標碼
                        Brush = new SolidBrush(COLOR_XYB_MASK);
                        break;
                    default:
                        break;
                }
            }
           

            g.FillEllipse(this.Brush, Bounds);
            g.DrawEllipse(pen, Bounds);

            SizeF strSize = g.MeasureString(this.DrawStr(), this.Fnt);

            // Centres the label in Bounds. Width/2 is integer division, so odd sizes shift it by
            // half a pixel.
            float strLocationX = this.Bounds.X + (this.Bounds.Width / 2);
            strLocationX -= (float)(strSize.Width / 2.0f);

            float strLocationY = this.Bounds.Y + (this.Bounds.Height / 2);
            strLocationY -= (float)(strSize.Height / 2.0f);

            g.DrawString(this.DrawStr(), this.Fnt, this.FontBrush, strLocationX, strLocationY);
            
        }

        /// <summary>
        /// 以指定色彩繪製橢圓形遮罩
        /// </summary>
        /// <param name="g">Graphics物件</param>
        /// <param name="color">Color型態之繪圖要求色</param>
        public override void DrawMask(Graphics g, Color color)
        {
            Pen pen = new Pen(color);

            g.FillEllipse(this.Brush, Bounds);
            g.DrawEllipse(pen, Bounds);
        }

        /// <summary>
        /// 依指定解析度繪製遮罩外框及點碼
        /// </summary>
        /// <param name="g">Graphics物件</param>
        /// <param name="resHorz">水平解析度(DPI)</param>
        /// <param name="resVert">垂直解析度(DPI)</param>
        public override void DrawMaskOutline(Graphics g, float resHorz, float resVert)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            float x = m_realLocation.X * resHorz / 25.4f;
            float y = m_realLocation.Y * resVert / 25.4f;
            float width = (float)m_realHAxis * resHorz / 25.4f;
            float height = (float)m_realVAxis * resVert / 25.4f;

            Pen outlinePen = new Pen(Brushes.Black, 5f);
            Font outlineFont = new Font(FontFamily.GenericSerif, 14f, FontStyle.Bold);

            g.DrawEllipse(outlinePen, x, y, width, height);

            string strDot = string.Empty;
            // Depending on the app setting, the label shows either the stored dot code or the
            // value GetTruthDotCode maps it to for this CodeType.
            if (PeltaTec.Program.G_appSetting.IsRelativeDotcode)
            {
                strDot = DotCode.ToString();
            }
            else
            {
                strDot = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode).ToString();
            }

            g.DrawString(strDot, outlineFont, SystemBrushes.WindowText, new RectangleF(x, y, width, height), format);

            outlineFont.Dispose();
            outlinePen.Dispose();
        }

        /// <summary>
        /// Builds "1,&lt;CodeType-1&gt;,&lt;dot&gt;,x,y,h,v", with lengths in hundredths of a
        /// millimetre and rounded. For CodeType 2, DotCode 5, location (10.5,3.25) and axes 20×15
        /// it gives "1,1,5,1050,325,2000,1500". CodeType 1 returns an empty string when
        /// GetTruthDotCode gives -1. Other types write an empty second field and dot 0. Any
        /// exception also returns an empty string.
        /// </summary>
        public override string MakeCSV() //紀錄資料轉換
        {
            try
            {
                int x = (int)(Common.RoundEx(this.m_realLocation.X * 100d, 0));
                int y = (int)(Common.RoundEx(this.m_realLocation.Y * 100d, 0));
                int hAxis = (int)(Common.RoundEx(this.m_realHAxis * 100, 0));
                int vAxis = (int)(Common.RoundEx(this.m_realVAxis * 100, 0));
                string strDot = FIGURE_ID;
                long lDot = 0;
                switch (CodeType)
                {
                    case 1:
                        strDot += "," + (CodeType - 1).ToString();
                        lDot = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(CodeType, DotCode);
                        if (lDot == -1)
                        {
                            return string.Empty;
                        }
                        break;
                    case 2:
                    case 3:
                        strDot += "," + (CodeType - 1).ToString();
                        lDot = DotCode;
                        break;
                    default:
                        strDot += ",";
                        break;
                }
                
                strDot += "," + lDot.ToString();

                strDot += "," + x.ToString() + "," + y.ToString();
                strDot += "," + hAxis.ToString();
                strDot += "," + vAxis.ToString();

                return strDot;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Produces no output content for this shape.
        /// </summary>
        public override string[] MakeContentsOutStr(long activeCode, int actionType, int dpi)
        {
            return null;
        }

        /// <summary>
        /// 以Xml格式儲存橢圓型遮罩物件資料
        /// </summary>
        /// <param name="xml">XmlWriter物件</param>
        public override void SaveXml(XmlWriter xml)
        {
            try
            {
                xml.WriteStartElement("Mask");
                xml.WriteAttributeString("id", ID.ToString());
                xml.WriteAttributeString("name", this.Name);
                xml.WriteAttributeString("drawType", this.DrawType.ToString());
                xml.WriteAttributeString("codeType", this.CodeType.ToString());
                xml.WriteAttributeString("dotcode", this.DotCode.ToString());
                xml.WriteAttributeString("zorder", this.ZOrder.ToString());
                xml.WriteAttributeString("lock", this.Lock.ToString());
                xml.WriteAttributeString("noDisp", this.NoDisp.ToString());
                // Optional attributes are written only when set: a non-negative action type, a
                // non-empty exec file, and at least one sub file.
                if( this.PtpActionType >= 0 )
                {
                    xml.WriteAttributeString("ptpActionType", this.PtpActionType.ToString());
                }
                if( this.PtpExecFile.Length > 0 )
                {
                    xml.WriteAttributeString("ptpExecFile", this.PtpExecFile.ToString());
                }
                if( this.PtpSubFile.Count > 0 )
                {
                    // Sub files are joined with commas, with no separator before the first one.
                    string strPtpSubFile = "";
                    for( int cnt = 0 ; cnt < this.PtpSubFile.Count ; cnt++ )
                    {
                        if( strPtpSubFile.Length > 0 )
                        {
                            strPtpSubFile += ",";
                        }
                        strPtpSubFile += (string)this.PtpSubFile[cnt];
                    }
                    xml.WriteAttributeString("ptpSubFile", strPtpSubFile);
                }

                xml.WriteStartElement("Params");
                // Uses the invariant culture so decimals always use '.', whatever the machine's
                // locale.
                xml.WriteAttributeString("x", m_realLocation.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
                xml.WriteAttributeString("y", m_realLocation.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                xml.WriteAttributeString("HAxis", m_realHAxis.ToString(System.Globalization.CultureInfo.InvariantCulture));
                xml.WriteAttributeString("VAxis", m_realVAxis.ToString(System.Globalization.CultureInfo.InvariantCulture));
                xml.WriteEndElement();

                xml.WriteEndElement();
            }
            catch
            { throw; }
        }

        /// <summary>
        /// 從Xml資料讀取橢圓型遮罩物件資料
        /// </summary>
        /// <param name="node">XmlNode物件</param>
        public override void ReadXml(XmlNode node)
        {
            // Reads geometry only when the first child is Params. Otherwise the mask keeps its
            // current geometry.
            if (node.ChildNodes[0].Name == "Params")
            {
                Common com = new Common();
                m_realLocation.X = (float)com.ParseDouble(node.ChildNodes[0].Attributes["x"].Value, true)[1];
                m_realLocation.Y = (float)com.ParseDouble(node.ChildNodes[0].Attributes["y"].Value, true)[1];
                m_realHAxis = com.ParseDouble(node.ChildNodes[0].Attributes["HAxis"].Value, true)[1];
                m_realVAxis = com.ParseDouble(node.ChildNodes[0].Attributes["VAxis"].Value, true)[1];

                // Pixels are derived without applying ViewRatio and are truncated, so the pixel
                // fields match a ratio of 1 until ChangeViewRatio is called.
                m_location.X = (int)(Common.mm2pixcel(m_realLocation.X, 72));
                m_location.Y = (int)(Common.mm2pixcel(m_realLocation.Y, 72));
                m_hAxis = (int)(Common.mm2pixcel(m_realHAxis, 72));
                m_vAxis = (int)(Common.mm2pixcel(m_realVAxis, 72));

                Bounds = new Rectangle(m_location.X, m_location.Y, m_hAxis, m_vAxis);
            }
        }

    }
}
