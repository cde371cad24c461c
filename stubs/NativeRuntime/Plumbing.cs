// Stand-in for the C++/CLI module start-up and shut-down plumbing (msvcm: a.NativeLock, b.Progress,
// b.ThisModule, the exit lists, the default domain object). No job of the program calls it; it
// keeps its state here so the first commit's start-up code compiles and runs in one domain.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace a
{
    /// <summary>The native lock object of the start-up code.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    internal struct NativeLock { }

    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    internal struct NativeNodeMap { }

    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
    internal struct NativeNodeSet { }
}

namespace b
{
    internal static class Progress
    {
        internal enum State
        {
            NotStarted = 0,
            Started = 1,
            Finished = 2
        }
    }

    /// <summary>Names the module for typeof(b.ThisModule).Module.</summary>
    internal class ThisModule { }
}

/// <summary>The native start-up state of the C runtime.</summary>
internal enum __enative_startup_state
{
    __uninitialized = 0,
    __initializing = 1,
    __initialized = 2
}

internal partial class Module1
{
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool NativeCrtStarted;
    internal static bool NativeInitialized;
    internal static bool PerProcessInitialized;
    internal static bool StartupComplete;
    internal static int AppDomainCount;
    internal static unsafe delegate*<void>* ProcessExitListBegin;
    internal static unsafe delegate*<void>* ProcessExitListEnd;
    internal static uint ProcessExitListSize;
    internal static unsafe std._Fac_node* FacetListHead;

    private static object s_defaultDomainObject;
    private static readonly System.Collections.Generic.List<Action> s_processExitList = new System.Collections.Generic.List<Action>();

    internal static bool HasNativeState() => true;
    internal static bool HasPerProcessState() => true;
    internal static object GetDefaultDomainObject() => s_defaultDomainObject;
    internal static void StoreDefaultDomainObject(object value) => s_defaultDomainObject = value;
    internal static void ReleaseDefaultDomainObject() => s_defaultDomainObject = null;
    internal static void InitializeDefaultAppDomain() { }
    internal static unsafe void InitializeModule(b.LanguageSupport* self) { }

    /// <summary>Registers a function for process exit; the list runs in reverse order.</summary>
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        if (func == null)
            return -1;
        IntPtr pointer = (IntPtr)func;
        lock (s_processExitList)
            s_processExitList.Add(() => ((delegate*<void>)pointer)());
        return 0;
    }

    internal static void ExecuteProcessExit()
    {
        Action[] list;
        lock (s_processExitList)
        {
            list = s_processExitList.ToArray();
            s_processExitList.Clear();
        }
        for (int i = list.Length - 1; i >= 0; i--)
            list[i]();
    }

    internal static void _exit_callback() => ExecuteProcessExit();
    internal static void _app_exit_callback() { }

    /// <summary>Process-exit cleanup of the facet list and the static objects.</summary>
    internal static unsafe void FacetCleanupCallback()
    {
        std._Fac_tidy_reg_t tidy;
        RunFacetCleanup(&tidy);
    }

    internal static void DestroyStatics() { }

    // a.NativeNodeMap and a.NativeNodeSet are not used by the program
    internal static unsafe int NodeMapInvoke(a.NativeNodeMap* p0, sbyte* p1, uint p2) => 0;
    internal static unsafe int NodeMapInvoke(a.NativeNodeMap* p0, sbyte* p1) => 0;
    internal static unsafe int NodeSetInvoke(a.NativeNodeSet* p0, sbyte* p1) => 0;
}
