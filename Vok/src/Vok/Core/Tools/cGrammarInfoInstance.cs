namespace Vok.Core.Tools
{
    /// <summary>
    /// One place where a grammar info occurs, as cZFrame.CreateGrammarInfoList collects them in a
    /// sorted array keyed by their text.
    /// </summary>
    internal class cGrammarInfoInstance : ISortedArrayItem<string>
    {
        private string msText;

        public cGrammarInfoInstance()
        {
        }

        public string SortValue
        {
            get { return msText; }
            set { msText = value; }
        }

        public void Save(cDataWriter vDwr)
        {
            vDwr.Write(msText);
        }

        public void Load(cDataReader vDrd)
        {
            msText = vDrd.ReadString();
        }
    }
}
