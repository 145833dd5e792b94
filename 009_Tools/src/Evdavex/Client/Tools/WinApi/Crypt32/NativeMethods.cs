using System;
using System.Runtime.InteropServices;

namespace Evdavex.Client.Tools.WinApi.Crypt32
{
    /// <summary>
    /// Provides access to appropriate unmanaged native methods.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// Provides access to Crypt32.dll
        /// </summary>
        public static class Crypt32DllImport
        {
            /// <summary>
            /// CryptProtectData native method.
            /// </summary>
            /// <param name="dataIn">
            /// DataBlob structure that contains the plain text data.
            /// </param>
            /// <param name="dataDescription">
            /// A pointer to a null-terminated Unicode string containing a description of the data.
            /// </param>
            /// <param name="optionalEntropy">
            /// DataBlob structure that contains optional entropy used to protect or unprotect the data structure.
            /// </param>
            /// <param name="reserved">
            /// Reserved for future use.
            /// </param>
            /// <param name="promptStruct">
            /// CryptProtectPromptStruct structure.
            /// </param>
            /// <param name="flags">
            /// A bit field. Unused bits must be set to zero.
            /// </param>
            /// <param name="dataOut">
            /// DataBlob structure that receives the encrypted data.
            /// </param>
            /// <returns>
            /// TRUE if the function was successful; otherwise FALSE.
            /// </returns>
            [DllImport("Crypt32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
            public static extern bool CryptProtectData(
                ref DataBlob dataIn, 
                string dataDescription,
                ref DataBlob optionalEntropy,
                IntPtr reserved,
                ref CryptProtectPromptStruct promptStruct,
                int flags,
                ref DataBlob dataOut);

            /// <summary>
            /// CryptUnprotectData native method.
            /// </summary>
            /// <param name="dataIn">
            /// DataBlob structure that contains the encrypted data.            
            /// </param>
            /// <param name="dataDescription">
            /// A pointer to a string variable that receives a description of the data that was encrypted. This parameter can be NULL.
            /// </param>
            /// <param name="optionalEntropy">
            /// DataBlob structure that contains optional entropy used to protect or unprotect the data structure.
            /// </param>
            /// <param name="reserved">
            /// Reserved for future use.
            /// </param>
            /// <param name="promptStruct">
            /// CryptProtectPromptStruct structure that contains information about where and how user prompts should be displayed.
            /// </param>
            /// <param name="flags">
            /// A bit field. Unused bits must be set to zero.
            /// </param>
            /// <param name="dataOut">
            /// DataBlob structure that receives the encrypted data.
            /// </param>
            /// <returns>
            /// TRUE if the function was successful; otherwise FALSE.
            /// </returns>
            [DllImport("Crypt32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
            public static extern bool CryptUnprotectData(
               ref DataBlob dataIn,
               string dataDescription,
               ref DataBlob optionalEntropy,
               IntPtr reserved,
               ref CryptProtectPromptStruct promptStruct,
               int flags,
               ref DataBlob dataOut);
        }

        /// <summary>
        /// Prompt structure used by the data protection methods.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CryptProtectPromptStruct
        {
            /// <summary>
            /// The size of the structure in bytes.
            /// </summary>
            public int Size;

            /// <summary>
            /// Flags that indicate when prompts are displayed.
            /// </summary>
            public int PromptFlags;

            /// <summary>
            /// Handle to the parent window.
            /// </summary>
            public IntPtr Handle;

            /// <summary>
            /// The prompt text.
            /// </summary>
            public string Prompt;
        }

        /// <summary>
        /// Data blob structure used by the data protection methods.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DataBlob
        {
            /// <summary>
            /// The count of bytes.
            /// </summary>
            public int cbData;

            /// <summary>
            /// Pointer to the data.
            /// </summary>
            public IntPtr pbData;
        }
    }
}
