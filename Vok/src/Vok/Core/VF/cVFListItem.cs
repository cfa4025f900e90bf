/*
 * Describes one vocabulary file by its path, location, folder, file name and two languages, built
 * from a directory scan, from a cAct, or read back from a stream. The item formats its caption
 * from its parent cVFList's caption style and current-path marker, and that caption is also its
 * sort key. LangIndex and HasLang match a language against the two slots, while Save and Load
 * write and read the fields in the same fixed order.
 */
namespace Vok.Core.VF {
	using System;
	using Vok.Core.Lang;
	public class cVFListItem : ISortedArrayItem<string> {
		internal const int miREQ_VERSION = 30000;
		internal cVFList mParentVFList;
		public string msPth;
		internal cFile.nLocation meLocation;
		internal string msFolder;
		internal string msFile;
		/// <summary>
		/// Size 3 so that the two languages sit at indices 1 and 2; index 0 stays null.
		/// </summary>
		internal cLanguage[] mLang = new cLanguage[3];
		public cVFListItem() {
		}
		internal cVFListItem(cVFList vParentVFList, cDataReader vDrd) {
			this.mParentVFList = vParentVFList;
			this.Load(vDrd);
		}
		internal cVFListItem(cVFList vParentVFList, string vsPth, cFile.nLocation veLocation, cLanguage vLang1, cLanguage vLang2) {
			this.mParentVFList = vParentVFList;
			this.msPth = vsPth;
			// The folder is the name of the directory that holds the file, taken from the path.
			this.msFolder = gIO.FolderOfDiry(gIO.DiryOf(this.msPth));
			this.msFile = gIO.FileOf(vsPth);
			this.meLocation = veLocation;
			this.mLang[1] = vLang1;
			this.mLang[2] = vLang2;
		}
		/// <summary>
		/// Without a parent list, ToString uses the FolderPrefixFile style and adds no mark.
		/// </summary>
		internal cVFListItem(cAct vAct) {
			this.mParentVFList = null;
			this.msPth = vAct.Pth;
			this.msFolder = vAct.msFolder;
			this.msFile = vAct.FileAndSuffix;
			this.meLocation = vAct.meLocation;
			this.mLang[1] = vAct.mVF.Lang(1);
			this.mLang[2] = vAct.mVF.Lang(2);
		}
		/// <summary>
		/// The sort key is the caption, so it changes with the parent's caption style and marker;
		/// assigning it only calls gM.UnexpectedCase.
		/// </summary>
		public string SortValue { 
			get {
				return this.ToString();
			}
			set {
				 gM.UnexpectedCase("");
			}
		}
		// ''' <summary> Mal als FFF-Anzeige, mal wenn aktuelle V-Datei, dann Markierung </summary>
		public override string ToString() {
			cVFList.nCaptionStyle eCaptionStyle = cVFList.nCaptionStyle.FolderPrefixFile;
			string sMarkCurrentPth = null;
			if (this.mParentVFList != null) {
				eCaptionStyle = this.mParentVFList.meCaptionStyle;
				sMarkCurrentPth = this.mParentVFList.msMarkCurrentPth;
			} else {
				eCaptionStyle = cVFList.nCaptionStyle.FolderPrefixFile;
				sMarkCurrentPth = "";
			}
			string strMark = "";
			// Paths are compared after ToUpper, so a marker that differs only in case still
			// matches; the mark is three spaces plus the parent's suffix text.
			if (gV.StrHasContent(sMarkCurrentPth) && this.msPth.ToUpper() == sMarkCurrentPth.ToUpper()) {
				strMark = "   " + this.mParentVFList.msCurrentFileSuffix;
			}
			// The displayed name drops the V6 suffix, whatever version the list was built for.
			string strDatei = gIO.NoExtension(gIO.FileOf(this.msPth), gM.msSUFFIX_VT(gM.nVersion.V6));
			string strFolder = gIO.FolderOfDiry(gIO.DiryOf(this.msPth));
			switch (eCaptionStyle) {
				case cVFList.nCaptionStyle.FolderPrefixFile: // Standard
					return gV.Tx("~1 - ~2~3", strFolder, cFile.Prefix(this.meLocation), strDatei) + strMark;
				case cVFList.nCaptionStyle.PrefixFile:
					return cFile.Prefix(this.meLocation) + strDatei + strMark;
				case cVFList.nCaptionStyle.File:
					return strDatei + strMark;
				default:
					gM.UnexpectedCase("");
					return "";
			}
		}
		// ''' <summary> Gibt 1 oder 2 zurück, wenn Sprach-Vergleich erfolgreich </summary>
		internal int LangIndex(cIsoLang vIsoLang) {
			// Both slots must be set; if either is null, gM.UnexpectedCase is called and -1 is
			// returned, so HasLang is false.
			if (this.mLang[1] == null || this.mLang[2] == null) {
				gM.UnexpectedCase("");
				return -1;
			}
			if (vIsoLang == null) {
				return -1;
			}
			// Slot 1 is checked first, so a file with the same language in both slots reports 1.
			if (vIsoLang.IsEqual(this.mLang[1].IsoLang, true)) {
				return 1;
			} else if (vIsoLang.IsEqual(this.mLang[2].IsoLang, true)) {
				return 2;
			}
			return -1;
		}
		internal bool HasLang(cIsoLang vIsoLang) {
			return this.LangIndex(vIsoLang) > 0;
		}
		// ''' <summary> Gibt Eintrg Erste-Secondary-Ordner-Datei </summary>
		internal string ShortCaption() {
			string strDatei = gIO.FileOf(this.msPth);
			string strSecondary = gIO.FolderOfDiry(gIO.DiryOf(this.msPth));
			// Takes at most three characters of the folder and of the file name without suffix,
			// for example "Eng-Calrozo".
			return gV.Tx("~1-~2", gV.SecureLeft(strSecondary, 3).Trim(), gV.SecureLeft(gM.NoSuffixVTCur(strDatei), 3).Trim());
		}
		/// <summary>
		/// Fields are written in the order Load reads them (path, location as int, folder, file,
		/// then languages 1 and 2), so any change on one side needs the same change on the other.
		/// </summary>
		public void Save(cDataWriter vDwr) {
			if (this.mLang[1] == null || this.mLang[2] == null) {
				gM.UnexpectedCase("");
			}
			vDwr.Write(this.msPth);
			vDwr.Write((int)this.meLocation);
			vDwr.Write(this.msFolder);
			vDwr.Write(this.msFile);
			this.mLang[1].Save(vDwr);
			this.mLang[2].Save(vDwr);
		}
		public void Load(cDataReader vDrd) {
			this.msPth = vDrd.ReadString();
			int n = vDrd.ReadInt32();
			try {
				this.meLocation = (cFile.nLocation)n;
			} catch {
				this.meLocation = cFile.nLocation.NotFound;
			}
			this.msFolder = vDrd.ReadString();
			this.msFile = vDrd.ReadString();
			this.mLang[1] = new cLanguage(vDrd);
			this.mLang[2] = new cLanguage(vDrd);
		}
	}
}
