namespace Telbetra.Framework
{
    using System;

    /// <summary>
    /// Base for classes that release what they hold in OnDispose. Dispose calls it once, however
    /// often Dispose itself is called.
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        private bool m_IsDisposed;

        public void Dispose()
        {
            if (this.m_IsDisposed)
            {
                return;
            }

            this.m_IsDisposed = true;
            this.OnDispose(true);
        }

        protected abstract void OnDispose(bool disposing);
    }
}
