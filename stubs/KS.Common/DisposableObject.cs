// Stand-in for the outside library KS.Common (not available from any package registry):
// a base class for disposable objects, written from its callers.
using System;

namespace KS.Common
{
    public abstract class DisposableObject : IDisposable
    {
        private bool m_Disposed;

        public void Dispose()
        {
            if (m_Disposed) return;
            m_Disposed = true;
            CleanupManagedResources();
            GC.SuppressFinalize(this);
        }

        protected virtual void CleanupManagedResources()
        {
        }
    }
}
