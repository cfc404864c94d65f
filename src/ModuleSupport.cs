using System;
using System.Collections.Generic;

namespace ModuleSupport {
    /// <summary>
    /// Holds the type of the module's progress fields. dg through dj put them back to 0.
    /// </summary>
    internal class Progress {
        internal enum State {
        }
    }
    /// <summary>
    /// A pointer-sized field holding a GCHandle to a string. AllocStringRoot allocates it,
    /// SetStringRoot and GetStringRoot set and read the string, and FreeStringRoot frees it.
    /// </summary>
    internal struct StringRoot {
        internal IntPtr handle;
    }
    /// <summary>
    /// A pointer-sized field holding a GCHandle to a ManagedLuaPlus.LuaStateOutFile. GetOutFileRoot
    /// reads it and FreeOutFileRoot frees it.
    /// </summary>
    internal struct OutFileRoot {
        internal IntPtr handle;
    }
    /// <summary>
    /// The load's stack object. Its first field is the message of the stage now running, which is
    /// why CreateLanguageSupport, DestroyLanguageSupport, LoadModule and the stages cast it to
    /// StringRoot*.
    /// </summary>
    internal struct LanguageSupport {
        internal StringRoot message;
    }
    /// <summary>
    /// A native GUID: Data1, Data2 and Data3 in the machine's byte order, then 8 bytes.
    /// </summary>
    internal unsafe struct _GUID {
        internal uint Data1;
        internal ushort Data2;
        internal ushort Data3;
        internal fixed byte Data4[8];
    }
    /// <summary>
    /// Native exception record, only ever passed by pointer.
    /// </summary>
    internal struct _EXCEPTION_POINTERS {
    }
    /// <summary>
    /// Thrown when a stage of the module's load fails. The message names the stage.
    /// </summary>
    internal class ModuleLoadException : Exception {
        internal ModuleLoadException(string message) : base(message) {
        }
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
        }
    }
    /// <summary>
    /// Thrown when releasing a failed load fails too. The first failure is the inner exception and
    /// the cleanup failure is kept in NestedException, so neither is lost.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) {
            NestedException = nestedException;
        }
        internal Exception NestedException { get; }
    }
    /// <summary>
    /// A class of this module, through which GetThisModuleHandle finds the module's metadata.
    /// </summary>
    internal class ThisModule {
    }
    /// <summary>
    /// Runs the handlers given to AddHandler once, when the module unloads: at the domain's
    /// DomainUnload, or at ProcessExit where the domain is the default one.
    /// </summary>
    internal class ModuleUninitializer {
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        internal readonly List<EventHandler> handlers = new List<EventHandler>();
        private ModuleUninitializer() {
            if (AppDomain.CurrentDomain.IsDefaultAppDomain()) {
                AppDomain.CurrentDomain.ProcessExit += Uninitialize;
            } else AppDomain.CurrentDomain.DomainUnload += Uninitialize;
        }
        internal void AddHandler(EventHandler handler) {
            lock (handlers) {
                handlers.Add(handler);
            }
        }
        private void Uninitialize(object source, EventArgs arguments) {
            EventHandler[] running;
            // The list is emptied first, so each handler runs once.
            lock (handlers) {
                running = handlers.ToArray();
                handlers.Clear();
            }
            foreach (EventHandler handler in running) {
                handler(source, arguments);
            }
        }
    }
}
