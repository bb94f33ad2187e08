using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Linq;

namespace TalmeRia
{
    //線オブジェクトクラス
    public class BezieCurveMask : BaseMask
    {
        //NNv3_20131210
        //図形判別IDを追加
        private const string FIGURE_ID = "3";

        //コピー４
        private Color COLOR_NONE_MASK = Color.FromArgb(128, Color.FromArgb(255, 128, 166));
        private Color COLOR_XYA_MASK = Color.FromArgb(128, Color.FromArgb(128, 179, 255));
        private Color COLOR_XYB_MASK = Color.FromArgb(128, Color.FromArgb(192, 255, 128));

        //MultipleSelectは実装せず
        //オブジェクト本体は線であるため、ドラッグで移動することはないため、選択は一本づつ
        
        private const int INIT_SMOOTHNESS = 25;
        //cpp版と同じ精度にしようとした場合、640000ポイント程度生成され非常に処理が重いため、初期の滑らかさを中間当たりの値に変更
        //WIP_2.4_対応(滑らかさを指定不能から指定可能になったため、初期の滑らかさの値の定数化)
        private int m_smoothness = BezieCurveMask.INIT_SMOOTHNESS;//滑らかさ

        private List<Point> PointsList;
        private List<PointF> RealPointsList;
        private bool m_isDrawPolygon;//制御点を表示するか青色の点は始点、緑色の点が終点
        public List<Point> Points {
            get {
                return this.PointsList;
            }
        }

        public int Smoothness {
            get {
                return this.m_smoothness;
            }
            set {
                //初期化は外から引張ってくる
                if (value >= 0) {
                    this.m_smoothness = value;
                }
            }
        }
  
        public bool IsDrawPolygon {
            get {
                return m_isDrawPolygon;
            }
            set {
                m_isDrawPolygon = value;
            }
        }


        #region 基本メソッド

