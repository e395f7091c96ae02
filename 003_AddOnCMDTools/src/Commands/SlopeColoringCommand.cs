using System.Collections.Generic;
using AddOnCMDTools.UI;
using LanlaZa.ApplicationServices;
using Teigha.Colors;
using Teigha.DatabaseServices;
using LanlaZa.EditorInput;
using Teigha.Geometry;
using Teigha.Runtime;
using System.Linq;
using icApp = LanlaZa.ApplicationServices.Core.Application;

namespace AddOnCMDTools.Commands
{
    /// <summary>
    /// Command that colours 3DFACE entities by their slope percentage and writes the rounded
    /// percentage at the centroid of each face.
    /// </summary>
    internal class SlopeColoringCommand
    {
        private const int IDS_SLC_SELECT = 58357;
        private const int IDS_SLC_OPTION = 58358;
        private const int IDS_SLC_NO_FACE = 58359;
        private const int IDS_SLC_NOT_VALID = 58369;
        private const int IDS_SLC_NO_FACE_ON_LAYER = 58361;
        private const int IDS_SLC_COMPLETED = 58362;

        /// <summary>
        /// Maps lower thresholds in percent to colours. It is reloaded from SlopeColorHelper at
        /// each run, and GetColorForSlope loads it from XML only when it is empty.
        /// </summary>
        private Dictionary<int, Color> slopeColorMap = new Dictionary<int, Color>();

        private static void ShowSlopeColorOptionsDialog()
        {
            // Crea l'istanza della finestra con la mappa corrente
            var optionsWindow = new SlopeColorOptions(SlopeColorHelper.GetDefaultSlopeColorMap());
            // Mostra la finestra come dialogo modale
            optionsWindow.ShowDialog();
            // Se l'utente ha premuto OK, salva la nuova mappa su XML
            if (optionsWindow.DialogResult == true)
            {
                SlopeColorHelper.SaveSlopeColorMapToXml(optionsWindow.SlopeColorMap);
            }
        }
        public void SlopeColoring()
        {
            Document doc = icApp.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            // Selection filter: only 3DFACE entities
            TypedValue[] filter = new TypedValue[]
            {
            new TypedValue((int)DxfCode.Start, "3DFACE")
            };

            // Prompt for selection and store the result
            List<ObjectId> faceIds = new List<ObjectId>();

            PromptSelectionResult sel = ed.SelectImplied();

            if (sel.Status != PromptStatus.OK)
            {
                PromptSelectionOptions pso = new PromptSelectionOptions();
                pso.MessageForAdding = "\n" + LoadResourcesHelper.GetDllString("Select a terrain 3DFace or", IDS_SLC_SELECT) + " [" + LoadResourcesHelper.GetDllString("Colors", IDS_SLC_OPTION) + "]";
                pso.Keywords.Add(LoadResourcesHelper.GetDllString("Colors", IDS_SLC_OPTION));
                pso.KeywordInput += (sender, e) =>
                {
                    if (e.Input == LoadResourcesHelper.GetDllString("Colors", IDS_SLC_OPTION))
                    {
                        ShowSlopeColorOptionsDialog();
                        // Clearing the map after the dialog forces the next lookup to rebuild it.
                        slopeColorMap.Clear();
                    }
                };
                do
                {
                    sel = ed.GetSelection(pso, new SelectionFilter(filter));
                    if (sel.Status == PromptStatus.OK)
                        break; // Selezione valida
                    if (sel.Status == PromptStatus.Cancel)
                        return;
                } while (true);

            }

            // Filter only 3DFACE entities from the selection
            using (Transaction tran = db.TransactionManager.StartTransaction())
            {
                foreach (SelectedObject selObj in sel.Value)
                {
                    Entity ent = tran.GetObject(selObj.ObjectId, OpenMode.ForRead) as Entity;
                    // The Start filter only covers selections made at the prompt. A preselection
                    // can contain any entity type, so it is filtered again here.
                    if (ent is Face) // 3DFACE is the class name in ObjectARX for _3DFACE
                        faceIds.Add(selObj.ObjectId);
                }
            }

            // Ottieni la mappa dei colori attuale in questo modo:
            slopeColorMap = SlopeColorHelper.GetDefaultSlopeColorMap();

            // Loop for slope calculation and color assignment
            using (Transaction tran = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord btr = (BlockTableRecord)tran.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);

                if (faceIds.Count == 0)
                {
                    ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("No 3dFace found on the same layer", IDS_SLC_NO_FACE_ON_LAYER));
                    return;
                }

