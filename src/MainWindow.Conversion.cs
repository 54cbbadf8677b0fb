/*
 * Converts one diagram file into the output format chosen by an integer code and writes the result
 * into a target folder under the source file's base name. Each call loads the source into a new
 * Aspose.Diagram Diagram and, when isAddDiscliamer is set, adds three text shapes carrying a
 * notice to every page of that in-memory copy before saving it. Word and RTF output take a
 * two-step route: the diagram is saved as a PDF in the target folder, converted by the form's
 * shared SautinSoft PdfFocus instance, and the PDF is then deleted. EMF, EMZ, DXF and XML output
 * writes one file per page when the drawing has more than one page, while the other formats write
 * one file per call. Form state read here includes strProductName, isAddDiscliamer,
 * chkRemoveEmptyPages and pdfFocus.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SautinSoft;
using Aspose.Diagram;
using Aspose.Diagram.Saving;

namespace DOCXMigrator
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Converts the file at strTreePath into folderPath. iSavingType selects the output format
        /// from 0 (PDF) to 21 (XPS). Any other value matches no branch, so nothing is written after
        /// the message update. num is only passed on to UpdateMessageControl. Every exception
        /// raised in the body reaches the outer catch, which deletes the files that this call
        /// added to folderPath and rethrows, so the caller sees the failure.
        /// </summary>
        public void ConvertFile(int num, int iSavingType, string folderPath, string strTreePath, string strCurrentFolder)
        {
            // The files that folderPath held before this call; a failure removes only the others.
            string[] strKeptFiles = null;
            try
            {
                // The notice text is built once per call from three fixed parts placed around
                // strProductName. Every stamped shape, on every page and in every branch, reuses
                // this text.
                string strFreeSpireCode = "DISCLAIMER_PREFIX" + strProductName + "DISCLAIMER_MIDDLE" + "DISCLAIMER_SUFFIX";
                // Stays empty unless strTreePath contains a directory separator, as traced below.
                string strFileName = string.Empty;
                // Base-name extraction uses the system's directory separator: take the text after
                // the last separator, then cut it at the last dot. For C:\in\plan.v1.vsdx this
                // gives plan.v1, so only the final extension is dropped.
                int iLastIndex = strTreePath.LastIndexOf(Path.DirectorySeparatorChar);
                // With no separator in strTreePath, strFileName stays empty and every output name
                // becomes just the extension inside folderPath, for example folderPath\.pdf.
                if (iLastIndex != -1)
                {
                    // The substring starts one past the separator. For C:\in\plan.v1.vsdx this
                    // step yields plan.v1.vsdx.
                    strFileName = strTreePath.Substring(iLastIndex + 1);
                    iLastIndex = strFileName.LastIndexOf('.');
                    // A name without a dot skips the cut and is kept whole, so C:\in\plan gives
                    // plan.
                    if (iLastIndex != -1)
                    {
                        strFileName = strFileName.Substring(0, iLastIndex);
                    }
                }
                // Runs before any format branch, so it is called even when iSavingType matches no
                // branch or when loading the diagram fails afterwards.
                UpdateMessageControl(num);
                strKeptFiles = Directory.GetFiles(folderPath);
                // PDF output is saved directly from the diagram, with no intermediate file and no
                // PdfFocus step.
                if (iSavingType == 0) //PDF
                {
                    string strSavingPath = folderPath + "\\" + strFileName + ".pdf";
                    // Loading happens inside the outer try. If the source cannot be opened, the
                    // call ends here and nothing is written for this file.
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Stamping changes only the loaded copy. Every write below goes to a path
                    // built from folderPath and strFileName, and strTreePath is only read.
                    if (isAddDiscliamer)
                    {
                        // Each page gets three text shapes with the same notice, added with the
                        // AddText pin and size arguments. Two are 2 by 2 boxes pinned at (6.25,
                        // 6.5) and (4.25, 4.5), and one is a 1 by 1 box at (1, 1). Because the try
                        // sits inside the loop, a page whose AddText throws is skipped and the
                        // loop moves on to the next page.
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                        // When the remove-empty-pages box is ticked, PdfSaveOptions with
                        // SaveForegroundPagesOnly leaves background pages out of the PDF. The
                        // checkbox is read at the moment this branch runs, not when the batch
                        // starts.
                        if (chkRemoveEmptyPages.Checked)
                        {
                            var saveOptions = new Aspose.Diagram.Saving.PdfSaveOptions();
                            saveOptions.SaveForegroundPagesOnly = true;
                            diagram.Save(strSavingPath, saveOptions);
                        }
                        else
                        {
                            // Without that option, the plain Pdf save format is used and
                            // background pages are not filtered out.
                            diagram.Save(strSavingPath, Aspose.Diagram.SaveFileFormat.Pdf);
                        }
                    }
                else if (iSavingType == 1) //DOCX
                {
                    // The intermediate PDF uses the same path that PDF output (code 0) would
                    // write. Any file already at that path is replaced and, after conversion,
                    // deleted.
                    string strPdfPath = folderPath + "\\" + strFileName + ".pdf";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // The notice must be stamped before the PDF is written, because the Word
                    // conversion works only from that PDF and never sees the diagram object.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // This save must finish before OpenPdf below, because the PDF file is the only
                    // hand-off between the two libraries.
                    diagram.Save(strPdfPath, Aspose.Diagram.SaveFileFormat.Pdf);
                    string strWordPath = folderPath + "\\" + strFileName + ".docx";
                    // pdfFocus is a form-level instance reused across calls, so each conversion
                    // runs OpenPdf, then ToWord, then ClosePdf in that order. If OpenPdf or ToWord
                    // throws, the outer catch ends the call before ClosePdf and File.Delete run,
                    // and deletes the intermediate PDF with the call's other new files.
                    pdfFocus.OpenPdf(strPdfPath);
                    // A PDF that opens with zero pages skips ToWord, so no .docx is produced. The
                    // intermediate PDF is still closed and deleted.
                    if (pdfFocus.PageCount > 0)
                    {
                        pdfFocus.ToWord(strWordPath);
                    }
                    // Closing comes before the delete so that PdfFocus has finished with the file
                    // when removal is attempted.
                    pdfFocus.ClosePdf();
                    // A failure to delete the intermediate PDF is caught here, so it never reaches
                    // the outer handler and the .docx already written is kept.
                    try
                    {
                        File.Delete(strPdfPath);
                    }
                    catch { }
                }
                else if (iSavingType == 2) //RTF
                {
                    // strPdfPath holds the intermediate PDF path. The .rtf target is strWordPath,
                    // built below.
                    string strPdfPath = folderPath + "\\" + strFileName + ".pdf";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // As in the DOCX branch, stamping must happen before the PDF save for the
                    // notice to reach the converted output.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Same two-step route as the DOCX branch: save a PDF into folderPath, then
                    // convert it with PdfFocus.
                    diagram.Save(strPdfPath, Aspose.Diagram.SaveFileFormat.Pdf);
                    // This branch differs from the DOCX branch only in the target extension passed
                    // to ToWord.
                    string strWordPath = folderPath + "\\" + strFileName + ".rtf";
                    pdfFocus.OpenPdf(strPdfPath);
                    // A zero-page PDF again skips conversion, leaving no .rtf output.
                    if (pdfFocus.PageCount > 0)
                    {
                        pdfFocus.ToWord(strWordPath);
                    }
                    pdfFocus.ClosePdf();
                    // The temporary PDF is removed after ClosePdf. A failed delete is swallowed
                    // locally, just as in the DOCX branch.
                    try
                    {
                        File.Delete(strPdfPath);
                    }
                    catch
                    {
                    }
                }
                else if (iSavingType == 3) // VSDX
                {
                    // The drawing formats (VSDX, VSD, VSSX) keep all pages in one file, so there
                    // is no per-page loop here.
                    string strVsdxPath = folderPath + "\\" + strFileName + ".vsdx";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // The notice shapes become ordinary shapes in the saved drawing, three per
                    // page, in the same positions as in every other branch.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // All pages, stamped or not, are written in one call.
                    diagram.Save(strVsdxPath, Aspose.Diagram.SaveFileFormat.Vsdx);
                }
                else if (iSavingType == 4) // VSD
                {
                    // One file holds every page.
                    string strVsdPath = folderPath + "\\" + strFileName + ".vsd";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Same per-page stamping; a page whose AddText throws is left without the
                    // notice.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Written to the .vsd path in the binary Vsd format that the name promises.
                    diagram.Save(strVsdPath, Aspose.Diagram.SaveFileFormat.Vsd);

                }
                else if (iSavingType == 5) // VSSX
                {
                    // Stencil output goes to a single .vssx file with every page of the loaded
                    // drawing.
                    string strVssxPath = folderPath + "\\" + strFileName + ".vssx";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Stamping happens before the save, so the notice shapes are part of the saved
                    // file.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strVssxPath, Aspose.Diagram.SaveFileFormat.Vssx);
                }
                else if (iSavingType == 6) // EMF
                {
                    // This value is only a starting point. The loop below assigns strFilePath
                    // again before every save.
                    string strFilePath = folderPath + "\\" + strFileName + ".emf";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Every page is stamped before the split loop starts, so each per-page file
                    // carries the notice shapes of its own page.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // One pass per page. With more than one page, each pass writes page i alone
                    // under a 1-based suffix, so a 3-page plan gives plan_1.emf, plan_2.emf and
                    // plan_3.emf. With exactly one page, the loop runs once and writes plan.emf
                    // with no suffix. With zero pages, the loop body never runs and no file is
                    // written.
                    for (int i = 0; i < diagram.Pages.Count; i++)
                    {
                        // The page count does not change inside the loop, so every pass takes the
                        // same branch.
                        if (diagram.Pages.Count > 1)
                        {
                            ImageSaveOptions imageOpts = new ImageSaveOptions(Aspose.Diagram.SaveFileFormat.Emf);
                            // The 0-based loop index goes into PageIndex, and PageCount 1 limits
                            // the save to that one page. pageNumber adds 1 only for the file name.
                            imageOpts.PageCount = 1;
                            imageOpts.PageIndex = i;
                            var pageNumber = (i + 1);
                            strFilePath = folderPath + "\\" + strFileName + "_" + pageNumber.ToString() + ".emf";
                            diagram.Save(strFilePath, imageOpts);
                        }
                        else
                        {
                            strFilePath = folderPath + "\\" + strFileName + ".emf";
                            // The single-page case uses the plain save format with no page
                            // options.
                            diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Emf);
                        }
                    }
                }
                else if (iSavingType == 7) // EMZ
                {
                    // EMZ, the compressed form of EMF, uses the same per-page split as EMF,
                    // producing .emz names.
                    string strFilePath = folderPath + "\\" + strFileName + ".emz";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // The notice is stamped on all pages before splitting, as in the EMF branch.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // For a 2-page drawing this writes plan_1.emz and plan_2.emz. A single page
                    // gives plan.emz.
                    for (int i = 0; i < diagram.Pages.Count; i++)
                    {
                        if (diagram.Pages.Count > 1)
                        {
                            // Each pass builds a fresh options object with its own page index, so
                            // no page selection carries over between passes.
                            ImageSaveOptions imageOpts = new ImageSaveOptions(Aspose.Diagram.SaveFileFormat.Emz);
                            imageOpts.PageCount = 1;
                            imageOpts.PageIndex = i;
                            var pageNumber = (i + 1);
                            strFilePath = folderPath + "\\" + strFileName + "_" + pageNumber.ToString() + ".emz";
                            diagram.Save(strFilePath, imageOpts);
                        }
                        else
                        {
                            strFilePath = folderPath + "\\" + strFileName + ".emz";
                            diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Emz);
                        }
                    }
                }
                else if (iSavingType == 8) // DXF
                {
                    // DXF output is split per page in the same way as EMF and EMZ.
                    string strFilePath = folderPath + "\\" + strFileName + ".dxf";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Stamped shapes are added before the split, so every DXF page file includes
                    // them.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Multi-page drawings give plan_1.dxf, plan_2.dxf and so on, and a single page
                    // gives plan.dxf.
                    for (int i = 0; i < diagram.Pages.Count; i++)
                    {
                        if (diagram.Pages.Count > 1)
                        {
                            // The page selection goes through ImageSaveOptions with the DXF
                            // format, using the same PageIndex and PageCount pattern as the EMF
                            // branch.
                            ImageSaveOptions imageOpts = new ImageSaveOptions(Aspose.Diagram.SaveFileFormat.Dxf);
                            imageOpts.PageCount = 1;
                            imageOpts.PageIndex = i;
                            var pageNumber = (i + 1);
                            strFilePath = folderPath + "\\" + strFileName + "_" + pageNumber.ToString() + ".dxf";
                            diagram.Save(strFilePath, imageOpts);
                        }
                        else
                        {
                            strFilePath = folderPath + "\\" + strFileName + ".dxf";
                            diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Dxf);
                        }
                    }
                }
                else if (iSavingType == 9) // XML
                {
                    // XML output is also split per page when the drawing has more than one page.
                    // strXmlPath is reassigned on every pass.
                    string strXmlPath = folderPath + "\\" + strFileName + ".xml";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Stamping happens before the per-page loop, so each XML page file contains
                    // its page's notice shapes.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // For two pages this writes plan_1.xml and plan_2.xml, and for one page
                    // plan.xml.
                    for (int i = 0; i < diagram.Pages.Count; i++)
                    {
                        if (diagram.Pages.Count > 1)
                        {
                            // The page selection is passed through ImageSaveOptions built with the
                            // Xml format value.
                            ImageSaveOptions imageOpts = new ImageSaveOptions(Aspose.Diagram.SaveFileFormat.Xml);
                            imageOpts.PageCount = 1;
                            imageOpts.PageIndex = i;
                            var pageNumber = (i + 1);
                            strXmlPath = folderPath + "\\" + strFileName + "_" + pageNumber.ToString() + ".xml";
                            diagram.Save(strXmlPath, imageOpts);
                        }
                        else
                        {
                            strXmlPath = folderPath + "\\" + strFileName + ".xml";
                            diagram.Save(strXmlPath, Aspose.Diagram.SaveFileFormat.Xml);
                        }
                    }
                }
                else if (iSavingType == 10) // JPEG
                {
                    // JPEG, PNG, GIF and BMP are each written with one save call to one file named
                    // after the source, with no page options and no suffix.
                    string strFilePath = folderPath + "\\" + strFileName + ".jpeg";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // The notice is added to every page even though this branch produces a single
                    // file.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The output extension is .jpeg, not .jpg.
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Jpeg);
                }
                else if (iSavingType == 11) // PNG
                {
                    // PNG follows the same single-file route as JPEG.
                    string strFilePath = folderPath + "\\" + strFileName + ".png";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Same three-shape stamping per page; failures on a page are ignored.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Png);
                }
                else if (iSavingType == 12) // GIF
                {
                    // GIF follows the same single-file route as JPEG and PNG.
                    string strFilePath = folderPath + "\\" + strFileName + ".gif";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Stamping must precede the save, since the save renders the current in-memory
                    // diagram.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Gif);
                }
                else if (iSavingType == 13) // BMP
                {
                    // BMP follows the same single-file route as the other raster formats.
                    string strFilePath = folderPath + "\\" + strFileName + ".bmp";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Bmp);
                }
                else if (iSavingType == 14) // TIFF
                {
                    // TIFF is also written as one file through a single save, unlike the per-page
                    // split used for EMF. The extension here is .tiff.
                    string strFilePath = folderPath + "\\" + strFileName + ".tiff";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // The notice goes onto every page before the single TIFF save.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Tiff);
                }
                else if (iSavingType == 15) // JSON
                {
                    // JSON output is one file for the whole drawing, including any stamped shapes.
                    string strFilePath = folderPath + "\\" + strFileName + ".json";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // The same shapes are added here as in the other branches, so they appear in
                    // the JSON output along with the drawing's own shapes.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Json);
                }
                else if (iSavingType == 16) // HTML
                {
                    // HTML output goes to a single .html path through one save call.
                    string strFilePath = folderPath + "\\" + strFileName + ".html";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Stamping precedes the save, so the notice is part of what is written.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Html);
                }
                else if (iSavingType == 17) // PRINTER
                {
                    // Printer output is saved with the Printer format value under a .prn
                    // extension.
                    string strFilePath = folderPath + "\\" + strFileName + ".prn";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // As elsewhere, any page whose stamping throws is left unstamped and the save
                    // still runs.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Printer);
                }
                else if (iSavingType == 18) // OPENOFFICEDRAW
                {
                    // OpenOffice Draw output is a single .odg file.
                    string strFilePath = folderPath + "\\" + strFileName + ".odg";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.OpenOfficeDraw);
                }
                else if (iSavingType == 19) // OPENOFFICEDRAWTEMPLATE
                {
                    // The template variant uses the .otg extension and the OpenOfficeDrawTemplate
                    // format value.
                    string strFilePath = folderPath + "\\" + strFileName + ".otg";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.OpenOfficeDrawTemplate);
                }
                else if (iSavingType == 20) // SVG
                {
                    // SVG is written with one save call, with no per-page loop of the kind used
                    // for EMF.
                    string strFilePath = folderPath + "\\" + strFileName + ".svg";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // The notice shapes are added to each page before the SVG save.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Svg);
                }
                else if (iSavingType == 21) // XPS
                {
                    // XPS is the last code handled. Values above 21 or below 0 skip every branch
                    // and write nothing.
                    string strFilePath = folderPath + "\\" + strFileName + ".xps";
                    Aspose.Diagram.Diagram diagram = new Aspose.Diagram.Diagram(strTreePath);
                    // Same stamping step as every other branch; it runs only when isAddDiscliamer
                    // is set.
                    if (isAddDiscliamer)
                    {
                        for (int page = 0; page < diagram.Pages.Count; page++)
                        {
                            try
                            {
                                diagram.Pages[page].AddText(6.25, 6.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(4.25, 4.5, 2, 2, strFreeSpireCode);
                                diagram.Pages[page].AddText(1, 1, 1, 1, strFreeSpireCode);
                            }
                            catch
                            {
                            }
                        }
                    }
                    diagram.Save(strFilePath, Aspose.Diagram.SaveFileFormat.Xps);
                }
            }
            catch (System.Exception)
            {
                if (strKeptFiles != null)
                {
                    foreach (string strWritten in Directory.GetFiles(folderPath))
                    {
                        if (Array.IndexOf(strKeptFiles, strWritten) == -1)
                            File.Delete(strWritten);
                    }
                }
                throw;
            }
        }

    }
}
