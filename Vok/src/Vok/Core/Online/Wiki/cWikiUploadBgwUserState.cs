/*
 * Describes one progress message posted by the upload worker and formats it for display. Error and
 * success states show their text unchanged. Normal states are numbered from a counter shared
 * through cWikiUpload.cStatus and may carry a wiki page link.
 */
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{
    public class cWikiUploadBgwUserState
    {
        public enum nStatusColor { Normal, RedError, GreenSuccess}
        public nStatusColor StatusColor {get; private set;}
        internal int miStatusCount;
        private string msText;
        public string WikiPageUrl {get; private set;}

        internal cWikiUploadBgwUserState(string vsText, bool vbSuccess)
        { miStatusCount = 0; msText = vsText; StatusColor = vbSuccess ? nStatusColor.GreenSuccess : nStatusColor.RedError; }

        /// <summary>
        /// Each call with a non-null status increments that status's counter, so successive
        /// messages get 1, 2, 3 and so on. With null the number stays 0.
        /// </summary>
        internal cWikiUploadBgwUserState(cWikiUpload.cStatus vStatus, string vsText, string vsWikiPageUrl = "")
        {
            if (vStatus == null) miStatusCount = 0;
            else { vStatus.miCount++; miStatusCount = vStatus.miCount; }
            msText = vsText; StatusColor = nStatusColor.Normal; WikiPageUrl = vsWikiPageUrl;
        }

        /// <summary>
        /// A link is offered only for normal messages that carry a URL, and the first constructor
        /// never sets one.
        /// </summary>
        public bool WikiPageUrlVisible { get { return StatusColor == nStatusColor.Normal && gV.StrHasContent(WikiPageUrl); } }

        public string Text
        {
            get
            {
                switch (StatusColor)
                {
                    case nStatusColor.Normal:
                        // Prefixes the counter through the '~1. ~2' template. An empty or null
                        // text yields an empty string rather than a bare number.
                        if (!string.IsNullOrEmpty(msText)) return gV.Tx("~1. ~2", new string[] { gV.CultStr(miStatusCount, true), msText });
                        else return "";
                    case nStatusColor.RedError: case nStatusColor.GreenSuccess: return msText;
                    default: gM.UnexpectedCase(""); return "";
                }
            }
        }
    }
}