                // Assicurati che il layer slopecoloring esista (usa la funzione utility)
                ObjectId layerId = MyUtils.EnsureLayer(db, tran, "SLOPE-COLORING", 3);

                // Costruisci la lista degli oggetti Face in modo esplicito
                List<Face> faceList = new List<Face>();
                foreach (ObjectId id in faceIds)
                {
                    Face f = tran.GetObject(id, OpenMode.ForRead) as Face;
                    if (f != null)
                        faceList.Add(f);
                }

                foreach (Face face in faceList)
                {
                    // Only the first three vertices are used. On a four-sided face the slope and
                    // centroid ignore the fourth vertex.
                    Point3d v0 = face.GetVertexAt(0), v1 = face.GetVertexAt(1), v2 = face.GetVertexAt(2);
                    Vector3d edge1 = v1 - v0;
                    Vector3d edge2 = v2 - v0;

                    // Calcola la normale alla faccia
                    Vector3d normal = edge1.CrossProduct(edge2).GetNormal();

                    // Calcola la pendenza rispetto all'asse Z (verticale)
                    double slope = (System.Math.Abs(normal.Z) < 1e-6)
                        ? double.PositiveInfinity
                        : System.Math.Sqrt(normal.X * normal.X + normal.Y * normal.Y) / System.Math.Abs(normal.Z) * 100.0;

                    Color color = GetColorForSlope(slope);

                    // The face is coloured before the area check, so degenerate faces still get a
                    // colour but no label.
                    face.UpgradeOpen();
                    face.Color = color;

                    // --- Inserimento testo con debug ---
                    // Calcola il centro della faccia
                    Point3d center = new Point3d(
                        (v0.X + v1.X + v2.X) / 3.0,
                        (v0.Y + v1.Y + v2.Y) / 3.0,
                        (v0.Z + v1.Z + v2.Z) / 3.0);

                    double area = 0.5 * edge1.CrossProduct(v2 - v0).Length;

                    if (area < 1e-6)
                        continue;

                    // Scala testo in base all'area della faccia (radice quadrata dell'area)
                    double textHeight = 0.1 * System.Math.Sqrt(area);

                    // Crea e posiziona il testo su ogni faccia
                    DBText text = new DBText();
                    text.Position = center;
                    text.Height = textHeight;
                    text.TextString = $"{System.Math.Round(slope, 1)}%";
                    text.LayerId = layerId;
                    text.Color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
                    text.HorizontalMode = TextHorizontalMode.TextCenter;
                    text.VerticalMode = TextVerticalMode.TextVerticalMid;
                    // With centred alignment the text is placed by AlignmentPoint, so it is set to
                    // the same centroid as Position.
                    text.AlignmentPoint = center;

                    btr.AppendEntity(text);
                    tran.AddNewlyCreatedDBObject(text, true);
                    // --- Fine inserimento testo ---
                }
                tran.Commit();
            }

            // Report an operation completed message to the user
            ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("Operation completed. To see the colored faces activate the realistic view", IDS_SLC_COMPLETED));
        }

        /// <summary>
        /// Finds the smallest threshold that is at least the slope, then reads the entry keyed 5
        /// below it. This assumes the keys step by 5 and include 0. For example, with keys 0, 5 and
        /// 10, a slope of 7 reads key 5. An empty or missing map falls back to ACI colour 7.
        /// </summary>
        public Color GetColorForSlope(double slope)
        {
            if (slopeColorMap == null || slopeColorMap.Count == 0)
            {
                // Prova a caricare dalla mappa 
                slopeColorMap = SlopeColorHelper.LoadSlopeColorMapFromXml();
                if (slopeColorMap == null || slopeColorMap.Count == 0)
                {
                    return Color.FromColorIndex(ColorMethod.ByAci, 7);
                }
            }

            var soglie = slopeColorMap.Keys.OrderBy(k => k).ToList();

            // An exactly flat face reads key 0 directly. A key lookup that is not present throws.
            if (slope == 0)
                return slopeColorMap[0];

            foreach (var soglia in soglie)
            {
                if (slope <= soglia)
                    return slopeColorMap[soglia - 5];
            }

            // Se la pendenza supera l’ultima soglia
            return slopeColorMap[soglie.Last()];
        }
    }
}
