using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace TalmeRia
{
    /// <summary>
    /// Common part of every mask: the attributes saved in the project file, the selection state,
    /// the view ratio, the pixel bounds and the drawing state. The shape lives in the subclasses.
    /// </summary>
    public class BaseMask
    {
        /// <summary>
        /// Kind of shape. The names are written to the project file as drawType and read back
        /// by PageManager.Read, so they must not change.
        /// </summary>
        public enum DrawTypeDef
        {
            NONE,
            POLYGON,
            BEZIE,
            SPLINE,
            ELLIPSE
        }

        public enum StatusDef
        {
            NONE,
            SELECT,
            DIRECT_SELECT
        }

        private static readonly Color COLOR_MASK = Color.FromArgb( 128, 255, 255, 128 );
        private static readonly Color COLOR_SELECT_MASK = Color.FromArgb( 128, 0x33, 0x99, 0xff );

        private DrawTypeDef m_drawType;
        private StatusDef m_status;
        private double m_viewRatio;

        public BaseMask( DrawTypeDef drawType )
        {
            m_drawType = drawType;
            m_status = StatusDef.NONE;
            m_viewRatio = 1.0;
            ID = 0;
            Name = "";
            CodeType = 0;
            DotCode = 0;
            ZOrder = 0;
            Lock = false;
            NoDisp = false;
            PtpActionType = -1;
            PtpExecFile = "";
            PtpSubFile = new ExCollection();
            Bounds = Rectangle.Empty;
            ForeColor = Color.Black;
            Brush = new SolidBrush( COLOR_MASK );
            Fnt = new Font( FontFamily.GenericSansSerif, 9f );
            FontBrush = Brushes.Black;
        }

        /// <summary>
        /// Copy constructor: copies the common fields; the sub file list is copied, not shared.
        /// </summary>
        public BaseMask( BaseMask mask )
        {
            m_drawType = mask.m_drawType;
            m_status = mask.m_status;
            m_viewRatio = mask.m_viewRatio;
            ID = mask.ID;
            Name = mask.Name;
            CodeType = mask.CodeType;
            DotCode = mask.DotCode;
            ZOrder = mask.ZOrder;
            Lock = mask.Lock;
            NoDisp = mask.NoDisp;
            PtpActionType = mask.PtpActionType;
            PtpExecFile = mask.PtpExecFile;
            PtpSubFile = new ExCollection();
            for ( int i = 0; i < mask.PtpSubFile.Count; i++ )
            {
                PtpSubFile.Add( mask.PtpSubFile[i] );
            }
            Bounds = mask.Bounds;
            ForeColor = mask.ForeColor;
            Brush = mask.Brush;
            Fnt = mask.Fnt;
            FontBrush = mask.FontBrush;
        }

        #region プロパティ
        public int ID { get; set; }
        public string Name { get; set; }
        public int CodeType { get; set; }
        public long DotCode { get; set; }
        public int ZOrder { get; set; }
        public bool Lock { get; set; }
        public bool NoDisp { get; set; }
        /// <summary>-1 = not set (not saved)</summary>
        public int PtpActionType { get; set; }
        public string PtpExecFile { get; set; }
        public ExCollection PtpSubFile { get; set; }

        public DrawTypeDef DrawType { get { return m_drawType; } }
        public StatusDef Status { get { return m_status; } }
        public double ViewRatio { get { return m_viewRatio; } }
        /// <summary>Bounds in view pixels</summary>
        public Rectangle Bounds { get; set; }

        public Color ForeColor { get; private set; }
        public Brush Brush { get; set; }
        public Font Fnt { get; private set; }
        public Brush FontBrush { get; private set; }
        #endregion

        /// <summary>
        /// Sets the status and the fill: the selection colour while selected; otherwise the
        /// default colour, which the subclasses replace by CodeType when drawing.
        /// </summary>
        public void SetStatus( StatusDef status )
        {
            m_status = status;
            Brush = new SolidBrush( status == StatusDef.NONE ? COLOR_MASK : COLOR_SELECT_MASK );
        }

        /// <summary>Label drawn in the middle of the mask: the dot code.</summary>
        public string DrawStr()
        {
            return DotCode.ToString();
        }

        public virtual object Clone()
        {
            return new BaseMask( this );
        }

        public virtual void ChangeViewRatio( double ratio )
        {
            m_viewRatio = ratio;
        }

        public virtual void Move( Point offset )
        {
            Bounds = new Rectangle( Bounds.X + offset.X, Bounds.Y + offset.Y, Bounds.Width, Bounds.Height );
        }

        public virtual void Move( float offsetX, float offsetY )
        {
        }

        public virtual void MovePoint( Point offset, List<int> pointIndexs )
        {
        }

        public virtual void MovePoint( float offsetX, float offsetY, List<int> pointIndexs )
        {
        }

        public virtual void Scale( SizeF scale, int baseNum )
        {
        }

        /// <summary>Base hit: the point lies in Bounds (the subclasses fall back on it).</summary>
        public virtual bool HitTest( Point point )
        {
            return Bounds.Contains( point );
        }

        /// <summary>points[0] = top-left, points[1] = bottom-right of the range.</summary>
        public virtual bool HitTest( Point[] points )
        {
            return Bounds.IntersectsWith( Rectangle.FromLTRB( points[0].X, points[0].Y, points[1].X, points[1].Y ) );
        }

        public virtual List<int> HitAnchorTest( Point[] points )
        {
            return new List<int>();
        }

        public virtual void DrawMask( Graphics g )
        {
        }

        public virtual void DrawMask( Graphics g, Color color )
        {
        }

        public virtual void DrawMaskOutline( Graphics g, float resHorz, float resVert )
        {
        }

        /// <summary>No shape, no line: empty lines are not written to the CSV.</summary>
        public virtual string MakeCSV()
        {
            return string.Empty;
        }

        /// <summary>null = nothing to output</summary>
        public virtual string[] MakeContentsOutStr( long activeCode, int actionType, int dpi )
        {
            return null;
        }

        /// <summary>
        /// Writes the Mask element with the attributes PageManager.Read reads; the subclasses
        /// write the same and add their shape as child elements.
        /// </summary>
        public virtual void SaveXml( XmlWriter xml )
        {
            xml.WriteStartElement( "Mask" );
            xml.WriteAttributeString( "id", ID.ToString() );
            xml.WriteAttributeString( "name", Name );
            xml.WriteAttributeString( "drawType", DrawType.ToString() );
            xml.WriteAttributeString( "codeType", CodeType.ToString() );
            xml.WriteAttributeString( "dotcode", DotCode.ToString() );
            xml.WriteAttributeString( "zorder", ZOrder.ToString() );
            xml.WriteAttributeString( "lock", Lock.ToString() );
            xml.WriteAttributeString( "noDisp", NoDisp.ToString() );
            if ( PtpActionType >= 0 )
                xml.WriteAttributeString( "ptpActionType", PtpActionType.ToString() );
            if ( PtpExecFile.Length > 0 )
                xml.WriteAttributeString( "ptpExecFile", PtpExecFile );
            if ( PtpSubFile.Count > 0 )
            {
                string[] files = new string[PtpSubFile.Count];
                for ( int i = 0; i < files.Length; i++ )
                {
                    files[i] = (string)PtpSubFile[i];
                }
                xml.WriteAttributeString( "ptpSubFile", string.Join( ",", files ) );
            }
            xml.WriteEndElement();
        }

        /// <summary>
        /// PageManager.Read sets the attributes itself; the base has no shape to read.
        /// </summary>
        public virtual void ReadXml( XmlNode node )
        {
        }
    }
}
