/*
 * Holds the mask shapes on an editing page and paints them, along with the selection rectangles
 * and any points still being placed for a new shape. Callers fill the mask list and set the move,
 * scale or direct-move offsets. On each repaint, DrawPage checks these offsets. When all of them
 * are empty it draws every mask as stored. Otherwise it draws moved, scaled or point-moved clones
 * of the masks and leaves the stored masks as they are. The selected-point list is kept in step
 * with the mask list: removing or clearing masks also drops that mask's selected points.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TalmeRia
{
    public class DynamicManager
    {
        /// <summary>
        /// Paint order follows list order. SortByZ and SortDescByZ reorder it in place by ZOrder.
        /// </summary>
        List<BaseMask> MaskList;             //遮罩圖形列表
        Rectangle m_range;                  //框選範圍區域
        Point m_moveOffset;                    //遮罩圖形移動偏移量
        SizeF m_scaleSize;                     //遮罩圖形縮放大小
        /// <summary>
        /// Passed unchanged to each mask's Scale as its baseNum. In EllipseMask.Scale it picks
        /// which edge or the centre stays fixed.
        /// </summary>
        int m_scaleBaseNum;                    //遮罩圖形縮放基準點
        /// <summary>
        /// The outer rectangle of a selection. DrawPage draws it dotted, shifted by
        /// m_moveOffsetRough while that offset is non-zero.
        /// </summary>
        Rectangle m_rangeRough;             //粗框選範圍區域
        Point m_moveOffsetRough;               //粗框選範圍移動偏移量
        /// <summary>
        /// Points of a shape still being drawn. DrawPage previews them as long as there are at
        /// least two.
        /// </summary>
        List<Point> PointList;
        /// <summary>
        /// Picks how PointList is previewed: 0 polygon, 1 Bezier, any other value spline.
        /// </summary>
        int m_pointType;
        /// <summary>
        /// Width 0 makes GDI+ draw a one-pixel line whatever the Graphics transform.
        /// </summary>
        Pen m_rangePen;
        Pen m_linePen;
        /// <summary>
        /// Stored by SetViewRatio. Nothing else in this class reads it.
        /// </summary>
        double m_viewRatio;

        #region 直接選取使用之變數
        /// <summary>
        /// Pairs of mask ID and point index chosen for direct point editing. SelectPointAdd keeps
        /// each pair unique.
        /// </summary>
        List<DirectSelectPoint> DSPointList;    //可直接選取點的列表
        Point m_directMoveOffset;               //直接選取中的移動偏量
        #endregion

        #region 移動、縮放、直接點集合
        public Point MoveOffset
        {
            get { return m_moveOffset; }
            set { m_moveOffset = value; }
        }
        public SizeF ScaleSize
        {
            get { return m_scaleSize; }
            set { m_scaleSize = value; }
        }
        public int ScaleBaseNum
        {
            get { return m_scaleBaseNum; }
            set { m_scaleBaseNum = value; }
        }
        public Rectangle RangeRough
        {
            get { return m_rangeRough; }
            set { m_rangeRough = value; }
        }
        public Point MoveOffsetRough
        {
            get { return m_moveOffsetRough; }
            set { m_moveOffsetRough = value; }
        }
        public Point DirectMoveOffset
        {
            get { return m_directMoveOffset; }
            set { m_directMoveOffset = value; }
        }
        #endregion


        //初始化創建[動態管理者]之實體
        public DynamicManager()
        {
            MaskList = new List<BaseMask>();
            m_range = new Rectangle();
            m_moveOffset = new Point();
            m_scaleSize = new SizeF();
            m_rangeRough = Rectangle.Empty;
            m_moveOffsetRough = new Point();
            PointList = new List<Point>();
            m_rangePen = new Pen(Color.DarkSlateGray, 0);
            m_rangePen.DashStyle = DashStyle.Dot;
            m_linePen = new Pen(Color.Black, 0);

            DSPointList = new List<DirectSelectPoint>();
        }

        //釋放[動態管理者]之實體
        public void Dispose()
        {
            m_rangePen.Dispose();
            m_linePen.Dispose();
        }

        //將遮罩圖形列表，依照圖層ZOrder進行遞增排序
        public void SortByZ()
        {
            MaskList.Sort(delegate(BaseMask a, BaseMask b) { return a.ZOrder - b.ZOrder; });
        }

        //將遮罩圖形列表，依照圖層ZOrder進行遞減排序
        public void SortDescByZ()
        {
            MaskList.Sort(delegate(BaseMask a, BaseMask b) { return b.ZOrder - a.ZOrder; });
        }

        //加入遮罩圖形
        public void MaskAdd(BaseMask mask)
        {
            try
            {
                MaskList.Add(mask);
            }
            catch { }
        }

        //移除遮罩圖形
        public void MaskRemove(BaseMask mask)
        {
            try
            {
                for (int i = 0; i < this.MaskList.Count; i++)
                {
                    BaseMask bm = this.MaskList[i];
                    if (bm.Name.Equals(mask.Name))
                    {
                        // Walking backwards keeps the indexes still to be checked valid after each
                        // RemoveAt.
                        for (int j = this.DSPointList.Count - 1; j >= 0; j--)
                        {
                            if (bm.ID == DSPointList[j].maskID)
                            {
                                DSPointList.RemoveAt(j);
                            }
                        }

                        MaskList.RemoveAt(i);
                        break;
                    }
                }
            }
            catch { }
        }

        //移除顯示清單中，指定索引位置的遮罩圖形
        public void MaskRemoveAt(int index)
        {
            try
            {
                for (int i = this.DSPointList.Count - 1; i >= 0; i--)
                {
                    if (MaskList[index].ID == DSPointList[i].maskID)
                    {
                        DSPointList.RemoveAt(i);
                    }
                }

                MaskList.RemoveAt(index);
            }
            catch { }
        }

        /// <summary>
        /// Besides emptying both lists, this resets the move, scale and direct-move offsets so the
        /// next DrawPage draws in plain mode. The rough and fine ranges are left alone; ClearRange
        /// handles those.
        /// </summary>
        public void MaskClear()
        {
            try
            {
                DSPointList.Clear();

                MaskList.Clear();
                this.m_moveOffset = Point.Empty;
                this.m_scaleSize = SizeF.Empty;
                this.m_directMoveOffset = Point.Empty;
            }
            catch { }
        }

        public int MaskCount()
        {
            return MaskList.Count;
        }

        /// <summary>
        /// A pair that is already present is ignored, so a point selected twice is not moved twice
        /// by the direct-move preview.
        /// </summary>
        public void SelectPointAdd(int maskId, int index)
        {
            //是否已存在點集合內……
            foreach (DirectSelectPoint dsp in this.DSPointList)
            {
                if (dsp.maskID == maskId && dsp.pointIndex == index)
                {
                    return;
                }
            }

            DSPointList.Add(new DirectSelectPoint(maskId, index));
        }

        public void SelectPointClear()
        {
            DSPointList.Clear();
        }

        //繪圖世界，由[動態管理者]繪製所有圖形
        public void DrawPage(Graphics g)
        {
            if (!m_moveOffsetRough.IsEmpty)
            {//繪製粗框選移動範圍
                // Offset is applied to a copy, so the stored rectangle stays put and every repaint
                // shows the same offset preview.
                Rectangle roughMoved = m_rangeRough;
                roughMoved.Offset(m_moveOffsetRough.X, m_moveOffsetRough.Y);
                g.DrawRectangle(m_rangePen, roughMoved);
            }
            else if (!m_rangeRough.IsEmpty)
            {//繪製粗框選範圍
                g.DrawRectangle(m_rangePen, m_rangeRough);
            }

            if (!m_range.IsEmpty)
            {//繪製框選範圍
                g.DrawRectangle(m_rangePen, m_range);
            }

            // Point.IsEmpty and SizeF.IsEmpty are true only when both parts are zero, so an offset
            // of (0, 5) still counts as a move.
            if (m_moveOffset.IsEmpty && m_scaleSize.IsEmpty && m_directMoveOffset.IsEmpty)
            {//不進行偏移計算狀態，直接繪製所有對象
                foreach (BaseMask mask in MaskList)
                {
                    mask.DrawMask(g, Color.Blue);
                }

                //依照目前繪圖類型，逐一繪製點對象
                if (this.PointList.Count > 1)
                {
                    // Every point gets a 4×4 marker except the last, and DrawLines joins the
                    // points in order as an open polyline.
                    if (m_pointType == 0)
                    {//polygon
                        Point[] pl = new Point[this.PointList.Count];

                        for (int i = 0; i < PointList.Count; i++)
                        {
                            pl[i] = PointList[i];

                            if (i < PointList.Count - 1)
                            {
                                g.DrawEllipse(m_linePen, new Rectangle(new Point(PointList[i].X - 2, PointList[i].Y - 2), new Size(4, 4)));
                            }
                        }

                        g.DrawLines(m_linePen, pl);
                    }
                    else if (m_pointType == 1)
                    {//bezie
                        // The first and last points are left out of the curve itself. With 6
                        // points the array holds points 1 to 4, which is one Bezier segment.
                        // Handle lines are drawn for each triple ending at an index where i % 3 ==
                        // 2, so (0,1,2) and (3,4,5).
                        Point[] bezieArray = new Point[this.PointList.Count - 2];

                        for (int i = 0; i < this.PointList.Count; i++)
                        {
                            if (i < this.PointList.Count - 2)
                            {
                                bezieArray[i] = this.PointList[i + 1];
                            }

                            if (i % 3 == 2)
                            {
                                g.DrawLines(m_linePen, new Point[] { this.PointList[i - 2], this.PointList[i - 1] });
                                g.DrawLines(m_linePen, new Point[] { this.PointList[i - 1], this.PointList[i] });
                            }

                            if (i < PointList.Count - 3)
                            {
                                g.DrawEllipse(m_linePen, new Rectangle(new Point(PointList[i].X - 2, PointList[i].Y - 2), new Size(4, 4)));
                            }
                        }

                        // GDI+ DrawBeziers needs 3n+1 points. Lengths of 4, 7 or 10 draw the
                        // curve; other lengths show only the handles and markers.
                        if (bezieArray.Length >= 4 && (bezieArray.Length - 1) % 3 == 0)
                        {
                            g.DrawBeziers(m_linePen, bezieArray);
                        }
                    }
                    else
                    {//spline
                        // When the last point repeats the first, the shape is treated as closed.
                        // The duplicate is dropped and a closed cardinal curve with tension 0.5 is
                        // drawn. Otherwise an open curve is drawn through all points.
                        if (this.PointList.Count >= 3 && this.PointList[0] == this.PointList[this.PointList.Count - 1])
                        {
                            Point[] sclosepoint = new Point[this.PointList.Count - 1];

                            for (int i = 0; i < this.PointList.Count - 1; i++)
                            {
                                sclosepoint[i] = this.PointList[i];
                                if (i < this.PointList.Count - 1)
                                {
                                    g.DrawEllipse(m_linePen, new Rectangle(new Point(this.PointList[i].X - 2, this.PointList[i].Y - 2), new Size(4, 4)));
                                }

                            }
                            g.DrawClosedCurve(m_linePen, sclosepoint, 0.5f, FillMode.Alternate);
                        }
                        else
                        {
                            Point[] scurvepoint = new Point[this.PointList.Count];
                            for (int i = 0; i < this.PointList.Count; i++)
                            {
                                scurvepoint[i] = this.PointList[i];

                                if (i < this.PointList.Count - 1)
                                {
                                    g.DrawEllipse(m_linePen, new Rectangle(new Point(this.PointList[i].X - 2, this.PointList[i].Y - 2), new Size(4, 4)));
                                }
                            }

                            g.DrawCurve(m_linePen, scurvepoint, 0.5f);
                        }
                    }
                }
            }
            else
            {//偏移計算狀態
                if (!m_moveOffset.IsEmpty)
                {//移動功能旗標為開啟狀態，則遍歷遮罩列表，實施移動標記與繪圖的動作
                    foreach (BaseMask mask in MaskList)
                    {
                        switch (mask.DrawType)
                        {
                            case BaseMask.DrawTypeDef.POLYGON:
                                PolygonMask pMask = (PolygonMask)mask.Clone();                               
                                pMask.Move(m_moveOffset);
                                pMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.BEZIE:
                                BezieCurveMask bMask = (BezieCurveMask)mask.Clone();
                                bMask.Move(m_moveOffset);
                                bMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.SPLINE:
                                CurvetureMask sMask = (CurvetureMask)mask.Clone();
                                sMask.Move(m_moveOffset);
                                sMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.ELLIPSE:
                                EllipseMask eMask = (EllipseMask)mask.Clone();
                                eMask.Move(m_moveOffset);
                                eMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.NONE:
                            default:
                                break;
                        }
                    }
                }
                else if (!m_scaleSize.IsEmpty)
                {//縮放功能旗標為開啟狀態，則遍歷遮罩列表，實施縮放與繪圖的動作
                    foreach (BaseMask mask in MaskList)
                    {
                        switch (mask.DrawType)
                        {
                            case BaseMask.DrawTypeDef.POLYGON:
                                PolygonMask pMask = (PolygonMask)mask.Clone();
                                pMask.Scale(m_scaleSize, m_scaleBaseNum);
                                pMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.BEZIE:
                                BezieCurveMask bMask = (BezieCurveMask)mask.Clone();
                                bMask.Scale(m_scaleSize, m_scaleBaseNum);
                                bMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.SPLINE:
                                CurvetureMask sMask = (CurvetureMask)mask.Clone();
                                sMask.Scale(m_scaleSize, m_scaleBaseNum);
                                sMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.ELLIPSE:
                                EllipseMask eMask = (EllipseMask)mask.Clone();
                                eMask.Scale(m_scaleSize, m_scaleBaseNum);
                                eMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.NONE:
                            default:
                                break;
                        }
                    }
                }
                else if (!m_directMoveOffset.IsEmpty)
                {//直接選取功能旗標為開啟狀態，則遍歷遮罩列表，實施移動標記與繪圖的動作
                    foreach (BaseMask mask in MaskList)
                    {
                        // Collects the selected point indexes of this mask. A mask with no
                        // selected points still goes through MovePoint with an empty list and is
                        // drawn.
                        List<int> actPoints = new List<int>();
                        foreach (DirectSelectPoint dsp in DSPointList)
                        {
                            if (dsp.maskID == mask.ID)
                            {
                                actPoints.Add(dsp.pointIndex);
                            }
                        }

                        switch (mask.DrawType)
                        {
                            case BaseMask.DrawTypeDef.POLYGON:
                                PolygonMask pMask = (PolygonMask)mask.Clone();
                                pMask.MovePoint(m_directMoveOffset, actPoints);
                                pMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.BEZIE:
                                BezieCurveMask bMask = (BezieCurveMask)mask.Clone();

                                // When exactly two selected points form a handle pair, they are
                                // moved in mirror. For an offset of (5,-3), the first moves by
                                // (5,-3) and the second by (-5,3).
                                if (actPoints.Count == 2 && bMask.IsPairHandles(actPoints[0], actPoints[1]))
                                {
                                    bMask.MovePoint(m_directMoveOffset, new List<int>(){actPoints[0]});
                                    bMask.MovePoint(new Point(m_directMoveOffset.X * -1, m_directMoveOffset.Y * -1), new List<int>() { actPoints[1] });
                                }
                                else
                                {
                                    bMask.MovePoint(m_directMoveOffset, actPoints);
                                }
                                
                                bMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.SPLINE:
                                CurvetureMask sMask = (CurvetureMask)mask.Clone();
                                sMask.MovePoint(m_directMoveOffset, actPoints);
                                sMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.ELLIPSE:
                                EllipseMask eMask = (EllipseMask)mask.Clone();
                                eMask.MovePoint(m_directMoveOffset, actPoints);
                                eMask.DrawMask(g, Color.Blue);
                                break;
                            case BaseMask.DrawTypeDef.NONE:
                            default:
                                break;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Stores the ratio and passes it to every mask, so each mask rebuilds its pixel geometry
        /// from its own millimetre values.
        /// </summary>
        public void SetViewRatio(double ratio)
        {
            this.m_viewRatio = ratio;
            foreach (BaseMask mask in this.MaskList)
            {
                mask.ChangeViewRatio(ratio);
            }
        }

        /// <summary>
        /// init=true replaces the preview points and false appends to them. pointType selects the
        /// preview style used by DrawPage.
        /// </summary>
        public void AddPoints(List<Point> list, bool init, int pointType)
        {
            if (init)
            {
                PointList.Clear();
            }

            for (int i = 0; i < list.Count; i++)
            {
                PointList.Add(list[i]);
            }

            m_pointType = pointType;
        }

        /// <summary>
        /// Same as AddPoints but for a single point.
        /// </summary>
        public void AddPoint(Point point, bool init, int pointType)
        {
            if (init)
            {
                PointList.Clear();
            }

            PointList.Add(point);
            m_pointType = pointType;
        }

        public void ClearPoint()
        {
            PointList.Clear();
            // Resets the preview style to polygon along with emptying the points.
            this.m_pointType = 0;
        }

        /// <summary>
        /// p1 sets the corner, and the size is p2 minus p1. If p2 lies left of or above p1, the
        /// width or height is negative.
        /// </summary>
        public void SetRange(Point p1, Point p2)
        {
            m_range.X = p1.X;
            m_range.Y = p1.Y;
            m_range.Width = p2.X - p1.X;
            m_range.Height = p2.Y - p1.Y;
        }

        /// <summary>
        /// Zeroing every field makes m_range.IsEmpty true, so DrawPage stops drawing it. The rough
        /// range and its offset are cleared too.
        /// </summary>
        public void ClearRange()
        {
            m_range.X = m_range.Y = 0;
            m_range.Width = m_range.Height = 0;
            m_rangeRough = Rectangle.Empty;
            m_moveOffsetRough = Point.Empty;
        }
    }
}
