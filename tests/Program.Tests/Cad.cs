using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LanlaZa.EditorInput;
using Teigha.DatabaseServices;
using Xunit;
using Application = LanlaZa.ApplicationServices.Core.Application;

// The stand-in's command line and active drawing are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>A new drawing, entities added to it, and commands run with typed answers.</summary>
    internal static class Cad
    {
        public static Database NewDrawing() => Application.DocumentManager.Add("").Database;

        public static Database Db => Application.DocumentManager.MdiActiveDocument.Database;

        public static ObjectId Add(Entity entity)
        {
            using (Transaction tr = Db.TransactionManager.StartTransaction())
            {
                ((BlockTableRecord)tr.GetObject(Db.CurrentSpaceId, OpenMode.ForWrite)).AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
            }
            return entity.ObjectId;
        }

        /// <summary>Runs the command with the lines as answers to its prompts; returns what it printed.</summary>
        public static string Run(Action command, params string[] answers)
        {
            Editor.Input = new StringReader(string.Join("\n", answers) + "\n");
            var output = new StringWriter();
            Editor.Output = output;
            command();
            return output.ToString();
        }

        public static void Select(params ObjectId[] ids) => Application.DocumentManager.MdiActiveDocument.Editor.SetImpliedSelection(ids);

        /// <summary>The entities of model space of that type.</summary>
        public static List<T> All<T>() where T : Entity =>
            ((BlockTableRecord)Db.Find(Db.CurrentSpaceId.Handle)).Select(id => Db.Find(id.Handle)).OfType<T>().ToList();

        public static T Get<T>(ObjectId id) where T : DBObject => (T)Db.Find(id.Handle);
    }
}
