/*
 * Moves one file to the Recycle Bin through the shell's SHFileOperation and reports the outcome.
 * MoveFileToRB fills the interop struct, calls shell32, and wraps any nonzero return code in a
 * Win32Exception inside a RecycleBinMoveResult, so callers check Success instead of catching.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxroLin.IO
{
    public class RecycleBinMoveResult
    {
        public bool Success;
        public Win32Exception W32Exception;
    }

    public static class RecycleBin
    {
        private const uint FO_DELETE = 3;
        private const ushort FOF_SILENT = 0x0004;
        private const ushort FOF_NOCONFIRMATION = 0x0010;
        private const ushort FOF_ALLOWUNDO = 0x0040;
        private const ushort FOF_NOERRORUI = 0x0400;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public uint wFunc;
            public string pFrom;
            public string pTo;
            public ushort fFlags;
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

        //Envoie le fichier à la corbeille, sans confirmation ni progression : le viewer demande lui-même
        public static RecycleBinMoveResult MoveFileToRB(string path)
        {
            SHFILEOPSTRUCT fileOp = new SHFILEOPSTRUCT();
            fileOp.wFunc = FO_DELETE;
            // pFrom is a list of paths ended by an extra null, so the appended nulls end both the
            // single path and the list.
            fileOp.pFrom = path + "\0\0";
            // FOF_ALLOWUNDO sends the deleted file to the Recycle Bin instead of erasing it; the
            // other flags suppress the shell's confirmation, progress and error dialogs.
            fileOp.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION | FOF_SILENT | FOF_NOERRORUI;
            int code = SHFileOperation(ref fileOp);

            RecycleBinMoveResult result = new RecycleBinMoveResult();
            result.Success = code == 0;
            if (!result.Success)
                result.W32Exception = new Win32Exception(code);
            return result;
        }
    }
}
