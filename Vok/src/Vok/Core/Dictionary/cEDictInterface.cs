/*
 * Static wrapper over a native library reached through P/Invoke. Each public method calls one
 * native export, catches any exception (for example a missing library or entry point), reports it
 * through gM.ErrorMsgDev and gM.UnexpectedCase, and returns a neutral value such as 0, "", false
 * or nResult.Exception. String results come back through a byte buffer: the native call returns
 * the length it needs, and if that is larger than the buffer the call is repeated once with a
 * buffer of exactly that size, then the bytes are decoded with Encoding.Default, or
 * Encoding.Unicode for the two VOK calls. The result, header, entry, navigation and audio calls
 * take no book or search argument, so they work on state the native side keeps from the last
 * Search, which must therefore come first; ClearSearch discards that state.
 */
using System;
using System.Runtime.InteropServices;
using Vok.Core;

namespace Vok.Core.Dictionary
{
    /// <summary>
    /// Only static members are used; the private constructor blocks instances.
    /// </summary>
    internal class cEDictInterface
    {
        /// <summary>
        /// Sent to the native Search as its integer value, so the numbers and not the names are
        /// what the native side sees; renumbering changes the calls.
        /// </summary>
        internal enum nCharset
        {
            ANSI_CHARSET = 0,
            RUSSIAN_CHARSET = 1,
        }

        /// <summary>
        /// Success and Failed come only from Result, and Exception only from a caught managed
        /// exception.
        /// </summary>
        internal enum nResult
        {
            Success = 0,
            Failed = 1,
            Exception = 2,
        }

        /// <summary>
        /// Like nCharset, passed as its integer value to the header and result exports.
        /// </summary>
        internal enum nDataTypes
        {
            ANSI_DATA = 0,
            UCS1_DATA = 1,
            UCS2_DATA = 2,
        }

        /// <summary>
        /// Folder and extension names for callers; both data-folder constants hold the same value.
        /// </summary>
        internal const string msPCBIB_FOLDER_DATA = "DATA";
        internal const string msEW_FOLDER_DATA = "DATA";
        internal const string msSUFFIX_LD = ".ld";

        #region Sticking closey to PCBIBDB2B.dll

        /// <summary>
        /// ExactSpelling binds to these export names exactly, without trying A or W suffixed
        /// variants; CharSet.Ansi marshals any string argument as ANSI text.
        /// </summary>
        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetEWInstallationPath", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetEWInstallationPath(byte[] vyResultBuffer, int viBufferLength);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetPCBibInstallationPath", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetPCBibInstallationPath(byte[] vyResultBuffer, int viBufferLength);

