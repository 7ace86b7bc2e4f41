/*
 * Clears WinINet browser state through P/Invoke: ending the browser session discards session
 * cookies, and the cache routine deletes cache groups and then walks the URL cache entries,
 * deleting them. Both loops test Marshal.GetLastWin32Error for ERROR_NO_MORE_ITEMS (259) or
 * ERROR_FILE_NOT_FOUND (2), which works because the imports set SetLastError. The entry walk
 * reuses one unmanaged buffer, grown when an entry does not fit, and frees it at the end.
 */
using System;
using System.Runtime.InteropServices;
using IComDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public class DeleteCacheHelper
    {
        #region Win32 API imports for Browser cache operation

        /// <summary>
        /// Passed with a null handle and no buffer, this option applies to the whole process rather
        /// than to one connection.
        /// </summary>
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        /// <summary>
        /// Explicit offsets follow the ANSI INTERNET_CACHE_ENTRY_INFOA layout with 4-byte pointers,
        /// 80 bytes in total. PtrToStructure reads only this header from the larger buffer; the
        /// rest of that buffer holds the strings the pointers refer to.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 80)]
        public struct INTERNET_CACHE_ENTRY_INFOA
        {
            [FieldOffset(0)] public uint dwStructSize;
            [FieldOffset(4)] public IntPtr lpszSourceUrlName;
            [FieldOffset(8)] public IntPtr lpszLocalFileName;
            [FieldOffset(12)] public uint CacheEntryType;
            [FieldOffset(16)] public uint dwUseCount;
            [FieldOffset(20)] public uint dwHitRate;
            [FieldOffset(24)] public uint dwSizeLow;
            [FieldOffset(28)] public uint dwSizeHigh;
            [FieldOffset(32)] public System.Runtime.InteropServices.ComTypes.FILETIME LastModifiedTime;
            [FieldOffset(40)] public System.Runtime.InteropServices.ComTypes.FILETIME ExpireTime;
            [FieldOffset(48)] public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
            [FieldOffset(56)] public System.Runtime.InteropServices.ComTypes.FILETIME LastSyncTime;
            [FieldOffset(64)] public IntPtr lpHeaderInfo;
            [FieldOffset(68)] public uint dwHeaderInfoSize;
            [FieldOffset(72)] public IntPtr lpszFileExtension;
            [FieldOffset(76)] public uint dwReserved;
            /// <summary>
            /// dwReserved and dwExemptDelta share offset 76, matching the union in the native
            /// structure.
            /// </summary>
            [FieldOffset(76)] public uint dwExemptDelta;

        }

        /// <summary>
        /// Returns an enumeration handle and writes the first group ID through lpGroupId; a zero
        /// handle means failure or no groups.
        /// </summary>
        [DllImport(@"wininet",
          SetLastError = true,
          CharSet = CharSet.Auto,
          EntryPoint = "FindFirstUrlCacheGroup",
          CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr FindFirstUrlCacheGroup(
          int dwFlags,
          int dwFilter,
          IntPtr lpSearchCondition,
          int dwSearchCondition,
          ref long lpGroupId,
          IntPtr lpReserved);

        [DllImport(@"wininet",
          SetLastError = true,
          CharSet = CharSet.Auto,
          EntryPoint = "FindNextUrlCacheGroup",
          CallingConvention = CallingConvention.StdCall)]
        public static extern bool FindNextUrlCacheGroup(
          IntPtr hFind,
          ref long lpGroupId,
          IntPtr lpReserved);

        [DllImport(@"wininet",
          SetLastError = true,
          CharSet = CharSet.Auto,
          EntryPoint = "DeleteUrlCacheGroup",
          CallingConvention = CallingConvention.StdCall)]
        public static extern bool DeleteUrlCacheGroup(
          long GroupId,
          int dwFlags,
          IntPtr lpReserved);

        /// <summary>
        /// Called with a null buffer, the call fails and writes the required size into the size
        /// argument, which DeleteIECache uses to allocate the buffer.
        /// </summary>
        [DllImport(@"wininet",
          SetLastError = true,
          CharSet = CharSet.Auto,
          EntryPoint = "FindFirstUrlCacheEntryA",
          CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr FindFirstUrlCacheEntry(
          [MarshalAs(UnmanagedType.LPTStr)] string lpszUrlSearchPattern,
          IntPtr lpFirstCacheEntryInfo,
          ref int lpdwFirstCacheEntryInfoBufferSize);

        [DllImport(@"wininet",
          SetLastError = true,
          CharSet = CharSet.Auto,
          EntryPoint = "FindNextUrlCacheEntryA",
          CallingConvention = CallingConvention.StdCall)]
        public static extern bool FindNextUrlCacheEntry(
          IntPtr hFind,
          IntPtr lpNextCacheEntryInfo,
          ref int lpdwNextCacheEntryInfoBufferSize);

        /// <summary>
        /// Takes the raw pointer to the URL string read from the entry buffer, so no string
        /// marshalling takes place.
        /// </summary>
        [DllImport(@"wininet",
          SetLastError = true,
          CharSet = CharSet.Auto,
          EntryPoint = "DeleteUrlCacheEntryA",
          CallingConvention = CallingConvention.StdCall)]
        public static extern bool DeleteUrlCacheEntry(
          IntPtr lpszUrlName);


        [DllImport("wininet.dll",
          SetLastError = true,
          CharSet = CharSet.Auto,
          EntryPoint = "InternetSetOptionA",
          CallingConvention = CallingConvention.StdCall)]
        public static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        #endregion

        /// <summary>
        /// Delete IE cookies.
        /// </summary>
        public static void DeleteIECookies()
        {
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Delete IE cache.
        /// </summary>
        public static void DeleteIECache()
        {

            long groupId = 0L;
            int cacheEntryInfoBufferSize = 0;
            int cacheEntryInfoBufferSizeInitial = 0;
            IntPtr cacheEntryInfoBuffer = IntPtr.Zero;
            INTERNET_CACHE_ENTRY_INFOA cacheEntryInfo;
            IntPtr enumHandle = IntPtr.Zero;
            bool returnValue = false;

            //Delete IE History Cache.
            enumHandle = FindFirstUrlCacheGroup(0, 0, IntPtr.Zero, 0, ref groupId, IntPtr.Zero);
            // With no cache groups at all, the method returns here, before the entry walk.
            if (enumHandle == IntPtr.Zero && Marshal.GetLastWin32Error() == 259) //ERROR_NO_MORE_ITEMS = 259
                return;

            //now delete all Cache files
            do
            {
                // A delete that fails with ERROR_FILE_NOT_FOUND moves on to the next group ID. A
                // successful delete repeats with the same ID, whose second delete then fails and
                // advances the walk.
                returnValue = DeleteUrlCacheGroup(groupId, 2, IntPtr.Zero); //CACHEGROUP_SEARCH_ALL = 2

                if (returnValue == false && Marshal.GetLastWin32Error() == 2) //ERROR_FILE_NOT_FOUND == 2 
                    returnValue = FindNextUrlCacheGroup(enumHandle, ref groupId, IntPtr.Zero);

            } while (returnValue != false || Marshal.GetLastWin32Error() != 259 && Marshal.GetLastWin32Error() != 2);


            // The first call passes a null buffer and only asks for the size of the first entry.
            enumHandle = FindFirstUrlCacheEntry(null, IntPtr.Zero, ref cacheEntryInfoBufferSize);

            if (enumHandle == IntPtr.Zero && Marshal.GetLastWin32Error() == 259) // ERROR_NO_MORE_ITEMS = 259
                return;


            // This holds the buffer's capacity, because each FindNext call overwrites
            // cacheEntryInfoBufferSize; it is copied back at the top of every pass.
            cacheEntryInfoBufferSizeInitial = cacheEntryInfoBufferSize;
            cacheEntryInfoBuffer = Marshal.AllocHGlobal(cacheEntryInfoBufferSize);
            enumHandle = FindFirstUrlCacheEntry(null, cacheEntryInfoBuffer, ref cacheEntryInfoBufferSize);

            while (true)
            {
                // Each pass reads the entry now in the buffer. After a successful delete the same
                // entry is read again, its second delete fails, and only then does FindNext load
                // the following entry.
                cacheEntryInfo = (INTERNET_CACHE_ENTRY_INFOA)
                Marshal.PtrToStructure(cacheEntryInfoBuffer, typeof(INTERNET_CACHE_ENTRY_INFOA));

                cacheEntryInfoBufferSize = cacheEntryInfoBufferSizeInitial;

                returnValue = DeleteUrlCacheEntry(cacheEntryInfo.lpszSourceUrlName);

                if (!returnValue)
                    returnValue = FindNextUrlCacheEntry(enumHandle, cacheEntryInfoBuffer, ref cacheEntryInfoBufferSize);
                // ERROR_NO_MORE_ITEMS is the only exit from this loop.
                if (!returnValue && (259 == Marshal.GetLastWin32Error()))
                    break;
                // A failed fetch that reports a larger size means the next entry did not fit. For
                // example, with a capacity of 600 and a next entry needing 900, the buffer is
                // reallocated to 900 and the same fetch is retried.
                if (!returnValue && cacheEntryInfoBufferSize > cacheEntryInfoBufferSizeInitial)
                {
                    cacheEntryInfoBufferSizeInitial = cacheEntryInfoBufferSize;
                    cacheEntryInfoBuffer = Marshal.ReAllocHGlobal(cacheEntryInfoBuffer, cacheEntryInfoBufferSizeInitial);
                    returnValue = FindNextUrlCacheEntry(enumHandle, cacheEntryInfoBuffer, ref cacheEntryInfoBufferSize);
                }

            }

            // The single buffer, possibly moved by ReAllocHGlobal, is released once after the
            // walk.
            Marshal.FreeHGlobal(cacheEntryInfoBuffer);
        }
    }
}
