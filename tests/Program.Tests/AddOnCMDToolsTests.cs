/*
 * Drives the AddOnCMDTools commands through Cad.Run with scripted command-line answers, then
 * checks the entities, layers, groups and files the commands leave in the drawing. xUnit builds a
 * new instance for each test, so the constructor gives every test a fresh drawing and no saved
 * slope colour map. Dispose deletes the map again, because a map written by one test would change
 * the colours the next run picks. The helpers build 3D faces, slope edges and a corner polyline
 * whose coordinates the worked numbers in the assertions depend on. Points are compared through
 * their ToString text, so values match at the precision that formatting keeps.
 */
using System;
using System.IO;
using System.Linq;
using AddOnCMDTools.Commands;
using ClosedXML.Excel;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;

namespace Program.Tests
{
    public class AddOnCMDToolsTests : IDisposable
    {
        /// <summary>
        /// The map file the slope commands read. SavedColourMapColoursTheNextRun writes two classes
        /// into it, and if the file were kept, any later test would get those colours instead of
        /// the default map.
        /// </summary>
        private static readonly string ColorMapXml = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AddOnCMDTools", "SlopeColorMap.xml");

        public AddOnCMDToolsTests()
        {
            File.Delete(ColorMapXml);
            Cad.NewDrawing();
        }

        public void Dispose() => File.Delete(ColorMapXml);

        private static Point3d P(double x, double y, double z = 0) => new Point3d(x, y, z);

        /// <summary>
        /// Builds a triangle whose third and fourth corners coincide, rising by rise over the
        /// 100-unit run from the X axis to Y = 100, so its slope in percent equals rise: Face(7) is
        /// a 7 % face.
        /// </summary>
        private static ObjectId Face(double rise) => Cad.Add(new Face(P(0, 0), P(100, 0), P(0, 100, rise), P(0, 100, rise)));

        [Fact]
        public void SlopeColoringColoursByClassAndLabelsEachFace()
        {
            ObjectId flat = Face(0), middle = Face(7), steep = Face(500);
            // ALL also picks up this line, but it is not a face, so it gets no colour and no
            // label; the three labels asserted below prove it was skipped.
            Cad.Add(new Line(P(0, 0), P(1, 1)));

            string output = Cad.Run(AddOnCommands.SlopeColoring, "ALL");

            Assert.Contains("Operation completed", output);
            // Default map: 0 -> 3, 5 -> 2, ..., 25 -> 6. Flat reads key 0, 7 % the class from 5,
            // 500 % lies above the last class and takes its colour.
            Assert.Equal(3, Cad.Get<Face>(flat).Color.ColorIndex);
            Assert.Equal(2, Cad.Get<Face>(middle).Color.ColorIndex);
            Assert.Equal(6, Cad.Get<Face>(steep).Color.ColorIndex);
            var labels = Cad.All<DBText>();
            Assert.Equal(new[] { "0%", "7%", "500%" }, labels.Select(t => t.TextString));
            Assert.All(labels, t => Assert.Equal("SLOPE-COLORING", t.Layer));
            // The label of the 7 % face stands at the centroid of its three distinct corners: (0 +
            // 100 + 0) / 3 = 33.33 in X and Y, and (0 + 0 + 7) / 3 = 2.33 in Z. Both sides go
            // through ToString, so they agree at four decimals.
            Assert.Equal(P(100 / 3.0, 100 / 3.0, 7 / 3.0).ToString(), labels[1].Position.ToString());
        }

