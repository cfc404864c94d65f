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
        Assert.Equal(1, Module1.ba);
        Assert.Equal(1, Module1.bl);
        Assert.True(Module1.db());
        Assert.True(Module1.bi);
        Assert.True(Module1.bk);
        Assert.True(Module1.bo);
        Assert.NotEqual(0, Module1.__native_startup_state);
        Assert.True(Module1.bt != null && Module1.bt == Module1.bu);
        Assert.True(Module1.__onexitbegin_app_domain != null && Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain);
        Assert.Contains(new EventHandler(Module1.dv), ModuleUninitializer._ModuleUninitializer.handlers);
    }

    /// <summary>
    /// Loads the module in another domain and records its state after dv, at DomainUnload.
    /// </summary>
    public class UnloadProbe : MarshalByRefObject {
        public unsafe void Load(long record, bool nativeStartupFromConstructor) {
            Module1.bo = nativeStartupFromConstructor;
            Module1.ct((source, arguments) => {
                int* values = (int*)record;
                values[0] = Module1.ap;
                values[1] = Module1.bl;
                values[2] = Module1.bi || Module1.bk || Module1.bo || Module1.db() ? 1 : 0;
                values[3] = Module1.__native_startup_state;
                values[4] = Module1.bt == null && Module1.__onexitbegin_app_domain == null ? 1 : 0;
            });
        }
    }

    [Theory]
    [InlineData(true, 0)]
    [InlineData(false, 2)]
    public unsafe void UnloadingTheDomainRunsTheExitWork(bool nativeStartupFromConstructor, int startupStateAfter) {
        IntPtr record = Marshal.AllocHGlobal(5 * sizeof(int));
        AppDomain domain = AppDomain.CreateDomain("unload", null, AppDomain.CurrentDomain.SetupInformation);
        UnloadProbe probe = (UnloadProbe)domain.CreateInstanceAndUnwrap(typeof(UnloadProbe).Assembly.FullName, typeof(UnloadProbe).FullName);
        probe.Load((long)record, nativeStartupFromConstructor);
        AppDomain.Unload(domain);
        int* values = (int*)record;
        Assert.Equal(new[] { 1, 0, 0, startupStateAfter, 1 }, new[] { values[0], values[1], values[2], values[3], values[4] });
        Marshal.FreeHGlobal(record);
    }

    [Fact]
    public void dvDoesNothingWhileBaIsZeroOrAfterTheFirstNotice() {
        int references = Module1.bl;
        try {
            Module1.ba = 0;
            Module1.dv(null, EventArgs.Empty);
            Assert.Equal(0, Module1.ap);
            Module1.ba = 1;
            Module1.ap = 1;
            Module1.dv(null, EventArgs.Empty);
            Assert.Equal(references, Module1.bl);
        } finally {
            Module1.ba = 1;
            Module1.ap = 0;
        }
    }

    static List<int> called = new List<int>();
    static void First() {
        called.Add(1);
    }
    static void Second() {
        called.Add(2);
    }

    [Fact]
    public unsafe void TheExitListRunsFromTheEndBackSkipsEmptySlotsAndIsFreed() {
        int references = Module1.bw;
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
        Assert.Equal(references - 1, Module1.bw);
        Module1._app_exit_callback();
        Assert.Equal(references - 1, Module1.bw);
        Module1._initatexit_app_domain();
    }

    [Fact]
    public void TheLockIsFreedWhenItsCountReachesZeroAndMadeAgain() {
        int references = Module1.bw;
        object held = Module1.ei();
        Assert.NotNull(held);
        for (int i = 0; i < references; i++) {
            Module1.em();
        }
        Assert.Null(Module1.ei());
        Assert.True(Module1.en());
        Assert.NotSame(held, Module1.ei());
        for (int i = 1; i < references; i++) {
            Module1.el();
        }
        Assert.Equal(references, Module1.bw);
    }

    [Fact]
    public unsafe void cuGivesTheEqualGuid() {
        Guid expected = Guid.NewGuid();
        fixed (byte* native = expected.ToByteArray()) {
            Assert.Equal(expected, Module1.cu((_GUID*)native));
        }
    }

    [Fact]
    public unsafe void eqGivesTheFunctionPointerOfAMethodToken() {
        MethodInfo method = typeof(Module1).GetMethod(nameof(Module1.cq), BindingFlags.Static | BindingFlags.NonPublic);
        delegate*<void*> found = Module1.eq((delegate*<void*>)(void*)method.MetadataToken);
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (IntPtr)found);
    }

    [Fact]
    public void cqPassesWithNoReasonOrAVcclritReasonAndFailsForDllMainReasonOne() {
        try {
            Assert.True(Module1.cq());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.cq());
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.cq());
            Module1.__native_dllmain_reason = 1;
            Module1.__native_vcclrit_reason = 0;
            Assert.True(Module1.cq());
        } finally {
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
        }
    }

    [Fact]
    public void daAsksForTheDefaultDomainWhileProcessOrNativeInitializationIsMissing() {
        try {
            Assert.False(Module1.da());
            Module1.bi = false;
            Assert.True(Module1.da());
            Module1.bi = true;
            Module1.bk = false;
            Assert.False(Module1.da());
            Module1.__native_startup_state = 0;
            Assert.True(Module1.da());
        } finally {
            Module1.bi = true;
            Module1.bk = true;
            Module1.__native_startup_state = 2;
        }
    }

    [Fact]
    public void csAndCrThrowKeepingTheirCauses() {
        Exception cause = new InvalidOperationException();
        Exception nested = new Exception();
        ModuleLoadException error = Assert.Throws<ModuleLoadException>(() => Module1.cs("stage", cause));
        Assert.Equal("stage", error.Message);
        Assert.Same(cause, error.InnerException);
        ModuleLoadExceptionHandlerException both = Assert.Throws<ModuleLoadExceptionHandlerException>(() => Module1.cr(cause, nested));
        Assert.Same(cause, both.InnerException);
        Assert.Same(nested, both.NestedException);
    }

    [Fact]
    public unsafe void AStageThatThrowsReleasesItsReferenceAndNamesTheStage() {
        ModuleUninitializer uninitializer = ModuleUninitializer._ModuleUninitializer;
        int references = Module1.bl;
        ModuleLoadException error = null;
        LanguageSupport support;
        Module1.dx(&support);
        try {
            ModuleUninitializer._ModuleUninitializer = null;
            Module1.dz(&support);
        } catch (ModuleLoadException thrown) {
            error = thrown;
        } finally {
            ModuleUninitializer._ModuleUninitializer = uninitializer;
            Module1._initatexit_app_domain();
            Module1.dy(&support);
        }
        Assert.Equal("The C++ module failed to load during registration for the unload events.\n", error.Message);
        Assert.IsType<NullReferenceException>(error.InnerException);
        Assert.Equal(references, Module1.bl);
        Assert.Equal(IntPtr.Zero, support.message.handle);
    }
}
