namespace LuaPlus {
    /// <summary>
    /// Native types that Module1 only points at. A LuaState* is the address of its lua_State.
    /// </summary>
    internal struct lua_State {
    }
    internal struct lua_TValue {
    }
    internal struct LuaState {
    }
    internal struct LuaObject {
    }
    internal struct LuaStateOutFile {
    }
    internal struct LuaTableIterator {
    }
    internal struct LuaArgNil {
    }
    /// <summary>
    /// A value on a Lua stack: the state pointer first, then the int stack index (CreateTable).
    /// </summary>
    internal unsafe struct LuaStackObject {
        internal LuaState* state;
        internal int index;
    }
}
