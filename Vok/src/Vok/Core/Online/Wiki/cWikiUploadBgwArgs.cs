/*
 * Bundles the inputs of one background wiki upload into a single object for the worker. The two
 * constructors pick the mode. One marks the vocabulary file itself as the wiki file and carries
 * the keep-write-access flag. The other clears both flags and fills the target language, folder,
 * file base, contents, comment, references and table list for a new entry.
 */
using Vok.Core.Lang;
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{
    public class cWikiUploadBgwArgs
    {
        internal cWikiRef mWikiRef;
        internal cVF mVF;
        internal cAct mCall_Act;
        internal cVF mCall_VF;
        internal bool mbVFIsWikiFile, mbKeepWriteAccess; /// Bei Hochladen ganzer Datei
        internal cIsoLang mTargetGroupIsoLang;                                 /// Beim neuen Anlegen eines Wikiauszugs
        internal string msNewFolder, msNewFileBase, msNewContents, msNewComment, msNewReferences;
        internal cVFTableList mSetToc;

        /// <summary>
        /// Leaves mTargetGroupIsoLang, the msNew* strings and mSetToc null, so those fields only
        /// hold data in the other mode.
        /// </summary>
        internal cWikiUploadBgwArgs(cWikiRef vWikiRef, cVF vVF, cAct vCall_Act, cVF vCall_VF, bool vbKeepWriteAccess)
        {
            mWikiRef = vWikiRef;
            mVF = vVF;
            mCall_Act = vCall_Act;
            mCall_VF = vCall_VF;
            mbVFIsWikiFile = true;
            mbKeepWriteAccess = vbKeepWriteAccess;
        }

        internal cWikiUploadBgwArgs(cWikiRef vWikiRef, cVF vVF, cAct vCall_Act, cVF vCall_VF, cIsoLang vTargetGroupIsoLang, string vsNewFolder, string vsNewFileBase, string vsNewContents, string vsNewComment, string vsNewReferences, cVFTableList vSetToc)
        {
            mWikiRef = vWikiRef;
            mVF = vVF;
            mCall_Act = vCall_Act;
            mCall_VF = vCall_VF;
            // Write access is never kept in this mode, since this constructor has no parameter for
            // it.
            mbVFIsWikiFile = false;
            mbKeepWriteAccess = false;
            mTargetGroupIsoLang = vTargetGroupIsoLang;
            msNewFolder = vsNewFolder;
            msNewFileBase = vsNewFileBase;
            msNewContents = vsNewContents;
            msNewComment = vsNewComment;
            msNewReferences = vsNewReferences;
            mSetToc = vSetToc;
        }
    }
}
