using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SydaRel.Extensions
{
    /// <summary>
    /// Class to manage all cookies and the inner work.
    /// </summary>
    public class CookieRepository : IDisposable
    {
        /// <summary>
        /// Access lock.
        /// </summary>
        private readonly object cacheLock = new object();

        /// <summary>
        /// Dispose indicator.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Cookies container.
        /// </summary>
        private ConcurrentDictionary<Uri, string> cookies;

        /// <summary>
        /// Initializes a new instance of the <see cref="CookieRepository"/> class.
        /// </summary>
        public CookieRepository()
        {
        }

        /// <summary>
        /// Gets access to all available cookies.
        /// </summary>
        public ConcurrentDictionary<Uri, string> Cookies
        {
            // The store is created lazily on first access and filled once through the Load hook,
            // so overrides of Load see an empty dictionary before any caller can read or write it.
            get
            {
                if (this.cookies == null)
                {
                    lock (this.cacheLock)
                    {
                        // The second null check inside the lock stops two threads that both passed
                        // the outer check from each creating a store and running the Load hook
                        // twice.
                        if (this.cookies == null)
                        {
                            this.cookies = new ConcurrentDictionary<Uri, string>();
                            // The field is assigned before the hook runs, so concurrent readers
                            // that skip the lock may see the store while it is still being filled.
                            this.Load(this.cookies);
                        }
                    }
                }

                return this.cookies;
            }
        }

        /// <summary>
        /// Set or replace a new cookie.
        /// </summary>
        /// <param name="address">Associated cookie triggering address.</param>
        /// <param name="cookie">New cookie to refresh with.</param>
        /// <returns>Returns a value indicating whether <see cref="cookie"/> was set successfully.</returns>
        /// <exception cref="ArgumentNullException">If <see cref="address"/> is null.</exception>
        public bool SetCookie(Uri address, string cookie)
        {
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }

            // Ignored cookies are rejected before any key is computed, so they never touch the
            // store and the call reports false.
            if (this.IsIgnored(address, cookie))
            {
                return false;
            }

            var uri = this.GetKey(address);

            // TryUpdate only succeeds if the value is still oldCookie; if another thread changed
            // or removed the entry in between, this returns false instead of overwriting.
            string oldCookie;

            // If cookie already is cached, we'll update it; otherwise we'll add it
            return this.Cookies.TryGetValue(uri, out oldCookie)
                ? this.Cookies.TryUpdate(uri, cookie, oldCookie)
                : this.Cookies.TryAdd(uri, cookie);
        }

        /// <summary>
        /// Removes a cookie.
        /// </summary>
        /// <param name="address">Address to be cleared.</param>
        /// <returns>Returns a value indicating whether <see cref="cookie"/> was removed successfully.</returns>
        /// <exception cref="ArgumentNullException">If <see cref="address"/> is null.</exception>
        public bool RemoveCookie(Uri address)
        {
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }

            string cookie;

            var uri = this.GetKey(address);

            return this.Cookies.TryRemove(uri, out cookie);
        }

        /// <summary>
        /// Get cookie bound to <see cref="address"/>.
        /// </summary>
        /// <param name="address">Associated cookie triggering address.</param>
        /// <returns>Returns cookie if it exists; otherwise null.</returns>
        /// <exception cref="ArgumentNullException">If <see cref="address"/> is null.</exception>
        public virtual string GetCookie(Uri address)
        {
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }

            var uri = this.GetKey(address);

            string cookie;

            return this.Cookies.TryGetValue(uri, out cookie) ? cookie : null;
        }

        /// <summary>
        /// Saves all current cookies if the are loaded.
        /// </summary>
        public bool Save()
        {
            // Only saves when the store already exists, so calling Save before any access does not
            // force a load just to write an empty set.
            if (this.cookies != null)
            {
                this.Save(this.cookies);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads a cookie work setup.
        /// </summary>
        public void Load()
        {
            // Unlike the Cookies getter, this runs the Load hook every time it is called and does
            // so outside the lock, so repeated calls add to whatever the store already holds.
            lock (this.cacheLock)
            {
                if (this.cookies == null)
                {
                    this.cookies = new ConcurrentDictionary<Uri, string>();
                }
            }

            this.Load(this.cookies);
        }

        /// <summary>
        /// Disposes an instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get sanitized cookie destiny.
        /// </summary>
        /// <param name="address">Original address.</param>
        /// <returns>Processed <see cref="Uri"/>.</returns>
        protected internal virtual Uri GetKey(Uri address)
        {
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }

            Uri uri = null;

            // If the authority part cannot be parsed back into a Uri, the full original address is
            // used as the key, so such addresses are stored per path.
            return Uri.TryCreate(
                address.GetLeftPart(UriPartial.Authority),
                UriKind.RelativeOrAbsolute,
                out uri) ? uri : address;
        }

        /// <summary>
        /// Determines whether a cookie is ignored.
        /// </summary>
        /// <param name="address">Address to associate the cookie with.</param>
        /// <param name="cookie">New cookie to evaluate.</param>
        /// <returns>Returns a value indicating whether a cookie is ignored.</returns>
        protected internal virtual bool IsIgnored(Uri address, string cookie)
        {
            return false;
        }

        /// <summary>
        /// Triggered when save operation is called.
        /// </summary>
        /// <param name="cookies">All cookies holding sub-and domains and their associated cookie.</param>
        protected internal virtual void Save(ConcurrentDictionary<Uri, string> cookies)
        {
        }

        /// <summary>
        /// Triggered when load operation is called.
        /// </summary>
        /// <param name="cookies">All cookies holding sub-and domains and their associated cookie.</param>
        protected internal virtual void Load(ConcurrentDictionary<Uri, string> cookies)
        {
        }

        /// <summary>
        /// Disposes an instance.
        /// </summary>
        /// <param name="disposing">Indicates whether the disposer is triggered; otherwise the finalizer calls.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first Dispose call has an effect; finalizer calls leave the flag unset so a
            // later explicit Dispose can still clear the store.
            if (!this.disposed)
            {
                if (!disposing)
                {
                    return;
                }

                if (this.cookies != null)
                {
                    // Clearing does not null the field, so the Cookies getter keeps returning the
                    // same empty store after disposal without reloading it.
                    this.cookies.Clear();
                }

                this.disposed = true;
            }
        }
    }
}
