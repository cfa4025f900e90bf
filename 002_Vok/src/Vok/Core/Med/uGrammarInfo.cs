using System;
using Vok.Core.Lang;

namespace Vok.Core.Med {
    /// <summary>
    /// Behind the window for the grammar infos: the list of the session's infos, editing,
    /// switching off, sorting, saving and the text exchange through the clipboard. Infos that
    /// were installed cannot be deleted. Leaving without saving reloads the saved infos.
    /// </summary>
    public class uGrammarInfo {

        public class cShowArgs {
        }

        private cSession mSession;
        private cUI mUI;
        private cGrammarInfos mInfos;
        private bool mbSaved;

        /// <summary>
        /// The captions of the abbreviation types, in the order of cGrammarInfo.nAbbrevType.
        /// </summary>
        public string[] msAbbrevTypeCaption;

        public uGrammarInfo(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
            msAbbrevTypeCaption = new string[] {
                cUI.NoRes("Ganzes Wort"),
                cUI.NoRes("Abkürzung"),
                cUI.NoRes("Wortanfang"),
                cUI.NoRes("Wortende"),
                cUI.NoRes("Beliebig")
            };
        }

        public void New2() {
        }

        public void PrepareShow(cShowArgs vArgs) {
            mInfos = mSession.mGrammarInfos;
            mbSaved = false;
        }

        public void EndShow() {
            if (!mbSaved) {
                mInfos.Load(mUI, gM.mInstallInfo, mSession.mUser);
            }
        }

        public int ItemCount {
            get { return mInfos.mInfos.Count; }
        }

        /// <summary>
        /// Null for an index outside the list.
        /// </summary>
        public cGrammarInfo Item(int viIndex) {
            if (viIndex < 0 || viIndex >= mInfos.mInfos.Count) {
                return null;
            }
            return mInfos.mInfos[viIndex];
        }

        /// <summary>
        /// Language, type, speak text and abbreviations of a list row.
        /// </summary>
        public string[] DisplayItem(int viIndex) {
            cGrammarInfo xInfo = Item(viIndex);
            if (xInfo == null) {
                return null;
            }
            return new string[] { xInfo.AbbrevLangList(mUI), msAbbrevTypeCaption[(int)xInfo.meAbbrevType], xInfo.SpeakText, xInfo.AbbrevList };
        }

        public bool AddItem() {
            mInfos.Add(new cGrammarInfo(cFile.nLocation.Personal));
            return true;
        }

        public bool CopyItem(cGrammarInfo vInfo) {
            if (vInfo == null) {
                return false;
            }
            mInfos.Add(new cGrammarInfo(vInfo, cFile.nLocation.Personal));
            return true;
        }

        /// <summary>
        /// The index the info had, or -1 when nothing was deleted.
        /// </summary>
        public int CmdDelete(cGrammarInfo vInfo) {
            if (vInfo == null || vInfo.meLocation == cFile.nLocation.Installed) {
                return -1;
            }
            int jIndex = mInfos.IndexOf(vInfo);
            if (jIndex >= 0) {
                mInfos.Remove(vInfo);
            }
            return jIndex;
        }

        public bool IsItemDeactivated(cGrammarInfo vInfo) {
            return mInfos.GetDeactivated(vInfo);
        }

        public void SetItemDeactivated(cGrammarInfo vInfo, bool vbValue) {
            mInfos.SetDeactivated(vInfo, vbValue);
        }

        public void SortItems() {
            mInfos.Sort(mUI);
        }

        /// <summary>
        /// Installed infos are not written back.
        /// </summary>
        public void SaveGrammarInfos() {
            mInfos.Save(cFile.nLocation.Personal, mSession.mUser);
            mInfos.Save(cFile.nLocation.Common);
            mbSaved = true;
        }

        public void ItemsToClipboard() {
            gM.OS.ClipboardSetText(mInfos.ToText_DEV(cLangInfo.nDisplayLang.German, msAbbrevTypeCaption));
        }

        /// <summary>
        /// Replaces the list by the lines on the clipboard and tells how many infos it has now.
        /// </summary>
        public string ItemsFromClipboard() {
            mInfos.FromText_DEV(gM.OS.ClipboardGetText(), cLangInfo.nDisplayLang.German, mUI, msAbbrevTypeCaption);
            return gV.Tx(cUI.NoRes("~1 Einträge übernommen."), new string[] { gV.CultStr(mInfos.mInfos.Count, true) });
        }

        public void ImgHint_Click() {
            mSession.mHelp.ShowHint(mSession);
        }
    }
}
