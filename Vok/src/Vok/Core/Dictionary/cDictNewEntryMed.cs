using Vok.Core.Med;

namespace Vok.Core.Dictionary {
    // A cDictNewEntryMed object describes a medium that was added as part of the edit sentence(s) dialog
    // when a dictionary suspension form row is created (either in the row
    // itself or in one of its oSugg subordinates).
    internal class cDictNewEntryMed {
        internal int miLang;
        internal gM.nMT meMedType;
        internal cMediaTypeSources mSources;
        internal string msSourceKey;
        internal bool mbIsLKGName;
        internal string msSuffix;
        internal char maChar;
        internal string msAutoText;
        internal bool mbBelongsToVLin;
        internal string msDestPth;

        internal cDictNewEntryMed(int viLang, gM.nMT veMedType, cMediaTypeSources vSources, string vsSourceKey, bool vbIsLKGName, string vsSuffix, char vaChar, string vsAutoText, bool vbBelongsToVLin) {
            // A gM.nMT.Pho medium is reported as an unexpected case; per the note, linked media
            // should carry gM.nMT.Cap instead.
            if (veMedType == gM.nMT.Pho) gM.UnexpectedCase("");  // linked mrl should have gM.nMT.Cap
            miLang = viLang;
            meMedType = veMedType;
            msSuffix = vsSuffix;
            mbIsLKGName = vbIsLKGName;
            mSources = vSources;
            msSourceKey = vsSourceKey;
            // The destination path is not a constructor argument, so it stays empty until assigned
            // after construction.
            msDestPth = "";
            maChar = vaChar;
            msAutoText = vsAutoText;
            mbBelongsToVLin = vbBelongsToVLin;
        }
    }
}
