// Stand-in for the CAD program's .NET API (Teigha.Runtime): the command and LISP registration
// attributes the plug-ins use (the example host, examples/CadHost, reads them), wrappers and classes.
using System;

namespace Teigha.Runtime
{
    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        UsePickSet = 2
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) : this(null, globalName, null, CommandFlags.Modal) { }
        public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags)
        {
            GroupName = groupName;
            GlobalName = globalName;
            LocalizedNameId = localizedNameId;
            Flags = flags;
        }
        public string GroupName { get; }
        public string GlobalName { get; }
        public string LocalizedNameId { get; }
        public CommandFlags Flags { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class LispFunctionAttribute : Attribute
    {
        public LispFunctionAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }

    /// <summary>The base of the API's objects that wrap the program's own.</summary>
    public class DisposableWrapper : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>A runtime class: the entity type name.</summary>
    public class RXClass
    {
        internal RXClass(string dxfName) { DxfName = dxfName; }
        public string DxfName { get; }
    }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
