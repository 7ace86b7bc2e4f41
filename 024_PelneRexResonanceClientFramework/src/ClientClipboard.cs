using PelneRex.Shared.Storage;
using System;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// This static class provides an in-process clipboard to set and retrieve data within the application.
    /// </summary>
    public static class ClientClipboard
    {
        /// <summary>
        /// An object used to lock the static members of this class. 
        /// </summary>
        private static readonly object DataLock = new object();

        /// <summary>
        /// Contains the data that has been placed onto the clipboard. This can be of any type.
        /// </summary>
        private static object m_data;
        /// <summary>
        /// Set together with m_data under DataLock; false unless the three-argument SetData asked
        /// for a cut.
        /// </summary>
        private static bool m_isCutOperation;

        /// <summary>
        ///  Checks to see if the data currently on the clipboard is of a specific type.
        /// </summary>
        /// <param name="type">The type to check when determining if the currently clipboard data is of a specific type.</param>
        public static bool IsDataPresent(Type type)
        {
            // if there is data on the clipboard
            if (m_data != null)
            {
                // if the data on the clipboard is of the type we need, then return true indicating that the data present is of the correct type
                // or, the passed in type is as assignable from the clipboard type, then return true indicating that the data present is of the correct type
                if (m_data.GetType() == type || type.IsAssignableFrom(m_data.GetType()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Places data onto the clipboard.
        /// </summary>
        /// <param name="type">The type of the data placed onto the clipboard.</param> 
        /// <param name="data">The data to place onto the clipboard.</param>
        public static void SetData(Type type, object data)
        {
            lock (DataLock)
            {
                m_data = data;
                m_isCutOperation = false;
            }
        }

        public static void SetData(Type type, object data, bool isCutOperation)
        {
            lock (DataLock)
            {
                m_data = data;
                m_isCutOperation = isCutOperation;
            }
        }

        /// <summary>
        /// Clears all data from the clipboard.
        /// </summary>
        public static void Clear()
        {
            lock (DataLock)
            {
                m_data = null;
                m_isCutOperation = false;
            }
        }

        /// <summary>
        /// Retrieves the data stored on the clipboard data, providing of course, it is of the specified type within this static class.
        /// </summary>
        /// <param name="type">The type of the data on the clipboard that is to be returned.</param>
        /// <returns>An object if all went well, else null for every other eventuality, including when we are not passed back the correct type.</returns>
        public static object GetData(Type type)
        {
            if (IsDataPresent(type))
            {
                // m_data is read again after the check, outside the lock, so it may already differ
                // from the value that was checked.
                return m_data;
            }

            return null;
        }

        public static object GetData(Type type, out bool isCutOperation)
        {
            // The flag is returned even when the data does not match the type and the method
            // returns null.
            isCutOperation = m_isCutOperation;

            if (IsDataPresent(type))
            {
                return m_data;
            }

            return null;
        }
    }
}
