/*
 * Collects recipients and attachment paths in two lists, then SendMailPopup copies them into
 * unmanaged arrays of Simple MAPI structs and passes them, with the subject and body, to
 * MAPISendMail so the mail client shows its compose window. The arrays are freed in a finally
 * block whether the call succeeds, is cancelled or throws. Recipients are stored as TO or CC with
 * an SMTP-prefixed address, and attachments keep their full path and show their file name. Neither
 * list is cleared after sending, so a second SendMailPopup on the same instance offers the same
 * recipients and attachments again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace CyreTra
{
    /// <summary>
    /// Builds one Simple MAPI message (recipients and attachments) and hands it to the mail
    /// client through MAPISendMail of MAPI32.DLL.
    /// </summary>
    class MAPI
    {
        #region Simple MAPI
        /// <summary>
        /// Flags for MAPISendMail: LOGON_UI lets the client prompt for a logon, and DIALOG shows
        /// the compose window instead of sending at once.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        /// <summary>
        /// Recipient classes written into MapiRecipDesc.recipClass by AddRecipient.
        /// </summary>
        private const int MAPI_TO = 1;
        private const int MAPI_CC = 2;
        /// <summary>
        /// Return codes of MAPISendMail that SendMailPopup accepts; any other code makes it throw.
        /// </summary>
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;

        /// <summary>
        /// Sequential ANSI layout keeps the fields in declaration order and marshals the strings as
        /// ANSI pointers. Because this is a class, MAPISendMail receives a pointer to it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            /// <summary>
            /// recips and files point to the unmanaged arrays made by ToArray, and recipCount and
            /// fileCount must equal their lengths.
            /// </summary>
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        /// <summary>
        /// CharSet.Ansi matches the ANSI structs above; the session and window handle arguments are
        /// passed as zero by SendMailPopup.
        /// </summary>
        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);
        #endregion

        /// <summary>
        /// Recipients built by AddRecipient, kept for the life of the instance and marshalled by
        /// ToArray on each send.
        /// </summary>
        private List<MapiRecipDesc> mRecipients = new List<MapiRecipDesc>();
        /// <summary>
        /// Full attachment paths, turned into MapiFileDesc entries only when SendMailPopup runs.
        /// </summary>
        private List<string> mAttachments = new List<string>();

        public void AddAttachment(string file)
        {
            mAttachments.Add(file);
        }

        public void AddRecipientTo(string address)
        {
            AddRecipient(address, MAPI_TO);
        }

        public void AddRecipientCC(string address)
        {
            AddRecipient(address, MAPI_CC);
        }

        /// <summary>
        /// Opens the mail client's compose window with the message; throws when the mail client
        /// fails (a user's cancel is no failure)
        /// </summary>
        public void SendMailPopup(string subject, string body)
        {
            MapiMessage message = new MapiMessage();
            message.subject = subject;
            message.noteText = body;
            // The count is taken from the same list that ToArray copies, so count and array agree.
            message.recipCount = mRecipients.Count;
            message.recips = ToArray(mRecipients);
            List<MapiFileDesc> files = new List<MapiFileDesc>();
            foreach (string file in mAttachments)
            {
                MapiFileDesc desc = new MapiFileDesc();
                // A position of -1 leaves the attachment's place to the client instead of fixing
                // it at a character of the body text.
                desc.position = -1;
                desc.path = file;
                // The display name is the file name alone; a full path ending in report.pdf shows
                // as report.pdf.
                desc.name = Path.GetFileName(file);
                files.Add(desc);
            }
            message.fileCount = files.Count;
            // An empty attachment list yields IntPtr.Zero with a count of 0, which MAPI reads as
            // no attachments.
            message.files = ToArray(files);
            try
            {
                // A zero session with LOGON_UI lets MAPI log on or prompt, and a zero window
                // handle gives the dialog no owner window.
                int error = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                // MAPI_USER_ABORT means the user closed the compose window, which counts as no
                // failure here.
                if (error != SUCCESS_SUCCESS && error != MAPI_USER_ABORT)
                    throw new Exception("MAPISendMail failed with error " + error);
            }
            finally
            {
                // Frees the ANSI strings the marshaller allocated inside each struct and then the
                // block, using the same counts that ToArray copied.
                FreeArray<MapiRecipDesc>(message.recips, mRecipients.Count);
                FreeArray<MapiFileDesc>(message.files, files.Count);
            }
        }

        private void AddRecipient(string address, int recipClass)
        {
            MapiRecipDesc recipient = new MapiRecipDesc();
            recipient.recipClass = recipClass;
            recipient.name = address;
            // The SMTP: prefix marks the text as an Internet address, so an input x is stored as
            // SMTP:x, while the bare input is used as the display name.
            recipient.address = "SMTP:" + address;
            mRecipients.Add(recipient);
        }

        /// <summary>
        /// Lays the items out back to back in one HGlobal block, as a C array: with a struct size
        /// of 24, three items take 72 bytes at offsets 0, 24 and 48. An empty list returns
        /// IntPtr.Zero and allocates nothing.
        /// </summary>
        private static IntPtr ToArray<T>(List<T> items)
        {
            if (items.Count == 0)
                return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(T));
            IntPtr array = Marshal.AllocHGlobal(size * items.Count);
            for (int i = 0; i < items.Count; i++)
                Marshal.StructureToPtr(items[i], new IntPtr(array.ToInt64() + i * size), false);
            return array;
        }

        private static void FreeArray<T>(IntPtr array, int count)
        {
            // IntPtr.Zero comes from an empty list, which has nothing to free.
            if (array == IntPtr.Zero)
                return;
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
                Marshal.DestroyStructure(new IntPtr(array.ToInt64() + i * size), typeof(T));
            Marshal.FreeHGlobal(array);
        }
    }
}
