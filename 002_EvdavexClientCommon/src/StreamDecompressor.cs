/*
 * Throws InvalidOperationException for a null stream; otherwise it returns the stream produced by
 * one static helper call.
 */
using System;
using System.IO;

#pragma warning disable 1591

internal sealed class StreamDecompressor
{
    internal static Stream Decompress(Stream stream)
    {
        if (stream == null)
        {
            throw new InvalidOperationException("Input stream was null.");
        }
        return bl5uifnxsqec.bl5bkisrxqjt(stream);
    }

    public StreamDecompressor() {
    }
}
