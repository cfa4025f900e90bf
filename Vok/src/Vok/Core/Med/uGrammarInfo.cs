using Vok.Core.Lang;

namespace Vok.Core.Med
{
	/// <summary>
	/// The screen logic of the grammar info list (window wGrammarInfo): the infos are edited in a
	/// copy read from the files, and only SaveGrammarInfos writes them back (personal and common
	/// ones; the installed ones stay as they are) and hands them to the session.
	/// </summary>
	public class uGrammarInfo
	{
		public class cShowArgs
		{
		}

		private cSession mSession;
		private cUI mUI;
		private cGrammarInfos mInfos;
		private int miCommonCountAtStart;

		/// <summary>
		/// Captions of cGrammarInfo.nAbbrevType, in the order of the enum.
		/// </summary>
		public string[] msAbbrevTypeCaption;

		public uGrammarInfo(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			msAbbrevTypeCaption = new string[] {
				mUI.Res(9902, "Ganzes Wort"),
				mUI.Res(9903, "Abkürzung"),
				mUI.Res(9904, "Wortanfang"),
				mUI.Res(9905, "Wortende"),
				mUI.Res(9906, "Beliebige Stelle")
			};
		}

		public void New2()
		{
		}

		public void PrepareShow(cShowArgs vArgs)
		{
			mInfos = new cGrammarInfos();
			mInfos.Load(mUI, gM.mInstallInfo, mSession.mUser);
			miCommonCountAtStart = mInfos.Count(cFile.nLocation.Common);
		}

		public void EndShow()
		{
			mInfos.Dispose();
			mInfos = null;
		}

		public int ItemCount
		{
			get { return mInfos.mInfos.Count; }
		}

		/// <summary>
		/// The info at vjIndex, null for an index outside the list.
		/// </summary>
		public cGrammarInfo Item(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= mInfos.mInfos.Count)
			{
				return null;
			}
			return mInfos.mInfos[vjIndex];
		}

		/// <summary>
		/// The columns of the list: speak language, abbreviation type, speak text, abbreviations.
		/// </summary>
		public string[] DisplayItem(int vjIndex)
		{
			cGrammarInfo xInfo = Item(vjIndex);
			if (xInfo == null)
			{
				return null;
			}
			return new string[] { xInfo.SpeakLangTranslated(mUI), msAbbrevTypeCaption[(int)xInfo.meAbbrevType], xInfo.SpeakText, xInfo.AbbrevList };
		}

		public bool IsItemDeactivated(cGrammarInfo vInfo)
		{
			return mInfos.GetDeactivated(vInfo);
		}

		public void SetItemDeactivated(cGrammarInfo vInfo, bool vbValue)
		{
			mInfos.SetDeactivated(vInfo, vbValue);
		}

		/// <summary>
		/// Adds an empty personal info at the end.
		/// </summary>
		public bool AddItem()
		{
			mInfos.Add(new cGrammarInfo(cFile.nLocation.Personal));
			return true;
		}

		/// <summary>
		/// Adds a personal copy of vInfo at the end.
		/// </summary>
		public bool CopyItem(cGrammarInfo vInfo)
		{
			if (vInfo == null)
			{
				return false;
			}
			mInfos.Add(new cGrammarInfo(vInfo, cFile.nLocation.Personal));
			return true;
		}

		/// <summary>
		/// Removes vInfo and returns the index it had; -1 when nothing is removed, as for an
		/// installed info.
		/// </summary>
		public int CmdDelete(cGrammarInfo vInfo)
		{
			if (vInfo == null || vInfo.meLocation == cFile.nLocation.Installed)
			{
				return -1;
			}
			int jIndex = mInfos.IndexOf(vInfo);
			if (jIndex >= 0)
			{
				mInfos.Remove(vInfo);
			}
			return jIndex;
		}

		public void SortItems()
		{
			mInfos.Sort(mUI);
		}

		/// <summary>
		/// The common file is written only when it had or now has infos.
		/// </summary>
		public void SaveGrammarInfos()
		{
			if (miCommonCountAtStart > 0 || mInfos.Count(cFile.nLocation.Common) > 0)
			{
				mInfos.Save(cFile.nLocation.Common);
			}
			mInfos.Save(cFile.nLocation.Personal, mSession.mUser);
			mSession.mGrammarInfos.Load(mUI, gM.mInstallInfo, mSession.mUser);
		}

		public void ItemsToClipboard()
		{
			gM.OS.ClipboardSetText(mInfos.ToText_DEV(cLangInfo.nDisplayLang.Native, msAbbrevTypeCaption));
		}

		/// <summary>
		/// Replaces the list by the infos in the clipboard text, one a line; returns the message
		/// for the user.
		/// </summary>
		public string ItemsFromClipboard()
		{
			string sText = gM.OS.ClipboardGetText();
			if (!gV.StrHasContent(sText))
			{
				return cUI.NoRes("Die Zwischenablage ist leer!");
			}
			mInfos.FromText_DEV(sText, cLangInfo.nDisplayLang.Native, mUI, msAbbrevTypeCaption);
			return gV.Tx(cUI.NoRes("~1 Einträge wurden aus der Zwischenablage übernommen."), gV.CultStr(mInfos.mInfos.Count));
		}

		public void ImgHint_Click()
		{
			mSession.mHelp.ShowHint(mSession);
		}
	}
}
