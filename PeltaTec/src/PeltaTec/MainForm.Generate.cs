/*
 * Runs the main window's menu actions and its background generation job. The checker menu item
 * starts an external executable with one quoted argument built from the user license, and keeps
 * the process in m_externalProcess so that only one runs until its Exited event clears the field.
 * The background worker first builds the output file names and asks whether to overwrite. It then
 * writes a Shift-JIS control CSV into the temp folder and calls a native generator picked by block
 * type. Finally it builds one PDF or moves each page's image into the output folder. The
 * completion handler turns e.Result into the progress label text, where an empty string means
 * success. The progress button then either closes the panel or requests cancellation.
 */
using System;
using System.IO;
using System.Globalization;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EncryptionLib;
using PeltaTec.Properties;
using TalmeRia;

namespace PeltaTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Launch the dot checker with the license information
        /// </summary>
        private void MenuDotChecker_Click(object sender, EventArgs e)
        {
            // m_externalProcess stays non-null while a checker runs, so a second click returns
            // here without starting another copy.
            if (m_externalProcess != null)
            {
                return;
            }
            // The checker is looked for beside the application's own executable.
            string DotCheckerPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\DotChecker.exe";

            if (File.Exists(DotCheckerPath) == false)
            {
                Program.G_appSetting.Msg_Error("", Program.G_appSetting.GetResourceStr("MSG_ERR_NOT_FOUND_DOTCHECKER"));
                return;
            }
            // The argument is a list of space-separated tokens: a block-type code, a pattern
            // number, then sections marked F, U, A and B, each followed by start/count pairs.
            // "4x4" becomes "0", "3x3" becomes "1", and any other block type becomes "-1".
            string lics = string.Empty;
            if (Program.G_appSetting.UserLicense.BlockType == "4x4")
            {
                lics += "0";
            }
            else if (Program.G_appSetting.UserLicense.BlockType == "3x3")
            {
                lics += "1";
            }
            else
            {
                lics += "-1";
            }

            // A positive free pattern wins over a positive unique pattern, and if neither is
            // positive the token is -1.
            if (Program.G_appSetting.UserLicense.FreecodePattern > 0)
            {
                lics += " " + Program.G_appSetting.UserLicense.FreecodePattern.ToString();
            }
            else if (Program.G_appSetting.UserLicense.UniquecodePattern > 0)
            {
                lics += " " + Program.G_appSetting.UserLicense.UniquecodePattern.ToString();
            }
            else
            {
                lics += " -1";
            }

            // tmpPID keeps the converted start of the current range so that the count can be
            // worked out from it.
            long tmpPID = -1;
            lics += " F";
            // An empty free list still writes the pair "0 0", but a list that holds only null
            // entries writes no pair at all, because nulls are skipped.
            if (Program.G_appSetting.UserLicense.FreeDotcodeLics.Count <= 0)
            {
                lics += " 0 0";
            }
            else
            {
                for (int i = 0; i < Program.G_appSetting.UserLicense.FreeDotcodeLics.Count; i++)
                {
                    DotcodeLicense dotCodeLic = (DotcodeLicense)Program.G_appSetting.UserLicense.FreeDotcodeLics[i];
                    if (dotCodeLic == null)
                    {
                        continue;
                    }
                    tmpPID = Program.G_appSetting.UserLicense.GetTruthDotCode(1, dotCodeLic.Min);
                    lics += " " + tmpPID.ToString();
                    // The count is inclusive. If the converted min is 100 and the converted max is
                    // 149, the pair written is "100 50".
                    lics += " " + (Program.G_appSetting.UserLicense.GetTruthDotCode(1, dotCodeLic.Max) - (tmpPID) + 1).ToString();
                }
            }

            lics += " U";
            if (Program.G_appSetting.UserLicense.UniqDotcodeLics.Count <= 0)
            {
                lics += " 0 0";
            }
            else
            {
                for (int i = 0; i < Program.G_appSetting.UserLicense.UniqDotcodeLics.Count; i++)
                {
                    DotcodeLicense dotCodeLic = (DotcodeLicense)Program.G_appSetting.UserLicense.UniqDotcodeLics[i];
                    if (dotCodeLic == null)
                    {
                        continue;
                    }
                    tmpPID = Program.G_appSetting.UserLicense.GetTruthDotCode(1, dotCodeLic.Min);
                    lics += " " + tmpPID.ToString();
                    lics += " " + (Program.G_appSetting.UserLicense.GetTruthDotCode(1, dotCodeLic.Max) - (tmpPID) + 1).ToString();
                }
            }

            // Unlike F and U, the A and B sections get no "0 0" placeholder when their lists are
            // empty. A range converts with kind 2 here and kind 3 for B, where F and U use kind 1.
            lics += " A";
            for (int i = 0; i < Program.G_appSetting.UserLicense.XYADotcodeLics.Count; i++)
            {
                DotcodeLicense dotCodeLic = (DotcodeLicense)Program.G_appSetting.UserLicense.XYADotcodeLics[i];
                if (dotCodeLic == null)
                {
                    continue;
                }
                tmpPID = Program.G_appSetting.UserLicense.GetTruthDotCode(2, dotCodeLic.Min);
                lics += " " + tmpPID.ToString();
                lics += " " + (Program.G_appSetting.UserLicense.GetTruthDotCode(2, dotCodeLic.Max) - (tmpPID) + 1).ToString();
            }
            lics += " B";
            for (int i = 0; i < Program.G_appSetting.UserLicense.XYBDotcodeLics.Count; i++)
            {
                DotcodeLicense dotCodeLic = (DotcodeLicense)Program.G_appSetting.UserLicense.XYBDotcodeLics[i];
                if (dotCodeLic == null)
                {
                    continue;
                }
                tmpPID = Program.G_appSetting.UserLicense.GetTruthDotCode(3, dotCodeLic.Min);
                lics += " " + tmpPID.ToString();
                lics += " " + (Program.G_appSetting.UserLicense.GetTruthDotCode(3, dotCodeLic.Max) - (tmpPID) + 1).ToString();
            }
            // Wrapping the whole string in double quotes makes the checker receive it as one
            // command-line argument instead of many split at the spaces.
            lics = "\"" + lics + "\"";
            m_externalProcess = System.Diagnostics.Process.Start(DotCheckerPath, lics);
            // Exited is raised only when EnableRaisingEvents is true. Without it the field would
            // never be reset, and the menu item would stay blocked.
            m_externalProcess.EnableRaisingEvents = true;
            m_externalProcess.Exited += new System.EventHandler(this.ExternalProcess_Exited);
        }

        /// <summary>
        /// Delete the object of the external process that was finished
        /// </summary>
        private void ExternalProcess_Exited(object sender, EventArgs e)
        {   
            // The handle is released and the field set to null, so the next menu click can start a
            // new checker.
            m_externalProcess.Close();
            m_externalProcess.Dispose();
            m_externalProcess = null;
        }

        /// <summary>
        /// Page property processing
        /// Called by  the pop-up menu item from scanography image window.
        /// </summary>
        private void BtnPageProperty_Click(object sender, EventArgs e)
        {
            // The popup-menu route and the import-menu route both end in ReadRoughImage.
            ReadRoughImage();
        }

        /// <summary>
        /// Page property processing
        /// Called by  the menu item from scanography image window.
        /// </summary>
        private void MenuImportImage_Click(object sender, EventArgs e)
        {
            ReadRoughImage();
        }

        /// <summary>
        /// License information display
        /// </summary>
        private void MenuLicense_Click(object sender, EventArgs e)
        {
            // Showing the license is left entirely to the application settings object.
            Program.G_appSetting.DisplayLicense();
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. It puts a message string into e.Result, sets
        /// e.Cancel, or lets an exception thrown before the try block surface as e.Error in the
        /// completion handler.
        /// </summary>
        private void BackgroundWorkerPdf_DoWork(object sender, DoWorkEventArgs e)
        {
            // The UI culture is set on this worker thread so that resource strings read here
            // follow the chosen language.
            if (Program.G_appSetting.Language == (int)Lang.LangID.Ja)
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            else
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            // Empty string is the success signal that BackgroundWorkerPdf_RunWorkerCompleted
            // checks. Every failure path below replaces it with a message.
            e.Result = string.Empty;
            // The argument must be a list whose element 0 is the settings form and element 1 a
            // double; any other layout throws here, outside the try block.
            var arg = e.Argument as List<object>;
            var genTiff = (GenerateTiffForm)arg[0];
            double viewRatio = (double)arg[1];
            if (genTiff.Setting() == false)
            {
                m_log.LogWrite(4, "GenerateTiff()", "genTiff.Setting() returns false.");
                e.Result = Resources.MSG_GENERATE_FAILED;
                return;
            }

            // Holds the final names in the output folder. In PDF mode it holds exactly one name,
            // and in image mode one name per page.
            List<string> genFileNameS = new List<string>();

            // The DPI entry is looked up with genTiff.Dpi as the key, and a missing entry stops
            // the job before any file is touched.
            TiffDpi td = (TiffDpi)Program.G_appSetting.TiffDpiCol[genTiff.Dpi];
            if (td == null)
            {
                m_log.LogWrite(5, "GenerateTiff()", "td == null.");
                e.Result = Resources.MSG_GENERATE_FAILED;
                return;
            }
            // Set after the first Yes to the overwrite question, so the user is asked at most once
            // per run.
            bool isOverWrite = false;
            #region Data setting

            // PDF output produces a single file, so each page choice builds one name: page 1 for
            // all, the current page, or the first selected page. Page indexes are 0-based and pass
            // to CreateFileName as 1-based numbers.
            if (genTiff.Extension == 1)
            {
                switch(genTiff.PageSele)
                {
                    case AppSetting.GENERATE_PAGE_ALL:// "Overall within the PDF file",
                        genFileNameS.Add(Program.G_appSetting.CreateFileName(1, genTiff.NameFmt, 1));
                        break;
                    case AppSetting.GENERATE_PAGE_NOW: // "Currently selected page of the PDF file",
                        genFileNameS.Add(Program.G_appSetting.CreateFileName(projectMan.TargetPage + 1, genTiff.NameFmt, 1));
                        break;
                    case AppSetting.GENERATE_PAGE_USER: // "Selected pages of the PDF file",
                        genFileNameS.Add(Program.G_appSetting.CreateFileName((int)genTiff.Pages[0] + 1, genTiff.NameFmt, 1));
                        break;
                    default:
                        m_log.LogWrite(6, "GenerateTiff()", "genTiff.PageSele returns default.");
                        e.Result = Resources.MSG_GENERATE_FAILED;
                        return;
                }
            }
            else
            {
                // Image output gets one name per page. For all pages every index from 0 to
                // GetPageNum()-1 gets a name, while user-selected indexes without a page manager
                // are skipped.
                switch (genTiff.PageSele)
                {
                    case AppSetting.GENERATE_PAGE_ALL:// "Overall TIFF files that already exist in the output directory",
                        for (int i = 0; i < projectMan.GetPageNum(); i++)
                        {
                            genFileNameS.Add(Program.G_appSetting.CreateFileName(i + 1, genTiff.NameFmt, 0));
                        }
                        break;
                    case AppSetting.GENERATE_PAGE_NOW: // "Currently selected page",
                        genFileNameS.Add(Program.G_appSetting.CreateFileName(projectMan.TargetPage + 1, genTiff.NameFmt, 0));
                        break;
                    case AppSetting.GENERATE_PAGE_USER: // "Page from which TIFF file are outputted",
                        for (int i = 0; i < genTiff.Pages.Count; i++)
                        {
                            int number = (int)genTiff.Pages[i];
                            PageManager mgr = projectMan.GetPageMan((int)genTiff.Pages[i]);
                            if (mgr != null)
                            {
                                genFileNameS.Add(Program.G_appSetting.CreateFileName(number + 1, genTiff.NameFmt, 0));
                            }
                        }
                        break;
                    default:
                        m_log.LogWrite(7, "GenerateTiff()", "genTiff.PageSele returns default.");
                        e.Result = Resources.MSG_GENERATE_FAILED;
                        return;
                }
            }
            #endregion Data setting

            #region Check File existance
            string chkPath = string.Empty;

            // In single-dot mode the name itself is checked. In multi-dot image mode the _k1 and
            // _k2 variants are checked instead. A JPEG target also checks .jpg and .jpeg beside
            // the base name.
            foreach (string chkFileName in genFileNameS)
            {
                bool confirmationFile = false;
                if (!projectMan.PageMultipleDotcode)
                {
                    if (m_common.ExistFile(genTiff.OutFolder + chkFileName))
                    {
                        confirmationFile = true;
                    }
                }
                else if (genTiff.Extension == 0)
                {
                    if (m_common.ExistFile(genTiff.OutFolder + Common.InsertStrToEnd(chkFileName, "_k1")) || m_common.ExistFile(genTiff.OutFolder + Common.InsertStrToEnd(chkFileName, "_k2")))
                    {
                        confirmationFile = true;
                    }
                }

                if (genTiff.Target == (int)ImgFmt.Jpeg)
                {
                    chkPath = genTiff.OutFolder + chkFileName.Substring(0, chkFileName.LastIndexOf('.'));
                    if (m_common.ExistFile(chkPath + ".jpg") || m_common.ExistFile(chkPath + ".jpeg"))
                    {
                        confirmationFile = true;
                    }
                }

                // No cancels the whole job before anything has been deleted. Yes sets isOverWrite
                // so that later clashes are not asked about again.
                if (confirmationFile && !isOverWrite)
                {
                    DialogResult isDel = MessageBox.Show(Resources.MSG_OVERWRITE,
                                                        Resources.TITLE_GENERATETIFF,
                                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                                        System.Windows.Forms.MessageBoxIcon.Question);


                    if (isDel == System.Windows.Forms.DialogResult.Yes)
                    {
                        isOverWrite = true;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            #endregion Check File existance

            #region Delete File
            // Deletion mirrors the existence check and runs only after the user agreed to
            // overwrite, or when nothing existed. In multi-dot mode with PDF output nothing is
            // deleted here.
            chkPath = string.Empty;

            foreach (string chkFileName in genFileNameS)
            {
                if (!projectMan.PageMultipleDotcode)
                {
                    if (m_common.ExistFile(genTiff.OutFolder + chkFileName))
                    {
                        File.Delete(genTiff.OutFolder + chkFileName);
                    }
                    if (genTiff.Target == (int)ImgFmt.Jpeg)
                    {
                        chkPath = genTiff.OutFolder + chkFileName.Substring(0, chkFileName.LastIndexOf('.'));
                        if (m_common.ExistFile(chkPath + ".jpg"))
                        {
                            File.Delete(chkPath + ".jpg");
                        }
                        if (m_common.ExistFile(chkPath + ".jpeg"))
                        {
                            File.Delete(chkPath + ".jpeg");
                        }
                    }
                }
                else if (genTiff.Extension == 0)
                {
                    chkPath = genTiff.OutFolder + Common.InsertStrToEnd(chkFileName, "_k1");
                    if (m_common.ExistFile(chkPath))
                    {
                        File.Delete(chkPath);
                    }

                    chkPath = genTiff.OutFolder + Common.InsertStrToEnd(chkFileName, "_k2");
                    if (m_common.ExistFile(chkPath))
                    {
                        File.Delete(chkPath);
                    }
                }
            }
            #endregion Delete File

            #region Maskdata 
            chkPath = string.Empty;
            PageManager pg = null;
            // Maps each page name to its GenerateTiff entry. Later loops also read it by position,
            // in the order the pages were added.
            var hash = new ExCollection();

            try
            {
                m_common.ExitsFolderFromFolder(m_TempDirPath, true);

                // Old .tiff and .tif files are cleared from the temp folder so that a previous
                // run's images are not mixed with this run's generator output.
                DirectoryInfo dirInfo = new DirectoryInfo(m_TempDirPath);
                foreach (FileInfo inf in dirInfo.GetFiles())
                {
                    if ((inf.Extension == ".tiff") || (inf.Extension == ".tif"))
                    {
                        inf.Delete();
                    }
                }

                #region Setting attribute data
                // Each page with a manager gets an entry. When FindSharpN returns false for the
                // name format, "#9" goes in before the extension, turning "out.tif" into
                // "out#9.tif", before CreateFileName is applied.
                switch (genTiff.PageSele)
                {
                    case AppSetting.GENERATE_PAGE_ALL:// "Overall", 
                        for (int i = 0; i < projectMan.GetPageNum(); i++)
                        {
                            pg = projectMan.GetPageMan(i);
                            if (pg != null)
                            {
                                var genTif = new GenerateTiff();
                                chkPath = genTiff.NameFmt;
                                if (!m_common.FindSharpN(chkPath))
                                {
                                    chkPath = Path.GetFileNameWithoutExtension(chkPath) + "#9" + Path.GetExtension(chkPath);
                                }
                                // Unlike the other two cases, this name has no OutFolder prefix.
                                // Later code uses only Path.GetFileName of it, so the temp paths
                                // come out the same either way.
                                genTif.FileName = Program.G_appSetting.CreateFileName(i + 1, chkPath, 0);
                                genTif.PageKey = pg.PageName;
                                hash.Add(genTif.PageKey, genTif);
                            }
                        }
                        break;

                    case AppSetting.GENERATE_PAGE_NOW: // "Currently selected page"
                        pg = projectMan.GetPageMan();
                        if (pg != null)
                        {
                            var genTif = new GenerateTiff();
                            chkPath = genTiff.NameFmt;
                            if (!m_common.FindSharpN(chkPath))
                            {
                                chkPath = Path.GetFileNameWithoutExtension(chkPath) + "#9" + Path.GetExtension(chkPath);
                            }
                            genTif.FileName = genTiff.OutFolder + Program.G_appSetting.CreateFileName(projectMan.TargetPage + 1, chkPath, 0);
                            genTif.PageKey = pg.PageName;
                            hash.Add(genTif.PageKey, genTif);
                        }
                        break;

                    case AppSetting.GENERATE_PAGE_USER: // "Page of output TIFF file"
                        for (int i = 0; i < genTiff.Pages.Count; i++)
                        {
                            var pageIdx = (int)genTiff.Pages[i];

                            pg = projectMan.GetPageMan((int)genTiff.Pages[i]);
                            if (pg != null)
                            {
                                var genTif = new GenerateTiff();
                                chkPath = genTiff.NameFmt;
                                if (!m_common.FindSharpN(chkPath))
                                {
                                    chkPath = Path.GetFileNameWithoutExtension(chkPath) + "#9" + Path.GetExtension(chkPath);
                                }
                                genTif.FileName = genTiff.OutFolder + Program.G_appSetting.CreateFileName(pageIdx + 1, chkPath, 0);
                                genTif.PageKey = pg.PageName;
                                hash.Add(genTif.PageKey, genTif);
                            }
                        }
                        break;

                    default:
                        m_log.LogWrite(8, "GenerateTiff()", "genTiff.PageSele returns default.");
                        e.Result = Resources.MSG_GENERATE_FAILED;
                        return;
                }
                #endregion Setting attribute data

                #region Check mask
                // Only pages with at least one mask count. A total of zero stops the job, because
                // the generator would have nothing to draw.
                chkPath = string.Empty;
                int maskNumTotal = 0;

                for (int i = 0; i < hash.Count; i++)
                {
                    var gentif = (GenerateTiff)hash[i];
                    if (gentif != null)
                    {
                        pg = projectMan.GetPageMan(gentif.PageKey);
                        if (pg != null && pg.MaskCount() > 0)
                        {
                            maskNumTotal++;
                        }
                    }
                }
                if (maskNumTotal <= 0)
                {
                    m_log.LogWrite(9, "GenerateTiff()", "No masks are found.");
                    e.Result = Resources.MSG_GENERATE_TIFF_ERROR1;
                    return;
                }
                #endregion Check mask

                #region Check each area ，Export CSV file
                // The control file is named from the current time down to ten-thousandths of a
                // second, which gives each run its own CSV in the temp folder.
                string ctrlPath = string.Format(@"{0}{1}", m_TempDirPath, "\\") + DateTime.Now.ToString("yyyyMMdd_HHmmssffff") + @".CSV";

                var sw = new StreamWriter(ctrlPath, false, Encoding.GetEncoding("shift-jis"));

                // The first line is the number of pages that have masks. Each such page then gets
                // a "pageN" line numbered from 1, a settings line and its mask lines, and
                // recounting with the same filter keeps the header and the page lines in
                // agreement.
                sw.WriteLine(maskNumTotal.ToString()); //number output CSV


                maskNumTotal = 0;
                for (int i = 0; i < hash.Count; i++)
                {
                    var genTif = (GenerateTiff)hash[i];
                    if (genTif != null)
                    {
                        pg = projectMan.GetPageMan(genTif.PageKey);
                        if (pg != null && pg.MaskCount() > 0)
                        {
                            maskNumTotal++;
                            sw.WriteLine("page" + (maskNumTotal).ToString());

                            string background = "0";
                            if (genTiff.Background)
                            {
                                background = "1";
                            }

                            // If 3x3 block is used, PID is initialized to 0 (of course, if it is not to be manipulated).
                            string pid = string.Empty;
                            // With a 3x3 block the PID is always "0". Otherwise an empty PID from
                            // GetPID means no usable pattern code, so the writer is closed and the
                            // job stops with the out-of-license message.
                            if (Program.G_appSetting.UserLicense.BlockType == "3x3")
                            {
                                pid = "0";
                            }
                            else
                            {
                                pid = Program.G_appSetting.GetPID();
                                if (pid == string.Empty)
                                {
                                    sw.Close();
                                    m_log.LogWrite(10, "GenerateTiff()", "Unsuitable pattern-code is used.");
                                    Program.G_appSetting.Msg_Error(Resources.MSG_ERROR, Program.G_appSetting.Error_ContentsOutMsg());
                                    e.Result = Resources.MSG_OUTOFLICENSECODE;
                                    return;
                                }
                            }
                            // This text is appended to the file-name field. Multi-dot mode adds
                            // two values, and the bare "," adds two empty fields, so the line has
                            // the same number of fields either way.
                            string mrtLine = string.Empty;
                            if (projectMan.PageMultipleDotcode)
                            {
                                mrtLine = projectMan.PageMultiTurnRight + "," + projectMan.PageMultiTable;
                            }
                            else
                            {
                                mrtLine = ",";
                            }


                            // The field order is width and height in mm rounded to whole numbers,
                            // PID, dpi value, dot size, background flag (0 or 1), then the
                            // temp-folder file path followed by the two mrtLine fields.
                            sw.WriteLine(
                                Common.RoundEx(pg.PageWmm, 0).ToString() + "," +                        //paper width (mm)
                                Common.RoundEx(pg.PageHmm, 0).ToString() + "," +                        //paper heigth (mm)
                                pid + "," +                                                         //PID
                                td.Value.ToString() + "," +                                         //dpi
                                genTiff.Dotsize.ToString() + "," +                                  //dotsize
                                background + "," +                                                  //Noise SW
                                SetOrRemoveTempStr(m_TempDirPath + @"\" + Path.GetFileName(genTif.FileName) + "," + mrtLine, (true)) //File name with path
                                );
                            // Scan mode writes one rectangle that covers the whole page. A 210 x
                            // 297 mm page gives corners (0,0), (210,0), (210,297) and (0,297),
                            // each truncated to an int, with the page's background code.
                            if (projectMan.ProductNo == (int)ProductType.Scan)
                            {
                                // Scanning type output
                                var mask = new PolygonMask();
                                mask.CodeType = pg.BackCodeType;
                                mask.DotCode = pg.BackDotcode;
                                var pt = new System.Drawing.Point[4];
                                for (int pc = 0; pc < 4; pc++)
                                {
                                    pt[pc] = new System.Drawing.Point();
                                }
                                pt[0].X = 0;
                                pt[0].Y = 0;
                                pt[1].X = (int)pg.PageWmm;
                                pt[1].Y = 0;
                                pt[2].X = (int)pg.PageWmm;
                                pt[2].Y = (int)pg.PageHmm;
                                pt[3].X = 0;
                                pt[3].Y = (int)pg.PageHmm;
                                mask.SetRealPoints(pt);
                                // A rejected dot code is not written. Instead it is recorded in
                                // ErrStrings, which stops the job after the loop, before the
                                // generator is called.
                                if (Program.G_appSetting.CheckDotcode(mask.CodeType, mask.DotCode, projectMan.ProductNo))
                                {

                                    string strMask = mask.MakeCSV();
                                    sw.WriteLine(strMask);
                                }
                                else
                                {
                                    Program.G_appSetting.ErrStrings.Add("MSG_DOTCODE=" + mask.DotCode.ToString());
                                }
                            }
                            else
                            {
                                // Form mode output
                                if (pg.MakeListCSV(sw, projectMan.ProductNo) <= 0)
                                {
                                    Program.G_appSetting.ErrStrings.Add(Resources.MSG_COUNT0 + " at " + pg.PageName);
                                    sw.Close();
                                    m_log.LogWrite(11, "GenerateTiff()", "No masks are found at page" + pg.PageNo.ToString());
                                    e.Result = Resources.MSG_GENERATE_FAILED;
                                    return;
                                }
                            }
                        }
                    }
                }

                sw.Close();
                #endregion Check each area ，Export CSV file
                maskNumTotal = 0;

                // Errors gathered while writing, such as rejected dot codes, stop the run before
                // the generator reads the control file.
                if (Program.G_appSetting.ErrStrings.Count > 0)
                {
                    m_log.LogWrite(12, "GenerateTiff()", Program.G_appSetting.Error_ContentsOutMsg());
                    Program.G_appSetting.Msg_Error(Resources.MSG_ERROR, Program.G_appSetting.Error_ContentsOutMsg());
                    e.Result = Resources.MSG_GENERATE_FAILED;
                    return;
                }
                System.Threading.Thread.Sleep(1000);

                #region Call Dll

                // The generator is chosen by block type and takes only the control CSV path. It
                // writes its images into the temp folder, and any result other than 0 is logged
                // and shown as the bare number.
                int rt = -1;
                if (Program.G_appSetting.UserLicense.BlockType == "3x3")
                {
                    rt = Program.GridBlockGeneratorAndGridTiffMaker3x3(ctrlPath);
                }
                else
                {
                    rt = Program.GridBlockGeneratorAndGridTiffMaker(ctrlPath);
                }

                if (rt != 0)
                {
                    m_log.LogWrite(13, "GenerateTiff()", "Dll returns " + rt.ToString());
                    Program.G_appSetting.Msg_Error("", rt.ToString());
                    e.Result = Resources.MSG_GENERATE_FAILED;
                    return;
                }
                #endregion Call Dll

                #region Output
                // PDF mode builds lists that run in step, page by page. roughPaths, pageOffsets
                // and pageSizes get one entry per page, and outTiff gets one entry per page, or
                // two in multi-dot mode.
                if (genTiff.Extension == 1)
                {
                    #region PDF file output
                    List<string> roughPaths = new List<string>();
                    List<string> outTiff = new List<string>();
                    List<Point> pageOffsets = new List<Point>();
                    List<Size> pageSizes = new List<Size>();
                    for (int i = 0; i < hash.Count; i++)
                    {
                        var genTif = (GenerateTiff)hash[i];
                        if (genTif != null)
                        {
                            pg = projectMan.GetPageMan(genTif.PageKey);
                            if (pg != null)
                            {
                                // A rough sketch is used only when the target is PDF. For other
                                // targets chkPath is empty, and the else branch adds an empty
                                // path, a (0,0) offset and a (-1,-1) size whenever ExistFile
                                // reports no file.
                                if (genTiff.Target == (int)ImgFmt.Pdf) // Rough sketch is output if only PDF format
                                {
                                    chkPath = projectMan.Path + @"\" + projectMan.Name + @"\" + projectMan.PrjImageDir + @"\" + pg.RoughSketch;
                                }
                                else
                                {
                                    chkPath = string.Empty;
                                }
                                if (m_common.ExistFile(chkPath))
                                {
                                    roughPaths.Add(chkPath);
                                    // The Y offset is measured from the bottom edge, as PDF places
                                    // content from the bottom-left origin. On a 297 mm page with
                                    // bound Y 20 and height 100, the offset is 297 - 20 - 100 =
                                    // 177.
                                    pageOffsets.Add(new System.Drawing.Point((int)Common.RoundEx(pg.RealRoughBound.X, 0),
                                                                            (int)Common.RoundEx(pg.PageHmm - pg.RealRoughBound.Y - pg.RealRoughBound.Height, 0)));
                                    pageSizes.Add(new System.Drawing.Size((int)Common.RoundEx(pg.RealRoughBound.Width, 0),
                                                                            (int)Common.RoundEx(pg.RealRoughBound.Height, 0)));
                                }
                                else
                                {
                                    roughPaths.Add(string.Empty);
                                    pageOffsets.Add(new System.Drawing.Point(0, 0));
                                    pageSizes.Add(new Size(-1, -1));
                                }

                                if (pg.MaskCount() > 0)
                                {
                                    if (!projectMan.PageMultipleDotcode)
                                    {
                                        chkPath = SetOrRemoveTempStr(m_TempDirPath + @"\" + Path.GetFileName(genTif.FileName), (true));
                                        outTiff.Add(chkPath);
                                    }
                                    else
                                    {
                                        chkPath = SetOrRemoveTempStr(m_TempDirPath + @"\" + Path.GetFileName(genTif.FileName), (true));
                                        // Both variants are made by inserting before the last dot,
                                        // so "p#9.tif" becomes "p#9_k1.tif" and "p#9_k2.tif".
                                        var intIdx = chkPath.LastIndexOf(".");
                                        outTiff.Add(chkPath.Insert(intIdx, "_k1"));
                                        outTiff.Add(chkPath.Insert(intIdx, "_k2"));
                                    }
                                }
                                else
                                {
                                    // Pages without masks still get empty placeholders, one or two
                                    // of them, so outTiff keeps its page order in line with the
                                    // other lists.
                                    outTiff.Add(string.Empty);
                                    if (projectMan.PageMultipleDotcode)
                                    {
                                        outTiff.Add(string.Empty);
                                    }
                                }
                            }
                        }
                    }
                    // pg here is the page last visited in the loop above, and its size is passed
                    // as the page size for the whole PDF. The output goes to genFileNameS[0], the
                    // only name built in PDF mode.
                    var genPdf = new GeneratePdf(m_TempDirPath);
                    genPdf.SetLog(m_log.LogPath);
                    if (!projectMan.PageMultipleDotcode)
                    {
                        if (genTiff.Target == (int)ImgFmt.Pdf)
                        {
                            rt = genPdf.GeneratePdfSylalix(new System.Drawing.Size((int)pg.PageWmm, (int)pg.PageHmm),
                            roughPaths,
                            outTiff,
                            pageOffsets,
                            pageSizes,
                            genTiff.OutFolder + genFileNameS[0], false, sender as BackgroundWorker, e);

                            // NoErr and Cancel1 pass silently. Any other return code is written to
                            // the log only, and e.Result is left as it is.
                            switch (rt)
                            {
                                case (int)TiffSetError.NoErr:
                                case (int)TiffSetError.Cancel1:
                                    break;
                                default:
                                    m_log.LogWrite(14, "GenerateTiff()", "GeneratePdf returns " + rt.ToString() + " from page" + pg.PageNo.ToString());
                                    break;
                            }
                        }
                        else
                        {
                            rt = genPdf.GeneratePdfDotOnly(new System.Drawing.Size((int)pg.PageWmm, (int)pg.PageHmm),
                            outTiff,
                            genTiff.OutFolder + genFileNameS[0], false, sender as BackgroundWorker, e);
                            switch (rt)
                            {
                                case (int)TiffSetError.NoErr:
                                case (int)TiffSetError.Cancel1:
                                    break;
                                default:
                                    m_log.LogWrite(15, "GenerateTiff()", "GeneratePdfDotOnly returns " + rt.ToString() + " from page" + pg.PageNo.ToString());
                                    break;
                            }

                        }
                    }
                    else
                    {
                        // In multi-dot mode one method covers both targets, and its first argument
                        // is false for the PDF target and true otherwise.
                        if (genTiff.Target == (int)ImgFmt.Pdf)
                        {
                            rt = genPdf.GeneratePdfMultipleDot(false,
                                                                new System.Drawing.Size((int)pg.PageWmm, (int)pg.PageHmm),
                                                                roughPaths,
                                                                outTiff,
                                                                pageOffsets,
                                                                pageSizes,
                                                                genTiff.OutFolder + genFileNameS[0], false, sender as BackgroundWorker, e);
                            switch (rt)
                            {
                                case (int)TiffSetError.NoErr:
                                case (int)TiffSetError.Cancel1:
                                    break;
                                default:
                                    m_log.LogWrite(16, "GenerateTiff()", "GeneratePdfMultipleDot returns " + rt.ToString() + " from page" + pg.PageNo.ToString());
                                    break;
                            }
                        }
                        else
                        {
                            rt = genPdf.GeneratePdfMultipleDot(true,
                                                                new System.Drawing.Size((int)pg.PageWmm, (int)pg.PageHmm),
                                                                roughPaths,
                                                                outTiff,
                                                                pageOffsets,
                                                                pageSizes,
                                                                genTiff.OutFolder + genFileNameS[0], false, sender as BackgroundWorker, e);
                            switch (rt)
                            {
                                case (int)TiffSetError.NoErr:
                                case (int)TiffSetError.Cancel1:
                                    break;
                                default:
                                    m_log.LogWrite(17, "GenerateTiff()", "GeneratePdfMultipleDot returns " + rt.ToString() + " from page" + pg.PageNo.ToString());
                                    break;
                            }
                            
                        }
                    }
                    #endregion PDF file output
                }
                else
                {
                    #region TIFF file output

                    // Cancellation is checked before each page. The loop pairs genFileNameS[i]
                    // with the i-th entry of hash, so both lists are expected to list the pages in
                    // the same order.
                    for (int i = 0; i < hash.Count; i++)
                    {
                        if ((sender as BackgroundWorker).CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        var genTif = (GenerateTiff)hash[i];
                        if (genTif != null)
                        {
                            pg = projectMan.GetPageMan(genTif.PageKey);
                            if (pg != null && pg.MaskCount() > 0)
                            {
                                chkPath = string.Empty;
                                string outPath = string.Empty;
                                if (!projectMan.PageMultipleDotcode)
                                {
                                    // A TIFF target moves the generated file from the temp folder
                                    // to the output name. A JPEG target converts it with
                                    // GenerateOutlineImage at the selected dpi value instead.
                                    chkPath = SetOrRemoveTempStr(m_TempDirPath + @"\" + Path.GetFileName(genTif.FileName), (true));
                                    outPath = genTiff.OutFolder + genFileNameS[i];
                                    if (genTiff.Target == (int)ImgFmt.Tiff)
                                    {
                                        File.Move(chkPath, outPath);
                                    }
                                    else if (genTiff.Target == (int)ImgFmt.Jpeg)
                                    {
                                        GenerateOutlineImage(chkPath, outPath, pg, ((TiffDpi)Program.G_appSetting.TiffDpiCol[genTiff.Dpi]).Value);
                                    }
                                }
                                else
                                {
                                    chkPath = SetOrRemoveTempStr(m_TempDirPath + @"\" + Path.GetFileName(genTif.FileName), (true));
                                    outPath = genTiff.OutFolder + genFileNameS[i];
                                    if (genTiff.Target == (int)ImgFmt.Tiff)
                                    {
                                        // In multi-dot mode the generator wrote _k1 and _k2 files,
                                        // and each is moved to the output name with the same
                                        // suffix.
                                        File.Move(Common.InsertStrToEnd(chkPath, "_k1"), Common.InsertStrToEnd(outPath, "_k1"));
                                        File.Move(Common.InsertStrToEnd(chkPath, "_k2"), Common.InsertStrToEnd(outPath, "_k2"));
                                    }
                                    else if (genTiff.Target == (int)ImgFmt.Jpeg)
                                    {
                                        GenerateOutlineImage(Common.InsertStrToEnd(chkPath, "_k1"), Common.InsertStrToEnd(outPath, "_k1"), pg, ((TiffDpi)Program.G_appSetting.TiffDpiCol[genTiff.Dpi]).Value);
                                    }
                                }
                            }
                        }
                    }
                    #endregion TIFF file output
                }
                #endregion Output
            }
            catch (Exception exp)
            {
                // A caught exception becomes e.Result rather than e.Error, so the completion
                // handler shows its message as a plain result string.
                e.Result = exp.Message;
                m_log.LogWrite(23, "GenerateTiff()", "BackgroundWorkerPdf_DoWork exception occurd: " + exp.Message);
                return;
            }
            finally
            {
                // Error
                if (Program.G_appSetting.ErrStrings.Count > 0)
                {
                    Program.G_appSetting.Msg_Error("Error!", Program.G_appSetting.Error_ContentsOutMsg());
                }
                Program.G_appSetting.ErrStrings.Clear();
            }
            #endregion Maskdata
        }

        private void BackgroundWorkerPdf_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void BackgroundWorkerPdf_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Setting Value to 100 also tells BtnProgress_Click that the job has finished. Error
            // is checked before Result because BackgroundWorker throws when Result is read after a
            // cancellation or an error.
            ProgressProgress.Style = ProgressBarStyle.Continuous;
            ProgressProgress.Value = 100;
            if (e.Cancelled == true)
            {
                LabelProgressText.Text = Resources.MSG_GENERATE_CANCELD;//"The processing is canceled";
            }
            else if (e.Error != null)
            {
                LabelProgressText.Text = e.Error.Message;
            }
            else if ((string)e.Result != string.Empty)
            {
                LabelProgressText.Text = (string)e.Result;
            }
            else
            {
                LabelProgressText.Text = Resources.MSG_GENERATE_COMPLATE;//"The processing is completed";
            }
            // The button switches from cancel to OK, and it stays enabled even if a cancel request
            // had disabled it.
            BtnProgress.Enabled = true;
            BtnProgress.Text = Resources.BTN_OK;
            BtnProgress.Enabled = true;
            BtnProgress.Focus();
            this.Refresh();

            // Delete the temporary directory
            ClearTempDir();
        }

        /// <summary>
        /// At 100 the job is done, so a click closes the panel and re-enables the controls. Before
        /// that, a click requests cancellation, and the button stays disabled until the completion
        /// handler re-enables it.
        /// </summary>
        private void BtnProgress_Click(object sender, EventArgs e)
        {
            if (ProgressProgress.Value == 100)
            {
                SetAllCtrlEnable(true);
                PanelProgress.Visible = false;
                // Success is recognised by comparing the label with the completion text, and the
                // output folder is opened only if LabelProgressOut names a directory that exists.
                if ((LabelProgressText.Text == Resources.MSG_GENERATE_COMPLATE) &&
                    (Directory.Exists(LabelProgressOut.Text)))
                {
                    System.Diagnostics.Process.Start(LabelProgressOut.Text);
                }
                LabelProgressOut.Text = string.Empty;
            }
            else
            {
                BtnProgress.Enabled = false;
                // Only the per-page check in the image loop and the PDF generators, which receive
                // the worker and its event arguments, can act on this request.
                BackgroundWorkerPdf.CancelAsync();
            }
        }
    }
}
