/*
 * Turns a PictureBox into an editing canvas for masks (polygons, ellipses, Bezier curves) drawn
 * over a page, plus a movable, scalable background "rough" image. The mouse handlers form a state
 * machine around m_Operation. OnMouseDown picks a sub-operation from what lies under the cursor: a
 * scale handle, a body move or a point move. OnMouseMove draws previews into the DynamicManager
 * without changing the page. OnMouseUp commits the change to the PageManager, or records the click
 * points of a shape built from several clicks. Right clicks build a context menu from a
 * per-language INI file, and MenuItem_Click dispatches on each item's Tag. The public move, scale,
 * align, distribute and clipboard methods serve other panels and end by recomputing the selection
 * range and raising EventRenewPanelControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using PeltaTec;
using System.Drawing.Drawing2D;

namespace TalmeRia
{
    /// <summary>
    /// Editing surface for one page. PageMan must be assigned by the owner, while DynamicMan is
    /// created here. Mode NONE makes the mouse handlers ignore input until ChangeMode or the Mode
    /// setter switches to EDIT or VIEW.
    /// </summary>
    public class SuPictureCtrl : PictureBox
    {
        #region Constants
        /// <summary>
        /// Saved file name of context menu in English.
        /// </summary>
        private const string MENU_INI_EN = "_MenuEn.ini";
        /// <summary>
        /// Saved file name of context menu in Japanese.
        /// </summary>
        private const string MENU_INI_JP = "_MenuJp.ini";
        /// <summary>
        /// Drag distance limitation value
        /// </summary>
        private const int DRAG_DIST = 5;
        /// <summary>
        /// Offset's value of mask which will be paste
        /// </summary>
        private const int PASTE_DIST = 20;
        /// <summary>
        /// Close magnetic force adjucement distance
        /// </summary>
        private const int MOUSE_CLOSE_DIST = 8;
        /// <summary>
        /// Operation define of context menu section - Edit Mask
        /// </summary>
        private const string MN_EDIT_MASK = "MENU_EDIT_MASK";
        /// <summary>
        /// Operation define of context menu section - Edit Rough
        /// </summary>
        private const string MN_EDIT_ROUGH = "MENU_EDIT_ROUGH";
        #region Context Masking Defines
        /// <summary>
        /// Operation define of context menu item - Delete masks
        /// </summary>
        private const string MN_MASK_DELETE = "MN_MASK_DELETE";
        /// <summary>
        /// Operation define of context menu item - Move masks
        /// </summary>
        private const string MN_MASK_MOVE = "MN_MASK_MOVE";
        /// <summary>
        /// Operation define of context menu item - Scale masks
        /// </summary>
        private const string MN_MASK_SCALE = "MN_MASK_SCALE";
        /// <summary>
        /// Operation define of context menu item - Move masks to the most front
        /// </summary>
        private const string MN_MASK_MOSTFRONT = "MN_MASK_MOSTFRONT";
        /// <summary>
        /// Operation define of context menu item - Move masks to the front
        /// </summary>
        private const string MN_MASK_FRONT = "MN_MASK_FRONT";
        /// <summary>
        /// Operation define of context menu item - Move masks to the most back
        /// </summary>
        private const string MN_MASK_MOSTBACK = "MN_MASK_MOSTBACK";
        /// <summary>
        /// Operation define of context menu item - Move masks to the back
        /// </summary>
        private const string MN_MASK_BACK = "MN_MASK_BACK";
        /// <summary>
        /// Operation define of context menu item - Data Set Propery setting
        /// </summary>
        private const string MN_MASK_PROPERTY = "MN_MASK_PROPERTY";
        /// <summary>
        /// Operation define of context menu item - Cut masks
        /// </summary>
        private const string MN_MASK_CUT = "MN_MASK_CUT";
        /// <summary>
        /// Operation define of context menu item - Copy masks
        /// </summary>
        private const string MN_MASK_COPY = "MN_MASK_COPY";
        /// <summary>
        /// Operation define of context menu item - Paste masks
        /// </summary>
        private const string MN_MASK_PASTE = "MN_MASK_PASTE";
        /// <summary>
        /// Operation define of context menu item - Curve to polygon
        /// </summary>
        private const string MN_MASK_CONVERT_POLYGON = "MN_MASK_CONVERT_POLYGON";
        /// <summary>
        /// Operation define of context menu item - Align & distribute - Align/Distribute
        /// </summary>
        private const string MN_MASK_ALIGNDIST = "MN_MASK_ALIGNDIST";
        #endregion
        #region Context Rough Image Defines
        /// <summary>
        /// Operation define of context menu item - Move rough image
        /// </summary>
        private const string MN_ROUGH_MOVE = "MN_ROUGH_MOVE";
        /// <summary>
        /// Operation define of context menu item - Scale rough image
        /// </summary>
        private const string MN_ROUGH_SCALE = "MN_ROUGH_SCALE";
        /// <summary>
        /// Operation define of context menu item - Delete rough image
        /// </summary>
        private const string MN_ROUGH_DELETE = "MN_ROUGH_DELETE";
        #endregion
        #endregion

        #region Classes, Enums, interfaces, Structs
        /// <summary>
        /// Mask selection mark's delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ChangeSelectMaskHandler(object sender, MaskEventArgs e);
        /// <summary>
        /// Mode's define
        /// </summary>
        public enum ModeType
        {
            /// <summary>
            /// None defined
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Editting mode
            /// </summary>
            EDIT = 1,
            /// <summary>
            /// Only view mode
            /// </summary>
            VIEW = 2,
        }
        /// <summary>
        /// Mask operation's define
        /// </summary>
        public enum OperationType
        {
            /// <summary>
            /// None defined
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Select to mask
            /// </summary>
            SELECT = 1,
            /// <summary>
            /// Direct selection to mask
            /// </summary>
            DIRECT_SELECT = 2,
            /// <summary>
            /// Going to create new square mask
            /// </summary>
            SQUARE_ADD = 11,
            /// <summary>
            /// Going to create new spiral mask
            /// </summary>
            ELLIPSE_ADD = 12,
            /// <summary>
            /// Going to create new polygon mask
            /// </summary>
            POLYGON_ADD = 13,
            /// <summary>
            /// Going to create new curve mask
            /// </summary>
            PEN_ADD = 14,
            /// <summary>
            /// Going to create new curveture mask
            /// </summary>
            CURVETURE_ADD = 15,
            /// <summary>
            /// Move operation
            /// </summary>
            MOVE = 20,
            /// <summary>
            /// Top left size-change operation
            /// </summary>
            SCALE_1 = 21,
            /// <summary>
            /// Top size-change operation
            /// </summary>
            SCALE_2 = 22,
            /// <summary>
            /// Top right size-change operation
            /// </summary>
            SCALE_3 = 23,
            /// <summary>
            /// Right size-change operation
            /// </summary>
            SCALE_4 = 24,
            /// <summary>
            /// Bottom right size-change operation
            /// </summary>
            SCALE_5 = 25,
            /// <summary>
            /// Bottom size change operation
            /// </summary>
            SCALE_6 = 26,
            /// <summary>
            /// Bottom left size change operation
            /// </summary>
            SCALE_7 = 27,
            /// <summary>
            /// Left size change operation
            /// </summary>
            SCALE_8 = 28,
            /// <summary>
            /// Rough Move
            /// </summary>
            ROUGH_MOVE = 30,
            /// <summary>
            /// Top left Rough size change
            /// </summary>
            ROUGH_SCALE_1 = 31,
            /// <summary>
            /// Top Rough size change
            /// </summary>
            ROUGH_SCALE_2 = 32,
            /// <summary>
            /// Top right Rough size change
            /// </summary>
            ROUGH_SCALE_3 = 33,
            /// <summary>
            /// Right Rough size change
            /// </summary>
            ROUGH_SCALE_4 = 34,
            /// <summary>
            /// Bottom right Rough size change
            /// </summary>
            ROUGH_SCALE_5 = 35,
            /// <summary>
            /// Bottom size change
            /// </summary>
            ROUGH_SCALE_6 = 36,
            /// <summary>
            /// Bottom left size change
            /// </summary>
            ROUGH_SCALE_7 = 37,
            /// <summary>
            /// Left size change
            /// </summary>
            ROUGH_SCALE_8 = 38,
            /// <summary>
            /// Direct move
            /// </summary>
            DIRECT_MOVE = 39,
        }

        /// <summary>
        /// Mask operation's define by PictureBox event
        /// </summary>
        public delegate void MaskAddHandler(object sender, DotcodeEventArgs e);
        #endregion

        #region Contract Events
        /// <summary>
        /// Event when key pushing off
        /// </summary>
        public event EventHandler KeyDownEvent;

        /// <summary>
        /// Page model that the control paints and edits. Only OnPaint, ChangeMode and
        /// ChangeOperation check it for null; the mouse, key and menu paths dereference it
        /// directly, so it must be set before the control leaves mode NONE.
        /// </summary>
        public PageManager PageMan
        {
            // Returns the PageManager assigned by the owner, or null before one is set.
            get { return m_pageMan; }
            // Replaces the page without resetting the selection, the operation or the preview
            // state; ChangeMode or ChangeOperation do that reset.
            set { m_pageMan = value; }
        }
        /// <summary>
        /// Holds the transient preview state: the rubber-band range, preview copies of masks, move
        /// and scale offsets, the rough image preview bound, and the in-progress click points.
        /// OnPaint draws it after the page, so previews appear on top.
        /// </summary>
        public DynamicManager DynamicMan
        {
            // Read-only because the instance is created once in the constructor and never
            // replaced.
            get { return m_dynamicMan; }
        }
        /// <summary>
        /// Mode access
        /// </summary>
        public ModeType Mode
        {
            // Current mode, stored as set by ChangeMode.
            get { return m_mode; }
            // Goes through ChangeMode, so assigning Mode also clears the page selection and resets
            // the operation when a page is present.
            set { ChangeMode(value); }
        }

        /// <summary>
        /// Operation access
        /// </summary>
        public OperationType Operation
        {
            // Read-only here. Callers change it through ChangeOperation, and the mouse handlers
            // switch it between SELECT and the MOVE, SCALE and ROUGH sub-operations during a drag.
            get { return m_Operation; }
        }

        /// <summary>
        /// Path access
        /// </summary>
        public string MenuPath
        {
            // Before the first context menu this holds only the folder built in the constructor;
            // SetMenuFile later appends the language-specific file name.
            get { return m_menuPath; }
        }

        /// <summary>
        /// Event when changing the number of svg datas
        /// </summary>
        public event EventHandler EventChangeMaskCount;

        /// <summary>
        /// Event about displaying mask(VID) informations
        /// </summary>
        public event EventHandler EventDisplayMaskInfo;

        /// <summary>
        /// Event about changing the control
        /// </summary>
        public event EventHandler EventRenewPanelControl;

        /// <summary>
        /// Event when selecting mask
        /// </summary>
        public event ChangeSelectMaskHandler SelectMask;
        /// <summary>
        /// Event when selecting mask
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSelectMask(MaskEventArgs e)
        {
            // Raises SelectMask only when a handler is attached. The mouse handlers in this class
            // invoke the event delegate directly instead of calling this method.
            if (SelectMask != null)
                SelectMask(this, e);
        }

        /// <summary>
        /// Event is add mask
        /// </summary>
        public event MaskAddHandler EventMaskAdd;

        /// <summary>
        /// Event is add mask
        /// </summary>
        /// <param name="e">e</param>
        protected virtual void OnMaskAdd(DotcodeEventArgs e)
        {
            // Raises EventMaskAdd only when a handler is attached; AddMask invokes the delegate
            // directly.
            if (EventMaskAdd != null)
                EventMaskAdd(this, e);
        }
        #endregion

        #region Contract Methods
        /// <summary>
        /// Leaves the control idle (mode NONE, operation NONE) with an empty clipboard and an empty
        /// context menu strip.
        /// </summary>
        public SuPictureCtrl()
        {
            // Constructor
            InitializeComponent();

            // The DynamicManager is owned by this control for its whole life; the DynamicMan
            // property exposes it read-only.
            m_dynamicMan = new DynamicManager();
            // NONE mode makes OnMouseDown return at once, so no drag or click state is built
            // before a mode is chosen.
            m_mode = ModeType.NONE;
            // NONE operation matches the idle mode; ChangeOperation sets a real tool later.
            m_Operation = OperationType.NONE;
            // Click list for multi-click shapes (polygon, pen, curvature). ChangeOperation empties
            // it and OnMouseUp empties it when a shape closes.
            m_clickPnts = new List<Point>();
            // A null clip object makes PasteClippedMask do nothing and disables the Paste menu
            // item.
            m_clipObject = null;
            // -1 for the clip dot code and code type fails the "dotcode >= 0 && codeType >= 0"
            // test in AddMask, so pasting with these values adds the mask without a code.
            m_clipDotcode = -1;
            m_clipCodeType = -1;
            // Application base directory, stored for the lifetime of the control.
            m_basePath = AppDomain.CurrentDomain.BaseDirectory;
            // Folder under the user's Personal (Documents) folder where the menu INI files live.
            // SetMenuFile appends the English or Japanese file name before each read.
            m_menuPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Sylalix Inc\PeltaTec\";
            // Empty strip with no image margin. DisplayMenu replaces m_popMenu with a freshly
            // built strip on each right click, while the ContextMenuStrip property keeps pointing
            // at this first strip.
            m_popMenu = new ContextMenuStrip();
            m_popMenu.ShowImageMargin = false;
            ContextMenuStrip = m_popMenu;
        }
        /// <summary>
        /// Raises KeyDownEvent for subscribers; KeyDownEventProc is the handler that updates the
        /// cursor.
        /// </summary>
        public virtual void OnKeyDownEvent(EventArgs e)
        {
            if (KeyDownEvent != null)
                KeyDownEvent(this, e);
        }
        /// <summary>
        /// Recomputes the cursor when keys change while the pointer sits still. In SELECT, holding
        /// Shift shows the default cursor because Shift presses never start handle drags. Otherwise
        /// the cursor reflects the handle or body under the last mouse point.
        /// </summary>
        public void KeyDownEventProc(object sender, EventArgs e)
        {
            // The Shift test uses equality, so Shift combined with another modifier falls through
            // to the hit-test branch.
            if (Control.ModifierKeys == Keys.Shift && m_Operation == OperationType.SELECT)
            {
                Cursor.Current = Cursors.Default;
            }
            else if (m_Operation == OperationType.SELECT)
            {
                int tmpBorder = 0;
                // NowCursor also reports a hit code through tmpBorder, which OnMouseDown uses;
                // here only the returned cursor matters.
                Cursor.Current = PageMan.NowCursor(m_lastMousePt, ref tmpBorder);
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Paint order sets the layers: the base PictureBox image, then the rough image stretched
        /// into RoughBound, then the background code hatch, then the page masks, then DynamicMan
        /// previews on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Without a page only the base image is drawn.
            if (PageMan == null)
            {
                return;
            }

            // Paint rough image, while rough is set
            if (PageMan.RoughImage != null)
            {
                // An empty or inverted RoughBound is skipped instead of drawn.
                if (PageMan.RoughBound.Width > 0 && PageMan.RoughBound.Height > 0)
                {
                    Graphics g = pe.Graphics;
                    // High-quality bicubic interpolation, because the rough image is stretched to
                    // an arbitrary bound.
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(PageMan.RoughImage, PageMan.RoughBound);
                }
            }

            // Paint background code sketch
            CodeType backCodeType = Program.G_appSetting.GetCodeType(PageMan.BackCodeType);
            // The background pattern is drawn only when the page has a non-negative background dot
            // code and its code type's Value is nonzero.
            if (PageMan.BackDotcode >= 0 && backCodeType.Value != 0)
            {
                // Get brush for background dot code's fill
                HatchBrush br = new HatchBrush(HatchStyle.Percent05
                    , Color.FromArgb(Program.G_appSetting.BackDotAlpha, Program.G_appSetting.BackDotColor)
                    , Color.FromArgb(Program.G_appSetting.BackDotAlpha, Color.White));

                Graphics g = pe.Graphics;
                // Width-1 and Height-1 keep the outline inside the client area, because
                // DrawRectangle's pen covers the pixel on the right and bottom edges.
                g.FillRectangle(br, new Rectangle(0, 0, (Width-1), (Height-1)));
                g.DrawRectangle(new Pen(Color.FromArgb(Program.G_appSetting.BackDotAlpha, Program.G_appSetting.BackDotColor)), new Rectangle(0, 0, (Width-1), (Height-1)));
            }

            // Committed masks are drawn before the previews, so a dragged preview is never hidden
            // under its own source mask.
            PageMan.DrawPage(pe.Graphics);
            // Previews last: rubber band, moving or scaling copies, rough preview bound, and
            // polyline previews of shapes being clicked out.
            DynamicMan.DrawPage(pe.Graphics);

        }
        /// <summary>
        /// Double clicks only record the click position. Ending a multi-click shape works through
        /// clicking near its first point in OnMouseUp, not through a double click.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            // IsEvent is the same flag that OnMouseDown sets and OnMouseUp checks; when false, the
            // double click is ignored.
            if (!Program.G_appSetting.IsEvent)
                return;

            if (e.Button != MouseButtons.Left)
                return;

            // Stores the press position that later move and release handlers measure from.
            m_lastMousePt.X = e.X;
            m_lastMousePt.Y = e.Y;

            if (m_mode == ModeType.EDIT)
            {
                // The returned mask count is not used here.
                PageMan.MaskCount();
                if (m_Operation == OperationType.POLYGON_ADD)
                {

                }
                else if (m_Operation == OperationType.PEN_ADD)
                {

                }
                else if (m_Operation == OperationType.CURVETURE_ADD)
                {

                }
            }
        }
        /// <summary>
        /// Starts a press. It records the drag origin, clears old previews, and in SELECT or
        /// DIRECT_SELECT decides from the hit under the cursor whether the coming drag is a scale,
        /// a move, a point move or a rubber band.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Set eventflag true.
            Program.G_appSetting.IsEvent = true;

            // In mode NONE nothing is recorded, so the drag flag and origin keep their previous
            // values.
            if (m_mode == ModeType.NONE)
                return;

            // The second press of a double click sets m_dblFlg. OnMouseUp then swallows that
            // release, so a polygon or pen shape does not gain a duplicate point from the second
            // click.
            if (e.Clicks == 2)
                m_dblFlg = true;
            else
                m_dblFlg = false;

            // Right presses do not start a drag; the context menu is shown on the right release in
            // OnMouseUp.
            if (e.Button == MouseButtons.Right)
                return;

            // Drag origin. OnMouseMove and OnMouseUp compute every offset and scale rectangle from
            // this point and the current cursor.
            m_lastMousePt.X = e.X;
            m_lastMousePt.Y = e.Y;
            // From here OnMouseMove treats movement as a drag instead of hover.
            m_mouseDrag = true;

            // Reset so that a press followed by a release without movement counts as a click (both
            // offsets below DRAG_DIST) in OnMouseUp.
            m_offx = m_offy = 0;

            // Removes previews left by hover (polyline rubber lines) and by the previous drag
            // before the new one starts.
            DynamicMan.ClearRange();
            ClearDynamicMask();

            if (m_mode == ModeType.EDIT)
            {
                // In SELECT the hit code from NowCursor picks the drag type. -1..-8 are the
                // selection handles and map to SCALE_1..SCALE_8, 1 is a mask body (MOVE), -11..-18
                // are rough image handles (ROUGH_SCALE_1..8), and 2 is the rough body
                // (ROUGH_MOVE). Any other code leaves SELECT, so the drag becomes a rubber band.
                if (m_Operation == OperationType.SELECT)
                {
                    // With Shift held no handle or move is started, so a Shift drag is always a
                    // rubber band that adds to the selection.
                    if (Control.ModifierKeys != Keys.Shift)
                    {
                        int tmpBorder = 0;
                        // The hit code is written into tmpBorder. For example, -3 (the top-right
                        // handle per the enum comments) becomes SCALE_3.
                        Cursor.Current = PageMan.NowCursor(m_lastMousePt, ref tmpBorder);
                        switch(tmpBorder)
                        {
                            case (-1):
                                m_Operation = OperationType.SCALE_1;
                                break;
                            case (-2):
                                m_Operation = OperationType.SCALE_2;
                                break;
                            case (-3):
                                m_Operation = OperationType.SCALE_3;
                                break;
                            case (-4):
                                m_Operation = OperationType.SCALE_4;
                                break;
                            case (-5):
                                m_Operation = OperationType.SCALE_5;
                                break;
                            case (-6):
                                m_Operation = OperationType.SCALE_6;
                                break;
                            case (-7):
                                m_Operation = OperationType.SCALE_7;
                                break;
                            case (-8):
                                m_Operation = OperationType.SCALE_8;
                                break;
                            case (1):
                                m_Operation = OperationType.MOVE;
                                break;
                            case (-11):
                                m_Operation = OperationType.ROUGH_SCALE_1;
                                break;
                            case (-12):
                                m_Operation = OperationType.ROUGH_SCALE_2;
                                break;
                            case (-13):
                                m_Operation = OperationType.ROUGH_SCALE_3;
                                break;
                            case (-14):
                                m_Operation = OperationType.ROUGH_SCALE_4;
                                break;
                            case (-15):
                                m_Operation = OperationType.ROUGH_SCALE_5;
                                break;
                            case (-16):
                                m_Operation = OperationType.ROUGH_SCALE_6;
                                break;
                            case (-17):
                                m_Operation = OperationType.ROUGH_SCALE_7;
                                break;
                            case (-18):
                                m_Operation = OperationType.ROUGH_SCALE_8;
                                break;
                            case (2):
                                m_Operation = OperationType.ROUGH_MOVE;
                                break;
                        }
                    }
                }
                else if (m_Operation == OperationType.DIRECT_SELECT)
                {
                    // Point editing. A press without Shift on an already selected point turns the
                    // drag into DIRECT_MOVE; any other press leaves DIRECT_SELECT, so the drag
                    // selects points by rectangle.
                    if (Control.ModifierKeys != Keys.Shift && PageMan.SelectList.Count() > 0)
                    {
                        // Returns {mask id, point index}; a negative entry means no point lies
                        // under the cursor.
                        int[] hitNum = PageMan.SelectPointAtPoint(new Point(e.X, e.Y));
                        if (hitNum[0] >= 0 && hitNum[1] >= 0)
                        {
                            // Pressing an unselected point does not select it here; OnMouseUp
                            // handles that on release.
                            if (PageMan.IsSelectPoint(hitNum[0], hitNum[1]))
                            {
                                m_Operation = OperationType.DIRECT_MOVE;
                                // BEZIE Mask temporary selection
                                BaseMask tmpMask = PageMan.GetMask(hitNum[0]);
                                if (tmpMask == null)
                                    return;
                                // In Bezier masks, indices that are multiples of 3 are anchors
                                // (the same % 3 test appears throughout this class); other indices
                                // are handles. For example, index 4 is a handle and index 3 an
                                // anchor.
                                if (tmpMask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                                {
                                    if (hitNum[1] % 3 != 0)
                                    {
                                        // Grabbing a handle narrows the selection to this single
                                        // mask, so the release can recognise a handle move by the
                                        // size of DirectSelectPointList.
                                        PageMan.SelectClear();
                                        PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);

                                        // Without Alt, both handles of the pair are selected, so
                                        // OnMouseUp moves them as a mirrored pair. With Alt, only
                                        // the grabbed handle is selected and it moves alone.
                                        if (Control.ModifierKeys != Keys.Alt)
                                        {
                                            // The clone is only queried for point indices; the
                                            // page's mask is not modified here.
                                            BezieCurveMask tmpBezieMask = (BezieCurveMask)tmpMask.Clone();
                                            List<int> indexs = tmpBezieMask.GetPointIndexs(hitNum[1]);
                                            // Entries 0 and 2 of GetPointIndexs are the two
                                            // handles. The grabbed one is added first because the
                                            // release moves DirectSelectPointList[0] by the drag
                                            // and [1] by the opposite offset.
                                            if (indexs[0] == hitNum[1])
                                            {
                                                PageMan.SelectPointAdd(hitNum[0], indexs[0]);
                                                PageMan.SelectPointAdd(hitNum[0], indexs[2]);
                                            }
                                            else
                                            {
                                                PageMan.SelectPointAdd(hitNum[0], indexs[2]);
                                                PageMan.SelectPointAdd(hitNum[0], indexs[0]);
                                            }
                                        }
                                        else
                                        {
                                            PageMan.SelectPointAdd(hitNum[0], hitNum[1]);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                else if (m_Operation == OperationType.ELLIPSE_ADD)
                {
                }
                else if (m_Operation == OperationType.POLYGON_ADD)
                {
                }
                else if (m_Operation == OperationType.PEN_ADD)
                {
                }
                else if (m_Operation == OperationType.CURVETURE_ADD)
                {

                }
            }
            else if (m_mode == ModeType.VIEW)
            {
            }

            // Repaints so the cleared previews and any selection change show before the first move
            // event.
            Refresh();
            return;
        }
        /// <summary>
        /// Runs on hover and on drag. Hover only updates cursors and the rubber-line preview of
        /// shapes being clicked out. Drags past DRAG_DIST rebuild the preview for the current
        /// operation; the page itself is changed only in OnMouseUp.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Point currPnt = new Point(e.X, e.Y);
            // Common.GetRange gives the two corners spanned by the press point and the cursor.
            // m_offx and m_offy are that extent and serve as the drag distance tested here and
            // again in OnMouseUp.
            Point[] rangePnt = Common.GetRange(m_lastMousePt, currPnt);
            m_offx = rangePnt[1].X - rangePnt[0].X;
            m_offy = rangePnt[1].Y - rangePnt[0].Y;
            // Signed displacement since the press. For example, a press at (100,100) with the
            // cursor at (103,120) gives moveX 3 and moveY 20.
            int moveX = currPnt.X - m_lastMousePt.X;
            int moveY = currPnt.Y - m_lastMousePt.Y;

            // Hover branch: no button is held, so m_lastMousePt is the last press or click, not a
            // drag origin.
            if (!m_mouseDrag)
            {
                if (m_mode == ModeType.EDIT)
                {
                    if (m_Operation == OperationType.SELECT)
                    {
                        if (Control.ModifierKeys != Keys.Shift)
                        {
                            int tmpBorder = 0;
                            // Updates the cursor to show the handle, body or rough area under the
                            // pointer.
                            Cursor.Current = PageMan.NowCursor(currPnt, ref tmpBorder);
                        }
                        else
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else if (m_Operation == OperationType.DIRECT_SELECT)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    else if (m_Operation == OperationType.POLYGON_ADD)
                    {
                        // Adjust close shape to mouse's magnetic force
                        bool magneticFlg = false;
                        // Closing snap for polygons: once 3 points exist, the cursor counts as
                        // "on" the first point within MOUSE_CLOSE_DIST (8 px). For example, a
                        // first point at (50,50) and the cursor at (55,54) give a distance of
                        // about 6.4, so the snap applies.
                        if (m_clickPnts.Count >= 3)
                        {
                            // Setting selection range on existing mask. 
                            if (Common.CalcDistance(currPnt.X, currPnt.Y
                                , m_clickPnts[0].X, m_clickPnts[0].Y)
                                < MOUSE_CLOSE_DIST)
                            {
                                magneticFlg = true;
                            }
                        }

                        if (magneticFlg)
                        {
                            // Close cursor loaded from an embedded resource through a stream; it
                            // signals that the next click will finish the shape.
                            using (MemoryStream stream = new MemoryStream(PeltaTec.Properties.Resources.PenClose))
                            {
                                this.Cursor = new System.Windows.Forms.Cursor(stream);
                            }
                            if (m_clickPnts.Count > 0)
                            {
                                // Draw Polygon's picture by only straight line
                                // In short, DynamicMask doesn't include Polygon's mask
                                DynamicMan.AddPoints(m_clickPnts, true, 0);
                                // Preview ends at the first point, showing the closed outline the
                                // next click will produce.
                                DynamicMan.AddPoint(m_clickPnts[0], false, 0);
                                Refresh();
                                return;
                            }
                        }
                        else
                        {
                            // The normal pen cursor returns once the pointer leaves the snap
                            // distance.
                            using (MemoryStream stream = new MemoryStream(PeltaTec.Properties.Resources.Pen))
                            {
                                this.Cursor = new System.Windows.Forms.Cursor(stream);
                            }
                            // Polygon's straight line draw
                            if (m_clickPnts.Count > 0)
                            {
                                // Rubber line from the last committed point to the cursor; nothing
                                // is drawn before the first click.
                                DynamicMan.AddPoints(m_clickPnts, true, 0);
                                DynamicMan.AddPoint(currPnt, false, 0);
                                Refresh();
                                return;
                            }
                        }
                    }
                    else if (m_Operation == OperationType.PEN_ADD)
                    {
                        // Adjust close shape to mouse's magnetic force
                        bool magneticFlg = false;
                        // Pen shapes store three points per click (leading handle, anchor,
                        // trailing handle), so 6 points means two clicks. The snap target is
                        // m_clickPnts[1], the first anchor.
                        if (m_clickPnts.Count >= 6)
                        {
                            // Setting selection range on existing mask. 
                            if (Common.CalcDistance(currPnt.X, currPnt.Y
                                , m_clickPnts[1].X, m_clickPnts[1].Y)
                                < MOUSE_CLOSE_DIST)
                            {
                                magneticFlg = true;
                            }
                        }

                        if (magneticFlg)
                        {
                            // Same close cursor as for polygons.
                            using (MemoryStream stream = new MemoryStream(PeltaTec.Properties.Resources.PenClose))
                            {
                                this.Cursor = new System.Windows.Forms.Cursor(stream);
                            }
                            // Not came by straight line, 
                            // Draw Polygon's picture
                            DynamicMan.AddPoints(m_clickPnts, true, 1);
                            // Re-adds the first triple after the committed points, so the preview
                            // shows the curve closing through the first anchor and its handles.
                            DynamicMan.AddPoint(m_clickPnts[0], false, 1);
                            DynamicMan.AddPoint(m_clickPnts[1], false, 1);
                            DynamicMan.AddPoint(m_clickPnts[2], false, 1);
                            Refresh();
                            return;
                        }
                        else
                        {
                            using (MemoryStream stream = new MemoryStream(PeltaTec.Properties.Resources.Pen))
                            {
                                this.Cursor = new System.Windows.Forms.Cursor(stream);
                            }
                            // Polygon's straight line draw
                            if (m_clickPnts.Count > 0)
                            {
                                DynamicMan.AddPoints(m_clickPnts, true, 1);
                                DynamicMan.AddPoint(currPnt, false, 1);
                                DynamicMan.AddPoint(currPnt, false, 1);
                                DynamicMan.AddPoint(currPnt, false, 1);
                                Refresh();
                                return;
                            }
                        }
                    }
                    else if (m_Operation == OperationType.CURVETURE_ADD)
                    {
                        // Adjust close shape to mouse's magnetic force
                        bool magneticFlg = false;
                        // Curvature shapes store one point per click, like polygons, and snap to
                        // m_clickPnts[0] once 3 points exist.
                        if (m_clickPnts.Count >= 3)
                        {
                            // Setting selection range on existing mask. 
                            if (Common.CalcDistance(currPnt.X, currPnt.Y
                                , m_clickPnts[0].X, m_clickPnts[0].Y)
                                < MOUSE_CLOSE_DIST)
                            {
                                magneticFlg = true;
                            }
                        }

                        if (magneticFlg)
                        {
                            using (MemoryStream stream = new MemoryStream(PeltaTec.Properties.Resources.PenClose))
                            {
                                this.Cursor = new System.Windows.Forms.Cursor(stream);
                            }
                            // Not came by straight line, 
                            // Draw Polygon's picture
                            // only straight line
                            DynamicMan.AddPoints(m_clickPnts, true, 2);
                            // Preview closes back to the first point.
                            DynamicMan.AddPoint(m_clickPnts[0], false, 2);
                            Refresh();
                            return;
                        }
                        else
                        {
                            using (MemoryStream stream = new MemoryStream(PeltaTec.Properties.Resources.Pen))
                            {
                                this.Cursor = new System.Windows.Forms.Cursor(stream);
                            }
                            // Polygon's straight line draw
                            if (m_clickPnts.Count > 0)
                            {
                                // Rubber line from the committed points to the cursor.
                                DynamicMan.AddPoints(m_clickPnts, true, 2);
                                DynamicMan.AddPoint(currPnt, false, 2);
                                Refresh();
                                return;
                            }
                        }
                    }
                }
                // Hover never reaches the drag code below.
                return;
            }
            // Movement under DRAG_DIST (5 px) on both axes is treated as jitter; nothing is
            // previewed. For example, offsets of 3 and 4 are ignored, while 3 and 6 start a drag.
            if (m_offx < DRAG_DIST && m_offy < DRAG_DIST)
            {
                return;
            }

            // Each move starts from empty previews, so only the current frame's rubber band and
            // mask copies remain.
            DynamicMan.ClearRange();
            ClearDynamicMask();

            // Scratch values reused by the scale branches below.
            Rectangle tmpRct = Rectangle.Empty;
            SizeF tmpSize = SizeF.Empty;
            int tmpNum = 0;
            if (m_mode == ModeType.EDIT)
            {
                if (m_Operation == OperationType.SELECT)
                {
                    // Rubber band for selecting whole masks; OnMouseUp selects what lies inside
                    // it.
                    DynamicMan.SetRange(rangePnt[0], rangePnt[1]);
                }
                else if (m_Operation == OperationType.DIRECT_SELECT)
                {
                    // Rubber band for selecting points; OnMouseUp toggles the points inside it.
                    DynamicMan.SetRange(rangePnt[0], rangePnt[1]);
                }
                else if (m_Operation == OperationType.SQUARE_ADD)
                {
                    // Shows both the drag rectangle and a live preview of the square mask built
                    // with the page's view ratio.
                    DynamicMan.SetRange(rangePnt[0], rangePnt[1]);

                    // Returns null if the mask constructor throws, in which case only the rubber
                    // band is shown.
                    PolygonMask tmpMask = CreateSquareMask(m_lastMousePt, currPnt, PageMan.ViewRatio);
                    if (tmpMask != null)
                    {
                        AddDynamicMask(tmpMask);
                    }
                }
                else if (m_Operation == OperationType.ELLIPSE_ADD)
                {
                    DynamicMan.SetRange(rangePnt[0], rangePnt[1]);

                    // Same as the square case, but the preview is an ellipse inscribed in the drag
                    // rectangle.
                    EllipseMask tmpMask = CreateEllipsMask(m_lastMousePt, currPnt, PageMan.ViewRatio);
                    if (tmpMask != null)
                    {
                        AddDynamicMask(tmpMask);
                    }
                }
                else if (m_Operation == OperationType.POLYGON_ADD)
                {
                }
                else if (m_Operation == OperationType.PEN_ADD)
                {
                    // Curvy line draw
                    DynamicMan.AddPoints(m_clickPnts, true, 1);
                    // Since currPnt = press + move, these three points are (press - move, press,
                    // press + move). That is the mirrored handle triple OnMouseUp will commit. For
                    // example, a press at (100,100) and the cursor at (130,110) give (70,90),
                    // (100,100), (130,110).
                    DynamicMan.AddPoint(new Point(currPnt.X - (2 * moveX), currPnt.Y - (2 * moveY)), false, 1);
                    DynamicMan.AddPoint(new Point(currPnt.X - (moveX), currPnt.Y - (moveY)), false, 1);
                    DynamicMan.AddPoint(currPnt, false, 1);
                    for (int i = 0; i < 3; i++)
                    {
                        DynamicMan.AddPoint(currPnt, false, 1);
                    }
                }
                else if (m_Operation == OperationType.CURVETURE_ADD)
                {
                }
                else if (m_Operation == OperationType.SCALE_1)
                {
                    // Top-left handle: the bottom-right corner of SelectRange stays fixed and the
                    // top-left follows the cursor. For example, a range of (100,100,200,100) with
                    // the cursor at (80,90) gives (80,90,220,110).
                    tmpRct.X = currPnt.X;
                    tmpRct.Y = currPnt.Y;
                    tmpRct.Width = PageMan.SelectRange.X - currPnt.X + PageMan.SelectRange.Width;
                    tmpRct.Height = PageMan.SelectRange.Y - currPnt.Y + PageMan.SelectRange.Height;
                    // Common.CalcScale turns the old and new rectangles into scale factors. A
                    // non-positive factor, as when the cursor crosses the fixed edge, shows no
                    // scaled preview.
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        // The preview holds the selected masks themselves, with ScaleSize and
                        // ScaleBaseNum telling DynamicMan how to draw them scaled.
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // The base number names the fixed handle in the same 1..8 clockwise
                        // numbering as SCALE_1..SCALE_8. Handle n uses base ((n + 3) mod 8) + 1,
                        // the opposite one, so SCALE_1 (top-left) scales about 5 (bottom-right).
                        DynamicMan.ScaleBaseNum = 5;
                        // Clearing both offsets keeps a previous move from being combined with
                        // this scale.
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.SCALE_2)
                {
                    // Top edge: X and width stay, the top follows the cursor and the bottom edge
                    // stays fixed.
                    tmpRct.X = PageMan.SelectRange.X;
                    tmpRct.Y = currPnt.Y;
                    tmpRct.Width = PageMan.SelectRange.Width;
                    tmpRct.Height = PageMan.SelectRange.Y - currPnt.Y + PageMan.SelectRange.Height;
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // Base 6 is the bottom-edge handle, opposite the dragged top edge.
                        DynamicMan.ScaleBaseNum = 6;
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.SCALE_3)
                {
                    // Top-right handle: the left and bottom edges stay; the width grows with
                    // currPnt.X - Right and the height with Top - currPnt.Y.
                    tmpRct.X = PageMan.SelectRange.X;
                    tmpRct.Y = currPnt.Y;
                    tmpRct.Width = currPnt.X - PageMan.SelectRange.Right + PageMan.SelectRange.Width;
                    tmpRct.Height = PageMan.SelectRange.Top - currPnt.Y + PageMan.SelectRange.Height;
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // Base 7 is the bottom-left handle, opposite the dragged top-right corner.
                        DynamicMan.ScaleBaseNum = 7;
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.SCALE_4)
                {
                    // Right edge: only the width changes, by how far the cursor is past the
                    // current Right.
                    tmpRct.X = PageMan.SelectRange.X;
                    tmpRct.Y = PageMan.SelectRange.Y;
                    tmpRct.Width = currPnt.X - PageMan.SelectRange.Right + PageMan.SelectRange.Width;
                    tmpRct.Height = PageMan.SelectRange.Height;
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // Base 8 is the left-edge handle, opposite the dragged right edge.
                        DynamicMan.ScaleBaseNum = 8;
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.SCALE_5)
                {
                    // Bottom-right handle: the top-left stays and the size is the cursor minus the
                    // range origin. For example, a range at (100,100) with the cursor at (250,180)
                    // gives 150x80.
                    tmpRct.X = PageMan.SelectRange.X;
                    tmpRct.Y = PageMan.SelectRange.Y;
                    tmpRct.Width = currPnt.X - PageMan.SelectRange.X;
                    tmpRct.Height = currPnt.Y - PageMan.SelectRange.Y;
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // Base 1, the top-left handle, is the fixed point.
                        DynamicMan.ScaleBaseNum = 1;
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.SCALE_6)
                {
                    // Bottom edge: only the height changes, by how far the cursor is past Bottom.
                    tmpRct.X = PageMan.SelectRange.X;
                    tmpRct.Y = PageMan.SelectRange.Y;
                    tmpRct.Width = PageMan.SelectRange.Width;
                    tmpRct.Height = currPnt.Y - PageMan.SelectRange.Bottom + PageMan.SelectRange.Height;
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // Base 2 is the top-edge handle, opposite the dragged bottom edge.
                        DynamicMan.ScaleBaseNum = 2;
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.SCALE_7)
                {
                    // Bottom-left handle: the right and top edges stay; the left follows the
                    // cursor X and the bottom follows the cursor Y.
                    tmpRct.X = currPnt.X;
                    tmpRct.Y = PageMan.SelectRange.Y;
                    tmpRct.Width = PageMan.SelectRange.Left - currPnt.X + PageMan.SelectRange.Width;
                    tmpRct.Height = currPnt.Y - PageMan.SelectRange.Bottom + PageMan.SelectRange.Height;
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // Base 3 is the top-right handle, opposite the dragged bottom-left corner.
                        DynamicMan.ScaleBaseNum = 3;
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.SCALE_8)
                {
                    // Left edge: the right edge stays and the height is unchanged.
                    tmpRct.X = currPnt.X;
                    tmpRct.Y = PageMan.SelectRange.Y;
                    tmpRct.Width = PageMan.SelectRange.Left - currPnt.X + PageMan.SelectRange.Width;
                    tmpRct.Height = PageMan.SelectRange.Height;
                    tmpSize = Common.CalcScale(PageMan.SelectRange, tmpRct);
                    if (tmpSize.Width > 0 && tmpSize.Height > 0)
                    {
                        DynamicMan.MaskClear();
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            tmpNum = (int)PageMan.SelectList[i];
                            DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                        }
                        DynamicMan.ScaleSize = tmpSize;
                        // Base 4 is the right-edge handle, opposite the dragged left edge.
                        DynamicMan.ScaleBaseNum = 4;
                        DynamicMan.MoveOffset = Point.Empty;
                        DynamicMan.DirectMoveOffset = Point.Empty;
                    }
                }
                else if (m_Operation == OperationType.MOVE)
                {
                    // Move preview: the selected masks are drawn shifted by the signed drag
                    // offset; the page keeps its positions until release.
                    DynamicMan.MaskClear();
                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        tmpNum = (int)PageMan.SelectList[i];
                        DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                    }
                    DynamicMan.MoveOffset = new Point(moveX, moveY);
                    DynamicMan.DirectMoveOffset = Point.Empty;
                    // Clearing ScaleSize on both managers keeps an earlier scale preview from
                    // being applied together with the move.
                    DynamicMan.ScaleSize = PageMan.ScaleSize = SizeF.Empty;

                }
                else if (m_Operation == OperationType.DIRECT_MOVE)
                {
                    // Point-move preview: DynamicMan gets the selected masks and the list of
                    // selected points, and only those points are drawn shifted by
                    // DirectMoveOffset.
                    DynamicMan.MaskClear();
                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        tmpNum = (int)PageMan.SelectList[i];
                        DynamicMan.MaskAdd(PageMan.GetMask(tmpNum));
                    }
                    foreach (DirectSelectPoint selectPoint in PageMan.DirectSelectPointList)
                    {
                        DynamicMan.SelectPointAdd(selectPoint.maskID, selectPoint.pointIndex);
                    }
                    DynamicMan.MoveOffset = Point.Empty;
                    DynamicMan.DirectMoveOffset = new Point(moveX, moveY);
                    DynamicMan.ScaleSize = PageMan.ScaleSize = SizeF.Empty;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_1)
                {
                    // Rough image preview for the top-left handle. The bound keeps its
                    // bottom-right corner and follows the cursor. Unlike mask scaling, there is no
                    // positive-size check, so the preview rectangle can invert.
                    tmpRct.X = currPnt.X;
                    tmpRct.Y = currPnt.Y;
                    tmpRct.Width = PageMan.RoughBound.X - currPnt.X + PageMan.RoughBound.Width;
                    tmpRct.Height = PageMan.RoughBound.Y - currPnt.Y + PageMan.RoughBound.Height;
                    // Clearing the move offset stops a scale preview from also being drawn
                    // shifted.
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_2)
                {
                    // Top edge of the rough image: the bottom stays and the top follows the
                    // cursor.
                    tmpRct.X = PageMan.RoughBound.X;
                    tmpRct.Y = currPnt.Y;
                    tmpRct.Width = PageMan.RoughBound.Width;
                    tmpRct.Height = PageMan.RoughBound.Y - currPnt.Y + PageMan.RoughBound.Height;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_3)
                {
                    // Top-right of the rough image: the left and bottom edges stay.
                    tmpRct.X = PageMan.RoughBound.X;
                    tmpRct.Y = currPnt.Y;
                    tmpRct.Width = currPnt.X - PageMan.RoughBound.Right + PageMan.RoughBound.Width;
                    tmpRct.Height = PageMan.RoughBound.Y - currPnt.Y + PageMan.RoughBound.Height;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_4)
                {
                    // Right edge of the rough image: only the width follows the cursor.
                    tmpRct.X = PageMan.RoughBound.X;
                    tmpRct.Y = PageMan.RoughBound.Y;
                    tmpRct.Width = currPnt.X - PageMan.RoughBound.Right + PageMan.RoughBound.Width;
                    tmpRct.Height = PageMan.RoughBound.Height;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_5)
                {
                    // Bottom-right of the rough image: the top-left stays and the size is the
                    // cursor minus the origin.
                    tmpRct.X = PageMan.RoughBound.X;
                    tmpRct.Y = PageMan.RoughBound.Y;
                    tmpRct.Width = currPnt.X - PageMan.RoughBound.X;
                    tmpRct.Height = currPnt.Y - PageMan.RoughBound.Y;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_6)
                {
                    // Bottom edge of the rough image: only the height follows the cursor.
                    tmpRct.X = PageMan.RoughBound.X;
                    tmpRct.Y = PageMan.RoughBound.Y;
                    tmpRct.Width = PageMan.RoughBound.Width;
                    tmpRct.Height = currPnt.Y - PageMan.RoughBound.Bottom + PageMan.RoughBound.Height;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_7)
                {
                    // Bottom-left of the rough image: the right and top edges stay.
                    tmpRct.X = currPnt.X;
                    tmpRct.Y = PageMan.RoughBound.Y;
                    tmpRct.Width = PageMan.RoughBound.X - currPnt.X + PageMan.RoughBound.Width;
                    tmpRct.Height = currPnt.Y - PageMan.RoughBound.Bottom + PageMan.RoughBound.Height;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_SCALE_8)
                {
                    // Left edge of the rough image: the right edge stays and the height is
                    // unchanged.
                    tmpRct.X = currPnt.X;
                    tmpRct.Y = PageMan.RoughBound.Y;
                    tmpRct.Width = PageMan.RoughBound.X - currPnt.X + PageMan.RoughBound.Width;
                    tmpRct.Height = PageMan.RoughBound.Height;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    DynamicMan.RangeRough = tmpRct;
                }
                else if (m_Operation == OperationType.ROUGH_MOVE)
                {
                    // Move preview for the rough image: the current bound plus the signed drag
                    // offset.
                    DynamicMan.RangeRough = PageMan.RoughBound;
                    DynamicMan.MoveOffsetRough = new Point(moveX, moveY);
                }

                // One repaint per move event, after the preview for this frame is complete.
                Refresh();
            }
            else if (m_mode == ModeType.VIEW)
            {
            }

            return;
        }
        /// <summary>
        /// Ends a press. Right releases open the context menu. A left click (offsets under
        /// DRAG_DIST) adds shape points or toggles selection. A left drag commits the operation
        /// chosen in OnMouseDown, after which most branches return the operation to SELECT or
        /// DIRECT_SELECT.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // A release whose press did not set IsEvent is ignored; the flag is re-armed so the
            // next release is processed.
            if (!Program.G_appSetting.IsEvent)
            {
                Program.G_appSetting.IsEvent = true;
                return;
            }
            // Swallows the second release of a double click, so it adds no point and changes no
            // selection.
            if (m_dblFlg)
            {
                m_dblFlg = false;
                return;
            }

            // Previews are cleared before committing, so the page's own drawing replaces them on
            // the next repaint. Click-built shapes get their rubber line back on the next mouse
            // move.
            DynamicMan.ClearRange();
            ClearDynamicMask();
            DynamicMan.ClearPoint();

            // Only EDIT mode has menus. A selected rough image gets the rough menu; otherwise the
            // mask menu is built from the current selection.
            if (e.Button == MouseButtons.Right && m_mode == ModeType.EDIT)
            {
                if (PageMan.SelectRoughRange!=Rectangle.Empty)
                DisplayMenu(MN_EDIT_ROUGH);
                else
                    DisplayMenu(MN_EDIT_MASK);
                return;
            }

            if (e.Button != MouseButtons.Left)
                return;

            // Ends the drag, so later moves are hover again. A right release does not reach this
            // line, but a right press never set the flag either.
            m_mouseDrag = false;

            // Click branch: the pointer stayed within DRAG_DIST of the press.
            if (m_offx < DRAG_DIST && m_offy < DRAG_DIST)
            {
                if (m_mode == ModeType.EDIT)
                {
                    if (m_Operation == OperationType.POLYGON_ADD)
                    {
                        // Polygon clicks: with 3 or more points, a click within MOUSE_CLOSE_DIST
                        // of the first point finishes the shape without adding the click itself.
                        // For example, clicks at A, B, C and then near A produce the triangle ABC.
                        if (m_clickPnts.Count >= 3)
                        {
                            // Setting selection range on existing mask. 
                            if (Common.CalcDistance((double)m_lastMousePt.X, (double)m_lastMousePt.Y
                                , m_clickPnts[0].X, m_clickPnts[0].Y)
                                < MOUSE_CLOSE_DIST)
                            {
                                // Recorded so EventChangeMaskCount fires only if the add really
                                // changed the count.
                                int oldmaskCount = PageMan.MaskCount();

                                // Copied into an array because the mask constructors take Point[].
                                Point[] pnts = new Point[m_clickPnts.Count];
                                for (int i = 0; i < m_clickPnts.Count; i++)
                                {
                                    pnts[i] = m_clickPnts[i];
                                }

                                PolygonMask tmpMask = CreatePolygonMask(pnts, PageMan.ViewRatio);
                                // -1 for both code arguments adds the new mask without a dot code.
                                AddMask(tmpMask, -1, -1);
                                // Empties the click list so the next click starts a new polygon;
                                // the tool stays POLYGON_ADD.
                                m_clickPnts.Clear();
                                DynamicMan.ClearPoint();
                                Refresh();

                                if (oldmaskCount != PageMan.MaskCount())
                                {
                                    EventChangeMaskCount(this, EventArgs.Empty);
                                }
                            }
                            else
                            {
                                // Not close enough to the first point: the click becomes the next
                                // vertex.
                                m_clickPnts.Add(m_lastMousePt);
                            }
                        }
                        else
                        {
                            m_clickPnts.Add(m_lastMousePt);
                        }
                    }
                    else if (m_Operation == OperationType.PEN_ADD)
                    {
                        // Pen clicks: closing needs at least two triples (6 points) and a click
                        // near the first anchor, m_clickPnts[1].
                        if (m_clickPnts.Count >= 6)
                        {
                            // Setting selection range on existing mask. 
                            if (Common.CalcDistance((double)m_lastMousePt.X, (double)m_lastMousePt.Y
                                , m_clickPnts[1].X, m_clickPnts[1].Y)
                                < MOUSE_CLOSE_DIST)
                            {
                                int oldMaskCount = PageMan.MaskCount();

                                // Rotates the list left by one, so the array starts at the first
                                // anchor and the first leading handle moves to the end. For two
                                // triples h0,a0,t0,h1,a1,t1 the result is a0,t0,h1,a1,t1,h0, which
                                // puts anchors at indices 0 and 3 (multiples of 3).
                                Point[] pnts = new Point[m_clickPnts.Count];
                                for (int i = 0; i < m_clickPnts.Count; i++)
                                {
                                    if (i < m_clickPnts.Count - 1)
                                        pnts[i] = m_clickPnts[i + 1];
                                    else
                                        pnts[i] = m_clickPnts[0];
                                }

                                // Built from the rotated points with the view ratio and added
                                // without a code.
                                BezieCurveMask tmpMask = CreateBezieCurveMask(pnts, PageMan.ViewRatio);
                                AddMask(tmpMask, -1, -1);
                                m_clickPnts.Clear();
                                DynamicMan.ClearPoint();
                                Refresh();

                                if (oldMaskCount != PageMan.MaskCount())
                                {
                                    EventChangeMaskCount(this, EventArgs.Empty);
                                }
                            }
                            else
                            {
                                // A plain click adds a triple with handles one pixel either side
                                // of the anchor, giving an almost sharp corner; dragging (the move
                                // branch below) gives longer mirrored handles.
                                m_clickPnts.Add(new Point(m_lastMousePt.X - 1, m_lastMousePt.Y));
                                m_clickPnts.Add(m_lastMousePt);
                                m_clickPnts.Add(new Point(m_lastMousePt.X + 1, m_lastMousePt.Y));
                            }
                        }
                        else
                        {
                            m_clickPnts.Add(new Point(m_lastMousePt.X - 1, m_lastMousePt.Y));
                            m_clickPnts.Add(m_lastMousePt);
                            m_clickPnts.Add(new Point(m_lastMousePt.X + 1, m_lastMousePt.Y));
                        }
                    }
                    else if (m_Operation == OperationType.CURVETURE_ADD)
                    {
                        // Setting selection range on existing mask. 
                        if (m_clickPnts.Count >= 3)
                        {
                            // Setting selection range on existing mask. 
                            if (Common.CalcDistance((double)m_lastMousePt.X, (double)m_lastMousePt.Y
                                , m_clickPnts[0].X, m_clickPnts[0].Y)
                                < MOUSE_CLOSE_DIST)
                            {
                                int oldmaskCount = PageMan.MaskCount();

                                Point[] pnts = new Point[m_clickPnts.Count];
                                for (int i = 0; i < m_clickPnts.Count; i++)
                                {
                                    pnts[i] = m_clickPnts[i];
                                }
                                // Convert Point[] to Bezier Curve points
                                CurvetureMask tmpMaskSpline = CreateCurvetureMask(pnts, PageMan.ViewRatio);
                                Point[] bezierPoints = tmpMaskSpline.ConvertSplineToBezie(pnts);
                                // Create Bezier curve mask
                                BezieCurveMask tmpMask = CreateBezieCurveMask(bezierPoints, PageMan.ViewRatio);
                                AddMask(tmpMask, -1, -1);
                                m_clickPnts.Clear();
                                DynamicMan.ClearPoint();
                                Refresh();

                                if (oldmaskCount != PageMan.MaskCount())
                                {
                                    EventChangeMaskCount(this, EventArgs.Empty);
                                }
                            }
                            else
                            {
                                // Adds the click as the next curvature point.
                                m_clickPnts.Add(m_lastMousePt);
                            }
                        }
                        else
                        {
                            m_clickPnts.Add(m_lastMousePt);
                        }
                    }
                    else if (m_Operation == OperationType.SQUARE_ADD)
                    {
                    }
                    else if (m_Operation == OperationType.ELLIPSE_ADD)
                    {
                    }
                    else if (m_Operation == OperationType.SELECT ||
                        m_Operation == OperationType.MOVE)
                    {
                        // SELECT click (also MOVE when the body was pressed without dragging).
                        // GetHitMask returns a mask id, and only values above 0 count as a hit.
                        int maskID = PageMan.GetHitMask(e.X, e.Y);
                        if (maskID > 0)
                        {
                            BaseMask mask = PageMan.GetMask(maskID);
                            if (mask == null)
                                return;

                            // Clicking a selected mask always removes it from the selection, with
                            // or without Shift.
                            if (PageMan.IsSelect(mask))
                            {
                                PageMan.SelectDel(mask);
                            }
                            else
                            {
                                // "Shift" key doesn't press.
                                if (Control.ModifierKeys != Keys.Shift)
                                {
                                    PageMan.SelectClear();
                                }
                                PageMan.SelectAdd(mask, BaseMask.StatusDef.SELECT);
                            }
                        }
                        else
                        {
                            // Clicking empty canvas clears the mask selection and, if the point
                            // lies on the rough image and it is not already selected, selects the
                            // rough image instead.
                            PageMan.SelectClear();
                            if (PageMan.HitTestRoughSkecth(e.X, e.Y) && !PageMan.SelectedRough)
                            {
                                PageMan.SetSelectRough(PageMan.RoughBound);
                            }
                        }

                        // Selection event generated(Once per mouse click)
                        Refresh();
                        // A click that began as MOVE returns to SELECT, because nothing moved.
                        m_Operation = OperationType.SELECT;
                        // Lets the owner refresh panels before SelectMask reports the new primary
                        // selection.
                        EventRenewPanelControl(this, EventArgs.Empty);
                        if (PageMan.SelectList.Count > 0)
                        {
                            // Reports the first entry of SelectList, or -1 when nothing is
                            // selected.
                            SelectMask(this, new MaskEventArgs((int)PageMan.SelectList[0]));
                        }
                        else
                        {
                            SelectMask(this, new MaskEventArgs(-1));
                        }
                    }
                    else if (m_Operation == OperationType.DIRECT_SELECT
                        || m_Operation == OperationType.DIRECT_MOVE)
                    {
                        // DIRECT_SELECT click (also DIRECT_MOVE without dragging): first looks for
                        // a point under the cursor, then falls back to a whole-mask hit.
                        int[] hitNum = PageMan.SelectPointAtPoint(new Point(e.X, e.Y));
                        if (hitNum[0] >= 0 && hitNum[1] >= 0)
                        {
                            BaseMask tmpMask = PageMan.GetMask(hitNum[0]);
                            if (tmpMask == null)
                                return;

                            if (PageMan.IsSelect(tmpMask))
                            {
                                // Polygon points on a selected mask: a plain click on a selected
                                // point reduces the selection to that point; Shift-click removes
                                // it and deselects the mask when no point of it remains.
                                if (tmpMask.DrawType == BaseMask.DrawTypeDef.POLYGON)
                                {
                                    if (PageMan.IsSelectPoint(hitNum[0], hitNum[1]))
                                    {
                                        if (Control.ModifierKeys != Keys.Shift)
                                        {
                                            PageMan.SelectClear();
                                            PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                            PageMan.SelectPointAdd(hitNum[0], hitNum[1]);
                                        }
                                        else
                                        {
                                            PageMan.SelectDelPoint(hitNum[0], hitNum[1]);
                                            // -1 as the point index asks whether any point of the
                                            // mask is still selected.
                                            if (!PageMan.IsSelectPoint(hitNum[0], -1))
                                            {
                                                PageMan.SelectDel(tmpMask);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An unselected point is added (Shift) or becomes the only
                                        // selection.
                                        if (Control.ModifierKeys != Keys.Shift)
                                        {
                                            PageMan.SelectClear();
                                            PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                        }
                                        PageMan.SelectPointAdd(hitNum[0], hitNum[1]);
                                    }
                                }
                                else if (tmpMask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                                {
                                    // Cloned only to ask for the point indices grouped with an
                                    // anchor.
                                    BezieCurveMask tmpBezieMask = (BezieCurveMask)tmpMask.Clone();
                                    // Anchor clicks select or deselect the anchor together with
                                    // its handles as a group, following the same Shift rules as
                                    // polygon points.
                                    if (hitNum[1] % 3 == 0)
                                    {
                                        // mouse point index is 3*n  =  anchor point
                                        if (PageMan.IsSelectPoint(hitNum[0], hitNum[1]))
                                        {
                                            if (Control.ModifierKeys != Keys.Shift)
                                            {
                                                PageMan.SelectClear();
                                                PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                                List<int> indexes = tmpBezieMask.GetPointIndexs(hitNum[1]);
                                                foreach (int index in indexes)
                                                {
                                                    PageMan.SelectPointAdd(hitNum[0], index);
                                                }
                                            }
                                            else
                                            {
                                                List<int> indexes = tmpBezieMask.GetPointIndexs(hitNum[1]);
                                                foreach (int index in indexes)
                                                {
                                                    PageMan.SelectDelPoint(hitNum[0], index);
                                                }
                                                if (!PageMan.IsSelectPoint(hitNum[0], -1))
                                                {
                                                    PageMan.SelectDel(tmpMask);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (Control.ModifierKeys != Keys.Shift)
                                            {
                                                PageMan.SelectClear();
                                                PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                            }
                                            List<int> indexes = tmpBezieMask.GetPointIndexs(hitNum[1]);
                                            foreach (int index in indexes)
                                            {
                                                PageMan.SelectPointAdd(hitNum[0], index);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Resets selecting point after selecting handle point.
                                        ResetAnchorSelectingAfterMoveHandle(tmpMask.ID);
                                    }
                                }
                            }
                            else
                            {
                                // On a mask not yet selected, a polygon point selects the mask and
                                // that point, keeping other selections only with Shift.
                                if (tmpMask.DrawType == BaseMask.DrawTypeDef.POLYGON)
                                {
                                    if (Control.ModifierKeys != Keys.Shift)
                                    {
                                        PageMan.SelectClear();
                                    }
                                    PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                    PageMan.SelectPointAdd(hitNum[0], hitNum[1]);
                                }
                                else if (tmpMask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                                {
                                    BezieCurveMask tmpBezieMask = (BezieCurveMask)tmpMask.Clone();
                                    // On an unselected Bezier mask only anchors can be picked. A
                                    // handle clears the selection without Shift; with Shift the
                                    // method returns before repainting or raising events.
                                    if (hitNum[1] % 3 == 0)
                                    {
                                        // mouse point index is 3*n  =  anchor point
                                        if (Control.ModifierKeys != Keys.Shift)
                                        {
                                            PageMan.SelectClear();
                                        }
                                        PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                        List<int> indexes = tmpBezieMask.GetPointIndexs(hitNum[1]);
                                        foreach (int index in indexes)
                                        {
                                            PageMan.SelectPointAdd(hitNum[0], index);
                                        }
                                    }
                                    else if (Control.ModifierKeys != Keys.Shift)
                                    {
                                        PageMan.SelectClear();
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No point was hit; a mask body hit selects the mask with all its
                            // points.
                            int maskID = PageMan.GetHitMask(e.X, e.Y);
                            if (maskID > 0)
                            {
                                BaseMask mask = PageMan.GetMask(maskID);
                                if (mask == null)
                                    return;

                                // Without Shift, a click on a selected mask makes it the only
                                // selection with all points selected.
                                if (PageMan.IsSelect(mask))
                                {
                                    if (Control.ModifierKeys != Keys.Shift)
                                    {
                                        // Cancel other masks
                                        PageMan.SelectClear();
                                        // Reselecting mask
                                        PageMan.SelectAdd(mask, BaseMask.StatusDef.DIRECT_SELECT);
                                        PageMan.SelectPointAdd(mask.ID, -1);
                                    }
                                    else
                                    {
                                        // With Shift, a mask whose points are all selected is
                                        // deselected; a partly selected mask gets all its points
                                        // selected.
                                        if (PageMan.IsSelectAllPoint(mask.ID))
                                        {
                                            PageMan.SelectDel(mask);
                                        }
                                        else
                                        {
                                            // Not use inside of IsSelectPoint(maskID) loop, because SelectList will change.
                                            PageMan.SelectDel(mask);
                                            PageMan.SelectAdd(mask, BaseMask.StatusDef.DIRECT_SELECT);
                                            PageMan.SelectPointAdd(mask.ID, -1);
                                        }
                                    }
                                }
                                else
                                {
                                    if (Control.ModifierKeys != Keys.Shift)
                                    {
                                        PageMan.SelectClear();
                                    }
                                    PageMan.SelectAdd(mask, BaseMask.StatusDef.DIRECT_SELECT);
                                    PageMan.SelectPointAdd(mask.ID, -1);
                                }
                            }
                            else
                            {
                                // Empty canvas clears the point selection unless Shift is held.
                                if (Control.ModifierKeys != Keys.Shift)
                                {
                                    PageMan.SelectClear();
                                }
                            }
                        }
                        
                        // Selection event generated(Once per mouse click)
                        Refresh();

                        // A click that began as DIRECT_MOVE returns to DIRECT_SELECT.
                        m_Operation = OperationType.DIRECT_SELECT;
                        EventRenewPanelControl(this, EventArgs.Empty);
                        if (PageMan.SelectList.Count > 0)
                        {
                            SelectMask(this, new MaskEventArgs((int)PageMan.SelectList[0]));
                        }
                        else
                        {
                            SelectMask(this, new MaskEventArgs(-1));
                        }
                    }
                    else if (m_Operation == OperationType.ROUGH_MOVE)
                    {
                        // ROUGH_MOVE click (pressed on the rough body without dragging). A mask
                        // under the cursor wins over the rough image and becomes the only
                        // selection.
                        int maskID = PageMan.GetHitMask(e.X, e.Y);
                        if (maskID > 0)
                        {
                            BaseMask mask = PageMan.GetMask(maskID);
                            if (mask == null)
                                return;
                            // It's a first selecting mask
                            PageMan.SelectClear();
                            PageMan.SelectAdd(mask, BaseMask.StatusDef.SELECT);
                            Refresh();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                        }
                        else if (PageMan.HitTestRoughSkecth(e.X, e.Y))
                        {
                            PageMan.SelectClear();
                            Refresh();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                        }
                        if (PageMan.SelectList.Count > 0)
                        {
                            SelectMask(this, new MaskEventArgs((int)PageMan.SelectList[0]));
                        }
                        else
                        {
                            SelectMask(this, new MaskEventArgs(-1));
                        }
                    }
                }
                else if (m_mode == ModeType.VIEW)
                {
                }
            }
            else // Move
            {
                // Drag branch: the pointer moved at least DRAG_DIST on some axis, so the operation
                // chosen in OnMouseDown is committed.
                Point currPnt = new Point(e.X, e.Y);

                // Signed drag offset, measured the same way as the preview in OnMouseMove, so the
                // commit matches what was shown.
                int moveX = currPnt.X - m_lastMousePt.X;
                int moveY = currPnt.Y - m_lastMousePt.Y;

                Rectangle endRct = Rectangle.Empty;
                if (m_mode == ModeType.EDIT)
                {
                    if (m_Operation == OperationType.SELECT)
                    {
                        // Rubber-band select: without Shift the band replaces the selection, with
                        // Shift it adds to it.
                        if (Control.ModifierKeys != Keys.Shift)
                        {
                            PageMan.SelectClear();
                        }

                        // Masks whose ids GetHitArea returns for the band; ids with no mask are
                        // skipped.
                        ExCollection selectArray = PageMan.GetHitArea(m_lastMousePt, currPnt);
                        for (int i = 0; i < selectArray.Count; i++)
                        {
                            int maskID = (int)selectArray[i];
                            BaseMask tmpMask = PageMan.GetMask(maskID);
                            if (tmpMask == null)
                                continue;

                            PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.SELECT);
                        }


                        // Selection event generated(Once per mouse click)
                        Refresh();
                        if (PageMan.SelectList.Count > 0)
                        {
                            SelectMask(this, new MaskEventArgs((int)PageMan.SelectList[0]));
                        }
                        // Recomputes the selection's bounding range, which handles, menus and the
                        // panel read, before notifying the owner.
                        PageMan.CalcSelectRange();
                        EventRenewPanelControl(this, EventArgs.Empty);
                        Refresh();
                    }
                    else if (m_Operation == OperationType.DIRECT_SELECT)
                    {
                        // Setting to select anchor
                        List<DirectSelectPoint> selectArray = PageMan.GetHitAnchor(m_lastMousePt, currPnt);
                        if (selectArray.Count > 0)
                        {
                            if (Control.ModifierKeys != Keys.Shift)
                            {
                                PageMan.SelectClear();
                            }
                            foreach (DirectSelectPoint d in selectArray)
                            {
                                if (!PageMan.IsSelectPoint(d.maskID, d.pointIndex))
                                {
                                    BaseMask tmpMask = PageMan.GetMask(d.maskID);
                                    // A missing mask stops the whole band selection, skipping the
                                    // repaint and events below.
                                    if (tmpMask == null)
                                        return;

                                    if (tmpMask.DrawType == BaseMask.DrawTypeDef.POLYGON)
                                    {
                                        if (!PageMan.IsSelect(tmpMask))
                                        {
                                            PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                        }
                                        PageMan.SelectPointAdd(d.maskID, d.pointIndex);
                                    }
                                    else if (tmpMask.DrawType == BaseMask.DrawTypeDef.BEZIE
                                        && d.pointIndex % 3 == 0)
                                    {
                                        if (!PageMan.IsSelect(tmpMask))
                                        {
                                            PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                        }

                                        BezieCurveMask tmpBezieMask = (BezieCurveMask)tmpMask.Clone();
                                        List<int> indexes = tmpBezieMask.GetPointIndexs(d.pointIndex);
                                        foreach (int index in indexes)
                                        {
                                            PageMan.SelectPointAdd(d.maskID, index);
                                        }

                                    }
                                }
                                else
                                {
                                    BaseMask tmpMask = PageMan.GetMask(d.maskID);
                                    if (tmpMask == null)
                                        return;

                                    if (tmpMask.DrawType == BaseMask.DrawTypeDef.POLYGON)
                                    {
                                        if (!PageMan.IsSelect(tmpMask))
                                        {
                                            PageMan.SelectAdd(tmpMask, BaseMask.StatusDef.DIRECT_SELECT);
                                        }
                                        PageMan.SelectDelPoint(d.maskID, d.pointIndex);
                                        // A mask left with no selected point is removed from the
                                        // mask selection.
                                        if (!PageMan.IsSelectPoint(tmpMask.ID, -1))
                                        {
                                            PageMan.SelectDel(tmpMask);
                                        }
                                    }
                                    else if (tmpMask.DrawType == BaseMask.DrawTypeDef.BEZIE
                                        && d.pointIndex % 3 == 0)
                                    {
                                        BezieCurveMask tmpBezieMask = (BezieCurveMask)tmpMask.Clone();
                                        List<int> indexes = tmpBezieMask.GetPointIndexs(d.pointIndex);
                                        foreach (int index in indexes)
                                        {
                                            PageMan.SelectDelPoint(d.maskID, index);
                                        }
                                        if (!PageMan.IsSelectPoint(tmpMask.ID, -1))
                                        {
                                            PageMan.SelectDel(tmpMask);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty band clears the selection unless Shift is held.
                            if (Control.ModifierKeys != Keys.Shift)
                            {
                                PageMan.SelectClear();
                            }
                        }

                        Refresh();
                        if (PageMan.SelectList.Count > 0)
                        {
                            SelectMask(this, new MaskEventArgs((int)PageMan.SelectList[0]));
                        }
                        else
                        {
                            SelectMask(this, new MaskEventArgs(-1));
                        }

                        PageMan.CalcSelectRange();
                        EventRenewPanelControl(this, EventArgs.Empty);
                        Refresh();
                    }
                    else if (m_Operation == OperationType.POLYGON_ADD)
                    {
                    }
                    else if (m_Operation == OperationType.SQUARE_ADD)
                    {
                        // Rectangle from the press point to the release point, added without a
                        // code.
                        int oldMaskCount = PageMan.MaskCount();

                        PolygonMask tmpMask = CreateSquareMask(m_lastMousePt, currPnt, PageMan.ViewRatio);
                        if (tmpMask != null)
                        {
                            AddMask(tmpMask, -1, -1);
                            Refresh();

                            if (oldMaskCount != PageMan.MaskCount())
                            {
                                EventChangeMaskCount(this, EventArgs.Empty);
                            }
                        }
                    }
                    else if (m_Operation == OperationType.ELLIPSE_ADD)
                    {
                        // Ellipse inscribed in the press-to-release rectangle, added without a
                        // code.
                        int oldMaskCount = PageMan.MaskCount();

                        EllipseMask tmpMask = CreateEllipsMask(m_lastMousePt, currPnt, PageMan.ViewRatio);
                        if (tmpMask != null)
                        {
                            AddMask(tmpMask, -1, -1);
                            Refresh();

                            if (oldMaskCount != PageMan.MaskCount())
                            {
                                EventChangeMaskCount(this, EventArgs.Empty);
                            }
                        }
                    }
                    else if (m_Operation == OperationType.PEN_ADD)
                    {
                        // Clickpoint's value setting
                        // typical Curve's control points are three points
                        m_clickPnts.Add(new Point(m_lastMousePt.X - moveX, m_lastMousePt.Y - moveY));
                        m_clickPnts.Add(m_lastMousePt);
                        m_clickPnts.Add(new Point(m_lastMousePt.X + moveX, m_lastMousePt.Y + moveY));
                    }
                    else if (m_Operation == OperationType.CURVETURE_ADD)
                    {
                    }
                    else if (m_Operation == OperationType.SCALE_1)
                    {
                        // Top-left handle commit, using the same rectangle as the preview. Locked
                        // masks keep their size.
                        endRct = new Rectangle();
                        endRct.X = currPnt.X;
                        endRct.Y = currPnt.Y;
                        endRct.Width = PageMan.SelectRange.X - currPnt.X + PageMan.SelectRange.Width;
                        endRct.Height = PageMan.SelectRange.Y - currPnt.Y + PageMan.SelectRange.Height;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 5);
                            }

                            // The new bounds produce new handles for the next press.
                            PageMan.CalcSelectRange();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        // Returns to SELECT even when the scale was rejected because of a
                        // non-positive factor.
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.SCALE_2)
                    {
                        // Top-edge commit; the fixed edge is the bottom (base 6).
                        endRct = new Rectangle();
                        endRct.X = PageMan.SelectRange.X;
                        endRct.Y = currPnt.Y;
                        endRct.Width = PageMan.SelectRange.Width;
                        endRct.Height = PageMan.SelectRange.Y - currPnt.Y + PageMan.SelectRange.Height;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 6);
                            }

                            PageMan.CalcSelectRange();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        m_Operation = OperationType.SELECT;

                    }
                    else if (m_Operation == OperationType.SCALE_3)
                    {
                        // Top-right commit; the fixed corner is the bottom-left (base 7).
                        endRct = new Rectangle();
                        endRct.X = PageMan.SelectRange.X;
                        endRct.Y = currPnt.Y;
                        endRct.Width = currPnt.X - PageMan.SelectRange.Right + PageMan.SelectRange.Width;
                        endRct.Height = PageMan.SelectRange.Top - currPnt.Y + PageMan.SelectRange.Height;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 7);
                            }

                            PageMan.CalcSelectRange();
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.SCALE_4)
                    {
                        // Right-edge commit; the fixed edge is the left (base 8).
                        endRct = new Rectangle();
                        endRct.X = PageMan.SelectRange.X;
                        endRct.Y = PageMan.SelectRange.Y;
                        endRct.Width = currPnt.X - PageMan.SelectRange.Right + PageMan.SelectRange.Width;
                        endRct.Height = PageMan.SelectRange.Height;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 8);
                            }

                            PageMan.CalcSelectRange();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.SCALE_5)
                    {
                        // Bottom-right commit; the fixed corner is the top-left (base 1).
                        endRct = new Rectangle();
                        endRct.X = PageMan.SelectRange.X;
                        endRct.Y = PageMan.SelectRange.Y;
                        endRct.Width = currPnt.X - PageMan.SelectRange.X;
                        endRct.Height = currPnt.Y - PageMan.SelectRange.Y;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 1);
                            }

                            PageMan.CalcSelectRange();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.SCALE_6)
                    {
                        // Bottom-edge commit; the fixed edge is the top (base 2).
                        endRct = new Rectangle();
                        endRct.X = PageMan.SelectRange.X;
                        endRct.Y = PageMan.SelectRange.Y;
                        endRct.Width = PageMan.SelectRange.Width;
                        endRct.Height = currPnt.Y - PageMan.SelectRange.Bottom + PageMan.SelectRange.Height;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 2);
                            }

                            PageMan.CalcSelectRange();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.SCALE_7)
                    {
                        // Bottom-left commit; the fixed corner is the top-right (base 3).
                        endRct = new Rectangle();
                        endRct.X = currPnt.X;
                        endRct.Y = PageMan.SelectRange.Y;
                        endRct.Width = PageMan.SelectRange.Left - currPnt.X + PageMan.SelectRange.Width;
                        endRct.Height = currPnt.Y - PageMan.SelectRange.Bottom + PageMan.SelectRange.Height;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 3);
                            }

                            PageMan.CalcSelectRange();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.SCALE_8)
                    {
                        // Left-edge commit; the fixed edge is the right (base 4).
                        endRct = new Rectangle();
                        endRct.X = currPnt.X;
                        endRct.Y = PageMan.SelectRange.Y;
                        endRct.Width = PageMan.SelectRange.Left - currPnt.X + PageMan.SelectRange.Width;
                        endRct.Height = PageMan.SelectRange.Height;
                        SizeF scale = Common.CalcScale(PageMan.SelectRange, endRct);
                        if (scale.Width > 0 && scale.Height > 0)
                        {
                            for (int i = 0; i < PageMan.SelectList.Count; i++)
                            {
                                int maskID = (int)PageMan.SelectList[i];
                                if (!PageMan.IsLockMask(maskID))
                                    PageMan.MaskScale(maskID, scale, 4);
                            }

                            PageMan.CalcSelectRange();
                            m_Operation = OperationType.SELECT;
                            EventRenewPanelControl(this, EventArgs.Empty);
                            Refresh();
                        }
                        m_Operation = OperationType.SELECT;

                    }
                    else if (m_Operation == OperationType.MOVE)
                    {
                        // Moves every unlocked selected mask by the drag offset. Locked masks stay
                        // but remain selected.
                        for (int i = 0; i < PageMan.SelectList.Count; i++)
                        {
                            int maskID = (int)PageMan.SelectList[i];
                            if (!PageMan.IsLockMask(maskID))
                                PageMan.MaskMove(maskID, new Point(moveX, moveY));
                        }
                        // Clears any scale state on the page so it is not reapplied with the new
                        // positions.
                        PageMan.ScaleSize = Size.Empty;
                        PageMan.CalcSelectRange();
                        m_Operation = OperationType.SELECT;
                        EventRenewPanelControl(this, EventArgs.Empty);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.DIRECT_MOVE)
                    {
                        // Special processing of bezie curve masks's Handle Move
                        BaseMask tmpMask = null;
                        // Bezier handle moves are special-cased before the generic point move. The
                        // first selected point decides which mask is examined.
                        if (PageMan.DirectSelectPointList.Count >= 1)
                        {
                            tmpMask = PageMan.GetMask(PageMan.DirectSelectPointList[0].maskID);
                            if (tmpMask != null && tmpMask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                            {
                                BezieCurveMask tmpBezieMask = (BezieCurveMask)tmpMask.Clone();
                                // Bezie Curve mask's handle move
                                // * Move Lock mask inspection
                                if (PageMan.DirectSelectPointList.Count == 2)
                                {
                                    // -- A: Pair Mask handle move
                                    if (PageMan.DirectSelectPointList[0].maskID == tmpMask.ID
                                        && PageMan.DirectSelectPointList[1].maskID == tmpMask.ID
                                        && tmpBezieMask.IsPairHandles(PageMan.DirectSelectPointList[0].pointIndex, PageMan.DirectSelectPointList[1].pointIndex)
                                        )
                                    {
                                        if (!PageMan.IsLockMask(PageMan.DirectSelectPointList[0].maskID))
                                        {
                                            PageMan.SelectingPointsMove(PageMan.DirectSelectPointList[0].maskID, PageMan.DirectSelectPointList[0].pointIndex,
                                                new Point(moveX, moveY));
                                            PageMan.SelectingPointsMove(PageMan.DirectSelectPointList[1].maskID, PageMan.DirectSelectPointList[1].pointIndex,
                                                new Point(moveX * -1, moveY * -1));
                                            // int.MinValue marks that the handles were already
                                            // moved. It skips the generic loop and triggers the
                                            // selection reset below; a real pixel difference does
                                            // not reach this value.
                                            moveX = int.MinValue;
                                        }
                                    }
                                }
                                else if (PageMan.DirectSelectPointList.Count == 1)
                                {
                                    // -- B: Single Handle move
                                    if (PageMan.DirectSelectPointList[0].maskID == tmpMask.ID
                                        && PageMan.DirectSelectPointList[0].pointIndex % 3 != 0)
                                    {
                                        if (!PageMan.IsLockMask(PageMan.DirectSelectPointList[0].maskID))
                                        {
                                            // Moving
                                            PageMan.SelectingPointsMove(PageMan.DirectSelectPointList[0].maskID, PageMan.DirectSelectPointList[0].pointIndex,
                                                new Point(moveX, moveY));
                                            moveX = int.MinValue;
                                        }
                                    }
                                }
                            }
                        }

                        // Generic move: every selected point on an unlocked mask shifts by the
                        // drag. This covers polygon points, anchor groups and handles on locked
                        // masks, which the lock check then skips.
                        if (moveX != int.MinValue)
                        {
                            // Move selecting points except BEZIE's handles
                            foreach (DirectSelectPoint selectPoint in PageMan.DirectSelectPointList)
                            {
                                if (!PageMan.IsLockMask(selectPoint.maskID))
                                    PageMan.SelectingPointsMove(selectPoint.maskID, selectPoint.pointIndex,
                                        new Point(moveX, moveY));
                            }
                        }

                        Refresh();

                        PageMan.ScaleSize = Size.Empty;
                        PageMan.CalcSelectRange();
                        EventRenewPanelControl(this, EventArgs.Empty);

                        // After a handle move, the selection is reset to the anchor group, so the
                        // next drag moves the anchor and handles together.
                        if (moveX == int.MinValue && tmpMask != null)
                        {
                            // Resets selecting point to handles after moving MODE_HANDLE_AUTOSELECT
                            ResetAnchorSelectingAfterMoveHandle(tmpMask.ID);
                        }

                        Refresh();

                        // Point editing continues in DIRECT_SELECT.
                        m_Operation = OperationType.DIRECT_SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_1)
                    {
                        // Top-left rough resize, using the preview rectangle. While LockRoughImage
                        // is set the image keeps its bound.
                        endRct.X = currPnt.X;
                        endRct.Y = currPnt.Y;
                        endRct.Width = PageMan.RoughBound.X - currPnt.X + PageMan.RoughBound.Width;
                        endRct.Height = PageMan.RoughBound.Y - currPnt.Y + PageMan.RoughBound.Height;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        // The rough selection is re-synced to the bound (changed or not) so its
                        // handles match the image.
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_2)
                    {
                        // Top-edge rough resize; the bottom stays fixed.
                        endRct.X = PageMan.RoughBound.X;
                        endRct.Y = currPnt.Y;
                        endRct.Width = PageMan.RoughBound.Width;
                        endRct.Height = PageMan.RoughBound.Y - currPnt.Y + PageMan.RoughBound.Height;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_3)
                    {
                        // Top-right rough resize; the left and bottom stay fixed.
                        endRct.X = PageMan.RoughBound.X;
                        endRct.Y = currPnt.Y;
                        endRct.Width = currPnt.X - PageMan.RoughBound.Right + PageMan.RoughBound.Width;
                        endRct.Height = PageMan.RoughBound.Y - currPnt.Y + PageMan.RoughBound.Height;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_4)
                    {
                        // Right-edge rough resize; only the width changes.
                        endRct.X = PageMan.RoughBound.X;
                        endRct.Y = PageMan.RoughBound.Y;
                        endRct.Width = currPnt.X - PageMan.RoughBound.Right + PageMan.RoughBound.Width;
                        endRct.Height = PageMan.RoughBound.Height;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_5)
                    {
                        // Bottom-right rough resize; the top-left stays fixed.
                        endRct.X = PageMan.RoughBound.X;
                        endRct.Y = PageMan.RoughBound.Y;
                        endRct.Width = currPnt.X - PageMan.RoughBound.X;
                        endRct.Height = currPnt.Y - PageMan.RoughBound.Y;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_6)
                    {
                        // Bottom-edge rough resize; only the height changes.
                        endRct.X = PageMan.RoughBound.X;
                        endRct.Y = PageMan.RoughBound.Y;
                        endRct.Width = PageMan.RoughBound.Width;
                        endRct.Height = currPnt.Y - PageMan.RoughBound.Bottom + PageMan.RoughBound.Height;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;

                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_7)
                    {
                        // Bottom-left rough resize; the right and top stay fixed.
                        endRct.X = currPnt.X;
                        endRct.Y = PageMan.RoughBound.Y;
                        endRct.Width = PageMan.RoughBound.X - currPnt.X + PageMan.RoughBound.Width;
                        endRct.Height = currPnt.Y - PageMan.RoughBound.Bottom + PageMan.RoughBound.Height;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;
                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_SCALE_8)
                    {
                        // Left-edge rough resize; the right edge stays fixed.
                        endRct.X = currPnt.X;
                        endRct.Y = PageMan.RoughBound.Y;
                        endRct.Width = PageMan.RoughBound.X - currPnt.X + PageMan.RoughBound.Width;
                        endRct.Height = PageMan.RoughBound.Height;
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughResize(endRct);
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                    else if (m_Operation == OperationType.ROUGH_MOVE)
                    {
                        // Moves the rough image by the drag offset unless it is locked.
                        if (!PageMan.LockRoughImage)
                        {
                            PageMan.RoughMove(new Point(moveX, moveY));
                            DynamicMan.RangeRough = Rectangle.Empty;
                            DynamicMan.MoveOffsetRough = Point.Empty;

                        }
                        PageMan.SetSelectRough(PageMan.RoughBound);
                        Refresh();
                        m_Operation = OperationType.SELECT;
                    }
                }
                else if (m_mode == ModeType.VIEW)
                {
                }
            }
        }
        /// <summary>
        /// If mouse capture is lost mid-drag (for example to another window), the drag flag is
        /// dropped so later pointer motion is treated as hover, not as a drag of the old operation.
        /// </summary>
        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            base.OnMouseCaptureChanged(e);
            if (m_mouseDrag && !this.Capture)
            {
                m_mouseDrag = false;
            }
        }
        /// <summary>
        /// Picks the menu file for the current language: Language 0 uses the English file and any
        /// other value the Japanese file, both in the same Personal-folder directory.
        /// </summary>
        private void SetMenuFile()
        {
            // Gets file by language setting
            if (Program.G_appSetting.Language == 0)
            {
                m_menuPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Sylalix Inc\PeltaTec\" + MENU_INI_EN;
            }
            else
            {
                m_menuPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Sylalix Inc\PeltaTec\" + MENU_INI_JP;
            }
        }
        /// <summary>
        /// Fills iniCol with the string form of each entry's Data in the given section, in section
        /// order. Returns false when the file is missing or anything throws.
        /// </summary>
        private bool ReadMenuIni(ref ExCollection iniCol, string section)
        {
            try
            {
                SetMenuFile();
                // A missing file returns before iniCol is cleared, so the caller's collection is
                // left unchanged.
                if (!File.Exists(m_menuPath))
                {
                    return false;
                }

                IniData ini = new IniData();
                ini.Init(m_menuPath);
                iniCol.Clear();

                ExCollection tmpCol = ini.GetSection(section);
                for (int i = 0; i < tmpCol.Count; i++)
                {
                    object oldObj = ((IniDataItem)tmpCol[i]).Data;
                    // Each entry is kept as a string; MakeMenu casts it back to string and parses
                    // it.
                    iniCol.Add(oldObj.ToString());
                }
                tmpCol.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// context menu's Item making 
        /// </summary>
        /// <param name="section">Item name</param>
        /// <param name="cms">ContextMenu that wants to put in</param>
        /// <param name="col">Item number wanted put in</param>
        /// <returns>Success & Failure</returns>
        private bool MakeMenu(string section, ref ContextMenuStrip cms, ExCollection col)
        {
            try
            {
                cms.ShowImageMargin = false;
                for (int i = 0; i < col.Count; i++)
                {
                    // Every entry starts again at the top level of the strip.
                    ToolStripItemCollection tscol = cms.Items;
                    string[] strs = ((string)col[i]).Split('>');
                    foreach (string str in strs)
                    {
                        string[] strs2 = str.Split(',');
                        // A segment that does not split into exactly two parts is skipped without
                        // changing the current level.
                        if (strs2.Length == 2)
                        {
                            string op = strs2[0].Trim();
                            string text = strs2[1].Trim();

                            // The text "Separator" adds a separator at the current level; its op
                            // part is ignored.
                            if (text.Equals("Separator"))
                            {
                                ToolStripSeparator separ = new ToolStripSeparator();
                                tscol.Add(separ);

                                continue;
                            }

                            bool flg = false;
                            // Matching is by displayed text, so two items with the same text at
                            // one level merge into one.
                            foreach (object item in tscol)
                            {
                                if (((ToolStripItem)item).Text.Equals(text))
                                {
                                    flg = true;
                                    // Descends into the existing item's submenu for the next
                                    // segment of the path.
                                    tscol = ((ToolStripMenuItem)(item)).DropDownItems;
                                    break;
                                }
                            }

                            if (!flg)
                            {
                                // Maken
                                ToolStripMenuItem tmi = new ToolStripMenuItem(text);
                                // MenuItem_Click dispatches on this Tag string.
                                tmi.Tag = op;
                                // Items with an empty op get no click handler and serve only as
                                // submenu parents.
                                if (op.Length > 0) tmi.Click += new System.EventHandler(MenuItem_Click);

                                // Counter for the align and convert checks, starting at 0 for each
                                // new item.
                                int cnt = 0;
                                // Mask menu enabling depends on how many masks are selected and on
                                // the current operation.
                                if (section == MN_EDIT_MASK)
                                {
                                    // Mask edit menu enable setting
                                    if (PageMan.SelectList.Count <= 0)
                                    {
                                        if (op == MN_MASK_PROPERTY)
                                            tmi.Enabled = true;
                                        else
                                            tmi.Enabled = false;
                                    }
                                    else if (PageMan.SelectList.Count == 1)
                                    {
                                        if (op == MN_MASK_PROPERTY)
                                            tmi.Enabled = true;
                                        else if (m_Operation == OperationType.SELECT)
                                        {
                                            switch (op)
                                            {
                                                case (MN_MASK_PASTE):
                                                    if (m_clipObject == null)
                                                    {
                                                        tmi.Enabled = false;
                                                    }
                                                    else
                                                    {
                                                        tmi.Enabled = true;
                                                    }
                                                    break;
                                                case (MN_MASK_ALIGNDIST):
                                                    tmi.Enabled = false;
                                                    break;
                                                case (MN_MASK_CONVERT_POLYGON):
                                                    int maskID = (int)PageMan.SelectList[0];
                                                    if (!PageMan.IsLockMask(maskID))
                                                    {
                                                        BaseMask mask = PageMan.GetMask(maskID);
                                                        if (mask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                                                        {
                                                            tmi.Enabled = true;
                                                        }
                                                        else
                                                        {
                                                            tmi.Enabled = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        tmi.Enabled = false;
                                                    }
                                                    break;
                                                default:
                                                    tmi.Enabled = true;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            if (op == MN_MASK_PROPERTY)
                                                tmi.Enabled = true;
                                            else
                                                tmi.Enabled = false;
                                        }

                                    }
                                    else
                                    {
                                        if (op == MN_MASK_PROPERTY)
                                            tmi.Enabled = true;
                                        else if (m_Operation == OperationType.SELECT)
                                        {
                                            switch (op)
                                            {
                                                case (MN_MASK_PASTE):
                                                    if (m_clipObject == null)
                                                    {
                                                        tmi.Enabled = false;
                                                    }
                                                    else
                                                    {
                                                        tmi.Enabled = true;
                                                    }
                                                    break;
                                                // Align/distribute is enabled when more than one
                                                // selected mask is unlocked.
                                                case (MN_MASK_ALIGNDIST):

                                                    for (int k = 0; k < PageMan.SelectList.Count; k++)
                                                    {
                                                        int maskID = (int)PageMan.SelectList[k];
                                                        if (!PageMan.IsLockMask(maskID))
                                                            cnt++;
                                                    }
                                                    if (cnt > 1)
                                                        tmi.Enabled = true;
                                                    else
                                                        tmi.Enabled = false;

                                                    break;
                                                // Convert to polygon is enabled when at least one
                                                // selected, unlocked mask is a Bezier curve.
                                                case (MN_MASK_CONVERT_POLYGON):
                                                    for (int k = 0; k < PageMan.SelectList.Count; k++)
                                                    {
                                                        int maskID = (int)PageMan.SelectList[k];
                                                        if (!PageMan.IsLockMask(maskID))
                                                        {
                                                            BaseMask mask = PageMan.GetMask(maskID);
                                                            if (mask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                                                            {
                                                                cnt++;
                                                            }
                                                        }
                                                    }
                                                    if (cnt >= 1)
                                                        tmi.Enabled = true;
                                                    else
                                                        tmi.Enabled = false;

                                                    break;
                                                default:
                                                    tmi.Enabled = true;
                                                    break;
                                            }

                                        }
                                        else
                                        {
                                            if (op == MN_MASK_PROPERTY)
                                                tmi.Enabled = true;
                                            else
                                                tmi.Enabled = false;
                                        }
                                    }
                                }
                                else if (section == MN_EDIT_ROUGH) // Rough edit menu eanble setting
                                {
                                    // Every rough image item is always enabled.
                                    tmi.Enabled = true;
                                }
                                else
                                {
                                    // Any other section name stops the build and reports failure.
                                    return false;
                                }

                                ((ToolStripDropDownMenu)tmi.DropDown).ShowImageMargin = false;
                                // The new item is added at the current level and becomes the level
                                // for the rest of the path.
                                tscol.Add(tmi);
                                tscol = tmi.DropDownItems;
                            }
                        }
                    }
                }

                if (cms.Items.Count > 0)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// About menu out put
        /// </summary>
        /// <returns>Success & Failure</returns>
        private bool DisplayMenu(string section)
        {
            ExCollection iniCol = new ExCollection();

            if (!ReadMenuIni(ref iniCol, section))
                return false;

            ContextMenuStrip tmp_popMenu = new ContextMenuStrip();
            if (!MakeMenu(section, ref tmp_popMenu, iniCol))
                return false;

            m_popMenu = tmp_popMenu;
            // MousePosition is in screen coordinates, which is what this Show overload takes.
            m_popMenu.Show(MousePosition.X, MousePosition.Y);

            return true;
        }
        /// <summary>
        /// Operation event when pushing item which is placed right button 
        /// </summary>
        /// <param name="sender">Event generation source</param>
        /// <param name="e">EvenrArgs</param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // DIRECT_SELECT menus show only Property enabled, and that is dropped here as well.
            if (m_Operation != OperationType.SELECT)
                return;

            // zMin and zMax receive the z-order bounds of the selection from GetZMinMax_Select for
            // the layer-order commands.
            int zMin = 0;
            int zMax = 0;
            int[] MaskZOrders = null;
            // MessageBox Def
            DialogResult dlgRet = DialogResult.No;

            // Other UI func calling define
            _MoveTool moveToolDlg = null;
            _ScaleTool scaleToolDlg = null;

            // Spline convert mode(Polygon, PolygonMask)
            bool variableCurveMode = false;

            int maskID = -1;

            #region Get menu's operation parameter in 
            // Dispatches on the Tag set by MakeMenu; an unknown tag reaches the default case and
            // does nothing.
            switch (((ToolStripMenuItem)sender).Tag.ToString())
            {
                #region Mask use operation menu

                case (MN_MASK_DELETE):
                    // Deletes only after a Yes answer; No and Cancel both leave the masks.
                    dlgRet = Program.G_appSetting.Msg_YesNoCancel("", PeltaTec.Properties.Resources.MSG_DELETE);
                    if (dlgRet != DialogResult.Yes)
                        break;
                    DeleteSelectingMasks();
                    break;
                case (MN_MASK_MOVE):
                    moveToolDlg = new _MoveTool(Program.G_appSetting.MaskingUnit);
                    moveToolDlg.StartPosition = FormStartPosition.CenterParent;
                    if (moveToolDlg.ShowDialog(this) != DialogResult.OK)
                        break;
                    float tmpOffx = moveToolDlg.OffX;
                    // The dialog's Y offset is negated, so a positive OffY moves masks up on
                    // screen.
                    float tmpOffy = moveToolDlg.OffY * -1.0f;

                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        maskID = (int)PageMan.SelectList[i];
                        if (!PageMan.IsLockMask(maskID))
                        {
                            // In unit 0 the offsets are truncated to whole pixels; other units go
                            // through the float overload unchanged.
                            if (Program.G_appSetting.MaskingUnit == 0)
                            {
                                PageMan.MaskMove(maskID, new Point((int)tmpOffx, (int)tmpOffy));
                            }
                            else
                            {
                                PageMan.MaskMove(maskID, tmpOffx, tmpOffy);
                            }
                        }
                    }
                    PageMan.ScaleSize = Size.Empty;
                    PageMan.CalcSelectRange();
                    m_Operation = OperationType.SELECT;
                    EventRenewPanelControl(this, EventArgs.Empty);
                    Refresh();
                    m_Operation = OperationType.SELECT;
                    break;
                case (MN_MASK_SCALE):
                    scaleToolDlg = new _ScaleTool();
                    scaleToolDlg.StartPosition = FormStartPosition.CenterParent;
                    if (scaleToolDlg.ShowDialog(this) != DialogResult.OK)
                        break;

                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        maskID = (int)PageMan.SelectList[i];
                        if (!PageMan.IsLockMask(maskID))
                        {
                            // Applies the dialog's scale factors with base 1, so each mask keeps
                            // its top-left corner.
                            PageMan.MaskScale(maskID, scaleToolDlg.ScaleValue, 1);
                        }
                    }
                    PageMan.ScaleSize = Size.Empty;
                    PageMan.CalcSelectRange();
                    m_Operation = OperationType.SELECT;
                    EventRenewPanelControl(this, EventArgs.Empty);
                    Refresh();
                    m_Operation = OperationType.SELECT;
                    break;
                // Bring to front: the selected masks take the top z slots. The array is walked
                // from its end, so the last entry gets MaskCount-1. For example, with 10 masks and
                // two selected, the last entry goes to 9 and the first to 8.
                case (MN_MASK_MOSTFRONT):
                    PageMan.GetZMinMax_Select(ref zMin, ref zMax);
                    zMax = PageMan.MaskCount() - 1;
                    PageMan.GetSelectZOrders(ref MaskZOrders);
                    if (MaskZOrders == null || zMax >= PageMan.MaskCount())
                        break;
                    for (int i = MaskZOrders.Length - 1; i >= 0; i--)
                    {
                        PageMan.MaskChange(MaskZOrders[i], zMax);
                        zMax--;
                    }
                    // Rebuilds the page's mask order from the new z values.
                    PageMan.MaskZOrderToArray();
                    break;
                // Bring forward one step: zMax becomes one above the selection's top. For example,
                // a selection at 3..4 gives zMax 5, so the entries go to 5 and 4. When the
                // selection already holds the top slot, zMax equals MaskCount and nothing changes.
                case (MN_MASK_FRONT):
                    PageMan.GetZMinMax_Select(ref zMin, ref zMax);
                    zMax++;
                    MaskZOrders = null;
                    PageMan.GetSelectZOrders(ref MaskZOrders);
                    if (MaskZOrders == null || zMax >= PageMan.MaskCount())
                        break;
                    for (int i = MaskZOrders.Length - 1; i >= 0; i--)
                    {
                        PageMan.MaskChange(MaskZOrders[i], zMax);
                        zMax--;
                    }
                    PageMan.MaskZOrderToArray();
                    break;
                // Send to back: the selected masks take slots 0, 1, 2, and so on, in array order.
                case (MN_MASK_MOSTBACK):
                    PageMan.GetZMinMax_Select(ref zMin, ref zMax);
                    zMin = 0;
                    // Code for Mask edit window
                    if (zMin < 0)
                        return;

                    PageMan.GetSelectZOrders(ref MaskZOrders);
                    if (MaskZOrders == null || zMax >= PageMan.MaskCount())
                        break;
                    for (int i = 0; i < MaskZOrders.Length; i++)
                    {
                        PageMan.MaskChange(MaskZOrders[i], zMin);
                        zMin++;
                    }
                    PageMan.MaskZOrderToArray();
                    break;
                // Send backward one step: the selection starts one below its current lowest slot.
                // A selection already at slot 0 makes zMin negative and the method returns.
                case (MN_MASK_BACK):
                    PageMan.GetZMinMax_Select(ref zMin, ref zMax);
                    zMin--;
                    // Code for Mask edit window
                    if (zMin < 0)
                    {
                        return;
                    }
                    PageMan.GetSelectZOrders(ref MaskZOrders);
                    if (MaskZOrders == null || zMax >= PageMan.MaskCount())
                        break;
                    for (int i = 0; i < MaskZOrders.Length; i++)
                    {
                        PageMan.MaskChange(MaskZOrders[i], zMin);
                        zMin++;
                    }
                    PageMan.MaskZOrderToArray();
                    break;
                case (MN_MASK_CONVERT_POLYGON):
                    // Checks first that at least one selected, unlocked Bezier mask exists;
                    // otherwise the command does nothing.
                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        maskID = (int)PageMan.SelectList[i];
                        if (!PageMan.IsLockMask(maskID))
                        {
                            BaseMask mask = PageMan.GetMask(maskID);
                            if (mask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                            {
                                variableCurveMode = true;
                                break;
                            }
                        }
                    }

                    if (!variableCurveMode)
                        break;

                    // The dialog receives this control so it can call back while it is open; its
                    // Smoothness is read after it closes.
                    ConvertCurveToPolygonForm convertForm = new ConvertCurveToPolygonForm(this);
                    if (convertForm.ShowDialog() != DialogResult.OK)
                        variableCurveMode = false;

                    // Clears the polygon-preview flags on the Bezier masks before converting, so
                    // the clones below start from the plain curve.
                    DontDrawConvertedCurve();
                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        maskID = (int)PageMan.SelectList[i];
                        if (!PageMan.IsLockMask(maskID))
                        {
                            BaseMask tmpMask = PageMan.GetMask(maskID);
                            if (tmpMask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                            {
                                BezieCurveMask bezie = (BezieCurveMask)tmpMask.Clone();
                                // On OK, each unlocked Bezier is flattened. A result with more
                                // than two points becomes a polygon carrying over the code type,
                                // dot code, ID, name and z order, and it replaces the curve at its
                                // list position.
                                if (variableCurveMode)
                                {
                                    Point[] pnts = PageMan.ConvertCurveToPolygon(bezie, convertForm.Smoothness);
                                    if (pnts != null && pnts.Count() > 2)
                                    {
                                        PolygonMask polygon = CreatePolygonMask(pnts, PageMan.ViewRatio);
                                        polygon.CodeType = tmpMask.CodeType;
                                        polygon.DotCode = tmpMask.DotCode;
                                        polygon.ID = tmpMask.ID;
                                        polygon.Name = tmpMask.Name;
                                        polygon.ZOrder = tmpMask.ZOrder;
                                        // GetMaskIndex turns the ID into the list position
                                        // MaskUpdate expects; a negative result skips the update.
                                        maskID = PageMan.GetMaskIndex(maskID);
                                        if (maskID >= 0)
                                            PageMan.MaskUpdate(maskID, polygon);
                                    }
                                    else
                                    {
                                        // A flattening with two points or fewer keeps the curve
                                        // and only resets its smoothness.
                                        bezie.ResetSmoothness();
                                        maskID = PageMan.GetMaskIndex(maskID);
                                        if (maskID >= 0)
                                            PageMan.MaskUpdate(maskID, bezie);
                                    }
                                }
                                else
                                {
                                    // On cancel the curves stay Bezier with their smoothness
                                    // reset.
                                    bezie.ResetSmoothness();
                                    maskID = PageMan.GetMaskIndex(maskID);
                                    if (maskID >= 0)
                                        PageMan.MaskUpdate(maskID, bezie);
                                }
                            }
                        }
                    }


                    Refresh();
                    break;
                case (MN_MASK_PROPERTY):
                    // Asks the owner to show the mask's properties; this class does not show them
                    // itself.
                    EventDisplayMaskInfo(this, EventArgs.Empty);
                    break;
                case (MN_MASK_CUT):
                    CutSelectedMask();
                    break;
                case (MN_MASK_COPY):
                    CopySelectedMask();
                    break;
                case (MN_MASK_PASTE):
                    PasteClippedMask();
                    break;
                #endregion
                #region Rough Image use operation menu
                case (MN_ROUGH_MOVE):
                    // Same dialog as the mask move, applied to the rough image's bound.
                    moveToolDlg = new _MoveTool(Program.G_appSetting.MaskingUnit);
                    moveToolDlg.StartPosition = FormStartPosition.CenterParent;
                    if (moveToolDlg.ShowDialog(this) != DialogResult.OK)
                        break;

                    float rtmpOffx = 0;
                    float rtmpOffy = 0;
                    // In unit 0 the offsets are used as pixels; otherwise they go through
                    // Common.mm2pixcel with 72 as the resolution argument. Y is negated in both
                    // cases, so positive values move the image up.
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        rtmpOffx = moveToolDlg.OffX;
                        rtmpOffy = moveToolDlg.OffY * -1.0f;
                    }
                    else
                    {
                        rtmpOffx = (float)Common.mm2pixcel((double)moveToolDlg.OffX, 72);
                        rtmpOffy = (float)Common.mm2pixcel((double)moveToolDlg.OffY, 72) * -1.0f;
                    }

                    PageMan.RoughMove(new Point((int)rtmpOffx, (int)rtmpOffy));
                    DynamicMan.RangeRough = Rectangle.Empty;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    PageMan.SetSelectRough(PageMan.RoughBound);
                    Refresh();
                    m_Operation = OperationType.SELECT;

                    break;
                case (MN_ROUGH_SCALE):
                    scaleToolDlg = new _ScaleTool();
                    scaleToolDlg.StartPosition = FormStartPosition.CenterParent;
                    if (scaleToolDlg.ShowDialog(this) != DialogResult.OK)
                        break;
                    // Multiplies the rough bound's size by the dialog factors and truncates,
                    // keeping the top-left. For example, 200x100 with factors 1.5 and 0.5 becomes
                    // 300x50.
                    Rectangle roughBound = PageMan.RoughBound;

                    int dest_scaledWidth = (int)(roughBound.Width * scaleToolDlg.ScaleValue.Width);
                    int dest_scaledHeight = (int)(roughBound.Height * scaleToolDlg.ScaleValue.Height);

                    roughBound.Width = dest_scaledWidth;
                    roughBound.Height = dest_scaledHeight;
                    PageMan.RoughResize(roughBound);

                    DynamicMan.RangeRough = Rectangle.Empty;
                    DynamicMan.MoveOffsetRough = Point.Empty;
                    PageMan.SetSelectRough(PageMan.RoughBound);
                    Refresh();
                    m_Operation = OperationType.SELECT;
                    break;
                case (MN_ROUGH_DELETE):
                    {
                        // Removes the rough image only after a Yes answer.
                        dlgRet = Program.G_appSetting.Msg_YesNoCancel("", PeltaTec.Properties.Resources.MSG_DELETE);
                        if (dlgRet != DialogResult.Yes)
                            break;
                        PageMan.RoughClear();
                        Refresh();
                    }
                    break;
                #endregion

                #region Align / Distributing objects
                // The align and distribute tags map one-to-one onto AlignDistributionIndex values;
                // the methods decide from the operation whether whole masks or points move.
                case ("MN_ALIGN_HALEFT"): // Horizontal align - left
                    AlignSelectingMasks((int)AlignDistributionIndex.AO_HALEFT);
                    break;
                case ("MN_ALIGN_HACENTER"):  // Horizontal align - center
                    AlignSelectingMasks((int)AlignDistributionIndex.AO_HACENTER);
                    break;
                case ("MN_ALIGN_HARIGHT"): // Horizontal align - right
                    AlignSelectingMasks((int)AlignDistributionIndex.AO_HARIGHT);
                    break;
                case ("MN_ALIGN_VATOP"): // Vertical align - top
                    AlignSelectingMasks((int)AlignDistributionIndex.AO_VATOP);
                    break;
                case ("MN_ALIGN_VACENTER"): // Vertical align - center
                    AlignSelectingMasks((int)AlignDistributionIndex.AO_VACENTER);
                    break;
                case ("MN_ALIGN_VABOTTOM"): // Vertical align - bottom 
                    AlignSelectingMasks((int)AlignDistributionIndex.AO_VABOTTOM);
                    break;
                case ("MN_DISTR_VDTOP"): // Vertical distribute - top
                    DistributeSelectingMasks((int)AlignDistributionIndex.AO_VDTOP);
                    break;
                case ("MN_DISTR_VDCENTER"): // Vertical distribute - center
                    DistributeSelectingMasks((int)AlignDistributionIndex.AO_VDCENTER);
                    break;
                case ("MN_DISTR_VDBOTTOM"): // Vertical distribute -bottom
                    DistributeSelectingMasks((int)AlignDistributionIndex.AO_VDBOTTOM);
                    break;
                case ("MN_DISTR_HDLEFT"): // Horizontal distribute - left
                    DistributeSelectingMasks((int)AlignDistributionIndex.AO_HDLEFT);
                    break;
                case ("MN_DISTR_HDCENTER"): // Horizontal distribute - center
                    DistributeSelectingMasks((int)AlignDistributionIndex.AO_HDCENTER);
                    break;
                case ("MN_DISTR_HDRIGHT"): // Horizontal distribute - right
                    DistributeSelectingMasks((int)AlignDistributionIndex.AO_HDRIGHT);
                    break;
                #endregion
                default:
                    break;
            }
            #endregion

            // Memory release of self-generation class's pointer
            if (moveToolDlg != null)
                moveToolDlg.Dispose();
            if (scaleToolDlg != null)
                scaleToolDlg.Dispose();
        }

        // Generates and gives back polygon mask based on specified point and treatment ratio
        private PolygonMask CreatePolygonMask(Point[] points, double ratio)
        {
            try
            {
                PolygonMask tmpMask = new PolygonMask(points, ratio);
                return tmpMask;
            }
            catch
            {
                return null;
            }
        }
        // Generates and gives back Bezier curve mask based on specified point and treatment ratio
        private BezieCurveMask CreateBezieCurveMask(Point[] points, double ratio)
        {
            // Returns null when the BezieCurveMask constructor throws.
            try
            {
                BezieCurveMask tmpMask = new BezieCurveMask(points, ratio);
                return tmpMask;
            }
            catch
            {
                return null;
            }
        }
        // Generates and gives back Curveture curve mask based on specified point and treatment ratio
        private CurvetureMask CreateCurvetureMask(Point[] points, double ratio)
        {
            // Returns null when the CurvetureMask constructor throws.
            try
            {
                CurvetureMask tmpMask = new CurvetureMask(points, ratio);
                return tmpMask;
            }
            catch
            {
                return null;
            }
        }
        // Generates and gives back square mask based on specified point and treatment ratio
        private PolygonMask CreateSquareMask(Point p1, Point p2, double ratio)
        {
            try
            {
                int left, top, right, bottom;
                right = bottom = top = left = 0;

                // Common.CalcMinMax fills the four edges from the two corners, so the drag can go
                // in any direction.
                Common.CalcMinMax(ref left, ref top, ref right, ref bottom,
                    p1, p2);
                Point[] points = new Point[4];
                for (int i = 0; i < 4; i++)
                    points[i] = new Point();

                // Corner order: top-left, top-right, bottom-right, bottom-left.
                points[0].X = left;
                points[0].Y = top;
                points[1].X = right;
                points[1].Y = top;
                points[2].X = right;
                points[2].Y = bottom;
                points[3].X = left;
                points[3].Y = bottom;

                PolygonMask tmpMask = new PolygonMask(points, ratio);
                return tmpMask;
            }
            catch
            {
                return null;
            }

        }
        // Gives back spiral mask based on specified point and treatment ratio
        private EllipseMask CreateEllipsMask(Point p1, Point p2, double ratio)
        {
            try
            {
                int left, top, right, bottom;
                right = bottom = top = left = 0;

                Common.CalcMinMax(ref left, ref top, ref right, ref bottom,
                    p1, p2);
                // Takes the left/top origin plus the width and height of the box.
                EllipseMask tmpMask = new EllipseMask(left, top,
                    right - left, bottom - top, ratio);

                return tmpMask;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Mode change
        /// </summary>
        /// <param name="md">Mode</param>
        public void ChangeMode(ModeType md)
        {
            m_mode = md;
            if (PageMan != null)
            {
                PageMan.SelectClear();
                Refresh();
                ChangeOperation(OperationType.NONE);
            }
        }
        /// <summary>
        /// Operation change
        /// </summary>
        /// <param name="op">Mode</param>
        /// <returns>Success & Failure</returns>
        public bool ChangeOperation(OperationType op)
        {
            bool ret = false;
            switch (op)
            {
                case (OperationType.NONE):
                // Selection tools are kept as given in EDIT. In any other mode they become SELECT,
                // so VIEW still allows selecting.
                case (OperationType.SELECT):
                case (OperationType.DIRECT_SELECT):
                    if (m_mode == ModeType.EDIT)
                    {
                        m_Operation = op;
                    }
                    else
                    {
                        m_Operation = OperationType.SELECT;
                    }
                    ret = true;
                    Cursor = Cursors.Default;
                    break;
                // Shape tools need EDIT. Otherwise the operation drops to NONE and the call
                // returns false.
                case (OperationType.SQUARE_ADD):
                case (OperationType.ELLIPSE_ADD):
                    if (m_mode == ModeType.EDIT)
                    {
                        m_Operation = op;
                        ret = true;
                        Cursor = Cursors.Cross;
                    }
                    else
                    {
                        m_Operation = OperationType.NONE;
                        ret = false;
                        Cursor = Cursors.Default;
                    }
                    break;
                case (OperationType.POLYGON_ADD):
                case (OperationType.PEN_ADD):
                case (OperationType.CURVETURE_ADD):
                    if (m_mode == ModeType.EDIT)
                    {
                        m_Operation = op;
                        ret = true;
                        // The pen cursor comes from an embedded resource, the same one the hover
                        // code uses.
                        using (MemoryStream stream = new MemoryStream(PeltaTec.Properties.Resources.Pen))
                        {
                            Cursor = new System.Windows.Forms.Cursor(stream);
                        }
                    }
                    else
                    {
                        m_Operation = OperationType.NONE;
                        ret = false;
                        Cursor = Cursors.Default;
                    }
                    break;
                // Other values (MOVE, the SCALE and ROUGH values) leave the operation unchanged
                // and return false, while the cleanup below still runs.
                default:
                    break;
            }

            // Any unfinished polygon, pen or curvature shape is discarded.
            m_clickPnts.Clear();
            DynamicMan.ClearRange();
            ClearDynamicMask();
            DynamicMan.ClearPoint();
            if (PageMan != null)
            {
                PageMan.SelectClear();
                Refresh();
            }
            return ret;
        }
        /// <summary>
        /// By specified dot code's add to mask
        /// </summary>
        /// <param name="mask">Mask</param>
        /// <param name="dotcode">Dot code</param>
        /// <returns>Success & Failure</returns>
        public bool AddMask(BaseMask mask, long dotcode, int codeType)
        {
            try
            {
                // Masks drawn with the mouse pass -1, -1 and always take the plain add.
                if (dotcode >= 0 && codeType >= 0)
                {
                    if (Program.G_appSetting.CopyMaskInheritCode)
                    {
                        PageMan.MaskAdd(mask, dotcode, codeType);
                    }
                    else
                    {
                        PageMan.MaskAdd(mask);
                    }
                }
                else
                {
                    PageMan.MaskAdd(mask);
                }

                // EventMaskAdd fires only when a dot-code key is configured; its handlers receive
                // that key.
                if (Program.G_appSetting.m_dotcodeKey != null
                    && Program.G_appSetting.m_dotcodeKey.Length > 0)
                {
                    EventMaskAdd(this, new DotcodeEventArgs(Program.G_appSetting.m_dotcodeKey));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Adding mask in dynamic objects
        /// </summary>
        /// <param name="mask">Mask</param>
        /// <returns>Success & Failuire</returns>
        public bool AddDynamicMask(BaseMask mask)
        {
            try
            {
                DynamicMan.MaskAdd(mask);
                DynamicMan.SortByZ();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletding dynamics
        /// </summary>
        /// <returns>Success & Failure</returns>
        public bool ClearDynamicMask()
        {
            // Drops all preview masks; the range, rough preview and points are cleared by other
            // DynamicMan calls.
            try
            {
                DynamicMan.MaskClear();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Seting view ratio of svg
        /// </summary>
        /// <param name="ratio">>Ratio</param>
        public void SetViewRatio(double ratio)
        {
            // Both managers get the same ratio, so previews line up with the committed masks.
            PageMan.SetViewRatio(ratio);
            DynamicMan.SetViewRatio(ratio);
        }
        /// <summary>
        /// VID move control
        /// </summary>
        /// <param name="locationX">offset X</param>
        /// <param name="locationY">offset Y</param>
        public void MoveMask(float locationX, float locationY)
        {
            // Read once before the loop, so every mask gets the same offset even if moves change
            // the range.
            Rectangle maskRange = PageMan.SelectRange;
            for (int i = 0; i < PageMan.SelectList.Count; i++)
            {
                int maskID = (int)PageMan.SelectList[i];
                if (!PageMan.IsLockMask(maskID))
                {
                    if (Program.G_appSetting.MaskingUnit == 0)
                    {
                        // Pixel unit: decimal subtraction, truncated to int.
                        PageMan.MaskMove(maskID, new Point((int)((decimal)locationX - maskRange.Left),
                            (int)((decimal)locationY - maskRange.Top)));
                    }
                    else
                    {
                        // Other units: the range edges are converted with Common.pixcel2mm (72 as
                        // the resolution argument) and the float overload is used.
                        PageMan.MaskMove(maskID, (float)((decimal)locationX - (decimal)Common.pixcel2mm((double)maskRange.Left, 72)),
                            (float)((decimal)locationY - (decimal)Common.pixcel2mm((double)maskRange.Top, 72)));
                    }
                }
            }
            PageMan.ScaleSize = Size.Empty;
            PageMan.CalcSelectRange();
            EventRenewPanelControl(this, EventArgs.Empty);
            Refresh();
        }
        /// <summary>
        /// Anchor point move control
        /// </summary>
        /// <param name="locationX">offset X</param>
        /// <param name="locationY">offset Y</param>
        public void MoveAnchorPoint(float locationX, float locationY)
        {
            Rectangle directSelectRange = PageMan.DirectSelectRange;
            if (Program.G_appSetting.MaskingUnit == 0)
            {
                for (int i = 0; i < PageMan.SelectList.Count; i++)
                {
                    int maskID = (int)PageMan.SelectList[i];
                    if (!PageMan.IsLockMask(maskID))
                        PageMan.SelectingPointsMove(maskID, new Point((int)((decimal)locationX - directSelectRange.Left),
                            (int)((decimal)locationY - directSelectRange.Top)));
                }
            }
            else
            {
                for (int i = 0; i < PageMan.SelectList.Count; i++)
                {
                    int maskID = (int)PageMan.SelectList[i];
                    if (!PageMan.IsLockMask(maskID))
                        PageMan.SelectingPointsMove(maskID, (float)((decimal)locationX - (decimal)Common.pixcel2mm((double)directSelectRange.X, 72)),
                            (float)((decimal)locationY - (decimal)Common.pixcel2mm((double)directSelectRange.Y, 72)));
                }
            }
            PageMan.ScaleSize = Size.Empty;
            PageMan.CalcSelectRange();
            EventRenewPanelControl(this, EventArgs.Empty);
            Refresh();
        }
        /// <summary>
        /// Scaling control
        /// </summary>
        /// <param name="scaleW">Scaling x</param>
        /// <param name="scaleH">Scaling y</param>
        public void ScaleMask(float scaleW, float scaleH)
        {
            Rectangle maskRange = PageMan.SelectRange;
            // A zero-width or zero-height range is treated as 1 in the difference below.
            if (maskRange.Width == 0)
                maskRange.Width = 1;
            if (maskRange.Height == 0)
                maskRange.Height = 1;

            for (int i = 0; i < PageMan.SelectList.Count; i++)
            {
                int maskID = (int)PageMan.SelectList[i];
                if (!PageMan.IsLockMask(maskID))
                {
                    float tmpW = scaleW;
                    float tmpH = scaleH;

                    // In unit 1 the targets are converted with Common.mm2pixcel (72 as the
                    // resolution argument) and rounded to whole pixels.
                    if (Program.G_appSetting.MaskingUnit == 1)
                    {
                        tmpW = (float)Common.RoundEx(Common.mm2pixcel(scaleW, 72)
                            , 0);
                        tmpH = (float)Common.RoundEx(Common.mm2pixcel(scaleH, 72)
                            , 0);
                    }

                    SizeF scale = new SizeF(tmpW - maskRange.Width, tmpH - maskRange.Height);
                    BaseMask tmpMask = PageMan.GetMask(maskID);
                    Rectangle tmpMaskRct = tmpMask.Bounds;
                    scale.Width = (float)((decimal)(tmpMaskRct.Width + scale.Width) / tmpMask.Bounds.Width);
                    scale.Height = (float)((decimal)(tmpMaskRct.Height + scale.Height) / tmpMask.Bounds.Height);
                    // Base 1 keeps each mask's top-left corner fixed.
                    PageMan.MaskScale(maskID, scale, 1);
                }
            }
            PageMan.ScaleSize = Size.Empty;
            PageMan.CalcSelectRange();
            EventRenewPanelControl(this, EventArgs.Empty);
            Refresh();
        }
        /// <summary>
        /// Deleting all of masks which are selected
        /// </summary>
        public void DeleteSelectingMasks()
        {
            if (PageMan.SelectList.Count > 0)
            {
                int oldMaskCount = PageMan.MaskCount();

                int maskID = 0;
                for (int i = 0; i < PageMan.SelectList.Count; i++)
                {
                    maskID = (int)PageMan.SelectList[i];
                    if (!PageMan.IsLockMask(maskID))
                    {
                        PageMan.SelectDel(maskID);
                        PageMan.MaskRemove(maskID);
                        // SelectDel removes the entry, so the next mask slides into index i;
                        // stepping back reads it. Locked entries are not removed, so i advances
                        // past them.
                        i--;
                    }
                }
                Refresh();

                if (oldMaskCount != PageMan.MaskCount())
                {
                    EventChangeMaskCount(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Cut control of the selected mask
        /// </summary>
        public void CutSelectedMask()
        {
            if (PageMan.SelectList.Count > 0)
            {
                int maskID = (int)PageMan.SelectList[PageMan.SelectList.Count - 1];
                BaseMask tmpPointingMask = PageMan.GetMask(maskID);
                if (tmpPointingMask == null)
                    return;

                // Copy of mask and may clip
                if (m_clipObject != null)
                {
                    m_clipObject = null;
                }
                // The clip is a clone, so later edits to the page mask do not change it.
                m_clipObject = tmpPointingMask.Clone();
                m_clipDotcode = tmpPointingMask.DotCode;
                m_clipCodeType = tmpPointingMask.CodeType;

                // It's cut out. Deleting the mask
                if (!PageMan.IsLockMask(tmpPointingMask))
                {
                    int oldMaskCount = PageMan.MaskCount();

                    PageMan.SelectDel(tmpPointingMask.ID);
                    PageMan.MaskRemove(tmpPointingMask.ID);
                    Refresh();

                    if (oldMaskCount != PageMan.MaskCount())
                    {
                        EventChangeMaskCount(this, EventArgs.Empty);
                    }
                    // Marks the document as edited only when a mask was really removed.
                    Program.G_appSetting.IsEdit = true;
                }
            }
        }

        /// <summary>
        ///  Copying control of the selected mask
        /// </summary>
        public void CopySelectedMask()
        {
            if (PageMan.SelectList.Count > 0)
            {
                int maskID = (int)PageMan.SelectList[PageMan.SelectList.Count - 1];
                BaseMask tmpPointingMask = PageMan.GetMask(maskID);
                if (tmpPointingMask == null)
                    return;

                // Copying the mask and may clip
                if (m_clipObject != null)
                {
                    m_clipObject = null;
                }
                m_clipObject = tmpPointingMask.Clone();
                m_clipDotcode = tmpPointingMask.DotCode;
                m_clipCodeType = tmpPointingMask.CodeType;
            }
        }

        /// <summary>
        ///  Pasting control of the clipped mask
        /// </summary>
        public void PasteClippedMask()
        {
            if (m_clipObject != null)
            {
                bool flg = false;
                // Matching is on the exact runtime type, so only these five classes are pasted;
                // any other type leaves flg false.
                if (m_clipObject.GetType() == typeof(BaseMask))
                {
                    BaseMask tmpMask = (BaseMask)((BaseMask)m_clipObject).Clone();
                    // The name is cleared so the pasted mask does not share its source's name.
                    tmpMask.Name = "";
                    tmpMask.Move(new Point(PASTE_DIST, PASTE_DIST));
                    // Status NONE keeps the pasted mask from showing as selected or
                    // point-selected.
                    tmpMask.SetStatus(BaseMask.StatusDef.NONE);
                    m_clipObject = tmpMask.Clone();
                    // With code inheritance on, the stored code is refreshed from the clone;
                    // otherwise the code captured at cut or copy time stays.
                    if (Program.G_appSetting.CopyMaskInheritCode)
                    {
                        m_clipDotcode = tmpMask.DotCode;
                        m_clipCodeType = tmpMask.CodeType;
                    }
                    flg = true;
                }
                else if (m_clipObject.GetType() == typeof(PolygonMask))
                {
                    PolygonMask tmpPolygon = (PolygonMask)((PolygonMask)m_clipObject).Clone();
                    tmpPolygon.Name = "";
                    tmpPolygon.Move(new Point(PASTE_DIST, PASTE_DIST));
                    tmpPolygon.SetStatus(BaseMask.StatusDef.NONE);
                    m_clipObject = tmpPolygon.Clone();
                    if (Program.G_appSetting.CopyMaskInheritCode)
                    {
                        m_clipDotcode = tmpPolygon.DotCode;
                        m_clipCodeType = tmpPolygon.CodeType;
                    }
                    flg = true;
                }
                else if (m_clipObject.GetType() == typeof(BezieCurveMask))
                {
                    BezieCurveMask tmpBezie = (BezieCurveMask)((BezieCurveMask)m_clipObject).Clone();
                    tmpBezie.Name = "";
                    tmpBezie.Move(new Point(PASTE_DIST, PASTE_DIST));
                    tmpBezie.SetStatus(BaseMask.StatusDef.NONE);
                    m_clipObject = tmpBezie.Clone();
                    if (Program.G_appSetting.CopyMaskInheritCode)
                    {
                        m_clipDotcode = tmpBezie.DotCode;
                        m_clipCodeType = tmpBezie.CodeType;
                    }
                    flg = true;
                }
                else if (m_clipObject.GetType() == typeof(CurvetureMask))
                {
                    CurvetureMask tmpCurveture = (CurvetureMask)((CurvetureMask)m_clipObject).Clone();
                    tmpCurveture.Name = "";
                    tmpCurveture.Move(new Point(PASTE_DIST, PASTE_DIST));
                    tmpCurveture.SetStatus(BaseMask.StatusDef.NONE);
                    m_clipObject = tmpCurveture.Clone();
                    if (Program.G_appSetting.CopyMaskInheritCode)
                    {
                        m_clipDotcode = tmpCurveture.DotCode;
                        m_clipCodeType = tmpCurveture.CodeType;
                    }
                    flg = true;
                }
                else if (m_clipObject.GetType() == typeof(EllipseMask))
                {
                    EllipseMask tmpEllipse = (EllipseMask)((EllipseMask)m_clipObject).Clone();
                    tmpEllipse.Name = "";
                    tmpEllipse.Move(new Point(PASTE_DIST, PASTE_DIST));
                    tmpEllipse.SetStatus(BaseMask.StatusDef.NONE);
                    m_clipObject = tmpEllipse.Clone();
                    if (Program.G_appSetting.CopyMaskInheritCode)
                    {
                        m_clipDotcode = tmpEllipse.DotCode;
                        m_clipCodeType = tmpEllipse.CodeType;
                    }
                    flg = true;
                }

                if (flg)
                {
                    int oldMaskCount = PageMan.MaskCount();

                    // AddMask keeps the code only when both values are non-negative and
                    // inheritance is on.
                    AddMask((BaseMask)m_clipObject, m_clipDotcode, m_clipCodeType);
                    Refresh();

                    // With code inheritance on, AutoIncrement is turned off while
                    // EventChangeMaskCount runs, so its handlers see it false; the saved value is
                    // restored right after.
                    bool autoIncFlg = Program.G_appSetting.AutoIncrement;
                    if (Program.G_appSetting.CopyMaskInheritCode)
                    {
                        Program.G_appSetting.AutoIncrement = false;
                    }

                    if (oldMaskCount != PageMan.MaskCount())
                    {
                        EventChangeMaskCount(this, EventArgs.Empty);
                    }

                    Program.G_appSetting.AutoIncrement = autoIncFlg;
                    Program.G_appSetting.IsEdit = true;
                }
            }
        }

        /// <summary>
        /// This method is Illustrator'sbutton align action based.
        /// </summary>
        ///  <param name="index">AlignDistributionIndex</param>
        public void AlignSelectingMasks(int index)
        {
            bool isWholeRangieSelectMode = false;
            switch (m_Operation)
            {
                case (OperationType.SELECT):
                case (OperationType.MOVE):
                    isWholeRangieSelectMode = true;
                    break;
                case (OperationType.DIRECT_SELECT):
                case (OperationType.DIRECT_MOVE):
                    isWholeRangieSelectMode = false;
                    break;
                default:
                    return;
            }

            if (isWholeRangieSelectMode)
            {
                if (index == (int)AlignDistributionIndex.AO_HACENTER ||
                    index == (int)AlignDistributionIndex.AO_VACENTER)
                {
                    int criteria_day = 0;

                    if (index == (int)AlignDistributionIndex.AO_HACENTER)
                    {
                        // Center alignment moves each mask so its center matches the range's
                        // center. For example, a range with Left 100 and Width 200 gives 200, and
                        // a mask at X 120 with width 40 moves by 200-120-20 = 60.
                        criteria_day = PageMan.SelectRange.Left + (PageMan.SelectRange.Width / 2);
                    }
                    else
                    {
                        criteria_day = PageMan.SelectRange.Top + (PageMan.SelectRange.Height / 2);
                    }

                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        int maskID = (int)PageMan.SelectList[i];
                        if (!PageMan.IsLockMask(maskID))
                        {
                            BaseMask mask = PageMan.GetMask(maskID);
                            Point offset = new Point(0, 0);
                            if (index == (int)AlignDistributionIndex.AO_HACENTER)
                                offset = new Point(criteria_day - mask.Bounds.X - (mask.Bounds.Width / 2), 0);
                            else
                                offset = new Point(0, criteria_day - mask.Bounds.Y - (mask.Bounds.Height / 2));
                            PageMan.MaskMove(maskID, offset);
                        }

                    }

                }
                else
                {
                    int criteria = 0;

                    // Edge alignment reads one edge of the range; an index not handled here
                    // returns without moving anything.
                    switch (index)
                    {
                        case (int)AlignDistributionIndex.AO_HALEFT:
                            criteria = PageMan.SelectRange.Left;
                            break;
                        case (int)AlignDistributionIndex.AO_VATOP:
                            criteria = PageMan.SelectRange.Top;
                            break;
                        case (int)AlignDistributionIndex.AO_HARIGHT:
                            criteria = PageMan.SelectRange.Right;
                            break;
                        case (int)AlignDistributionIndex.AO_VABOTTOM:
                            criteria = PageMan.SelectRange.Bottom;
                            break;
                        case (int)AlignDistributionIndex.AO_HACENTER:
                        case (int)AlignDistributionIndex.AO_VACENTER:
                        default:
                            return;
                    }

                    for (int i = 0; i < PageMan.SelectList.Count; i++)
                    {
                        int maskID = (int)PageMan.SelectList[i];
                        if (!PageMan.IsLockMask(maskID))
                        {
                            BaseMask mask = PageMan.GetMask(maskID);
                            Point offset = new Point(0, 0);
                            switch (index)
                            {
                                case (int)AlignDistributionIndex.AO_HALEFT:
                                    offset = new Point(criteria - mask.Bounds.X, 0);
                                    break;

                                case (int)AlignDistributionIndex.AO_VATOP:
                                    offset = new Point(0, criteria - mask.Bounds.Y);
                                    break;

                                case (int)AlignDistributionIndex.AO_HARIGHT:
                                    // Right and bottom alignment subtract the mask's size, so the
                                    // mask's far edge meets the range edge.
                                    offset = new Point(criteria - mask.Bounds.X - mask.Bounds.Width, 0);
                                    break;

                                case (int)AlignDistributionIndex.AO_VABOTTOM:
                                    offset = new Point(0, criteria - mask.Bounds.Y - mask.Bounds.Height);
                                    break;

                                default:
                                    return;
                            }
                            PageMan.MaskMove(maskID, offset);
                        }
                    }

                }
            }
            else
            {
                if (index == (int)AlignDistributionIndex.AO_HACENTER ||
                  index == (int)AlignDistributionIndex.AO_VACENTER)
                {
                    int criteria_day = 0;
                    if (index == (int)AlignDistributionIndex.AO_HACENTER)
                    {
                        // In point mode the center line comes from DirectSelectRange and each
                        // point is moved onto it.
                        criteria_day = PageMan.DirectSelectRange.Left + (PageMan.DirectSelectRange.Width / 2);
                    }
                    else
                    {
                        criteria_day = PageMan.DirectSelectRange.Top + (PageMan.DirectSelectRange.Height / 2);
                    }
                    for (int i = 0; i < PageMan.DirectSelectPointList.Count; i++)
                    {
                        DirectSelectPoint tmpDirectSelect = PageMan.DirectSelectPointList[i];
                        if (!PageMan.IsLockMask(tmpDirectSelect.maskID))
                        {
                            Point offset = new Point(0, 0);
                            
                            BaseMask mask = PageMan.GetMask(tmpDirectSelect.maskID);
                            Point tmpPnt=new Point(0,0);
                            // The point is read from a clone of the matching mask class; an index
                            // past the end of the points is skipped.
                            switch (mask.DrawType)
                            {
                                case (BaseMask.DrawTypeDef.POLYGON):
                                    PolygonMask tmpPolygon = (PolygonMask)mask.Clone();
                                    if (tmpPolygon.Points.Count <= tmpDirectSelect.pointIndex)
                                        continue;
                                    tmpPnt = tmpPolygon.Points[tmpDirectSelect.pointIndex];
                                    break;
                                case (BaseMask.DrawTypeDef.BEZIE):
                                    BezieCurveMask tmpBezie = (BezieCurveMask)mask.Clone();
                                    if (tmpBezie.Points.Count <= tmpDirectSelect.pointIndex)
                                        continue;
                                    tmpPnt = tmpBezie.Points[tmpDirectSelect.pointIndex];
                                    break;
                                case (BaseMask.DrawTypeDef.SPLINE):
                                    CurvetureMask tmpCurveture = (CurvetureMask)mask.Clone();
                                    if (tmpCurveture.Points.Count <= tmpDirectSelect.pointIndex)
                                        continue;
                                    tmpPnt = tmpCurveture.Points[tmpDirectSelect.pointIndex];
                                    break;
                            }
                            offset = new Point(0, 0);
                            
                            // Only the aligned axis changes; the other offset is 0.
                            if (index == (int)AlignDistributionIndex.AO_HACENTER)
                                offset = new Point(criteria_day - tmpPnt.X, 0);
                            else
                                offset = new Point(0, criteria_day - tmpPnt.Y);
                            
                            PageMan.SelectingPointsMove(tmpDirectSelect.maskID, tmpDirectSelect.pointIndex, offset);
                        }
                    }
                }
                else
                {
                    // In point mode left and right both put the point's X on the chosen edge, and
                    // top and bottom its Y, because a point has no size.
                    int criteria = 0;

                    switch (index)
                    {
                        case (int)AlignDistributionIndex.AO_HALEFT:
                            criteria = PageMan.DirectSelectRange.Left;
                            break;
                        case (int)AlignDistributionIndex.AO_VATOP:
                            criteria = PageMan.DirectSelectRange.Top;
                            break;
                        case (int)AlignDistributionIndex.AO_HARIGHT:
                            criteria = PageMan.DirectSelectRange.Right;
                            break;
                        case (int)AlignDistributionIndex.AO_VABOTTOM:
                            criteria = PageMan.DirectSelectRange.Bottom;
                            break;
                        case (int)AlignDistributionIndex.AO_HACENTER:
                        case (int)AlignDistributionIndex.AO_VACENTER:
                        default:
                            return;
                    }

                    for (int i = 0; i < PageMan.DirectSelectPointList.Count; i++)
                    {
                        DirectSelectPoint tmpDirectSelect = PageMan.DirectSelectPointList[i];
                        if (!PageMan.IsLockMask(tmpDirectSelect.maskID))
                        {
                            Point tmpPnt = new Point(0, 0);
                            BaseMask mask = PageMan.GetMask(tmpDirectSelect.maskID);
                            switch (mask.DrawType)
                            {
                                case (BaseMask.DrawTypeDef.POLYGON):
                                    PolygonMask tmpPolygon = (PolygonMask)mask.Clone();
                                    if (tmpPolygon.Points.Count <= tmpDirectSelect.pointIndex)
                                        continue;
                                    tmpPnt = tmpPolygon.Points[tmpDirectSelect.pointIndex];
                                    break;
                                case (BaseMask.DrawTypeDef.BEZIE):
                                    BezieCurveMask tmpBezie = (BezieCurveMask)mask.Clone();
                                    if (tmpBezie.Points.Count <= tmpDirectSelect.pointIndex)
                                        continue;
                                    tmpPnt = tmpBezie.Points[tmpDirectSelect.pointIndex];
                                    break;
                                case (BaseMask.DrawTypeDef.SPLINE):
                                    CurvetureMask tmpCurveture = (CurvetureMask)mask.Clone();
                                    if (tmpCurveture.Points.Count <= tmpDirectSelect.pointIndex)
                                        continue;
                                    tmpPnt = tmpCurveture.Points[tmpDirectSelect.pointIndex];
                                    break;
                            }

                            Point offset = new Point(0, 0);
                            switch (index)
                            {
                                case (int)AlignDistributionIndex.AO_HALEFT:
                                case (int)AlignDistributionIndex.AO_HARIGHT:
                                    offset = new Point(criteria - tmpPnt.X, 0);
                                    break;

                                case (int)AlignDistributionIndex.AO_VATOP:
                                case (int)AlignDistributionIndex.AO_VABOTTOM:
                                    offset = new Point(0, criteria - tmpPnt.Y);
                                    break;

                                case (int)AlignDistributionIndex.AO_HACENTER:
                                case (int)AlignDistributionIndex.AO_VACENTER:
                                default:
                                    return;
                            }
                            
                            PageMan.SelectingPointsMove(tmpDirectSelect.maskID, tmpDirectSelect.pointIndex, offset);
                        }
                    }

                }
            }
            PageMan.ScaleSize = Size.Empty;
            PageMan.CalcSelectRange();
            EventRenewPanelControl(this, EventArgs.Empty);
            Refresh();
        }


        /// <summary>
        /// This method is Illustrator's button distribute action based.
        /// </summary>
        ///  <param name="index">AlignDistributionIndex</param>
        public void DistributeSelectingMasks(int index)
        {
            bool isWholeRangieSelectMode = false;
            switch (m_Operation)
            {
                case (OperationType.SELECT):
                case (OperationType.MOVE):
                    isWholeRangieSelectMode = true;
                    break;
                case (OperationType.DIRECT_SELECT):
                case (OperationType.DIRECT_MOVE):
                    isWholeRangieSelectMode = false;
                    break;
                default:
                    return;
            }

            decimal splitVal = 0;
            if (isWholeRangieSelectMode)
            {
                List<int> tmpArray = new List<int>();
                // SortMaskForDistribute fills tmpArray with mask ids in distribution order and
                // splitVal with the spacing between them.
                PageMan.SortMaskForDistribute(index, ref tmpArray, ref splitVal);
                // The first mask is the reference, and its offset works out to zero.
                BaseMask distributingMask = PageMan.GetMask(tmpArray[0]);
                int count = 0, opposite = 0, distri = 0;
                foreach (int maskID in tmpArray)
                {
                    // Locked masks are skipped and do not advance count, so the unlocked ones stay
                    // evenly spaced.
                    if (!PageMan.IsLockMask(maskID))
                    {
                        BaseMask tmpMask = PageMan.GetMask(maskID);
                        Point offset = new Point(0, 0);
                        switch (index)
                        {
                            case (int)AlignDistributionIndex.AO_VDTOP:
                                // Top distribution: the k-th unlocked mask's top goes to reference
                                // top + splitVal*k. For example, top 100 and spacing 50 put the
                                // third at 200.
                                opposite = distributingMask.Bounds.Top;
                                distri = opposite + (int)(splitVal * count);
                                offset = new Point(0, -tmpMask.Bounds.Top + distri);
                                break;

                            case (int)AlignDistributionIndex.AO_VDCENTER:
                                // Center distribution: the centers step by splitVal from the
                                // reference mask's center.
                                opposite = distributingMask.Bounds.Top + (distributingMask.Bounds.Height / 2);
                                distri = opposite + (int)(splitVal * count) - (tmpMask.Bounds.Height / 2);
                                offset = new Point(0, -tmpMask.Bounds.Top + distri);
                                break;

                            case (int)AlignDistributionIndex.AO_VDBOTTOM:
                                // Bottom distribution: the bottoms step from the reference bottom,
                                // so each mask's height is subtracted to get its top.
                                opposite = distributingMask.Bounds.Bottom;
                                distri = opposite + (int)(splitVal * count) - (tmpMask.Bounds.Height);
                                offset = new Point(0, -tmpMask.Bounds.Top + distri);
                                break;

                            case (int)AlignDistributionIndex.AO_HDLEFT:
                                // The horizontal cases mirror the vertical ones using left, center
                                // and right.
                                opposite = distributingMask.Bounds.Left;
                                distri = opposite + (int)(splitVal * count);
                                offset = new Point(-tmpMask.Bounds.Left + distri, 0);
                                break;

                            case (int)AlignDistributionIndex.AO_HDCENTER:
                                opposite = distributingMask.Bounds.Left + (distributingMask.Bounds.Width / 2);
                                distri = opposite + (int)(splitVal * count) - (tmpMask.Bounds.Width / 2);
                                offset = new Point(-tmpMask.Bounds.Left + distri, 0);
                                break;

                            case (int)AlignDistributionIndex.AO_HDRIGHT:
                                opposite = distributingMask.Bounds.Right;
                                distri = opposite + (int)(splitVal * count) - (tmpMask.Bounds.Width);
                                offset = new Point(-tmpMask.Bounds.Left + distri, 0);
                                break;
                        }

                        PageMan.MaskMove(maskID, offset);
                        count++;
                    }

                }

            }
            else
            {
                List<DirectSelectPoint> tmpArray = new List<DirectSelectPoint>();
                // For points, the page sort returns DirectSelectPoints and the spacing; the first
                // point's coordinate is the start.
                PageMan.SortDirectSelectPointForDistribute(index, ref tmpArray, ref splitVal);
                BaseMask tmpMask = PageMan.GetMask(tmpArray[0].maskID);
                int oppositeVal = 0;
                switch (tmpMask.DrawType)
                {
                    case (BaseMask.DrawTypeDef.POLYGON):
                        PolygonMask tmpPolygon = (PolygonMask)tmpMask.Clone();
                        // Values from AO_HDLEFT upward are the horizontal distributions and use X;
                        // lower values use Y.
                        if (index >= (int)AlignDistributionIndex.AO_HDLEFT)
                        {
                            Point tmpPnt = tmpPolygon.Points[tmpArray[0].pointIndex];
                            oppositeVal = tmpPnt.X;
                        }
                        else
                        {
                            Point tmpPnt = tmpPolygon.Points[tmpArray[0].pointIndex];
                            oppositeVal = tmpPnt.Y;
                        }
                        break;
                    case (BaseMask.DrawTypeDef.BEZIE):
                        BezieCurveMask tmpBezie = (BezieCurveMask)tmpMask.Clone();
                        if (index >= (int)AlignDistributionIndex.AO_HDLEFT)
                        {
                            Point tmpPnt = tmpBezie.Points[tmpArray[0].pointIndex];
                            oppositeVal = tmpPnt.X;
                        }
                        else
                        {
                            Point tmpPnt = tmpBezie.Points[tmpArray[0].pointIndex];
                            oppositeVal = tmpPnt.Y;
                        }
                        break;
                    case (BaseMask.DrawTypeDef.SPLINE):
                        CurvetureMask tmpCurveture = (CurvetureMask)tmpMask.Clone();
                        if (index >= (int)AlignDistributionIndex.AO_HDLEFT)
                        {
                            Point tmpPnt = tmpCurveture.Points[tmpArray[0].pointIndex];
                            oppositeVal = tmpPnt.X;
                        }
                        else
                        {
                            Point tmpPnt = tmpCurveture.Points[tmpArray[0].pointIndex];
                            oppositeVal = tmpPnt.Y;
                        }
                        break;
                }

                int count = 0, distriVal = 0, newPos = 0;
                foreach (DirectSelectPoint dSel in tmpArray)
                {
                    if (!PageMan.IsLockMask(dSel.maskID))
                    {
                        tmpMask = PageMan.GetMask(dSel.maskID);
                        Point offset = new Point(0, 0);
                        distriVal = oppositeVal;
                        // The k-th unlocked point goes to start + splitVal*k on the chosen axis.
                        newPos = distriVal + (int)(splitVal * count);
                        switch (tmpMask.DrawType)
                        {
                            case (BaseMask.DrawTypeDef.POLYGON):
                                PolygonMask tmpPolygon = (PolygonMask)tmpMask.Clone();
                                if (index >= (int)AlignDistributionIndex.AO_HDLEFT)
                                {
                                    Point tmpPnt = tmpPolygon.Points[dSel.pointIndex];
                                    offset = new Point(-tmpPnt.X + newPos, 0);
                                }
                                else
                                {
                                    offset = new Point(0, -tmpPolygon.Points[dSel.pointIndex].Y + newPos);
                                }

                                break;
                            case (BaseMask.DrawTypeDef.BEZIE):
                                BezieCurveMask tmpBezie = (BezieCurveMask)tmpMask.Clone();
                                if (index >= (int)AlignDistributionIndex.AO_HDLEFT)
                                {
                                    Point tmpPnt = tmpBezie.Points[dSel.pointIndex];
                                    offset = new Point(-tmpPnt.X + newPos, 0);
                                }
                                else
                                {
                                    offset = new Point(0, -tmpBezie.Points[dSel.pointIndex].Y + newPos);
                                }

                                break;
                            case (BaseMask.DrawTypeDef.SPLINE):
                                CurvetureMask tmpCurveture = (CurvetureMask)tmpMask.Clone();
                                if (index >= (int)AlignDistributionIndex.AO_HDLEFT)
                                {
                                    Point tmpPnt = tmpCurveture.Points[dSel.pointIndex];
                                    offset = new Point(-tmpPnt.X + newPos, 0);
                                }
                                else
                                {
                                    offset = new Point(0, -tmpCurveture.Points[dSel.pointIndex].Y + newPos);
                                }

                                break;
                        }
                        // Each point moves by its own offset through the indexed
                        // SelectingPointsMove.
                        PageMan.SelectingPointsMove(dSel.maskID, dSel.pointIndex, offset);
                        count++;
                    }
                }
            }
            PageMan.ScaleSize = Size.Empty;
            PageMan.CalcSelectRange();
            EventRenewPanelControl(this, EventArgs.Empty);
            Refresh();
        }

        /// <summary>
        /// Steps back one click of the shape being drawn: one point for polygons and curvature, one
        /// three-point triple for pen shapes. The last click position becomes the new drag origin
        /// and the rubber line is redrawn to the cursor.
        /// </summary>
        public void UndoPolygon()
        {
            if (m_Operation == OperationType.POLYGON_ADD)
            {
                if (m_clickPnts.Count > 0)
                {
                    // Removing the only point clears the shape, and the drag origin moves to the
                    // cursor's client position.
                    if (m_clickPnts.Count <= 1)
                    {
                        m_clickPnts.Clear();
                        DynamicMan.ClearPoint();
                        m_lastMousePt = PointToClient(Cursor.Position);
                    }
                    else
                    {
                        m_clickPnts.RemoveAt(m_clickPnts.Count - 1);
                        // The drag origin becomes the last remaining point, matching where the
                        // next rubber line starts.
                        m_lastMousePt = m_clickPnts[m_clickPnts.Count - 1];
                        DynamicMan.AddPoints(m_clickPnts, true, 0);
                        Point tmpPnt = PointToClient(Cursor.Position);
                        DynamicMan.AddPoint(tmpPnt, false, 0);
                    }
                    Refresh();
                }
            }
            else if (m_Operation == OperationType.PEN_ADD)
            {
                if (m_clickPnts.Count > 0)
                {
                    // For pen shapes, one triple or fewer means nothing remains after undo.
                    if (m_clickPnts.Count <= 3)
                    {
                        m_clickPnts.Clear();
                        DynamicMan.ClearPoint();
                        m_lastMousePt = PointToClient(Cursor.Position);
                    }
                    else
                    {
                        // Removes the whole last triple so the three-per-click layout stays
                        // intact.
                        for (int i = 0; i < 3; i++)
                        {
                            m_clickPnts.RemoveAt(m_clickPnts.Count - 1);
                        }
                        m_lastMousePt = m_clickPnts[m_clickPnts.Count - 1];
                        DynamicMan.AddPoints(m_clickPnts, true, 1);
                        Point tmpPnt = PointToClient(Cursor.Position);
                        for (int i = 0; i < 3; i++)
                        {
                            DynamicMan.AddPoint(tmpPnt, false, 1);
                        }
                    }
                    Refresh();
                }
            }
            else if (m_Operation == OperationType.CURVETURE_ADD)
            {
                if (m_clickPnts.Count > 0)
                {
                    if (m_clickPnts.Count <= 1)
                    {
                        m_clickPnts.Clear();
                        DynamicMan.ClearPoint();
                        m_lastMousePt = PointToClient(Cursor.Position);
                    }
                    else
                    {
                        m_clickPnts.RemoveAt(m_clickPnts.Count - 1);
                        m_lastMousePt = m_clickPnts[m_clickPnts.Count - 1];
                        DynamicMan.AddPoints(m_clickPnts, true, 2);
                        Point tmpPnt = PointToClient(Cursor.Position);
                        DynamicMan.AddPoint(tmpPnt, false, 2);
                    }
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Mask's convert curve to polygon drawing
        /// </summary>
        /// <param name="smoothness">Polygon drawing Smoothness</param>
        public void DrawConvertedCurve(int smoothness)
        {
            int maskID = -1;
            for (int i = 0; i < PageMan.SelectList.Count; i++)
            {
                maskID = (int)PageMan.SelectList[i];
                if (!PageMan.IsLockMask(maskID))
                {
                    BaseMask mask = PageMan.GetMask(maskID);
                    if (mask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                    {
                        BezieCurveMask bezie = (BezieCurveMask)mask.Clone();
                        bezie.IsDrawPolygon = true;
                        bezie.Smoothness = smoothness;
                        int bezieIndex = PageMan.GetMaskIndex(maskID);
                        if (bezieIndex >= 0)
                        {
                            PageMan.MaskUpdate(bezieIndex, bezie);
                            // Repaints after each updated mask.
                            Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clear Polygon-drawing 
        /// It is used when nomal exit is not being in convert curve to polygon
        /// </summary>
        private void DontDrawConvertedCurve()
        {
            int maskID = -1;
            for (int i = 0; i < PageMan.SelectList.Count; i++)
            {
                maskID = (int)PageMan.SelectList[i];
                if (!PageMan.IsLockMask(maskID))
                {
                    BaseMask mask = PageMan.GetMask(maskID);
                    if (mask.DrawType == BaseMask.DrawTypeDef.BEZIE)
                    {
                        BezieCurveMask bezie = (BezieCurveMask)mask.Clone();
                        bezie.IsDrawPolygon = false;
                        bezie.Smoothness = 25;
                        int bezieIndex = PageMan.GetMaskIndex(maskID);
                        if (bezieIndex >= 0)
                        {
                            PageMan.MaskUpdate(bezieIndex, bezie);
                            Refresh();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resets selecting point after MODE_HANDLE_AUTOSELECT
        /// </summary>
        /// <param name="maskID">Mask ID</param>
        private void ResetAnchorSelectingAfterMoveHandle(int maskID)
        {
            BaseMask mask = PageMan.GetMask(maskID);
            if (mask == null)
                return;
            if (mask.DrawType != BaseMask.DrawTypeDef.BEZIE)
                return;
            bool selectAnchor = false;
            BezieCurveMask bezie = (BezieCurveMask)mask.Clone();
            if (PageMan.SelectList.Count == 2)
            {
                if (PageMan.DirectSelectPointList[0].maskID == mask.ID
                    && PageMan.DirectSelectPointList[1].maskID == mask.ID
                    && bezie.IsPairHandles(PageMan.DirectSelectPointList[0].pointIndex, PageMan.DirectSelectPointList[1].pointIndex))
                {
                    selectAnchor = true;
                }
            }
            else if (PageMan.SelectList.Count == 1)
            {
                if (PageMan.DirectSelectPointList[0].maskID == mask.ID
                    && PageMan.DirectSelectPointList[0].pointIndex % 3 != 0)
                {
                    selectAnchor = true;
                }
            }
            if (selectAnchor)
            {
                // The indices come from the first selected point, whichever handle it is, so the
                // group is the same for either handle of the pair.
                List<int> indexes = bezie.GetPointIndexs(PageMan.DirectSelectPointList[0].pointIndex);
                // Restore a selecting point to a valid anchor point
                PageMan.SelectClear();
                PageMan.SelectAdd(mask, BaseMask.StatusDef.DIRECT_SELECT);
                PageMan.SelectPointAdd(mask.ID, indexes[0]);
                PageMan.SelectPointAdd(mask.ID, indexes[1]);
                PageMan.SelectPointAdd(mask.ID, indexes[2]);
            }
        }
        /// <summary>
        /// Release the used resources
        /// </summary>
        /// <param name="disposing">Disposing managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Component initialize
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Variables
        /// <summary>
        /// Mode's variables
        /// </summary>
        private ModeType m_mode;
        /// <summary>
        /// Operation's variables
        /// </summary>
        private OperationType m_Operation;
        /// <summary>
        /// Clicked by left button's point saved
        /// </summary>
        private List<Point> m_clickPnts;
        /// <summary>
        /// Position saved by left button to press finally
        /// </summary>
        private Point m_lastMousePt;
        /// <summary>
        /// Flag of mouse dragging
        /// </summary>
        private bool m_mouseDrag;
        /// <summary>
        /// Flag of double click
        /// </summary>
        private bool m_dblFlg;
        /// <summary>
        /// The amount of movement of dragging
        /// </summary>
        private int m_offx;
        /// <summary>
        /// The amount of movement of dragging
        /// </summary>
        private int m_offy;
        /// <summary>
        /// Pages of svg data 
        /// </summary>
        private PageManager m_pageMan;

        /// <summary>
        /// Dynamics
        /// </summary>
        private DynamicManager m_dynamicMan;

        /// <summary>
        /// Application's root directory
        /// </summary>
        private string m_basePath;
        /// <summary>
        /// Full path of the menu INI last chosen by SetMenuFile; until then only the folder set in
        /// the constructor.
        /// </summary>
        private string m_menuPath;

        /// <summary>
        /// Copy of clip mask
        /// </summary>
        private object m_clipObject;
        /// <summary>
        /// Dot code of Copy of clip mask
        /// </summary>
        private long m_clipDotcode;
        /// <summary>
        /// Code type captured with the clip; -1 (as set in the constructor) means no code, and
        /// AddMask then adds without one.
        /// </summary>
        private int m_clipCodeType;
        /// <summary>
        /// Context menu set generally
        /// </summary>
        private ContextMenuStrip m_popMenu;
        /// <summary>
        /// Components container
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