        [Fact]
        public void SavedColourMapColoursTheNextRun()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ColorMapXml));
            // There are only two classes here, so 7 % falls in the class from 5 and gets colour
            // 150, not the default map's 2.
            File.WriteAllText(ColorMapXml, "<SlopeColorMap><Class Slope=\"0\" Aci=\"140\" /><Class Slope=\"5\" Aci=\"150\" /></SlopeColorMap>");
            ObjectId face = Face(7);
            // With the face preselected, the command is run with no answers at all.
            Cad.Select(face);

            Cad.Run(AddOnCommands.SlopeColoring);

            Assert.Equal(150, Cad.Get<Face>(face).Color.ColorIndex);

            // The slope arrows take their colours from the same saved map.
            Cad.Select(face);
            Cad.Run(AddOnCommands.SlopeVector);
            BlockReference arrow = Cad.All<BlockReference>().First();
            // Every entity inside the arrow's block definition must carry colour 150, the colour
            // of the saved 5 % class.
            Assert.All(Cad.Get<BlockTableRecord>(arrow.BlockTableRecord).Select(id => (Entity)Cad.Db.Find(id.Handle)),
                e => Assert.Equal(150, e.Color.ColorIndex));
        }

        [Fact]
        public void EmptyOrRefusedSelectionChangesNothing()
        {
            ObjectId line = Cad.Add(new Line(P(0, 0), P(1, 1)));
            // The line's id answers the selection prompt and the filter leaves 0 found; *CANCEL*
            // then answers the prompt that follows.
            Assert.Contains("0 found", Cad.Run(AddOnCommands.SlopeColoring, line.ToString(), "*CANCEL*"));

            Cad.Select(line);
            Assert.Contains("No 3dFace found", Cad.Run(AddOnCommands.SlopeVector));
            Cad.Select(line);
            Assert.Contains("No text found.", Cad.Run(AddOnCommands.TextToExcel));

            // Only the original line remains and no SLOPE-VECTOR layer was made, so the refused
            // runs added nothing to the drawing.
            Assert.Single(Cad.All<Entity>());
            using (Transaction tr = Cad.Db.TransactionManager.StartTransaction())
                Assert.False(((LayerTable)tr.GetObject(Cad.Db.LayerTableId, OpenMode.ForRead)).Has("SLOPE-VECTOR"));
        }

        [Fact]
        public void SlopeVectorDrawsLabelledArrowsOnTheGridStep()
        {
            // Two triangles cover the square from (0,0) to (10,10), both rising 1 toward Y = 10,
            // so every point has a slope of 10 %.
            Cad.Add(new Face(P(0, 0), P(10, 0), P(0, 10, 1), P(0, 10, 1)));
            Cad.Add(new Face(P(10, 0), P(10, 10, 1), P(0, 10, 1), P(0, 10, 1)));

            // The step of 20 is refused with "Value not valid" and the step of 10 is taken; ALL
            // then selects both faces. A step of 10 % of the 14.14 diagonal is 1.414, and 7 steps
            // span 9.9, giving 8 nodes on each side.
            string output = Cad.Run(AddOnCommands.SlopeVector, "Step", "20", "Step", "10", "ALL");

            Assert.Contains("Value not valid", output);
            // Step 10 % of the 14.14 diagonal: 8 x 8 nodes over the square.
            var arrows = Cad.All<BlockReference>();
            Assert.Equal(64, arrows.Count);
            Assert.All(arrows, a => Assert.Equal("SLOPE-VECTOR", a.Layer));
            var block = Cad.Get<BlockTableRecord>(arrows[0].BlockTableRecord).Select(id => Cad.Db.Find(id.Handle)).ToList();
            Assert.Equal(3, block.OfType<Line>().Count());
            DBText label = block.OfType<DBText>().Single();
            Assert.Equal("10%", label.TextString);
            // In the DBText stub, Position reads back the alignment point only when the text is
            // not left/baseline justified, so the label is justified otherwise; the next line
            // checks that the point was actually set.
            Assert.Equal(label.Position.ToString(), label.AlignmentPoint.ToString());
            Assert.NotEqual(Point3d.Origin.ToString(), label.Position.ToString());

            // The kept instance remembers the step for the next run.
            Cad.Select(Cad.All<Face>().Select(f => f.ObjectId).ToArray());
            Cad.Run(AddOnCommands.SlopeVector);
            // The second run gets no step answer and still draws 64 more arrows, 128 in all, so
            // the step of 10 was kept from the first run.
            Assert.Equal(128, Cad.All<BlockReference>().Count);
        }

        /// <summary>The upper edge, a polyline at elevation 10, and 4 to the side the lower, a 3D polyline at 0; both along X.</summary>
        private static (ObjectId top, ObjectId bottom) SlopeEdges(double length)
        {
            // A 2D polyline takes its Z from Elevation, so this edge lies at Z = 10.
            var top = new Polyline { Elevation = 10 };
            top.AddVertexAt(0, new Point2d(0, 0), 0, 0, 0);
            top.AddVertexAt(1, new Point2d(length, 0), 0, 0, 0);
            // The lower edge runs 4 units to the side at Z = 0 and is open (false).
            return (Cad.Add(top), Cad.Add(new Polyline3d(new[] { P(0, -4), P(length, -4) }, false)));
        }

        [Fact]
        public void Slope3DTicksFromUpperToLowerEdgeAndNoErasesThem()
        {
            (ObjectId topId, ObjectId bottomId) = SlopeEdges(25);
            ObjectId line = Cad.Add(new Line(P(0, 0), P(1, 1)));

            // Picked bottom first: the higher curve still becomes the top.
            string output = Cad.Run(AddOnCommands.Slope3D, line.ToString(), bottomId.ToString(), topId.ToString(), "10", "Yes");

            Assert.Contains("Entities must be Polilines", output);
            var ticks = Cad.All<Line>().Where(l => l.Layer == "SlopeLines").ToList();
            // Length 25, step 10: full ticks at 0, 10, 20 and half ticks at 5, 15.
            Assert.Equal(new[] { "(0,0,10) (0,-4,0)", "(10,0,10) (10,-4,0)", "(20,0,10) (20,-4,0)", "(5,0,10) (5,-2,5)", "(15,0,10) (15,-2,5)" },
                ticks.Select(t => t.ToString()));
            using (Transaction tr = Cad.Db.TransactionManager.StartTransaction())
            {
                var groups = (DBDictionary)tr.GetObject(Cad.Db.GroupDictionaryId, OpenMode.ForRead);
                // All five ticks of the run are members of the SLOPE3D_GROUP group.
                Assert.Equal(5, ((Group)tr.GetObject(groups.GetAt("SLOPE3D_GROUP"), OpenMode.ForRead)).GetAllEntityIds().Length);
                var layers = (LayerTable)tr.GetObject(Cad.Db.LayerTableId, OpenMode.ForRead);
                Assert.Equal(114, ((LayerTableRecord)tr.GetObject(layers["SlopeLines"], OpenMode.ForRead)).Color.ColorIndex);
            }

            Cad.Select(topId, bottomId);
            Assert.Contains("cancelled", Cad.Run(AddOnCommands.Slope3D, "No"));
            // After the No answer, the layer again holds exactly the five ticks of the first run.
            Assert.Equal(5, Cad.All<Line>().Count(l => l.Layer == "SlopeLines"));
        }

        [Fact]
        public void Slope3DOffersAStepBelowOneUnitForAShortCurve()
        {
            (ObjectId topId, ObjectId bottomId) = SlopeEdges(10);

            // The default step is accepted with Enter: 5 % of 10 is 0.5, not a step of 0 that
            // never ends.
            string output = null;
            // The command runs on a task and the test waits for it for at most 30 seconds, so a
            // step of 0 that never ends fails the test instead of hanging it.
            Assert.True(System.Threading.Tasks.Task.Run(() => output = Cad.Run(AddOnCommands.Slope3D, topId.ToString(), bottomId.ToString(), "", "Yes"))
                .Wait(TimeSpan.FromSeconds(30)));
            // The prompt shows the default step, 5 % of the length 10.
            Assert.Contains("<0.5>", output);
            // A step of 0.5 over a length of 10 gives full ticks at 0, 0.5, …, 9.5 (20 of them)
            // and half ticks at 0.25, …, 9.75 (20 more), 40 in all.
            Assert.Equal(40, Cad.All<Line>().Count(l => l.Layer == "SlopeLines"));
        }

        [Fact]
        public void Slope3DRefusesAClosedSpline()
        {
            ObjectId closed = Cad.Add(new Spline(new[] { P(0, 0), P(5, 5), P(10, 0) }, true));
            string output = Cad.Run(AddOnCommands.Slope3D, closed.ToString(), "*CANCEL*");
            Assert.Contains("Splines must not be closed.", output);
            // The refused spline is the only entity in the drawing, so nothing was drawn.
            Assert.Single(Cad.All<Entity>());
        }

        /// <summary>
        /// Builds a polyline from (0,0) to (10,0) and then up to (10,10): one segment along X, then
        /// one along Y at X = 10.
        /// </summary>
        private static ObjectId Corner()
        {
            var pline = new Polyline();
            pline.AddVertexAt(0, new Point2d(0, 0), 0, 0, 0);
            pline.AddVertexAt(1, new Point2d(10, 0), 0, 0, 0);
            pline.AddVertexAt(2, new Point2d(10, 10), 0, 0, 0);
            return Cad.Add(pline);
        }

        [Theory]
        [InlineData("Start", "Top", AttachmentPoint.TopLeft, 0)]
        [InlineData("Start", "Middle", AttachmentPoint.MiddleLeft, 0)]
        [InlineData("Start", "Bottom", AttachmentPoint.BottomLeft, 0)]
        [InlineData("Center", "Top", AttachmentPoint.TopCenter, 5)]
        [InlineData("", "", AttachmentPoint.MiddleCenter, 5)]
        [InlineData("Center", "Bottom", AttachmentPoint.BottomCenter, 5)]
        [InlineData("End", "Top", AttachmentPoint.TopRight, 10)]
        [InlineData("End", "Middle", AttachmentPoint.MiddleRight, 10)]
        [InlineData("End", "Bottom", AttachmentPoint.BottomRight, 10)]
        public void TextOrientationPlacesTextOnThePickedSegment(string position, string vertical, AttachmentPoint justify, double y)
        {
            ObjectId pline = Corner();
            ObjectId text = Cad.Add(new DBText { TextString = "T", Position = P(3, 3) });

            // The pick at 9,4 lies 1 unit from the vertical segment and 4 units from the first
            // one, so the text goes onto the vertical segment, with rotation π/2. Start, Center
            // and End place it at Y = 0, 5 and 10; empty answers take the defaults Center and
            // Middle.
            Cad.Run(AddOnCommands.TextOrientation, text.ToString(), pline + " 9,4", position, vertical);

            DBText placed = Cad.Get<DBText>(text);
            Assert.Equal(justify, placed.Justify);
            Assert.Equal(P(10, y).ToString(), placed.Position.ToString());
            Assert.Equal(Math.PI / 2, placed.Rotation, 6);
        }

        [Fact]
        public void TextOrientationTakesThePickInTheCurrentUcs()
        {
            ObjectId pline = Corner();
            ObjectId text = Cad.Add(new DBText { TextString = "T", Position = P(3, 3) });
            // UCS 22,11 is WCS 2,1, next to the first segment.
            LanlaZa.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem =
                Matrix3d.Displacement(new Vector3d(-20, -10, 0));

            // Empty answers take Center and Middle. The first segment's centre is (5,0), and its
            // direction along X gives rotation 0.
            Cad.Run(AddOnCommands.TextOrientation, text.ToString(), pline + " 22,11", "", "");

            DBText placed = Cad.Get<DBText>(text);
            Assert.Equal(P(5, 0).ToString(), placed.Position.ToString());
            Assert.Equal(0, placed.Rotation, 6);
        }

        [Fact]
        public void TextOrientationMovesMTextToTheNearestSegmentAndRefusesALine()
        {
            ObjectId pline = Corner();
            ObjectId mtext = Cad.Add(new MText { Contents = "M" });
            ObjectId line = Cad.Add(new Line(P(0, 0), P(1, 1)));

            // The line is refused first. "Left" is not a keyword, so it draws "Invalid option
            // keyword."; Start and Bottom then put the MText at the start of the first segment,
            // which is the nearest one to the pick at 2,1.
            string output = Cad.Run(AddOnCommands.TextOrientation, line.ToString(), mtext.ToString(), pline + " 2,1", "Left", "Start", "Bottom");

            Assert.Contains("The Object selected must be a Text or a MText.", output);
            Assert.Contains("Invalid option keyword.", output);
            MText placed = Cad.Get<MText>(mtext);
            Assert.Equal(AttachmentPoint.BottomLeft, placed.Attachment);
            Assert.Equal(P(0, 0).ToString(), placed.Location.ToString());
            Assert.Equal(0, placed.Rotation, 6);
        }

        [Fact]
        public void TextToExcelWritesOneRowPerText()
        {
            // A unique file name in the temp folder keeps runs of this test from writing to the
            // same workbook.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            ObjectId text = Cad.Add(new DBText { TextString = "Hello", Position = P(1, 2, 3) });
            ObjectId mtext = Cad.Add(new MText { Contents = "World", Location = P(4, 5) });
            // The corner polyline is selected too but holds no text. It gets no row, so the sheet
            // has a header and two rows.
            Cad.Select(Corner(), text, mtext);

            string output = Cad.Run(AddOnCommands.TextToExcel, file);

            Assert.Contains("Excel file saved to: ", output);
            using (var workbook = new XLWorkbook(file))
            {
                var ws = workbook.Worksheet("TextInfo");
                Assert.Equal(3, ws.LastRowUsed().RowNumber());
                Assert.Equal(new object[] { 1.0, "0", "TEXT", "Hello", 1.0, 2.0, 3.0 }, Enumerable.Range(1, 7).Select(c => Value(ws.Cell(2, c))));
                Assert.Equal(new object[] { 2.0, "0", "MTEXT", "World", 4.0, 5.0, 0.0 }, Enumerable.Range(1, 7).Select(c => Value(ws.Cell(3, c))));
            }
            File.Delete(file);
        }

        /// <summary>
        /// Numbers come back as double and everything else as text, so each row compares with a
        /// plain object array.
        /// </summary>
        private static object Value(IXLCell cell) => cell.Value.IsNumber ? (object)cell.Value.GetNumber() : cell.Value.GetText();
    }
}
