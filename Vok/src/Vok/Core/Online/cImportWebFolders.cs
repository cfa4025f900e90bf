/*
 * Keeps the web import folders sorted and converts between this list, a checked list for the UI,
 * and a selection string. A selection string holds signatures, each enclosed by '*', such as
 * "*DE*DE\X*". Add inserts in Comp order and drops duplicates. ToCheckedList builds a default
 * selection from installed products when none is given, then marks entries. Selection turns the
 * checks back into a string, and ActiveFolders with FileVisible test a web file against the
 * checked signatures.
 */
#region

using System;
using System.Collections.Generic;
using Vok.Core.UI;
using Vok.Core.Lang;

#endregion

namespace Vok.Core.Online
{
    // =========================================================== cImportWebFolders
    public class cImportWebFolders
    {
        /// <summary>
        /// Separates the ISO code from the folder name inside a Signature.
        /// </summary>
        internal const string msSIGNATURE_SEP_CHAR = "\\";
        private static char maSELECTION_SEP = '*';
        private static string msSELECTION_SEP = maSELECTION_SEP.ToString();

        internal List<cImportWebFolder> mFolders = new();

        /// <summary>
        /// Adds only the group header.
        /// </summary>
        internal void Add(cLanguage vTargetGroup, cUI vUI) => Add(new cImportWebFolder(vTargetGroup, vUI));

        /// <summary>
        /// Adds the header together with the folder; when the header is already present, Add skips
        /// the second copy.
        /// </summary>
        internal void Add(cLanguage vTargetGroup, string vsFolder, cUI vUI)
        {
            Add(new cImportWebFolder(vTargetGroup, vUI));
            Add(new cImportWebFolder(vTargetGroup, vsFolder, vUI));
        }

        /// <summary>
        /// Binary insertion with the invariant that entries up to liMin sort before the new one and
        /// entries from liMax on sort after it. Example with midpoints rounded down: list [A, B,
        /// D], insert C; liS = 1 (B before C) sets liMin = 1, then liS = 2 (D after C) sets liMax =
        /// 2, and C is inserted at 2.
        /// </summary>
        internal void Add(cImportWebFolder vNewFolder)
        {
            int liMin = -1, liMax = mFolders.Count;

            while (liMin + 1 < liMax)
            {
                int liVgl, liS = gV.HalfFloor(liMin + liMax);
                liVgl = mFolders[liS].Comp(vNewFolder);
                switch (liVgl)
                {
                    case -1:
                        {
                            liMin = liS;
                            break;
                        }

                    case 0:
                        {
                            // An equal entry already exists, so nothing is inserted.
                            return;
                        }

                    case 1:
                        {
                            liMax = liS;
                            break;
                        }
                }
            }

            mFolders.Insert(liMax, vNewFolder);
        }

