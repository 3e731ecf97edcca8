/*
 * Collects recipients and attachment paths in two lists, which are never cleared, so a later send
 * from the same instance carries them again. SendMailPopup copies them into unmanaged arrays of
 * MAPI structures and calls MAPISendMail with logon UI and the compose dialog allowed. It frees
 * those arrays whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LandeVia
{
    /// <summary>
    /// Hands a mail with recipients and attachments to the mail client through Simple MAPI
    /// (MAPISendMail in MAPI32.DLL).
    /// </summary>
    public class WINAPI
    {
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;

        private readonly List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
        private readonly List<string> attachments = new List<string>();

        public bool AddRecipientTo(string email)
        {
            // Both name and address carry the given text, and nothing is checked, so the result is
            // always true.
            recipients.Add(new MapiRecipDesc { recipClass = MAPI_TO, name = email, address = email });
            return true;
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            attachments.Add(strAttachmentFileName);
        }

        /// <summary>
        /// Shows the mail client's dialog and returns MAPISendMail's result (0 is success).
        /// </summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            MapiMessage msg = new MapiMessage { subject = strSubject, noteText = strBody };
            msg.recips = ToNative(recipients, out msg.recipCount);
            // position -1 keeps an attachment out of the body text. The shown name drops the
            // folder, so C:\logs\run.txt becomes run.txt.
            List<MapiFileDesc> files = attachments.ConvertAll(path => new MapiFileDesc { position = -1, path = path, name = System.IO.Path.GetFileName(path) });
            msg.files = ToNative(files, out msg.fileCount);
            try
            {
                // No session and no parent window are passed.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            finally
            {
                // The arrays are freed in finally, so the unmanaged copies and their strings are
                // released even when MAPISendMail throws.
                FreeNative<MapiRecipDesc>(msg.recips, msg.recipCount);
                FreeNative<MapiFileDesc>(msg.files, msg.fileCount);
            }
        }

        private static IntPtr ToNative<T>(List<T> items, out int count)
        {
            count = items.Count;
            if (count == 0)
                return IntPtr.Zero;
            // Elements lie end to end. With a struct size of 24 bytes and 3 items, the block is 72
            // bytes and item 2 starts at offset 48.
            int size = Marshal.SizeOf(typeof(T));
            IntPtr block = Marshal.AllocHGlobal(size * count);
            for (int i = 0; i < count; i++)
                Marshal.StructureToPtr(items[i], block + i * size, false);
            return block;
        }

        /// <summary>
        /// Each element's marshaled strings are destroyed before the block is released. An empty
        /// list gives count 0 and a zero block, so nothing is touched.
        /// </summary>
        private static void FreeNative<T>(IntPtr block, int count)
        {
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
                Marshal.DestroyStructure(block + i * size, typeof(T));
            if (block != IntPtr.Zero)
                Marshal.FreeHGlobal(block);
        }

        [DllImport("MAPI32.DLL")]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        /// <summary>
        /// Declared as a class, so the runtime passes MAPISendMail a pointer to its marshaled copy.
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
    }
}
