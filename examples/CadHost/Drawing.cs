// The example host's own commands: they make the drawing the plug-ins' jobs work on and list it.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using LanlaZa.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace CadHost
{
    /// <summary>
    /// Each call takes one command line already split into words, and acts on the active document's
    /// database. A true result means the first word named one of these commands.
    /// </summary>
    internal static class Drawing
    {
        /// <summary>Runs a host command; false when the name is none of them.</summary>
        public static bool Run(string[] words, string line, TextWriter output)
        {
            var db = Application.DocumentManager.MdiActiveDocument.Database;
            string name = words[0].ToUpperInvariant();
            // CLOSED is recognised only as the second word, and when present the point words start
            // one word later.
            bool closed = words.Length > 1 && words[1].Equals("CLOSED", StringComparison.OrdinalIgnoreCase);
            // Only words shaped like two or three comma-separated numbers become points, each
            // through Editor.ParsePoint. In "TEXT 1,2 2.5 Hi" only 1,2 qualifies, since the height
            // and the text fail the pattern.
            Point3d[] points = words.Skip(closed ? 2 : 1).Where(w => System.Text.RegularExpressions.Regex.IsMatch(w, @"^[-+.\d]+(,[-+.\d]+){1,2}$")).Select(Editor.ParsePoint).ToArray();
            Entity entity;
            switch (name)
            {
                case "LINE":
                    // Needs at least two points; with fewer, IndexOutOfRangeException is thrown
                    // before anything is added.
                    entity = new Line(points[0], points[1]);
                    break;
                case "PLINE":
                    // The polyline is flat: its elevation is the first point's Z, and each vertex
                    // keeps only X and Y, with zero bulge and zero widths.
                    var pline = new Polyline { Closed = closed, Elevation = points[0].Z };
                    for (int i = 0; i < points.Length; i++)
                        pline.AddVertexAt(i, new Point2d(points[i].X, points[i].Y), 0, 0, 0);
                    entity = pline;
                    break;
                case "3DPOLY":
                    entity = new Polyline3d(points, closed);
                    break;
                case "SPLINE":
                    entity = new Spline(points, closed);
                    break;
                case "3DFACE":
                    // With three points the fourth corner repeats the third, giving a triangle.
                    entity = new Face(points[0], points[1], points[2], points.Length > 3 ? points[3] : points[2]);
                    break;
                case "TEXT":
                case "MTEXT":
                    // TEXT x,y,z height string...
                    string[] parts = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                    double height = double.Parse(parts[2], CultureInfo.InvariantCulture);
                    entity = name == "TEXT"
                        ? (Entity)new DBText { Position = points[0], Height = height, TextString = parts[3] }
                        : new MText { Location = points[0], TextHeight = height, Contents = parts[3] };
                    break;
                case "IMAGE":
                    // IMAGE path x,y width height
                    var def = new RasterImageDef { SourceFileName = Path.GetFullPath(words[1]) };
                    // The definition gets its own transaction, committed before the image entity
                    // is appended by the transaction below.
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        var named = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForWrite);
                        entity = new RasterImage
                        {
                            ImageDefId = named.SetAt("IMAGE" + named.Count(), def),
                            Position = points[0],
                            Width = double.Parse(words[3], CultureInfo.InvariantCulture),
                            Height = double.Parse(words[4], CultureInfo.InvariantCulture)
                        };
                        tr.AddNewlyCreatedDBObject(def, true);
                        tr.Commit();
                    }
                    break;
                case "CURSOR":
                    Application.DocumentManager.MdiActiveDocument.Editor.MoveCursor(points[0]);
                    return true;
                case "SETVAR":
                    // A value that parses as an integer is stored as an int, and anything else as
                    // the string itself, so SETVAR THEME 0 sets the number 0.
                    Application.SetSystemVariable(words[1], int.TryParse(words[2], out int number) ? (object)number : words[2]);
                    return true;
                case "SELECT":
                    Select(words, output);
                    return true;
                case "LIST":
                    List(db, output);
                    return true;
                default:
                    return false;
            }
            // Every drawing command that reaches here adds its one entity to the current space in
            // a new, committed transaction.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                space.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
            }
            // Writes a newline, then the new entity's DXF name and id.
            output.Write("\n" + entity.DxfName + " " + entity.ObjectId);
            return true;
        }

        /// <summary>SELECT handle... (or ALL): makes the pick-first set for the next command.</summary>
        private static void Select(string[] words, TextWriter output)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            // The current space is looked up by its handle, outside any transaction.
            var space = (BlockTableRecord)doc.Database.Find(doc.Database.CurrentSpaceId.Handle);
            ObjectId[] ids = words.Length > 1 && words[1].Equals("ALL", StringComparison.OrdinalIgnoreCase)
                ? space.ToArray()
                : space.Where(id => words.Skip(1).Any(w => w.Equals(id.ToString(), StringComparison.OrdinalIgnoreCase))).ToArray();
            doc.Editor.SetImpliedSelection(ids);
            output.Write("\n" + ids.Length + " found");
        }

        /// <summary>LIST: every entity of model space (and of the blocks it inserts), the layers and the groups.</summary>
        private static void List(Database db, TextWriter output)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForRead);
                foreach (ObjectId id in space)
                {
                    var entity = (Entity)tr.GetObject(id, OpenMode.ForRead);
                    output.Write("\n" + Describe(entity));
                    // Goes one level into block references: the inserted block's entities are
                    // listed indented, but references nested inside it are not opened further.
                    if (entity is BlockReference reference)
                        foreach (ObjectId inner in (BlockTableRecord)tr.GetObject(reference.BlockTableRecord, OpenMode.ForRead))
                            output.Write("\n    " + Describe((Entity)tr.GetObject(inner, OpenMode.ForRead)));
                }
                foreach (ObjectId id in (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead))
                {
                    var layer = (LayerTableRecord)tr.GetObject(id, OpenMode.ForRead);
                    output.Write("\nLayer " + layer.Name + " color " + layer.Color);
                }
                // Each group entry prints its key and the ids of its members that are not erased.
                foreach (var entry in (DBDictionary)tr.GetObject(db.GroupDictionaryId, OpenMode.ForRead))
                {
                    var group = (Group)tr.GetObject(entry.Value, OpenMode.ForRead);
                    output.Write("\nGroup " + entry.Key + ": " + string.Join(" ", group.GetAllEntityIds().Select(g => g.ToString())));
                }
                // The transaction only read objects, so the commit changes nothing.
                tr.Commit();
            }
        }

        private static string Describe(Entity entity) =>
            entity.ObjectId + " " + entity.DxfName + " layer " + entity.Layer + " color " + entity.Color + " " + entity;
    }
}
