using System;
using System.Runtime.InteropServices;

namespace ManagedLuaPlus {
    /// <summary>
    /// A managed function that Lua calls. It returns how many results it pushed on the stack.
    /// </summary>
    public delegate int LuaPlusCallback(LuaState state);

    /// <summary>
    /// A Lua state with the standard libraries, whose globals can be managed callbacks.
    /// </summary>
    public class LuaState {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate int lua_CFunction(LuaPlus.lua_State* state);
        // Lua holds only the function pointers, so the delegates stay alive here.
        private static readonly unsafe lua_CFunction callEntry = Module1.CallManagedCallback;
        private static readonly unsafe lua_CFunction collectEntry = Module1.CollectHandle;
        internal unsafe LuaPlus.LuaState* native;

        public unsafe LuaState() {
            native = Module1.et(true);
        }

        /// <summary>
        /// Sets the global name to a C closure of CallManagedCallback. Its upvalues are, in the
        /// order CallManagedCallback reads them, a userdata holding a GCHandle to callback and one
        /// holding a GCHandle to this state; their __gc (CollectHandle) frees the handles.
        /// </summary>
        public unsafe void Register(string name, LuaPlusCallback callback) {
            LuaPlus.lua_State* state = (LuaPlus.lua_State*)native;
            MarshalStringANSI key;
            Module1.CreateMarshalStringANSI(&key, name);
            Module1.lua_pushstring(state, key.value);
            Module1.FreeMarshalStringANSI(&key);
            PushHandle(state, callback);
            PushHandle(state, this);
            Module1.lua_pushcclosure(state, Marshal.GetFunctionPointerForDelegate(callEntry).ToPointer(), 2);
            // -10002 is the globals table.
            Module1.lua_settable(state, -10002);
        }

        /// <summary>
        /// Loads and runs code. Returns 0, or Lua's error code for a chunk that does not load or
        /// that fails.
        /// </summary>
        public unsafe int DoString(string code) {
            LuaPlus.lua_State* state = (LuaPlus.lua_State*)native;
            MarshalStringANSI text;
            int status;
            Module1.CreateMarshalStringANSI(&text, code);
            status = Module1.luaL_loadstring(state, text.value);
            Module1.FreeMarshalStringANSI(&text);
            if (status == 0) {
                status = Module1.lua_pcall(state, 0, 0, 0);
            }
            return status;
        }

        private static unsafe void PushHandle(LuaPlus.lua_State* state, object target) {
            MarshalStringANSI key;
            *(void**)Module1.lua_newuserdata(state, (uint)sizeof(void*)) = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToPointer();
            Module1.lua_createtable(state, 0, 1);
            Module1.CreateMarshalStringANSI(&key, "__gc");
            Module1.lua_pushstring(state, key.value);
            Module1.FreeMarshalStringANSI(&key);
            Module1.lua_pushcclosure(state, Marshal.GetFunctionPointerForDelegate(collectEntry).ToPointer(), 0);
            Module1.lua_settable(state, -3);
            Module1.lua_setmetatable(state, -2);
        }
    }

    /// <summary>
    /// A managed object that an out-file root (ModuleSupport.OutFileRoot) holds a handle to.
    /// </summary>
    internal class LuaStateOutFile {
    }

    /// <summary>
    /// An ANSI copy of a string on the unmanaged heap, made by Module1.CreateMarshalStringANSI and
    /// freed by FreeMarshalStringANSI.
    /// </summary>
    internal unsafe struct MarshalStringANSI {
        internal sbyte* value;
    }

    /// <summary>
    /// A UTF-16 copy of a string on the unmanaged heap, made by Module1.CreateMarshalStringUnicode
    /// and freed by FreeMarshalStringUnicode.
    /// </summary>
    internal unsafe struct MarshalStringUnicode {
        internal ushort* value;
    }
}
