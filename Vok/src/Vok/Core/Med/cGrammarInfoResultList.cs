using System.Collections.Generic;
using Vok.Core.Med.Play;

namespace Vok.Core.Med {
    /// <summary>
    /// Grammar infos with the audio files that speak them, in the order they are spoken.
    /// </summary>
    internal class cGrammarInfoResultList {
        internal List<cGrammarInfoResultListItem> mItems = new List<cGrammarInfoResultListItem>();

        /// <summary>
        /// An info without audio (null) is not added, so every item has a file.
        /// </summary>
        internal void Add(cGrammarInfoResultListItem vItem) {
            if (vItem != null) {
                mItems.Add(vItem);
            }
        }

        internal void ToAudioQueue(cAudioQueue vAudioQueue, bool vbStartImmediately, float vfAddRelativePause_perc, bool vbUseDirectXForWav, cUI vUI) {
            foreach (cGrammarInfoResultListItem xItem in mItems) {
                vAudioQueue.AddFile(xItem.msAudioPth, vbStartImmediately, vfAddRelativePause_perc, vbUseDirectXForWav, vUI, xItem.msAbbrevUsed);
            }
        }
    }
}
