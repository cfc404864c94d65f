/// <summary>
/// The native libraries' names. Under Mono, Module1.dll.config maps each of them, and the literals
/// "KERNEL32.dll" and "MSVCR100.dll", to the library built from stubs/.
/// </summary>
internal static class Natives {
    internal const string LuaDLL = "lua51.dll";
    internal const string LuaPlusDLL = "LuaPlus.dll";
    internal const string VCRuntime120 = "MSVCR120.dll";
    internal const string KERNEL32 = "KERNEL32.dll";
}
