namespace PeltaTec.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PeltaTec.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _00_appIcon {
            get {
                object obj = ResourceManager.GetObject("00_appIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _01_Button_Plev_ {
            get {
                object obj = ResourceManager.GetObject("_01_Button_Plev_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _02_Button_Edit_ {
            get {
                object obj = ResourceManager.GetObject("_02_Button_Edit_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _03_select {
            get {
                object obj = ResourceManager.GetObject("_03_select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _04_rectangle {
            get {
                object obj = ResourceManager.GetObject("_04_rectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _05_ellipce {
            get {
                object obj = ResourceManager.GetObject("_05_ellipce", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _06_polygon {
            get {
                object obj = ResourceManager.GetObject("_06_polygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _07_NewProjct2 {
            get {
                object obj = ResourceManager.GetObject("_07_NewProjct2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _08_importSound {
            get {
                object obj = ResourceManager.GetObject("_08_importSound", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _09_Open {
            get {
                object obj = ResourceManager.GetObject("_09_Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _10_Save {
            get {
                object obj = ResourceManager.GetObject("_10_Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _11_Setting {
            get {
                object obj = ResourceManager.GetObject("_11_Setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _12_importImg {
            get {
                object obj = ResourceManager.GetObject("_12_importImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _13_generateTiff {
            get {
                object obj = ResourceManager.GetObject("_13_generateTiff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _14_Contents {
            get {
                object obj = ResourceManager.GetObject("_14_Contents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _15_playMini {
            get {
                object obj = ResourceManager.GetObject("15_playMini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _16_info {
            get {
                object obj = ResourceManager.GetObject("_16_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _17_Print {
            get {
                object obj = ResourceManager.GetObject("17_Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _18_pen {
            get {
                object obj = ResourceManager.GetObject("18_pen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _19_curve {
            get {
                object obj = ResourceManager.GetObject("19_curve", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _20_directSelect {
            get {
                object obj = ResourceManager.GetObject("20_directSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string _ERROR {
            get {
                return ResourceManager.GetString("_ERROR", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Align0 {
            get {
                object obj = ResourceManager.GetObject("Align0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Align1 {
            get {
                object obj = ResourceManager.GetObject("Align1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Align2 {
            get {
                object obj = ResourceManager.GetObject("Align2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Align3 {
            get {
                object obj = ResourceManager.GetObject("Align3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Align4 {
            get {
                object obj = ResourceManager.GetObject("Align4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Align5 {
            get {
                object obj = ResourceManager.GetObject("Align5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back {
            get {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BTN_ABOUT_PDFDLL {
            get {
                return ResourceManager.GetString("BTN_ABOUT_PDFDLL", resourceCulture);
            }
        }

        internal static string BTN_ABOUT_TIFFDLL_VER {
            get {
                return ResourceManager.GetString("BTN_ABOUT_TIFFDLL_VER", resourceCulture);
            }
        }
        
        internal static string BTN_ALIGN_0 {
            get {
                return ResourceManager.GetString("BTN_ALIGN_0", resourceCulture);
            }
        }
        
        internal static string BTN_ALIGN_1 {
            get {
                return ResourceManager.GetString("BTN_ALIGN_1", resourceCulture);
            }
        }
        
        internal static string BTN_ALIGN_2 {
            get {
                return ResourceManager.GetString("BTN_ALIGN_2", resourceCulture);
            }
        }
        
        internal static string BTN_ALIGN_3 {
            get {
                return ResourceManager.GetString("BTN_ALIGN_3", resourceCulture);
            }
        }
        
        internal static string BTN_ALIGN_4 {
            get {
                return ResourceManager.GetString("BTN_ALIGN_4", resourceCulture);
            }
        }
        
        internal static string BTN_ALIGN_5 {
            get {
                return ResourceManager.GetString("BTN_ALIGN_5", resourceCulture);
            }
        }
        
        internal static string BTN_BACKGROUNDCLEAR {
            get {
                return ResourceManager.GetString("BTN_BACKGROUNDCLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_BACKGROUNDSET {
            get {
                return ResourceManager.GetString("BTN_BACKGROUNDSET", resourceCulture);
            }
        }
        
        internal static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }
        
        internal static string BTN_CONTENTS {
            get {
                return ResourceManager.GetString("BTN_CONTENTS", resourceCulture);
            }
        }
        
        internal static string BTN_CONTENTSOUT {
            get {
                return ResourceManager.GetString("BTN_CONTENTSOUT", resourceCulture);
            }
        }
        
        internal static string BTN_CURVETURE {
            get {
                return ResourceManager.GetString("BTN_CURVETURE", resourceCulture);
            }
        }
        
        internal static string BTN_DANDD_PRINT {
            get {
                return ResourceManager.GetString("BTN_DANDD_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_DISTRIBUTE_0 {
            get {
                return ResourceManager.GetString("BTN_DISTRIBUTE_0", resourceCulture);
            }
        }
        
        internal static string BTN_DISTRIBUTE_1 {
            get {
                return ResourceManager.GetString("BTN_DISTRIBUTE_1", resourceCulture);
            }
        }
        
        internal static string BTN_DISTRIBUTE_2 {
            get {
                return ResourceManager.GetString("BTN_DISTRIBUTE_2", resourceCulture);
            }
        }
        
        internal static string BTN_DISTRIBUTE_3 {
            get {
                return ResourceManager.GetString("BTN_DISTRIBUTE_3", resourceCulture);
            }
        }
        
        internal static string BTN_DISTRIBUTE_4 {
            get {
                return ResourceManager.GetString("BTN_DISTRIBUTE_4", resourceCulture);
            }
        }
        
        internal static string BTN_DISTRIBUTE_5 {
            get {
                return ResourceManager.GetString("BTN_DISTRIBUTE_5", resourceCulture);
            }
        }
        
        internal static string BTN_DOTCODEEDIT {
            get {
                return ResourceManager.GetString("BTN_DOTCODEEDIT", resourceCulture);
            }
        }
        
        internal static string BTN_EDITMODE {
            get {
                return ResourceManager.GetString("BTN_EDITMODE", resourceCulture);
            }
        }
        
        internal static string BTN_ELLIPSE {
            get {
                return ResourceManager.GetString("BTN_ELLIPSE", resourceCulture);
            }
        }
        
        internal static string BTN_GENERATETIFFCANCEL {
            get {
                return ResourceManager.GetString("BTN_GENERATETIFFCANCEL", resourceCulture);
            }
        }
        
        internal static string BTN_GENERATETIFFOK {
            get {
                return ResourceManager.GetString("BTN_GENERATETIFFOK", resourceCulture);
            }
        }
        
        internal static string BTN_MASKINFO_REFE {
            get {
                return ResourceManager.GetString("BTN_MASKINFO_REFE", resourceCulture);
            }
        }

        internal static string BTN_NEW {
            get {
                return ResourceManager.GetString("BTN_NEW", resourceCulture);
            }
        }
        
        internal static string BTN_NEWPRJCANCEL {
            get {
                return ResourceManager.GetString("BTN_NEWPRJCANCEL", resourceCulture);
            }
        }
        
        internal static string BTN_NEWPRJOK {
            get {
                return ResourceManager.GetString("BTN_NEWPRJOK", resourceCulture);
            }
        }
        
        internal static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        internal static string BTN_OPEN {
            get {
                return ResourceManager.GetString("BTN_OPEN", resourceCulture);
            }
        }
        
        internal static string BTN_OUT {
            get {
                return ResourceManager.GetString("BTN_OUT", resourceCulture);
            }
        }
        
        internal static string BTN_PAGE {
            get {
                return ResourceManager.GetString("BTN_PAGE", resourceCulture);
            }
        }
        
        internal static string BTN_PAGELISTEDIT {
            get {
                return ResourceManager.GetString("BTN_PAGELISTEDIT", resourceCulture);
            }
        }
        
        internal static string BTN_PEN {
            get {
                return ResourceManager.GetString("BTN_PEN", resourceCulture);
            }
        }
        
        internal static string BTN_POLYGON {
            get {
                return ResourceManager.GetString("BTN_POLYGON", resourceCulture);
            }
        }
        
        internal static string BTN_PREVMODE {
            get {
                return ResourceManager.GetString("BTN_PREVMODE", resourceCulture);
            }
        }
        
        internal static string BTN_PRINTOUT {
            get {
                return ResourceManager.GetString("BTN_PRINTOUT", resourceCulture);
            }
        }
        
        internal static string BTN_PRINTTARGET {
            get {
                return ResourceManager.GetString("BTN_PRINTTARGET", resourceCulture);
            }
        }
        
        internal static string BTN_RECT {
            get {
                return ResourceManager.GetString("BTN_RECT", resourceCulture);
            }
        }
        
        internal static string BTN_RESET {
            get {
                return ResourceManager.GetString("BTN_RESET", resourceCulture);
            }
        }
        
        internal static string BTN_ROUGHCLEAR {
            get {
                return ResourceManager.GetString("BTN_ROUGHCLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_ROUGHSKETCH {
            get {
                return ResourceManager.GetString("BTN_ROUGHSKETCH", resourceCulture);
            }
        }
        
        internal static string BTN_SAVE {
            get {
                return ResourceManager.GetString("BTN_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_SAVECONTENTS {
            get {
                return ResourceManager.GetString("BTN_SAVECONTENTS", resourceCulture);
            }
        }
        
        internal static string BTN_SAVEMASK {
            get {
                return ResourceManager.GetString("BTN_SAVEMASK", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH {
            get {
                return ResourceManager.GetString("BTN_SEARCH", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT {
            get {
                return ResourceManager.GetString("BTN_SELECT", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_PRINT {
            get {
                return ResourceManager.GetString("BTN_SELECT_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_SETTING {
            get {
                return ResourceManager.GetString("BTN_SETTING", resourceCulture);
            }
        }
        
        internal static string BTN_SETTINGCANCEL {
            get {
                return ResourceManager.GetString("BTN_SETTINGCANCEL", resourceCulture);
            }
        }
        
        internal static string BTN_SETTINGOK {
            get {
                return ResourceManager.GetString("BTN_SETTINGOK", resourceCulture);
            }
        }
        
        internal static string BTN_SOUND {
            get {
                return ResourceManager.GetString("BTN_SOUND", resourceCulture);
            }
        }
        
        internal static string BTN_TIFF {
            get {
                return ResourceManager.GetString("BTN_TIFF", resourceCulture);
            }
        }
        
        internal static string CBOX_CUSTOM_SETTING {
            get {
                return ResourceManager.GetString("CBOX_CUSTOM_SETTING", resourceCulture);
            }
        }
        
        internal static string CHK_AUTOASSIGN {
            get {
                return ResourceManager.GetString("CHK_AUTOASSIGN", resourceCulture);
            }
        }
        
        internal static string CHK_AUTOCHECK {
            get {
                return ResourceManager.GetString("CHK_AUTOCHECK", resourceCulture);
            }
        }
        
        internal static string CHK_AUTOCHECKLIC {
            get {
                return ResourceManager.GetString("CHK_AUTOCHECKLIC", resourceCulture);
            }
        }
        
        internal static string CHK_AUTOINCRIMENT {
            get {
                return ResourceManager.GetString("CHK_AUTOINCRIMENT", resourceCulture);
            }
        }
        
        internal static string CHK_BACKGROUNDDOT {
            get {
                return ResourceManager.GetString("CHK_BACKGROUNDDOT", resourceCulture);
            }
        }
        
        internal static string CHK_COPY_INHERIT {
            get {
                return ResourceManager.GetString("CHK_COPY_INHERIT", resourceCulture);
            }
        }
        
        internal static string CHK_EXIST_DOTCODE {
            get {
                return ResourceManager.GetString("CHK_EXIST_DOTCODE", resourceCulture);
            }
        }
        
        internal static string CHK_FREECODE {
            get {
                return ResourceManager.GetString("CHK_FREECODE", resourceCulture);
            }
        }
        
        internal static string CHK_LOCKMASK {
            get {
                return ResourceManager.GetString("CHK_LOCKMASK", resourceCulture);
            }
        }
        
        internal static string CHK_MULTI {
            get {
                return ResourceManager.GetString("CHK_MULTI", resourceCulture);
            }
        }
        
        internal static string CHK_NODISPMASK {
            get {
                return ResourceManager.GetString("CHK_NODISPMASK", resourceCulture);
            }
        }
        
        internal static string CHK_UNIQUECODE {
            get {
                return ResourceManager.GetString("CHK_UNIQUECODE", resourceCulture);
            }
        }
        
        internal static string CLM_ACTION {
            get {
                return ResourceManager.GetString("CLM_ACTION", resourceCulture);
            }
        }
        
        internal static string CLM_CODETYPE {
            get {
                return ResourceManager.GetString("CLM_CODETYPE", resourceCulture);
            }
        }
        
        internal static string CLM_CONTENTS {
            get {
                return ResourceManager.GetString("CLM_CONTENTS", resourceCulture);
            }
        }
        
        internal static string CLM_DOTCODE {
            get {
                return ResourceManager.GetString("CLM_DOTCODE", resourceCulture);
            }
        }
        
        internal static string CLM_MASKACTION {
            get {
                return ResourceManager.GetString("CLM_MASKACTION", resourceCulture);
            }
        }
        
        internal static string CLM_MASKID {
            get {
                return ResourceManager.GetString("CLM_MASKID", resourceCulture);
            }
        }
        
        internal static string CLM_PAGE {
            get {
                return ResourceManager.GetString("CLM_PAGE", resourceCulture);
            }
        }
        
        internal static string CLM_PAGEMASK {
            get {
                return ResourceManager.GetString("CLM_PAGEMASK", resourceCulture);
            }
        }
        
        internal static string CLM_PAGEMAX {
            get {
                return ResourceManager.GetString("CLM_PAGEMAX", resourceCulture);
            }
        }
        
        internal static string CLM_PAGEMIN {
            get {
                return ResourceManager.GetString("CLM_PAGEMIN", resourceCulture);
            }
        }
        
        internal static string CLM_PAGENAME {
            get {
                return ResourceManager.GetString("CLM_PAGENAME", resourceCulture);
            }
        }
        
        internal static string CLM_PAGENO {
            get {
                return ResourceManager.GetString("CLM_PAGENO", resourceCulture);
            }
        }
        
        internal static string CLM_SETTINGDOT_MAX {
            get {
                return ResourceManager.GetString("CLM_SETTINGDOT_MAX", resourceCulture);
            }
        }
        
        internal static string CLM_SETTINGDOT_MIN {
            get {
                return ResourceManager.GetString("CLM_SETTINGDOT_MIN", resourceCulture);
            }
        }
        
        internal static string CLM_SETTINGDOT_NAME {
            get {
                return ResourceManager.GetString("CLM_SETTINGDOT_NAME", resourceCulture);
            }
        }
        
        internal static string CLM_SETTINGDOT_TOTAL {
            get {
                return ResourceManager.GetString("CLM_SETTINGDOT_TOTAL", resourceCulture);
            }
        }
        
        internal static string CLM_SUBFILENAME {
            get {
                return ResourceManager.GetString("CLM_SUBFILENAME", resourceCulture);
            }
        }
        
        internal static string CMB_TARGET_DOT_BACKIMAGE {
            get {
                return ResourceManager.GetString("CMB_TARGET_DOT_BACKIMAGE", resourceCulture);
            }
        }
        
        internal static string CMB_TARGET_DOTONLY {
            get {
                return ResourceManager.GetString("CMB_TARGET_DOTONLY", resourceCulture);
            }
        }
        
        internal static string CMB_TARGET_OUTLINE {
            get {
                return ResourceManager.GetString("CMB_TARGET_OUTLINE", resourceCulture);
            }
        }
        
        internal static string DIRECTITEM {
            get {
                return ResourceManager.GetString("DIRECTITEM", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Distribute0 {
            get {
                object obj = ResourceManager.GetObject("Distribute0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Distribute1 {
            get {
                object obj = ResourceManager.GetObject("Distribute1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Distribute2 {
            get {
                object obj = ResourceManager.GetObject("Distribute2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Distribute3 {
            get {
                object obj = ResourceManager.GetObject("Distribute3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Distribute4 {
            get {
                object obj = ResourceManager.GetObject("Distribute4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Distribute5 {
            get {
                object obj = ResourceManager.GetObject("Distribute5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] DotEngineDLL {
            get {
                object obj = ResourceManager.GetObject("DotEngineDLL", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string ERR_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERR_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string ERR_NOTCOPY {
            get {
                return ResourceManager.GetString("ERR_NOTCOPY", resourceCulture);
            }
        }
        
        internal static string ERR_NOTFILE {
            get {
                return ResourceManager.GetString("ERR_NOTFILE", resourceCulture);
            }
        }
        
        internal static byte[] ESCamLib {
            get {
                object obj = ResourceManager.GetObject("ESCamLib", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] ESPenTouchPanel {
            get {
                object obj = ResourceManager.GetObject("ESPenTouchPanel", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string GB_BACKGROUNDDOT {
            get {
                return ResourceManager.GetString("GB_BACKGROUNDDOT", resourceCulture);
            }
        }
        
        internal static string GB_DDPARAMS {
            get {
                return ResourceManager.GetString("GB_DDPARAMS", resourceCulture);
            }
        }
        
        internal static string GB_DEFAULTPAGESETUP {
            get {
                return ResourceManager.GetString("GB_DEFAULTPAGESETUP", resourceCulture);
            }
        }
        
        internal static string GB_LICENSED {
            get {
                return ResourceManager.GetString("GB_LICENSED", resourceCulture);
            }
        }
        
        internal static string GB_MASKCREATE {
            get {
                return ResourceManager.GetString("GB_MASKCREATE", resourceCulture);
            }
        }
        
        internal static string GB_MASKINFO_CONTENTS {
            get {
                return ResourceManager.GetString("GB_MASKINFO_CONTENTS", resourceCulture);
            }
        }
        
        internal static string GB_MASKINFO_DOTCODE {
            get {
                return ResourceManager.GetString("GB_MASKINFO_DOTCODE", resourceCulture);
            }
        }
        
        internal static string GB_MASKINFO_MASK {
            get {
                return ResourceManager.GetString("GB_MASKINFO_MASK", resourceCulture);
            }
        }
        
        internal static string GB_OUTCONTENTSCONVERT {
            get {
                return ResourceManager.GetString("GB_OUTCONTENTSCONVERT", resourceCulture);
            }
        }
        
        internal static string GB_OUTCONTENTSFMT {
            get {
                return ResourceManager.GetString("GB_OUTCONTENTSFMT", resourceCulture);
            }
        }
        
        internal static string GB_OUTCONTENTSMEDIUM {
            get {
                return ResourceManager.GetString("GB_OUTCONTENTSMEDIUM", resourceCulture);
            }
        }
        
        internal static string GB_PAGESETUP {
            get {
                return ResourceManager.GetString("GB_PAGESETUP", resourceCulture);
            }
        }
        
        internal static string GB_PROJECTSETUP {
            get {
                return ResourceManager.GetString("GB_PROJECTSETUP", resourceCulture);
            }
        }
        
        internal static string GB_RANGE {
            get {
                return ResourceManager.GetString("GB_RANGE", resourceCulture);
            }
        }
        
        internal static string GB_ROUGHSKETCH {
            get {
                return ResourceManager.GetString("GB_ROUGHSKETCH", resourceCulture);
            }
        }
        
        internal static string ITEM_DISP_ALL {
            get {
                return ResourceManager.GetString("ITEM_DISP_ALL", resourceCulture);
            }
        }
        
        internal static string ITEM_PAGE_ALL {
            get {
                return ResourceManager.GetString("ITEM_PAGE_ALL", resourceCulture);
            }
        }
        
        internal static string ITEM_PAGE_NOW {
            get {
                return ResourceManager.GetString("ITEM_PAGE_NOW", resourceCulture);
            }
        }
        
        internal static string ITEM_PAGE_USER {
            get {
                return ResourceManager.GetString("ITEM_PAGE_USER", resourceCulture);
            }
        }
        
        internal static string LABEL_ALIGN {
            get {
                return ResourceManager.GetString("LABEL_ALIGN", resourceCulture);
            }
        }
        
        internal static string LABEL_DISTRIBUTE {
            get {
                return ResourceManager.GetString("LABEL_DISTRIBUTE", resourceCulture);
            }
        }
        
        internal static string LABEL_TRANFFORM {
            get {
                return ResourceManager.GetString("LABEL_TRANFFORM", resourceCulture);
            }
        }
        
        internal static string LBL_BACKDOTCOLOR {
            get {
                return ResourceManager.GetString("LBL_BACKDOTCOLOR", resourceCulture);
            }
        }
        
        internal static string LBL_CACTION {
            get {
                return ResourceManager.GetString("LBL_CACTION", resourceCulture);
            }
        }
        
        internal static string LBL_CCODETYPE {
            get {
                return ResourceManager.GetString("LBL_CCODETYPE", resourceCulture);
            }
        }
        
        internal static string LBL_CEXECFILE {
            get {
                return ResourceManager.GetString("LBL_CEXECFILE", resourceCulture);
            }
        }
        
        internal static string LBL_CEXECURL {
            get {
                return ResourceManager.GetString("LBL_CEXECURL", resourceCulture);
            }
        }
        
        internal static string LBL_CMASKID {
            get {
                return ResourceManager.GetString("LBL_CMASKID", resourceCulture);
            }
        }
        
        internal static string LBL_CMASKNAME {
            get {
                return ResourceManager.GetString("LBL_CMASKNAME", resourceCulture);
            }
        }
        
        internal static string LBL_CODETYPE {
            get {
                return ResourceManager.GetString("LBL_CODETYPE", resourceCulture);
            }
        }
        
        internal static string LBL_CONV_POLYGON_ROUGH {
            get {
                return ResourceManager.GetString("LBL_CONV_POLYGON_ROUGH", resourceCulture);
            }
        }
        
        internal static string LBL_CONV_POLYGON_SMOOTH {
            get {
                return ResourceManager.GetString("LBL_CONV_POLYGON_SMOOTH", resourceCulture);
            }
        }
        
        internal static string LBL_CONVERTDOT_ABSOLUTE {
            get {
                return ResourceManager.GetString("LBL_CONVERTDOT_ABSOLUTE", resourceCulture);
            }
        }
        
        internal static string LBL_CONVERTDOT_RELATIVE {
            get {
                return ResourceManager.GetString("LBL_CONVERTDOT_RELATIVE", resourceCulture);
            }
        }
        
        internal static string LBL_CTOUCHNO {
            get {
                return ResourceManager.GetString("LBL_CTOUCHNO", resourceCulture);
            }
        }
        
        internal static string LBL_DD {
            get {
                return ResourceManager.GetString("LBL_DD", resourceCulture);
            }
        }
        
        internal static string LBL_DDACTION {
            get {
                return ResourceManager.GetString("LBL_DDACTION", resourceCulture);
            }
        }
        
        internal static string LBL_DDCODETYPE {
            get {
                return ResourceManager.GetString("LBL_DDCODETYPE", resourceCulture);
            }
        }
        
        internal static string LBL_DESCROPTION_PRINT {
            get {
                return ResourceManager.GetString("LBL_DESCROPTION_PRINT", resourceCulture);
            }
        }
        
        internal static string LBL_DIRECTION {
            get {
                return ResourceManager.GetString("LBL_DIRECTION", resourceCulture);
            }
        }
        
        internal static string LBL_DOTCODE {
            get {
                return ResourceManager.GetString("LBL_DOTCODE", resourceCulture);
            }
        }
        
        internal static string LBL_DOTCODE1 {
            get {
                return ResourceManager.GetString("LBL_DOTCODE1", resourceCulture);
            }
        }
        
        internal static string LBL_DOTCODE2 {
            get {
                return ResourceManager.GetString("LBL_DOTCODE2", resourceCulture);
            }
        }
        
        internal static string LBL_DOTCODE3 {
            get {
                return ResourceManager.GetString("LBL_DOTCODE3", resourceCulture);
            }
        }
        
        internal static string LBL_DOTCODEAUTO {
            get {
                return ResourceManager.GetString("LBL_DOTCODEAUTO", resourceCulture);
            }
        }
        
        internal static string LBL_DOTCODEDISP {
            get {
                return ResourceManager.GetString("LBL_DOTCODEDISP", resourceCulture);
            }
        }
        
        internal static string LBL_DOTCODEMODE {
            get {
                return ResourceManager.GetString("LBL_DOTCODEMODE", resourceCulture);
            }
        }
        
        internal static string LBL_DOTSIZE {
            get {
                return ResourceManager.GetString("LBL_DOTSIZE", resourceCulture);
            }
        }
        
        internal static string LBL_HORIZONTAL {
            get {
                return ResourceManager.GetString("LBL_HORIZONTAL", resourceCulture);
            }
        }
        
        internal static string LBL_IMPORT_CONTENTS_FILE {
            get {
                return ResourceManager.GetString("LBL_IMPORT_CONTENTS_FILE", resourceCulture);
            }
        }
        
        internal static string LBL_IMPORT_CONTENTS_MODE {
            get {
                return ResourceManager.GetString("LBL_IMPORT_CONTENTS_MODE", resourceCulture);
            }
        }
        
        internal static string LBL_LANGUAGE {
            get {
                return ResourceManager.GetString("LBL_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string LBL_LFREECODE {
            get {
                return ResourceManager.GetString("LBL_LFREECODE", resourceCulture);
            }
        }
        
        internal static string LBL_LUNIQUECODE {
            get {
                return ResourceManager.GetString("LBL_LUNIQUECODE", resourceCulture);
            }
        }
        
        internal static string LBL_MASKID {
            get {
                return ResourceManager.GetString("LBL_MASKID", resourceCulture);
            }
        }
        
        internal static string LBL_MASKINFO_ACTION {
            get {
                return ResourceManager.GetString("LBL_MASKINFO_ACTION", resourceCulture);
            }
        }
        
        internal static string LBL_MASKINGUNIT {
            get {
                return ResourceManager.GetString("LBL_MASKINGUNIT", resourceCulture);
            }
        }
        
        internal static string LBL_MASKNAME {
            get {
                return ResourceManager.GetString("LBL_MASKNAME", resourceCulture);
            }
        }
        
        internal static string LBL_MULTI_INK {
            get {
                return ResourceManager.GetString("LBL_MULTI_INK", resourceCulture);
            }
        }
        
        internal static string LBL_MULTI_INKA {
            get {
                return ResourceManager.GetString("LBL_MULTI_INKA", resourceCulture);
            }
        }
        
        internal static string LBL_MULTI_INKB {
            get {
                return ResourceManager.GetString("LBL_MULTI_INKB", resourceCulture);
            }
        }
        
        internal static string LBL_MULTI_RIGHTTURN {
            get {
                return ResourceManager.GetString("LBL_MULTI_RIGHTTURN", resourceCulture);
            }
        }
        
        internal static string LBL_OR_PRINT {
            get {
                return ResourceManager.GetString("LBL_OR_PRINT", resourceCulture);
            }
        }
        
        internal static string LBL_OUTCONTENTSPATH {
            get {
                return ResourceManager.GetString("LBL_OUTCONTENTSPATH", resourceCulture);
            }
        }
        
        internal static string LBL_OUTPRODUCT {
            get {
                return ResourceManager.GetString("LBL_OUTPRODUCT", resourceCulture);
            }
        }
        
        internal static string LBL_PAGEHEIGHT {
            get {
                return ResourceManager.GetString("LBL_PAGEHEIGHT", resourceCulture);
            }
        }
        
        internal static string LBL_PAGENAME {
            get {
                return ResourceManager.GetString("LBL_PAGENAME", resourceCulture);
            }
        }
        
        internal static string LBL_PAGENO {
            get {
                return ResourceManager.GetString("LBL_PAGENO", resourceCulture);
            }
        }
        
        internal static string LBL_PAGENUMBER {
            get {
                return ResourceManager.GetString("LBL_PAGENUMBER", resourceCulture);
            }
        }
        
        internal static string LBL_PAGESIZE {
            get {
                return ResourceManager.GetString("LBL_PAGESIZE", resourceCulture);
            }
        }
        
        internal static string LBL_PAGEUNIT {
            get {
                return ResourceManager.GetString("LBL_PAGEUNIT", resourceCulture);
            }
        }
        
        internal static string LBL_PAGEWIDTH {
            get {
                return ResourceManager.GetString("LBL_PAGEWIDTH", resourceCulture);
            }
        }
        
        internal static string LBL_POSITION {
            get {
                return ResourceManager.GetString("LBL_POSITION", resourceCulture);
            }
        }
        
        internal static string LBL_PREFIX {
            get {
                return ResourceManager.GetString("LBL_PREFIX", resourceCulture);
            }
        }
        
        internal static string LBL_PRINT_DOTCODE {
            get {
                return ResourceManager.GetString("LBL_PRINT_DOTCODE", resourceCulture);
            }
        }
        
        internal static string LBL_PRINT_IMAGE {
            get {
                return ResourceManager.GetString("LBL_PRINT_IMAGE", resourceCulture);
            }
        }
        
        internal static string LBL_PRINT_IMAGE_DOTCODE {
            get {
                return ResourceManager.GetString("LBL_PRINT_IMAGE_DOTCODE", resourceCulture);
            }
        }
        
        internal static string LBL_PRJBOOK {
            get {
                return ResourceManager.GetString("LBL_PRJBOOK", resourceCulture);
            }
        }
        
        internal static string LBL_PRJLOCATION {
            get {
                return ResourceManager.GetString("LBL_PRJLOCATION", resourceCulture);
            }
        }
        
        internal static string LBL_PRJLOCATIONDEF {
            get {
                return ResourceManager.GetString("LBL_PRJLOCATIONDEF", resourceCulture);
            }
        }
        
        internal static string LBL_PRJNAME {
            get {
                return ResourceManager.GetString("LBL_PRJNAME", resourceCulture);
            }
        }
        
        internal static string LBL_PRJOUTPATH {
            get {
                return ResourceManager.GetString("LBL_PRJOUTPATH", resourceCulture);
            }
        }
        
        internal static string LBL_PRODUCT {
            get {
                return ResourceManager.GetString("LBL_PRODUCT", resourceCulture);
            }
        }
        
        internal static string LBL_ROUGHNAME {
            get {
                return ResourceManager.GetString("LBL_ROUGHNAME", resourceCulture);
            }
        }
        
        internal static string LBL_SELECTLIC {
            get {
                return ResourceManager.GetString("LBL_SELECTLIC", resourceCulture);
            }
        }
        
        internal static string LBL_STARTDOTCODE {
            get {
                return ResourceManager.GetString("LBL_STARTDOTCODE", resourceCulture);
            }
        }
        
        internal static string LBL_STARTMASKID {
            get {
                return ResourceManager.GetString("LBL_STARTMASKID", resourceCulture);
            }
        }
        
        internal static string LBL_TIFFDPI {
            get {
                return ResourceManager.GetString("LBL_TIFFDPI", resourceCulture);
            }
        }
        
        internal static string LBL_TIFFLOCATION {
            get {
                return ResourceManager.GetString("LBL_TIFFLOCATION", resourceCulture);
            }
        }
        
        internal static string LBL_TIFFLOCATIONDEF {
            get {
                return ResourceManager.GetString("LBL_TIFFLOCATIONDEF", resourceCulture);
            }
        }
        
        internal static string LBL_TIFFNAME {
            get {
                return ResourceManager.GetString("LBL_TIFFNAME", resourceCulture);
            }
        }
        
        internal static string LBL_TIFFNAMEFORMAT {
            get {
                return ResourceManager.GetString("LBL_TIFFNAMEFORMAT", resourceCulture);
            }
        }
        
        internal static string LBL_TIFFTARGET {
            get {
                return ResourceManager.GetString("LBL_TIFFTARGET", resourceCulture);
            }
        }
        
        internal static string LBL_VERTICAL {
            get {
                return ResourceManager.GetString("LBL_VERTICAL", resourceCulture);
            }
        }
        
        internal static string MENU_BACKGROUNDDOT {
            get {
                return ResourceManager.GetString("MENU_BACKGROUNDDOT", resourceCulture);
            }
        }
        
        internal static string MENU_CLOSEPROJECT {
            get {
                return ResourceManager.GetString("MENU_CLOSEPROJECT", resourceCulture);
            }
        }
        
        internal static string MENU_CONTENTSLINK {
            get {
                return ResourceManager.GetString("MENU_CONTENTSLINK", resourceCulture);
            }
        }
        
        internal static string MENU_CONTENTSOUT {
            get {
                return ResourceManager.GetString("MENU_CONTENTSOUT", resourceCulture);
            }
        }
        
        internal static string MENU_CONTROLBAR {
            get {
                return ResourceManager.GetString("MENU_CONTROLBAR", resourceCulture);
            }
        }
        
        internal static string MENU_CURVETURE {
            get {
                return ResourceManager.GetString("MENU_CURVETURE", resourceCulture);
            }
        }
        
        internal static string MENU_DOTCHECKER {
            get {
                return ResourceManager.GetString("MENU_DOTCHECKER", resourceCulture);
            }
        }
        
        internal static string MENU_EDIT {
            get {
                return ResourceManager.GetString("MENU_EDIT", resourceCulture);
            }
        }
        
        internal static string MENU_EDITMODE {
            get {
                return ResourceManager.GetString("MENU_EDITMODE", resourceCulture);
            }
        }
        
        internal static string MENU_ELLIPSE {
            get {
                return ResourceManager.GetString("MENU_ELLIPSE", resourceCulture);
            }
        }
        
        internal static string MENU_ENGLISH {
            get {
                return ResourceManager.GetString("MENU_ENGLISH", resourceCulture);
            }
        }
        
        internal static string MENU_EXIT {
            get {
                return ResourceManager.GetString("MENU_EXIT", resourceCulture);
            }
        }
        
        internal static string MENU_FILE {
            get {
                return ResourceManager.GetString("MENU_FILE", resourceCulture);
            }
        }
        
        internal static string MENU_GENERATETIFF {
            get {
                return ResourceManager.GetString("MENU_GENERATETIFF", resourceCulture);
            }
        }
        
        internal static string MENU_HELP {
            get {
                return ResourceManager.GetString("MENU_HELP", resourceCulture);
            }
        }
        
        internal static string MENU_IMPORTIMAGE {
            get {
                return ResourceManager.GetString("MENU_IMPORTIMAGE", resourceCulture);
            }
        }
        
        internal static string MENU_JAPANEASE {
            get {
                return ResourceManager.GetString("MENU_JAPANEASE", resourceCulture);
            }
        }
        
        internal static string MENU_LICENSE {
            get {
                return ResourceManager.GetString("MENU_LICENSE", resourceCulture);
            }
        }
        
        internal static string MENU_MODE {
            get {
                return ResourceManager.GetString("MENU_MODE", resourceCulture);
            }
        }
        
        internal static string MENU_NEWPROJECT {
            get {
                return ResourceManager.GetString("MENU_NEWPROJECT", resourceCulture);
            }
        }
        
        internal static string MENU_OPENPROJECT {
            get {
                return ResourceManager.GetString("MENU_OPENPROJECT", resourceCulture);
            }
        }
        
        internal static string MENU_PEN {
            get {
                return ResourceManager.GetString("MENU_PEN", resourceCulture);
            }
        }
        
        internal static string MENU_POLYGON {
            get {
                return ResourceManager.GetString("MENU_POLYGON", resourceCulture);
            }
        }
        
        internal static string MENU_PREVIEWMODE {
            get {
                return ResourceManager.GetString("MENU_PREVIEWMODE", resourceCulture);
            }
        }
        
        internal static string MENU_PRINT {
            get {
                return ResourceManager.GetString("MENU_PRINT", resourceCulture);
            }
        }
        
        internal static string MENU_PROPERTYPRJ {
            get {
                return ResourceManager.GetString("MENU_PROPERTYPRJ", resourceCulture);
            }
        }
        
        internal static string MENU_RECT {
            get {
                return ResourceManager.GetString("MENU_RECT", resourceCulture);
            }
        }
        
        internal static string MENU_SAVE {
            get {
                return ResourceManager.GetString("MENU_SAVE", resourceCulture);
            }
        }
        
        internal static string MENU_SAVEAS {
            get {
                return ResourceManager.GetString("MENU_SAVEAS", resourceCulture);
            }
        }
        
        internal static string MENU_SELECT {
            get {
                return ResourceManager.GetString("MENU_SELECT", resourceCulture);
            }
        }
        
        internal static string MENU_SETTING {
            get {
                return ResourceManager.GetString("MENU_SETTING", resourceCulture);
            }
        }
        
        internal static string MENU_TOOLBOX {
            get {
                return ResourceManager.GetString("MENU_TOOLBOX", resourceCulture);
            }
        }
        
        internal static string MENU_TOOLS {
            get {
                return ResourceManager.GetString("MENU_TOOLS", resourceCulture);
            }
        }
        
        internal static string MENU_TOOLSBAR {
            get {
                return ResourceManager.GetString("MENU_TOOLSBAR", resourceCulture);
            }
        }
        
        internal static string MENU_WINDOW {
            get {
                return ResourceManager.GetString("MENU_WINDOW", resourceCulture);
            }
        }
        
        internal static string MSG_ALREADYEXIST {
            get {
                return ResourceManager.GetString("MSG_ALREADYEXIST", resourceCulture);
            }
        }
        
        internal static string MSG_ALREADYEXIST_DOTCODE {
            get {
                return ResourceManager.GetString("MSG_ALREADYEXIST_DOTCODE", resourceCulture);
            }
        }

        internal static string MSG_CANNOT_IMPORT_PDF_JPG_SAME_TIME {
            get {
                return ResourceManager.GetString("MSG_CANNOT_IMPORT_PDF_JPG_SAME_TIME", resourceCulture);
            }
        }

        internal static string MSG_CANNOT_LINK_FILES {
            get {
                return ResourceManager.GetString("MSG_CANNOT_LINK_FILES", resourceCulture);
            }
        }
        
        internal static string MSG_COUNT0 {
            get {
                return ResourceManager.GetString("MSG_COUNT0", resourceCulture);
            }
        }
        
        internal static string MSG_DELETE {
            get {
                return ResourceManager.GetString("MSG_DELETE", resourceCulture);
            }
        }
        
        internal static string MSG_DONTUSE {
            get {
                return ResourceManager.GetString("MSG_DONTUSE", resourceCulture);
            }
        }
        
        internal static string MSG_DOTCODE {
            get {
                return ResourceManager.GetString("MSG_DOTCODE", resourceCulture);
            }
        }
        
        internal static string MSG_DOTCODE_NOTDEL {
            get {
                return ResourceManager.GetString("MSG_DOTCODE_NOTDEL", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_FOLDER {
            get {
                return ResourceManager.GetString("MSG_ERR_FOLDER", resourceCulture);
            }
        }

        internal static string MSG_ERR_NOT_FOUND_DOT {
            get {
                return ResourceManager.GetString("MSG_ERR_NOT_FOUND_DOT", resourceCulture);
            }
        }

        internal static string MSG_ERR_NOT_FOUND_DOTCHECKER {
            get {
                return ResourceManager.GetString("MSG_ERR_NOT_FOUND_DOTCHECKER", resourceCulture);
            }
        }
        
        internal static string MSG_ERROR {
            get {
                return ResourceManager.GetString("MSG_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_EXTENTION {
            get {
                return ResourceManager.GetString("MSG_EXTENTION", resourceCulture);
            }
        }
        
        internal static string MSG_EXTENTION2 {
            get {
                return ResourceManager.GetString("MSG_EXTENTION2", resourceCulture);
            }
        }
        
        internal static string MSG_FAILED {
            get {
                return ResourceManager.GetString("MSG_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_GENERATE_CANCELD {
            get {
                return ResourceManager.GetString("MSG_GENERATE_CANCELD", resourceCulture);
            }
        }
        
        internal static string MSG_GENERATE_COMPLATE {
            get {
                return ResourceManager.GetString("MSG_GENERATE_COMPLATE", resourceCulture);
            }
        }
        
        internal static string MSG_GENERATE_FAILED {
            get {
                return ResourceManager.GetString("MSG_GENERATE_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_GENERATE_TIFF_ERROR1 {
            get {
                return ResourceManager.GetString("MSG_GENERATE_TIFF_ERROR1", resourceCulture);
            }
        }
        
        internal static string MSG_GENERATING {
            get {
                return ResourceManager.GetString("MSG_GENERATING", resourceCulture);
            }
        }
        
        internal static string MSG_GSPRINTPATH {
            get {
                return ResourceManager.GetString("MSG_GSPRINTPATH", resourceCulture);
            }
        }

        internal static string MSG_IMPORTPDF_FAILED_CONVERT {
            get {
                return ResourceManager.GetString("MSG_IMPORTPDF_FAILED_CONVERT", resourceCulture);
            }
        }

        internal static string MSG_IMPORTPDF_FAILED_IMPORT {
            get {
                return ResourceManager.GetString("MSG_IMPORTPDF_FAILED_IMPORT", resourceCulture);
            }
        }

        internal static string MSG_IMPORTPDF_SELECT_PAGE {
            get {
                return ResourceManager.GetString("MSG_IMPORTPDF_SELECT_PAGE", resourceCulture);
            }
        }

        internal static string MSG_IMPORTPDF_SELECT_PAGES {
            get {
                return ResourceManager.GetString("MSG_IMPORTPDF_SELECT_PAGES", resourceCulture);
            }
        }

        internal static string MSG_ISNOTJPG {
            get {
                return ResourceManager.GetString("MSG_ISNOTJPG", resourceCulture);
            }
        }

        internal static string MSG_ISNOTPDF {
            get {
                return ResourceManager.GetString("MSG_ISNOTPDF", resourceCulture);
            }
        }
        
        internal static string MSG_LICENSE_SET {
            get {
                return ResourceManager.GetString("MSG_LICENSE_SET", resourceCulture);
            }
        }
        
        internal static string MSG_MAPCODE {
            get {
                return ResourceManager.GetString("MSG_MAPCODE", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_FOUND_MESSEGE_DIR {
            get {
                return ResourceManager.GetString("MSG_NOT_FOUND_MESSEGE_DIR", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_VALID_CHAR {
            get {
                return ResourceManager.GetString("MSG_NOT_VALID_CHAR", resourceCulture);
            }
        }
        
        internal static string MSG_NOTBUSINESSUSE {
            get {
                return ResourceManager.GetString("MSG_NOTBUSINESSUSE", resourceCulture);
            }
        }
        
        internal static string MSG_NOTDELETE {
            get {
                return ResourceManager.GetString("MSG_NOTDELETE", resourceCulture);
            }
        }
        
        internal static string MSG_NOTLICENSE {
            get {
                return ResourceManager.GetString("MSG_NOTLICENSE", resourceCulture);
            }
        }
        
        internal static string MSG_NOTLICENSEPROC {
            get {
                return ResourceManager.GetString("MSG_NOTLICENSEPROC", resourceCulture);
            }
        }
        
        internal static string MSG_NOTSELPAGE {
            get {
                return ResourceManager.GetString("MSG_NOTSELPAGE", resourceCulture);
            }
        }
        
        internal static string MSG_OPENPROJECT {
            get {
                return ResourceManager.GetString("MSG_OPENPROJECT", resourceCulture);
            }
        }
        
        internal static string MSG_OUTOFLICENSECODE {
            get {
                return ResourceManager.GetString("MSG_OUTOFLICENSECODE", resourceCulture);
            }
        }
        
        internal static string MSG_OUTPUT_FAILED {
            get {
                return ResourceManager.GetString("MSG_OUTPUT_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_OVERWRITE {
            get {
                return ResourceManager.GetString("MSG_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string MSG_PAGESTR {
            get {
                return ResourceManager.GetString("MSG_PAGESTR", resourceCulture);
            }
        }
        
        internal static string MSG_PRJOPENERROR {
            get {
                return ResourceManager.GetString("MSG_PRJOPENERROR", resourceCulture);
            }
        }
        
        internal static string MSG_PROBLEM_FILE_NAME
        {
            get {
                return ResourceManager.GetString("MSG_PROBLEM_FILE_NAME", resourceCulture);
            }
        }

        internal static string MSG_PROCESSOK {
            get {
                return ResourceManager.GetString("MSG_PROCESSOK", resourceCulture);
            }
        }
        
        internal static string MSG_REGISTERED_DOTCODE {
            get {
                return ResourceManager.GetString("MSG_REGISTERED_DOTCODE", resourceCulture);
            }
        }
        
        internal static string MSG_REGISTERED_MASKID {
            get {
                return ResourceManager.GetString("MSG_REGISTERED_MASKID", resourceCulture);
            }
        }
        
        internal static string MSG_REGISTERED_MODE {
            get {
                return ResourceManager.GetString("MSG_REGISTERED_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_ROUGHSELECT {
            get {
                return ResourceManager.GetString("MSG_ROUGHSELECT", resourceCulture);
            }
        }
        
        internal static string MSG_SAVE {
            get {
                return ResourceManager.GetString("MSG_SAVE", resourceCulture);
            }
        }
        
        internal static string MSG_SAVEASPROJECT {
            get {
                return ResourceManager.GetString("MSG_SAVEASPROJECT", resourceCulture);
            }
        }

        internal static string MSG_SELECT_ONE_OR_MORE_FILES {
            get {
                return ResourceManager.GetString("MSG_SELECT_ONE_OR_MORE_FILES", resourceCulture);
            }
        }

        internal static string MSG_SELECT_ONLY_ONE_PDF {
            get {
                return ResourceManager.GetString("MSG_SELECT_ONLY_ONE_PDF", resourceCulture);
            }
        }

        internal static string MSG_SELECTDOCUMENT {
            get {
                return ResourceManager.GetString("MSG_SELECTDOCUMENT", resourceCulture);
            }
        }
        
        internal static string MSG_SELECTFILE {
            get {
                return ResourceManager.GetString("MSG_SELECTFILE", resourceCulture);
            }
        }
        
        internal static string MSG_SELECTFOLDER {
            get {
                return ResourceManager.GetString("MSG_SELECTFOLDER", resourceCulture);
            }
        }
        
        internal static string MSG_SELECTLICENSE {
            get {
                return ResourceManager.GetString("MSG_SELECTLICENSE", resourceCulture);
            }
        }
        
        internal static string MSG_SHARP_N {
            get {
                return ResourceManager.GetString("MSG_SHARP_N", resourceCulture);
            }
        }
        
        internal static string MSG_USERPAGE {
            get {
                return ResourceManager.GetString("MSG_USERPAGE", resourceCulture);
            }
        }
        
        internal static string MSG_WARNING_UTF8MAC {
            get {
                return ResourceManager.GetString("MSG_WARNING_UTF8MAC", resourceCulture);
            }
        }
        
        internal static string NEWITEM {
            get {
                return ResourceManager.GetString("NEWITEM", resourceCulture);
            }
        }
        
        internal static byte[] Pen {
            get {
                object obj = ResourceManager.GetObject("Pen", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] PenClose {
            get {
                object obj = ResourceManager.GetObject("PenClose", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string POPMENU_PAGEPROPERTY {
            get {
                return ResourceManager.GetString("POPMENU_PAGEPROPERTY", resourceCulture);
            }
        }
        
        internal static string RB_ABSOLUTE {
            get {
                return ResourceManager.GetString("RB_ABSOLUTE", resourceCulture);
            }
        }
        
        internal static string RB_ALLPAGE {
            get {
                return ResourceManager.GetString("RB_ALLPAGE", resourceCulture);
            }
        }
        
        internal static string RB_CURRENTPAGE {
            get {
                return ResourceManager.GetString("RB_CURRENTPAGE", resourceCulture);
            }
        }
        
        internal static string RB_DOTCODEAUTO {
            get {
                return ResourceManager.GetString("RB_DOTCODEAUTO", resourceCulture);
            }
        }
        
        internal static string RB_DOTCODEMANUAL {
            get {
                return ResourceManager.GetString("RB_DOTCODEMANUAL", resourceCulture);
            }
        }
        
        internal static string RB_LANDSCAPE {
            get {
                return ResourceManager.GetString("RB_LANDSCAPE", resourceCulture);
            }
        }
        
        internal static string RB_OUTCONTENTSFORMAT1 {
            get {
                return ResourceManager.GetString("RB_OUTCONTENTSFORMAT1", resourceCulture);
            }
        }
        
        internal static string RB_OUTCONTENTSFORMAT1_PTP {
            get {
                return ResourceManager.GetString("RB_OUTCONTENTSFORMAT1_PTP", resourceCulture);
            }
        }
        
        internal static string RB_OUTCONTENTSFORMAT2 {
            get {
                return ResourceManager.GetString("RB_OUTCONTENTSFORMAT2", resourceCulture);
            }
        }
        
        internal static string RB_OUTCONTENTSFORMAT2_PTP {
            get {
                return ResourceManager.GetString("RB_OUTCONTENTSFORMAT2_PTP", resourceCulture);
            }
        }
        
        internal static string RB_OUTCONTENTSMEDIUM1 {
            get {
                return ResourceManager.GetString("RB_OUTCONTENTSMEDIUM1", resourceCulture);
            }
        }
        
        internal static string RB_OUTCONTENTSMEDIUM2 {
            get {
                return ResourceManager.GetString("RB_OUTCONTENTSMEDIUM2", resourceCulture);
            }
        }
        
        internal static string RB_PORTRAIT {
            get {
                return ResourceManager.GetString("RB_PORTRAIT", resourceCulture);
            }
        }
        
        internal static string RB_RELATIVE {
            get {
                return ResourceManager.GetString("RB_RELATIVE", resourceCulture);
            }
        }
        
        internal static byte[] RemoveK250 {
            get {
                object obj = ResourceManager.GetObject("RemoveK250", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Search {
            get {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string STR_IMAGEFILTER {
            get {
                return ResourceManager.GetString("STR_IMAGEFILTER", resourceCulture);
            }
        }
        
        internal static string STR_LICENSE_FREE {
            get {
                return ResourceManager.GetString("STR_LICENSE_FREE", resourceCulture);
            }
        }
        
        internal static string STR_LICENSE_UNIQUE {
            get {
                return ResourceManager.GetString("STR_LICENSE_UNIQUE", resourceCulture);
            }
        }
        
        internal static string STR_MOVIEFILTER {
            get {
                return ResourceManager.GetString("STR_MOVIEFILTER", resourceCulture);
            }
        }
        
        internal static string STR_OTHERFILTER {
            get {
                return ResourceManager.GetString("STR_OTHERFILTER", resourceCulture);
            }
        }
        
        internal static string STR_OVERWRITE {
            get {
                return ResourceManager.GetString("STR_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string STR_SOUNDFILTER {
            get {
                return ResourceManager.GetString("STR_SOUNDFILTER", resourceCulture);
            }
        }
        
        internal static string TAB_COLOR {
            get {
                return ResourceManager.GetString("TAB_COLOR", resourceCulture);
            }
        }
        
        internal static string TAB_PAGEDESIGN {
            get {
                return ResourceManager.GetString("TAB_PAGEDESIGN", resourceCulture);
            }
        }
        
        internal static string TAB_PAGELIST {
            get {
                return ResourceManager.GetString("TAB_PAGELIST", resourceCulture);
            }
        }
        
        internal static string TAB_SETTINGDOTCODE {
            get {
                return ResourceManager.GetString("TAB_SETTINGDOTCODE", resourceCulture);
            }
        }
        
        internal static string TAB_SETTINGGENERAL {
            get {
                return ResourceManager.GetString("TAB_SETTINGGENERAL", resourceCulture);
            }
        }
        
        internal static string TAB_SETTINGGENERATETIFF {
            get {
                return ResourceManager.GetString("TAB_SETTINGGENERATETIFF", resourceCulture);
            }
        }
        
        internal static string TAB_SETTINGPRJ {
            get {
                return ResourceManager.GetString("TAB_SETTINGPRJ", resourceCulture);
            }
        }
        
        internal static string TITLE_ARTBOARD {
            get {
                return ResourceManager.GetString("TITLE_ARTBOARD", resourceCulture);
            }
        }
        
        internal static string TITLE_BACKDOTCODE {
            get {
                return ResourceManager.GetString("TITLE_BACKDOTCODE", resourceCulture);
            }
        }
        
        internal static string TITLE_CONTENTSLINK {
            get {
                return ResourceManager.GetString("TITLE_CONTENTSLINK", resourceCulture);
            }
        }
        
        internal static string TITLE_CONTENTSOUT {
            get {
                return ResourceManager.GetString("TITLE_CONTENTSOUT", resourceCulture);
            }
        }
        
        internal static string TITLE_CONV_POLYGON {
            get {
                return ResourceManager.GetString("TITLE_CONV_POLYGON", resourceCulture);
            }
        }
        
        internal static string TITLE_CONVERTDOT {
            get {
                return ResourceManager.GetString("TITLE_CONVERTDOT", resourceCulture);
            }
        }
        
        internal static string TITLE_DOTCODEFORM {
            get {
                return ResourceManager.GetString("TITLE_DOTCODEFORM", resourceCulture);
            }
        }
        
        internal static string TITLE_DOTLIST {
            get {
                return ResourceManager.GetString("TITLE_DOTLIST", resourceCulture);
            }
        }
        
        internal static string TITLE_GENERATETIFF {
            get {
                return ResourceManager.GetString("TITLE_GENERATETIFF", resourceCulture);
            }
        }
        
        internal static string TITLE_IMPORT_CONTENTS {
            get {
                return ResourceManager.GetString("TITLE_IMPORT_CONTENTS", resourceCulture);
            }
        }
        
        internal static string TITLE_LICENSE {
            get {
                return ResourceManager.GetString("TITLE_LICENSE", resourceCulture);
            }
        }
        
        internal static string TITLE_LICENSESELE {
            get {
                return ResourceManager.GetString("TITLE_LICENSESELE", resourceCulture);
            }
        }
        
        internal static string TITLE_MAIN {
            get {
                return ResourceManager.GetString("TITLE_MAIN", resourceCulture);
            }
        }
        
        internal static string TITLE_MAIN_TRIAL {
            get {
                return ResourceManager.GetString("TITLE_MAIN_TRIAL", resourceCulture);
            }
        }
        
        internal static string TITLE_MASKINFOFORM {
            get {
                return ResourceManager.GetString("TITLE_MASKINFOFORM", resourceCulture);
            }
        }
        
        internal static string TITLE_MASKLIST {
            get {
                return ResourceManager.GetString("TITLE_MASKLIST", resourceCulture);
            }
        }
        
        internal static string TITLE_MASKPARAM {
            get {
                return ResourceManager.GetString("TITLE_MASKPARAM", resourceCulture);
            }
        }
        
        internal static string TITLE_MOVE {
            get {
                return ResourceManager.GetString("TITLE_MOVE", resourceCulture);
            }
        }
        
        internal static string TITLE_MULTI {
            get {
                return ResourceManager.GetString("TITLE_MULTI", resourceCulture);
            }
        }
        
        internal static string TITLE_NEWPRJ {
            get {
                return ResourceManager.GetString("TITLE_NEWPRJ", resourceCulture);
            }
        }
        
        internal static string TITLE_PAGE {
            get {
                return ResourceManager.GetString("TITLE_PAGE", resourceCulture);
            }
        }
        
        internal static string TITLE_PAGEFORM {
            get {
                return ResourceManager.GetString("TITLE_PAGEFORM", resourceCulture);
            }
        }
        
        internal static string TITLE_PRINTOUT {
            get {
                return ResourceManager.GetString("TITLE_PRINTOUT", resourceCulture);
            }
        }
        
        internal static string TITLE_PRJPROPERTY {
            get {
                return ResourceManager.GetString("TITLE_PRJPROPERTY", resourceCulture);
            }
        }
        
        internal static string TITLE_SCALE {
            get {
                return ResourceManager.GetString("TITLE_SCALE", resourceCulture);
            }
        }
        
        internal static string TITLE_SETTING {
            get {
                return ResourceManager.GetString("TITLE_SETTING", resourceCulture);
            }
        }
        
        internal static byte[] TouchPanel2 {
            get {
                object obj = ResourceManager.GetObject("TouchPanel2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string TouchPanelConfig {
            get {
                return ResourceManager.GetString("TouchPanelConfig", resourceCulture);
            }
        }
        
        internal static byte[] TouchPanelGmap {
            get {
                object obj = ResourceManager.GetObject("TouchPanelGmap", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] TouchPanelMusic {
            get {
                object obj = ResourceManager.GetObject("TouchPanelMusic", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string TXT_LICENSESTR {
            get {
                return ResourceManager.GetString("TXT_LICENSESTR", resourceCulture);
            }
        }
        
        internal static string TXT_LICENSESTR1 {
            get {
                return ResourceManager.GetString("TXT_LICENSESTR1", resourceCulture);
            }
        }
        
        internal static string TXT_LICENSESTR2 {
            get {
                return ResourceManager.GetString("TXT_LICENSESTR2", resourceCulture);
            }
        }
        
        internal static string TXTBOX_TEXTH {
            get {
                return ResourceManager.GetString("TXTBOX_TEXTH", resourceCulture);
            }
        }
        
        internal static string TXTBOX_TEXTW {
            get {
                return ResourceManager.GetString("TXTBOX_TEXTW", resourceCulture);
            }
        }
    }
}
