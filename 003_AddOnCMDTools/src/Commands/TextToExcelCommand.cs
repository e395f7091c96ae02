/*
 * Lists the TEXT and MTEXT entities of the active drawing in a new Excel workbook, one row per
 * text with its layer, kind, string and insertion coordinates. It first takes the implied
 * selection, or prompts for a filtered selection when there is none. It then reads each entity in
 * a transaction into a list of InfoText records. Only when that list has entries does it ask for a
 * save path and build the sheet with ClosedXML. Cancelling either prompt, or finding no text, ends
 * the command with a message in the editor.
 */
using LanlaZa.ApplicationServices;
using LanlaZa.EditorInput;
using ClosedXML.Excel;
using LanlaZa.Geometry;
using System.Collections.Generic;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;


namespace AddOnCMDTools.Commands
{
    internal class TextToExcelCommand
    {
        /// <summary>
        /// Each ID is passed to LoadResourcesHelper.GetDllString together with an English text for
        /// the same message.
        /// </summary>
        private const int IDS_TTE_ABORT = 58379;
        private const int IDS_TTE_NO_TEXT = 58380;
        private const int IDS_TTE_SELECT_EXCEL = 58381;
        private const int IDS_TTE_COMPLETE = 58382;
        private const int IDS_TTE_ISSUE = 58383;

        /// <summary>
        /// One sheet row per text. Type stays null when the entity is neither DBText nor MText, and
        /// that null is what keeps such entities out of the list.
        /// </summary>
        public struct InfoText
        {
            public string Layer;
            public string Type;
            public string String;
            public double X;
            public double Y;
            public double Z;
        }

        public void TextToExcel()
        {
            Document doc = LanlaZa.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            //selection
            TypedValue[] tv = new TypedValue[] { new TypedValue(0, "TEXT,MTEXT") };
            // A preselection is not filtered and may hold any entity type, so the Type check
            // further down is still needed. The DXF code 0 filter for TEXT and MTEXT applies only
            // to the prompted selection.
            PromptSelectionResult psr = ed.SelectImplied();
            if (psr.Status != PromptStatus.OK)
            {
                psr = ed.GetSelection(new SelectionFilter(tv));
                if (psr.Status != PromptStatus.OK)
                {
                    ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("Operation aborted.", IDS_TTE_ABORT));
                    return;
                }
            }
            //data
            List<InfoText> infoTextList = new List<InfoText>();
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (SelectedObject selObj in psr.Value)
                {
                    if (selObj == null) continue;
                    // Objects that are not entities give null through the cast and are skipped,
                    // not reported.
                    Entity ent = tr.GetObject(selObj.ObjectId, OpenMode.ForRead) as Entity;
                    if (ent == null) continue;

                    InfoText info = new InfoText();
                    // DBText is tested first and MText second because the insertion point comes
                    // from Position for one and Location for the other.
                    DBText dbText = ent as DBText;
                    if (dbText != null)
                    {
                        info.Type = "TEXT";
                        info.String = dbText.TextString;
                        Point3d pos = dbText.Position;
                        info.X = pos.X;
                        info.Y = pos.Y;
                        info.Z = pos.Z;
                        info.Layer = ent.Layer;
                    }
                    else
                    {
                        MText mtext = ent as MText;
                        if (mtext != null)
                        {
                            info.Type = "MTEXT";
                            info.String = mtext.Text;
                            Point3d loc = mtext.Location;
                            info.X = loc.X;
                            info.Y = loc.Y;
                            info.Z = loc.Z;
                            info.Layer = ent.Layer;
                        }
                    }
                    // Only texts are listed; other entities of a preselection are skipped.
                    if (info.Type != null)
                        infoTextList.Add(info);
                }
                tr.Commit();
            }
            // Checking before the save dialog means no file prompt and no empty workbook when the
            // selection held no text.
            if (infoTextList.Count == 0)
            {
                ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("No text found.", IDS_TTE_NO_TEXT));
                return;
            }

            //save path dialog
            PromptSaveFileOptions pfo = new PromptSaveFileOptions(LoadResourcesHelper.GetDllString("Specify the Excel file to create", IDS_TTE_SELECT_EXCEL));
            pfo.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            var saveResult = ed.GetFileNameForSave(pfo);
            if (saveResult.Status != PromptStatus.OK)
            {
                ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("Operation aborted.", IDS_TTE_ABORT));
                return;
            }
            string xlsxFile = saveResult.StringResult;

            //make xlsx
            try
            {
                using (var workbook = new XLWorkbook())
                {
                    var ws = workbook.Worksheets.Add("TextInfo");

                    //header
                    ws.Cell(1, 1).Value = "#";
                    ws.Cell(1, 2).Value = "LAYER";
                    ws.Cell(1, 3).Value = "TYPE";
                    ws.Cell(1, 4).Value = "STRING";
                    ws.Cell(1, 5).Value = "X";
                    ws.Cell(1, 6).Value = "Y";
                    ws.Cell(1, 7).Value = "Z";
                    // Row 1 is the header, so the data rows below start at row 2.
                    ws.Row(1).Style.Font.Bold = true;

                    //write data
                    for (int i = 0; i < infoTextList.Count; i++)
                    {
                        var info = infoTextList[i];
                        // Data is offset by one row for the header and numbered from 1. For
                        // example, the first list item (i = 0) goes to row 2 with number 1, and
                        // the tenth (i = 9) goes to row 11 with number 10.
                        ws.Cell(i + 2, 1).Value = i + 1;
                        ws.Cell(i + 2, 2).Value = info.Layer;
                        ws.Cell(i + 2, 3).Value = info.Type;
                        ws.Cell(i + 2, 4).Value = info.String;
                        ws.Cell(i + 2, 5).Value = info.X;
                        ws.Cell(i + 2, 6).Value = info.Y;
                        ws.Cell(i + 2, 7).Value = info.Z;
                    }

                    // The workbook is saved inside the using block so that it is written before it
                    // is disposed.
                    workbook.SaveAs(xlsxFile);
                }
                ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("Excel file saved to: ", IDS_TTE_COMPLETE) + "\n" + xlsxFile);
            }
            catch (System.Exception ex)
            {
                // Any exception from building or saving the workbook is reported as its message
                // and not rethrown, so the command ends without a file.
                ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("Error in Excel file creation:", IDS_TTE_ISSUE) + $" {ex.Message}");
            }
        }
    }
}
