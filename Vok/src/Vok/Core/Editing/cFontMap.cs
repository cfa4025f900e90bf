/*
 * Finds keyboard-map files, offers up to five that fit the current vocabulary file, and locates
 * the file for a chosen entry. GetFiles must run first: it collects the available map names.
 * ToStringArray then fills mMaps from the file's two main character sets and its style fonts, and
 * Show turns an index into mMaps into a file path with a media type and a title. Personal
 * locations are searched before common ones, and the common folder is used only when it differs.
 */
using System.Collections.Generic;

using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Editing
{
    public class cFontMap
    {
        /// <summary>
        /// Map names in upper case, with the file-name prefix and the extension removed.
        /// </summary>
        cSortedStringArray mssaFontMap = new cSortedStringArray(false);
        /// <summary>
        /// Holds the entries behind the menu labels; ToStringArray fills it and caps it at five.
        /// </summary>
        List<cMap> mMaps = new List<cMap>(5);

        internal class cMap
        { internal string msCapt; internal string msFile; internal cMap(string vsCapt, string vsFile) { msCapt = vsCapt; msFile = vsFile; } }
        internal class cDisplay
        { internal string msPth; internal gM.nMT meMT; internal string msTitle; internal cDisplay(string vsPth, gM.nMT veMT, string vsTitle) { msPth = vsPth; meMT = veMT; msTitle = vsTitle; } }

        /// <summary>
        /// An index outside mMaps returns null. In each location, the first file matching prefix
        /// plus name plus ".*" is checked. A suffix of neither checked media type moves the search
        /// on to the next location.
        /// </summary>
        internal cDisplay Show(cSession vSession, int vjIFontMap, cUser vUser)
        {
            if (vjIFontMap < 0 || vjIFontMap >= mMaps.Count) { return null; }
            foreach (cFile.nLocation vaLoc in cFile.meLOCATIONS_PERSONAL_FIRST)
            {
            if (vaLoc != cFile.nLocation.Common || gM.mInstallInfo.DirysDiffer(cFile.Folder(gM.nVersion.V6, cFile.nType.FontMap_)))
                {
                    cFile vFile = gM.mInstallInfo.File(vaLoc, cFile.nType.FontMap_, vUser);
                    string[] vsaFile = gIO.SecureGetFiles(vFile.Diry, vFile.File + mMaps[vjIFontMap].msFile + ".*");
                    if (vsaFile != null && vsaFile.Length > 0)
                    {
                        string vsFile = vsaFile[0];
                        string vsSuffix = gIO.SuffixOfFile(gIO.FileOf(vsFile), false);
                        if (gM.mMedType[1].ContainsSuffix(vsSuffix))
                        { return new cDisplay(vsFile, gM.nMT.Pic, vSession.mUI.Res(4518, "Tastaturbelegung")); }
                        else if (gM.mMedType[3].ContainsSuffix(vsSuffix))
                        { return new cDisplay(vsFile, gM.nMT.Txt, vSession.mUI.Res(4519, "Tastaturbelegung")); }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the name list from scratch. The personal location is skipped when no user is
        /// given. Any exception ends the scan and keeps the names found so far.
        /// </summary>
        internal void GetFiles(cInstallInfo vInstallInfo, cUser vUser = null)
        {
            try
            {
                mssaFontMap = new cSortedStringArray(false);
                foreach (cFile.nLocation vaLoc in cFile.meLOCATIONS_PERSONAL_FIRST)
            {
                if (vaLoc != cFile.nLocation.Common || gM.mInstallInfo.DirysDiffer(cFile.Folder(gM.nVersion.V6, cFile.nType.FontMap_)))
                    {
                        if (vaLoc != cFile.nLocation.Personal || vUser != null)
                        {
                            string[] vsaFile = gIO.SecureGetFiles(vInstallInfo.File(vaLoc, cFile.nType.FontMap_, vUser).Diry, "*.*");
                            if (vsaFile != null)
                            {
                                foreach (string vsPth in vsaFile)
                                { string vsFile = gIO.FileOf(vsPth).Substring(cFile.FileName(gM.nVersion.V6, cFile.nType.FontMap_).Length); int I = vsFile.LastIndexOf('.'); if (I >= 1) { mssaFontMap.Add(vsFile.Substring(0, I).ToUpper()); } }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Character sets come first and style fonts after them, and no source is added twice, so a
        /// character set that is also a style font appears once. Style fonts are added only while
        /// fewer than five maps exist.
        /// </summary>
        public string[] ToStringArray(cUI vUI, cVF vVF)
        {
            cSortedStringArray vssaAdded = new cSortedStringArray(false);
            mMaps.Clear();
            for (int vcI = 1; vcI <= 2; vcI++)
            {
                short vhFont = vVF.mhMainCS[vcI];
                if (!vssaAdded.Contains(gV.DataStr(vhFont)) && mssaFontMap.Contains(gV.DataStr(vhFont)))
                {
                    string vsCapt = gM.mCharSets.GetName(vUI, vhFont);
                    if (!string.IsNullOrEmpty(vsCapt))
                    { mMaps.Add(new cMap(vsCapt, gV.DataStr(vhFont))); vssaAdded.Add(gV.DataStr(vhFont)); }
                }
            }
            for (int vjISty = 0; vjISty < vVF.Stys.miStyAdd1; vjISty++)
            {
                string sFontName = vVF.Stys.mSty[vjISty].msFontName;
                if (!vssaAdded.Contains(sFontName) && mssaFontMap.Contains(sFontName) && mMaps.Count < 5)
                { mMaps.Add(new cMap(sFontName, sFontName)); vssaAdded.Add(sFontName); }
            }
            // Always five labels, numbered from 1; empty strings fill the unused places.
            string[] vsaOut = new string[5];
            for (int vjI = 0; vjI < 5; vjI++)
            { vsaOut[vjI] = vjI >= mMaps.Count ? "" : gV.Tx("&~1 ~2 ~3", gV.CultStr(vjI + 1), vUI.Res(4520, "Tastaturbelegung"), mMaps[vjI].msCapt); }
            return vsaOut;
        }
    }
}
