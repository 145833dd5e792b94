/*
 * Declares per-server storage of SessionInfo, keyed by Uri: loading, saving and invalidating an
 * entry.
 */
using System;
using SydaRel.EvdavexServices;

namespace SydaRel.Extensions
{
    public interface ISessionRepository
    {
        SessionInfo Load(Uri url);
        void Save(Uri serverUrl, SessionInfo sessionInfo);        
        void Invalidate(Uri uri);
    }
}
