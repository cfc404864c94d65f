/* Stand-in for the native Lua object library: a new state (et), a LuaObject made from a stack
   value (fl) and its destructor (fn), and the release of a block (delete), as src/Module1.cs
   calls them. A LuaObject holds its state and a reference in that state's registry. */
#include <stdlib.h>
#include <lua.h>
#include <lauxlib.h>
#include <lualib.h>

typedef struct LuaObject {
    lua_State *state;
    int ref;
} LuaObject;

/* A new state, with the standard libraries when asked. */
lua_State *et(unsigned char openLibraries)
{
    lua_State *state = luaL_newstate();
    if (state != NULL && openLibraries)
        luaL_openlibs(state);
    return state;
}

/* Makes self refer to the value at index of state's stack. */
LuaObject *fl(LuaObject *self, lua_State *state, int index)
{
    lua_pushvalue(state, index);
    self->state = state;
    self->ref = luaL_ref(state, LUA_REGISTRYINDEX);
    return self;
}

/* Drops the reference self holds and leaves it empty. */
void fn(LuaObject *self)
{
    if (self->state != NULL)
        luaL_unref(self->state, LUA_REGISTRYINDEX, self->ref);
    self->state = NULL;
    self->ref = LUA_NOREF;
}

void delete(void *block)
{
    free(block);
}
