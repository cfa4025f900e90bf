/*
 * Groups static helpers for media collections with their result and statistics types.
 * AddVLinIgnore and CopyTo both depend on gV.Confirm. CopyTo_DEV has an empty body. cStat holds
 * two counters that Reset sets back to zero.
 */
using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.Audio
{
    internal class cZMediaColl
    {

        internal class cAddVLinIgnoreResult
        {
            internal string msText; // Text, which can be empty, if mbIgnore is true
            internal bool mbIgnore;

            internal cAddVLinIgnoreResult(string vsText, bool vbIgnore)
            {
                msText = vsText;
                mbIgnore = vbIgnore;
            }
        }

        /// <summary>
        /// When Confirm returns true, the text comes back unchanged with mbIgnore false; otherwise
        /// the result is null, which callers have to handle.
        /// </summary>
        internal static cAddVLinIgnoreResult AddVLinIgnore(string vsText, string vsFolderFile)
        {
            if (gV.Confirm())
            {
                return new cAddVLinIgnoreResult(vsText, false); // Since the dialogue is not implemented, assume that we neither *have to* nor *want to* single these words out in our second vocabulary voice.
            }
            else
            {
                return null;
            }
        }

        internal static void CopyTo_DEV(cMediaColl vMediaCollSource, cMediaColl vMediaCollAudDest, string vsFolder, cUI vUI, cStat vStat)
        {
        }

        /// <summary>
        /// Returns null whatever Confirm answers.
        /// </summary>
        private static cCopyToResult CopyTo(string vsFileBase)
        {
            gV.Confirm();
            return null;
        }

        internal class cCopyToResult
        {
            internal bool mbSkip;
            internal string msKeyOld;
            internal string msKeyNew;

            internal cCopyToResult(bool vbSkip, string vsKeyOld, string vsKeyNew)
            {
                mbSkip = vbSkip;
                msKeyOld = vsKeyOld;
                msKeyNew = vsKeyNew;
            }
        }

        /// <summary>
        /// Both counters start at zero and are zeroed again by Reset.
        /// </summary>
        internal class cStat
        {
            internal int miMedCollSumSkip;
            internal int miMedCollSumName;

            internal void Reset()
            {
                miMedCollSumSkip = 0;
                miMedCollSumName = 0;
            }
        }
    }
}