        public cCheckedList<cImportWebFolder> ToCheckedList(string vsSelection, cInstallInfo vInstallInfo, cImportWebFolder vTopItem, cUI vUI)
        {
            cCheckedList<cImportWebFolder> vckl;
            string lsLastGroup;
            bool lbLastGroupChecked;

            try
            {
                // Defaults are built only when the selection contains nothing but separators and a
                // default UI language is known.
                if (string.IsNullOrEmpty(gV.SReplace(vsSelection, msSELECTION_SEP, "")) && vInstallInfo.mUIDefaultIsoLang is not null)
                {
                    // default web folders based on the installed products
                    var lsbSelection = new System.Text.StringBuilder();
                    cIsoLang lIsoLang = new(vInstallInfo.mUIDefaultIsoLang.Code(false));

                    // The header of the UI language's group is always part of the default
                    // selection.
                    lsbSelection.Append(msSELECTION_SEP + lIsoLang.Code(true).ToUpper() + msSELECTION_SEP);

                    for (int i = 1; i <= 21; i++)
                    {
                        if (vInstallInfo.mbProductInstalled[i])
                        {
                            var loIsoLangs = cInstallInfo.IsoLangOfProduct((cInstallInfo.nProduct)i);
                            if (loIsoLangs is not null)
                            {
                                for (int j = 0; j < loIsoLangs.Length; j++)
                                {
                                    // Each language of an installed product becomes a folder named
                                    // by its display name; its signature is added once, checked
                                    // with the surrounding separators.
                                    var lsK = gM.mLangInfos.FirstName(loIsoLangs[j], lIsoLang.ToDisplayLang(cLangInfo.nDisplayLang.Current), true, vUI);
                                    if (!string.IsNullOrEmpty(lsK))
                                    {
                                        var lsGroup = lIsoLang.Code(true).ToUpper() + cImportWebFolders.msSIGNATURE_SEP_CHAR + lsK;
                                        if (!lsbSelection.ToString().Contains(msSELECTION_SEP + lsGroup + msSELECTION_SEP))
                                        {
                                            lsbSelection.Append(lsGroup + msSELECTION_SEP);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    vsSelection = lsbSelection.ToString();
                }
            }
            catch (Exception ex)
            {
                // When building the defaults fails, the error is reported and the given selection
                // is used unchanged.
                gM.ErrorMsgDev(ex, "", "");
            }

            vckl = new(mFolders.Count);
            // Sentinel group name that makes the first folder start a new group.
            lsLastGroup = "*****";
            lbLastGroupChecked = false;
            foreach (var lFolder in mFolders)
            {
                var lbFirstInGroup = string.CompareOrdinal(lFolder.msTargetGroup, lsLastGroup) != 0;
                // The first entry of each group, which is the header because of Add's ordering, is
                // always listed; the group's folders are listed only when that header is checked.
                if (lbFirstInGroup | lbLastGroupChecked)
                {
                    // Matching with separators on both sides prevents partial hits, so "*DE*" does
                    // not match inside "*DE\X*".
                    var lbChecked = vsSelection.Contains(msSELECTION_SEP + lFolder.Signature + msSELECTION_SEP);
                    var liNew = vckl.AddItem(lFolder, lbChecked);
                    if (lbFirstInGroup)
                    {
                        lsLastGroup = lFolder.msTargetGroup;
                        lbLastGroupChecked = lbChecked;
                    }

                    if (vTopItem is not null)
                    {
                        // When several entries match, the last one becomes the default top item.
                        if (lFolder.Matches(vTopItem))
                        {
                            vckl.DefaultTopIndex = liNew;
                        }
                    }
                }
            }

            return vckl;
        }

        internal class cFolderSelection
        {
            internal string msFolders;
            internal cImportWebFolder mTopItem;

            internal cFolderSelection(string vsSelection, cImportWebFolder vTopItem)
            {
                msFolders = vsSelection;
                mTopItem = vTopItem;
            }
        }

        /// <summary>
        /// Builds a new selection from checked signatures plus old entries that are not shown
        /// unchecked, so folders hidden under an unchecked header keep their state. Example: old
        /// "*DE*DE\A*" with DE unchecked, so DE\A is not listed, gives "*DE\A*".
        /// </summary>
        internal static cFolderSelection Selection(string vsOldSelection, cCheckedList<cImportWebFolder> vCheckedList)
        {
            cSortedStringArray lsaActive = new(false), lsaInactive = new(false);

            for (int i = 0; i < vCheckedList.ItemCount; i++)
            {
                var l = vCheckedList.Item(i);
                var lFolder = l.Item;
                if (l.Checked)
                {
                    _ = lsaActive.Add(lFolder.Signature, false);
                }
                else
                {
                    _ = lsaInactive.Add(lFolder.Signature, false);
                }
            }

            foreach (var ls in vsOldSelection.Split(new[] { maSELECTION_SEP }))
            {
                if (!string.IsNullOrEmpty(ls) && !lsaInactive.Contains(ls))
                {
                    _ = lsaActive.Add(ls, false);
                }
            }

            cImportWebFolder lTopItem = null;
            if (vCheckedList.DefaultTopItem is not null)
            {
                lTopItem = vCheckedList.DefaultTopItem.Item;
            }

            // Wrapped in separators to match the format that ToCheckedList searches in.
            return new(msSELECTION_SEP + lsaActive.ToText(msSELECTION_SEP, false) + msSELECTION_SEP, lTopItem);
        }

        /// <summary>
        /// Only checked entries count; folders of an unchecked group are not listed and therefore
        /// never appear here.
        /// </summary>
        internal static cSortedStringArray ActiveFolders(cCheckedList<cImportWebFolder> vCheckedList)
        {
            cSortedStringArray lssa = new(false);

            int i;

            for (i = 0; i < vCheckedList.ItemCount; i++)
            {
                if (vCheckedList.Item(i).Checked)
                {
                    _ = lssa.Add(vCheckedList.Item(i).Item.Signature, false);
                }
            }

            return lssa;
        }

        /// <summary>
        /// A file is visible only when both its group header signature and its folder signature are
        /// active; the instances are built without a UI solely to obtain those signatures.
        /// </summary>
        internal static bool FileVisible(cSortedStringArray vssaActiveFolder, cWebDirFile vWebDirFile)
        {
            cImportWebFolder lWebFolder;

            lWebFolder = new(vWebDirFile.mTargetGroup, (cUI)null);
            if (!vssaActiveFolder.Contains(lWebFolder.Signature))
            {
                return false;
            }

            lWebFolder = new(vWebDirFile.mTargetGroup, vWebDirFile.msFolder, (cUI)null);
            return vssaActiveFolder.Contains(lWebFolder.Signature);
        }
    }
}
