// Stand-in for the CAD program's .NET API (LanlaZa.EditorInput): the command line. Prompts are
// printed to Editor.Output and answered, one line each, from Editor.Input: handles (or ALL) for a
// selection, "handle [x,y,z]" for an entity pick, a keyword, a number, a path; an empty line is
// Enter, "*CANCEL*" (or the end of the input) is Esc.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LanlaZa.ApplicationServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace LanlaZa.EditorInput
{
    public enum PromptStatus
    {
        OK = 5100,
        None = 5000,
        Keyword = -5005,
        Error = -5001,
        Cancel = -5002
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult = null)
        {
            Status = status;
            StringResult = stringResult;
        }

        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, double value) : base(status) { Value = value; }
        public double Value { get; }
    }

    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id, Point3d picked) : base(status)
        {
            ObjectId = id;
            PickedPoint = picked;
        }

        public ObjectId ObjectId { get; }
        public Point3d PickedPoint { get; }
    }

    public class PromptNestedEntityResult : PromptEntityResult
    {
        internal PromptNestedEntityResult(PromptStatus status, ObjectId id, Point3d picked) : base(status, id, picked) { }
    }

    public class PromptFileNameResult : PromptResult
    {
        internal PromptFileNameResult(PromptStatus status, string path) : base(status, path) { }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class SelectedObject
    {
        public SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable
    {
        private readonly SelectedObject[] _items;
        internal SelectionSet(IEnumerable<ObjectId> ids) { _items = ids.Select(id => new SelectedObject(id)).ToArray(); }
        public int Count => _items.Length;
        public SelectedObject this[int index] => _items[index];
        public ObjectId[] GetObjectIds() => _items.Select(s => s.ObjectId).ToArray();
        public static SelectionSet FromObjectIds(ObjectId[] ids) => new SelectionSet(ids);
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>A filter by entity type names (group code 0, names separated by commas).</summary>
    public class SelectionFilter
    {
        private readonly TypedValue[] _values;
        public SelectionFilter(TypedValue[] values) { _values = values; }

        /// <summary>
        /// Only group code 0 is read here, matching each listed name to the entity's DxfName; every
        /// other group code in the filter is ignored, whereas the CAD program's selection filters
        /// also honor codes such as the layer (8) and logical operator groups.
        /// </summary>
        internal bool Accepts(Entity entity) => _values.Where(v => v.TypeCode == 0)
            .All(v => v.Value.ToString().Split(',').Any(n => string.Equals(n.Trim(), entity.DxfName, StringComparison.OrdinalIgnoreCase)));
    }

    public class KeywordCollection : IEnumerable<string>
    {
        private readonly List<string> _keywords = new List<string>();
        public string Default { get; set; }
        public void Add(string globalName) => _keywords.Add(globalName);

        /// <summary>The keyword the input names, in full or by a prefix that fits one keyword only.</summary>
        internal string Match(string input)
        {
            string exact = _keywords.FirstOrDefault(k => string.Equals(k, input, StringComparison.OrdinalIgnoreCase));
            if (exact != null || input.Length == 0)
                return exact;
            string[] starts = _keywords.Where(k => k.StartsWith(input, StringComparison.OrdinalIgnoreCase)).ToArray();
            return starts.Length == 1 ? starts[0] : null;
        }

        public IEnumerator<string> GetEnumerator() => _keywords.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AllowNone { get; set; }
    }

    public class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }

        /// <summary>The message lists the keywords in brackets; the global names are separated by spaces.</summary>
        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords)
        {
            foreach (string keyword in globalKeywords.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                Keywords.Add(keyword);
        }
    }

    public class PromptStringOptions : PromptOptions
    {
        public PromptStringOptions(string message) : base(message) { }
        public string DefaultValue { get; set; }
    }

    public class PromptNestedEntityOptions : PromptOptions
    {
        public PromptNestedEntityOptions(string message) : base(message) { }
    }

    public class PromptDoubleOptions : PromptOptions
    {
        public PromptDoubleOptions(string message) : base(message) { }
        public double DefaultValue { get; set; }
        public bool UseDefaultValue { get; set; }
        public bool AllowZero { get; set; } = true;
        public bool AllowNegative { get; set; } = true;
    }

    public class PromptDistanceOptions : PromptDoubleOptions
    {
        public PromptDistanceOptions(string message) : base(message) { }
    }

    public class PromptEntityOptions : PromptOptions
    {
        private readonly List<KeyValuePair<Type, bool>> _allowed = new List<KeyValuePair<Type, bool>>();
        private string _reject = "\nInvalid selection.";

        public PromptEntityOptions(string message) : base(message) { }
        public void SetRejectMessage(string message) => _reject = message;
        public void AddAllowedClass(Type type, bool exactMatch) => _allowed.Add(new KeyValuePair<Type, bool>(type, exactMatch));

        internal string Reject(Entity entity) =>
            _allowed.Count == 0 || _allowed.Any(a => a.Value ? entity.GetType() == a.Key : a.Key.IsInstanceOfType(entity)) ? null : _reject;
    }

    public class PromptSaveFileOptions : PromptOptions
    {
        public PromptSaveFileOptions(string message) : base(message) { }
        public string Filter { get; set; }
    }

    public class SelectionTextInputEventArgs : EventArgs
    {
        internal SelectionTextInputEventArgs(string input) { Input = input; }
        public string Input { get; }
    }

    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);

    public class PromptSelectionOptions : PromptOptions
    {
        public PromptSelectionOptions() : base("\nSelect objects: ") { }
        public string MessageForAdding { get => Message; set => Message = value; }
        public bool SingleOnly { get; set; }
        public bool SinglePickInSpace { get; set; }
        public event SelectionTextInputEventHandler KeywordInput;
        internal void OnKeywordInput(string keyword) => KeywordInput?.Invoke(this, new SelectionTextInputEventArgs(keyword));
    }

    public class InputPointContext
    {
        internal InputPointContext(Point3d point) { ComputedPoint = point; }
        public Point3d ComputedPoint { get; }
    }

    public class PointMonitorEventArgs : EventArgs
    {
        internal PointMonitorEventArgs(Point3d point) { Context = new InputPointContext(point); }
        public InputPointContext Context { get; }
    }

    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);

    public class Editor
    {
        private readonly Document _document;
        private ObjectId[] _pickFirst = new ObjectId[0];

        internal Editor(Document document) { _document = document; }

        /// <summary>Where the answers to prompts come from (the command line).</summary>
        public static TextReader Input { get; set; } = Console.In;
        /// <summary>Where prompts and messages go.</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        public void WriteMessage(string message) => Output.Write(message);

        /// <summary>Prints the prompt and reads its answer; null is Esc (or no more input).</summary>
        internal static string Ask(string prompt)
        {
            Output.Write(prompt);
            string line = Input.ReadLine();
            Output.Write(line ?? "*Cancel*");
            return line == null || line.Trim().Equals("*CANCEL*", StringComparison.OrdinalIgnoreCase) ? null : line.Trim();
        }

        /// <summary>The current UCS: picked points are given in it.</summary>
        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;

        /// <summary>Raised when the cursor moves over the drawing.</summary>
        public event PointMonitorEventHandler PointMonitor;

        /// <summary>The cursor moves to the point (the host's CURSOR command).</summary>
        public void MoveCursor(Point3d point) => PointMonitor?.Invoke(this, new PointMonitorEventArgs(point));

        public void SetImpliedSelection(ObjectId[] ids) => _pickFirst = ids ?? new ObjectId[0];
        public void SetImpliedSelection(SelectionSet set) => SetImpliedSelection(set?.GetObjectIds());
        public void AddImpliedSelection(ObjectId[] ids) => _pickFirst = _pickFirst.Union(ids).ToArray();
        public void RemoveImpliedSelection(ObjectId[] ids) => _pickFirst = _pickFirst.Except(ids).ToArray();

        public PromptSelectionResult SelectAll(SelectionFilter filter) =>
            Selected(AllEntities().Where(e => filter == null || filter.Accepts(e)).Select(e => e.ObjectId).ToArray());

        /// <summary>Runs a command with its answers; a selection set is given by its handles.</summary>
        public void Command(params object[] args) =>
            Document.CommandLine?.Invoke(string.Join(" ", args.Select(a => a is SelectionSet set ? string.Join(" ", set.GetObjectIds()) : a)).Trim());

        /// <summary>
        /// The body is empty: the CAD program's Regen regenerates the drawing's display, which this
        /// stub does not do.
        /// </summary>
        public void Regen()
        {
        }

        public PromptSelectionResult SelectImplied()
        {
            ObjectId[] ids = _pickFirst.Where(id => id.Object != null && !id.Object.IsErased).ToArray();
            return Selected(ids);
        }

        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);

        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            while (true)
            {
                string line = Ask(options.Message);
                if (line == null)
                    return new PromptSelectionResult(PromptStatus.Cancel, null);
                string keyword = options.Keywords.Match(line);
                if (keyword != null)
                {
                    options.OnKeywordInput(keyword);
                    continue;
                }
                IEnumerable<Entity> picked = line.Equals("ALL", StringComparison.OrdinalIgnoreCase)
                    ? AllEntities()
                    : line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(FindEntity).Where(e => e != null);
                ObjectId[] ids = picked.Where(e => filter == null || filter.Accepts(e)).Select(e => e.ObjectId).Distinct().ToArray();
                WriteMessage("\n" + ids.Length + " found");
                return Selected(ids);
            }
        }

        /// <summary>
        /// The pick goes through GetEntity, so only entities owned by the current space can be
        /// found, whereas the CAD program's nested pick also reaches entities inside block
        /// references.
        /// </summary>
        public PromptNestedEntityResult GetNestedEntity(PromptNestedEntityOptions options)
        {
            PromptEntityResult picked = GetEntity(new PromptEntityOptions(options.Message));
            return new PromptNestedEntityResult(picked.Status, picked.ObjectId, picked.PickedPoint);
        }

        public PromptResult GetString(PromptStringOptions options)
        {
            string line = Ask(options.Message + (options.DefaultValue != null ? " <" + options.DefaultValue + ">: " : ""));
            if (line == null)
                return new PromptResult(PromptStatus.Cancel);
            return new PromptResult(PromptStatus.OK, line.Length == 0 && options.DefaultValue != null ? options.DefaultValue : line);
        }

        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string line = Ask(options.Message);
                if (line == null)
                    return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null, Point3d.Origin);
                if (line.Length == 0)
                    return new PromptEntityResult(options.AllowNone ? PromptStatus.None : PromptStatus.Error, ObjectId.Null, Point3d.Origin);
                string[] parts = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                Entity entity = FindEntity(parts[0]);
                if (entity == null)
                {
                    WriteMessage("\nNothing selected.");
                    continue;
                }
                string reject = options.Reject(entity);
                if (reject != null)
                {
                    WriteMessage(reject);
                    continue;
                }
                Point3d picked = parts.Length > 1 ? ParsePoint(parts[1]) : Point3d.Origin;
                return new PromptEntityResult(PromptStatus.OK, entity.ObjectId, picked);
            }
        }

        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            // The keywords are appended to a message that does not list them.
            string prompt = options.Message.Contains("[") ? options.Message : options.Message + " [" + string.Join("/", options.Keywords) + "]"
                + (options.Keywords.Default != null ? " <" + options.Keywords.Default + ">" : "") + ": ";
            while (true)
            {
                string line = Ask(prompt);
                if (line == null)
                    return new PromptResult(PromptStatus.Cancel);
                if (line.Length == 0 && options.Keywords.Default != null)
                    return new PromptResult(PromptStatus.OK, options.Keywords.Default);
                if (line.Length == 0 && options.AllowNone)
                    return new PromptResult(PromptStatus.None, "");
                string keyword = options.Keywords.Match(line);
                if (keyword != null)
                    return new PromptResult(PromptStatus.OK, keyword);
                WriteMessage("\nInvalid option keyword.");
            }
        }

        public PromptDoubleResult GetDouble(PromptDoubleOptions options)
        {
            string prompt = options.UseDefaultValue
                ? options.Message + " <" + options.DefaultValue.ToString(CultureInfo.InvariantCulture) + ">: "
                : options.Message;
            while (true)
            {
                string line = Ask(prompt);
                if (line == null)
                    return new PromptDoubleResult(PromptStatus.Cancel, 0);
                if (line.Length == 0 && options.UseDefaultValue)
                    return new PromptDoubleResult(PromptStatus.OK, options.DefaultValue);
                if (line.Length == 0 && options.AllowNone)
                    return new PromptDoubleResult(PromptStatus.None, 0);
                if (!double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                    WriteMessage("\nRequires numeric value.");
                else if (value == 0 && !options.AllowZero)
                    WriteMessage("\nValue must be nonzero.");
                else if (value < 0 && !options.AllowNegative)
                    WriteMessage("\nValue must be positive.");
                else
                    return new PromptDoubleResult(PromptStatus.OK, value);
            }
        }

        public PromptDoubleResult GetDistance(PromptDistanceOptions options) => GetDouble(options);

        public PromptFileNameResult GetFileNameForSave(PromptSaveFileOptions options)
        {
            string line = Ask(options.Message + ": ");
            return new PromptFileNameResult(string.IsNullOrEmpty(line) ? PromptStatus.Cancel : PromptStatus.OK, line);
        }

        /// <summary>OK with the set, or Error when nothing was selected.</summary>
        private static PromptSelectionResult Selected(ObjectId[] ids) =>
            new PromptSelectionResult(ids.Length > 0 ? PromptStatus.OK : PromptStatus.Error, ids.Length > 0 ? new SelectionSet(ids) : null);

        private Entity FindEntity(string handle) =>
            long.TryParse(handle, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h)
            && _document.Database.Find(h) is Entity e && !e.IsErased && e.OwnerId == _document.Database.CurrentSpaceId ? e : null;

        private IEnumerable<Entity> AllEntities() =>
            ((BlockTableRecord)_document.Database.CurrentSpaceId.Object).Select(id => (Entity)id.Object);

        /// <summary>Reads "x,y" or "x,y,z".</summary>
        public static Point3d ParsePoint(string text)
        {
            double[] v = text.Trim('[', ']', '(', ')').Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Point3d(v[0], v[1], v.Length > 2 ? v[2] : 0);
        }
    }
}