        //コンストラクタ
        public BezieCurveMask()
            : base(BaseMask.DrawTypeDef.BEZIE)
        {
            //mm単位で保持
            this.PointsList = new List<Point>();
            this.RealPointsList = new List<PointF>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="p"></param>
        public BezieCurveMask(Point[] ps, double ratio)
            : base(BaseMask.DrawTypeDef.BEZIE)
        {
            //mm単位で保持
            this.PointsList = new List<Point>();
            this.RealPointsList = new List<PointF>();

            base.ChangeViewRatio(ratio);
            this.SetPoints(ps);
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="m"></param>
        protected BezieCurveMask(BezieCurveMask bmask)
            : base(bmask)
        {
            //mm単位で保持
            this.PointsList = new List<Point>();
            this.RealPointsList = new List<PointF>();

            //表示倍率も設定
            base.ChangeViewRatio(bmask.ViewRatio);

            this.m_smoothness = bmask.m_smoothness;
            this.m_isDrawPolygon = bmask.m_isDrawPolygon;

            foreach (Point p in bmask.PointsList) {
                this.PointsList.Add(new Point(p.X, p.Y));
            }
            //mm値はそのまま複製
            this.RealPointsList.AddRange(bmask.RealPointsList);
        }

        /// <summary>
        /// 複製した自分自身のオブジェクトを返却する。
        /// </summary>
        /// <returns></returns>
        public override System.Object Clone()
        {
            return new BezieCurveMask(this);
        }


        #endregion


        #region 設定メソッド

        /// <summary>
        /// 表示倍率の変更
        /// </summary>
        /// <param name="ratio"></param>
        public override void ChangeViewRatio(double ratio)
        {
            //まず、親クラスの倍率設定メソッドを呼出し            
            base.ChangeViewRatio(ratio);
            //*---------------------------------------------- 

            //また、すべての点に対して座標計算をし直すことにより、表示変更に対応できるようにする
            //ちゃんとReal値からPointへの変換
            for (int i = 0; i < this.RealPointsList.Count; i++) {
                PointF p = this.RealPointsList[i];
                //mmから画素値へ変換
                int resultX = (int)(Common.RoundEx(Common.mm2pixcel((double)p.X, 72) * ratio, 0));
                int resultY = (int)(Common.RoundEx(Common.mm2pixcel((double)p.Y, 72) * ratio, 0));
                // Pixels are rebuilt from the millimetre values so repeated zooming does not
                // accumulate rounding error.
                this.PointsList[i] = new Point(resultX, resultY);
            }

            //外接RECT変更(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(this.PointsList);
            this.Bounds = new Rectangle(wRange[0].X
                                        , wRange[0].Y
                                        , wRange[1].X - wRange[0].X
                                        , wRange[1].Y - wRange[0].Y);
        }


        /// <summary>
        /// 座標変更(Pixel単位)
        /// </summary>
        /// <param name="x">X座標変化量</param>
        /// <param name="y">Y座標変化量</param>
        public override void Move(Point offset)
        {
            //mmでも変更した方が良い。
            //Pixel単位の値を元に、mm単位に戻すとドリフトが発生するので、
            //必ず、mmの値を元に、Pixel単位の値を作り直す

            for (int i = 0; i < this.PointsList.Count; i++) {
                Point p = this.PointsList[i];
                p.X += offset.X;
                p.Y += offset.Y;
                this.PointsList[i] = p;

                //画素値からmmへ変換
                double resultX = ((double)p.X / ViewRatio);
                double resultY = ((double)p.Y / ViewRatio);
                this.RealPointsList[i] = new PointF((float)Common.pixcel2mm(resultX, 72)
                                                    , (float)Common.pixcel2mm(resultY, 72));
            }

            //外接RECT変更(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(this.PointsList);
            this.Bounds = new Rectangle(wRange[0].X
                                        , wRange[0].Y
                                        , wRange[1].X - wRange[0].X
                                        , wRange[1].Y - wRange[0].Y);
        }

        //2012_4_17
        //座標変更(mm単位)
        public override void Move(float offsetX, float offsetY)
        {
            //mmでも変更した方が良い。
            //Pixel単位の値を元に、mm単位に戻すとドリフトが発生するので、
            //必ず、mmの値を元に、Pixel単位の値を作り直す

            for (int i = 0; i < this.RealPointsList.Count; i++) {
                PointF p = this.RealPointsList[i];
                // Adding through decimal keeps millimetre offsets such as 0.1 from picking up
                // extra binary fraction digits in the stored float.
                p.X = (float)((decimal)p.X + (decimal)offsetX);
                p.Y = (float)((decimal)p.Y + (decimal)offsetY);
                this.RealPointsList[i] = p;

                //Pixel単位の座標も変更
                double resultX = Common.mm2pixcel((double)(this.RealPointsList[i].X), 72);
                double resultY = Common.mm2pixcel((double)(this.RealPointsList[i].Y), 72);

                Point pixelPoint = this.PointsList[i];
                // Truncation rather than rounding is used here, so pixel positions may differ by
                // one from those made in ChangeViewRatio.
                pixelPoint.X = (int)(resultX * ViewRatio);
                pixelPoint.Y = (int)(resultY * ViewRatio);
                this.PointsList[i] = pixelPoint;
            }

            //外接RECT変更(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(this.PointsList);
            this.Bounds = new Rectangle( wRange[0].X
                                            , wRange[0].Y
                                            , wRange[1].X - wRange[0].X
                                            , wRange[1].Y - wRange[0].Y);
        }

        /// <summary>
        /// 頂点移動(Pixel単位)
        /// </summary>
        /// <param name="offset">移動量の設定</param>
        public override void MovePoint(Point offset, List<int> pointIndexs)
        {
            for (int i = 0; i < this.PointsList.Count; i++) {
                Point p = this.PointsList[i];

                foreach (int pIndex in pointIndexs) {
                    if (i == pIndex) {
                        p.X += offset.X;
                        p.Y += offset.Y;
                        break;
                    }
                }
                this.PointsList[i] = p;

                //画素値からmmへ変換
                double resultX = ((double)p.X / ViewRatio);
                double resultY = ((double)p.Y / ViewRatio);
                this.RealPointsList[i] = new PointF((float)Common.pixcel2mm(resultX, 72)
                                                    , (float)Common.pixcel2mm(resultY, 72));

            }

            //外接RECT変更(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(this.PointsList);
            this.Bounds = new Rectangle(wRange[0].X
                                            , wRange[0].Y
                                            , wRange[1].X - wRange[0].X
                                            , wRange[1].Y - wRange[0].Y);
        }

        //2012_4_17
        public override void MovePoint(float offsetX, float offsetY, List<int> pointIndexs)
        {
            //mmでも変更した方が良い。
            //Pixel単位の値を元に、mm単位に戻すとドリフトが発生するので、
            //必ず、mmの値を元に、Pixel単位の値を作り直す
            for (int i = 0; i < this.RealPointsList.Count; i++) {
                PointF p = this.RealPointsList[i];

                foreach (int pIndex in pointIndexs) {
                    if (i == pIndex) {
                        p.X = (float)((decimal)p.X + (decimal)offsetX);
                        p.Y = (float)((decimal)p.Y + (decimal)offsetY);
                        break;
                    }
                }

                this.RealPointsList[i] = p;

                //Pixel単位の座標も変更
                double resultX = Common.mm2pixcel((double)(this.RealPointsList[i].X), 72);
                double resultY = Common.mm2pixcel((double)(this.RealPointsList[i].Y), 72);

                Point pixelPoint = this.PointsList[i];
                pixelPoint.X = (int)(resultX * ViewRatio);
                pixelPoint.Y = (int)(resultY * ViewRatio);
                this.PointsList[i] = pixelPoint;
            }

            //外接RECT変更(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(this.PointsList);
            this.Bounds = new Rectangle(wRange[0].X
                                            , wRange[0].Y
                                            , wRange[1].X - wRange[0].X
                                            , wRange[1].Y - wRange[0].Y);

        }

        /// <summary>
        /// 座標変更(倍率算出)
        /// </summary>
        /// <param name="scale">縮尺倍率</param>
        public override void Scale(SizeF scale, int baseNum)
        {
            int tranX = Bounds.X;
            int tranY = Bounds.Y;

            //拡大を適応
            Point[] scaledPoints = new Point[this.PointsList.Count];
            for (int i = 0; i < this.PointsList.Count; i++) {
                scaledPoints[i] = this.PointsList[i];
                // Each point is scaled about the old top-left corner of Bounds, so the left and
                // top edges stay put before the anchor-specific shift below.
                scaledPoints[i].X = (int)(((float)scaledPoints[i].X - (float)tranX) * scale.Width + tranX);
                scaledPoints[i].Y = (int)(((float)scaledPoints[i].Y - (float)tranY) * scale.Height + tranY);
            }
            Point[] w_testRange = Common.GetRange(scaledPoints);

            //次に、基準点、図形の大きさにそったオフセット値を取ってきて
            //それを、Scale値を調整して、見栄えだけ変更

            switch (baseNum) {
                // For anchor codes the shift moves the scaled shape so the chosen corner or edge
                // of the old bounds keeps its position; code 9 splits the growth evenly between
                // both sides. Any other code leaves the top-left fixed.
                case 3://左下
                    //ズレ度合いを算出して
                    tranX = w_testRange[1].X - this.Bounds.Right;
                    tranY = w_testRange[0].Y - this.Bounds.Top;

                    //全頂点に対して調整値計算
                    for (int i = 0; i < this.PointsList.Count; i++) {
                        scaledPoints[i].X -= tranX;
                        scaledPoints[i].Y -= tranY;
                    }
                    break;

                case 4://左
                    //ズレ度合いを算出して
                    tranX = w_testRange[1].X - this.Bounds.Right;

                    //全頂点に対して調整値計算
                    for (int i = 0; i < this.PointsList.Count; i++) {
                        scaledPoints[i].X -= tranX;
                    }
                    break;

                case 5://左上
                    //ズレ度合いを算出して
                    tranX = w_testRange[1].X - this.Bounds.Right;
                    tranY = w_testRange[1].Y - this.Bounds.Bottom;

                    //全頂点に対して調整値計算
                    for (int i = 0; i < this.PointsList.Count; i++) {
                        scaledPoints[i].X -= tranX;
                        scaledPoints[i].Y -= tranY;
                    }
                    break;

                case 6://上
                    //ズレ度合いを算出して
                    tranY = w_testRange[1].Y - this.Bounds.Bottom;

                    //全頂点に対して調整値計算
                    for (int i = 0; i < this.PointsList.Count; i++) {
                        scaledPoints[i].Y -= tranY;
                    }
                    break;

                case 7://右上
                    //ズレ度合いを算出して(ズレる量が立幅分まるまるズレる為、立幅分引いてる)
                    tranY = (w_testRange[1].Y - w_testRange[0].Y) - this.Bounds.Height;

                    //全頂点に対して調整値計算
                    for (int i = 0; i < this.PointsList.Count; i++) {
                        scaledPoints[i].Y -= tranY;
                    }
                    break;

                case 9://中央
                    //ズレ度合いを算出して
                    tranX = (w_testRange[1].X - this.Bounds.Right) / 2;
                    tranY = (w_testRange[1].Y - this.Bounds.Bottom) / 2;
                    //全頂点に対して調整値計算
                    for (int i = 0; i < this.PointsList.Count; i++) {
                        scaledPoints[i].X -= tranX;
                        scaledPoints[i].Y -= tranY;
                    }
                    break;

                default: //左端
                    break;
            }

            this.SetPoints(scaledPoints);
        }

        #endregion


        #region 取得メソッド

        /// <summary>
        /// 画素単位の範囲の取得
        /// </summary>
        /// <returns></returns>
        public override bool HitTest(Point point)
        {
            bool ret = base.HitTest(point);
            try
            {
                // The polygon test result overrides the base hit; 1 means inside, 0 and any other
                // value mean not hit. If the test throws, the base result is returned instead.
                switch (Common.PolygonPointIncludance(PointsList, point)) {
                    case 0:
                        {
                            ret = false;
                            break;
                        }
                    case 1:
                        {
                            ret = true;
                            break;
                        }
                    default:
                        {
                            ret = false;
                            break;
                        }
                }

                return ret;
            }
            catch {
                return ret;
            }
        }

        /// <summary>
        /// 画素単位の範囲の取得(選択矩形能力向上用)
        /// </summary>
        /// <returns></returns>
        public override bool HitTest(Point[] points)
        {
            // Only a two-corner rectangle, top-left then bottom-right, is accepted; any other
            // count reports no hit.
            if (points.Count() != 2) {
                return false;
            }

            // View上のほとんどのペン消去に対応できるように、
            // 選択矩形の4頂点と辺上の点で判定を行って対応。
            if (this.HitTest(new Point(points[0].X, points[0].Y)) == true) {
                return true;
            }
            if (this.HitTest(new Point(points[0].X, points[1].Y)) == true) {
                return true;
            }
            if (this.HitTest(new Point(points[1].X, points[1].Y)) == true) {
                return true;
            }
            if (this.HitTest(new Point(points[1].X, points[0].Y)) == true) {
                return true;
            }
            // Edge sample count is four times the number of whole 160 px spans, at least 4, e.g. a
            // 400 px wide rectangle gets 8 intervals of 50 px. Integer division can leave the last
            // stretch of an edge untested.
            int D_width = points[1].X - points[0].X;
            int times = D_width / 160;
            if (times < 1) {
                times = 1;
            }
            times *= 4;
            D_width = D_width / times;
            for (int j = 1; j < times; j++) {
                if (this.HitTest(new Point(points[0].X + D_width * j, points[0].Y)) == true) {
                    return true;
                }
                if (this.HitTest(new Point(points[0].X + D_width * j, points[1].Y)) == true) {
                    return true;
                }
            }
            D_width = points[1].Y - points[0].Y;
            times = D_width / 160;
            if (times < 1) {
                times = 1;
            }
            times *= 4;
            D_width = D_width / times;
            for (int i = 1; i < times; i++) {
                if (this.HitTest(new Point(points[0].X, points[0].Y + D_width * i)) == true) {
                    return true;
                }
                if (this.HitTest(new Point(points[1].X, points[0].Y + D_width * i)) == true) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択矩形に含まれているアンカー番号を返す。
        /// </summary>
        /// <param name="p"></param>
        /// <returns>含まれるアンカー番号のリスト</returns>
        public override List<int> HitAnchorTest(Point[] points)
        {
            List<int> idx = new List<int>();

            int i = 0;
            foreach (var p in PointsList) {
                if (   p.X >= points[0].X
                    && p.X <= points[1].X
                    && p.Y >= points[0].Y + 0
                    && p.Y <= points[1].Y) {
                    idx.Add(i);
                }
                i++;
            }

            return idx;
        }

        /// <summary>
        /// Pixel座標にて点を引数にて、頂点をセットする。
        /// </summary>
        /// <param name="points"></param>
        public bool SetPoints(Point[] points)
        {
            this.PointsList.Clear();
            this.RealPointsList.Clear();

            // Both lists are cleared before the length check, so fewer than 3 points leaves the
            // shape empty and returns false.
            if (points.Length < 3) {
                return false;
            }

            foreach (Point p in points) {
                this.PointsList.Add(p);
                double resultX = ((double)p.X / ViewRatio);
                double resultY = ((double)p.Y / ViewRatio);
                this.RealPointsList.Add(new PointF((float)Common.pixcel2mm(resultX, 72)
                                                , (float)Common.pixcel2mm(resultY, 72)));
            }

            //外接RECT変更(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(points);
            this.Bounds = new Rectangle(wRange[0].X
                                        , wRange[0].Y
                                        , wRange[1].X - wRange[0].X
                                        , wRange[1].Y - wRange[0].Y);
            return true;
        }

        /// <summary>
        /// mm座標にて点を引数にて、頂点をセットする。
        /// </summary>
        /// <param name="points"></param>
        public bool SetRealPoints(Point[] points)
        {
            this.PointsList.Clear();
            this.RealPointsList.Clear();

            if (points.Length < 3) {
                return false;
            }

            foreach (Point pRealPoint in points) {
                //mmで頂点設定
                this.RealPointsList.Add(new PointF(pRealPoint.X, pRealPoint.Y));
                // Pixel positions are made at the current ViewRatio, and Bounds is taken from
                // the pixel values.
                this.PointsList.Add(new Point((int)(Common.mm2pixcel((double)(pRealPoint.X), 72) * ViewRatio), (int)(Common.mm2pixcel((double)(pRealPoint.Y), 72) * ViewRatio)));
            }

            //外接RECT変更(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(this.PointsList);
            this.Bounds = new Rectangle(wRange[0].X
                                        , wRange[0].Y
                                        , wRange[1].X - wRange[0].X
                                        , wRange[1].Y - wRange[0].Y);
            return true;
        }


        /// <summary>
        /// 図形の描画メソッド
        /// </summary>
        /// <param name="g"></param>
        public override void DrawMask(Graphics g)
        {
            Pen myPen = new Pen(ForeColor);
            Common drawCommon = new Common();
            // The closing point repeats the first so DrawBeziers and AddBeziers get 3n+1 points;
            // with n anchors-and-handles in groups of three, the last segment ends back at the
            // start. Fewer than 3 points here would break the segment count the GDI+ calls
            // require.
            Point[] bezierPoints = new Point[this.PointsList.Count + 1];
            for (int i = 0; i < this.PointsList.Count; i++) {
                bezierPoints[i] = new Point(this.PointsList[i].X, this.PointsList[i].Y);
            }
            bezierPoints[this.PointsList.Count] = bezierPoints[0];

            if (Status != BaseMask.StatusDef.SELECT
                && Status != BaseMask.StatusDef.DIRECT_SELECT) {
                // NNv3_20131220
                // コード種別ごとに塗りつぶし色を切り替える
                switch (this.CodeType) {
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

            GraphicsPath gPath = new GraphicsPath();
            gPath.StartFigure();
            gPath.AddBeziers(bezierPoints);
            gPath.CloseFigure();
            g.FillPath(Brush, gPath);
            g.DrawBeziers(myPen, bezierPoints);


            if (this.m_isDrawPolygon) {
                //描画請求があった場合
                Pen _myPen = new Pen(Color.Cyan, 2.0f);
                int _index;
                //多角形の近似点を取得
                List<Point> polygonList = this.ConvertCurveToPolygon();

                for (_index = 0; _index < polygonList.Count; _index++) {
                    g.FillRectangle(Brushes.Cyan, polygonList[_index].X - 4
                                    , polygonList[_index].Y - 4
                                    , 8
                                    , 8);
                    if (_index == polygonList.Count - 1) {
                        g.DrawLine(_myPen, polygonList[_index], polygonList[0]);
                    }
                    else {
                        g.DrawLine(_myPen, polygonList[_index], polygonList[_index + 1]);
                    }
                }
            }

            if (Status == BaseMask.StatusDef.DIRECT_SELECT) {
                for (int i = 0; i < this.PointsList.Count; i++) {
                    if (i % 3 == 0) {
                        if (i == 0) {
                            g.DrawLine(myPen, bezierPoints[0], bezierPoints[this.PointsList.Count - 1]);
                            g.DrawLine(myPen, bezierPoints[i], bezierPoints[1]);
                        }
                        else {
                            g.DrawLine(myPen, bezierPoints[i], bezierPoints[i - 1]);
                            g.DrawLine(myPen, bezierPoints[i], bezierPoints[i + 1]);
                        }
                    }
                }
            }

            //本オブジェクトは文字列を外接矩形の中央に配置（仕様の変更を見越して）
            SizeF strSize = g.MeasureString(this.DrawStr(), this.Fnt);
            Rectangle b = Bounds;
            float Xpos = Bounds.X + Bounds.Width / 2;
            Xpos -= (float)(strSize.Width / 2);
            b = Bounds;
            float Ypos = Bounds.Y + Bounds.Height / 2;
            Ypos -= (float)(strSize.Height / 2);

            g.DrawString(DrawStr(), this.Fnt, this.FontBrush, Xpos, Ypos);
        }

        public override void DrawMask(Graphics g, Color color)
        {
            Pen myPen = new Pen(color);
            Point[] bezierPoints = new Point[this.PointsList.Count + 1];
            for (int i = 0; i < this.PointsList.Count; i++) {
                bezierPoints[i] = new Point(this.PointsList[i].X, this.PointsList[i].Y);
            }
            bezierPoints[this.PointsList.Count] = bezierPoints[0];

            GraphicsPath gPath = new GraphicsPath();
            gPath.StartFigure();
            gPath.AddBeziers(bezierPoints);
            gPath.CloseFigure();
            g.FillPath(this.Brush, gPath);
            g.DrawBeziers(myPen, bezierPoints);

            if (Status == BaseMask.StatusDef.DIRECT_SELECT) {
                for (int i = 0; i < this.PointsList.Count; i++) {
                    if (i % 3 == 0) {
                        if (i == 0) {
                            g.DrawLine(myPen, bezierPoints[0], bezierPoints[this.PointsList.Count - 1]);
                            g.DrawLine(myPen, bezierPoints[i], bezierPoints[1]);
                        }
                        else {
                            g.DrawLine(myPen, bezierPoints[i], bezierPoints[i - 1]);
                            g.DrawLine(myPen, bezierPoints[i], bezierPoints[i + 1]);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// プリントマスク描画メソッド
        /// </summary>
        /// <param name="g"></param>
        /// <param name="resHorz">水平プリンタ解像度</param>
        /// <param name="resVert">垂直プリンタ解像度</param>
        public override void DrawMaskOutline(Graphics g, float resHorz, float resVert)
        {
            // The start of 99999 assumes no printed coordinate reaches that value; width and
            // height start at 0 so they hold the maxima until the minima are subtracted.
            float minX = 99999;
            float minY = 99999;
            float width = 0;
            float height = 0;

            PointF[] convPoints;
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;      //中央揃え
            sf.LineAlignment = StringAlignment.Center;  //行を中央揃え

            convPoints = this.RealPointsList.ToArray();
            for (int i = 0; i < convPoints.Length; i++) {
                // Millimetres become printer dots by dividing by 25.4 mm per inch and multiplying
                // by dots per inch, e.g. 10 mm at 600 dpi gives about 236 dots.
                convPoints[i].X = convPoints[i].X * resHorz / 25.4f;//mm → dot
                minX = Math.Min(minX, convPoints[i].X);//外接矩のx軸取得
                width = Math.Max(width, convPoints[i].X);
                convPoints[i].Y = convPoints[i].Y * resVert / 25.4f;
                minY = Math.Min(minY, convPoints[i].Y);//外接矩のy軸取得
                height = Math.Max(height, convPoints[i].Y);
            }
            width -= minX;
            height -= minY;

            Pen ownPen = new Pen(Brushes.Black, 5);
            Font ownFont = new Font(FontFamily.GenericSerif, 14, FontStyle.Bold);
            // The printed outline joins only the stored points with straight lines, not the curve.
            g.DrawPolygon(ownPen, convPoints);
            string strAuthoringCode = string.Empty;
            if(PeltaTec.Program.G_appSetting.IsRelativeDotcode) {// オーサリングコード作成の修正対応
 				//相対DOT番号のままにする
				long longCode = this.DotCode;
				strAuthoringCode = longCode.ToString();
            } else {
                strAuthoringCode = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(this.CodeType, this.DotCode).ToString();
            }
            g.DrawString(strAuthoringCode, ownFont,//ドットコード描画
                SystemBrushes.WindowText,
                new RectangleF(minX, minY, width, height),
                sf);


            ownFont.Dispose();
            ownPen.Dispose();
        }

        //*------------------------------------------
        //WakeUpミーティング資料用
        //制御点から交点を作る
        public List<Point> ConvertCurveToPolygon()
        {
            List<Point> polygonPoints = new List<Point>();//近似された多角形の頂点
            int _idx, _cnt, _num, Rsl;
            double _tmpLen;
            float _t;

            //制御点の数が間違っていた場合の処理は考慮していない
            for (_idx = 0; _idx + 3 <= this.PointsList.Count; _idx += 3) {
                Point[] count3PBezie;
                if (_idx + 3 == this.PointsList.Count) {
                    count3PBezie = new Point[] {this.PointsList[_idx],
                                                     this.PointsList[_idx+1],
                                                     this.PointsList[_idx+2],
                                                     this.PointsList[0]
                                                   };
                }
                else {
                    count3PBezie = new Point[] {this.PointsList[_idx],
                                                     this.PointsList[_idx+1],
                                                     this.PointsList[_idx+2],
                                                     this.PointsList[_idx+3]
                                                   };
                }

                //制御点間の距離を求める
                _tmpLen = 0;
                for (_num = 0; _num < count3PBezie.Count() - 1; _num++) {
                    _tmpLen += Math.Sqrt(Math.Pow(count3PBezie[_num + 1].X / this.ViewRatio - count3PBezie[_num].X / this.ViewRatio, 2)
                                            + Math.Pow(count3PBezie[_num + 1].Y / this.ViewRatio - count3PBezie[_num].Y / this.ViewRatio, 2));
                }

                //距離によって仮の交点数を計算
                Rsl = (int)(_tmpLen / 10);

                //二回のループで、前半は曲線距離を基に交点数を割り出して、
                //後半は座標を計算して、pollygonPointsに格納
                for (_cnt = 0; _cnt < 2; _cnt++) {
                    if (_cnt == 0) {//前半
                        double wTmpLen = 0;
                        for (int index = 0; index <= Rsl - 1; index++) {
                            double _t1 = (float)index / Rsl;
                            double bezierX1 = (1.0 - _t1) * (1.0 - _t1) * (1.0 - _t1) * count3PBezie[0].X / this.ViewRatio
                                             + 3.0 * (1.0 - _t1) * (1.0 - _t1) * _t1 * count3PBezie[1].X / this.ViewRatio
                                             + 3.0 * (1.0 - _t1) * _t1 * _t1 * count3PBezie[2].X / this.ViewRatio
                                             + _t1 * _t1 * _t1 * count3PBezie[3].X / this.ViewRatio;
                            double bezierY1 = (1.0 - _t1) * (1.0 - _t1) * (1.0 - _t1) * count3PBezie[0].Y / this.ViewRatio
                                             + 3.0 * (1.0 - _t1) * (1.0 - _t1) * _t1 * count3PBezie[1].Y / this.ViewRatio
                                             + 3.0 * (1.0 - _t1) * _t1 * _t1 * count3PBezie[2].Y / this.ViewRatio
                                             + _t1 * _t1 * _t1 * count3PBezie[3].Y / this.ViewRatio;
                            // The index is stepped forward to evaluate the next sample and stepped
                            // back afterwards, so each pass measures one chord between consecutive
                            // samples; the last pass reaches t = 1.
                            index++;
                            double _t2 = (float)index / Rsl;
                            double bezierX2 = (1.0 - _t2) * (1.0 - _t2) * (1.0 - _t2) * count3PBezie[0].X / this.ViewRatio
                                             + 3.0 * (1.0 - _t2) * (1.0 - _t2) * _t2 * count3PBezie[1].X / this.ViewRatio
                                             + 3.0 * (1.0 - _t2) * _t2 * _t2 * count3PBezie[2].X / this.ViewRatio
                                             + _t2 * _t2 * _t2 * count3PBezie[3].X / this.ViewRatio;
                            double bezierY2 = (1.0 - _t2) * (1.0 - _t2) * (1.0 - _t2) * count3PBezie[0].Y / this.ViewRatio
                                             + 3.0 * (1.0 - _t2) * (1.0 - _t2) * _t2 * count3PBezie[1].Y / this.ViewRatio
                                             + 3.0 * (1.0 - _t2) * _t2 * _t2 * count3PBezie[2].Y / this.ViewRatio
                                             + _t2 * _t2 * _t2 * count3PBezie[3].Y / this.ViewRatio;
                            index--;
                            wTmpLen += Math.Sqrt(Math.Pow((bezierX2 - bezierX1), 2)
                                                + Math.Pow((bezierY2 - bezierY1), 2));
                        }
                        // The measured curve length divided by the smoothness becomes the real
                        // sample count, e.g. 250 with smoothness 25 gives 10 points. A smoothness
                        // of 0 divides by zero, which the double cast turns into an out-of-range
                        // int.
                        Rsl = (int)(wTmpLen / this.m_smoothness);
                    }
                    else {//後半
                        for (_num = 0; _num < Rsl; _num++) {
                            // The second pass evaluates in view pixels, not unscaled ones, so the
                            // returned polygon is in the same space as PointsList. t runs from 0
                            // up to but not including 1, since the next segment starts at that
                            // point.
                            _t = (float)_num / Rsl; //ここで補正する
                                                    //三次ベジェ曲線公式
                            float bezierX = (1 - _t) * (1 - _t) * (1 - _t) * count3PBezie[0].X
                                             + 3 * (1 - _t) * (1 - _t) * _t * count3PBezie[1].X
                                             + 3 * (1 - _t) * _t * _t * count3PBezie[2].X
                                             + _t * _t * _t * count3PBezie[3].X;
                            float bezierY = (1 - _t) * (1 - _t) * (1 - _t) * count3PBezie[0].Y
                                             + 3 * (1 - _t) * (1 - _t) * _t * count3PBezie[1].Y
                                             + 3 * (1 - _t) * _t * _t * count3PBezie[2].Y
                                             + _t * _t * _t * count3PBezie[3].Y;
                            Point polygonPoint = new Point((int)bezierX, (int)bezierY);
                            // Consecutive duplicates after truncation to int are dropped so short
                            // segments do not repeat vertices.
                            if (polygonPoints.Count == 0) {
                                polygonPoints.Add(polygonPoint);
                            }
                            else if (polygonPoints[polygonPoints.Count - 1] != polygonPoint) {
                                polygonPoints.Add(polygonPoint);
                            }
                        }
                    }
                }
            }
            return polygonPoints;
        }

        /// <summary>
        /// 精度を初期値に戻す.
        /// </summary>
        public void ResetSmoothness()
        {
            // Going through the property keeps its rule that negative values are ignored.
            this.Smoothness = INIT_SMOOTHNESS;
        }

        #endregion

        //*------------------------------------------
        //2011/08/24
        #region コンテンツデータ作成メソッド

        /// <summary>
        /// マスク単位のCSV文字列を作成
        /// </summary>
        /// <returns></returns>
        public override string MakeCSV()
        {
            string retStr;
            try {
                retStr = String.Empty;

                // マスク種別をNNv3用に置き換え
                retStr = "2";

                // 値指定タイプ識別と候補値を取得する
                long dotCode = 0;
                switch (this.CodeType) {
                    case 1:
                        retStr += "," + (this.CodeType - 1).ToString();
                        dotCode = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(this.CodeType, this.DotCode);
                        // A result of -1 for code type 1 drops the whole record by returning an
                        // empty string; types 2 and 3 write the value as returned.
                        if (dotCode == -1) {
                            return String.Empty;
                        }
                        break;
                    case 2:
                    case 3:
                        retStr += "," + (this.CodeType - 1).ToString();
                        dotCode = PeltaTec.Program.G_appSetting.UserLicense.GetTruthDotCode(this.CodeType, this.DotCode);
                        break;
                    default:
                        retStr += ",";
                        break;
                }
                retStr += "," + dotCode;

                // ベジェ曲線の近似順列を求める
                PointF[] realPoints = new PointF[this.ConvertCurveToPolygon().Count];
                PointF realPoint;
                int pointCount = 0;
                foreach (Point p in this.ConvertCurveToPolygon()) {
                    double resultX = ((double)p.X / ViewRatio);
                    double resultY = ((double)p.Y / ViewRatio);
                    realPoints[pointCount] = new PointF((float)Common.pixcel2mm(resultX, 72)
                                                    , (float)Common.pixcel2mm(resultY, 72));
                    pointCount++;
                }
                for(int idx = 0; idx < realPoints.Length; idx++) {
                    realPoint = realPoints[idx];
                    // Coordinates are written as hundredths of a millimetre, e.g. 12.345 mm
                    // becomes 1235 after rounding.
                    int xPos = (int)Common.RoundEx((double)realPoint.X * 100, 0);// mmの少数第２位までをmm×100の整数でリアル座標とする。
                    int yPos = (int)Common.RoundEx((double)realPoint.Y * 100, 0);// mmの少数第２位までをmm×100の整数でリアル座標とする。
                    retStr += "," + xPos.ToString() + "," + yPos.ToString();
                }
            } catch {
                // On any failure the base class CSV is used instead of a partial record.
                retStr = base.MakeCSV();
            }
            return retStr;
        }

        /// <summary>
        /// マスク単位の出力文字列を作成
        /// </summary>
        /// <param name="activeCode">アクティブコード情報</param>
        /// <param name="actionType">アクションタイプ</param>
        /// <param name="dpi">ドット解像度</param>
        /// <returns></returns>
        public override string[] MakeContentsOutStr(long activeCode, int actionType, int dpi)
        {
            string[] retStrWy = null;
            try {
                int i;
                PointF point;
                retStrWy = new string[4];
                for (i = 0; i < 4; i++) {
                    retStrWy[i] = "";
                }

                // With no executable file set, all four lines stay empty.
                if (this.PtpExecFile.Length <= 0) {
                    // 実行ファイル指定が無い場合何も設定しない
                    return retStrWy;
                }

                switch (actionType) {
                    case 9:  // 組み込みページ表示
                        retStrWy[0] = "[URL]=" + Path.GetFileName(this.PtpExecFile);
                        break;
                    case 10:  // URL指定
                        if (this.PtpExecFile.StartsWith("http")) {
                            retStrWy[0] = "[URL]=" + this.PtpExecFile;
                        }
                        else {
                            retStrWy[0] = "[URL]=http://" + this.PtpExecFile;
                        }
                        break;
                    default:
                        break;
                }

                retStrWy[1] = "Active Code=" + activeCode.ToString();
                retStrWy[2] = "Point=" + this.RealPointsList.Count.ToString();
                retStrWy[3] = "Region Info=";

                for (i = 0; i < this.RealPointsList.Count; i++) {
                    point = this.RealPointsList[i];
                    // Region points use the stored control points converted at the given dpi, not
                    // the approximated polygon used in the CSV.
                    point.X = (float)Common.mm2pixcel((double)point.X, dpi);
                    point.Y = (float)Common.mm2pixcel((double)point.Y, dpi);

                    double xPos = Common.ToRoundDown(point.X, 0);// doubleの少数以下切り捨て（リアル座標はmmから算出したpixcel座標だから切り捨て。変更の必要は無い。）
                    double yPos = Common.ToRoundDown(point.Y, 0);// doubleの少数以下切り捨て（リアル座標はmmから算出したpixcel座標だから切り捨て。変更の必要は無い。）
                    retStrWy[3] = retStrWy[3] + "(" + xPos.ToString() + "," + yPos.ToString() + ")";
                }
            } catch {
                retStrWy = null;
            }
            return retStrWy;
        }
        #endregion コンテンツデータ作成メソッド


        #region セット・リード

        /// <summary>
        /// プロジェクトファイル作成
        /// </summary>
        /// <param name="xml">XmlTextWriter</param>
        public override void SaveXml(XmlWriter xml)
        {
            try {
                xml.WriteStartElement("Mask");
                xml.WriteAttributeString("id", this.ID.ToString());
                xml.WriteAttributeString("name", this.Name);
                xml.WriteAttributeString("drawType", this.DrawType.ToString());
                xml.WriteAttributeString("codeType", this.CodeType.ToString());
                xml.WriteAttributeString("dotcode", this.DotCode.ToString());
                xml.WriteAttributeString("zorder", this.ZOrder.ToString());
                xml.WriteAttributeString("lock", this.Lock.ToString());
                xml.WriteAttributeString("noDisp", this.NoDisp.ToString());
                if (this.PtpActionType >= 0) {
                    //0の場合も考慮
                    xml.WriteAttributeString("ptpActionType", this.PtpActionType.ToString());
                }

                if (this.PtpExecFile.Length > 0) {
                    xml.WriteAttributeString("ptpExecFile", this.PtpExecFile.ToString());
                }

                if (this.PtpSubFile.Count > 0) {
                    String strSub = "";
                    for (int i = 0; i < this.PtpSubFile.Count; i++) {
                        if (strSub.Length > 0) {
                            strSub += ",";
                        }
                        strSub += (string)this.PtpSubFile[i];
                    }
                    xml.WriteAttributeString("ptpSubFile", strSub);
                }

                foreach (PointF item in this.RealPointsList) {
                    xml.WriteStartElement("Point");
                    // Invariant culture keeps the decimal separator a period regardless of the
                    // user's locale, so the file reads back the same.
                    xml.WriteAttributeString("x", item.X.ToString(CultureInfo.InvariantCulture));
                    xml.WriteAttributeString("y", item.Y.ToString(CultureInfo.InvariantCulture));

                    xml.WriteEndElement();
                }

                xml.WriteEndElement();
            }
            catch {
                throw;
            }
        }

        /// <summary>
        /// プロジェクトファイル読込
        /// </summary>
        /// <param name="xml">XmlNode</param>
        public override void ReadXml(XmlNode node)
        {
            Common _common = new Common();

            foreach (XmlNode nodeChild in node.ChildNodes) {
                // Every child node is treated as a Point and must have x and y attributes; a
                // missing one throws out of this method.
                float tmpRealX = (float)_common.ParseDouble(nodeChild.Attributes["x"].Value, true)[1];
                float tmpRealY = (float)_common.ParseDouble(nodeChild.Attributes["y"].Value, true)[1];

                //mmで頂点設定
                this.RealPointsList.Add(new PointF(tmpRealX, tmpRealY));

                //Pixelで頂点設定
                int tmpX = (int)Common.mm2pixcel((double)tmpRealX, 72);
                int tmpY = (int)Common.mm2pixcel((double)tmpRealY, 72);
                this.PointsList.Add(new Point(tmpX, tmpY));
            }

            //外接RECT設定(頂点座標から無駄は発生してしまうが…2点の最大、最小が取れれば良い為)
            Point[] wRange = Common.GetRange(this.PointsList);
            this.Bounds = new Rectangle(wRange[0].X
                                        , wRange[0].Y
                                        , wRange[1].X - wRange[0].X
                                        , wRange[1].Y - wRange[0].Y);
        }
        #endregion

        //20140116_WIP_QA_346_交差したベジエ線用の拡張
        public List<int> GetPointIndexs(int i) {
            List<int> ret = new List<int>();
            // Points are grouped as anchor at i%3==0 with its incoming handle at i-1 and outgoing
            // handle at i+1; the returned triple is always in-handle, anchor, out-handle order,
            // wrapping the first anchor's in-handle to the last point.
            if ((i % 3) == 0) {
                if (i == 0) {
                    ret = new List<int> { this.Points.Count - 1, 0, 1 };
                } else {
                    ret = new List<int> { i - 1, i, i + 1 };
                }
            } else if ((i % 3) == 1) {
                if (i == 1) {
                    ret = new List<int> { this.Points.Count - 1, 0, 1 };
                } else {
                    ret = new List<int> { i - 2, i - 1, i };
                }
            } else {
                if (i == this.Points.Count - 1) {
                    ret = new List<int> { this.Points.Count - 1, 0, 1 };
                } else {
                    ret = new List<int> { i, i + 1, i + 2 };
                }
            }
            return ret;
        }

        public bool IsPairHandles(int i, int t) {
            var idxs = this.GetPointIndexs(i);
            if (idxs.Count != 3) {
                return false;
            }

            // Two indexes are a pair only when they are the two handles around one anchor, in
            // either order.
            if (idxs[0] == i && idxs[2] == t) {
                return true;
            }
            if (idxs[0] == t && idxs[2] == i) {
                return true;
            }
            return false;
        }
    }
}
