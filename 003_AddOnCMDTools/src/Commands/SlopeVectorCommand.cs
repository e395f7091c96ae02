/*
 * Draws a grid of slope arrows over a terrain made of 3D faces. SlopeArray gets the faces from the
 * pre-selection or a filtered prompt, whose Colors and Step keywords edit the saved colour map and
 * the grid step, then samples the faces' XY extents on a square grid. At each sample
 * GetProjectedPointOnSurface finds the height and GetSlopeVector the downhill gradient of the
 * first face whose XY triangle holds the point, and DrawArrowWithTextAsBlock inserts an arrow
 * block sized and coloured by the slope percentage. Faces are treated as triangles of their first
 * three vertices throughout. The layer id and colour map kept in fields must be set by SlopeArray
 * before any arrow is drawn.
 */
using System;
using System.Collections.Generic;
using LanlaZa.ApplicationServices;
using LanlaZa.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Colors;
using AddOnCMDTools.UI;   // qui serve il namespace UI per SlopeColorOptions
using System.Linq;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace AddOnCMDTools.Commands
{
    class SlopeVectorCommand
    {
        /// <summary>
        /// Grid step as a percentage of the extents' diagonal; the Step keyword changes it only
        /// within 1 to 10, and the value stays on this instance for later runs.
        /// </summary>
        private double percentualePasso = 5;
        /// <summary>
        /// Maps slope thresholds to colours; cleared by the Colors keyword, refilled in SlopeArray
        /// after selection and, if still empty, loaded from XML by GetColorForSlope.
        /// </summary>
        private Dictionary<int, Color> slopeColorMap = new Dictionary<int, Color>();
        /// <summary>
        /// Set by EnsureLayer in SlopeArray before any arrow is drawn; every arrow line, text and
        /// block reference is put on this layer.
        /// </summary>
        private ObjectId SlopeLayerId;

        public SlopeVectorCommand()
        {
        }





        public void SlopeArray()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            List<ObjectId> faceIds = new List<ObjectId>();

            Int32 IDS_SLC_SELECT = 58357; // Select a terrain 3DFace or
            Int32 IDS_SLC_OPTION = 58358; // Colors
            Int32 IDS_SLC_NO_FACE = 58359; // No terrain selected
            Int32 IDS_SLC_NO_FACE_ON_LAYER = 58361; // No 3dFace found on the same layer
            Int32 IDS_SLV_STEP = 58364; // Step
            Int32 IDS_SLV_REQ_STEP = 58365; // Specify a percentage value between 1 and 10 for the grid step:
            Int32 IDS_SLV_WRONG_STEP = 58366; // Value not valid, insert a value between 1 and 10.
            Int32 IDS_SLOPE_VECTOR_LAYER_NAME = 58399; // SLOPE-VECTOR

            TypedValue[] filterValue = new TypedValue[] {
                new TypedValue((int)DxfCode.Start, "3DFACE")
            };

            // A pre-selection skips the prompt and its 3DFACE filter, which is why the entities
            // are filtered by type again after selection.
            PromptSelectionResult selResult = ed.SelectImplied();
            if (selResult.Status != PromptStatus.OK)
            {
                PromptSelectionOptions selOptions = new PromptSelectionOptions();
                selOptions.MessageForAdding = "\n" + LoadResourcesHelper.GetDllString("Select a terrain 3DFace or", IDS_SLC_SELECT) + " [" + LoadResourcesHelper.GetDllString("Colors", IDS_SLC_OPTION) + "/" + LoadResourcesHelper.GetDllString("Step", IDS_SLV_STEP) + "]";
                selOptions.Keywords.Add(LoadResourcesHelper.GetDllString("Colors", IDS_SLC_OPTION));
                selOptions.Keywords.Add(LoadResourcesHelper.GetDllString("Step", IDS_SLV_STEP));

                // Keywords are handled here while the selection prompt stays open, so the user can
                // change colours or step and then go on picking faces.
                selOptions.KeywordInput += (s, e) =>
                {
                    if (e.Input == LoadResourcesHelper.GetDllString("Colors", IDS_SLC_OPTION))
                    {
                        ShowSlopeColorOptionsDialog();
                        // Forza reload dal file XML cancellando la cache
                        slopeColorMap.Clear();
                    }

                    // Enter keeps the current step through UseDefaultValue, and zero or negative
                    // values are rejected by the prompt itself.
                    if (e.Input == LoadResourcesHelper.GetDllString("Step", IDS_SLV_STEP))
                    {
                        PromptDoubleOptions stepOption = new PromptDoubleOptions("\n" + LoadResourcesHelper.GetDllString("Specify a percentage value between 1 and 10 for the grid step:", IDS_SLV_REQ_STEP))
                        {
                            DefaultValue = percentualePasso,
                            AllowNone = true,
                            AllowZero = false,
                            AllowNegative = false,
                            UseDefaultValue = true
                        };

                        PromptDoubleResult stepResult = ed.GetDouble(stepOption);
                        if (stepResult.Status == PromptStatus.OK)
                        {
                            // A value outside 1 to 10 only prints the warning and leaves the
                            // previous step in place.
                            if (stepResult.Value >= 1 && stepResult.Value <= 10)
                                percentualePasso = stepResult.Value;
                            else
                                ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("Value not valid, insert a value between 1 and 10.", IDS_SLV_WRONG_STEP));
                        }
                    }
                };

                // Statuses other than OK and Cancel, such as an empty Enter, bring the prompt
                // back, so the loop ends only with a selection or with Esc.
                while (true)
                {
                    selResult = ed.GetSelection(selOptions, new SelectionFilter(filterValue));

                    if (selResult.Status == PromptStatus.OK)
                        break; // selezione ok, esci dal ciclo

                    if (selResult.Status == PromptStatus.Cancel)
                        return; // annullato, esci completamente
                }
            }

            // Keeps only Face entities, which matters for a pre-selection; this transaction only
            // reads, so it is not committed.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (SelectedObject sel in selResult.Value)
                {
                    Entity ent = tr.GetObject(sel.ObjectId, OpenMode.ForRead) as Entity;
                    if (ent is Face)
                        faceIds.Add(sel.ObjectId);
                }
            }
            // Runs after every selection, so whatever the Colors keyword cleared is reloaded here:
            // the saved map when there is one, else the default.
            slopeColorMap = SlopeColorHelper.GetDefaultSlopeColorMap();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // apri la tabella dei blocchi in scrittura
                BlockTableRecord ms = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);

                // Returning here leaves the transaction uncommitted, so nothing is drawn when no
                // face was found.
                if (faceIds.Count == 0)
                {
                    ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("No 3dFace found on the same layer", IDS_SLC_NO_FACE_ON_LAYER));
                    return;
                }
                // Must run before any DrawArrowWithTextAsBlock call, since every arrow entity
                // takes SlopeLayerId.
                SlopeLayerId = MyUtils.EnsureLayer(db, tr, LoadResourcesHelper.GetDllString("SLOPE-VECTOR", IDS_SLOPE_VECTOR_LAYER_NAME), 3);

                // raccogli tutte le facce una volta
                List<Face> faces = new List<Face>();
                foreach (ObjectId id in faceIds)
                {
                    Face face = tr.GetObject(id, OpenMode.ForRead) as Face;
                    if (face != null) faces.Add(face);
                }

                // Calcola bounding box
                Extents3d extFaces = GetBounds(faces);

                // diagonale del rettangolo
                double diag = Math.Sqrt(
                    Math.Pow(extFaces.MaxPoint.X - extFaces.MinPoint.X, 2) +
                    Math.Pow(extFaces.MaxPoint.Y - extFaces.MinPoint.Y, 2)
                );

                // base del triangolo = 1% della diagonale
                double baseSize = diag * 0.01;


                // Example: extents of 200 by 150 give a diagonal of 250, an arrow base of 2.5 and,
                // at the default 5%, a step of 12.5, so x takes 17 values and y 13.
                double stepX, stepY;
                stepX = stepY = diag * percentualePasso / 100.0;


                // loop sulla griglia
                for (double x = extFaces.MinPoint.X; x <= extFaces.MaxPoint.X; x += stepX)
                {
                    for (double y = extFaces.MinPoint.Y; y <= extFaces.MaxPoint.Y; y += stepY)
                    {
                        // trova Z della terrain proiettando verticalmente
                        Point3d? ptSurface = GetProjectedPointOnSurface(new Point2d(x, y), faces, tr);
                        // Samples that fall outside every face's XY triangle get no arrow.
                        if (ptSurface != null)
                        {
                            // calcola la normale
                            Vector3d? slope = GetSlopeVector(ptSurface.Value, faces, tr);
                            // Null here means the face under the point is near vertical.
                            if (slope != null)
                            {
                                // normalizza
                                Vector3d n = slope.Value.GetNormal();
                                // calcola slope percentuale con controllo Z piccolo
                                double slopePercent = Math.Abs(n.Z) < 1e-6 ? double.PositiveInfinity : Math.Sqrt(n.X * n.X + n.Y * n.Y) / Math.Abs(n.Z) * 100;

                                // With the vector (dx, dy, -1) the percentage equals the length of
                                // (dx, dy) times 100; a face rising 0.1 per unit in X gives 10%.
                                DrawArrowWithTextAsBlock(tr, db, ms, ptSurface.Value, slope.Value, slopePercent, baseSize);
                            }

                        }
                    }
                }
                // The layer, text style, block definitions and references are all written only on
                // this commit.
                tr.Commit(); // qui viene inserito effettivamente tutto
            }
        }


        /// <summary>
        /// Builds a new block definition per arrow, with the shaft, two wings and the percentage
        /// text around its own origin, and inserts one reference at the sample's XY with Z 0 into
        /// btr; globalScale is the 1% of the diagonal from SlopeArray.
        /// </summary>
        private void DrawArrowWithTextAsBlock(Transaction tr, Database db, BlockTableRecord btr, Point3d basePoint, Vector3d direction, double slopePercent, double globalScale)
        {
            // Parametri dimensionali
            double minLength = globalScale * 1.0;
            double maxLength = globalScale * 5.0;
            double textRatio = 0.25;

            double adjustedPerc = Math.Max(0, Math.Min(slopePercent, 100));
            // Length grows linearly from globalScale to five times it as the slope, clamped to
            // 0..100, rises; globalScale 2.5 and 40% give 2.5 + 0.4 × 10 = 6.5 and text height
            // 1.625, and an infinite slope gets the maximum length.
            double prominence = minLength + (adjustedPerc / 100) * (maxLength - minLength);
            double textHeight = prominence * textRatio;

            // Z is dropped so the arrow lies flat and points along the horizontal downhill
            // direction.
            Vector3d normDir = new Vector3d(direction.X, direction.Y, 0).GetNormal();

            // Stile testo dedicato
            TextStyleTable textStyleTable = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForRead);
            ObjectId arrowTextStyleId;
            // The text style is created once per drawing and reused by every later arrow.
            if (!textStyleTable.Has("SlopeArrows"))
            {
                textStyleTable.UpgradeOpen();
                TextStyleTableRecord arrowTextStyle = new TextStyleTableRecord
                {
                    Name = "SlopeArrows",
                    FileName = "txt.shx",
                    TextSize = 0.0
                };
                arrowTextStyleId = textStyleTable.Add(arrowTextStyle);
                tr.AddNewlyCreatedDBObject(arrowTextStyle, true);
            }
            else
                arrowTextStyleId = textStyleTable["SlopeArrows"];

            // Crea nuovo BlockTableRecord dedicato
            string blockName = "SlopeArrow_" + Guid.NewGuid().ToString().Substring(0, 8);
            // The name is "SlopeArrow_" plus the first 8 characters of a new GUID, so each arrow
            // gets a block definition of its own.
            BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
            
            BlockTableRecord arrowBtr = new BlockTableRecord()
            {
                Name = blockName
            };

            bt.UpgradeOpen();
            ObjectId arrowBtrId = bt.Add(arrowBtr);
            tr.AddNewlyCreatedDBObject(arrowBtr, true);

            Line lineMain = new Line(Point3d.Origin, Point3d.Origin + normDir * prominence)
            {
                Color = GetColorForSlope(slopePercent),
                LayerId = SlopeLayerId
            };
            arrowBtr.AppendEntity(lineMain);
            tr.AddNewlyCreatedDBObject(lineMain, true);

            // The wings start at the tip, turned 135° either way about Z from the shaft and 20% of
            // its length, forming the arrowhead.
            Vector3d wing1 = normDir.RotateBy(Math.PI * 3 / 4, Vector3d.ZAxis).GetNormal() * (prominence * 0.2);
            Line lineWing1 = new Line(Point3d.Origin + normDir * prominence, Point3d.Origin + normDir * prominence + wing1);

            Vector3d wing2 = normDir.RotateBy(-Math.PI * 3 / 4, Vector3d.ZAxis).GetNormal() * (prominence * 0.2);
            Line lineWing2 = new Line(Point3d.Origin + normDir * prominence, Point3d.Origin + normDir * prominence + wing2);
            lineWing1.Color = lineMain.Color;
            lineWing2.Color = lineMain.Color;
            lineWing1.LayerId = SlopeLayerId;
            lineWing2.LayerId = SlopeLayerId;
            arrowBtr.AppendEntity(lineWing1);
            tr.AddNewlyCreatedDBObject(lineWing1, true);
            arrowBtr.AppendEntity(lineWing2);
            tr.AddNewlyCreatedDBObject(lineWing2, true);

            // The text shows the slope rounded to one decimal, starts at 80% of the shaft and is
            // rotated to the arrow's direction.
            DBText txt = new DBText
            {
                TextString = $"{Math.Round(slopePercent, 1)}%",
                Height = textHeight,
                Position = new Point3d(normDir.X * (prominence * 0.8), normDir.Y * (prominence * 0.8), 0),
                // Left/bottom justified text is placed by AlignmentPoint, so it gets the same point.
                AlignmentPoint = new Point3d(normDir.X * (prominence * 0.8), normDir.Y * (prominence * 0.8), 0),
                HorizontalMode = TextHorizontalMode.TextLeft,
                VerticalMode = TextVerticalMode.TextBottom,
                Rotation = Math.Atan2(normDir.Y, normDir.X),
                Color = lineMain.Color,
                LayerId = SlopeLayerId,
                TextStyleId = arrowTextStyleId
            };
            arrowBtr.AppendEntity(txt);
            tr.AddNewlyCreatedDBObject(txt, true);


            // The surface height is not kept: every reference is inserted at Z 0.
            BlockReference blockRef = new BlockReference(new Point3d(basePoint.X, basePoint.Y, 0), arrowBtrId);
            blockRef.LayerId = SlopeLayerId;
            btr.AppendEntity(blockRef);
            tr.AddNewlyCreatedDBObject(blockRef, true);
        }


        /// <summary>
        /// Collects only vertices 0 to 2 of each face, the same triangle used by the projection and
        /// slope methods.
        /// </summary>
        Extents3d GetBounds(List<Face> faces)
        {
            Extents3d ext = new Extents3d();
            foreach (var f in faces)
            {
                ext.AddPoint(f.GetVertexAt(0));
                ext.AddPoint(f.GetVertexAt(1));
                ext.AddPoint(f.GetVertexAt(2));
            }
            return ext;
        }

    /// <summary>
    /// Returns the point on the plane of the first face, in list order, whose XY triangle contains
    /// xy, or null; the plane A·x + B·y + C·z + D = 0 from the cross product is solved for z, so
    /// face (0,0,0), (1,0,0.1), (0,1,0) gives normal (-0.1, 0, 1), D 0 and z 0.05 at (0.5, 0.2).
    /// </summary>
    Point3d? GetProjectedPointOnSurface(Point2d xy, List<Face> faces, Transaction tr)
    {
        foreach (var f in faces)
        {
            Point3d p1 = f.GetVertexAt(0);
            Point3d p2 = f.GetVertexAt(1);
            Point3d p3 = f.GetVertexAt(2);

            if (IsPointInTriangle2D(xy, new Point2d(p1.X, p1.Y), new Point2d(p2.X, p2.Y), new Point2d(p3.X, p3.Y)))
            {
                // calcola il piano del triangolo
                Vector3d v1 = p2 - p1;
                Vector3d v2 = p3 - p1;
                Vector3d normal = v1.CrossProduct(v2);
                double A = normal.X;
                double B = normal.Y;
                double C = normal.Z;
                double D = -(A * p1.X + B * p1.Y + C * p1.Z);

                // calcolo Z sul piano per xy
                double z = -(A * xy.X + B * xy.Y + D) / C;

                return new Point3d(xy.X, xy.Y, z);
            }
        }
        return null;
    }

        
        /// <summary>
        /// Uses the same first-containing-face lookup and returns (nx/nz, ny/nz, -1); dividing by
        /// nz makes the result the same for either vertex order, so the face above gives (-0.1, 0,
        /// -1), pointing toward -X, its downhill side.
        /// </summary>
        Vector3d? GetSlopeVector(Point3d pt, List<Face> faces, Transaction tr)
        {
            foreach (var f in faces)
            {
                Point3d p1 = f.GetVertexAt(0);
                Point3d p2 = f.GetVertexAt(1);
                Point3d p3 = f.GetVertexAt(2);

                if (IsPointInTriangle2D(new Point2d(pt.X, pt.Y),
                    new Point2d(p1.X, p1.Y), new Point2d(p2.X, p2.Y), new Point2d(p3.X, p3.Y)))
                {
                    Vector3d v1 = p2 - p1;
                    Vector3d v2 = p3 - p1;
                    Vector3d normal = v1.CrossProduct(v2);
                    Vector3d normUnit = normal.GetNormal();
                    // A near-vertical face yields null, and the caller then skips that sample.
                    if (Math.Abs(normUnit.Z) < 1e-6)
                        return null; // Z troppo piccola, evita divisione per zero
                    double dx = normUnit.X / normUnit.Z;
                    double dy = normUnit.Y / normUnit.Z;

                    return new Vector3d(dx, dy, -1);
                }
            }
            return null;
        }
        
        /// <summary>
        /// The point is inside when the three sub-triangle areas add up to the whole within 0.0001
        /// in absolute units, so points on an edge count as inside and a point on a shared edge
        /// goes to the first face listed.
        /// </summary>
        private bool IsPointInTriangle2D(Point2d pt, Point2d a, Point2d b, Point2d c)
        {
            double area = TriangleArea(a, b, c);
            double areaPAB = TriangleArea(pt, a, b);
            double areaPBC = TriangleArea(pt, b, c);
            double areaPCA = TriangleArea(pt, c, a);
            return Math.Abs(areaPAB + areaPBC + areaPCA - area) < 0.0001;
        }
        private double TriangleArea(Point2d a, Point2d b, Point2d c)
        {
            return Math.Abs((a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y)) / 2.0);
        }

        private static void ShowSlopeColorOptionsDialog()
        {
            // The dialog is seeded with the current map (the saved one, else the default), and is
            // saved only when the user confirms.
            SlopeColorOptions dialog = new SlopeColorOptions(SlopeColorHelper.GetDefaultSlopeColorMap());
            dialog.ShowDialog();

            if (dialog.DialogResult == true)
            {
                // The saved map is read back by GetDefaultSlopeColorMap in SlopeArray, after the
                // selection prompt ends.
                SlopeColorHelper.SaveSlopeColorMapToXml(dialog.SlopeColorMap);
            }
        }

        /// <summary>
        /// An empty map is loaded from XML, and if that is empty too every arrow gets ACI colour 7.
        /// </summary>
        private Color GetColorForSlope(double slope)
        {
            if (slopeColorMap == null || slopeColorMap.Count == 0)
            {
                slopeColorMap = SlopeColorHelper.LoadSlopeColorMapFromXml();
                if (slopeColorMap == null || slopeColorMap.Count == 0)
                {
                    return Color.FromColorIndex(ColorMethod.ByAci, 7); // fallback
                }
            }

            List<int> thresholds = slopeColorMap.Keys.OrderBy(k => k).ToList();

            // A slope of exactly 0 takes the colour stored under key 0.
            if (slope == 0) return slopeColorMap[0];

            // Thresholds are scanned in ascending order; with keys 0, 5 and 10, a slope of 7 stops
            // at 10 and takes key 5's colour, a slope of 3 stops at 5 and takes key 0's.
            foreach (int threshold in thresholds)
            {
                if (slope <= threshold)
                    return slopeColorMap[threshold - 5];
                // viene sottratto 5 perchè la settimana chiave fa riferimento
                // al valore massimo di pendenza successivo di quella precedente.
            }

            // Slopes above the largest key, including an infinite slope, take the largest key's
            // colour.
            return slopeColorMap[thresholds.Last()];
        }
    }
}
