/*
 * Rejects a null stream with InvalidOperationException and otherwise returns whatever
 * StreamWrapperFactory.Create produces for it.
 */
using Evdavex.Common;
using System;
using System.IO;
using System.IO.Compression;

internal sealed class StreamGuard
{
    internal static Stream RequireStream(Stream compressedStream)
    {
        if (compressedStream == null)
        {
            throw new InvalidOperationException("The stream is null");
        }

        return StreamWrapperFactory.Create(compressedStream);
    }
}
