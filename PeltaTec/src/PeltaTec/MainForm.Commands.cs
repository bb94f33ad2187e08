/*
 * Holds MainForm's menu and toolbar command handlers. It covers dot-code TIFF generation and
 * outline rendering, the contents-out and print-out dialogs, creating, choosing, editing and
 * deleting dot codes, page properties and back dot codes, page display, adding and deleting pages,
 * importing rough images, laying out the transform/align tool panels, and the one-operator
 * arithmetic accepted by the position and size text boxes. Every handler works on the shared
 * projectMan and its current target page, and reads global settings and messages through
 * Program.G_appSetting. Before a PageManager is used, the project's Name, Path, image folder and
 * sound folder are copied onto it. After a dialog returns OK, the handlers write the results back
 * with PageUpdate or the DotcodeMan methods, then refresh the page and dot-code views.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using TalmeRia;
using PeltaTec.Properties;

namespace PeltaTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Generate Tiff
        /// </summary>
        private void GenerateTiff()
        {
            // The shared error list is emptied first, so only errors raised during this generation
            // run are collected in it.
            Program.G_appSetting.ErrStrings.Clear();
            // Only license Version 2 may generate; any other value shows the not-licensed message
            // and returns before the dialog is built.
            if (Program.G_appSetting.UserLicense.Version != 2)
            {
                Program.G_appSetting.Msg_Infomation("", Resources.MSG_NOTLICENSEPROC);
                return;
            }

            GenerateTiffForm form = new GenerateTiffForm();
            // The dialog starts with the project folder as its output folder and the project's
            // page count as the upper page limit.
            form.OutFolder = projectMan.GetProjectPath();
            form.MaxPageCount = projectMan.GetPageNum();

            // If Setting() returns false, the dialog is never shown and no state changes.
            if (form.Setting() == false)
            {
                return;
            }
            // Only OK starts generation; Cancel leaves the controls enabled and the progress panel
            // hidden.
            if (form.ShowDialog() == DialogResult.OK)
            {

                // Disable Contorl
                SetAllCtrlEnable(false);

                // Marquee style gives an indeterminate bar, so Value is only reset and never
                // advanced here.
                ProgressProgress.Value = 0;
                ProgressProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                BtnProgress.Text = Resources.BTN_CANCEL;
                LabelProgressText.Text = Resources.MSG_GENERATING;
                LabelProgress.Text = Resources.TITLE_GENERATETIFF;
                // Centers the progress panel over PanelScratch. Example: scratch at (100,50), size
                // 800x600, panel 300x100 gives X = 100+400-150 = 350 and Y = 50+300-50 = 300.
                PanelProgress.Location = new Point(PanelScratch.Location.X + PanelScratch.Size.Width / 2 - PanelProgress.Width / 2, PanelScratch.Location.Y + PanelScratch.Size.Height / 2 - PanelProgress.Height / 2);
                PanelProgress.Visible = true;
                BtnProgress.Focus();
                // Repaints synchronously so the progress panel is on screen before the worker
                // starts.
                Refresh();
                LabelProgressOut.Text = form.OutFolder;

                // RunWorkerAsync takes one object, so both values go in one list: index 0 is the
                // dialog with its choices, index 1 is the view ratio for the current zoom
                // selection.
                List<object> arguments = new List<object>();
                arguments.Add(form);
                arguments.Add(Program.G_appSetting.GetViewRatio(CmbViewRatio.SelectedIndex));
                // Returns at once; the work runs on the BackgroundWorker thread while the controls
                // stay disabled.
                BackgroundWorkerPdf.RunWorkerAsync(arguments);
            }
        }


        /// <summary>
        /// Add / Reomove "temp_"
        /// </summary>
        /// <param name="str"> string for AddOrRemove </param>
        /// <param name="set"> True : Add / False : Remove </param>
        private string SetOrRemoveTempStr(string str, bool set)
        {
            // A backslash is appended after the directory. For a bare file name GetDirectoryName
            // gives "", so the result then starts with "\".
            string path = Path.GetDirectoryName(str) + "\\";
            string file = Path.GetFileName(str);
            string subStr = "temp_";

            // Example: "C:\a\b.tif" with set=true gives "C:\a\temp_b.tif", and "C:\a\temp_b.tif"
            // with set=false gives "C:\a\b.tif".
            if (set)
            {
                // The prefix check makes adding idempotent, so calling twice never yields
                // "temp_temp_".
                if (!file.StartsWith(subStr))
                {
                    file = subStr + file;
                }
            }
            else
            {
                if (file.StartsWith(subStr))
                {
                    // Removes only the leading prefix; a "temp_" later in the name stays.
                    file = file.Remove(0, subStr.Length);
                }
            }
            return path + file;
        }

        /// <summary>
        /// Takes its pixel size and resolution from baseTiff and writes a white 24bpp TIFF to
        /// output with only the page outline drawn. If the page has a rough sketch whose file
        /// exists, a second image is also written beside output. That image holds the sketch placed
        /// at RealRoughBound plus the outline, is JPEG-encoded, and takes the sketch's extension.
        /// Any exception is logged and swallowed, so the caller gets no failure signal.
        /// </summary>
        public void GenerateOutlineImage(string baseTiff, string output, TalmeRia.PageManager pm, int dpi)
        {
            // A missing base file makes this a silent no-op; nothing is written.
            if (!File.Exists(baseTiff))
            {
                return;
            }
            // Without a loaded project nothing is drawn or written.
            if (ProjectMan == null)
            {
                return;
            }

            // Clears the shared IsEvent flag; this method does not set it back.
            Program.G_appSetting.IsEvent = false;
            // System.Drawing reads and writes files in native code, where Mono's MONO_IOMAP does not
            // turn the backslashes of these paths into the system's separator.
            baseTiff = baseTiff.Replace('\\', Path.DirectorySeparatorChar);
            output = output.Replace('\\', Path.DirectorySeparatorChar);

            try
            {
                float hResolution;
                float vResolution;

                // The resolutions are copied out inside the using block so they remain available
                // after the base image is disposed; the rough-sketch outline below reuses them.
                using (Image baseImage = Bitmap.FromFile(baseTiff))
                {
                    hResolution = baseImage.HorizontalResolution;
                    vResolution = baseImage.VerticalResolution;

                    // This writes the 24bpp TIFF output holding only the page outline (Mono's
                    // System.Drawing cannot draw on 16bpp). The rough-sketch JPEG below is a
                    // separate, extra output.
                    using (Bitmap img = new Bitmap(baseImage.Width, baseImage.Height, PixelFormat.Format24bppRgb))
                    {
                        // The output takes the base image's DPI, so the outline drawn with these
                        // resolutions lines up with the base page and the saved TIFF carries the
                        // same DPI.
                        img.SetResolution(hResolution, vResolution);
                        using (Graphics g = Graphics.FromImage(img))
                        {
                            g.DrawImage(baseImage, 0, 0);
                            // The white fill covers the whole base image just drawn, so the saved
                            // TIFF shows only what DrawPageOutline draws next.
                            g.FillRectangle(Brushes.White, 0, 0, baseImage.Width, baseImage.Height);

                            pm.DrawPageOutline(g, hResolution, vResolution);
                        }

                        // Always encoded as TIFF, whatever extension output has.
                        img.Save(output, ImageFormat.Tiff);
                    }
                }

                if (pm.RoughSketch.Length > 0)
                {
                    Bitmap img_rough = null;
                    // The base file is opened again only for its size and resolution. The using
                    // block releases it before drawing, and Bitmap(width, height) creates a 32bpp
                    // ARGB canvas.
                    using (Image roughImage = Image.FromFile(baseTiff))
                    {
                        img_rough = new Bitmap(roughImage.Width, roughImage.Height);
                        img_rough.SetResolution(roughImage.HorizontalResolution, roughImage.VerticalResolution);
                    }
                    if (img_rough == null)
                    {
                        return;
                    }

                    Graphics g_rough = Graphics.FromImage(img_rough);
                    g_rough.FillRectangle(Brushes.White, 0, 0, img_rough.Width, img_rough.Height);

                    // baseTiff is reused to hold the sketch path, built from the project Path,
                    // Name, the literal "img" folder and the RoughSketch file name.
                    baseTiff = Path.Combine(projectMan.Path, projectMan.Name, "img", pm.RoughSketch);
                    // If the sketch file is missing, no second output is written.
                    if (File.Exists(baseTiff))
                    {
                        Bitmap img2 = new Bitmap(baseTiff);
                        // Nearest-neighbour sampling keeps hard pixel edges when the sketch is
                        // scaled into its bound.
                        g_rough.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        // The bound is in millimetres and becomes pixels as mm * dpi / 25.4, cast
                        // to int. Example at 300 dpi: Left 10 mm gives 118 px, Width 100 mm gives
                        // 1181 px. The method's dpi argument is used here, while the outline uses
                        // the file's resolution.
                        g_rough.DrawImage(img2, (int)(pm.RealRoughBound.Left * dpi / 25.4), (int)(pm.RealRoughBound.Top * dpi / 25.4), (int)(pm.RealRoughBound.Width * dpi / 25.4), (int)(pm.RealRoughBound.Height * dpi / 25.4));
                        pm.DrawPageOutline(g_rough, hResolution, vResolution);

                        g_rough.Dispose();
                        // Swaps output's extension for the sketch's. Example: ".../p1.tif" with
                        // sketch "s.jpg" becomes ".../p1.jpg". If output has no '.', LastIndexOf
                        // returns -1, Substring throws, and the catch below logs it.
                        output = output.Substring(0, output.LastIndexOf('.')) + pm.RoughSketch.Substring(pm.RoughSketch.LastIndexOf('.'));
                        // Encoded as JPEG even when the sketch's extension names another format.
                        img_rough.Save(output, ImageFormat.Jpeg);
                        img2.Dispose();
                    }
                    img_rough.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, with message number 24, and not rethrown.
                m_log.LogWrite(24, "GenerateTiff()", "GeneratePdfMultipleDot exception occurd: " + ex.Message);
            }
        }

        /// <summary>
        /// Contents Out
        /// </summary>
        private void ContentsOut()
        {
            Program.G_appSetting.Msg_Trial();

            ContentsOutForm form = new ContentsOutForm();
            form.Owner = this;

            // Set Data
            if (form.Setting(projectMan) == false)
            {
                // A false Setting() ends the command without showing the dialog.
                return;
            }

            // Open Form
            if (form.ShowDialog() == DialogResult.OK)
            {
                // BookCode changes only on OK. With relative dot codes it is stored as entered;
                // otherwise it is stored as the license's GetRelativeDotCode(1, ...) result for
                // the entered value.
                if (Program.G_appSetting.IsRelativeDotcode == true)
                {
                    this.projectMan.BookCode = form.Bookcode;
                }
                else
                {
                    this.projectMan.BookCode = Program.G_appSetting.UserLicense.GetRelativeDotCode(1, form.Bookcode);
                }

            }
        }
        /// <summary>
        /// Print out
        /// </summary>
        private bool PrintOut()
        {
            // Uses the same shared error-list reset and license check as GenerateTiff.
            Program.G_appSetting.ErrStrings.Clear();

            if (Program.G_appSetting.UserLicense.Version != 2)
            {
                Program.G_appSetting.Msg_Infomation("", Resources.MSG_NOTLICENSEPROC);
                // Returns false for both the license refusal and the dialog cancel below, so a
                // caller cannot tell the two apart.
                return false;
            }

            PrintOutForm frm = new PrintOutForm();
            frm.TempDir = this.m_TempDirPath;
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

            // The target is a fixed folder path under the user's Documents (Personal) folder
            // ending in "<Dpi>dpi", e.g. Dpi 600 gives "...\print\600dpi".
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                         "\\Sylalix Inc\\PeltaTec\\print" + "\\" + frm.Dpi + "dpi";

            // Called with the target folder before the copy, because File.Copy needs the
            // destination folder to exist.
            m_common.ExitsFolderFromFolder(dir, true);
            // Copies the dialog's result file into that folder under its own name, overwriting any
            // earlier copy; copy errors are not caught here.
            File.Copy(frm.Result, dir + @"\" + Path.GetFileName(frm.Result), true);

            return true;
        }

        /// <summary>
        /// Add Dotcode to Porject
        /// </summary>
        /// <returns>False=Cancel</returns>
        private bool DotcodeListAdd()
        {
            // Dummy
            TalmeRia.DotCodeData dummydotcode = new TalmeRia.DotCodeData();
            // The dummy only carries project location data; it is local, so the added dot code
            // returned through ref is discarded by this overload.
            dummydotcode.PrjName = projectMan.Name;
            dummydotcode.PrjPath = projectMan.Path;
            dummydotcode.PrjSoundDir = projectMan.PrjSoundDir;
            return DotcodeListAdd(ref dummydotcode);
        }
        /// <summary>
        /// Add Dotcode to Porject
        /// </summary>
        /// <returns>False=Cancel</returns>
        private bool DotcodeListAdd(ref TalmeRia.DotCodeData dotcode)
        {
            // Returns true only when the dialog ends with OK and the new dot code has been added.
            bool result = false;
            // Make Key Collection
            TalmeRia.ExCollection col = new TalmeRia.ExCollection();
            // Collects the keys of all existing dot codes, skipping null entries, and hands them
            // to the form as DotcodeKeyCol.
            for (int i = 0; i < projectMan.DotcodeMan.GetDotcodeNum(); i++)
            {
                TalmeRia.DotCodeData manDot = projectMan.DotcodeMan.GetDotcode(i);
                if (manDot != null)
                {
                    col.Add(manDot.GetKey());
                }
            }
            // Dummy
            TalmeRia.DotCodeData dummydotcode = new TalmeRia.DotCodeData();
            dummydotcode.PrjName = projectMan.Name;
            dummydotcode.PrjPath = projectMan.Path;
            dummydotcode.PrjSoundDir = projectMan.PrjSoundDir;
            // The form is filled from a fresh dummy with the default code type, not from the
            // passed dotcode, so the caller's incoming contents are ignored.
            dummydotcode.CodeType = Program.G_appSetting.DefaultCodeType();
            // Open Form
            DotcodeForm form = new DotcodeForm(this);
            form.DotcodeKeyCol = col;
            // SelectMode false opens the form for creating or editing; DisplayDotcodeSelect uses
            // true.
            form.SelectMode = false;
            form.SetData(dummydotcode);
            form.Product = projectMan.ProductNo;
            form.PrjName = projectMan.Name;
            form.PrjPath = projectMan.Path;
            form.PrjSoundDir = projectMan.PrjSoundDir;
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // On OK the new code is added to the project first and then copied into the
                // caller's object, so both hold the same values.
                projectMan.DotcodeMan.DotcodeAdd(form.Dotcode);
                dotcode.Copy(form.Dotcode);
                result = true;
            }
            // The dot-code info and combobox are refreshed on both OK and Cancel.
            DisplayDotcodeInfo();
            SetDotcodeCombobox();

            return result;
        }
        /// <summary>
        /// Del Dotcode from Project
        /// </summary>
        private void DotcodeListDel(string key)
        {
            // An unknown key does nothing.
            TalmeRia.DotCodeData dotcode = projectMan.DotcodeMan.GetDotcode(key);
            if (dotcode == null)
            {
                return;
            }
            // A dot code that the project still uses is never deleted; a warning is shown instead.
            if (projectMan.UseDotcode(dotcode) == true)
            {
                Program.G_appSetting.Msg_Warning("", Resources.MSG_DOTCODE_NOTDEL);
                return;
            }
            // Confirm delete OK
            DialogResult ret = Program.G_appSetting.Msg_YesNo("", Resources.MSG_DELETE);
            // Anything but Yes keeps the dot code.
            if (ret != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            projectMan.DotcodeMan.DotcodeDel(key);
            DisplayDotcodeInfo();
            SetDotcodeCombobox();
        }

        #region Propertyの画面設定

        /// <summary>
        /// Page Property
        /// </summary>
        /// <param name="name"></param>
        private void DisplayPageProperty(string name)
        {
            //value
            TalmeRia.ExCollection col = new TalmeRia.ExCollection();
            // Lists every page name, including this page's own, and passes the list to the form as
            // PageNameCol.
            for (int i = 0; i < projectMan.GetPageNum(); i++)
            {
                TalmeRia.PageManager pager = projectMan.GetPageMan(i);
                col.Add(pager.PageName);
            }
            // An unknown name returns before any dialog is opened.
            TalmeRia.PageManager page = projectMan.GetPageMan(name);
            if (page == null)
            {
                return;
            }

            // Gives the page the current project location before the form reads it.
            page.PrjName = projectMan.Name;
            page.PrjPath = projectMan.Path;
            page.PrjImageDir = projectMan.PrjImageDir;
            page.PrjSoundDir = projectMan.PrjSoundDir;

            PageForm form = new PageForm();
            form.ProductNo = projectMan.ProductNo;
            form.ProjectName = projectMan.Name;
            form.ProjectPath = projectMan.Path;
            form.PageNameCol = col;
            form.PrjImageDir = projectMan.PrjImageDir;
            form.Owner = this;
            form.SetData(page, projectMan.ProductNo);
            form.EventOn();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The old name is saved before PageName is overwritten, because PageUpdate finds
                // the page by that old name; this makes renaming work.
                string upname = page.PageName;
                page.PageName = form.PageManager.PageName;
                page.PageSize = form.PageManager.PageSize;
                page.PageWmm = form.PageManager.PageWmm;
                page.PageWin = form.PageManager.PageWin;
                page.PageWpx = form.PageManager.PageWpx;
                page.PageHmm = form.PageManager.PageHmm;
                page.PageHin = form.PageManager.PageHin;
                page.PageHpx = form.PageManager.PageHpx;
                page.PageDirection = form.PageManager.PageDirection;
                // Rough Image Setting
                SetPageRough(page, Path.GetFileName(form.RoughPath));
                page.LockRoughImage = form.PageManager.LockRoughImage;

                page.BackCodeType = form.PageManager.BackCodeType;
                page.BackDotcode = form.PageManager.BackDotcode;

                // A failed update shows an empty error message, but the display is still refreshed
                // with the new values.
                if (projectMan.PageUpdate(upname, page) == false)
                {
                    Program.G_appSetting.Msg_Error("", "");
                }
                DisplayPageInfo();
                // Redisplays under the possibly changed name.
                DisplayPage(page.PageName);
            }
        }
        /// <summary>
        /// Dotcode Select (from Mask)
        /// </summary>
        /// <param name="dotcode"></param>
        public bool DisplayDotcodeSelect(ref TalmeRia.DotCodeData dotcode)
        {
            // Make Key Collection
            TalmeRia.ExCollection col = new TalmeRia.ExCollection();
            // Builds the same key list as DotcodeListAdd, skipping null entries.
            for (int i = 0; i < projectMan.DotcodeMan.GetDotcodeNum(); i++)
            {
                TalmeRia.DotCodeData manDot = projectMan.DotcodeMan.GetDotcode(i);
                if (manDot != null)
                {
                    col.Add(manDot.GetKey());
                }
            }
            // Open Form
            DotcodeForm form = new DotcodeForm(this);
            form.DotcodeKeyCol = col;
            form.SelectMode = true;
            // Unlike the add path, the form starts from the caller's dot code.
            form.SetData(dotcode);
            form.Product = projectMan.ProductNo;
            form.PrjName = projectMan.Name;
            form.PrjPath = projectMan.Path;
            form.PrjSoundDir = projectMan.PrjSoundDir;
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The selection is copied into the caller's object only on OK, and the method
                // returns true only then; the info display refreshes either way.
                dotcode.Copy(form.Dotcode);
                DisplayDotcodeInfo();
                return true;
            }
            DisplayDotcodeInfo();
            return false;
        }
        /// <summary>
        /// Dotcode Property
        /// </summary>
        public void DisplayDotcodeProperty(string key, bool newCreate)
        {
            //value
            TalmeRia.ExCollection col = new TalmeRia.ExCollection();
            for (int i = 0; i < projectMan.DotcodeMan.GetDotcodeNum(); i++)
            {
                TalmeRia.DotCodeData manDot = projectMan.DotcodeMan.GetDotcode(i);
                if (manDot != null)
                {
                    col.Add(manDot.GetKey());
                }
            }
            // An unknown key returns at once unless newCreate is set. In that case a new dot code
            // is built for the project and filled from the key with SetFromKey.
            TalmeRia.DotCodeData dotcode = projectMan.DotcodeMan.GetDotcode(key);
            if (dotcode == null)
            {
                //dataがない
                if (newCreate == true)
                {
                    dotcode = new TalmeRia.DotCodeData();
                    dotcode.PrjName = projectMan.Name;
                    dotcode.PrjPath = projectMan.Path;
                    dotcode.PrjSoundDir = projectMan.PrjSoundDir;
                    dotcode.SetFromKey(key);
                }
                else
                {
                    return;
                }
            }
            DotcodeForm form = new DotcodeForm(this);
            form.DotcodeKeyCol = col;
            form.SelectMode = false;
            form.SetData(dotcode);
            form.Product = projectMan.ProductNo;
            form.PrjName = projectMan.Name;
            form.PrjPath = projectMan.Path;
            form.PrjSoundDir = projectMan.PrjSoundDir;
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The stored object is changed in place first and then passed to DotcodeUpdate
                // under the original key.
                dotcode.Copy(form.Dotcode);
                projectMan.DotcodeMan.DotcodeUpdate(key, dotcode);
            }
            DisplayDotcodeInfo();
        }
        /// <summary>
        /// Back Dotcode Adjust
        /// </summary>
        private void DisplayBackDotcode()
        {
            // Works on the current target page, not on a page chosen by name.
            TalmeRia.PageManager page = projectMan.GetPageMan();
            if (page == null)
            {
                return;
            }

            page.PrjName = projectMan.Name;
            page.PrjPath = projectMan.Path;
            page.PrjImageDir = projectMan.PrjImageDir;
            page.PrjSoundDir = projectMan.PrjSoundDir;

            BackDotcodeForm form = new BackDotcodeForm();
            form.Product = projectMan.ProductNo;
            form.PageNo = page.PageNo;
            form.PageName = page.PageName;
            form.CodeType = page.BackCodeType;
            form.Dotcode = page.BackDotcode;
            form.SetData();
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                page.BackCodeType = form.CodeType;
                page.BackDotcode = form.Dotcode;
                // The page name is unchanged here, so the current name is the lookup key. A
                // failure shows an empty error message.
                if (projectMan.PageUpdate(page.PageName, page) == false)
                {
                    Program.G_appSetting.Msg_Error("", "");
                }
                // Only the page control is repainted; the page list and info panels are not
                // refreshed.
                SuPageCtrl.Refresh();

            }
        }

        #endregion

        #region 画面表示

        /// <summary>
        /// Display
        /// page, pageName, maskList, maskInfo
        /// </summary>
        private void DisplayPage(string name)
        {
            // The zoom ratio comes from the current view-ratio combobox selection.
            double ratio = Program.G_appSetting.GetViewRatio(CmbViewRatio.SelectedIndex);
            TalmeRia.PageManager pager = projectMan.GetPageMan(name);
            if (pager == null)
            {
                return;
            }
            pager.PrjName = projectMan.Name;
            pager.PrjPath = projectMan.Path;
            pager.PrjImageDir = projectMan.PrjImageDir;
            pager.PrjSoundDir = projectMan.PrjSoundDir;

            // The page becomes the target page before its rough image is loaded and laid out.
            projectMan.SetTargetPage(name);

            // Set Rough Image
            if (pager.RoughImage == null && pager.RoughSketch.Length > 0)
            {
                // The full path is built only to check that the file exists; SetRoughImage
                // receives just the file name.
                string roughFullPath = pager.PrjPath + "\\" + pager.PrjName + "\\" + pager.PrjImageDir + "\\" + pager.RoughSketch;
                if (File.Exists(roughFullPath))
                {
                    pager.SetRoughImage(Path.GetFileName(roughFullPath));
                }
            }
            // The scale is applied on every display, so a zoom change also rescales an already
            // loaded rough image.
            pager.SetRoughImageScale(ratio);
            // With no rough image object, SetPage receives the sketch name; once an image is
            // loaded it receives an empty string.
            if (pager.RoughImage == null)
                SetPage(pager, pager.PageWmm, pager.PageHmm, ratio, pager.RoughSketch);
            else
                SetPage(pager, pager.PageWmm, pager.PageHmm, ratio, "");
        }
        /// <summary>
        /// Redisplays the current target page. If GetPageMan() returns null, reading PageName
        /// throws here.
        /// </summary>
        private void DisplayPage()
        {
            string name = projectMan.GetPageMan().PageName;
            DisplayPage(name);
        }

        #endregion

        #region Pageの操作

        /// <summary>
        /// Page Add
        /// </summary>
        private void PageAdd()
        {
            // A negative return means no page was added, and nothing else changes.
            int num = projectMan.PageAdd();
            if (num < 0)
            {
                return;
            }
            // Rough image filepath duplicate problem
            TalmeRia.PageManager originalpage = projectMan.GetPageMan();
            // The current page's rough image is disposed and cleared; DisplayPage reloads it from
            // RoughSketch when RoughImage is null.
            if (originalpage != null)
            {
                if (originalpage.RoughImage != null)
                {
                    originalpage.RoughImage.Dispose();
                    originalpage.RoughImage = null;
                }
            }
            TalmeRia.PageManager page = projectMan.GetPageMan(num);
            if (page == null)
            {
                return;
            }
            page.PrjName = projectMan.Name;
            page.PrjPath = projectMan.Path;
            page.PrjImageDir = projectMan.PrjImageDir;
            page.PrjSoundDir = projectMan.PrjSoundDir;
            //Size knd has the relation with Select Combo Index
            double ratio = Program.G_appSetting.GetViewRatio(CmbViewRatio.SelectedIndex);
            // The new page takes the project's default width and height in mm, not the size of the
            // page it was added after.
            SetPage(page, projectMan.PageWmm, projectMan.PageHmm, ratio, "");
            // Runs before SetTargetPage, so it clears the selection on the page being left.
            SelectionClear();
            projectMan.SetTargetPage(num);
            DisplayPageInfo();
        }
        /// <summary>
        /// Page Del (current)
        /// </summary>
        private void PageDel(string key)
        {
            // The last remaining page can never be deleted.
            if (projectMan.GetPageNum() <= 1)
            {
                Program.G_appSetting.Msg_Infomation("", Program.G_appSetting.GetResourceStr("MSG_NOTDELETE"));
                return;
            }
            // Confirm delete OK
            DialogResult ret = Program.G_appSetting.Msg_YesNoCancel("", Program.G_appSetting.GetResourceStr("MSG_DELETE"));
            // No and Cancel both keep the page.
            if (ret != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            bool maskpage = false;
            // Checked before deletion, because the key's page no longer exists afterwards. It
            // records whether a mask is shown (m_infoMaskId nonzero) and the deleted page is the
            // target page.
            if (m_infoMaskId != 0)
            {
                if (projectMan.IsTargetPage(key) == true)
                {
                    maskpage = true;
                }
            }

            // A return of -1 means failure; an error is shown and the views are left as they were.
            if (projectMan.PageDelete(key) == -1)
            {
                Program.G_appSetting.Msg_Error("", "");
                return;
            }
            DisplayPageInfo();
            // Shows whichever page is current after the deletion.
            DisplayPage();

            DisplayMaskList(0);
            // The mask detail view is rebuilt only when it showed a mask of the deleted page. The
            // PRODUCT_PAPERTOUCHPANEL product shows the contents link; every other product shows
            // the mask info.
            if (maskpage == true)
            {
                // Display Contents Link
                if (projectMan.ProductNo == AppSetting.PRODUCT_PAPERTOUCHPANEL)
                {                    
                    DisplayContentsLink();
                }
                else
                {
                    DisplayMaskInfo(); 
                }
            }
        }

        #endregion

        #region Page, Mask の制御

        /// <summary>
        /// Adjust SuPageCtrl Position
        /// </summary>
        private void PageCtrlAdjust()
        {
            // Adjust Width
            int x = 10;
            // Centers PanelScratch inside PanelArtboard when it is smaller, otherwise keeps a 10
            // px margin. Example: artboard 1000 wide, scratch 600 gives x = 200; scratch 1200
            // gives x = 10.
            if (PanelScratch.Width < PanelArtboard.Width)
            {
                x = (PanelArtboard.Width - PanelScratch.Width) / 2;
            }
            // Adjust Height
            int y = 10;
            if (PanelScratch.Height < PanelArtboard.Height)
            {
                y = (PanelArtboard.Height - PanelScratch.Height) / 2;
            }

            // Set Position
            PanelScratch.Left = x;
            PanelScratch.Top = y;
        }

        /// <summary>
        /// Select Cursor Clear
        /// </summary>
        private void SelectionClear()
        {
            // Without a current page there is nothing to clear.
            TalmeRia.PageManager pageMan = projectMan.GetPageMan();
            if (pageMan == null)
            {
                return;
            }

            pageMan.PrjName = projectMan.Name;
            pageMan.PrjPath = projectMan.Path;
            pageMan.PrjImageDir = projectMan.PrjImageDir;
            pageMan.PrjSoundDir = projectMan.PrjSoundDir;

            // Only an existing selection triggers the clear, the mask-info refresh and the
            // repaint.
            if (pageMan.Selected == true)
            {
                pageMan.SelectClear();
                DisplayMaskInfo();
                SuPageCtrl.Refresh();
            }
        }
        #endregion

        #region Event発生

        /// <summary>
        /// File Execute
        /// </summary>
        private void ExecuteFile(string file, ActionType actionType)
        {
            // Only the LinkVideo and LinkSite action types do anything; every other type is
            // ignored.
            switch (actionType.Value)
            {
                case ActType.LinkVideo:
                    Program.G_appSetting.ExecuteFile(file);
                    break;
                case ActType.LinkSite:
                    Program.G_appSetting.OpenURL(file);
                    break;
            }
        }


        /// <summary>
        /// Manual Select
        /// </summary>
        private void ReadRoughImage()
        {
            // Clears the shared IsEvent flag; this method does not set it back.
            Program.G_appSetting.IsEvent = false;
            OpenFileDialog form = new OpenFileDialog();
            form.FileName = "";
            form.InitialDirectory = projectMan.Path;
            // The first filter entry combines JPG, BMP and PDF, and FilterIndex 1 selects it.
            form.Filter = Resources.STR_IMAGEFILTER + "(*.jpg;*.jpeg;*.bmp;*.pdf)|*.jpg;*.jpeg;*.bmp;*.pdf|JPG(*.jpg;*.jpeg)|*.jpg;*.jpeg|BMP(*.bmp)|*.bmp|PDF(*.pdf)|*.pdf";
            form.FilterIndex = 1;
            form.Title = Resources.MSG_ROUGHSELECT;
            form.RestoreDirectory = true;
            form.CheckFileExists = true;
            form.CheckPathExists = true;
            // Several files can be chosen, so one import can fill several consecutive pages.
            form.Multiselect = true;

            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.FileNames.Count() < 1)
                {
                    MessageBox.Show(Resources.MSG_SELECT_ONE_OR_MORE_FILES, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Files are counted by extension, case-insensitively. Any extension other than
                // ".pdf" counts as an image.
                int pdfCount = 0, imageFileCount = 0;
                foreach (string fileName in form.FileNames)
                {
                    if (System.IO.Path.GetExtension(fileName).ToLower() == ".pdf")
                    {
                        pdfCount++;
                    }
                    else
                    {
                        imageFileCount++;
                    }
                }

                // PDFs and images cannot be imported together; the import is refused before
                // anything is copied.
                if (pdfCount > 0 && imageFileCount > 0)
                {
                    MessageBox.Show(Resources.MSG_CANNOT_IMPORT_PDF_JPG_SAME_TIME, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // At most one PDF per import.
                if (pdfCount > 1)
                {
                    MessageBox.Show(Resources.MSG_SELECT_ONLY_ONE_PDF, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                List<string> roughImages = new List<string>();

                // The project's image folder path, built with backslashes as
                // PrjPath/Name/ImageDir.
                string imageDirFullPath = projectMan.Path + "\\" + projectMan.Name + "\\" + projectMan.PrjImageDir;

                if (imageFileCount > 0)
                {
                    foreach (String selectedFileFullPath in form.FileNames)
                    {
                        // A file whose path already contains the image folder path is used where
                        // it is and not copied.
                        if (selectedFileFullPath.IndexOf(imageDirFullPath) >= 0)
                        {
                            roughImages.Add(imageDirFullPath + "\\" + Path.GetFileName(selectedFileFullPath));
                            continue;
                        }

                        string roughImageFinalFileName = imageDirFullPath + "\\" + Path.GetFileName(selectedFileFullPath);
                        int duplicatedNos = 0;
                        // Avoids overwriting existing files by appending a counter. Example: if
                        // "a.jpg" exists, "a_1.jpg" is tried, then "a_2.jpg". Past 9999 the import
                        // stops, and files copied for earlier selections stay in the folder.
                        while (File.Exists(roughImageFinalFileName))
                        {
                            duplicatedNos++;

                            if (duplicatedNos > 9999)
                            {
                                MessageBox.Show(Resources.MSG_PROBLEM_FILE_NAME, Resources._ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            roughImageFinalFileName = imageDirFullPath + "\\"
                                + Path.GetFileNameWithoutExtension(selectedFileFullPath) + "_" + duplicatedNos.ToString()
                                + Path.GetExtension(selectedFileFullPath);
                        }

                        roughImages.Add(roughImageFinalFileName);

                        m_common.ExitsFolderFromFolder(imageDirFullPath, true);

                        // The chosen name is free at this point, so the overwrite flag only
                        // matters if the file appears between the check and the copy.
                        File.Copy(selectedFileFullPath, roughImageFinalFileName, true);
                    }                   
                }
                else
                {
                    // With one PDF, the import dialog's Outputs become the rough images; Cancel
                    // ends the import without changing any page.
                    if (pdfCount == 1)
                    {
                        ImportPdfForm importPdfForm = new ImportPdfForm(form.FileNames[0], imageDirFullPath, Program.G_appSetting.Language, true);
                        if (importPdfForm.ShowDialog() == DialogResult.OK)
                        {
                            roughImages = importPdfForm.Outputs;
                        }
                        else
                        {
                            return;                            
                        }
                    }
                }

                PageManager pgMan = projectMan.GetPageMan();
                // Counts pages from the current page to the end, with PageNo treated as 1-based.
                // Example: 5 pages with the current PageNo 4 leave 2 pages, so 5 images need 3
                // added pages.
                int extraPageCount = roughImages.Count() - (projectMan.GetPageNum() - pgMan.PageNo + 1);
                if (extraPageCount < 0)
                {
                    extraPageCount = 0;
                }

                // if Num of pages is short, add page
                for (int j = 0; j < extraPageCount; j++)
                {
                    // If adding a page fails, the import stops; pages already added remain, and no
                    // images are assigned.
                    if (projectMan.PageAdd() < 0)
                    {
                        return;
                    }
                }

                // Converts the 1-based PageNo to the 0-based index used by GetPageMan(int).
                int i = pgMan.PageNo - 1;

                // Assigns the images to consecutive pages. A missing page still advances the
                // index, so that image is skipped, not moved to the next page.
                foreach (String roughImage in roughImages)
                {
                    pgMan = projectMan.GetPageMan(i);
                    if (pgMan == null)
                    {
                        i++;
                        continue;
                    }

                    pgMan.PrjName = projectMan.Name;
                    pgMan.PrjPath = projectMan.Path;
                    pgMan.PrjImageDir = projectMan.PrjImageDir;
                    pgMan.PrjSoundDir = projectMan.PrjSoundDir;

                    // The page stores only the file name, resolved against the project's image
                    // folder.
                    pgMan.SetRoughImage(Path.GetFileName(roughImage));

                    if (projectMan.PageUpdate(pgMan.PageName, pgMan) == false)
                    {
                        Program.G_appSetting.Msg_Error("", "");
                    }
                    i++;
                }                

                // Display Page Task
                DisplayPageInfo();
                // The current page is fetched again because pgMan now points at the last page
                // assigned.
                pgMan = projectMan.GetPageMan();
                DisplayPage(pgMan.PageName);
            }
        }

        /// <summary>
        /// Lays out the transform and align tool panels and their labels, with a space gap of 8 px.
        /// </summary>
        private void OpenPanelControl(int index)
        {
            //types
            // 0:keep current, 1:Transform, 2:Align, -1: non
            int space = 8;
            if (index == -1)
            {
                pnlTransform.Visible = false;
                pnlAlign.Visible = false;
                // With both panels hidden, the align label sits one gap after the transform label.
                int x = lLabelTransform.Location.X + lLabelTransform.Size.Width + space;
                lLabelAllign.Location = new Point(x, lLabelAllign.Location.Y);
            }
            else if (index == 0)
            {
                // Index 0 reapplies the current layout from panel visibility, checking Transform
                // first; with neither panel visible it falls back to -1.
                if (pnlTransform.Visible)
                {
                    OpenPanelControl(1);
                }
                else if (pnlAlign.Visible)
                {
                    OpenPanelControl(2);
                }
                else
                {
                    OpenPanelControl(-1);
                }
            }
            else if (index == 1)
            {
                pnlTransform.Visible = true;
                // The transform panel sits directly after its label, with no gap; the align label
                // follows the panel plus one gap.
                int x = lLabelTransform.Location.X + lLabelTransform.Size.Width;
                pnlTransform.Location = new Point(x, pnlTransform.Location.Y);                      
                
                pnlAlign.Visible = false;

                x = x + pnlTransform.Size.Width + space;
                lLabelAllign.Location = new Point(x, lLabelAllign.Location.Y);
            }
            else if (index == 2)
            {
                pnlTransform.Visible = false;
                pnlAlign.Visible = true;
                int x = lLabelTransform.Location.X + lLabelTransform.Size.Width + space;
                lLabelAllign.Location = new Point(x, lLabelAllign.Location.Y);
                pnlAlign.Location = new Point(lLabelAllign.Location.X + lLabelAllign.Size.Width, pnlAlign.Location.Y);
                // The width fits both labels, twelve buttons of btnAlign0's width with 3 px before
                // each, and three gaps. Example: labels 40 and 60, buttons 24 give 40+60+27*12+24
                // = 448.
                pnlAlign.Size = new Size(lblAlign.Size.Width + lblDistribute.Size.Width + (btnAlign0.Size.Width + 3) * 12 + space * 3, pnlAlign.Size.Height);

                List<Button> btnCols = new List<Button>();

                int i = 0;
                for (i = 0; i < 6; i++)
                {
                    // Searches recursively for btnAlign0 to btnAlign5 and then btnDistribute0 to
                    // btnDistribute5. A name is added only when exactly one control matches and it
                    // is a Button, so align buttons always precede distribute buttons in the list.
                    Control[] control = Controls.Find("btnAlign" + i.ToString(), true);
                    if (control.Length == 1 && control[0] is Button)
                        btnCols.Add((Button)control[0]);
                }
                for (i = 0; i < 6; i++)
                {
                    Control[] control = Controls.Find("btnDistribute" + i.ToString(), true);
                    if (control.Length == 1 && control[0] is Button)
                        btnCols.Add((Button)control[0]);
                }

                i = 0;
                foreach (Button button in btnCols)
                {
                    // When the first distribute button comes up (i is 6), lblDistribute is moved
                    // one gap past btnAlign5; this happens only if all six align buttons were
                    // found.
                    if (i == 6)
                    {
                        lblDistribute.Location = new Point(btnAlign5.Location.X + btnAlign5.Size.Width + space, lblDistribute.Location.Y);
                    }

                    if (button.Name.IndexOf("btnAlign") >= 0)
                    {
                        // Places button i at lblAlign's right edge + 3*(i+1) + width*i. Example:
                        // lblAlign at X 0, width 40, buttons 24 wide: i=0 gives 43, i=1 gives 70.
                        button.Location = new Point(lblAlign.Location.X + lblAlign.Size.Width + 3 * (i + 1) + btnAlign0.Size.Width * (i), button.Location.Y);
                        i++;
                    }
                    else if (button.Name.IndexOf("btnDistribute") >= 0)
                    {
                        // Uses the same spacing rule, measured from lblDistribute's right edge and
                        // restarted at 0 for the distribute buttons.
                        button.Location = new Point(lblDistribute.Location.X + lblDistribute.Size.Width + 3 * ((i - 6) + 1) + btnAlign0.Size.Width * (i - 6), button.Location.Y);
                        i++;
                    }
                }
            }
        }
        #endregion

        #region Mask関連

        /// <summary>
        /// Disablw All MaskInfo Prop
        /// </summary>
        private void EnablePanelMaskInfo()
        {
            // Resets the mask ID to 0, clears the name and dot-code selections, and disables both
            // the mask-info sub panel and the contents-link panel.
            NbMaskID.SetValue(0);
            TxtMaskName.Text = "";
            CmbMaskInfoDotcode_SelectItem(null);
            SetDotcodeInMaskInfo(null);
            PanelMaskInfoSub.Enabled = false;
            PanelContentsLink.Enabled = false;
        }

        public void ReadOnlyPanelControl(bool xy, bool wh)
        {
            // true makes the pair editable. false makes it read-only and also clears its text, so
            // no stale value remains.
            TextX.ReadOnly = !xy;
            TextY.ReadOnly = !xy;
            TextW.ReadOnly = !wh;
            TextH.ReadOnly = !wh;
            if (xy == false) 
            {
                TextX.Text = "";
                TextY.Text = "";
            }
            if (wh == false)
            {
                TextW.Text = "";
                TextH.Text = "";
            }                       
        }

        public bool inputPanelControl(string text, char input)
        {
            // Filters keystrokes: once the text holds any operator, another operator key is
            // refused. Example: "10+" followed by '-' returns false; "10" followed by '+' returns
            // true. This keeps input within the single operator that CalculateInputText accepts.
            if (getNumberOfOperators(text) > 0)
            {
                char[] operatorAry = { '+', '-', '*', '/' };
                foreach (char operaChar in operatorAry)
                {
                    if (input == operaChar)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private int getNumberOfOperators(string str)
        {
            // Counts every +, -, * and / anywhere in the string. Example: "-5*2" gives 2.
            int numOfOperators = 0;
            char[] operatorAry = { '+', '-', '*', '/' };
            foreach (char operaChar in operatorAry)
            {
                numOfOperators += m_common.CountChar(str, operaChar);
            }

            return numOfOperators;
        }

        /// <summary>
        /// Returns {flag, value}: flag 1 with the result on success, {0, 0} on any failure.
        /// m_common.ParseFloat's results are read the same way, with index 0 equal to 1 taken as
        /// success.
        /// </summary>
        public float[] CalculateInputText(string input)
        {
            float[] calResult = new float[2] { 0f, 0f };

            input = input.Trim();
            // Empty or whitespace-only input fails.
            if (input.Length < 1)
            {
                return calResult;
            }

            int numOfOperators = getNumberOfOperators(input);
            // More than one operator fails, so "-5*2" is rejected.
            if (numOfOperators > 1)
            {
                return calResult;
            }

            if (numOfOperators <= 0)
            {
                // Without an operator, the parse result is returned directly.
                calResult = m_common.ParseFloat(input, false);
            }
            else if (numOfOperators == 1)
            {
                string[] number = { input, "" };
                char[] operatorAry = { '+', '-', '*', '/' };
                // Splits at the first operator. Example: "12.5 * 2" gives "12.5", '*' and "2", so
                // the result is {1, 25}.
                int operaIndex = number[0].IndexOfAny(operatorAry);

                // An operator at index 0 has nothing before it, so a lone signed number such as
                // "-5" fails here.
                if (operaIndex < 1)
                {
                    return calResult;
                }

                number[1] = number[0].Substring(operaIndex + 1).Trim();
                char operatorChar = number[0][operaIndex];
                number[0] = number[0].Substring(0, operaIndex).Trim();

                float[] beforeOperater = m_common.ParseFloat(number[0], false);
                if (beforeOperater[0] != 1f)
                {
                    return calResult;
                }

                float[] afterOperater = m_common.ParseFloat(number[1], false);
                if (afterOperater[0] != 1f)
                {
                    return calResult;
                }

                if (operatorChar.Equals(operatorAry[0]))
                {
                    // Calculates in decimal; converting each float to decimal keeps about seven
                    // significant digits. Example: 0.1 + 0.2 gives exactly 0.3 before the cast
                    // back to float.
                    calResult[1] = (float)((decimal)beforeOperater[1] + (decimal)afterOperater[1]);
                }
                else if (operatorChar.Equals(operatorAry[1]))
                {
                    calResult[1] = (float)((decimal)beforeOperater[1] - (decimal)afterOperater[1]);
                }
                else if (operatorChar.Equals(operatorAry[2]))
                {
                    calResult[1] = (float)((decimal)beforeOperater[1] * (decimal)afterOperater[1]);
                }
                else if (operatorChar.Equals(operatorAry[3]))
                {
                    // Division by zero returns failure instead of letting decimal division throw.
                    if (afterOperater[1] == 0f)
                    {
                        return calResult;
                    }
                    calResult[1] = (float)((decimal)beforeOperater[1] / (decimal)afterOperater[1]);
                }

                // The success flag is set only after one of the four operations has produced a
                // value.
                calResult[0] = 1f;
            }

            return calResult;
        }
        #endregion
    }
}
