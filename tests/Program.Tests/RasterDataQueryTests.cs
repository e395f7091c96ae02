/*
 * Exercises the raster data query command and its form. The command is invoked by reflection, and
 * its private static palette and form fields are read back to check that each call toggles
 * visibility and whether editor cursor moves reach the form. The form's QueryAt is checked against
 * two PNG images placed in a new drawing. Each image is built by registering a RasterImageDef in
 * the named objects dictionary and adding a RasterImage that points at it.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanlaZa.Windows;
using RasterDataQuery;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace Program.Tests
{
    public class RasterDataQueryTests
    {
        /// <summary>
        /// Reads a non-public field, static or instance; pass null as owner for a static field.
        /// </summary>
        private static object Field(System.Type type, object owner, string name) =>
            type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(owner);

        private static ObjectId Image(string file, Point3d corner, double size)
        {
            using (Transaction tr = Cad.Db.TransactionManager.StartTransaction())
            {
                var named = (DBDictionary)tr.GetObject(Cad.Db.NamedObjectsDictionaryId, OpenMode.ForWrite);
                // The definition is keyed by its file path and committed before Cad.Add opens its
                // own transaction.
                ObjectId def = named.SetAt(file, new RasterImageDef { SourceFileName = file });
                tr.Commit();
                // The image is square, size drawing units on each side, with its lower left at
                // corner.
                return Cad.Add(new RasterImage { ImageDefId = def, Position = corner, Width = size, Height = size });
            }
        }

        [Fact]
        public void CommandShowsThePaletteThenTogglesItAndThePointMonitor()
        {
            Cad.NewDrawing();
            var command = typeof(RasterDataQuery.RasterDataQuery);

            // The first call shows the palette with the form on a tab.
            command.GetMethod("RasterDataQueryCmd").Invoke(null, null);
            var palette = (PaletteSet)Field(command, null, "_palette");
            var form = (RasterDataQueryForm)Field(command, null, "_form");
            Assert.True(palette.Visible);
            Assert.Equal("Raster Data Query", ((TabPage)form.Parent).Text);
            Assert.True(form.Visible);

            var editor = Application.DocumentManager.MdiActiveDocument.Editor;
            editor.MoveCursor(new Point3d(1, 2, 0));
            Assert.Equal(new Point3d(1, 2, 0), Field(typeof(RasterDataQueryForm), form, "_cursor"));

            // The second call hides the palette, and the cursor stays at (1, 2), so moves no
            // longer reach the form.
            command.GetMethod("RasterDataQueryCmd").Invoke(null, null);
            Assert.False(palette.Visible);
            editor.MoveCursor(new Point3d(3, 4, 0));
            Assert.Equal(new Point3d(1, 2, 0), Field(typeof(RasterDataQueryForm), form, "_cursor"));

            command.GetMethod("RasterDataQueryCmd").Invoke(null, null);
            Assert.True(palette.Visible);
            editor.MoveCursor(new Point3d(5, 6, 0));
            Assert.Equal(new Point3d(5, 6, 0), Field(typeof(RasterDataQueryForm), form, "_cursor"));
            // Command state is static, so the palette is left hidden for later tests.
            palette.Visible = false;
        }

        [Fact]
        public void FormReadsTheImageAndPixelUnderThePoint()
        {
            Cad.NewDrawing();
            string first = Path.Combine(Path.GetTempPath(), "rdq-first.png"), second = Path.Combine(Path.GetTempPath(), "rdq-second.png");
            using (var bitmap = new Bitmap(2, 2))
            {
                bitmap.SetPixel(0, 0, Color.Red);
                bitmap.SetPixel(1, 0, Color.Blue);
                bitmap.SetPixel(0, 1, Color.Lime);
                bitmap.SetPixel(1, 1, Color.Red);
                bitmap.Save(first);
            }
            using (var bitmap = new Bitmap(4, 4))
            {
                bitmap.SetPixel(3, 3, Color.FromArgb(10, 20, 30));
                bitmap.Save(second);
            }
            Image(first, new Point3d(0, 0, 0), 10);
            Image(second, new Point3d(100, 100, 0), 40);

            using (var form = new RasterDataQueryForm())
            {
                form.stopTimer();
                // Rows count down from the top edge: (7, 8) lies in the top right pixel.
                Assert.Equal(new[] { "7", "8", first, "2 x 2", "1, 0", "0, 0, 255" }, form.QueryAt(new Point3d(7, 8, 0)));
                // Each pixel spans 10 / 2 = 5 units: column 2 / 5 = 0, row (10 - 1) / 5 = 1, the
                // lime pixel.
                Assert.Equal(new[] { "2", "1", first, "2 x 2", "0, 1", "0, 255, 0" }, form.QueryAt(new Point3d(2, 1, 0)));
                // Pixels span 40 / 4 = 10 units: column 39 / 10 = 3, row (140 - 101) / 10 = 3.9,
                // truncated to 3.
                Assert.Equal(new[] { "139", "101", second, "4 x 4", "3, 3", "10, 20, 30" }, form.QueryAt(new Point3d(139, 101, 0)));
                // A point on no image keeps its coordinates and leaves every other field empty.
                Assert.Equal(new[] { "50", "50", "", "", "", "" }, form.QueryAt(new Point3d(50, 50, 0)));
                form.stopPointMonitor();
            }
        }
    }
}
