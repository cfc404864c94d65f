/*
 * Checks the startup and shutdown bookkeeping kept in Module1's static fields. Loading sets the
 * domain, process and native flags, the reference counts and empty exit lists, and registers
 * OnModuleUnload with ModuleUninitializer. Unloading a domain runs that handler, which drains the
 * exit lists and clears the flags. Because the tests read and write these statics directly, each
 * test that changes a flag, count or list restores it before it ends, either in a finally block or
 * by calling _initatexit_app_domain again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using ModuleSupport;
using Xunit;

/// <summary>
/// The module's load, unload, exit lists and lock. Tests that change the module's state put it
/// back; being in one class, they do not run in parallel with each other.
/// </summary>
public class ModuleTests {
    [Fact]
    public unsafe void LoadingTheModuleRunsEveryStage() {
        // One load leaves the domain initialized once with one module reference. Each exit list
        // must be non-null with its begin pointer equal to its end pointer, meaning it holds no
        // entries yet.
        Assert.Equal(1, Module1.domainInitialized);
        Assert.Equal(1, Module1.moduleReferences);
        Assert.True(Module1.IsDefaultDomainEntered());
        Assert.True(Module1.processInitialized);
        Assert.True(Module1.nativeInitialized);
        Assert.True(Module1.nativeInitializedByConstructor);
        Assert.NotEqual(0, Module1.__native_startup_state);
        Assert.True(Module1.__onexitbegin_m != null && Module1.__onexitbegin_m == Module1.__onexitend_m);
        Assert.True(Module1.__onexitbegin_app_domain != null && Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain);
        Assert.Contains(new EventHandler(Module1.OnModuleUnload), ModuleUninitializer._ModuleUninitializer.handlers);
    }

    /// <summary>
    /// Loads the module in another domain and records its state after OnModuleUnload, at
    /// DomainUnload.
    /// </summary>
    public class UnloadProbe : MarshalByRefObject {
        /// <summary>
        /// This runs inside the new domain, so it sets that domain's copy of the statics. record
        /// travels as a long, a plain value across the domain boundary. It points at process-wide
        /// native memory, so the caller can read it after the domain is gone.
        /// </summary>
        public unsafe void Load(long record, bool nativeStartupFromConstructor) {
            Module1.nativeInitializedByConstructor = nativeStartupFromConstructor;
            Module1.AddUnloadHandler((source, arguments) => {
                int* values = (int*)record;
                values[0] = Module1.unloadStarted;
                values[1] = Module1.moduleReferences;
                // 1 if any startup flag survived the unload; the caller expects 0, meaning all
                // were cleared.
                values[2] = Module1.processInitialized || Module1.nativeInitialized || Module1.nativeInitializedByConstructor || Module1.IsDefaultDomainEntered() ? 1 : 0;
                values[3] = Module1.__native_startup_state;
                values[4] = Module1.__onexitbegin_m == null && Module1.__onexitbegin_app_domain == null ? 1 : 0;
            });
        }
    }

    [Theory]
    [InlineData(true, 0)]
    [InlineData(false, 2)]
    public unsafe void UnloadingTheDomainRunsTheExitWork(bool nativeStartupFromConstructor, int startupStateAfter) {
        IntPtr record = Marshal.AllocHGlobal(5 * sizeof(int));
        // Passing the current SetupInformation lets the new domain find this test assembly.
        AppDomain domain = AppDomain.CreateDomain("unload", null, AppDomain.CurrentDomain.SetupInformation);
        UnloadProbe probe = (UnloadProbe)domain.CreateInstanceAndUnwrap(typeof(UnloadProbe).Assembly.FullName, typeof(UnloadProbe).FullName);
        probe.Load((long)record, nativeStartupFromConstructor);
        AppDomain.Unload(domain);
        int* values = (int*)record;
        Assert.Equal(new[] { 1, 0, 0, startupStateAfter, 1 }, new[] { values[0], values[1], values[2], values[3], values[4] });
        Marshal.FreeHGlobal(record);
    }

    [Fact]
    public void OnModuleUnloadDoesNothingBeforeTheDomainIsInitializedOrAfterTheFirstNotice() {
        // OnModuleUnload must return early both while domainInitialized is 0 and once
        // unloadStarted is 1, leaving moduleReferences unchanged. The finally puts both flags back
        // to their loaded values, since other tests read them.
        int references = Module1.moduleReferences;
        try {
            Module1.domainInitialized = 0;
            Module1.OnModuleUnload(null, EventArgs.Empty);
            Assert.Equal(0, Module1.unloadStarted);
            Module1.domainInitialized = 1;
            Module1.unloadStarted = 1;
            Module1.OnModuleUnload(null, EventArgs.Empty);
            Assert.Equal(references, Module1.moduleReferences);
        } finally {
            Module1.domainInitialized = 1;
            Module1.unloadStarted = 0;
        }
    }

    /// <summary>
    /// Records the order in which exit entries run. The methods are static because the list stores
    /// plain function pointers with no target object.
    /// </summary>
    static List<int> called = new List<int>();
    static void First() {
        called.Add(1);
    }
    static void Second() {
        called.Add(2);
    }

    [Fact]
    public unsafe void TheExitListRunsFromTheEndBackSkipsEmptySlotsAndIsFreed() {
        // Entries are stored encoded. Because begin equals end in the empty list, decoding the end
        // pointer gives the first slot, and the end is re-encoded one past the last slot. With
        // size 3 the list would be First, an encoded null, Second, and a run must call Second,
        // then First, skipping the null.
        int references = Module1.lockReferences;
        // A list filled to the capacity that _initatexit_app_domain gives it.
        uint size = Module1.__exit_list_size_app_domain;
        void** slot = (void**)Module1.DecodePointer(Module1.__onexitend_app_domain);
        slot[0] = Module1.EncodePointer((delegate*<void>)&First);
        for (int i = 1; i < size - 1; i++) {
            slot[i] = Module1._encoded_null();
        }
        slot[size - 1] = Module1.EncodePointer((delegate*<void>)&Second);
        Module1.__onexitend_app_domain = (void**)Module1.EncodePointer(slot + size);
        called.Clear();
        Module1._app_exit_callback();
        Assert.Equal(new[] { 2, 1 }, called);
        Assert.True(Module1.__onexitbegin_app_domain == null);
        // One run drops a lock reference and nulls the begin pointer, so the second call finds no
        // list and leaves the count alone.
        Assert.Equal(references - 1, Module1.lockReferences);
        Module1._app_exit_callback();
        Assert.Equal(references - 1, Module1.lockReferences);
        // Rebuilds the empty domain list for the tests and unload that follow.
        Module1._initatexit_app_domain();
    }

    [Fact]
    public void TheLockIsFreedWhenItsCountReachesZeroAndMadeAgain() {
        // Removing every reference frees the lock object. AcquireLock then makes a new one holding
        // one reference, which is why the loop adds back only references - 1.
        int references = Module1.lockReferences;
        object held = Module1.GetLockObject();
        Assert.NotNull(held);
        for (int i = 0; i < references; i++) {
            Module1.RemoveLockReference();
        }
        Assert.Null(Module1.GetLockObject());
        Assert.True(Module1.AcquireLock());
        Assert.NotSame(held, Module1.GetLockObject());
        for (int i = 1; i < references; i++) {
            Module1.AddLockReference();
        }
        Assert.Equal(references, Module1.lockReferences);
    }

    [Fact]
    public unsafe void ToGuidGivesTheEqualGuid() {
        Guid expected = Guid.NewGuid();
        // On a little-endian machine, ToByteArray uses the field layout that _GUID has in memory,
        // so the pinned bytes read as an equal _GUID.
        fixed (byte* native = expected.ToByteArray()) {
            Assert.Equal(expected, Module1.ToGuid((_GUID*)native));
        }
    }

    [Fact]
    public unsafe void ResolveFunctionPointerGivesTheFunctionPointerOfAMethodToken() {
        MethodInfo method = typeof(Module1).GetMethod(nameof(Module1.NativeReasonAllowsLoad), BindingFlags.Static | BindingFlags.NonPublic);
        // The argument carries a metadata token rather than an address. The result must match the
        // entry point the runtime reports for that method.
        delegate*<void*> found = Module1.ResolveFunctionPointer((delegate*<void*>)(void*)method.MetadataToken);
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (IntPtr)found);
    }

    [Fact]
    public void NativeReasonAllowsLoadWithNoReasonOrAVcclritReasonButNotForDllMainReasonOne() {
        try {
            Assert.True(Module1.NativeReasonAllowsLoad());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.NativeReasonAllowsLoad());
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.NativeReasonAllowsLoad());
            Module1.__native_dllmain_reason = 1;
            Module1.__native_vcclrit_reason = 0;
            Assert.True(Module1.NativeReasonAllowsLoad());
        } finally {
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
        }
    }

    [Fact]
    public void NeedsDefaultDomainWhileProcessOrNativeInitializationIsMissing() {
        try {
            Assert.False(Module1.NeedsDefaultDomain());
            Module1.processInitialized = false;
            Assert.True(Module1.NeedsDefaultDomain());
            Module1.processInitialized = true;
            Module1.nativeInitialized = false;
            Assert.False(Module1.NeedsDefaultDomain());
            Module1.__native_startup_state = 0;
            Assert.True(Module1.NeedsDefaultDomain());
        } finally {
            Module1.processInitialized = true;
            Module1.nativeInitialized = true;
            Module1.__native_startup_state = 2;
        }
    }

    [Fact]
    public void TheLoadExceptionsKeepTheirCauses() {
        Exception cause = new InvalidOperationException();
        Exception nested = new Exception();
        // The stage text becomes the message as given, and the cause is kept as InnerException.
        // The nested form keeps its two arguments as InnerException and NestedException.
        ModuleLoadException error = Assert.Throws<ModuleLoadException>(() => Module1.ThrowModuleLoadException("stage", cause));
        Assert.Equal("stage", error.Message);
        Assert.Same(cause, error.InnerException);
        ModuleLoadExceptionHandlerException both = Assert.Throws<ModuleLoadExceptionHandlerException>(() => Module1.ThrowNestedModuleLoadException(cause, nested));
        Assert.Same(cause, both.InnerException);
        Assert.Same(nested, both.NestedException);
    }

    [Fact]
    public unsafe void AStageThatThrowsReleasesItsReferenceAndNamesTheStage() {
        ModuleUninitializer uninitializer = ModuleUninitializer._ModuleUninitializer;
        int references = Module1.moduleReferences;
        ModuleLoadException error = null;
        LanguageSupport support;
        Module1.CreateLanguageSupport(&support);
        try {
            ModuleUninitializer._ModuleUninitializer = null;
            Module1.LoadModule(&support);
        } catch (ModuleLoadException thrown) {
            error = thrown;
        } finally {
            ModuleUninitializer._ModuleUninitializer = uninitializer;
            Module1._initatexit_app_domain();
            Module1.DestroyLanguageSupport(&support);
        }
        Assert.Equal("The C++ module failed to load during registration for the unload events.\n", error.Message);
        Assert.IsType<NullReferenceException>(error.InnerException);
        Assert.Equal(references, Module1.moduleReferences);
        Assert.Equal(IntPtr.Zero, support.message.handle);
    }
}
