using System;
using System.Threading;

namespace DataLink
{
    /// <summary>
    /// A readers-writer lock handed out as IDisposable scopes. The lock is recursive, so a Read()
    /// inside a Write() on the same thread goes through.
    /// </summary>
    public class MyLocker<T>
    {
        private readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public IDisposable Read()
        {
            _lock.EnterReadLock();
            return new Scope(_lock.ExitReadLock);
        }

        public IDisposable Write()
        {
            _lock.EnterWriteLock();
            return new Scope(_lock.ExitWriteLock);
        }

        private class Scope : IDisposable
        {
            private Action exit;

            public Scope(Action exit)
            {
                this.exit = exit;
            }

            public void Dispose()
            {
                exit?.Invoke();
                exit = null;
            }
        }
    }
}
