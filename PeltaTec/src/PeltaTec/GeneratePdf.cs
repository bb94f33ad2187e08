/*
 * Builds print PDFs from dot-pattern TIFF images and optional JPEG or BMP backgrounds, using
 * iTextSharp for the document and ImageMagick for colour conversion. Each public generator checks
 * its inputs in a fixed order and returns a small positive code at the first failed check. It then
 * opens a Document sized from millimetres, adds each page through AddImages, and closes the
 * document in a finally block. Backgrounds first pass through RemoveK, which writes a converted
 * TIFF into the shared working directory using an ICC profile that GetResourceFile extracts there.
 * The working directory is created on demand and may be deleted after a successful run; SetLog
 * must be called first so that failures can be logged.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml.simpleparser;
using ImageMagick;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace PeltaTec
{
    /// <summary>
    /// Holds the working directory path and the log used by all generators; converted backgrounds
    /// and the extracted profile share that one directory across calls.
    /// </summary>
    internal class GeneratePdf
    {
        #region Fields
        /// <summary>
        /// Name of the colour profile resource; GetResourceFile strips the extension to find the
        /// resource and writes it under this full name into the working directory, where RemoveK
        /// loads it.
        /// </summary>
        public const string ICC = "RemoveK250.icc";
        /// <summary>
        /// Null until SetLog is called; every catch block in the generators and in RemoveK writes
        /// through it, so SetLog is a precondition for their failure paths.
        /// </summary>
        private TalmeRia.SuLog m_log;

        /// <summary>
        /// Receives converted backgrounds and the extracted profile; RemoveK returns 1 when it is
        /// empty, and DeleteWorkingDir removes it recursively.
        /// </summary>
        private string m_WorkingDir = String.Empty;
        #endregion

        #region Constructor
        public GeneratePdf(string workingDir)
        {
            m_WorkingDir = workingDir;
        }

        public void SetLog(string file)
        {
            m_log = new TalmeRia.SuLog(file);
        }

        #endregion

        #region Method
        /// <summary>
        /// Writes one page per TIFF in filePath, each holding only the dot image at the page
        /// origin. Returns 1 for a non-positive size, 2 for an empty list or an existing file that
        /// is not .tif or .tiff, 3 for an output name not ending in .pdf, 4 when the working
        /// directory cannot be made, and -1 on an exception while adding pages. The TiffSetError
        /// values signal cancel or success.
        /// </summary>
        public int GeneratePdfDotOnly(Size pdfSize, List<string> filePath, string outputPath, bool deleteWorkingDir, BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            int extpos = 0;
            String extention = string.Empty;
            if (pdfSize.Width <= 0 || pdfSize.Height <= 0)
            {
                return 1;
            }

            if (filePath.Count() <= 0)
            {
                return 2;
            }

            // Only files that exist are checked; a missing path passes validation and later gets a
            // page with no image.
            foreach (string path in filePath)
            {
                if (File.Exists(path))
                {
                    // The extension starts at the last dot, so "a.b.TIF" gives ".tif" after
                    // lowering.
                    extpos = path.LastIndexOf(".");
                    extention = path.Substring(extpos).ToLower();
                    switch (extention)
                    {
                        case ".tiff":
                        case ".tif":
                            break;
                        default:
                            return 2;
                    }
                }
            }

            // Only the last four characters are compared, case-insensitively, so "out.PDF" passes.
            if (outputPath.Substring(outputPath.Length - 4).ToLower() != ".pdf")
            {
                return 3;
            }

            if (!Directory.Exists(m_WorkingDir)) // テンポラリフォルダがなかった場合作成する．
                if (CreateWorkingDir() < 0)
                {
                    return 4;
                }

            // Millimetres become PDF points at 72 per 25.4 mm: a 210 mm width gives 15120 / 25.4 ≈
            // 595.3 before TalmeRia.Common.RoundEx with 0 digits.
            int width = (int)TalmeRia.Common.RoundEx((pdfSize.Width * 72 / 25.4), 0);
            int height = (int)TalmeRia.Common.RoundEx((pdfSize.Height * 72 / 25.4), 0);
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(width, height);

            Document doc = new Document(pagesize);
            doc.AddAuthor("Sylalix Inc.");
            doc.AddCreator("PeltaTec");
            // FileMode.Create truncates any existing output file; the stream is handed to the
            // writer and released when the document and writer are closed in the finally block.
            PdfWriter pdfWriter = PdfWriter.GetInstance(doc, new FileStream(outputPath, FileMode.Create));
            // Version and compression are set before doc.Open, because Open starts writing the
            // file.
            pdfWriter.SetPdfVersion(PdfWriter.PdfVersion15); //PDVバージョンの設定
            pdfWriter.CompressionLevel = PdfStream.BEST_COMPRESSION; // PDF出力時のデータ圧縮率を設定：最良

            doc.Open();
            try
            {
                for (int page = 0; page < filePath.Count(); page++)
                {
                    // extpos is reused as the page index so that the catch block can log which
                    // page failed.
                    extpos = page;
                    doc.NewPage();

                    iTextSharp.text.Image imgDot = null;
                    if (File.Exists(filePath[page]))
                    {
                        imgDot = iTextSharp.text.Image.GetInstance(new Uri(filePath[page]));
                    }

                    // With no background, the location and size are not used; the (-1, -1) size
                    // only matters when a background image is passed.
                    AddImages(pdfWriter, null, imgDot, new Point(0, 0), new Size(-1, -1));

                    // Cancellation is checked after each page. The early return still runs the
                    // finally block, so the partial PDF is closed, but the working directory is
                    // kept.
                    if (bgWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return (int)TiffSetError.Cancel1;
                    }
                }
            }
            catch (Exception ex)
            {
                m_log.LogWrite(21, "GenerateTiff()", "GeneratePdfDotOnly exception occurd from page=" + extpos + ",\tMessage=" + ex.Message);
                return -1;
            }
            finally
            {
                doc.Close();
                pdfWriter.Close();
            }

            if (deleteWorkingDir)
                DeleteWorkingDir();

            return (int)TiffSetError.NoErr;
        }
        /// <summary>
        /// Writes one page per background/dot pair: the background, after RemoveK, is placed at
        /// location[i] with size[i], and the dot image is drawn over it. Checks return 1 for page
        /// size, 2 for unequal list counts or a wrong extension, 3 when the location or size counts
        /// differ, 4 for the output name and 5 for the working directory. The caller's bgPath and
        /// dotPath lists are changed in place.
        /// </summary>
        public int GeneratePdfSylalix(Size pdfSize, List<string> bgPath, List<string> dotPath, List<Point> location, List<Size> size, string outputPath, bool deleteWorkingDir, BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            int extpos = 0;
            String extention = string.Empty;
            if (pdfSize.Width <= 0 || pdfSize.Height <= 0)
            {
                return 1;
            }

            if ((bgPath.Count() != dotPath.Count()))
            {
                return 2;
            }
            for (int i = 0; i < bgPath.Count(); i++)
            {
                // A missing dot file is blanked so that the page loop treats it as having no dot
                // image; the caller sees the empty string afterwards.
                if (!File.Exists(dotPath[i]))
                {
                    dotPath[i] = String.Empty;
                }
                else
                {
                    extpos = dotPath[i].LastIndexOf(".");// 拡張子の.の位置を確認する
                    extention = dotPath[i].Substring(extpos).ToLower();//拡張子を取得
                    switch (extention)
                    {
                        case ".tiff":
                        case ".tif":
                            break;
                        default:
                            return 2;
                    }
                }

                if (File.Exists(bgPath[i]))
                {
                    extpos = bgPath[i].LastIndexOf(".");// 拡張子の.の位置を確認する
                    extention = bgPath[i].Substring(extpos).ToLower();//拡張子を取得
                    switch (extention)
                    {
                        case ".jpg":
                        case ".jpeg":
                        case ".bmp":
                            break;
                        default:
                            return 2;
                    }
                    //拡張子をpdfに変換のうえ、ファイルの有無を確認する
                    string bgp = Path.ChangeExtension(bgPath[i], ".pdf");
                    // When a .pdf with the same base name sits beside the JPEG or BMP, it replaces
                    // the entry, and that .pdf is what RemoveK later opens; for example, scan.jpg
                    // becomes scan.pdf when scan.pdf exists.
                    if (File.Exists(bgp))
                    {
                        bgPath[i] = bgp;
                    }
                }
            }

            if ((location.Count != bgPath.Count()) ||
                (size.Count() != bgPath.Count()))
            {
                return 3;
            }

            if (outputPath.Substring(outputPath.Length - 4).ToLower() != ".pdf")
            {
                return 4;
            }

            // The output folder is the text before the last backslash, for example C:\out\a.pdf
            // gives C:\out.
            extpos = outputPath.LastIndexOf("\\");
            string outputFolder = outputPath.Substring(0, extpos);
            if (!Directory.Exists(outputFolder))
            {
                Directory.CreateDirectory(outputFolder);
            }

            if (!Directory.Exists(m_WorkingDir)) // テンポラリフォルダがなかった場合作成する．
                if (CreateWorkingDir() < 0)
                {
                    return 5;
                }

            int width = (int)TalmeRia.Common.RoundEx((pdfSize.Width * 72 / 25.4), 0);
            int height = (int)TalmeRia.Common.RoundEx((pdfSize.Height * 72 / 25.4), 0);
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(width, height);

            Document doc = new Document(pagesize);
            doc.AddAuthor("Sylalix Inc.");
            doc.AddCreator("PeltaTec");
            PdfWriter pdfWriter = PdfWriter.GetInstance(doc, new FileStream(outputPath, FileMode.Create));
            pdfWriter.SetPdfVersion(PdfWriter.PdfVersion15); //PDVバージョンの設定
            pdfWriter.CompressionLevel = PdfStream.BEST_COMPRESSION; // PDF出力時のデータ圧縮率を設定：最良

            doc.Open();
            try
            {
                for (int page = 0; page < dotPath.Count(); page++)
                {
                    extpos = page;
                    doc.NewPage();

                    string kPath;

                    iTextSharp.text.Image imgK;

                    if (File.Exists(bgPath[page]))
                    {
                        kPath = bgPath[page];
                        // RemoveK replaces kPath with the converted TIFF in the working directory.
                        // On any nonzero result, the code is logged and the page gets no
                        // background, but the dot image is still added.
                        int ret = RemoveK(ref kPath);
                        if (ret != 0)
                        {
                            kPath = String.Empty;
                            m_log.LogWrite(19, "GenerateTiff()", "RemoveK returns " + ret + " from page" + page.ToString());
                        }
                        extpos = page;
                    }
                    else
                    {
                        kPath = String.Empty;
                    }

                    if (File.Exists(kPath))
                    {
                        imgK = iTextSharp.text.Image.GetInstance(new Uri(kPath));
                    }
                    else
                    {
                        imgK = null;
                    }

                    iTextSharp.text.Image imgDot;
                    // The file is checked again at page time; a blanked entry here is also visible
                    // to the caller.
                    if (!File.Exists(dotPath[page]))
                    {
                        dotPath[page] = String.Empty;
                        imgDot = null;
                    }
                    else
                    {
                        imgDot = iTextSharp.text.Image.GetInstance(new Uri(dotPath[page]));
                    }
                    // location and size are still in millimetres here; AddImages converts them to
                    // points.
                    AddImages(pdfWriter, imgK, imgDot, location[page], size[page]);

                    if (bgWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return (int)TiffSetError.Cancel1;
                    }
                }
            }
            catch (Exception ex)
            {
                m_log.LogWrite(20, "GenerateTiff()", "GeneratePdf exception occurd from page=" + extpos + ",\tMessage=" + ex.Message);
                return -1;
            }
            finally
            {
                doc.Close();
                pdfWriter.Close();
            }

            if (deleteWorkingDir)
                DeleteWorkingDir();

            return (int)TiffSetError.NoErr;
        }

        /// <summary>
        /// Lays out, for each background i, an optional background page followed by two dot pages
        /// from dotPath[2i] and dotPath[2i+1]. With two backgrounds and dotOnly false, the order is
        /// bg0, dot0, dot1, bg1, dot2, dot3; with dotOnly true, the background pages are left out.
        /// Both modes require a non-empty bgPath with exactly twice as many dot paths, and location
        /// and size counts equal to bgPath's. Returns 4 both for a non-PDF output name and for a
        /// working-directory failure.
        /// </summary>
        public int GeneratePdfMultipleDot(bool dotOnly, Size pdfSize, List<string> bgPath, List<string> dotPath, List<Point> location, List<Size> size, string outputPath, bool deleteWorkingDir, BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            int extpos = 0;
            String extention = string.Empty;
            if (pdfSize.Width <= 0 || pdfSize.Height <= 0)
            {
                return 1;
            }


            if (!dotOnly)
            {
                // Background i owns dot entries i*2 and i*2+1, so 3 backgrounds need exactly 6 dot
                // paths.
                if (bgPath.Count() <= 0 || (bgPath.Count() * 2 != dotPath.Count()))
                {
                    return 2;
                }
                for (int i = 0; i < bgPath.Count(); i++)
                {
                    if (File.Exists(bgPath[i]))
                    {
                        extpos = bgPath[i].LastIndexOf(".");// 拡張子の.の位置を確認する
                        extention = bgPath[i].Substring(extpos).ToLower();//拡張子を取得
                        switch (extention)
                        {
                            case ".jpg":
                            case ".jpeg":
                            case ".bmp":
                                break;
                            default:
                                return 2;
                        }
                    }
                    else
                    {
                        bgPath[i] = String.Empty;
                    }
                    for (int j = 0; j < 2; j++)
                    {
                        if (File.Exists(dotPath[(i * 2) + j]))
                        {
                            extpos = dotPath[(i * 2) + j].LastIndexOf(".");// 拡張子の.の位置を確認する
                            extention = dotPath[(i * 2) + j].Substring(extpos).ToLower();//拡張子を取得
                            switch (extention)
                            {
                                case ".tiff":
                                case ".tif":
                                    break;
                                default:
                                    return 2;
                            }
                        }
                        else
                        {
                            dotPath[(i * 2) + j] = String.Empty;
                        }
                    }
                }
            }
            else
            {
                // In dotOnly mode, bgPath still sets the page-group count, so the same count rule
                // applies before every background is blanked.
                if (bgPath.Count() <= 0 || (bgPath.Count() * 2 != dotPath.Count()))
                {
                    return 2;
                }
                for (int i = 0; i < dotPath.Count(); i++)
                {
                    if (File.Exists(dotPath[i]))
                    {
                        extpos = dotPath[i].LastIndexOf(".");// 拡張子の.の位置を確認する
                        extention = dotPath[i].Substring(extpos).ToLower();//拡張子を取得
                        switch (extention)
                        {
                            case ".tiff":
                            case ".tif":
                                break;
                            default:
                                return 2;
                        }
                    }
                    else
                    {
                        dotPath[i] = String.Empty;
                    }
                }
                // Backgrounds are blanked because dotOnly runs never draw them; the list still
                // drives the loop and the location and size count check.
                for (int i = 0; i < bgPath.Count(); i++)
                {
                    bgPath[i] = String.Empty;
                }
            }

            if ((location.Count != bgPath.Count()) ||
                (size.Count() != bgPath.Count()))
            {
                return 3;
            }

            if (outputPath.Substring(outputPath.Length - 4).ToLower() != ".pdf")
            {
                return 4;
            }

            if (!Directory.Exists(m_WorkingDir)) // テンポラリフォルダがなかった場合作成する．
                if (CreateWorkingDir() < 0)
                {
                    return 4;
                }

            int width = (int)TalmeRia.Common.RoundEx((pdfSize.Width * 72 / 25.4), 0);
            int height = (int)TalmeRia.Common.RoundEx((pdfSize.Height * 72 / 25.4), 0);
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(width, height);

            Document doc = new Document(pagesize);
            doc.AddAuthor("Sylalix Inc.");
            doc.AddCreator("PeltaTec");
            PdfWriter pdfWriter = PdfWriter.GetInstance(doc, new FileStream(outputPath, FileMode.Create));
            pdfWriter.SetPdfVersion(PdfWriter.PdfVersion15); //PDVバージョンの設定
            pdfWriter.CompressionLevel = PdfStream.BEST_COMPRESSION; // PDF出力時のデータ圧縮率を設定：最良

            doc.Open();
            try
            {
                for (int i = 0; i < bgPath.Count(); i++)
                {
                    extpos = i;

                    if (!dotOnly)
                    {
                        doc.NewPage();

                        string kPath; //k版除去を行う前のパスを持たせる
                        iTextSharp.text.Image imgK;

                        if (File.Exists(bgPath[i]))
                        {
                            kPath = bgPath[i];
                            // A RemoveK failure here is not logged. The background page is still
                            // started and stays without an image.
                            if (RemoveK(ref kPath) != 0)
                            {
                                kPath = String.Empty;
                            }
                        }
                        else
                        {
                            kPath = String.Empty;
                        }

                        if (File.Exists(kPath))
                        {
                            imgK = iTextSharp.text.Image.GetInstance(new Uri(kPath));
                        }
                        else
                        {
                            imgK = null;
                        }
                        // No dot image is passed, so a non-positive size makes AddImages scale the
                        // background to the full page size.
                        AddImages(pdfWriter, imgK, null, location[i], size[i]);

                        if (bgWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            doc.Close();
            	            pdfWriter.Close();
                            return (int)TiffSetError.Cancel1;
                        }
                    }
                    for (int j = 0; j < 2; j++)//AddImagesに、背景k版用と半調網点情報付背景版の２枚分が必要。
                    {
                        doc.NewPage();

                        iTextSharp.text.Image imgDot;
                        if (File.Exists(dotPath[(i * 2) + j]))
                        {
                            imgDot = iTextSharp.text.Image.GetInstance(new Uri(dotPath[(i * 2) + j]));
                        }
                        else
                        {
                            imgDot = null;
                        }
                        // Dot pages always sit at the origin at their physical size; location and
                        // size apply only to backgrounds.
                        AddImages(pdfWriter, null, imgDot, new Point(0,0), new Size(-1,-1));

                        if (bgWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return (int)TiffSetError.Cancel1;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                m_log.LogWrite(22, "GenerateTiff()", "GeneratePdf exception occurd from page=" + extpos + ",\tMessage=" + ex.Message);
                return -1;
            }
            finally
            {
                doc.Close();
                pdfWriter.Close();
            }

            if (deleteWorkingDir)
                DeleteWorkingDir();

            return (int)TiffSetError.NoErr;
        }

        /// <summary>
        /// Converts a background through the extracted RemoveK250.icc profile and writes the result
        /// as &lt;name&gt;_removedK.tiff in the working directory. On success it returns 0 and
        /// replaces bgPath with the new file. It returns 1 for an empty working directory, 2 for a
        /// colour space other than sRGB, CMYK or Gray, 3 when the profile cannot be extracted and
        /// -1 on an exception, and bgPath stays unchanged on every failure.
        /// </summary>
        private int RemoveK(ref string bgPath)
        {
            try
            {
                if (m_WorkingDir.Length <= 0)
                {
                    return 1;
                }

                string colorSpace = string.Empty;
                int extpos = 0;

                // ImageMagick opens and writes files in native code, where Mono's MONO_IOMAP does
                // not turn the backslashes of these paths into the system's separator.
                MagickImage img = new MagickImage(bgPath.Replace('\\', Path.DirectorySeparatorChar));
                colorSpace = img.ColorSpace.ToString();
                if (colorSpace != "sRGB" && colorSpace != "CMYK" && colorSpace != "Gray")
                {
                    return 2;
                }
                // The profile is extracted again on every call, overwriting the copy already in
                // the working directory.
                if (!GetResourceFile(ICC, m_WorkingDir))
                {
                    return 3;
                }

                //もとのプロファイル情報を消してから、k版削除用のプロファイルを割り振る。
                //プロファイルが何も割り振られていない状態で、k版プロファイルの割り振りを行うと処理されないため。
                if (img.GetColorProfile() != null)
                    img.RemoveProfile(img.GetColorProfile().Name);
                // Gray images get the sRGB profile as their source, the same as sRGB images; CMYK
                // images get the SWOP profile.
                if (img.ColorSpace.ToString() == "sRGB")
                {
                    img.SetProfile(ColorProfiles.SRGB);
                }
                else if (img.ColorSpace.ToString() == "CMYK")
                {
                    img.SetProfile(ColorProfiles.USWebCoatedSWOP);
                }
                else if (img.ColorSpace.ToString() == "Gray")
                {
                    img.SetProfile(ColorProfiles.SRGB);
                }
                // ImageMagick converts pixels when a profile is set on an image that already has
                // one, so this call transforms from the source profile just assigned. The file
                // name matches ICC.
                img.SetProfile(new ColorProfile(m_WorkingDir + "\\" + "RemoveK250.icc"));

                //K版を削除したら、そのプロファイルは削除する。
                if (img.GetColorProfile() != null)
                {
                    colorSpace = img.GetColorProfile().Name;
                    img.RemoveProfile(img.GetColorProfile().Name);
                }

                extpos = bgPath.LastIndexOf(".");

                // Example: C:\scans\page1.jpg with working directory C:\tmp becomes
                // C:\tmp\page1_removedK.tiff. Only the file name after the last backslash is kept,
                // so backgrounds with the same base name in different folders map to one output
                // file.
                string removedPath = bgPath.Substring(0, extpos) + "_" + "removedK" + ".tiff";
                extpos = removedPath.LastIndexOf("\\");
                removedPath = m_WorkingDir + "\\" + removedPath.Substring(extpos + 1);
                img.Write(removedPath.Replace('\\', Path.DirectorySeparatorChar));
                img.Dispose();
                // bgPath is replaced only after Write has returned, so an exception leaves the
                // caller's path as it was.
                bgPath = removedPath;
            }
            catch (Exception ex)
            {
                m_log.LogWrite(18, "GenerateTiff()", "RemoveK exception occurd: " + ex.Message);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Draws one page's images on the writer's direct content: the background in an
        /// optional-content layer named "background", then the dot image in a layer named "dotcode"
        /// above it. Either image may be null, and with both null no image is drawn.
        /// </summary>
        private void AddImages(PdfWriter pdfWriter, iTextSharp.text.Image bgImage, iTextSharp.text.Image dotImage, Point location, Size size)
        {

            PdfContentByte cb = pdfWriter.DirectContent;
            // Full K in the 0–255 CMYK range. The dot image becomes a mask below, and iText paints
            // a mask in the current fill colour, so the dots print as pure black.
            cb.SetCmykColorFill(0, 0, 0, 255);

            if (bgImage != null)
            {
                PdfLayer layer_bgImage = new PdfLayer("background", pdfWriter);
                if (layer_bgImage != null)
                {
                    cb.BeginLayer(layer_bgImage);
                }

                // Clearing TagIcc keeps the image's own ICC profile from being embedded with it in
                // the PDF.
                bgImage.TagIcc = null;
                // location is in millimetres, measured from the page's lower-left corner; 10 mm
                // gives 720 / 25.4 ≈ 28.3 points before rounding.
                double width = location.X * 72 / 25.4;
                width = TalmeRia.Common.RoundEx(width, 0);
                double height = location.Y * 72 / 25.4;
                height = TalmeRia.Common.RoundEx(height, 0);
                bgImage.SetAbsolutePosition((int)width, (int)height); //X、Y座標を指定して余白を決める

                if (size.Width <= 0)
                {
                    // A non-positive size means the background takes the physical size of the dot
                    // image. For example, 4800 px at 600 dpi gives 4800/600*72 = 576 points. A
                    // background page without a dot image takes the page's size, which the dot
                    // image has.
                    width = dotImage != null ? Math.Round(dotImage.Width / dotImage.DpiX * 72) : pdfWriter.PageSize.Width;
                }
                else
                {
                    // A positive size is converted the same way: 100 mm gives 7200 / 25.4 ≈ 283.5
                    // points.
                    width = size.Width * 72 / 25.4;
                    width = TalmeRia.Common.RoundEx(width, 0);
                }
                if (size.Height <= 0)
                {
                    height = dotImage != null ? Math.Round(dotImage.Height / dotImage.DpiY * 72) : pdfWriter.PageSize.Height;
                }
                else
                {
                    height = size.Height * 72 / 25.4;
                    height = TalmeRia.Common.RoundEx(height, 0);
                }
                // ScaleAbsolute sets the drawn size in points, independent of the image's pixel
                // count, so the background is stretched to fit.
                bgImage.ScaleAbsolute((int)width, (int)height); // ピクセルサイズを直接指定して大きさを決める

                // Deflated makes iText compress the image stream.
                bgImage.Deflated = true;
                cb.AddImage(bgImage);

                if (layer_bgImage != null)
                {
                    cb.EndLayer();
                }
            }

            if (dotImage != null)
            {
                PdfLayer layer_dotImage = new PdfLayer("dotcode", pdfWriter);
                if (layer_dotImage != null)
                {
                    cb.BeginLayer(layer_dotImage);
                }

                if (dotImage != null)
                {
                    // The dot image always starts at the page origin and does not use location.
                    dotImage.SetAbsolutePosition(0.0f, 0.0f);
                    // Scaling to 72/dpi × 100 percent draws the image at its physical size: at 600
                    // dpi the factor is 12%, so 4800 px spans 576 points. DpiY sets the factor for
                    // both axes.
                    dotImage.ScalePercent(72f / dotImage.DpiY * 100);
                    // As a mask, the image paints with the black fill set above rather than with
                    // its own colours.
                    dotImage.MakeMask();
                    dotImage.Inverted = false;

                    dotImage.Deflated = true;
                    cb.AddImage(dotImage);
                }
                if (layer_dotImage != null)
                {
                    cb.EndLayer();
                }
            }
        }

        /// <summary>
        /// Copies the embedded resource named by fileName without its extension into path under the
        /// full fileName; for example, RemoveK250.icc is read as resource RemoveK250. String
        /// resources are written as Shift_JIS text and byte arrays as raw bytes, overwriting any
        /// existing file. Returns false when the name has no dot or starts with its only dot, or
        /// when anything throws, including a missing resource, whose null result fails at GetType.
        /// </summary>
        private bool GetResourceFile(string fileName, string path)
        {
            bool ret = true;
            try
            {
                int extpos = fileName.LastIndexOf(".");
                if (extpos <= 0)
                {
                    return false;
                }

                string resName = fileName.Substring(0, extpos);
                string fullPath = path + "\\" + fileName;
                object myObject = PeltaTec.Properties.Resources.ResourceManager.GetObject(resName);
                if (myObject.GetType() == typeof(string))
                {
                    string str = myObject.ToString();
                    using (StreamWriter sw = new StreamWriter(fullPath, false, Encoding.GetEncoding("shift_jis")))
                    {
                        sw.Write(str);
                    }
                }
                else if (myObject.GetType() == typeof(byte[]))
                {
                    using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                    {
                        var buf = (byte[])PeltaTec.Properties.Resources.ResourceManager.GetObject(resName);
                        fs.Write(buf, 0, buf.Length);
                    }
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Returns 0 when the directory is created, 1 when it already exists and -1 when creation
        /// throws; callers treat only negative results as failure.
        /// </summary>
        private int CreateWorkingDir()
        {
            try
            {
                if (!Directory.Exists(m_WorkingDir)) // テンポラリフォルダがなかった場合作成する．
                {
                    Directory.CreateDirectory(m_WorkingDir);
                    return 0;
                }
                return 1;
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// Deletes the working directory and everything in it, including the extracted profile and
        /// converted backgrounds. Returns 0 when deleted, 1 when absent and -1 on error; the
        /// generators ignore the result.
        /// </summary>
        private int DeleteWorkingDir()
        {
            try
            {
                if (Directory.Exists(m_WorkingDir)) // テンポラリフォルダがあった場合削除する．
                {
                    Directory.Delete(m_WorkingDir, true);
                    return 0;
                }
                return 1;
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// input で指定されたPDFの pageNo のページを PDF 形式で output に出力します。
        /// </summary>
        /// <param name="input">入力PDFファイル名</param>
        /// <param name="pageNo">0から数えるページ番号</param>
        /// <param name="output">1ページのpdf ファイル名</param>
        /// <returns>成功なら true。それ以外は false。</returns>
        public bool ConvertToPdf(string input, int pageNo, string output)
        {
            // itextSharp は 1ページを1,2,...と数えるが、pageNo は 0,1,2,... 
            // と数えるので調整しておく
            pageNo++;

            // Any failure, such as a page number outside the document, returns false; by then the
            // output file may already have been created.
            try
            {
                // 入力PDFファイルとページを指定するための PdfReader
                PdfReader reader = new PdfReader(input);

                // input で指定されたサイズ、向きにして読み込んだページを出力先に
                // 反映させる
                Document document = new Document(reader.GetPageSizeWithRotation(pageNo));

                // PdfCopy imports the page as it is, so its content and resources are copied
                // rather than redrawn.
                PdfCopy copy = new PdfCopy(document, new FileStream(output, FileMode.Create));
                document.Open();

                // input の pageNo で指定されたページを読み込む
                PdfImportedPage page = copy.GetImportedPage(reader, pageNo);

                // 読み込んだページを出力先に反映
                copy.AddPage(page);

                // Closing the document writes the copied page and releases the output stream.
                document.Close();
                reader.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
