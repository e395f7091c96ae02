// Stand-in for the CAD program's .NET API (Teigha.DatabaseServices): a drawing database of
// objects by handle, with their extended data and the drawing's custom properties, and with
// transactions that commit or, when disposed uncommitted, undo what they added and changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Teigha.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1
    }

    public enum DxfCode
    {
        Start = 0
    }

    public struct ObjectId : IEquatable<ObjectId>
    {
        internal ObjectId(Database database, long handle)
        {
            Database = database;
            Handle = handle;
        }

        public Database Database { get; }
        public long Handle { get; }
        public static ObjectId Null => default(ObjectId);
        public bool IsNull => Database == null;
        internal DBObject Object => Database?.Find(Handle);

        public bool Equals(ObjectId other) => other.Database == Database && other.Handle == Handle;
        public override bool Equals(object obj) => obj is ObjectId id && Equals(id);
        public override int GetHashCode() => Handle.GetHashCode();
        public static bool operator ==(ObjectId a, ObjectId b) => a.Equals(b);
        public static bool operator !=(ObjectId a, ObjectId b) => !a.Equals(b);
        public override string ToString() => IsNull ? "(null)" : Handle.ToString("X");
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }
    }

    public class ResultBuffer : IDisposable
    {
        private readonly List<TypedValue> _values;

        public ResultBuffer(params TypedValue[] values) { _values = new List<TypedValue>(values); }

        public void Add(TypedValue value) => _values.Add(value);
        public TypedValue[] AsArray() => _values.ToArray();

        /// <summary>
        /// Frees nothing, since the values here are a managed list; the real buffer releases native
        /// memory.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase => LanlaZa.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
    }

    /// <summary>The drawing properties; only the custom ones are kept.</summary>
    public class DatabaseSummaryInfo
    {
        internal DatabaseSummaryInfo(IDictionary customProperties) { CustomProperties = customProperties; }
        internal IDictionary CustomProperties { get; }
    }

    public class DatabaseSummaryInfoBuilder
    {
        public DatabaseSummaryInfoBuilder(DatabaseSummaryInfo info) { CustomPropertyTable = new Hashtable(info.CustomProperties); }
        public IDictionary CustomPropertyTable { get; }
        public DatabaseSummaryInfo ToDatabaseSummaryInfo() => new DatabaseSummaryInfo(new Hashtable(CustomPropertyTable));
    }

    public class Database
    {
        private readonly Dictionary<long, DBObject> _objects = new Dictionary<long, DBObject>();
        private long _nextHandle = 1;

        public Database()
        {
            TransactionManager = new TransactionManager();
            BlockTableId = Register(new BlockTable(), ObjectId.Null);
            LayerTableId = Register(new LayerTable(), ObjectId.Null);
            TextStyleTableId = Register(new TextStyleTable(), ObjectId.Null);
            RegAppTableId = Register(new RegAppTable(), ObjectId.Null);
            GroupDictionaryId = Register(new DBDictionary(), ObjectId.Null);
            NamedObjectsDictionaryId = Register(new DBDictionary(), ObjectId.Null);
            BlockTable blocks = (BlockTable)BlockTableId.Object;
            CurrentSpaceId = blocks.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            ((LayerTable)LayerTableId.Object).Add(new LayerTableRecord { Name = "0" });
            ((TextStyleTable)TextStyleTableId.Object).Add(new TextStyleTableRecord { Name = "Standard", FileName = "txt.shx" });
        }

        public TransactionManager TransactionManager { get; }
        public DatabaseSummaryInfo SummaryInfo { get; set; } = new DatabaseSummaryInfo(new Hashtable());
        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId TextStyleTableId { get; }
        public ObjectId RegAppTableId { get; }
        public ObjectId GroupDictionaryId { get; }
        public ObjectId NamedObjectsDictionaryId { get; }
        public ObjectId CurrentSpaceId { get; }

        /// <summary>Looks an object up by its handle; null when there is none.</summary>
        public DBObject Find(long handle) => _objects.TryGetValue(handle, out DBObject o) ? o : null;

        internal ObjectId Register(DBObject o, ObjectId owner)
        {
            if (o.ObjectId.IsNull)
            {
                o.ObjectId = new ObjectId(this, _nextHandle++);
                _objects.Add(o.ObjectId.Handle, o);
            }
            o.OwnerId = owner;
            return o.ObjectId;
        }

        internal void Unregister(DBObject o) => _objects.Remove(o.ObjectId.Handle);
    }

    public class TransactionManager
    {
        internal TransactionManager() { }
        public Transaction StartTransaction() => new Transaction();
    }

    public class Transaction : IDisposable
    {
        private readonly List<DBObject> _added = new List<DBObject>();
        private readonly Dictionary<DBObject, DBObject> _before = new Dictionary<DBObject, DBObject>();
        private bool _done;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);

        /// <summary>
        /// Open modes are not tracked here, so an object opened for read can still be changed,
        /// appended to or erased. The real API throws eNotOpenForWrite in that case.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            DBObject o = id.Object;
            // Failures throw InvalidOperationException with the status name as its message,
            // whereas the real API throws its own runtime exception carrying an ErrorStatus.
            if (o == null || (o.IsErased && !openErased))
                throw new InvalidOperationException(o == null ? "eNullObjectId" : "eWasErased");
            o.Transaction = this;
            if (mode == OpenMode.ForWrite)
                Keep(o);
            return o;
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            obj.Transaction = this;
            if (add)
                _added.Add(obj);
        }

        /// <summary>Keeps the state of an object before this transaction first changes it.</summary>
        internal void Keep(DBObject o)
        {
            if (!_before.ContainsKey(o) && !_added.Contains(o))
                _before.Add(o, o.Copy());
        }

        public void Commit() { _done = true; }

        public void Abort()
        {
            if (_done)
                return;
            _done = true;
            foreach (DBObject o in _added)
                o.ObjectId.Database?.Unregister(o);
            foreach (KeyValuePair<DBObject, DBObject> kept in _before)
                for (Type t = kept.Key.GetType(); t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                        f.SetValue(kept.Key, f.GetValue(kept.Value));
        }

        public void Dispose() => Abort();
    }

    /// <summary>
    /// A database object. Collections inside objects are replaced, never changed in place, so that
    /// a transaction's copy of an object keeps its earlier contents.
    /// </summary>
    public abstract class DBObject : Teigha.Runtime.DisposableWrapper
    {
        internal Transaction Transaction;
        private TypedValue[] _xdata = new TypedValue[0];
        public ObjectId ObjectId { get; internal set; }
        public ObjectId OwnerId { get; internal set; }
        public bool IsErased { get; private set; }

        public void UpgradeOpen() => Transaction?.Keep(this);

        public void Erase()
        {
            Transaction?.Keep(this);
            IsErased = true;
        }

        /// <summary>
        /// The extended data: groups that each begin with an application name (code 1001). Setting
        /// it replaces the groups of the applications it names; a name alone removes its group.
        /// </summary>
        public ResultBuffer XData
        {
            get => _xdata.Length == 0 ? null : new ResultBuffer(_xdata);
            set
            {
                Transaction?.Keep(this);
                // Application names are not checked against the RegAppTable here. The real API
                // rejects extended data for an unregistered name with eRegappIdNotFound.
                TypedValue[] given = value.AsArray();
                var names = new HashSet<string>(given.Where(v => v.TypeCode == 1001).Select(v => (string)v.Value));
                _xdata = Groups(_xdata).Where(g => !names.Contains((string)g[0].Value))
                    .Concat(Groups(given).Where(g => g.Count > 1)).SelectMany(g => g).ToArray();
            }
        }

        public ResultBuffer GetXDataForApplication(string appName)
        {
            List<TypedValue> group = Groups(_xdata).FirstOrDefault(g => (string)g[0].Value == appName);
            return group == null ? null : new ResultBuffer(group.ToArray());
        }

        private static IEnumerable<List<TypedValue>> Groups(IEnumerable<TypedValue> values)
        {
            List<TypedValue> group = null;
            foreach (TypedValue v in values)
            {
                if (v.TypeCode == 1001)
                {
                    if (group != null)
                        yield return group;
                    group = new List<TypedValue>();
                }
                group?.Add(v);
            }
            if (group != null)
                yield return group;
        }

        internal DBObject Copy() => (DBObject)MemberwiseClone();
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        private Dictionary<string, ObjectId> _records = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string name) => _records.TryGetValue(name, out ObjectId id) && !id.Object.IsErased;

        public ObjectId this[string name] => Has(name) ? _records[name] : throw new KeyNotFoundException(name);

        public ObjectId Add(SymbolTableRecord record)
        {
            ObjectId id = ObjectId.Database.Register(record, ObjectId);
            _records = new Dictionary<string, ObjectId>(_records, _records.Comparer) { [record.Name] = id };
            return id;
        }

        public IEnumerator<ObjectId> GetEnumerator() => _records.Values.Where(id => id.Object != null && !id.Object.IsErased).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BlockTable : SymbolTable
    {
        public ObjectId Add(BlockTableRecord record) => base.Add(record);
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        private List<ObjectId> _entities = new List<ObjectId>();

        public static string ModelSpace => "*Model_Space";

        public ObjectId AppendEntity(Entity entity)
        {
            ObjectId id = ObjectId.Database.Register(entity, ObjectId);
            _entities = new List<ObjectId>(_entities) { id };
            return id;
        }

        public IEnumerator<ObjectId> GetEnumerator() => _entities.Where(id => id.Object != null && !id.Object.IsErased).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LayerTable : SymbolTable
    {
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public Teigha.Colors.Color Color { get; set; } = Teigha.Colors.Color.FromColorIndex(Teigha.Colors.ColorMethod.ByAci, 7);
    }

    public class TextStyleTable : SymbolTable
    {
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public string FileName { get; set; }
        public double TextSize { get; set; }
    }

    /// <summary>The names of the applications that may attach extended data.</summary>
    public class RegAppTable : SymbolTable
    {
    }

    public class RegAppTableRecord : SymbolTableRecord
    {
    }

    public class DBDictionary : DBObject, IEnumerable<KeyValuePair<string, ObjectId>>
    {
        private Dictionary<string, ObjectId> _entries = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public bool Contains(string key) => _entries.ContainsKey(key);
        public ObjectId GetAt(string key) => _entries[key];

        public ObjectId SetAt(string key, DBObject value)
        {
            ObjectId id = ObjectId.Database.Register(value, ObjectId);
            _entries = new Dictionary<string, ObjectId>(_entries, _entries.Comparer) { [key] = id };
            return id;
        }

        public IEnumerator<KeyValuePair<string, ObjectId>> GetEnumerator() => _entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Group : DBObject
    {
        private List<ObjectId> _entities = new List<ObjectId>();

        public Group(string description, bool selectable)
        {
            Description = description;
            Selectable = selectable;
        }

        public string Description { get; }
        public bool Selectable { get; }

        public void Append(ObjectId id)
        {
            Transaction?.Keep(this);
            _entities = new List<ObjectId>(_entities) { id };
        }

        /// <summary>The members that are not erased.</summary>
        public ObjectId[] GetAllEntityIds() => _entities.Where(id => id.Object != null && !id.Object.IsErased).ToArray();
    }

    public struct Extents3d
    {
        private bool _any;
        private Teigha.Geometry.Point3d _min, _max;

        public Teigha.Geometry.Point3d MinPoint => _min;
        public Teigha.Geometry.Point3d MaxPoint => _max;

        public void AddPoint(Teigha.Geometry.Point3d p)
        {
            _min = _any ? new Teigha.Geometry.Point3d(Math.Min(_min.X, p.X), Math.Min(_min.Y, p.Y), Math.Min(_min.Z, p.Z)) : p;
            _max = _any ? new Teigha.Geometry.Point3d(Math.Max(_max.X, p.X), Math.Max(_max.Y, p.Y), Math.Max(_max.Z, p.Z)) : p;
            _any = true;
        }
    }
}
