/*
 * Runs the load and unload sequence of a C++ module and declares the native Lua and LuaPlus entry
 * points that managed code calls. The static constructor allocates a handle for a failure message,
 * calls LoadModule, and frees the handle again. LoadModule takes one module reference and walks
 * RunLoadStages, and each stage stores its own message first, so a thrown ModuleLoadException
 * names the stage that failed. The stages build two exit lists, one for the process and one for
 * the appdomain, which are stored as encoded pointers and each hold one reference on a counted
 * lock object. They then register OnModuleUnload, which later runs a list in reverse and frees it,
 * and the last module reference also undoes the process-level state. The remaining helpers bridge
 * Lua userdata to GCHandles, build tables on the Lua stack and marshal strings onto the unmanaged
 * heap.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using ModuleSupport;
using LuaPlus;

/// <summary>
/// Holds only static state and static methods. [FixedAddressValueType] gives each marked static
/// field one fixed address for its whole lifetime, and the field is shared across application
/// domains. The static constructor below is the single way into the load sequence.
/// </summary>
internal class Module1 {
    /// <summary>
    /// The module's load: the first use of Module1 runs it.
    /// </summary>
    [SecuritySafeCritical]
    unsafe static Module1() {
        // The support record lives on this constructor's stack and is passed to every stage by
        // address, so no stage may keep the pointer after the constructor returns.
        LanguageSupport languageSupport;
        // Allocates the GCHandle that holds the current stage message. It has to exist before
        // LoadModule makes its first SetStringRoot call.
        CreateLanguageSupport(&languageSupport);
        try {
            // Throws ModuleLoadException on any failure. A type initializer that throws surfaces
            // as TypeInitializationException, and every later use of Module1 fails the same way.
            LoadModule(&languageSupport);
        } finally {
            // Runs even after a failed load. By then LoadModule has already copied the stage
            // message into its exception, so freeing the handle here loses nothing.
            DestroyLanguageSupport(&languageSupport);
        }
    }
    /// <summary>
    /// OnModuleUnload sets unloadStarted to 1 on its first pass through the unload work, and it
    /// stays 1 until ResetUnloadStarted clears it. This is what makes a second unload notification
    /// a no-op.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadStarted;
    /// <summary>
    /// Inside Module1 these five fields are only written by the reset helpers: dj writes at, df
    /// writes av, dh writes ay, dg writes bd and di writes bg. RunLoadStages calls those helpers
    /// during its appdomain stage to put the fields back to 0 or false.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State at;
    [FixedAddressValueType]
    internal static bool av;
    [FixedAddressValueType]
    internal static Progress.State ay;
    /// <summary>
    /// OnModuleUnload does nothing while domainInitialized is 0, so clearing domainInitialized with
    /// ResetDomainInitialized switches off the unload path entirely.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainInitialized;
    [FixedAddressValueType]
    internal static Progress.State bd;
    [FixedAddressValueType]
    internal static Progress.State bg;
    /// <summary>
    /// Capacity of the app-domain exit list, counted in entries rather than bytes.
    /// _initatexit_app_domain sets it to 32 for a block of 32 pointer-sized slots.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Holds an EncodePointer result, not a raw address. It must go through DecodePointer before it
    /// is dereferenced. When it equals __onexitend_app_domain, the list is empty. Each slot holds
    /// an encoded function pointer; Mono cannot compile a pointer to a function pointer type, so
    /// the lists are void**.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void** __onexitbegin_app_domain;
    /// <summary>
    /// Encoded end of the appdomain exit list. After decoding, the entries are the slots from the
    /// decoded begin up to but not including this address. _run_exit_list sets this field to null
    /// together with the begin pointer.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void** __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value read by GetLockHandle. Null means no handle is stored, and
    /// InitializeLockObject clears it to null before calling SetLockObject.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* lockHandle;
    /// <summary>
    /// Counter kept by AddLockReference and RemoveLockReference. It reaches 0 only when every
    /// AddLockReference has been matched by one RemoveLockReference, and at that point
    /// RemoveLockReference calls FreeLockHandle.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockReferences;
    /// <summary>
    /// References to the module. LoadModule increments it, OnModuleUnload and CleanupFailedLoad
    /// decrement it, and the one that brings it to 0 runs UninitializeDefaultDomain.
    /// </summary>
    [FixedAddressValueType]
    internal static int moduleReferences;
    /// <summary>
    /// Process initialization is done. NeedsDefaultDomain reads it and
    /// UninitializeDefaultDomainCallback clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool processInitialized;
    /// <summary>
    /// Native initialization is done. NeedsDefaultDomain reads it and
    /// UninitializeDefaultDomainCallback clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool nativeInitialized;
    /// <summary>
    /// Native initialization was done from the module's constructor. While it is set,
    /// UninitializeDefaultDomainCallback runs _cexit and puts the native startup state back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static bool nativeInitializedByConstructor;
    /// <summary>
    /// The default domain was entered (EnterDefaultDomain). IsDefaultDomainEntered returns it and
    /// UninitializeDefaultDomain clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool defaultDomainEntered;
    /// <summary>
    /// The process exit list, kept like the app-domain one: its capacity, and its begin and end
    /// stored encoded. _initatexit_m sets them and _exit_callback runs the list.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_m;
    /// <summary>
    /// Stays null until _initatexit_m runs, and becomes null again once _run_exit_list frees the
    /// block. _run_exit_list returns at once while this field is null, so running the process list
    /// a second time does nothing.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void** __onexitbegin_m;
    /// <summary>
    /// Starts equal to __onexitbegin_m, so a new list has no entries and running it calls nothing.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void** __onexitend_m;
    /// <summary>
    /// uint.MaxValue means that no reason was recorded (NativeReasonAllowsLoad).
    /// </summary>
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;
    /// <summary>
    /// NativeReasonAllowsLoad reads this only when __native_dllmain_reason holds a value. In that
    /// case, any recorded value here makes it return true.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    /// <summary>
    /// Native startup: 0 not started, 1 started, 2 done.
    /// </summary>
    [FixedAddressValueType]
    internal static int __native_startup_state;
    /// <summary>
    /// Reverses EncodePointer within the same process. _run_exit_list decodes both list bounds and
    /// every slot before using them. A value that was never encoded decodes to an unrelated
    /// address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public unsafe static extern void* DecodePointer(void* Ptr);
    /// <summary>
    /// _run_exit_list compares each raw slot with this value and calls only the slots that differ
    /// from it.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public unsafe static extern void* _encoded_null();
    /// <summary>
    /// Both _initatexit methods pass their new block through this before storing it, so the list
    /// fields never hold the plain block address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public unsafe static extern void* EncodePointer(void* Ptr);
    /// <summary>
    /// Returns the block address of a full userdata, or the pointer itself for a light userdata, at
    /// index p1. It returns null for any other value. CallManagedCallback and CollectHandle read a
    /// handle value from the start of that address.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* lua_touserdata(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushboolean(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushlightuserdata(lua_State* p0, void* p1);
    /// <summary>
    /// Pops p2 values and pushes a C closure over the function p1, with those values as its
    /// upvalues.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushcclosure(lua_State* p0, void* p1, int p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* @new(uint p0);
    /// <summary>
    /// Pops the top value and stores it at integer key p2 of the table at p1, without invoking
    /// metamethods.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_rawseti(lua_State* p0, int p1, int p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_status(lua_State* p0);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* lua_topointer(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxQueryExceptionSize();
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxDetectRethrow(void* p0);
    /// <summary>
    /// Pops the top value, stores it in the table at p1 under a fresh integer key, and returns that
    /// key. The slot stays occupied until luaL_unref releases the same key.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_ref(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void er(lua_State* p0, lua_TValue* p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void es(lua_State* p0, lua_TValue* p1, sbyte* p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void es(lua_State* p0, lua_TValue* p1, LuaArgNil* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaState* et([MarshalAs(UnmanagedType.U1)] bool p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaState* et();
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void eu(LuaState* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ev(LuaState* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ew(LuaState* p0, LuaObject* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ex(LuaState* p0, LuaObject* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ez(LuaState* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fa(LuaState* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fb(LuaState* p0, LuaObject* p1, sbyte* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fc(LuaState* p0, sbyte* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fd(LuaState* p0, sbyte* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fe(LuaState* p0, sbyte* p1, uint p2, sbyte* p3, LuaObject* p4);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ff(LuaState* p0, LuaObject* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fg(LuaState* p0, LuaStateOutFile* p1, LuaObject* p2, LuaObject* p3, uint p4, int p5, uint p6);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fg(LuaState* p0, LuaStateOutFile* p1, sbyte* p2, LuaObject* p3, uint p4, int p5, uint p6);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fg(LuaState* p0, sbyte* p1, LuaObject* p2, LuaObject* p3, uint p4, int p5, uint p6);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fg(LuaState* p0, sbyte* p1, sbyte* p2, LuaObject* p3, uint p4, int p5, uint p6);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fh(LuaState* p0, sbyte* p1, uint p2, uint p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fi(LuaState* p0, LuaObject* p1, int p2, sbyte* p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaStateOutFile* fj(LuaStateOutFile* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void fk(LuaStateOutFile* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fl(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fl(LuaObject* p0, LuaState* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fl(LuaObject* p0, lua_State* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fl(LuaObject* p0, LuaState* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fl(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* fm(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void fn(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* fo(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fp(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fq(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fr(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fs(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ft(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fu(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fv(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fw(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fx(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fy(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool fz(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ga(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool gb(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool gc(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool gd(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ge(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool gf(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int gg(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double gh(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* gi(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort* gj(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint gk(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int gl(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern float gm(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double gn(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* go(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort* gp(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint gq(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* gs(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* gt(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* gu(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool gv(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaStackObject* gw(LuaObject* p0, LuaStackObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* gx(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void gy(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void gz(LuaObject* p0, int p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void gz(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ha(LuaObject* p0, int p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void hb(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint hc(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint hd(LuaObject* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* he(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void hf(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hg(LuaObject* p0, LuaObject* p1, LuaObject* p2, int p3, int p4);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hg(LuaObject* p0, LuaObject* p1, int p2, int p3, int p4);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hg(LuaObject* p0, LuaObject* p1, sbyte* p2, int p3, int p4);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hh(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hh(LuaObject* p0, int p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hi(LuaObject* p0, LuaObject* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hi(LuaObject* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hi(LuaObject* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hj(LuaObject* p0, LuaObject* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hj(LuaObject* p0, int p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hj(LuaObject* p0, sbyte* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hk(LuaObject* p0, LuaObject* p1, double p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hk(LuaObject* p0, int p1, double p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hk(LuaObject* p0, sbyte* p1, double p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hl(LuaObject* p0, LuaObject* p1, sbyte* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hl(LuaObject* p0, int p1, sbyte* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hl(LuaObject* p0, sbyte* p1, sbyte* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hm(LuaObject* p0, LuaObject* p1, ushort* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hm(LuaObject* p0, int p1, ushort* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hm(LuaObject* p0, sbyte* p1, ushort* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hn(LuaObject* p0, LuaObject* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hn(LuaObject* p0, int p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hn(LuaObject* p0, sbyte* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ho(LuaObject* p0, LuaObject* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ho(LuaObject* p0, int p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ho(LuaObject* p0, sbyte* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hp(LuaObject* p0, LuaObject* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hp(LuaObject* p0, int p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hp(LuaObject* p0, sbyte* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hq(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hq(LuaObject* p0, int p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hq(LuaObject* p0, sbyte* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hr(LuaObject* p0, LuaObject* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hr(LuaObject* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hr(LuaObject* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hs(LuaObject* p0, LuaObject* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hs(LuaObject* p0, int p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hs(LuaObject* p0, sbyte* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ht(LuaObject* p0, LuaObject* p1, double p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ht(LuaObject* p0, int p1, double p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ht(LuaObject* p0, sbyte* p1, double p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hu(LuaObject* p0, LuaObject* p1, sbyte* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hu(LuaObject* p0, int p1, sbyte* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hu(LuaObject* p0, sbyte* p1, sbyte* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hv(LuaObject* p0, LuaObject* p1, ushort* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hv(LuaObject* p0, int p1, ushort* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hv(LuaObject* p0, sbyte* p1, ushort* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hw(LuaObject* p0, LuaObject* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hw(LuaObject* p0, int p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hw(LuaObject* p0, sbyte* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hx(LuaObject* p0, LuaObject* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hx(LuaObject* p0, int p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hx(LuaObject* p0, sbyte* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hy(LuaObject* p0, LuaObject* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hy(LuaObject* p0, int p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* hy(LuaObject* p0, sbyte* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void hz(LuaObject* p0, LuaState* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ia(LuaObject* p0, LuaState* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ib(LuaObject* p0, LuaState* p1, double p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ic(LuaObject* p0, LuaState* p1, sbyte* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void id(LuaObject* p0, LuaState* p1, ushort* p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ie(LuaObject* p0, LuaState* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ig(LuaObject* p0, LuaState* p1, void* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ih(LuaObject* p0, LuaObject* p1);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ii(LuaObject* p0, LuaState* p1, int p2, int p3);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ij(LuaObject* p0, LuaObject* p1, sbyte* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ik(LuaObject* p0, LuaObject* p1, sbyte* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* il(LuaObject* p0, LuaObject* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* im(LuaObject* p0, LuaObject* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* im(LuaObject* p0, LuaObject* p1, LuaStackObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* io(LuaObject* p0, LuaObject* p1, sbyte* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ip(LuaObject* p0, LuaObject* p1, int p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* iq(LuaObject* p0, LuaObject* p1, LuaObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* iq(LuaObject* p0, LuaObject* p1, LuaStackObject* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* ir(LuaObject* p0, LuaObject* p1, sbyte* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* iu(LuaObject* p0, lua_TValue* p1, lua_TValue* p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaTableIterator* iv(LuaTableIterator* p0, LuaObject* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void iw(LuaTableIterator* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ix(LuaTableIterator* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void iy(LuaTableIterator* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool iz(LuaTableIterator* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ja(LuaTableIterator* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* jb(LuaTableIterator* p0);
    [DllImport(Natives.LuaPlusDLL, CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern LuaObject* jc(LuaTableIterator* p0);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_loadstring(lua_State* p0, sbyte* p1);
    /// <summary>
    /// Returns p2 when argument p1 is absent or nil. Otherwise it behaves like luaL_checkinteger
    /// and raises a Lua error for a non-number.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_optinteger(lua_State* p0, int p1, int p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* luaL_findtable(lua_State* p0, int p1, sbyte* p2, int p3);
    /// <summary>
    /// Allocates a block of p1 bytes owned by the Lua collector, pushes it as a full userdata and
    /// returns its address.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* lua_newuserdata(lua_State* p0, uint p1);
    /// <summary>
    /// Releases key p2 in the table at p1 so that a later luaL_ref can reuse it. It pairs with
    /// luaL_ref.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void luaL_unref(lua_State* p0, int p1, int p2);
    /// <summary>
    /// Raises the value on top of the stack as a Lua error and does not return to its caller.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_error(lua_State* p0);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_iscfunction(lua_State* p0, int p1);
    /// <summary>
    /// Compiles p2 bytes at p1 as a chunk named p3 and pushes the resulting function. On failure it
    /// pushes an error message and returns nonzero instead. Nothing runs until the pushed function
    /// is called.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_loadbuffer(lua_State* p0, sbyte* p1, uint p2, sbyte* p3);
    /// <summary>
    /// Returns 0 only for nil and false. Every other value, the number 0 included, gives 1.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_toboolean(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_isstring(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort* lua_towstring(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_yield(lua_State* p0, int p1);
    /// <summary>
    /// Pushes exactly p2 bytes from p1, so the data may contain zero bytes and needs no terminator.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushlstring(lua_State* p0, sbyte* p1, uint p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void luaL_checkany(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushlwstring(lua_State* p0, ushort* p1, uint p2);
    /// <summary>
    /// Sets the stack height to p1. A higher value fills the new slots with nil, a lower value
    /// drops values, and a negative value counts from the top.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_settop(lua_State* p0, int p1);
    /// <summary>
    /// Moves the top value down to slot p1 and shifts the values above that slot up by one.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_insert(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_pushthread(lua_State* p0);
    /// <summary>
    /// Pops the top value into slot p1 without shifting any other value.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_replace(lua_State* p0, int p1);
    /// <summary>
    /// Returns the index of the top value, which equals the number of values on the stack.
    /// CreateTable reads it to turn the new table's position into an absolute index.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_gettop(lua_State* p0);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_concat(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_setfenv(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_setmetatable(lua_State* p0, int p1);
    /// <summary>
    /// Pushes a copy of the value at p1. For a table, the copy refers to the same table, which is
    /// how CreateTable stores the table and still keeps it on the stack.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushvalue(lua_State* p0, int p1);
    /// <summary>
    /// Raises a Lua error unless the value at p1 is a userdata whose metatable is the registry
    /// entry named p2.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* luaL_checkudata(lua_State* p0, int p1, sbyte* p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double luaL_optnumber(lua_State* p0, int p1, double p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_getfield(lua_State* p0, int p1, sbyte* p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_gc(lua_State* p0, int p1, int p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* lua_typename(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_resume(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* luaL_gsub(lua_State* p0, sbyte* p1, sbyte* p2, sbyte* p3);
    /// <summary>
    /// Copies the zero-terminated string at p1 into Lua, so the caller's buffer can be released
    /// right after the call.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushstring(lua_State* p0, sbyte* p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void jd(void* p0);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_argerror(lua_State* p0, int p1, sbyte* p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double luaL_checknumber(lua_State* p0, int p1);
    /// <summary>
    /// Removes slot p1 and shifts the values above it down. lua_replace, by contrast, overwrites
    /// the slot.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_remove(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_typerror(lua_State* p0, int p1, sbyte* p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_checkinteger(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_rawget(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_rawgeti(lua_State* p0, int p1, int p2);
    /// <summary>
    /// Pops a key and pushes the next key and its value from the table at p1. It returns 0 with
    /// nothing pushed when the traversal is finished, and starting from nil begins a new walk.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_next(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_call(lua_State* p0, int p1, int p2);
    /// <summary>
    /// Returns 0 for values that cannot be converted, so a 0 result does not prove that the value
    /// was the number 0.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double lua_tonumber(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint lua_objlen(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_equal(lua_State* p0, int p1, int p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushnil(lua_State* p0);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void luaL_where(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void luaL_checktype(lua_State* p0, int p1, int p2);
    /// <summary>
    /// Returns 0 and pushes the existing table when the registry already has key p1. Otherwise it
    /// creates, registers and pushes a new table and returns 1.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_newmetatable(lua_State* p0, sbyte* p1);
    /// <summary>
    /// Works like luaL_loadbuffer but reads the file named p1. A null name reads standard input.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int luaL_loadfile(lua_State* p0, sbyte* p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);
    /// <summary>
    /// Calls the function that sits below p1 arguments in protected mode. On success it leaves the
    /// results and returns 0. On failure it returns nonzero with the error value pushed, and that
    /// value passes through the handler at p3 when p3 is not 0.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_pcall(lua_State* p0, int p1, int p2, int p3);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_lessthan(lua_State* p0, int p1, int p2);
    /// <summary>
    /// Sets t[k] = v, where t is the table at p1, v is the top value and k is the value just below
    /// it, then pops both v and k.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_settable(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_iswstring(lua_State* p0, int p1);
    /// <summary>
    /// Pops p2 values from p0 and pushes them onto p1. Both must be threads of the same Lua state.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_xmove(lua_State* p0, lua_State* p1, int p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_gettable(lua_State* p0, int p1);
    /// <summary>
    /// Returns nonzero for both full and light userdata, so CollectHandle treats either kind the
    /// same way.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_isuserdata(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_type(lua_State* p0, int p1);
    /// <summary>
    /// Grows the stack by p1 slots, or raises a Lua error whose message includes p2.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void luaL_checkstack(lua_State* p0, int p1, sbyte* p2);
    /// <summary>
    /// Returns 0 instead of raising an error when the stack cannot grow by p1 slots.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_checkstack(lua_State* p0, int p1);
    /// <summary>
    /// Compares the two values without calling any __eq metamethod, unlike lua_equal.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_rawequal(lua_State* p0, int p1, int p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lua_getmetatable(lua_State* p0, int p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_rawset(lua_State* p0, int p1);
    /// <summary>
    /// Pushes a new empty table with p1 array slots and p2 hash slots preallocated. The sizes
    /// affect only allocation, never contents, and CreateTable passes 0 for both.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_createtable(lua_State* p0, int p1, int p2);
    /// <summary>
    /// Returns the string at p1 and writes its length to p2 when p2 is not null. A number argument
    /// is converted to a string, and any other type raises a Lua error instead of returning.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* luaL_checklstring(lua_State* p0, int p1, nuint* p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushnumber(lua_State* p0, double p1);
    /// <summary>
    /// Converts a number at p1 into a string in place on the stack, which can disturb a lua_next
    /// traversal over that key. It returns null for values that are neither strings nor numbers.
    /// </summary>
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* lua_tolstring(lua_State* p0, int p1, nuint* p2);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void lua_pushwstring(lua_State* p0, ushort* p1);
    [DllImport(Natives.LuaDLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* luaL_optlstring(lua_State* p0, int p1, sbyte* p2, nuint* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* _getFiberPtrId();
    [DllImport(Natives.VCRuntime120, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
    /// <summary>
    /// Win32 Sleep: blocks the calling thread for p0 milliseconds.
    /// </summary>
    [DllImport(Natives.KERNEL32, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);
    /// <summary>
    /// _cexit runs the C runtime's exit-time cleanup and then returns instead of ending the
    /// process. UninitializeDefaultDomainCallback calls it only while
    /// nativeInitializedByConstructor is set and clears nativeInitializedByConstructor right after,
    /// so it runs at most once per set.
    /// </summary>
    [DllImport(Natives.VCRuntime120, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();
    [DllImport(Natives.VCRuntime120, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [DllImport(Natives.VCRuntime120, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
    /// <summary>
    /// Leaves the new table on the stack and also stores it in the table at self-&gt;index under
    /// name. Example with the parent at absolute index 1 and top 1: the new table goes to 2, name
    /// to 3 and the table's copy to 4. lua_settable pops 4 and 3 and sets parent[name], leaving top
    /// 2, which is written into result together with self's state.
    /// </summary>
    internal unsafe static LuaStackObject* CreateTable(LuaStackObject* self, LuaStackObject* result, sbyte* name, int narray, int lnhash) {
        // The first field of a LuaStackObject is read as the raw lua_State pointer, so this cast
        // depends on that field coming first.
        lua_createtable(*(lua_State**)self, 0, 0);
        lua_pushstring(*(lua_State**)self, name);
        lua_State* state;
        state = *(lua_State**)self;
        // gettop - 1 is the new table, because name sits above it. The copy becomes the value for
        // lua_settable, and the original stays behind as the result.
        lua_pushvalue(state, lua_gettop(state) - 1);
        // The index is used after three pushes, so it has to be absolute or a pseudo-index; a
        // negative relative index would now point at a different slot. lua_settable can run a
        // __newindex metamethod on the parent table.
        lua_settable(*(lua_State**)self, self->index);
        lua_State* topState;
        int top;
        topState = *(lua_State**)self;
        top = lua_gettop(topState);
        // result gets the same state pointer that self holds, typed as LuaState. The method
        // returns the result pointer the caller passed in.
        result->state = (LuaState*)topState;
        // top is the new table's position, because lua_settable popped the key and the copy that
        // sat above it.
        result->index = top;
        return result;
    }
    /// <summary>
    /// Same sequence as the string overload, with index pushed as a Lua number key. For index 3,
    /// this sets parent[3] to the new table, which is the integer slot 3 and not a string key "3".
    /// </summary>
    internal unsafe static LuaStackObject* CreateTable(LuaStackObject* self, LuaStackObject* result, int index, int narray, int lnhash) {
        lua_createtable(*(lua_State**)self, 0, 0);
        // The int converts implicitly to double for lua_pushnumber, and every int value is exact
        // as a double.
        lua_pushnumber(*(lua_State**)self, index);
        lua_State* state;
        state = *(lua_State**)self;
        lua_pushvalue(state, lua_gettop(state) - 1);
        lua_settable(*(lua_State**)self, self->index);
        lua_State* topState;
        int top;
        topState = *(lua_State**)self;
        top = lua_gettop(topState);
        result->state = (LuaState*)topState;
        result->index = top;
        return result;
    }
    /// <summary>
    /// Copies s into an ANSI string on the unmanaged heap and stores the pointer in the first field
    /// of self. Characters the system ANSI code page cannot represent do not round-trip. A null s
    /// gives a null pointer. Every call must be matched by exactly one FreeMarshalStringANSI.
    /// </summary>
    internal unsafe static ManagedLuaPlus.MarshalStringANSI* CreateMarshalStringANSI(ManagedLuaPlus.MarshalStringANSI* self, string s) {
        IntPtr buffer;
        // StringToHGlobalAnsi allocates with the same allocator as AllocHGlobal, which is why
        // FreeMarshalStringANSI releases the pointer with FreeHGlobal.
        buffer = Marshal.StringToHGlobalAnsi(s);
        *(void**)self = buffer.ToPointer();
        return self;
    }
    /// <summary>
    /// Releases the buffer from CreateMarshalStringANSI. The field is left holding the old address,
    /// so self must not be used again after this call.
    /// </summary>
    internal unsafe static void FreeMarshalStringANSI(ManagedLuaPlus.MarshalStringANSI* self) {
        IntPtr buffer;
        // Reads back the pointer stored at the start of self. FreeHGlobal does nothing for a zero
        // pointer, so the null left by a null s passes through harmlessly.
        buffer = new IntPtr(*(sbyte**)self);
        Marshal.FreeHGlobal(buffer);
    }
    /// <summary>
    /// UTF-16 counterpart of CreateMarshalStringANSI. The buffer takes 2 bytes per char plus a
    /// 2-byte terminator, so "ab" uses 6 bytes. It must be matched by one FreeMarshalStringUnicode.
    /// </summary>
    internal unsafe static ManagedLuaPlus.MarshalStringUnicode* CreateMarshalStringUnicode(ManagedLuaPlus.MarshalStringUnicode* self, string s) {
        IntPtr buffer;
        // StringToHGlobalUni returns IntPtr.Zero for a null s, which leaves a null pointer in
        // self.
        buffer = Marshal.StringToHGlobalUni(s);
        *(void**)self = buffer.ToPointer();
        return self;
    }
    /// <summary>
    /// Releases the buffer from CreateMarshalStringUnicode. As with FreeMarshalStringANSI, the
    /// stored pointer is not cleared.
    /// </summary>
    internal unsafe static void FreeMarshalStringUnicode(ManagedLuaPlus.MarshalStringUnicode* self) {
        IntPtr buffer;
        buffer = new IntPtr(*(ushort**)self);
        Marshal.FreeHGlobal(buffer);
    }
    /// <summary>
    /// Calls fn on self, then releases self through delete only when bit 0 of flags is set. Flags 1
    /// and 3 delete, while flags 0 and 2 do not. The returned pointer equals self in every case and
    /// must not be dereferenced after a delete.
    /// </summary>
    internal unsafe static void* DestroyLuaObject(LuaObject* self, uint flags) {
        fn(self);
        if ((flags & 1) != 0) {
            delete(self);
        }
        return self;
    }
    /// <summary>
    /// Its signature fits a Lua C function: it takes the running lua_State and returns the number
    /// of results it left on the stack, which here is whatever the callback's Invoke returns. Both
    /// fixed pseudo-index slots must hold userdata whose first pointer-sized field is a GCHandle
    /// value. The first handle's target is a LuaPlusCallback and the second's is a LuaState.
    /// </summary>
    internal unsafe static int CallManagedCallback(lua_State* inState) {
        ManagedLuaPlus.LuaState state;
        ManagedLuaPlus.LuaPlusCallback callback;
        void* callbackPtr;
        void* statePtr;
        // Reads the handle value stored at the start of the userdata block. The dereference needs
        // lua_touserdata to have returned a real block, so the slot must hold userdata.
        callbackPtr = *(void**)lua_touserdata(inState, -10003);
        statePtr = *(void**)lua_touserdata(inState, -10004);
        GCHandle stateHandle;
        GCHandle callbackHandle;
        callbackHandle = GCHandle.FromIntPtr((IntPtr)callbackPtr);
        // The handle targets must still be allocated. Once CollectHandle has freed a handle, this
        // lookup is no longer valid.
        callback = (ManagedLuaPlus.LuaPlusCallback)(callbackHandle.Target);
        stateHandle = GCHandle.FromIntPtr((IntPtr)statePtr);
        // The cast throws InvalidCastException when the target is not a LuaState. A null target
        // reaches Invoke as null.
        state = (ManagedLuaPlus.LuaState)(stateHandle.Target);
        // Exceptions from Invoke propagate out of this method unchanged. Nothing here turns them
        // into Lua errors.
        return callback.Invoke(state);
    }
    /// <summary>
    /// Looks at the value at stack index 1. When it is userdata, it frees the GCHandle whose value
    /// sits at the start of that block. It returns 0, so it leaves no results for Lua, and a
    /// non-userdata argument changes nothing.
    /// </summary>
    internal unsafe static int CollectHandle(lua_State* state) {
        if (lua_isuserdata(state, 1) != 0) {
            GCHandle handle;
            handle = GCHandle.FromIntPtr((IntPtr)(*(void**)lua_touserdata(state, 1)));
            // Free does not touch the userdata block, which still holds the old value. No later
            // lookup may go through it.
            handle.Free();
        }
        return 0;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeOutFileRoot(OutFileRoot* self) {
        IntPtr handle;
        handle = new IntPtr(*(void**)self);
        ((GCHandle)handle).Free();
        *(void**)self = null;
    }
    [SecuritySafeCritical]
    internal unsafe static ManagedLuaPlus.LuaStateOutFile GetOutFileRoot(OutFileRoot* self) {
        IntPtr handle;
        handle = new IntPtr(*(void**)self);
        return (ManagedLuaPlus.LuaStateOutFile)((GCHandle)handle).Target;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NativeReasonAllowsLoad() {
        if (__native_dllmain_reason == uint.MaxValue) {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue) {
            return true;
        }
        return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
    }
    /// <summary>
    /// Always throws. The exception carries the load failure as its inner exception and the cleanup
    /// failure as the nested one, which is null when the cleanup threw something that is not an
    /// Exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    /// <summary>
    /// Both overloads always throw, so callers never continue past them.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new ModuleLoadException(errorMessage);
    }
    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) {
        throw new ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// Passes the handler to ModuleUninitializer's shared instance. OnModuleUnload is the only
    /// handler this class adds.
    /// </summary>
    internal static void AddUnloadHandler(EventHandler handler) {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    [SecuritySafeCritical]
    internal unsafe static Guid ToGuid(_GUID* guid) {
        return new Guid(guid->Data1, guid->Data2, guid->Data3, guid->Data4[0], guid->Data4[1], guid->Data4[2], guid->Data4[3], guid->Data4[4], guid->Data4[5], guid->Data4[6], guid->Data4[7]);
    }
    [SecuritySafeCritical]
    internal unsafe static int EnterDefaultDomainCallback(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    /// <summary>
    /// The module has process initialization to run: _initatexit_m.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasProcessInitialization() {
        // This is a constant true, so every check of the form HasProcessInitialization() && X
        // depends only on X.
        return true;
    }
    /// <summary>
    /// The module has native initialization to run: its native startup.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNativeInitialization() {
        // Also a constant true, so the native stage's condition depends only on nativeInitialized
        // and the startup state.
        return true;
    }
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsDefaultDomain() {
        // && binds tighter than ||, so this reads as (HasProcessInitialization() &&
        // !processInitialized) || (HasNativeInitialization() && !nativeInitialized && native
        // startup state == 0). Either group alone makes the result true.
        return HasProcessInitialization() && !processInitialized || HasNativeInitialization() && !nativeInitialized && __native_startup_state == 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDefaultDomainEntered() {
        return defaultDomainEntered;
    }
    /// <summary>
    /// Enters the default domain: runs the cookie callback and records the entry in
    /// defaultDomainEntered.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void EnterDefaultDomain() {
        // The callback runs before the flag is set. If it threw, defaultDomainEntered would stay
        // false and UninitializeDefaultDomain would later skip the default domain.
        EnterDefaultDomainCallback(null);
        defaultDomainEntered = true;
    }
    /// <summary>
    /// Each of these resets puts one fixed-address field back to zero or false. Clearing
    /// domainInitialized makes OnModuleUnload skip all later unload work, and clearing
    /// unloadStarted lets OnModuleUnload run its unload work again.
    /// </summary>
    internal static void ResetDomainInitialized() {
        domainInitialized = 0;
    }
    internal static void ResetUnloadStarted() {
        unloadStarted = 0;
    }
    internal static void df() {
        av = false;
    }
    internal static void dg() {
        bd = 0;
    }
    internal static void dh() {
        ay = 0;
    }
    internal static void di() {
        bg = 0;
    }
    internal static void dj() {
        at = 0;
    }
    [SecurityCritical]
    internal unsafe static void InitializeDefaultDomain(LanguageSupport* self) {
        SetStringRoot((StringRoot*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        EnterDefaultDomain();
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void RegisterForUnload(LanguageSupport* self) {
        // The message is set before OnModuleUnload is registered, so a failure during registration
        // reports the unload-event stage.
        SetStringRoot((StringRoot*)self, "The C++ module failed to load during registration for the unload events.\n");
        AddUnloadHandler(OnModuleUnload);
    }
    /// <summary>
    /// The load's stages. Each sets its own message first, so that GetStringRoot names the stage
    /// that failed.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void RunLoadStages(LanguageSupport* self) {
        // Runs only when NeedsDefaultDomain reports pending process or native initialization. On a
        // load where both are already done, the default domain is not entered again.
        if (NeedsDefaultDomain()) {
            InitializeDefaultDomain(self);
        }
        SetStringRoot((StringRoot*)self, "The C++ module failed to load during native initialization.\n");
        // The state check makes this stage run once. The state then stays 2 until
        // UninitializeDefaultDomainCallback resets it to 0, which it does only while
        // nativeInitializedByConstructor is set.
        if (HasNativeInitialization() && __native_startup_state == 0) {
            // Started, then done: the module has no native initializers to run in between.
            __native_startup_state = 1;
            __native_startup_state = 2;
            nativeInitialized = true;
            // This flag is what later lets UninitializeDefaultDomainCallback call _cexit and reset
            // the startup state.
            nativeInitializedByConstructor = true;
        }
        SetStringRoot((StringRoot*)self, "The C++ module failed to load during process initialization.\n");
        if (HasProcessInitialization() && !processInitialized) {
            // Builds the process exit list and takes one reference on the lock object.
            // processInitialized is set afterwards, so a later load does not build a second
            // process list while the first one exists.
            _initatexit_m();
            processInitialized = true;
        }
        SetStringRoot((StringRoot*)self, "The C++ module failed to load during appdomain initialization.\n");
        ResetDomainInitialized();
        ResetUnloadStarted();
        df();
        dg();
        dh();
        di();
        dj();
        // Builds a fresh appdomain exit list and takes one lock reference for it. This happens on
        // every load, unlike the process list.
        _initatexit_app_domain();
        // Set only after the list exists, so OnModuleUnload never starts its unload work before
        // the appdomain list has been built.
        domainInitialized = 1;
        // Registration is the last stage. If it throws, LoadModule's cleanup runs the appdomain
        // list that was just built.
        RegisterForUnload(self);
    }
    [SecurityCritical]
    internal unsafe static void UninitializeAppDomain() {
        _app_exit_callback();
    }
    [SecurityCritical]
    internal unsafe static int UninitializeDefaultDomainCallback(void* cookie) {
        _exit_callback();
        processInitialized = false;
        if (nativeInitializedByConstructor) {
            // _cexit runs before the startup state is reset, so the runtime cleanup finishes while
            // the state still reads 2.
            _cexit();
            // Resetting the native startup state to 0 is one of the conditions NeedsDefaultDomain
            // checks before reporting true.
            __native_startup_state = 0;
            nativeInitializedByConstructor = false;
        }
        nativeInitialized = false;
        return 0;
    }
    /// <summary>
    /// Runs on the last reference: leaves the default domain through
    /// UninitializeDefaultDomainCallback while it was entered.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void UninitializeDefaultDomain() {
        if (IsDefaultDomainEntered()) {
            UninitializeDefaultDomainCallback(null);
            // Cleared after the callback, so a second call skips it. If the callback throws, the
            // flag stays true.
            defaultDomainEntered = false;
        }
    }
    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnModuleUnload(object source, EventArgs arguments) {
        bool lastReference;
        if (domainInitialized != 0 && Interlocked.Exchange(ref unloadStarted, 1) == 0) {
            // The count is read as the decrement happens, before UninitializeAppDomain runs.
            // Example: moduleReferences 2 becomes 1, UninitializeAppDomain runs, and
            // UninitializeDefaultDomain is skipped. moduleReferences 1 becomes 0,
            // UninitializeAppDomain runs, and then UninitializeDefaultDomain runs.
            lastReference = Interlocked.Decrement(ref moduleReferences) == 0;
            UninitializeAppDomain();
            if (lastReference) {
                UninitializeDefaultDomain();
            }
        }
    }
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void CleanupFailedLoad(LanguageSupport* self, Exception innerException) {
        bool lastReference;
        try {
            // UninitializeAppDomain runs even when other references remain. Only
            // UninitializeDefaultDomain waits for the count to reach 0.
            lastReference = Interlocked.Decrement(ref moduleReferences) == 0;
            UninitializeAppDomain();
            if (lastReference) {
                UninitializeDefaultDomain();
            }
        } catch (Exception nested) {
            // Reports both failures together. This call always throws, so an exception from
            // cleanup never escapes without the load's own exception attached.
            ThrowNestedModuleLoadException(innerException, nested);
        } catch {
            // A catch without a type receives thrown objects that are not Exception instances.
            // With no object to pass, the nested slot is null.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }
    [SecurityCritical]
    internal unsafe static LanguageSupport* CreateLanguageSupport(LanguageSupport* self) {
        // Allocates the handle that holds the stage message. Every CreateLanguageSupport must be
        // matched by one DestroyLanguageSupport, or the handle stays allocated.
        AllocStringRoot((StringRoot*)self);
        return self;
    }
    [SecurityCritical]
    internal unsafe static void DestroyLanguageSupport(LanguageSupport* self) {
        FreeStringRoot((StringRoot*)self);
    }
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void LoadModule(LanguageSupport* self) {
        bool referenceTaken = false;
        // The increment and the flag are set inside the finally of an empty try within a
        // constrained region. A thread abort cannot land between them, so referenceTaken is true
        // exactly when moduleReferences was incremented.
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // This is the generic message. Later stages overwrite it with SetStringRoot, so
            // GetStringRoot returns the message of the stage that failed.
            SetStringRoot((StringRoot*)self, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                Interlocked.Increment(ref moduleReferences);
                referenceTaken = true;
            }
            // Runs outside the constrained region, so any stage failure, including one after the
            // reference was taken, reaches the catch blocks below.
            RunLoadStages(self);
        } catch (Exception error) {
            // Only a reference that was actually taken is released. Releasing one that was never
            // taken would drive moduleReferences below its true count and run
            // UninitializeDefaultDomain too early.
            if (referenceTaken) {
                CleanupFailedLoad(self, error);
            }
            // Always throws. If CleanupFailedLoad threw first, this line is not reached and the
            // combined exception from ThrowNestedModuleLoadException propagates instead.
            ThrowModuleLoadException(GetStringRoot((StringRoot*)self), error);
        } catch {
            // This catch handles thrown objects that are not Exception instances. It releases the
            // reference the same way, but has no inner exception to attach.
            if (referenceTaken) {
                CleanupFailedLoad(self, null);
            }
            ThrowModuleLoadException(GetStringRoot((StringRoot*)self), null);
        }
    }
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static StringRoot* AllocStringRoot(StringRoot* self) {
        IntPtr handle;
        handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)self = handle.ToPointer();
        return self;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeStringRoot(StringRoot* self) {
        // Frees the handle from AllocStringRoot and zeroes the field. Neither SetStringRoot nor
        // GetStringRoot may be used on self afterwards.
        IntPtr handle;
        handle = new IntPtr(*(void**)self);
        ((GCHandle)handle).Free();
        *(void**)self = null;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static StringRoot* SetStringRoot(StringRoot* self, string t) {
        IntPtr handle;
        handle = new IntPtr(*(void**)self);
        GCHandle target = (GCHandle)handle;
        target.Target = t;
        return self;
    }
    [SecuritySafeCritical]
    internal unsafe static string GetStringRoot(StringRoot* self) {
        IntPtr handle;
        handle = new IntPtr(*(void**)self);
        return (string)((GCHandle)handle).Target;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ValueType GetLockHandle() {
        if (lockHandle != null) {
            return GCHandle.FromIntPtr(new IntPtr(lockHandle));
        }
        return null;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void InitializeLockObject(object value) {
        // Setting the field to null makes SetLockObject allocate a new handle rather than retarget
        // an existing one.
        lockHandle = null;
        SetLockObject(value);
    }
    /// <summary>
    /// Stores value as the global lock's object, allocating the handle in lockHandle when there is
    /// none.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void SetLockObject(object value) {
        if (lockHandle == null) {
            // GCHandle.Alloc makes a normal handle, which keeps value alive until FreeLockHandle
            // frees the handle.
            lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
        } else {
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(lockHandle));
            // Reuses the existing handle, so replacing the object leaves lockReferences unchanged.
            handle.Target = value;
        }
    }
    /// <summary>
    /// The global lock's object, or null when no handle is stored.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static object GetLockObject() {
        // A null result means no handle is stored. Otherwise the boxed value is unboxed to read
        // its target.
        ValueType handle = GetLockHandle();
        if (handle == null) {
            return null;
        }
        return ((GCHandle)handle).Target;
    }
    /// <summary>
    /// Frees the global lock's handle and sets lockHandle to null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeLockHandle() {
        if (lockHandle != null) {
            // FromIntPtr rebuilds the handle from its stored value. After Free, the null field
            // makes GetLockHandle report that no handle exists.
            GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
            lockHandle = null;
        }
    }
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject() {
        // True only when a handle is stored and its target is not null. AddLockReference uses this
        // to decide whether to create a new object.
        return GetLockObject() != null;
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockReference() {
        // Example: with no lock object, the first call creates one, resets the count to 0 and
        // leaves it at 1. A second call finds the object and raises the count to 2.
        if (!HasLockObject()) {
            InitializeLockObject(new object());
            lockReferences = 0;
        }
        lockReferences = lockReferences + 1;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference() {
        // Example: two references drop to 1 and the handle is kept. The next call drops the count
        // to 0 and frees the handle, and a later AddLockReference starts over with a new object.
        lockReferences = lockReferences - 1;
        if (lockReferences == 0) {
            FreeLockHandle();
        }
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireLock() {
        // Counts a reference and reports whether the lock object now exists. It only counts: no
        // thread waits here.
        AddLockReference();
        return HasLockObject();
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock() {
        // Each AcquireLock that returned true must be matched by one call here, which
        // _run_exit_list makes when it finishes a list.
        RemoveLockReference();
    }
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m() {
        int result;
        result = 0;
        if (AcquireLock()) {
            IntPtr block;
            // Allocates 32 pointer-sized slots, which is 256 bytes in a 64-bit process and 128
            // bytes in a 32-bit one.
            block = Marshal.AllocHGlobal(32 * sizeof(void*));
            // The block is stored encoded, so anything reading __onexitbegin_m or __onexitend_m
            // must decode it first. __onexitbegin_m and __onexitend_m start equal and
            // __exit_list_size_m is set to 32.
            __onexitbegin_m = (void**)EncodePointer(block.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32;
            // Returns 1 when the list was built. It returns 0 only when AcquireLock returned
            // false, in which case the list fields are left as they were.
            result = 1;
        }
        return result;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain() {
        // Uses the same block size and encoding as _initatexit_m, but stores the result in the
        // appdomain fields. It returns 1 whichever branch runs.
        if (AcquireLock()) {
            IntPtr block;
            block = Marshal.AllocHGlobal(32 * sizeof(void*));
            __onexitbegin_app_domain = (void**)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }
    [SecurityCritical]
    internal unsafe static void _app_exit_callback() {
        // Passing the fields by ref lets _run_exit_list null them, which makes a later call a
        // no-op.
        _run_exit_list(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }
    [SecurityCritical]
    internal unsafe static void _exit_callback() {
        // Runs and frees the process exit list. Passing the fields by ref has the same effect as
        // for the appdomain list.
        _run_exit_list(ref __onexitbegin_m, ref __onexitend_m);
    }
    /// <summary>
    /// Calls the entries of an exit list from the end back to the begin, skipping those that hold
    /// _encoded_null(), then frees the block and releases the global lock's reference that
    /// _initatexit_* took. A list that was never set up is left.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void _run_exit_list(ref void** begin, ref void** end) {
        // A null begin means the list was never built or has already been run. Returning here
        // keeps the lock count from dropping twice for one list.
        if (begin == null) {
            return;
        }
        void** first = (void**)DecodePointer(begin);
        void** entry = (void**)DecodePointer(end);
        // The pre-decrement walks from the last filled slot down to the first. Example with three
        // entries: end is first + 3, so slots first + 2, first + 1 and first are visited in that
        // order, and the loop stops once entry falls below first. A fresh list has end equal to
        // first and calls nothing.
        while (--entry >= first) {
            if (*entry != _encoded_null()) {
                ((delegate*<void>)DecodePointer(*entry))();
            }
        }
        // Frees the decoded address, which is the one AllocHGlobal returned. The encoded value is
        // a different number and must not be freed.
        Marshal.FreeHGlobal((IntPtr)first);
        // Both fields are nulled, so the next call returns at the null check above.
        begin = null;
        end = null;
        // Drops the reference taken when this list was built. With both lists built the count is
        // 2: running the appdomain list leaves 1, and running the process list reaches 0 and frees
        // the lock handle.
        ReleaseLock();
    }
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() {
        return typeof(ThisModule).Module.ModuleHandle;
    }
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        IntPtr functionPointer;
        RuntimeMethodHandle methodHandle;
        ModuleHandle module = GetThisModuleHandle();
        methodHandle = module.ResolveMethodHandle((int)(void*)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
