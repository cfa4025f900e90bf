using System;
using Vok.Core;
using Vok.Core.Lang;

namespace Vok.Core.Online.Wiki
{
    /// <summary>
    /// Builds the wiki page names and index link lines for one file: Index, then CODE:Index, then
    /// CODE:folder:Index, then CODE:folder:filebase.
    /// </summary>
    public class cWikiPageNames
    {
        // page names are used only internally (in the wiki), with the exception of the English version
        // the page caption are shown externally and hence also translated into the target language

        const char maPAGE_NAME_SEP = ':';
        /// <summary>
        /// String form of the separator, so it can be joined into page names with string
        /// concatenation.
        /// </summary>
        static string msPAGE_NAME_SEP = maPAGE_NAME_SEP.ToString();

        // page names
        private const string msPAGE_NAME_BIT_INDEX1 = "Index";
        private const string msPAGE_NAME_BIT_INDEX2 = "Index";
        private const string msPAGE_NAME_BIT_INDEX3 = "Index";

        /// <summary>
        /// Indexed by level, so level n lives at slot n. Slot 0 stays null.
        /// </summary>
        private string[] msPageNameIndex = new string[4];  // 1..3  (0 not used)

        // special page name B, to be used as target group
        // (the normal index3 page name would be on the other side, on the source side)
        private const string msPAGE_NAME_TARGET_GROUP_SEP = "*";

        // public page names
        private string msPageNameVF;

        // ref captions
        private string[] msRefCaptionIndex = new string[4];   // 1..3  (0 not used)
        private string msRefCaptionVF;

        // other
        private string msVFFolder;
        private string msVFFileBase;

        private bool mbValid;

        public cWikiPageNames(cIsoLang vIsoLangTargetGroup, string vsFolder, string vsFileBase)
        {
            Initialize(vIsoLangTargetGroup.Code(false), vsFolder, vsFileBase);
        }

        public cWikiPageNames(string vsTargetGroupCode, string vsFolder, string vsFileBase)
        {
            Initialize(vsTargetGroupCode, vsFolder, vsFileBase);
        }

        /// <summary>
        /// Parses a VF page name such as "EN:folder:file". With fewer than three parts the object
        /// is left unset and invalid. Parts after the third are ignored.
        /// </summary>
        internal cWikiPageNames(string vsVFWikiPageName)
        {
            string[] asParts = vsVFWikiPageName.Split(new char[] { maPAGE_NAME_SEP });
            if (asParts.Length < 3)
            {
                gM.UnexpectedCase("");
                mbValid = false;
                return;
            }

            Initialize(asParts[0], asParts[1], asParts[2]);

        }

        private void Initialize(string vsTargetGroupCode, string vsFolder, string vsFileBase)
        {

            msVFFolder = vsFolder;

            // Turns the target group separator "*" into "#" for the stored file base.
            msVFFileBase = gV.SReplace(vsFileBase, msPAGE_NAME_TARGET_GROUP_SEP, "#", false);  // # cannot occur in wiki page names. use this for the target group name in the VF wiki page name (=file name on the wiki)

            // Reverses the mapping ("#" becomes "*"), so the page name and caption use "*".
            string sVFFileBaseV = gV.SReplace(vsFileBase, "#", msPAGE_NAME_TARGET_GROUP_SEP, false);  // the file name in the V+folder -

            // page names
            msPageNameIndex[1] = msPAGE_NAME_BIT_INDEX1;
            // The code is upper-cased here but nowhere else, so "en" and "EN" give the same page
            // name.
            msPageNameIndex[2] = vsTargetGroupCode.ToUpper() + msPAGE_NAME_SEP + msPAGE_NAME_BIT_INDEX2;
            msPageNameIndex[3] = vsTargetGroupCode.ToUpper() + msPAGE_NAME_SEP + vsFolder + msPAGE_NAME_SEP + msPAGE_NAME_BIT_INDEX3;
            // Example: code "en", folder "Basics", file "a#b" gives the page name "EN:Basics:a*b".
            msPageNameVF = vsTargetGroupCode.ToUpper() + msPAGE_NAME_SEP + vsFolder + msPAGE_NAME_SEP + sVFFileBaseV;
            // ref captions
            msRefCaptionIndex[1] = msPAGE_NAME_BIT_INDEX1;
            msRefCaptionIndex[2] = vsTargetGroupCode.ToUpper();
            msRefCaptionIndex[3] = vsFolder;
            msRefCaptionVF = sVFFileBaseV;

            mbValid = true;
        }

        internal static string PageNameIndex1_
        {
            get { return "Index"; }
        }

        internal string PageNameIndex1
        {
            get { return msPageNameIndex[1]; }
        }

        internal string PageNameIndex2
        {
            get { return msPageNameIndex[2]; }
        }

        internal string PageNameIndex3
        {
            get { return msPageNameIndex[3]; }
        }

        internal string PageNameVF
        {
            get { return msPageNameVF; }
        }

        internal string VFFolder
        {
            get { return msVFFolder; }
        }

        internal string VFFileBase
        {
            get { return msVFFileBase; }
        }

        internal string RefLineForIndex1  // only if practice-needed
        {
            get { return ""; }
        }

        internal string RefLineForIndex2  // page name and display name almost the same (also for best practice? not good for A001)
        {
            get
            {
                // Produces a link to the Index page followed by ":CODE", ending in CRLF.
                return gV.Tx("[[~1|~2]]:~3", new string[] { msPageNameIndex[1], msRefCaptionIndex[1], msRefCaptionIndex[2] }) + "\r\n";
            }
        }

        internal string RefLineForIndex3  // page name and display name almost the same (also for best practice? not good for A001)
        {
            get
            {
                return gV.Tx("[[~1|~2]]:[[~3|~4]]:~5", new string[] { msPageNameIndex[1], msRefCaptionIndex[1], msPageNameIndex[2], msRefCaptionIndex[2], msRefCaptionIndex[3] }) + "\r\n";
            }
        }

        internal string RefLineVF
        {
            get
            {
                // Links each level above to its own page and leaves the file caption as plain
                // text. The order of the array must match ~1..~7.
                return gV.Tx("[[~1|~2]]:[[~3|~4]]:[[~5|~6]]:~7", new string[] { msPageNameIndex[1], msRefCaptionIndex[1], msPageNameIndex[2], msRefCaptionIndex[2], msPageNameIndex[3], msRefCaptionIndex[3], msRefCaptionVF }) + "\r\n";
            }
        }

        internal bool IsValid_UNUSED
        {
            get { return mbValid; }
        }

        internal static cLanguage TargetGroup(cWikiIndex1Item vIndex1Item)
        {
            // Takes the first part of the link, which is the upper-cased target group code.
            string[] asParts = vIndex1Item.msIndex2Link.Split(new char[] { maPAGE_NAME_SEP });
            return new cLanguage(vIndex1Item.msNativeCaption, asParts[0]);
        }

        internal static cLanguage TargetGroup(cWikiIndex2Item vIndex2Item)
        {
            string[] asParts = vIndex2Item.msIndex3Link.Split(new char[] { maPAGE_NAME_SEP });
            return new cLanguage(vIndex2Item.msNativeCaption, asParts[0]);
        }

        internal string VFFileBaseWithWikiRef(cWikiRef vWikiRef)
        {
            return cWiki.VFFileBaseWithWikiRef(msVFFileBase, vWikiRef);
        }

    }
}
