/*
 * Keeps a process-wide stack of cleanup handlers and runs them when the application domain unloads
 * or the process exits. The static constructor creates the lock and then the single instance. That
 * instance's private constructor subscribes one method to both events. AddHandler pushes handlers
 * under the lock, and the unload method enumerates and invokes them under the same lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Runtime.ConstrainedExecution;

namespace ModuleSupport
{
    class ModuleUninitializer
            : System.Collections.Stack
    {
        private static Object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler( EventHandler handler )
        {
            bool lockAcquired = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter( @lock, ref lockAcquired );
                // Prepares the handler ahead of time so that invoking it during shutdown does not
                // need to compile it then.
                RuntimeHelpers.PrepareDelegate( handler );
                Push( handler );
            }
            finally
            {
                // Exits only if Enter actually took the lock; the ref flag stays false when Enter
                // fails before acquiring it.
                if (lockAcquired)
                {
                    Monitor.Exit( @lock );
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is created before the instance, because the instance's methods lock on it.
            @lock = new Object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload( Object source, EventArgs arguments )
        {
            bool lockAcquired = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter( @lock, ref lockAcquired );
                // Enumerating a Stack yields the most recently pushed handler first, so handlers
                // run newest first.
                foreach (EventHandler handler in this)
                {
                    handler.Invoke( source, arguments );
                }
            }
            finally
            {
                if (lockAcquired)
                {
                    Monitor.Exit( @lock );
                }
            }
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = this.SingletonDomainUnload;
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }
}
