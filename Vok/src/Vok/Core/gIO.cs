/*
 * Static helpers for path strings, file and directory queries, folder copying and sizing, text
 * escaping and reading tables from Excel and Access files. Most wrappers catch exceptions and
 * return null, "", 0, -1 or false instead, so callers must check results rather than catch.
 * PthCombine and DiryCombine rely on RemoveDirSep and RemoveDirSepAtBeginning to join parts with
 * exactly one separator. FolderCopy and FolderSize walk a tree breadth-first through a list of
 * relative subfolder paths that grows while it is read, and report progress through the status
 * delegates they are given. IOText and IOTextRestore form an escape/unescape pair,
 * IOTextVT2Restore undoes a second escape scheme, and the static constructor fills msDIR_SEP
 * before any member runs.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Net;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.IO.Compression;

namespace Vok.Core
{

 /// <summary>Access to files and directories.</summary>
public static class gIO
{


    /// <summary>
    /// Escape set used by IOText and IOTextRestore: each searched character is written as the
    /// separator followed by a digit, e.g. "a\nb" becomes "a", separator, '4', "b". The separator
    /// is itself escaped as separator plus '1', so an escaped text holds no bare separator and
    /// restoring is unambiguous.
    /// </summary>
    const char maIO_SEP         = 'ÿ';
    const char maIO_SEARCH_1    = 'ÿ';
    const char maIO_SEARCH_4    = '\n';
    const char maIO_SEARCH_5    = '\r';
    const char maIO_REPLACE_1   = '1';
    const char maIO_REPLACE_4   = '4';
    const char maIO_REPLACE_5   = '5';

    const char maIO_VT2_SEP        = 'ÿ';
    const char maIO_VT2_SEARCH_0   = '\0';
    const char maIO_VT2_SEARCH_1   = 'ÿ';
    const char maIO_VT2_SEARCH_2   = '\u001A';
    const char maIO_VT2_SEARCH_3   = '"';
    const char maIO_VT2_REPLACE_0  = '0';
    const char maIO_VT2_REPLACE_1  = '1';
    const char maIO_VT2_REPLACE_2  = '2';
    const char maIO_VT2_REPLACE_3  = '3';


    /// <summary>
    /// Directory and file parts of a path as produced by SplitPth, where the directory part keeps
    /// its trailing separator.
    /// </summary>
    internal class cPth
    {
        internal string    msDiry;
        internal string    msFile;
        internal cPth(string vsDiry, string vsFile)
        {
            msDiry  = vsDiry;
            msFile  = vsFile;
        }
        /// <summary>
        /// Rejoins the parts through PthCombine, which strips the trailing separator of msDiry and
        /// inserts exactly one; an empty msDiry yields the file part unchanged.
        /// </summary>
        internal string Pth => gIO.PthCombine(msDiry, msFile);
    }


    /// <summary>
    /// String form of the platform separator, set once by the static constructor and used wherever
    /// doubled separators or concatenation need a string.
    /// </summary>
    static string msDIR_SEP;
    /// <summary>
    /// Filled on first use by IsInvalidFileNameChar and then reused; null until that call.
    /// </summary>
    static string msINVALID_FILE_NAME_CHARS;



    /// <summary>
    /// Runs before any member of the class is used, so DirSep never returns null.
    /// </summary>
    static gIO()
    {
        char    cDirSep;

        cDirSep = Path.DirectorySeparatorChar;
        msDIR_SEP = cDirSep.ToString();
        msINVALID_FILE_NAME_CHARS = null;
    }



    /// <summary>Operating system path delimiter (Windows: '\')</summary>
    public static char DirSepChar
    {
        get
        {
            return Path.DirectorySeparatorChar;
        }
    }




    /// <summary>Operating system path delimiter (Windows: '\')</summary>
    public static string DirSep => msDIR_SEP;

    /// <summary>Replaces all occurrences of '\' with the current directory separator</summary>
    public static string ReplaceDirSep(string vsPth) => gV.SReplace(vsPth, "\\", DirSep, false);


    /// <summary>Returns the given string, ensuring that it ends with a dir sep. Does not touch anything else. If given "", returns "".</summary>
    internal static string WithDirSep(string vsDiry)
    {
        // Both '/' and the platform separator count as an ending, so "C:/x/" is returned unchanged
        // rather than getting a second separator. Example: "C:\\data" becomes "C:\\data\\". Null
        // also yields "".
        char    cLast;

        if (string.IsNullOrEmpty(vsDiry))
        { return ""; }

        cLast = vsDiry[vsDiry.Length - 1];
        if (cLast == '/'  ||  cLast == DirSepChar)
        { return vsDiry; }

        return vsDiry + DirSep;
    }


    /// <summary>Returns the given string, ensuring that it doesn't end with a dir sep. Does not touch anything else. If given "", returns "". If given "\\", returns "".</summary>
    internal static string RemoveDirSep(string vsIDiry)
    {
        // Only one trailing separator is removed: "C:\\a\\\\" becomes "C:\\a\\", and the root
        // "C:\\" becomes "C:". PthCombine and DiryCombine call this before they append a
        // separator.
        char    cLast;

        if (string.IsNullOrEmpty(vsIDiry))
        { return ""; }

        cLast = vsIDiry[vsIDiry.Length - 1];
        if (cLast == '/' || cLast == DirSepChar)
        { return vsIDiry.Substring(0, vsIDiry.Length - 1); }

        return vsIDiry;
    }

    /// <summary>Returns the given string, ensuring that it doesn't begin with a dir sep. Does not touch anything else. If given "", returns "". If given "\\file.txt", returns "file.txt".</summary>
    internal static string RemoveDirSepAtBeginning(string vsIFile)
    {
        // Removes only one leading separator, so a UNC start "\\\\srv\\x" becomes "\\srv\\x".
        // Unlike the two methods above, a null input is returned as null, not "".
        char    c1;

        if (string.IsNullOrEmpty(vsIFile))
        { return vsIFile; }

        c1 = vsIFile[0];
        if (c1 == '/' || c1 == DirSepChar)
        { return vsIFile.Substring(1); }

        return vsIFile;
    }

    /// <summary>Returns the first file in the given directory that matches the given pattern, or "" if there is none.</summary>
    internal static string FirstMatchingPth(string vsDiry, string vsPattern)
    {
        // The result is a full path as SecureGetFiles returns it, taken in the order the file
        // system lists entries; a missing directory yields null there and "" here.
        string[]    saFiles;

        saFiles = SecureGetFiles(vsDiry, vsPattern, false);
        if (saFiles != null && saFiles.Length != 0)
        { return saFiles[0]; }

        return "";
    }

    /// <summary>Returns True if the file exists. '*' patterns and UNC paths are supported.</summary>
    public static bool FileExists(string vsPthTest)
    {
        // Chooses one of three ways: a path containing '*' is answered by listing its directory
        // with the file part as pattern, a path starting with two separators (UNC) is answered the
        // same way without the existence check, and any other path goes to File.Exists. Example:
        // "C:\\logs\\*.txt" lists "C:\\logs" with pattern "*.txt" and is true if at least one file
        // matches.
        try
        {
            if (gV.StrContains(vsPthTest, '*'))
            {
                if (DiryExists(DiryOf(vsPthTest)))
                {
                    string[]    saFiles;

                    saFiles = SecureGetFiles(DiryOf(vsPthTest), FileOf(vsPthTest), false);
                    return saFiles != null && saFiles.Length != 0;
                }
                return false;
            }

            // The UNC case has its own catch, so a failing network lookup gives false without the
            // UnexpectedCase report of the outer catch.
            if (gV.StrBeginsWithB(vsPthTest, DirSep + DirSep))
            {
                try
                {
                    string[]    saFiles;

                    saFiles = SecureGetFiles(DiryOf(vsPthTest), FileOf(vsPthTest), false);
                    return saFiles != null && saFiles.Length != 0;
                }
                catch
                { return false; }
            }

            // File.Exists is false for directories and for null or malformed paths without
            // throwing.
            return File.Exists(vsPthTest);
        }
        catch
        {
            // Reached when the path checks themselves throw, for example on a null path in the '*'
            // test.
            gM.UnexpectedCase("");
            return false;
        }
    }

    /// <summary>Returns True if the file exists in the given directory.</summary>
    public static bool FileExists(string vsDiryTest, string vsFileTest) => FileExists(PthCombine(vsDiryTest, vsFileTest));

    /// <summary>Returns the file name part of the given path.</summary>
    public static string FileOf(string vsPth) => Path.GetFileName(vsPth);

    /// <summary>Return the given file name with all characters replaced that are not allowed in file names. Note: does not detect illegal file names like CON, LPT1, etc.</summary>
    public static string FileNameOfStr(string vsIString, bool vbAllowDirSep = false, short vhMaxLen = -1, bool vbPerformTrim = true)
    {
        vsIString = gV.SReplace(vsIString, "?", "", false);
        if (vbAllowDirSep)
        {
            vsIString = gV.SReplace(vsIString, '/', DirSepChar, false);
            // Repeated until no doubled separator remains, so "a///b" ends as one separator
            // between a and b; this also collapses a leading UNC double separator.
            while (vsIString.Contains(DirSep + DirSep))
            { vsIString = gV.SReplace(vsIString, DirSep + DirSep, DirSep, false); }
        }
        else
        {
            // The platform separator, '\\' and '/' all become '-', so on Windows the first two
            // replacements handle the same character.
            vsIString = gV.SReplace(vsIString, DirSepChar, '-', false);
            vsIString = gV.SReplace(vsIString, '\\', '-', false);
            vsIString = gV.SReplace(vsIString, '/', '-', false);
        }
        vsIString = gV.SReplace(vsIString, ':', ' ', false);
        vsIString = gV.SReplace(vsIString, '*', ' ', false);
        vsIString = gV.SReplace(vsIString, '<', '-', false);
        vsIString = gV.SReplace(vsIString, '>', '-', false);
        vsIString = gV.SReplace(vsIString, '|', '-', false);
        vsIString = gV.SReplace(vsIString, "\"", "", false);

        // Trimming before truncation lets leading spaces not use up the length limit; the second
        // trim removes spaces the cut may leave at the end, so the result can be shorter than
        // vhMaxLen.
        if (vbPerformTrim)
        { vsIString = vsIString.Trim(); }

        if (vhMaxLen >= 0 && vsIString.Length > vhMaxLen)
        { vsIString = vsIString.Substring(0, vhMaxLen); }

        if (vbPerformTrim)
        { return vsIString.Trim(); }

        return vsIString;
    }

    /// <summary>
    /// Compares two files byte by byte after cheaper checks: equal paths ignoring case, both
    /// present, then equal size. vlPth2Size lets a caller that already knows the second file's size
    /// skip one lookup; any negative value means "look it up". Two empty files reach the loop and
    /// leave it at once with true.
    /// </summary>
    internal static bool FilesAreEqual(string vsPth1, string vsPth2, long vlPth2Size = -1
        )
    {
        long            lPth1Size;
        cChunkReader    crd1;
        cChunkReader    crd2;
        bool            bAreEqual;

        if (vsPth1.ToUpper() == vsPth2.ToUpper())      //  Same file (Windows doesn't care about case).
        { return true; }

        // A missing file makes the result false even when the other path is also missing.
        if (!(FileExists(vsPth1) && FileExists(vsPth2)))
        { return false; }

        lPth1Size = SecureFileSize(vsPth1);
        if (vlPth2Size < 0)
        { vlPth2Size = SecureFileSize(vsPth2); }
        if (lPth1Size != vlPth2Size)
        { return false; }

        crd1 = gM.Data.CreateChunkReader(vsPth1);
        crd2 = gM.Data.CreateChunkReader(vsPth2);
        bAreEqual = true;

        // Both readers are rewound so comparison starts at the first byte.
        crd1.BaseStreamPosition = 0;
        crd2.BaseStreamPosition = 0;
        do
        {
            // The remaining count is taken from the first reader only; both advance by the same
            // amount because the same length is requested from each. Example with 2500 bytes:
            // chunks of 1024, 1024 and 452, then a remaining count of 0 ends the loop.
            long            lRemaining = lPth1Size - crd1.BaseStreamPosition;
            byte[]          ab1 = null;
            byte[]          ab2 = null;

            if (lRemaining >= 1024)
            {
                ab1 = crd1.ReadBytes(1024);
                ab2 = crd2.ReadBytes(1024);
            }
            else if (lRemaining > 0)
            {
                ab1 = crd1.ReadBytes((int)lRemaining);
                ab2 = crd2.ReadBytes((int)lRemaining);
            }
            else
            { break; }

            // The break on a mismatch only leaves this for loop; the do-while then stops because
            // bAreEqual is false.
            for (int iByte = 0; iByte < ab1.Length; iByte++)
            {
                if (ab1[iByte] != ab2[iByte])
                {
                    bAreEqual = false;
                    break;
                }
            }
        } while (bAreEqual);

        // Both readers are closed on every path out of the loop, equal or not.
        crd2.Close();
        crd1.Close();
        return bAreEqual;
    }

    /// <summary>
    /// FolderCopyTreatFile applies these only when the destination file already exists;
    /// AlwaysConfirm and ConfirmIfOlder ask the user, and a Cancel answer stops the whole
    /// FolderCopy.
    /// </summary>
    internal enum nOverwriteMode     //  Used with FolderCopy().
    {
        NeverOverwrite,
        AlwaysConfirm,
        OnlyIfNewer,
        ConfirmIfOlder,
        AlwaysOverwrite
    }


    /// <summary>
    /// None handles every file, RestrictToList only files matching vsFolderFileList, ExcludeList
    /// every file except matching ones; PerformActionOnFile applies this choice.
    /// </summary>
    internal enum nFileListMode       //  Used with FolderCopy()
    {
        None,
        RestrictToList,
        ExcludeList,
    }



    /// <summary>Copies or moves all files in the given directory to the given destination. Subdirectories are included if vbSubFolders is set.</summary>
    /// <param name="vdelStatusSetVisible">Showing and hiding the status label as needed</param>
    /// <returns>0: Success; -1: Canceled.</returns>
    internal static int FolderCopy(string vsSrcDiry, string vsDestDiry, bool vbSubFolders,  bool vbCopyIt, nOverwriteMode veOverwriteMode, cUI vUI, gM.ShowStatus vdelShowStatus, gM.SetVisible vdelStatusSetVisible, string vsStatusPrefix = "", bool vbHideLabelWhenDone = true, nFileListMode veFileListMode = nFileListMode.None, string[] vsFolderFileList = null)
    {
        // lsFolder holds subfolder paths relative to the source root, each ending with a
        // separator, with "" for the root itself. New entries are appended while the for loop
        // reads the list, so the tree is visited breadth-first without recursion. cbCancel is
        // shared with FolderCopyTreatFile, so a Cancel answer there ends both the file loop and
        // the folder loop.
        List<string>         lsFolder;
        cBoxedBoolean       cbCancel;
        int                 iFolder;
        string              sSrcFldActual;
        string              sDestFldActual;

        // A missing source counts as success (0) and shows no status at all.
        if (!DiryExists(vsSrcDiry))
        { return 0; }

        // Both roots get a trailing separator so that plain concatenation with the relative
        // entries in lsFolder gives valid paths.
        vsSrcDiry = WithDirSep(vsSrcDiry);
        vsDestDiry = WithDirSep(vsDestDiry);

        vdelShowStatus(vsStatusPrefix, true);
        vdelStatusSetVisible(true);
        cbCancel = new cBoxedBoolean();
        lsFolder = new List<string>();
        lsFolder.Add("");
        cbCancel.mbValue = false;
        sSrcFldActual = "";

        for (iFolder = 0; iFolder < lsFolder.Count && !cbCancel.mbValue; iFolder++)
        {
            try
            {
                string          sSubDiry;
                string[]        saFiles;

                sSubDiry = lsFolder[iFolder];
                sSrcFldActual = vsSrcDiry + sSubDiry;
                sDestFldActual = vsDestDiry + sSubDiry;

                // Each visited source folder gets a destination folder even when it holds no file
                // to copy, so empty folders are reproduced. CreateDiry swallows errors; a failure
                // then shows up when File.Copy or File.Move throws.
                if (!DiryExists(sDestFldActual))
                {
                    CreateDiry(sDestFldActual);
                }

                // An exception from any file jumps to the catch below, so the rest of that
                // folder's files and all of its subfolders are left out; other folders already in
                // the list still run.
                saFiles = SecureGetFiles(sSrcFldActual);
                if (saFiles != null)
                {
                    foreach (string sFile in saFiles)
                    {
                        if (cbCancel.mbValue)
                        { break; }

                        FolderCopyTreatFile(sFile, sSubDiry, sDestFldActual, vbCopyIt, veOverwriteMode, vUI, vdelShowStatus, vsStatusPrefix, veFileListMode, vsFolderFileList, cbCancel);
                    }
                }

                // Subfolders are queued only after the folder's files are handled; each entry is
                // the parent's relative path plus the folder name plus a separator, e.g. "" then
                // "a\\" then "a\\b\\".
                if (vbSubFolders && DiryExists(sSrcFldActual))
                {
                    foreach (string s in Directory.GetDirectories(sSrcFldActual))
                    { lsFolder.Add(sSubDiry + FileOf(s) + DirSep); }
                }
                // Called once per folder, after its files and subfolders are handled.
                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
            }
            catch (Exception e)
            {
                // The folder shown is sSrcFldActual from the failing pass; the loop then continues
                // with the next folder in the list.
                gM.ErrorMsg(gM.nErrorLevel.Medium, e, "", gV.Tx(vUI.Res(5862, "Fehler{{error}} beim Kopieren des Ordners '~1'"), new string[] { sSrcFldActual }));
            }

        }

        // With vbHideLabelWhenDone false the status label stays visible, so a caller can run
        // several copies in a row under one label.
        if (vbHideLabelWhenDone)
        { vdelStatusSetVisible(false); }

        if (cbCancel.mbValue)
        { return -1; }
        else
        { return 0; }
    }

    /// <summary>
    /// Handles one file for FolderCopy: applies the file list filter, resolves a conflict with an
    /// existing destination file, then copies or moves. The filter and all messages use the path
    /// relative to the source root (vsFolder plus file name), so list entries such as "sub\\a.txt"
    /// can match. Exceptions, such as from File.Copy, are not caught here and reach FolderCopy's
    /// catch.
    /// </summary>
    static void FolderCopyTreatFile(
                string vsSrcPth, string vsFolder, string vsActDestDiry, bool vbCopyIt, nOverwriteMode veOverwriteMode, cUI vUI, gM.ShowStatus vdelShowStatus, string vsStatusPrefix, nFileListMode veFileListMode, string[] vsFolderFileList, cBoxedBoolean vCancel)
    {
        string      sFile;
        string      sDestPth;

        sFile = FileOf(vsSrcPth);
        sDestPth = PthCombine(vsActDestDiry, sFile);

        if (!(PerformActionOnFile(PthCombine(vsFolder, sFile), veFileListMode, vsFolderFileList)))
        { return; }

        if (FileExists(sDestPth))
        {
            // The default label sits before AlwaysOverwrite, which has no effect on matching; an
            // unknown mode is reported and the file is skipped.
            switch (veOverwriteMode)
            {
                case nOverwriteMode.NeverOverwrite:
                    return;
                case nOverwriteMode.AlwaysConfirm:
                    // Yes overwrites, No skips this file, and any other answer, such as Cancel,
                    // sets the shared cancel flag so FolderCopy stops after this file.
                    cOS.DialogResult        reAns = gM.OS.MsgBox(gV.Tx(vUI.Res(5856, "Die Datei '~1' existiert bereits. Soll sie überschrieben werden?"), new string[] { (PthCombine(vsFolder, sFile)) }), vUI.Res(5857, "Datei überschreiben?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    if (reAns == cOS.DialogResult.No)
                    { return; }
                    else if (reAns != cOS.DialogResult.Yes)
                    { vCancel.mbValue = true; return; }
                    else
                    { break; }
                case nOverwriteMode.OnlyIfNewer:
                    // Equal timestamps count as not newer: a source and a destination both written
                    // at the same moment leave the destination untouched.
                    if (File.GetLastWriteTime(vsSrcPth) <= File.GetLastWriteTime(sDestPth))
                    { return; }
                    break;
                case nOverwriteMode.ConfirmIfOlder:
                    // Only an older source triggers the question; a newer or equally old source
                    // overwrites without asking.
                    if (File.GetLastWriteTime(vsSrcPth) < File.GetLastWriteTime(sDestPth))
                    {
                        //  File is older. Should it be overwritten?
                        cOS.DialogResult        reAnswer = gM.OS.MsgBox(gV.Tx(vUI.Res(5858, "Die Quelldatei '~1' ist älter als die gleichnamige Zieldatei. Soll die Zieldatei trotzdem überschrieben werden?"), new string[] { (PthCombine(vsFolder, sFile)) }), vUI.Res(5859, "Datei überschreiben?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                        // An answer other than Yes, No or Cancel matches no case and falls through
                        // to overwriting, like Yes.
                        switch (reAnswer)
                        {
                            case cOS.DialogResult.Yes:      //  Do nothing.
                                break;
                            case cOS.DialogResult.Cancel:
                                vCancel.mbValue = true;
                                return;
                            case cOS.DialogResult.No:
                                return;
                        }
                    }
                    break;
                default:
                    gM.UnexpectedCase("");
                    return;
                case nOverwriteMode.AlwaysOverwrite:
                    {       //  Do nothing. Delete and proceed.
                        break;
                    }
            }
            // The existing destination is deleted first because File.Copy without an overwrite
            // flag and File.Move both fail on an existing target; if the delete fails, that
            // failure shows up as an exception from the following copy or move.
            SecureKill(sDestPth);
        }


        if (vbCopyIt)
        {
            vdelShowStatus(vsStatusPrefix + gV.Tx(vUI.Res(5860, "Kopiere ~1"), new string[] { (PthCombine(vsFolder, sFile)) }), true);
            // The status text is shown before the copy starts, so for a large file it names the
            // file being copied.
            File.Copy(vsSrcPth, sDestPth);
        }
        else
        {
            vdelShowStatus(vsStatusPrefix + gV.Tx(vUI.Res(5861, "Verschiebe ~1"), new string[] { (PthCombine(vsFolder, sFile)) }), true);
            File.Move(vsSrcPth, sDestPth);
        }
    }

    /// <summary>
    /// Decides whether FolderCopy handles one file, given its path relative to the source root.
    /// Matching ignores case by upper-casing both sides; only the first '*' of a list entry is
    /// special: the text before it must be a prefix and the text after it a suffix. Example:
    /// "*.TXT" matches "sub\\a.txt"; in "a*b*c" the second star is a literal part of the suffix
    /// "b*c".
    /// </summary>
    internal static bool PerformActionOnFile(string vsFolderFile, nFileListMode veFileListMode, string[] vsFolderFileList)
    // '*' patterns are allowed (after any char, though: '*', 't*', '*t', '*.*t' are all valid).
    {
        bool        bListHit;
        string      sFile;
        int         iStar;
        string      sStart;
        string      sEnd;

        if (veFileListMode == nFileListMode.None)
        { return true; }

        // An empty or null list makes RestrictToList handle no file at all and ExcludeList handle
        // every file.
        if (vsFolderFileList == null || vsFolderFileList.Length == 0)
        {
            //  If no specific list is given, perform the action for all files.
            switch (veFileListMode)
            {
                case nFileListMode.RestrictToList:
                    return false;
                case nFileListMode.ExcludeList:
                    return true;
                default:
                    gM.UnexpectedCase("");
                    return false;
            }
        }

        bListHit = false;
        sFile = vsFolderFile.ToUpper();
        for (int iFile = 0; iFile < vsFolderFileList.Length; iFile++)
        {
            string      sIFile;

            sIFile = vsFolderFileList[iFile];
            // Null or empty list entries never match anything.
            if (string.IsNullOrEmpty(sIFile))
            { continue; }

            iStar = sIFile.IndexOf('*');
            if (iStar < 0)
            {
                //  No '*'
                if (sFile != sIFile.ToUpper())
                { continue; }
                bListHit = true;
                break;
            }

            // A '*' at index 0 has no prefix to test; a '*' as the last character has no suffix to
            // test, so "*" alone matches every file.
            if (iStar >= 1)
            {
                sStart = sIFile.Substring(0, iStar).ToUpper();
                if (!(gV.StrBeginsWithB(sFile, sStart)))
                { continue; }
            }
            // Prefix and suffix are tested independently and may overlap: "ab*b" matches "AB",
            // since "AB" starts with "AB" and ends with "B".
            if (iStar < sIFile.Length - 1)
            {
                sEnd = sIFile.Substring(iStar + 1).ToUpper();
                if (!(gV.StrEndsWithB(sFile, sEnd)))
                { continue; }
            }

            bListHit = true;
            break;
        }

        switch (veFileListMode)
        {
            case nFileListMode.RestrictToList:
                return bListHit;
            case nFileListMode.ExcludeList:
                return !bListHit;
            default:
                gM.UnexpectedCase("");
                return false;
        }
    }


    /// <summary>A path without dir sep at the beginning and end (to discover that the path is complete, use DiryIsComplete).</summary>
    internal static string FolderFormat_UNUSED(string vsName, bool vbAllowFullDiry)
    {
        bool        bKill;
        string      sSearch;

        if (string.IsNullOrEmpty(vsName))
        { return vsName; }
        else if (vsName == "*")
        { return vsName; }

        vsName = vsName.Trim();
        vsName = RemoveDirSep(vsName);

        sSearch = (vbAllowFullDiry ? "'?<>|" : "':?<>|") + "\"" + "*";
        for (int i = 0; i < sSearch.Length; i++)
        {
            char        c;
            int         n;

            c = sSearch[i];
            // Starting at -1 makes the first IndexOf search from index 0.
            n = -1;
            while (true)
            {
                n = vsName.IndexOf(c, n + 1);
                if (n >= 0)
                {
                    bKill = true;
                    if (n <= 0)
                    {
                        if (c == '*')
                        { bKill = false; }
                    }
                    if (bKill)
                    {
                        vsName = vsName.Remove(n, 1);
                        // Stepping back one lets the next IndexOf start at the same index after a
                        // removal, so adjacent duplicates such as "??" are both removed.
                        n -= 1;
                    }
                }
                else
                { break; }
            }
        }

        // A result of "*" stays bare, while any other non-empty result ends with a separator.
        if (gV.StrHasContent(vsName))
        {
            if (vsName != "*")
            { vsName = WithDirSep(vsName); }
        }

        return vsName;
    }



    /// <summary>Extracts the last part of a given directory name.</summary>
    public static string FolderOfDiry(string vsIDiry)
    {
        // Returns the last path component, ignoring one trailing separator. Example: "C:\\a\\b\\"
        // has its end moved from index 6 to 5 ('b'), the previous separator is at index 4, so
        // Substring(5, 1) gives "b". A name without a separator is returned whole, and a lone
        // separator gives "". Only the platform separator is searched, not '/'.
        int         iStart;

        if (string.IsNullOrEmpty(vsIDiry))
        { return ""; }

        string sDstDiry = "";
        int iCurEnd = vsIDiry.Length - 1;
        if (gV.StrEndsWithB(vsIDiry, DirSepChar))
        { iCurEnd -= 1; }

        if (iCurEnd >= 0)
        {
            iStart = vsIDiry.LastIndexOf(DirSepChar, iCurEnd);
            if ((iCurEnd - iStart) > 0)
            { sDstDiry = vsIDiry.Substring(1 + iStart, iCurEnd - iStart); }
        }

        return sDstDiry;
    }


    /// <summary>Returns the size of the folder and all its subfolders.</summary>
    internal static long FolderSize(string vsIDiry, cUI vUI, long vlSizeOffset, gM.ShowStatus vdelShowStatusSize, long vlTotalSizeOffset, gM.ShowStatus vdelShowStatusTotalSize)
    {
        // Sums the sizes of all files below vsIDiry with the same breadth-first list of relative
        // subfolders as FolderCopy. The two offsets let a caller that measures several folders
        // show a running size and a running total; both delegates get the offset plus the size
        // found so far after each folder. A folder that throws is reported and skipped, and the
        // sum so far is kept.
        long            lRetSize;
        List<string>    lsFolder;
        string          sDirActual;

        lRetSize = 0;

        FolderSizeStatusShow(vUI, vlSizeOffset + lRetSize, vdelShowStatusSize, vlTotalSizeOffset + lRetSize, vdelShowStatusTotalSize);

        lsFolder = new List<string>();
        lsFolder.Add("");
        vsIDiry = WithDirSep(vsIDiry);
        sDirActual = "";

        for (int iFolder = 0; iFolder < lsFolder.Count; iFolder++)
        {
            try
            {
                string      sSubDiry = lsFolder[iFolder];

                sDirActual = vsIDiry + sSubDiry;

                if (DiryExists(sDirActual))
                {
                    string[]    saFiles = SecureGetFiles(sDirActual);
                    if (saFiles != null)
                    {
                        foreach (string sFile in saFiles)
                        { lRetSize += SecureFileSize(sFile); }
                    }
                }

                FolderSizeStatusShow(vUI, vlSizeOffset + lRetSize, vdelShowStatusSize, vlTotalSizeOffset + lRetSize, vdelShowStatusTotalSize);

                // Rechecked before listing subfolders; Directory.GetDirectories can throw, and
                // that lands in the catch for this folder.
                if (DiryExists(sDirActual))
                {
                    foreach (string s in Directory.GetDirectories(sDirActual))
                    { lsFolder.Add(sSubDiry + FileOf(s) + DirSep); }
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsg(gM.nErrorLevel.Medium, e, "", gV.Tx(vUI.Res(5863, "Fehler{{error}} beim Errechnen der Größe des Ordners '~1'"), new string[] { sDirActual }));
            }
        }

        FolderSizeStatusShow(vUI, vlSizeOffset + lRetSize, vdelShowStatusSize, vlTotalSizeOffset + lRetSize, vdelShowStatusTotalSize);
        return lRetSize;
    }


    /// <summary>
    /// Sizes from 1 to 1023 bytes are raised to 1024 before formatting, so any non-empty size below
    /// one kilobyte is shown as 1024 bytes; 0 stays 0.
    /// </summary>
    static void FolderSizeStatusShow(cUI vUI, long vlSize, gM.ShowStatus vdelShowStatusSize, long vlTotalSize, gM.ShowStatus vdelShowStatusTotalSize)
    {
        long            l;

        if (vlSize > 0 && vlSize < 1024)
        { l = 1024; }
        else
        { l = vlSize; }
        vdelShowStatusSize(gV.CultFileLength(l, vUI), true);

        if (vlTotalSize > 0 && vlTotalSize < 1024)
        { l = 1024; }
        else
        { l = vlTotalSize; }
        vdelShowStatusTotalSize(gV.CultFileLength(l, vUI), true);
    }

    /// <summary>Restores text that was protected against problems with NULL, EOF and quotes during general text I/O.</summary>
    public static string IOTextVT2Restore(string vsText)
    {
        int         iLen;
        StringBuilder    sbRet;
        int         iNext;
        int         iPos;

        if (string.IsNullOrEmpty(vsText))
        { return ""; }

        iNext = vsText.IndexOf(maIO_VT2_SEP);
        // A text without the separator is returned as the same string, so plain text costs only
        // one search.
        if (iNext < 0)
        { return vsText; }

        iPos = 0;

        //  VT2 encoded.
        iLen = vsText.Length;

        // The builder starts with the text before the first separator and gets the input length as
        // capacity, since each pair of two characters shrinks to one.
        sbRet = new StringBuilder(vsText.Substring(0, iNext), iLen);
        while (true)
        {
            iNext += 1;
            if (iNext >= iLen)
            {
                gM.UnexpectedCase("");
                break;
            }

            switch (vsText[iNext])
            {
                case maIO_VT2_REPLACE_0:
                    sbRet.Append(maIO_VT2_SEARCH_0);
                    break;
                case maIO_VT2_REPLACE_1:
                    sbRet.Append(maIO_VT2_SEARCH_1);
                    break;
                case maIO_VT2_REPLACE_2:
                    sbRet.Append(maIO_VT2_SEARCH_2);
                    break;
                case maIO_VT2_REPLACE_3:
                    sbRet.Append(maIO_VT2_SEARCH_3);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            // Copying resumes after the code character; text up to the next separator is appended,
            // or the rest of the string when none follows.
            iPos = iNext + 1;
            iNext = vsText.IndexOf(maIO_VT2_SEP, iPos);
            if (iNext < 0)
            {
                sbRet.Append(vsText.Substring(iPos));
                break;
            }
            else if (iNext > iPos)
            { sbRet.Append(vsText.Substring(iPos, iNext - iPos)); }
        }

        return sbRet.ToString();
    }

    /// <summary>Protects text against problems with CR, LF and EOF during general text I/O. After that, functions like InStr can be used for searching. Restore the text using function IOTextRestore.</summary>
    internal static string IOText(string vsText)
    {
        int         iLen;
        StringBuilder    sbRet;
        char        cChar;

        if (string.IsNullOrEmpty(vsText))
        { return ""; }

        // Text without any of the three characters is returned as it is, without copying.
        if (!(vsText.IndexOf(maIO_SEARCH_1) >= 0 || vsText.IndexOf(maIO_SEARCH_4) >= 0 || vsText.IndexOf(maIO_SEARCH_5) >= 0))
        { return vsText; }


        iLen = vsText.Length;
        sbRet = new StringBuilder(iLen);
        for (int iChar = 0, iCount = vsText.Length; iChar < iCount; iChar++)
        {
            cChar = vsText[iChar];
            if (cChar == maIO_SEARCH_1)
            {
                sbRet.Append(maIO_SEP).Append(maIO_REPLACE_1);
            }
            else if (cChar == maIO_SEARCH_4)
            {
                sbRet.Append(maIO_SEP).Append(maIO_REPLACE_4);
            }
            else if (cChar == maIO_SEARCH_5)
            {
                sbRet.Append(maIO_SEP).Append(maIO_REPLACE_5);
            }
            else
            {
                sbRet.Append(cChar);
            }
        }
        return sbRet.ToString();
    }

    /// <summary>
    /// Reverses IOText with the same scan as IOTextVT2Restore: a separator with '1', '4' or '5'
    /// turns back into the separator, LF or CR. A separator that IOText did not produce, or one at
    /// the end, is reported as an unexpected case and dropped with its following character.
    /// </summary>
    internal static string IOTextRestore(string vsText)
    {
        int         iLen;
        StringBuilder    sbRet;
        int         iNext;
        int         iPos;

        if (string.IsNullOrEmpty(vsText))
        { return ""; }

        iNext = vsText.IndexOf(maIO_SEP);
        if (iNext < 0)
        { return vsText; }

        iLen = vsText.Length;

        sbRet = new StringBuilder(vsText.Substring(0, iNext), iLen);
        while (true)
        {
            iNext += 1;
            if (iNext >= iLen)
            {
                gM.UnexpectedCase("");
                break;
            }

            switch (vsText[iNext])
            {
                case maIO_REPLACE_1:
                    sbRet.Append(maIO_SEARCH_1);
                    break;
                case maIO_REPLACE_4:
                    sbRet.Append(maIO_SEARCH_4);
                    break;
                case maIO_REPLACE_5:
                    sbRet.Append(maIO_SEARCH_5);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            iPos = iNext + 1;
            iNext = vsText.IndexOf(maIO_SEP, iPos);
            if (iNext < 0)
            {
                sbRet.Append(vsText.Substring(iPos));
                break;
            }
            else if (iNext > iPos)
            { sbRet.Append(vsText.Substring(iPos, iNext - iPos)); }
        }

        return sbRet.ToString();
    }

    /// <summary>Creates all directories specified by the given string if they don't exist.</summary>
    internal static void CreateDiry(string vsDiry)
    {
        try
        { Directory.CreateDirectory(vsDiry); }
        catch
        { }
    }

    /// <summary>Takes a file name (with or without a directory) and creates the directory if it doesn't exist.</summary>
    public static void CreateDiryForPth(string vsPth)
    {
        // A bare file name has an empty directory part; CreateDirectory then throws, and the
        // exception is swallowed, so nothing happens.
        try
        { Directory.CreateDirectory(DiryOf(vsPth)); }
        catch
        { }
    }

    /// <summary>
    /// Splits viNum into four bytes, least significant first, and appends gV.ChrO of each; for 258
    /// the bytes passed are 2, 1, 0, 0. RevStringToNum_UNUSED reads them back in reverse order.
    /// </summary>
    internal static string NumToRevString(int viNum)
    {
        StringBuilder sbRet = new StringBuilder(4);

        for (int n = 0; n <= 3; n++)
        {
            sbRet.Append(gV.ChrO(viNum & 0xFF));
            viNum /= 256;
        }

        return sbRet.ToString();
    }

    public static string NoExtension(string vsText)
    {
        // Cuts at the last dot anywhere in the string, including in a directory part:
        // "C:\\v1.2\\file" gives "C:\\v1".
        int iDot = vsText.LastIndexOf('.');
        if (iDot >= 0)
        { return vsText.Substring(0, iDot); }
        else
        { return vsText; }
    }

    /// <summary>Returns the given path however the suffix is removed (if it exists). Works only when suffix contains a dot.</summary>
    public static string NoExtension(string vsText, string vsSuffix) => gV.NoSuffixT(vsText, vsSuffix);

    /// <summary>If one of the given strings is Empty, returns the other string. Otherwise, vsFile is appended to vsDiry using the directory separator except when vsFile already contains a drive or a UNC path.</summary>
    public static string PthCombine(string vsDiry, string vsFile)
    {
        if (string.IsNullOrEmpty(vsDiry))
        { return vsFile; }
        else if (string.IsNullOrEmpty(vsFile))
        { return vsDiry; }
        else if (vsFile.IndexOf(':') >= 0)
        { return vsFile; }
        else if (vsFile.Contains(DirSep + DirSep))
        { return vsFile; }

        vsDiry = RemoveDirSep(vsDiry);
        vsFile = RemoveDirSepAtBeginning(vsFile);
        return vsDiry + DirSep + vsFile;
    }
    /// <summary>If one of the given strings is Empty, returns the other string. Otherwise, vsFile is appended to vsDiry using the directory separator except when vsFile already contains a drive or a UNC path.</summary>
    public static string PthCombine(string vsDiry, string vsSubDiry1, string vsSubDiry2, string vsFile) => PthCombine(DiryCombine(DiryCombine(vsDiry, vsSubDiry1), vsSubDiry2), vsFile);
    /// <summary>If one of the given strings is Empty, returns the other string. Otherwise, vsFile is appended to vsDiry using the directory separator except when vsFile already contains a drive or a UNC path.</summary>
    public static string PthCombine(string vsDiry, string vsSubDiry, string vsFile) => PthCombine(DiryCombine(vsDiry, vsSubDiry), vsFile);


    /// <summary>
    /// Same joining rules as PthCombine: an empty part yields the other one, and a part containing
    /// ':' or a doubled separator replaces vsDiry.
    /// </summary>
    public static string DiryCombine(string vsDiry, string vsSubDiry)
    {
        if (string.IsNullOrEmpty(vsDiry))
        { return vsSubDiry; }
        else if (string.IsNullOrEmpty(vsSubDiry))
        { return vsDiry; }
        else if (vsSubDiry.IndexOf(':') >= 0)
        { return vsSubDiry; }
        else if (vsSubDiry.Contains(DirSep + DirSep))
        { return vsSubDiry; }

        vsDiry = RemoveDirSep(vsDiry);
        vsSubDiry = RemoveDirSepAtBeginning(vsSubDiry);
        return vsDiry + DirSep + vsSubDiry;
    }
    public static string DiryCombine(string vsDiry, string vsSubDiry1, string vsSubDiry2) => DiryCombine(DiryCombine(vsDiry, vsSubDiry1), vsSubDiry2);
    internal static string DiryCombine_UNUSED(string vsDiry, string vsSubDiry1, string vsSubDiry2, string vsSubDiry3) => DiryCombine(DiryCombine(DiryCombine(vsDiry, vsSubDiry1), vsSubDiry2), vsSubDiry3);
    internal static string DiryCombine_UNUSED(string vsDiry, string vsSubDiry1, string vsSubDiry2, string vsSubDiry3, string vsSubDiry4) => DiryCombine(DiryCombine(DiryCombine(DiryCombine(vsDiry, vsSubDiry1), vsSubDiry2), vsSubDiry3), vsSubDiry4);

    /// <summary>Returns True if the directory exists. Returns False if the directory does not exist or was not searchable.</summary>
    public static bool DiryExists(string vsDiryTest) => Directory.Exists(vsDiryTest);
    /// <summary>Returns True if the directory exists. Returns False if the directory does not exist or was not searchable.</summary>
    public static bool DiryExists(string vsDiryTest, string vsFolderTest) => Directory.Exists(DiryCombine(vsDiryTest, vsFolderTest));

    /// <summary>Returns the parent directory of the given directory. A trailing dir sep is discarded and does not influence the result. Potential file names and anything else are left unevaluated.</summary>
    internal static string ParentDiry(string vsDiry)
    {
        int         n;

        if (string.IsNullOrEmpty(vsDiry))
        { return ""; }

        n = -1;
        if (!gV.StrEndsWithB(vsDiry, DirSepChar))
        {
            n = vsDiry.LastIndexOf(DirSepChar);
        }
        else
        {
            if (vsDiry.Length == 1)
            { return ""; }
            n = vsDiry.LastIndexOf(DirSepChar, vsDiry.Length - 2);
        }

        if (n < 0)
        { return ""; }
        return vsDiry.Substring(0, n + 1);
    }

    /// <summary>
    /// Treats a path as absolute only if it has ':' at index 1 (a drive letter) or starts with two
    /// separators (UNC); a path starting with a single separator counts as incomplete. A null
    /// argument throws.
    /// </summary>
    internal static bool DiryIsComplete(string vsDiry)
    {
        if (vsDiry.IndexOf(':') == 1)
        { return true; }
        else if (gV.StrBeginsWithB(vsDiry, DirSep + DirSep))
        { return true; }
        else
        { return false; }
    }

    /// <summary>
    /// Each SecureClose overload accepts null and swallows exceptions from closing, so it can run
    /// in finally blocks and after partial construction.
    /// </summary>
    public static void SecureClose(StreamReader srd)
    {
        try
        {
            if (srd != null)
            { srd.Close(); }
        }
        catch
        { }
    }
    public static void SecureClose(StreamWriter swr)
    {
        try
        {
            if (swr != null)
            { swr.Close(); }
        }
        catch
        { }
    }
    public static void SecureClose(BinaryReader brd)
    {
        try
        {
            if (brd != null)
            { brd.Close(); }
        }
        catch
        { }
    }
    public static void SecureClose(BinaryWriter bwr)
    {
        try
        {
            if (bwr != null)
            { bwr.Close(); }
        }
        catch
        { }
    }
    /// <summary>
    /// The GZip stream is closed before the file stream, because closing it writes the remaining
    /// compressed data to the underlying stream.
    /// </summary>
    public static void SecureClose(GZipStream gzs, FileStream fst = null)
    {
        try
        {
            if (gzs != null)
            { gzs.Close(); }
        }
        catch
        { }
        SecureClose((Stream)fst);
    }
    /// <summary>
    /// Both streams are closed in separate try blocks, so a failure closing the first still lets
    /// the second close.
    /// </summary>
    public static void SecureClose(GZipStream gzs, MemoryStream mst)
    {
        try
        {
            if (gzs != null)
            { gzs.Close(); }
        }
        catch
        { }
        try
        {
            if (mst != null)
            { mst.Close(); }
        }
        catch
        { }
    }
    public static void SecureClose(XmlReader xrd, FileStream fst = null)
    {
        try
        {
            if (xrd != null)
            { xrd.Close(); }
        }
        catch
        { }
        SecureClose((Stream)fst);
    }

    /// <summary>
    /// The XML writer is closed first so its buffered output reaches the file stream before that
    /// stream is closed.
    /// </summary>
    public static void SecureClose(XmlWriter xwr, FileStream fst = null)
    {
        try
        {
            if (xwr != null)
            { xwr.Close(); }
        }
        catch
        { }
        SecureClose((Stream)fst);
    }
    public static void SecureClose(Stream vStream)
    {
        try
        {
            if (vStream != null)
            { vStream.Close(); }
        }
        catch
        { }
    }
    public static void SecureClose(WebResponse wrp)
    {
        try
        {
            if (wrp != null)
            { wrp.Close(); }
        }
        catch
        { }
    }

    /// <summary>-1: Fehler; 0: Keine Fehler</summary>
    public static int SecureFileCopy(string vsSrcPth, string vsDestPth)
    {
        try
        {
            System.IO.File.Copy(vsSrcPth, vsDestPth);
            return 0;
        }
        catch
        { }
        return -1;
    }

    internal static string DiryOf(string vsPth)
    {
        // Path.GetDirectoryName returns null, not "", for a root such as "C:\\" and for null
        // input; only exceptions give "".
        try
        { return System.IO.Path.GetDirectoryName(vsPth); }
        catch
        { return ""; }
    }

    /// <summary>
    /// A missing or unreadable file gives 0 after a developer report, so callers cannot tell it
    /// from an empty file.
    /// </summary>
    internal static long SecureFileSize(string vsIPth)
    {
        try
        { return new FileInfo(vsIPth).Length; }
        catch (Exception e)
        {
            gM.ErrorMsgDev(e, vsIPth, gV.Tx(cUI.NoRes("Dateigröße konnte nicht ermittelt werden!"), new string[] { vsIPth }));
            return 0;
        }
    }

    internal static DateTime SecureFileDateTime(string vsIPth) => SecureFileDateTime(vsIPth, DateTime.MinValue);
    /// <summary>
    /// File.GetLastWriteTime gives a fixed placeholder time for a missing file instead of throwing,
    /// so vtErrorVal is returned only when an exception occurs, such as for a malformed path.
    /// </summary>
    internal static DateTime SecureFileDateTime(string vsIPth, DateTime vtErrorVal)
    {
        try
        { return File.GetLastWriteTime(vsIPth); }
        catch
        { return vtErrorVal; }
    }


    /// <summary>Löscht die Datei, falls das möglich ist.</summary>
    public static short SecureKill(string vsPth)
    {
        // Empty paths and paths containing '*' are refused with -1 before any file system call.
        // File.Delete does not throw for a missing file, so that case returns 0.
        if (string.IsNullOrEmpty(vsPth))
        { return -1; }
        else if (vsPth.IndexOf('*') >= 0)
        { return -1; }

        try
        {
            System.IO.File.Delete(vsPth);
            return 0;
        }
        catch
        { }

        return -1;
    }

    /// <summary>Löscht das Verzeichnis, falls das möglich ist.</summary>
    internal static short SecureKillDiry(string vsDiry, bool vbRecursive)
    {
        // With vbRecursive false a non-empty directory cannot be deleted and the result is -1.
        if (string.IsNullOrEmpty(vsDiry))
        { return -1; }
        else if (vsDiry.IndexOf('*') >= 0)
        { return -1; }

        try
        {
            System.IO.Directory.Delete(vsDiry, vbRecursive);
            return 0;
        }
        catch
        { }

        return -1;
    }

    /// <summary>Verschiebt die Datei, falls das möglich ist.</summary>
    internal static short SecureMoveFile(string vsSourcePth, string vsDestPth, bool vbRetryAfterDelay = false)
    {
        try
        {
            File.Move(vsSourcePth, vsDestPth);
            return 0;
        }
        catch (Exception e)
        {
            if (vbRetryAfterDelay)
            {
                try
                {
                    System.Threading.Thread.Sleep(500);
                    File.Move(vsSourcePth, vsDestPth);
                    gM.UnexpectedCase(gV.Tx(cUI.NoRes("SecureMoveFile() hat beim zweiten Versuch nach ~1 ms Verzögerung funktioniert!"), new string[] { gV.CultStr(500) }));
                    return 0;
                }
                catch (Exception e2)
                {
                    gM.ErrorMsg(gM.nErrorLevel.High, e2, vsSourcePth + " -> " + vsDestPth, "");
                    return -1;
                }
            }
            else
            {
                gM.ErrorMsgDev(e, vsSourcePth + " -> " + vsDestPth, "");
                return -1;
            }
        }
    }
    /// <summary>Verschiebt das Verzeichnis, falls das möglich ist.
    /// Fehler werden dem Benutzer mitgeteilt.
    /// Rückgabewert: 0 wenn erfolgreich, sonst -1.</summary>
    internal static short SecureMoveDiry(string vsSourceDiry, string vsDestDiry)
    {
        try
        {
            System.IO.Directory.Move(vsSourceDiry, vsDestDiry);
            return 0;
        }
        catch (Exception e)
        {
            gM.ErrorMsgDev(e, vsSourceDiry + " -> " + vsDestDiry, "");
            return -1;
        }
    }

    internal static void SecureSetCurrentDiry(string vsDiry)
    {
        // Errors from an invalid or missing directory are ignored, and the current directory then
        // stays as it was.
        try
        { System.Environment.CurrentDirectory = vsDiry; }
        catch
        { }
    }

    internal static string SecureGetCurrentDiry()
    {
        // Gives "" if the current directory can't be read.
        try
        { return System.Environment.CurrentDirectory; }
        catch
        { return ""; }
    }

    /// <summary>
    /// Splits at the last platform separator, keeping it in the directory part: "C:\\a\\b.txt"
    /// gives "C:\\a\\" and "b.txt". Without a separator the directory part is "" and the file part
    /// is the whole string. A null argument throws.
    /// </summary>
    internal static cPth SplitPth(string vsGivenPth)
    {
        int         iInsertPos;

        iInsertPos = vsGivenPth.LastIndexOf(DirSepChar);
        string fil = vsGivenPth.Substring(iInsertPos + 1);
        if (iInsertPos >= 0)
        {
            return new cPth(vsGivenPth.Substring(0, iInsertPos + 1), fil);
        }
        else
        {
            return new cPth("", fil);
        }
    }

    public static bool FileHasExtension(string vsFile, string vsSuffix) => gV.StrEndsWithT(vsFile, vsSuffix);

    internal static string SuffixOfFile(string vsFile, bool vbReturnDot)
    {
        string          sExt;

        // Path.GetExtension returns the dot with the last extension, e.g. ".gz" for "a.tar.gz",
        // and "" when there is none; the dot is removed here.
        sExt = Path.GetExtension(vsFile);
        if (gV.StrHasContent(sExt))
        { sExt = sExt.Substring(1); }

        // With vbReturnDot a name without extension gives "." alone, not "".
        if (!vbReturnDot)
        { return sExt; }
        else
        { return "." + sExt; }
    }

    internal static void SetDate_UNUSED(string vsPth, DateTime vtNewDate)
    {
        FileInfo        tInfoIn;

        // A missing file is left alone without an error.
        tInfoIn = new FileInfo(vsPth);
        if (tInfoIn.Exists)
        {
            tInfoIn.CreationTime = vtNewDate;
            tInfoIn.LastWriteTime = vtNewDate;
            tInfoIn.LastAccessTime = vtNewDate;
        }
    }

    public static string WithExtension(string vsText, string vsSuffix)
    {
        // The suffix is appended only when the text does not already end with it: "a" and ".txt"
        // give "a.txt", "a.txt" stays.
        if (gV.StrEndsWithB(vsText, vsSuffix))
        { return vsText; }
        else
        { return vsText + vsSuffix; }
    }

    /// <summary>Replaces the old ending with the new one. The edName does not have to end with vsOldSuffix (if it doesn't, the new suffix will still be appended). However, there must be a dot between the file name and the endings (in order to be robust if Windows even wants to show the user suffixes).</summary>
    internal static string ChangeExtension(string vsText, string vsOldSuffix, string vsNewSuffix) => NoExtension(vsText, vsOldSuffix) + vsNewSuffix;

    /// <summary>
    /// Rebuilds a number from up to four characters, reading from index 3 down to 0 and multiplying
    /// by 256 between steps, so the first character is the least significant byte, the order
    /// NumToRevString writes. Positions beyond the string length add nothing.
    /// </summary>
    internal static int RevStringToNum_UNUSED(string vsStri)
    {
        int         iRet = 0;
        for (int n = 0; n <= 3; n++)
        {
            if ((3 - n) < vsStri.Length)
            { iRet = iRet + gV.AscO(vsStri[3 - n]); }
            if (n < 3)
            { iRet = iRet * 256; }
        }

        return iRet;
    }

    /// <summary>
    /// Finds a file name not yet present in vsDiry and returns the name only, without the
    /// directory; it returns "" after an exception or when the lettered numbers run out. A '*' in
    /// the name part selects letter numbering, a name without '_' is returned unchanged if free,
    /// and in all other cases the part after the last '_' is counted up. The directory is created
    /// first if it is missing.
    /// </summary>
    internal static string NextMedFileName(
string vsDiry, string vsFile
    )
    {
        int         iLen;
        string      sSuffix;
        string      sName;
        string      sNumString;
        string      sReturn;
        int         iCounter;
        int         iDot;
        string      sSearch;

        try
        {
            if (!(DiryExists(vsDiry)))
            { CreateDiry(vsDiry); }

            vsDiry = RemoveDirSep(vsDiry);

            // The first dot splits name and suffix, so "a.b.c" has the suffix ".b.c". Without a
            // dot, every extension counts as taken through the ".*" search pattern.
            iDot = vsFile.IndexOf('.');
            sSearch = null;
            sSuffix = null;
            if (iDot >= 0)
            {
                sSuffix = vsFile.Substring(iDot);
                sSearch = sSuffix;
            }
            else
            {
                sSuffix = "";
                sSearch = ".*";
                iDot = vsFile.Length;
            }
            sName = vsFile.Substring(0, iDot);

            if (!(sName.IndexOf('*') < 0))
            {
                // Only the text before the '*' is kept; characters 97 to 122 ('a' to 'z') are
                // appended in turn, e.g. "img*.jpg" gives "imga.jpg" if free, else "imgb.jpg".
                sName = sName.Substring(0, sName.IndexOf('*'));
                iCounter = 97;
                while (true)
                {
                    if (!(FileExists(vsDiry + DirSep + sName + (char)iCounter + sSearch)))
                    { sReturn = sName + (char)iCounter + sSuffix; break; }

                    if (iCounter < 122)
                    { iCounter++; }
                    else
                    {
                        // After 'z' is taken, three-digit numbers from 001 to 999 follow a 'z':
                        // "imgz001.jpg", "imgz002.jpg", and so on; if all are taken the result is
                        // "".
                        iCounter = 1;
                        while (iCounter < 1000 && FileExists(vsDiry + DirSep + sName + 'z' + gV.DataStrDigits(iCounter, 3) + sSearch))
                        { iCounter++; }
                        if (iCounter >= 1000)
                        { sReturn = ""; break; }

                        sReturn = sName + 'z' + gV.DataStrDigits(iCounter, 3) + sSuffix;
                        break;
                    }
                }
                return sReturn;
            }

            if (sName.IndexOf('_') < 0)
            {
                if (!(FileExists(vsDiry + DirSep + vsFile)))
                {
                    sReturn = vsFile;
                    return sReturn;
                }
                // When the plain name is taken, "_001" is appended and the counting loop below
                // starts by testing "_001" itself.
                sName = sName + "_001";
            }
            iDot = sName.LastIndexOf('_');
            // The counter text is the lower-cased part after the last '_'; a name ending in '_'
            // gets "0000" as its first candidate.
            sNumString = System.Convert.ToString(sName.Substring(iDot + 1)).ToLower();
            if (string.IsNullOrEmpty(sNumString))
            {
                sNumString = "0000";
            }
            iLen = sNumString.Length;
            // Counts the counter text up like an odometer until no file with that name exists: '0'
            // to '9' and 'a' to 'z' each wrap around and carry to the left. Example: "rep_009" is
            // taken, the last '9' wraps to '0' with carry, the middle '0' becomes '1', giving
            // "rep_010".
            while (FileExists(vsDiry, sName.Substring(0, iDot + 1) + sNumString + sSearch))
            {
                int             j;
                bool            bLoop;

                j = sNumString.Length - 1;
                do
                {
                    int             kk;

                    bLoop = false;
                    // The + 1 is applied before the & 255, so the character code plus one is kept
                    // within a single byte; 58 and 123 are the codes right after '9' and 'z'.
                    kk = gV.SecureAscW(sNumString[j]) + 1 & 255;
                    if (kk == 58)           //  Character after '9'.
                    {
                        bLoop = true;
                        kk = '0';
                    }
                    else if (kk == 123)     //  Character after 'z'.
                    {
                        bLoop = true;
                        kk = 'a';
                    }
                    sNumString = gV.StrReplaceMid(sNumString, j, (char)kk);
                    j -= 1;
                    if (j < 0 & bLoop)
                    {
                        // On a carry beyond the first character a new leading character is
                        // inserted and j is set to 0, so the loop increments it once more: '0'
                        // becomes '1' and '`', the character before 'a', becomes 'a'. Example:
                        // "99" gives "000", then "100"; "zz" gives "`aa", then "aaa".
                        if (kk == '0')
                        { sNumString = '0' + sNumString; }
                        else if (kk == 'a')
                        { sNumString = '`' + sNumString; }
                        j = 0;
                    }
                } while (bLoop);
            }
            sReturn = sName.Substring(0, iDot + 1) + sNumString + sSuffix;
        }
        catch
        {
            sReturn = "";
        }

        return sReturn;
    }

    /// <summary>Returns the given string with all invalid file name characters replaced by an underline.</summary>
    /// <param name="vbAllowDot">Whether dots are allowed.</param>
    internal static string ValidFileNameOf(string vsText, bool vbAllowDot = true)
    {
        // Replaces each character that IsInvalidFileNameChar rejects with '_' and cuts the result
        // to at most 128 characters; null or "" gives "".
        StringBuilder sbRet;

        if (string.IsNullOrEmpty(vsText))
        { return ""; }

        sbRet = new StringBuilder(vsText.Length);
        for (int iChar = 0, iCount = vsText.Length; iChar < iCount; iChar++)
        {
            char cChar = vsText[iChar];
            if (IsInvalidFileNameChar(cChar, false, vbAllowDot))
            { sbRet.Append('_'); }
            else
            { sbRet.Append(cChar); }
        }

        if (sbRet.Length > 128)
        { return sbRet.ToString().Remove(128); }
        else
        { return sbRet.ToString(); }
    }

    /// <summary>Determines whether a character is not allowed as file name character.</summary>
    /// <param name="vbAllowDot">Whether dots are allowed.</param>
    public static bool IsInvalidFileNameChar(char vaChar, bool vbFromKeyPress, bool vbAllowDot = false)
    {
        // With vbFromKeyPress, control characters below 32 are never reported as invalid.
        // Otherwise the answer comes from the platform's invalid file name characters, cached in
        // msINVALID_FILE_NAME_CHARS after the first call.
        if (vbFromKeyPress && vaChar < 32)
        { return false; }

        if (msINVALID_FILE_NAME_CHARS == null)
        { msINVALID_FILE_NAME_CHARS = new string(System.IO.Path.GetInvalidFileNameChars()); }

        return gV.StrContains(msINVALID_FILE_NAME_CHARS, vaChar);
    }

    internal static int SubDirCount(string vsDiry)
    {
        string[]    saDirs;

        // Counts direct subfolders only; a missing directory gives 0, while
        // Directory.GetDirectories is called here without a catch.
        if (DiryExists(vsDiry))
        {
            saDirs = Directory.GetDirectories(vsDiry);
            return saDirs.Length;
        }
        else
        { return 0; }
    }

    internal static int FileCount(string vsDiry, string vsSearchPattern)
    {
        string[]        saFiles;

        if (!DiryExists(vsDiry))
        { return 0; }

        try
        {
            // Only the top level is searched, with the pattern rules of Directory.GetFiles; any
            // exception gives 0.
            saFiles = Directory.GetFiles(vsDiry, vsSearchPattern);
            return saFiles.Length;
        }
        catch { return 0; }
    }

    internal static System.Data.DataTable DataTableOfWiki_UNUSED(string vsWiki, string vsTableName = "Tabelle1", cBoxedString vError = null)
    {
        return null;
    }

    /// <summary>
    /// Reads one worksheet through the Jet OLE DB provider, with "$" appended to the sheet name as
    /// Jet expects for sheets. On failure the result is null and vError, if given, holds a message
    /// naming the sheet. With vbCheckStringLen, cells of 255 or more characters trigger a clipboard
    /// step that tries to replace them with the full text copied by the user. With vbTrimAllCells
    /// every cell is trimmed last.
    /// </summary>
    internal static System.Data.DataTable DataTableOfExcelFile(string vsExcelPth, cUI vUI, string vsTableName = "Tabelle1", bool vbCheckStringLen = true, bool vbTrimAllCells = false, cBoxedString vError = null)
    {
        string                  sVer;
        OleDbConnection         aconPubs;
        OleDbDataAdapter        dacAuthors;
        System.Data.DataTable   retTable;

        // vError is cleared first, so "" means success for the caller.
        if (!(vError == null))
        { vError.msValue = ""; }

        retTable = new System.Data.DataTable();

        aconPubs = null;
        dacAuthors = null;
        try
        {
            sVer = SuffixOfFile(vsExcelPth, true) == ".xlsx" ? "8.0" : "8.0";
            aconPubs = new OleDbConnection("provider=Microsoft.Jet.OLEDB.4.0;data source=" + vsExcelPth + ";Extended Properties=Excel " + sVer + ";");
            // A ']' inside the table name is removed so it cannot close the bracketed name early;
            // a null name becomes "".
            dacAuthors = new OleDbDataAdapter("select * from [" + (vsTableName ?? "").Replace("]", "") + "$]", aconPubs);

            aconPubs.Open();
            dacAuthors.Fill(retTable);
        }
        catch
        {
            if (!(vError == null))
            { vError.msValue = gV.Tx(vUI.Res(5864, "Fehler{{error}} beim Einlesen des Excel-Tabellenblatts '~1'! Bitte überprüfen Sie, ob die angegebene Excel-Datei ein Tabellenblatt dieses Namens enthält!"), new string[] { vsTableName }); }
            retTable = null;
        }
        finally
        {
            // The connection is closed and both objects disposed whether or not Fill succeeded.
            if (aconPubs != null)
            { aconPubs.Close(); }
            if (dacAuthors != null)
            { dacAuthors.Dispose(); }
            if (aconPubs != null)
            { aconPubs.Dispose(); }
        }

        // Counts the cells of 255 or more characters; the clipboard step runs only if there is at
        // least one.
        if (vbCheckStringLen && !(retTable == null))
        {
            //  Anzahl der Zellen mit langem Text ermitteln.
            int             nBig = 0;
            foreach (System.Data.DataRow dr in retTable.Rows)
            {
                foreach (System.Data.DataColumn dc in retTable.Columns)
                {
                    string          sBig;

                    sBig = gV.ObjStr(dr[dc]);
                    if (gV.StrHasContent(sBig))
                    {
                        if (sBig.Length >= 255)
                        { nBig++; }
                    }
                }
            }

            if (nBig > 0)
            {
                //  Die Tabelle enthielt mindestens ein Feld mit 255 Zeichen oder mehr! Diese sind normalerweise abgeschnitten.
                string          s;

                s = gV.Tx(vUI.Res(5865, "In der Tabelle '~1' wurden ~2 Zellen gefunden, die 255 oder mehr Zeichen Text enthalten."), new string[] { vsTableName, gV.CultStr(nBig) });
                s = s + " " + gV.Tx(vUI.Res(5866, "Damit diese Zellen vollständig eingelesen werden können, öffnen Sie bitte die Excel-Tabelle, markieren Sie in der Registerkarte '~1' alle Zellen (Strg + A) und kopieren Sie sie in die Zwischenablage (Strg + C)."), new string[] { vsTableName });
                s = s + " " + vUI.Res(5867, "Klicken Sie anschließend auf OK.");
                vUI.MsgBoxWithProgramTitle(s, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

                // The clipboard is read right after the message box closes, expecting the copied
                // sheet as tab-separated lines with the column captions in the first line.
                string sClip = gM.OS.ClipboardGetText();
                if (string.IsNullOrEmpty(sClip))
                {
                    vUI.MsgBoxWithProgramTitle(vUI.Res(5868, "Die Zwischenablage war leer. Die Datei konnte nicht vollständig geladen werden."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                }
                else
                {
                    string[] saLines = sClip.Split(gM.msCR1_ARRAY, StringSplitOptions.None);
                    if (!(saLines == null || saLines.Length == 0))
                    {
                        string[]    saColCap;

                        saColCap = saLines[0].Split('\t');
                        {
                            if (!(saColCap == null || saColCap.Length == 0))
                            {
                                //  Normalise the columns in the string.
                                if (saColCap.Length > 1)
                                {
                                    // Duplicate captions, compared ignoring case, are renamed so
                                    // they can be told apart: for "Name", "name", "NAME" the
                                    // second and third get a suffix from gV.DataStr with counts 1
                                    // and 2, while the first stays as it is.
                                    for (int i1 = 0; i1 <= saColCap.Length - 2; i1++)
                                    {
                                        int         n = 0;
                                        for (int i2 = i1 + 1; i2 < saColCap.Length; i2++)
                                        {
                                            if (string.Compare(saColCap[i1], saColCap[i2], StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                n++;
                                                saColCap[i2] = saColCap[i2] + gV.DataStr(n);
                                            }
                                        }
                                    }
                                }

                                int nLine = 0;
                                bool bAtomic = true;

                                foreach (System.Data.DataRow dr in retTable.Rows)
                                {
                                    nLine++;
                                    // A clipboard with fewer lines than the table has rows stops
                                    // the pairing; rows already updated keep their new values.
                                    if (nLine >= saLines.Length)
                                    {
                                        bAtomic = false;
                                        break;
                                    }
                                    foreach (System.Data.DataColumn dc in retTable.Columns)
                                    {
                                        string          sBig;

                                        sBig = gV.ObjStr(dr[dc]);
                                        if (!string.IsNullOrEmpty(sBig))
                                        {
                                            if (sBig.Length >= 255)
                                            {
                                                bool            bFound = false;
                                                for (int i1 = 0; i1 < saColCap.Length; i1++)
                                                {
                                                    if (saColCap[i1] == dc.Caption)     //  Should be case sensitive.
                                                    {
                                                        // The clipboard field replaces the cell only if it
                                                        // starts with the cell's current text, which checks
                                                        // that row and column line up; otherwise the result
                                                        // is marked incomplete.
                                                        String[] saFields = saLines[nLine].Split('\t');
                                                        if (saFields == null || i1 >= saFields.Length || !gV.StrBeginsWithB(saFields[i1], sBig))
                                                        {
                                                            bAtomic = false;
                                                            break;
                                                        }
                                                        dr[dc] = saFields[i1];
                                                        bFound = true;
                                                        break;
                                                    }
                                                }
                                                // A long cell whose column caption appears nowhere
                                                // in the clipboard header also marks the result
                                                // incomplete.
                                                if (!bFound)
                                                {
                                                    bAtomic = false;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Only a message is shown; cells already replaced stay replaced,
                                // and the table is still returned.
                                if (!bAtomic)
                                {
                                    vUI.MsgBoxWithProgramTitle(vUI.Res(5869, "Die überlangen Zeilen konnten nicht ergänzt werden. Die Datei konnte nicht vollständig geladen werden."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (vbTrimAllCells && !(retTable == null))
        {
            foreach (System.Data.DataRow dr in retTable.Rows)
            {
                foreach (System.Data.DataColumn dc in retTable.Columns)
                {
                    try
                    {
                        // Every cell is written back as a trimmed string; the catch skips cells
                        // whose column type does not accept that string.
                        dr[dc] = gV.ObjStr(dr[dc]).Trim();
                    }
                    catch
                    { }
                }
            }
        }

        return retTable;
    }

    /// <summary>Returns the given table from the given Access file. Only Access tables (not queries) are supported.</summary>
    internal static System.Data.DataTable DataTableOfAccessFile(string vsAccessPth, string vsTableName, cUI vUI, cBoxedString vError)
    {
        System.Data.DataTable   tblRet;
        OleDbConnection         aconPubs;
        OleDbDataAdapter        dacAuthors;

        if (!(vError == null))
        { vError.msValue = ""; }

        aconPubs = null;
        dacAuthors = null;
        tblRet = new System.Data.DataTable();
        try
        {
            aconPubs = new OleDbConnection("provider=Microsoft.Jet.OLEDB.4.0;data source=" + vsAccessPth + ";");
            dacAuthors = new OleDbDataAdapter("select * from [" + (vsTableName ?? "").Replace("]", "") + "]", aconPubs);

            aconPubs.Open();
            dacAuthors.Fill(tblRet);
        }
        catch
        {
            if (!(vError == null))
            { vError.msValue = gV.Tx(vUI.Res(7344, "Fehler{{error}} beim Einlesen der Datentabelle '~1'! Bitte überprüfen Sie, ob die angegebene Access-Datei eine Tabelle dieses Namens enthält!"), new string[] { vsTableName }); }

            tblRet = null;
        }
        finally
        {
            if (aconPubs != null)
            { aconPubs.Close(); }
            if (dacAuthors != null)
            { dacAuthors.Dispose(); }
            if (aconPubs != null)
            { aconPubs.Dispose(); }
        }
        return tblRet;
    }


    internal static void SetDiryDates_UNUSED(string vsDiry, DateTime vtDate)
    {
        Directory.SetCreationTime(vsDiry, vtDate);
        Directory.SetLastWriteTime(vsDiry, vtDate);
        Directory.SetLastAccessTime(vsDiry, vtDate);
    }

    internal static void SetFileDates_UNUSED(string vsPth, DateTime vtDate)
    {
        File.SetCreationTime(vsPth, vtDate);
        File.SetLastWriteTime(vsPth, vtDate);
        File.SetLastAccessTime(vsPth, vtDate);
    }

    internal static void TransferFileDates(string vsSourcePth, string vsDestPth)
    {
        // No catch: the destination must exist and be writable, otherwise the first failing call
        // throws to the caller.
        File.SetCreationTime(vsDestPth, File.GetCreationTime(vsSourcePth));
        File.SetLastWriteTime(vsDestPth, File.GetLastWriteTime(vsSourcePth));
        File.SetLastAccessTime(vsDestPth, File.GetLastAccessTime(vsSourcePth));
    }

    internal static void SecureSetLastWriteTime(string vsPth, DateTime vtLastWrite)
    {
        try
        {
            // A failure is only reported as an unexpected case; the caller gets no result.
            File.SetLastWriteTime(vsPth, vtLastWrite);
        }
        catch
        {
            gM.UnexpectedCase("");
        }
    }

    /// <summary>
    /// Tests the directory by creating and deleting a temporary file in it whose name is built from
    /// gV.ReverseDate of the current time, through HasWriteAccess.
    /// </summary>
    internal static bool HasWriteAccessToDiry(string vsDiry) => HasWriteAccess(PthCombine(vsDiry, "_" + gV.ReverseDate(DateTime.Now) + ".tmp"));

    /// <summary>
    /// For an existing file, opening it for reading and writing without changing it decides the
    /// answer; a file that does not exist is created with CreateNew and deleted again. Any
    /// exception means false, including CreateNew finding that the file appeared in the meantime.
    /// </summary>
    internal static bool HasWriteAccess(string vsPth)
    {
        FileStream        oFile = null;
        bool              bRetIsWriteAccess;

        bRetIsWriteAccess = false;

        if (FileExists(vsPth))
        {
            try
            {
                oFile = new FileStream(vsPth, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                bRetIsWriteAccess = true;
            }
            catch
            {
                bRetIsWriteAccess = false;
            }
            finally
            {
                SecureClose(oFile);
            }
        }
        else
        {
            try
            {
                oFile = new FileStream(vsPth, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite);
                bRetIsWriteAccess = true;

                // The file is closed before SecureKill because an open handle would block deleting
                // it; oFile is set to null so the finally block does not close it a second time.
                SecureClose(oFile);
                oFile = null;

                SecureKill(vsPth);
            }
            catch
            {
                bRetIsWriteAccess = false;
            }
            finally
            {
                if (!(oFile == null))
                { SecureClose(oFile); }
            }
        }

        return bRetIsWriteAccess;
    }

    /// <summary>Determines whether the given absolute path is located on a network drive. UNC paths are always treated as network paths.</summary>
    /// <param name="vsDiry">Absolute path!</param>
    internal static bool IsNetworkDiry(string vsDiry)
    {
        System.IO.DriveInfo[]         aDrives;
        bool         bIsOnNetworkDrive;

        // Compared in upper case, so the path matches drive names regardless of letter case. Only
        // the platform separator counts as a UNC start.
        vsDiry = vsDiry.ToUpper();
        if (gV.StrBeginsWithB(vsDiry, DirSep + DirSep)) //  UNC paths always point to network resources.
        { return true; }

        bIsOnNetworkDrive = false;
        aDrives = cMonoProblem.DriveInfoGetDrives();
        try
        {
            if (!(aDrives == null))
            {
                // The first drive whose name is a prefix of the path decides; a relative path
                // matches no drive and gives false, as does any exception while reading drive
                // types.
                foreach (System.IO.DriveInfo di in aDrives)
                {
                    if (gV.StrBeginsWithB(vsDiry, di.Name))
                    {
                        bIsOnNetworkDrive = di.DriveType == DriveType.Network;
                        break;
                    }
                }
            }
        }
        catch
        { }
        return bIsOnNetworkDrive;
    }

    /// <summary>Returns the files in that directory. Returns Nothing / null in case of an error.</summary>
    public static string[] SecureGetFiles(string vsDiry)
    {
        // Returns full paths of the top-level files; null means a missing directory or an error,
        // while an existing directory without files gives an empty array, so callers check both.
        string[] saFilePth;

        if (!DiryExists(vsDiry))
        { return null; }

        saFilePth = null;
        try
        { saFilePth = Directory.GetFiles(vsDiry); }
        catch
        { return null; }

        return saFilePth;
    }

    /// <summary>Returns all files in the given directory that match the given search pattern. Returns Nothing / null / an empty string array if an exception is thrown or the directory does not exist.</summary>
    public static string[] SecureGetFiles(string vsDiry, string vsSearchPattern, bool vbSubDirys = false)
    {
        string[] saFilePth;

        if (!DiryExists(vsDiry))
        { return null; }

        saFilePth = null;
        try
        { saFilePth = Directory.GetFiles(vsDiry, vsSearchPattern, vbSubDirys ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly); }
        catch
        { return null; }

        return saFilePth;
    }

    /// <summary>Returns all directories in the given directory that match the given search pattern. Returns Nothing / null / an empty string array if an exception is thrown or the directory does not exist.</summary>
    public static string[] SecureGetDirys(string vsDiry, string vsSearchPattern, bool vbSubDirys = false)
    {
        string[] saFilePth;

        if (!DiryExists(vsDiry))
        { return null; }

        saFilePth = null;
        try
        { saFilePth = Directory.GetDirectories(vsDiry, vsSearchPattern, vbSubDirys ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly); }
        catch
        { return null; }

        return saFilePth;
    }

    /// <summary>
    /// Collects the matches of several patterns in pattern order; a file matching two patterns
    /// appears twice. Returns null when no pattern is given or nothing matched.
    /// </summary>
    internal static string[] SecureGetFiles_UNUSED(string vsDiry, string[] vsSearchPattern)
    {
        List<string>          lsRes;

        if (vsSearchPattern == null || vsSearchPattern.Length == 0)
        { return null; }

        //  Man kann nicht ermitteln, wieviele es sein werden (solange nicht jeder Ordner einzeln durchsucht wird).
        lsRes = new List<string>();

        foreach (string sPattern in vsSearchPattern)
        {
            string[]        saFiles;

            saFiles = SecureGetFiles(vsDiry, sPattern);
            if (!(saFiles == null || saFiles.Length == 0))
            { lsRes.AddRange(saFiles); }
        }

        if (lsRes.Count != 0)
        { return lsRes.ToArray(); }
        else
        { return null; }
    }

    /// <summary>
    /// Detects the encoding from a byte order mark in the first three bytes: EF BB BF is UTF-8, FF
    /// FE is little-endian UTF-16, FE FF is big-endian UTF-16. A shorter file leaves the missing
    /// bytes at -1, so no mark matches. Without a mark the result is Encoding.Default. The
    /// FileStream is opened outside the try, so a missing or locked file throws to the caller.
    /// </summary>
    internal static Encoding GetTextFileEncoding(string vsPth)
    {
        int         iByte1 = -1;
        int         iByte2 = -1;
        int         iByte3 = -1;

        FileStream fs = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);

        try
        {
            iByte1 = fs.ReadByte();
            iByte2 = fs.ReadByte();
            iByte3 = fs.ReadByte();
        }
        catch
        { }
        finally
        {
            fs.Close();

        }

        if (iByte1 == 0xEF && iByte2 == 0xBB & iByte3 == 0xBF)
        { return Encoding.UTF8; }
        else if (iByte1 == 0xFF && iByte2 == 0xFE)
        { return Encoding.Unicode; }
        else if (iByte1 == 0xFE && iByte2 == 0xFF)
        { return Encoding.BigEndianUnicode; }

        return Encoding.Default;
    }

}

}
