using System;
using ManagedLuaPlus;

// Registers a managed callback, calls it twice from Lua, then runs a chunk with a syntax error.
class Program {
    static void Main() {
        LuaState lua = new LuaState();
        lua.Register("hello", state => {
            Console.WriteLine("hello was called");
            return 0;
        });
        lua.DoString("hello() hello()");
        Console.WriteLine("status of a chunk with a syntax error: " + lua.DoString("hello("));
    }
}
