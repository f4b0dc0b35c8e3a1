/*
 * Keeps managed objects reachable from native memory by storing GCHandle values in 4-byte slots,
 * keeps a linked list of facet nodes headed by cyc that is freed at module exit, and manages a
 * counted monitor lock. RegisterFacet schedules _Fac_tidy_m on its first push, and the _initatexit
 * routines set up their tables only once that lock exists.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    internal static unsafe void FreeHandleAt(LanguageSupport* t) {
        FreeHandle((aai*)t);
    }

    /// <summary>
    /// Stores a new GCHandle with no target in the first 4 bytes of t; SetHandleTarget and
    /// GetHandleTarget then use that slot until FreeHandle releases it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe aai* AllocHandleAt(aai *t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)t = handle.ToInt32();
        return t;
    }
    /// <summary>
    /// Writes 0 back after freeing, so a second call on the same slot throws, since a zero IntPtr
    /// cannot be converted to a GCHandle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(aai* t) {
        IntPtr handle = new System.IntPtr(*(int*)t
           );
        GCHandle gCHandle = (GCHandle)handle;
        gCHandle.Free();
        *(int*)t = 0;
    }
    [DebuggerStepThrough]
    internal static unsafe aai* SetHandleTarget(aai* x, string t) {
        IntPtr handle = new System.IntPtr(*(int*)x
           );
        GCHandle gCHandle = (GCHandle)handle;
        gCHandle.Target = t;
        return x;
    }
    internal static unsafe string GetHandleTarget(aai *t){
        IntPtr handle = new System.IntPtr(*(int*)t
        );
        GCHandle gCHandle = (GCHandle)handle;
        return (string)gCHandle.Target;
    }

    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {
      if (_atexit_m_appdomain(pf) != 0)
        abort();
    }

    internal static unsafe void _Fac_tidy_m()
    {
      std._Fac_node* node;
      int lockId;
      bool locked = false;
      lockId = 0;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        // Taking the lock inside a finally block keeps acquisition and setting locked from being
        // split by an asynchronous abort; the outer finally releases only a lock actually taken.
        try
        {
        }
        finally
        {
          fca(lockId);
          locked = true;
        }
        // Pops each node from the head of cyc; flag 1 makes DeleteFacetNode also release the
        // node's memory.
        while (cyc != null) {
          node = cyc;
          cyc = *(std._Fac_node**)cyc;
          DeleteFacetNode(node, 1U);
        }
      }
      finally
      {
        if (locked)
          fcb(lockId);
      }
    }

    internal static unsafe void* DeleteFacetNode(std._Fac_node* t, uint x)
    {
      exb(t);
      // Only bit 0 of x decides freeing: x = 1 runs exb and deletes t, x = 0 runs exb only; t is
      // returned either way.
      if (((int) x & 1) != 0)
        delete((void*) t);
      return (void*) t;
    }

    internal static unsafe void RegisterFacet(std.locale.facet* t)
    {
      if (cyc == null)
        _AtModuleExit_m(&_Fac_tidy_m);
      // Each 8-byte node holds the previous head at offset 0 and the facet pointer at offset 4, so
      // new facets go to the front.
      std._Fac_node* node = (std._Fac_node*) @new(8U);
      bool constructed = false;
      std._Fac_node* ptr1;
      try
      {
        if (node == null)
        {
          ptr1 = null;
        }
        else
        {
          *(std._Fac_node**)node = cyc;
          *(std.locale.facet**)((byte*)node + 4) = t;
          ptr1 = node;
        }
        constructed = true;
      }
      finally
      {
        // constructed stays false only if an exception left the try early; the node is then
        // released before joining the list.
        if (!constructed)
          delete((void*) node);
      }
      cyc = ptr1;
    }

    [DebuggerStepThrough]
    internal static System.ValueType GetCurrentLockObject()
    {
      if (cyg != 0)
      {
        System.IntPtr y = new System.IntPtr(cyg);
        return (System.ValueType) GCHandle.FromIntPtr(y);
      }
      return null;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
      int x;
      if (exg() == null)
        x = 0;
      else
        x = 1;
      return (byte) x != 0;
    }

    /// <summary>
    /// cyh grows on every call, not just the first: two calls leave cyh = 2, and DecrementLockDepth
    /// must run twice before exh is called.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void EnsureLockInitialized()
    {
      if (!IsLockInitialized())
      {
        object lockObject = new object();
        cyg = 0;
        exf(lockObject);
        cyh = 0;
      }
      cyh = cyh + 1;
    }

    /// <summary>
    /// Returns false without locking when no lock object exists; a true result must be matched by
    /// TryExitLock on the same thread, as Monitor.Exit requires.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
      bool result = false;
      if (IsLockInitialized())
      {
        Monitor.Enter(exg());
        result = true;
      }
      return result;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
      bool result = false;
      if (IsLockInitialized())
      {
        Monitor.Exit(exg());
        result = true;
      }
      return result;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLockIfNeeded()
    {
      EnsureLockInitialized();
      return IsLockInitialized();
    }

    [DebuggerStepThrough]
    internal static void DecrementLockDepth()
    {
      cyh = cyh - 1;
      if (cyh == 0)
        exh();
    }

    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
      bool flag = true;
      int num = 0;
      if (InitializeLockIfNeeded() == flag)
      {
        // 128 bytes are recorded in cyd as room for 32 entries; start and end pointers begin
        // equal, meaning the list is empty.
        IntPtr hglobal = Marshal.AllocHGlobal(128);
        cye = (delegate*<void>*)_encode_pointer(hglobal.ToPointer());
        cyf = cye;
        cyd = 32U;
        num = 1;
      }
      return num;
    }

    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
      bool flag = true;
      if (InitializeLockIfNeeded() == flag)
      {
        IntPtr hglobal = Marshal.AllocHGlobal(128);
        __onexitbegin_app_domain = (delegate*<void>*) _encode_pointer(hglobal.ToPointer());
        __onexitend_app_domain = __onexitbegin_app_domain;
        __exit_list_size_app_domain = 32U;
      }
      return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
      return typeof (ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
      IntPtr functionPointer;
      RuntimeMethodHandle methodHandle;
      ModuleHandle ptb = GetThisModuleHandle();
      // The pointer's value is read as a metadata method token of this module, and the resolved
      // method's native entry point is returned.
      methodHandle = ptb.ResolveMethodHandle((int)(void*)methodToken);
      functionPointer = methodHandle.GetFunctionPointer();
      return (delegate*<void*>)functionPointer.ToPointer();
    }
}