        /// <summary>
        /// The two path strings are marshalled as ANSI; the int result is passed on unchanged as
        /// the book ID.
        /// </summary>
        [DllImport("PCBIBDB2B.dll", EntryPoint = "bInitVokBookAndGetID", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_InitVokBookAndGetID(string vsFileDiry, string vsFileName);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "nGetBookVersionNr", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetBookVersionNr(int viBookID);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetBookTitle", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetBookTitle(byte[] vyResultBuffer, int viBufferLength, int viBookID);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetBookName", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetBookName(byte[] vyResultBuffer, int viBufferLength, int viBookID);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "bSearch", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_Search(string vsSearchWord, int viBookID, int viPrefixSearch, cEDictInterface.nCharset vnCharSet);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "nGetSearchResultCount", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetSearchResultCount();

        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetSearchResultHeaders", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetSearchResultHeaders(byte[] vyResultBuffer, int viBufferLength, int viMaxResultHeaders, cEDictInterface.nDataTypes vnDataType);

        /// <summary>
        /// Declared with CharSet.Unicode, and GetVOKSearchResult decodes its buffer as UTF-16,
        /// treating the returned count as a number of bytes.
        /// </summary>
        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetVOKSearchResult", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int ED_GetVOKSearchResult(byte[] vyResultBuffer, int viBufferLength, int viResultIndex, int viFixPhoneticUnicode);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetVOKEntry", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int ED_GetVOKEntry(byte[] vyResultBuffer, int viBufferLength);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "szGetSearchResult", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetSearchResult(byte[] vyResultBuffer, int viBufferLength, int viResultIndex, int viExportAttributes, int viExportPhonetic, cEDictInterface.nDataTypes vnDataType);

        /// <summary>
        /// The only export without a return value, so ClearSearch cannot report a native failure.
        /// </summary>
        [DllImport("PCBIBDB2B.dll", EntryPoint = "ClearSearch", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern void ED_ClearSearch();

        [DllImport("PCBIBDB2B.dll", EntryPoint = "bNavigateToPreviousEntry", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_NavigateToPreviousEntry();

        [DllImport("PCBIBDB2B.dll", EntryPoint = "bNavigateToNextEntry", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_NavigateToNextEntry();

        [DllImport("PCBIBDB2B.dll", EntryPoint = "bNavigateToFirstEntry", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_NavigateToFirstEntry();

        [DllImport("PCBIBDB2B.dll", EntryPoint = "bHasAudio", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_HasAudio();

        [DllImport("PCBIBDB2B.dll", EntryPoint = "szSaveWavFile", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_SaveWavFile(string vsPth);

        [DllImport("PCBIBDB2B.dll", EntryPoint = "nGetDLLVersion", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int ED_GetDLLVersion();

        #endregion

        private cEDictInterface()
        {
        }


        /// <summary>
        /// Returns the path reported by the native library, or a fixed folder under Program Files
        /// when the call throws or reports no length.
        /// </summary>
        internal static string GetPCBibInstallationPath()
        {
            string vsResult = "";
            try
            {
                // The 128 bytes are only a first guess; the native return value is read as the
                // full length needed.
                byte[] vyResultBuffer = new byte[128];
                int viLength = ED_GetPCBibInstallationPath(vyResultBuffer, vyResultBuffer.Length);
                // Example: a native return of 200 with the 128-byte buffer allocates 200 bytes and
                // calls again, and the second return is used for decoding; 0 or a negative return
                // yields "".
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetPCBibInstallationPath(vyResultBuffer, vyResultBuffer.Length);
                }
                vsResult = viLength > 0 ? System.Text.Encoding.Default.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                vsResult = "";
            }
            // An empty result, whether from an exception or a native zero length, falls back to
            // the default location.
            if (string.IsNullOrEmpty(vsResult))
            {
                vsResult = gIO.DiryCombine(System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "PC-Bib");
            }
            return vsResult;
        }

        /// <summary>
        /// Same buffer and fallback scheme as GetPCBibInstallationPath, with the fallback built
        /// under the common application data folder.
        /// </summary>
        internal static string GetEWInstallationPath()
        {
            string vsResult = "";
            try
            {
                byte[] vyResultBuffer = new byte[128];
                int viLength = ED_GetEWInstallationPath(vyResultBuffer, vyResultBuffer.Length);
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetEWInstallationPath(vyResultBuffer, vyResultBuffer.Length);
                }
                vsResult = viLength > 0 ? System.Text.Encoding.Default.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                vsResult = "";
            }
            if (string.IsNullOrEmpty(vsResult))
            {
                // e.g. "C:\ProgramData\LKG\e-Wörterbücher\DATA"
                vsResult = gIO.DiryCombine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LKG", "e-Wörterbücher");
            }
            return vsResult;
        }

        /// <summary>
        /// Registers a book file with the native library and returns its ID; a thrown exception
        /// also gives 0, so a 0 here cannot be told apart from a native 0.
        /// </summary>
        internal static int InitVokBookAndGetID(string vsFileDiry, string vsFileName)
        {
            try
            {
                return ED_InitVokBookAndGetID(vsFileDiry, vsFileName);
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return 0;
            }
        }

        /// <summary>
        /// Returns the native version number of the book, or 0 if the call throws.
        /// </summary>
        internal static int GetBookVersionNr(int viBookID)
        {
            try
            {
                return ED_GetBookVersionNr(viBookID);
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return 0;
            }
        }

        /// <summary>
        /// Uses the shared grow-and-retry buffer pattern and decodes the title with
        /// Encoding.Default.
        /// </summary>
        internal static string GetBookTitle(int viBookID)
        {
            try
            {
                byte[] vyResultBuffer = new byte[128];
                int viLength = ED_GetBookTitle(vyResultBuffer, vyResultBuffer.Length, viBookID);
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetBookTitle(vyResultBuffer, vyResultBuffer.Length, viBookID);
                }
                return viLength > 0 ? System.Text.Encoding.Default.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return "";
            }
        }

        internal static string GetBookName(int viBookID)
        {
            try
            {
                // Starts with only 16 bytes, so any longer name takes the retry path with a buffer
                // of the reported size.
                byte[] vyResultBuffer = new byte[16];
                int viLength = ED_GetBookName(vyResultBuffer, vyResultBuffer.Length, viBookID);
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetBookName(vyResultBuffer, vyResultBuffer.Length, viBookID);
                }
                return viLength > 0 ? System.Text.Encoding.Default.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return "";
            }
        }

        /// <summary>
        /// Starts a search in the given book; viPrefixSearch and the charset go through unchanged,
        /// and Result maps the native int so only 1 becomes Success.
        /// </summary>
        internal static cEDictInterface.nResult Search(string vsSearchWord, int viBookID, int viPrefixSearch, cEDictInterface.nCharset vnCharSet = cEDictInterface.nCharset.ANSI_CHARSET)
        {
            try
            {
                return Result(ED_Search(vsSearchWord, viBookID, viPrefixSearch, vnCharSet));
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return cEDictInterface.nResult.Exception;
            }
        }

        /// <summary>
        /// Count from the last Search held on the native side; 0 on an exception, which looks the
        /// same as no hits.
        /// </summary>
        internal static int GetSearchResultCount()
        {
            try
            {
                return ED_GetSearchResultCount();
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return 0;
            }
        }

        /// <summary>
        /// Both defaults are forwarded as they are, so -1 reaches the native side unchanged; the
        /// text is decoded with Encoding.Default.
        /// </summary>
        internal static string GetSearchResultHeaders(int viMaxResultHeaders = -1, cEDictInterface.nDataTypes vnDataType = cEDictInterface.nDataTypes.ANSI_DATA)
        {
            try
            {
                byte[] vyResultBuffer = new byte[128];
                int viLength = ED_GetSearchResultHeaders(vyResultBuffer, vyResultBuffer.Length, viMaxResultHeaders, vnDataType);
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetSearchResultHeaders(vyResultBuffer, vyResultBuffer.Length, viMaxResultHeaders, vnDataType);
                }
                return viLength > 0 ? System.Text.Encoding.Default.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return "";
            }
        }

        /// <summary>
        /// The index defaults to 1, as in GetSearchResult, and is handed over without checking it
        /// against GetSearchResultCount.
        /// </summary>
        internal static string GetVOKSearchResult(int viResultIndex = 1, int viFixPhoneticUnicode = 1)
        {
            try
            {
                byte[] vyResultBuffer = new byte[256];
                int viLength = ED_GetVOKSearchResult(vyResultBuffer, vyResultBuffer.Length, viResultIndex, viFixPhoneticUnicode);
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetVOKSearchResult(vyResultBuffer, vyResultBuffer.Length, viResultIndex, viFixPhoneticUnicode);
                }
                // The result reflects the native search state at the time of the call and is
                // decoded as UTF-16.
                return viLength > 0 ? System.Text.Encoding.Unicode.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return "";
            }
        }

        /// <summary>
        /// Reads the entry at the native side's current position, which the Navigate calls move; no
        /// index is passed.
        /// </summary>
        internal static string GetVOKEntry()
        {
            try
            {
                byte[] vyResultBuffer = new byte[256];
                int viLength = ED_GetVOKEntry(vyResultBuffer, vyResultBuffer.Length);
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetVOKEntry(vyResultBuffer, vyResultBuffer.Length);
                }
                return viLength > 0 ? System.Text.Encoding.Unicode.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return "";
            }
        }

        /// <summary>
        /// Same retry pattern; the three int flags default to 1 and pass straight through, and the
        /// bytes are decoded with Encoding.Default.
        /// </summary>
        internal static string GetSearchResult(int viResultIndex = 1, int viExportAttributes = 1, int viExportPhonetic = 1, cEDictInterface.nDataTypes vnDataType = cEDictInterface.nDataTypes.ANSI_DATA)
        {
            try
            {
                byte[] vyResultBuffer = new byte[128];
                int viLength = ED_GetSearchResult(vyResultBuffer, vyResultBuffer.Length, viResultIndex, viExportAttributes, viExportPhonetic, vnDataType);
                if (viLength > vyResultBuffer.Length)
                {
                    vyResultBuffer = new byte[viLength];
                    viLength = ED_GetSearchResult(vyResultBuffer, vyResultBuffer.Length, viResultIndex, viExportAttributes, viExportPhonetic, vnDataType);
                }
                return viLength > 0 ? System.Text.Encoding.Default.GetString(vyResultBuffer, 0, viLength) : "";
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return "";
            }
        }

        /// <summary>
        /// Discards the native search state; an exception is reported but not passed on, so callers
        /// get no signal of it.
        /// </summary>
        internal static void ClearSearch()
        {
            try
            {
                ED_ClearSearch();
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
            }
        }

        /// <summary>
        /// The three Navigate methods move the native current entry; each gives Success only for a
        /// native 1, and Exception if the call threw.
        /// </summary>
        internal static cEDictInterface.nResult NavigateToPreviousEntry()
        {
            try
            {
                return Result(ED_NavigateToPreviousEntry());
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return cEDictInterface.nResult.Exception;
            }
        }

        internal static cEDictInterface.nResult NavigateToNextEntry()
        {
            try
            {
                return Result(ED_NavigateToNextEntry());
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return cEDictInterface.nResult.Exception;
            }
        }

        internal static cEDictInterface.nResult NavigateToFirstEntry()
        {
            try
            {
                return Result(ED_NavigateToFirstEntry());
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return cEDictInterface.nResult.Exception;
            }
        }

        internal static bool HasAudio()
        {
            try
            {
                // Any native value other than exactly 1, including other non-zero values, counts
                // as false.
                return ED_HasAudio() == 1;
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return false;
            }
        }

        /// <summary>
        /// Asks the native side to write a WAV file to the given path, passed as ANSI text; a
        /// native 1 maps to Success.
        /// </summary>
        internal static cEDictInterface.nResult SaveWavFile(string vsPth)
        {
            try
            {
                return Result(ED_SaveWavFile(vsPth));
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return cEDictInterface.nResult.Exception;
            }
        }

        /// <summary>
        /// Returns the native library version, or 0 when the library cannot be called.
        /// </summary>
        internal static int GetDLLVersion()
        {
            try
            {
                return ED_GetDLLVersion();
            }
            catch (Exception vException)
            {
                gM.ErrorMsgDev(vException);
                gM.UnexpectedCase();
                return 0;
            }
        }

        /// <summary>
        /// Only 1 counts as success; 0, negative and every other value map to Failed.
        /// </summary>
        private static cEDictInterface.nResult Result(int viValue)
        {
            if (viValue == 1)
            {
                return cEDictInterface.nResult.Success;
            }
            else
            {
                return cEDictInterface.nResult.Failed;
            }
        }
    }
}
