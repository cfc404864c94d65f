/*
 * Exercises the managed Lua wrapper together with the module's native helpers. A LuaState runs
 * chunks through DoString, and callbacks registered with Register receive that same LuaState and
 * work on the Lua stack through Module1's lua_* functions. The later tests call Module1 directly
 * to check table creation, ANSI and Unicode string copies, LuaObject teardown and the GCHandle
 * held by an OutFileRoot. Each test builds its own LuaState, so the tests share only the
 * process-wide garbage collector that the handle test depends on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ModuleSupport;
using LuaPlus;
using ManagedLuaPlus;
using Xunit;
using LuaState = ManagedLuaPlus.LuaState;

public class LuaTests {
    [Fact]
    public unsafe void LuaCallsAManagedCallbackAndGetsWhatItPushed() {
        LuaState lua = new LuaState();
        LuaState seen = null;
        // The length of the string argument, and the slot after it, which must stay as it was.
        nuint* length = stackalloc nuint[2];
        length[1] = 9;
        lua.Register("f", state => {
            seen = state;
            Module1.lua_tolstring((lua_State*)state.native, 1, length);
            Module1.lua_pushnumber((lua_State*)state.native, 7);
            return 1;
        });
        Assert.Equal(0, lua.DoString("x = f('abc')"));
        // Same rather than Equal: the callback must get the very wrapper that registered it, not a
        // new object over the same native state.
        Assert.Same(lua, seen);
        Assert.Equal(new nuint[] { 3, 9 }, new[] { length[0], length[1] });
        Assert.Equal(0, lua.DoString("assert(x == 7)"));
    }

    [Fact]
    public void AChunkThatFailsGivesItsStatusAndOneThatDoesNotLoadCallsNothing() {
        LuaState lua = new LuaState();
        int calls = 0;
        lua.Register("f", state => {
            calls++;
            return 0;
        });
        Assert.Equal(3, lua.DoString("f() f("));
        Assert.Equal(0, calls);
        Assert.Equal(2, lua.DoString("f() error('no')"));
        Assert.Equal(1, calls);
    }

    [Fact]
    public void CollectingTheClosureFreesBothHandles() {
        // The helper keeps the callback and state in its own frame, so nothing here holds them. A
        // second collection after WaitForPendingFinalizers lets whatever the first pass finalized
        // be reclaimed before the weak references are checked.
        WeakReference[] targets = RegisterAndCollect();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        Assert.False(targets[0].IsAlive);
        Assert.False(targets[1].IsAlive);
    }

    /// <summary>
    /// Without NoInlining the JIT could fold this frame into the test and keep callback and lua
    /// reachable until the asserts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static WeakReference[] RegisterAndCollect() {
        LuaState lua = new LuaState();
        int calls = 0;
        LuaPlusCallback callback = state => calls++;
        lua.Register("f", callback);
        // Clearing the global and running collectgarbage lets Lua drop the registered function,
        // and that must release the delegate and the wrapper.
        Assert.Equal(0, lua.DoString("f = nil collectgarbage()"));
        return new[] { new WeakReference(callback), new WeakReference(lua) };
    }

    [Fact]
    public unsafe void CreateTablePutsANewTableUnderANameOrAnIndexAndLeavesItOnTop() {
        LuaState lua = new LuaState();
        lua_State* state = (lua_State*)lua.native;
        // Slot 1 of the fresh state is filled by the lua_createtable call below, so this refers to
        // the parent table.
        LuaStackObject parent = new LuaStackObject { state = lua.native, index = 1 };
        LuaStackObject named;
        LuaStackObject numbered;
        MarshalStringANSI key;
        Module1.lua_createtable(state, 0, 0);
        Module1.CreateMarshalStringANSI(&key, "child");
        // Each CreateTable pushes the new table and stores its slot in the out object. The child
        // under "child" lands in slot 2, and the child stored at index 3 lands in slot 3. The raw
        // comparisons below check that each slot holds the same table as the parent's entry.
        Module1.CreateTable(&parent, &named, key.value, 0, 0);
        Module1.CreateTable(&parent, &numbered, 3, 0, 0);
        Assert.True(named.state == lua.native && numbered.state == lua.native);
        Assert.Equal(2, named.index);
        Assert.Equal(3, numbered.index);
        Module1.lua_getfield(state, 1, key.value);
        // The key is freed only after lua_getfield has used it.
        Module1.FreeMarshalStringANSI(&key);
        Assert.Equal(1, Module1.lua_rawequal(state, -1, 2));
        Module1.lua_rawgeti(state, 1, 3);
        Assert.Equal(1, Module1.lua_rawequal(state, -1, 3));
    }

    [Fact]
    public unsafe void StringsAreCopiedNulEndedAndANullStringGivesNull() {
        MarshalStringANSI ansi;
        MarshalStringUnicode wide;
        Module1.CreateMarshalStringANSI(&ansi, "ab");
        Assert.Equal("ab", new string(ansi.value));
        Module1.FreeMarshalStringANSI(&ansi);
        Module1.CreateMarshalStringUnicode(&wide, "ab");
        Assert.Equal(new ushort[] { 'a', 'b', 0 }, new[] { wide.value[0], wide.value[1], wide.value[2] });
        Module1.FreeMarshalStringUnicode(&wide);
        Module1.CreateMarshalStringANSI(&ansi, null);
        Assert.True(ansi.value == null);
        Module1.FreeMarshalStringANSI(&ansi);
    }

    [Fact]
    public unsafe void DestroyLuaObjectEmptiesTheObjectAndFreesItsBlockOnlyWithBitZero() {
        LuaState lua = new LuaState();
        Module1.lua_pushnumber((lua_State*)lua.native, 1);
        // The stand-in's LuaObject holds its state pointer, then its registry reference.
        LuaObject* kept = (LuaObject*)Marshal.AllocHGlobal(2 * IntPtr.Size);
        LuaObject* owned = (LuaObject*)Marshal.AllocHGlobal(2 * IntPtr.Size);
        Module1.fl(kept, lua.native, 1);
        Module1.fl(owned, lua.native, 1);
        Assert.True(Module1.DestroyLuaObject(kept, 0) == kept);
        Assert.True(*(void**)kept == null);
        // Still the caller's: freeing it again after a delete would abort the process.
        Marshal.FreeHGlobal((IntPtr)kept);
        Module1.DestroyLuaObject(owned, 1);
    }

    [Fact]
    public unsafe void AnOutFileRootGivesBackItsObjectUntilFreed() {
        ManagedLuaPlus.LuaStateOutFile file = new ManagedLuaPlus.LuaStateOutFile();
        OutFileRoot root;
        root.handle = GCHandle.ToIntPtr(GCHandle.Alloc(file));
        Assert.Same(file, Module1.GetOutFileRoot(&root));
        Module1.FreeOutFileRoot(&root);
        Assert.Equal(IntPtr.Zero, root.handle);
    }
}
