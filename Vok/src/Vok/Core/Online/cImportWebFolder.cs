/*
 * Represents one entry of the web import folder list: either a header for a target-group language,
 * which has an empty folder, or a named folder belonging to that group. Construction resolves the
 * group's display name, when a UI is supplied, and builds the caption that ToString returns. Comp
 * orders entries by group name, then header before folders, then folder name. Signature produces
 * the text key that selection strings and active-folder sets are built from.
 */
#region

using System;

#endregion

namespace Vok.Core.Online
{
    // ======================================================= cImportWebFolder
    public class cImportWebFolder
    {
        /// <summary>
        /// Target-group language; it is replaced by a placeholder language when its ISO code is
        /// empty.
        /// </summary>
        internal Lang.cLanguage mTargetGroup;
        internal string msFolder;                  // empty string for a target group header
        internal string msTargetGroup;             // in interface language
        internal bool mbFolderIsKnownLang;         // false if folder itself is not a language
        internal string msCaption;

        /// <summary>
        /// Passing an empty folder makes this instance a group header.
        /// </summary>
        internal cImportWebFolder(Lang.cLanguage vTargetGroup, cUI vUI = null)
        {
            Initialize(vTargetGroup, "", vUI);
        }

        internal cImportWebFolder(Lang.cLanguage vTargetGroup, string vsFolder, cUI vUI = null)
        {
            // A folder entry must not become a header, so an empty folder name is reported and
            // replaced by a single space.
            if (string.IsNullOrEmpty(vsFolder))
            {
                gM.UnexpectedCase("");
                vsFolder = " ";
            }

            Initialize(vTargetGroup, vsFolder, vUI);
        }

        private void Initialize(Lang.cLanguage vTargetGroup, string vsFolder, cUI vUI)
        {
            mTargetGroup = vTargetGroup;
            if (string.IsNullOrEmpty(mTargetGroup.IsoLang.Code(true)))
            {
                mTargetGroup = new("???", "???");
            }

            msFolder = vsFolder;

            // Without a UI, the caption stays empty and msTargetGroup and mbFolderIsKnownLang keep
            // their defaults; Signature still works because it reads only mTargetGroup and
            // msFolder.
            if (vUI is null)
            {
                msCaption = "";
            }
            else
            {
                // Looks up the name of the passed language, not of the possibly replaced
                // mTargetGroup.
                msTargetGroup = gM.mLangInfos.FirstName(vTargetGroup.IsoLang, Lang.cLangInfo.nDisplayLang.Current, true, vUI);
                if (string.IsNullOrEmpty(msTargetGroup))
                {
                    msTargetGroup = "???";
                }

                mbFolderIsKnownLang = gM.mLangInfos.IsoLang(vsFolder, vUI) is not null;

                if (IsTargetGroupHeader)
                {
                    var lsNativeLanguage = vUI.Res(8974, "Muttersprache");
                    // The header caption shows the ISO code in parentheses only when that code is
                    // non-empty.
                    if (string.IsNullOrEmpty(mTargetGroup.IsoLang.Code(true)))
                    {
                        msCaption = gV.Tx("~1 '~2'", lsNativeLanguage, msTargetGroup);
                    }
                    else
                    {
                        msCaption = gV.Tx("~1 '~2' (~3)", lsNativeLanguage, msTargetGroup, mTargetGroup.IsoLang.Code(true));
                    }
                }
                else
                {
                    // Folder captions are indented by five spaces so that they sit beneath their
                    // group header in a list.
                    msCaption = "     " + msFolder;
                }
            }
        }

        public override string ToString() => msCaption;

        /// <summary>
        /// Returns only -1, 0 or 1, because Math.Sign is applied; cImportWebFolders.Add relies on
        /// these exact values in its switch. For example, a header and a folder of the same group
        /// give -1.
        /// </summary>
        internal int Comp(cImportWebFolder vFolder)
        {
            int liR;

            liR = Math.Sign(string.CompareOrdinal(msTargetGroup, vFolder.msTargetGroup));
            if (liR != 0)
            {
                return liR;
            }
            // Kopf vor den jeweiligen Ordnern
            if (IsTargetGroupHeader && !vFolder.IsTargetGroupHeader)
            {
                return -1;
            }
            if (!IsTargetGroupHeader && vFolder.IsTargetGroupHeader)
            {
                return 1;
            }
            // Ordinal comparison, so folder names that differ only in case are distinct entries.
            return Math.Sign(string.CompareOrdinal(msFolder, vFolder.msFolder));
        }

        internal bool IsTargetGroupHeader
        {
            get
            {
                return string.IsNullOrEmpty(msFolder);
            }
        }

        /// <summary>
        /// Example: a header with code "de" gives "DE", and its folder "X" gives "DE" + separator +
        /// "X".
        /// </summary>
        internal string Signature
        {
            get
            {
                if (IsTargetGroupHeader)
                {
                    return mTargetGroup.IsoLang.Code(true).ToUpper();
                }

                return mTargetGroup.IsoLang.Code(true).ToUpper() + cImportWebFolders.msSIGNATURE_SEP_CHAR + msFolder;
            }
        }

        /// <summary>
        /// A null argument counts as a match; the comparison uses the display group name and the
        /// folder, not the ISO code.
        /// </summary>
        internal bool Matches(cImportWebFolder vCompare)
        {
            if (vCompare is null)
            {
                return true;
            }

            return msTargetGroup == vCompare.msTargetGroup && msFolder == vCompare.msFolder;
        }
    }

}
