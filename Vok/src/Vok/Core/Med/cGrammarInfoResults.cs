namespace Vok.Core.Med {
    /// <summary>
    /// The grammar infos found for an entry's text: those spoken before the main text (mList1)
    /// and those spoken after it (mList2).
    /// </summary>
    internal class cGrammarInfoResults {
        internal cGrammarInfoResultList mList1 = new cGrammarInfoResultList();
        internal cGrammarInfoResultList mList2 = new cGrammarInfoResultList();

        internal bool HasList1Items { get { return mList1.mItems.Count > 0; } }

        internal bool HasList2Items { get { return mList2.mItems.Count > 0; } }
    }
}
