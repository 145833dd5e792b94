/*
 * Copies one stream into another in chunks of the given size, reports the running byte total after
 * each chunk, and returns the total copied.
 */
using System;
using Microsoft.Practices.Unity.InterceptionExtension;
using System.ServiceModel;
using System.IO;

namespace SydaRel.Extensions
{ 
    public static class ExtensionMethods
    {
        public static long WriteTo(this Stream sourceStream, Stream targetStream, int bufferSize, Action<long> progressAction)
        {
            if (sourceStream == null)
            {
                throw new ArgumentNullException("sourceStream");
            }

            if (targetStream == null)
            {
                throw new ArgumentNullException("targetStream");
            }

            if (bufferSize <= 0)
            {
                throw new ArgumentOutOfRangeException("bufferSize", bufferSize, "The Buffer size must be a positive non-zero integer.");
            }

            int size;
            long totalRead = 0;
            byte[] buffer = new byte[bufferSize];

            // The loop stops only when Read returns 0, so short reads do not end the copy early;
            // an already-exhausted source returns 0 without calling the progress action.
            while ((size = sourceStream.Read(buffer, 0, bufferSize)) > 0)
            {
                totalRead += size;
                targetStream.Write(buffer, 0, size);

                if (progressAction != null)
                {
                    // The count passed is cumulative: two full 4096-byte reads report 4096, then
                    // 8192.
                    progressAction(totalRead);
                }
            }

            return totalRead;
        }
    }
}
