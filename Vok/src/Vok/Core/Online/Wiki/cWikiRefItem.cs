/*
 * Pairs a wiki reference with display text built once by its ToText, so list controls show that
 * caption through ToString.
 */
using Vok.Core;

namespace Vok.Core.Online.Wiki
{
    public class cWikiRefItem
    {
        private cWikiRef mWikiRef;

        private string msCaption;

        public cWikiRefItem(cWikiRef vWikiRef, cUI vUI)
        {
            mWikiRef = vWikiRef;
            // Computed only here, so later changes to the reference's caption or base URL do not
            // update the shown text.
            msCaption = vWikiRef.ToText(vUI);
        }

        public override string ToString()
        {
            return msCaption;
        }

        public cWikiRef WikiRef
        {
            get { return mWikiRef; }
        }
    }
}
