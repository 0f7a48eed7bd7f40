/*
 * Turns a SecureString into an ordinary managed string by copying it to unmanaged memory, reading
 * that back, then zeroing and freeing the buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ObroVan.AssetTracking.Utility
{
    public static class myExtension
    {
        /// <summary>
        /// Copies a SecureString into a plain string, zeroing the unmanaged copy afterwards.
        /// </summary>
        public static string ConvertToUnsecureString(this SecureString securePassword)
        {
            // Starting at IntPtr.Zero gives the finally block a defined value even if the copy
            // call throws.
            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                // PtrToStringUni has already copied the text, so wiping this buffer leaves the
                // returned string intact.
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }
    }
}
