/*
 * Builds a sorted list of the vocabulary files for one version by scanning the Voc folder of each
 * location in cFile.meLOCATIONS, either all of its subfolders or one named subfolder, and then
 * collects the distinct folder names and the languages in use. AddDiry turns each matching file
 * into a cVFListItem and can load the file's settings to read its two languages. After
 * construction the query methods filter mItems by language, folder or location. Items keep a
 * reference back to this list and read its caption style and current-path marker when they format
 * themselves.
 */
namespace Vok.Core.VF {
	using System;
	using System.Collections.Generic;
	using Vok.Core.Lang;
	using Vok.Core.UI;
	using Vok.Core.User;
	public class cVFList {
		internal enum nCaptionStyle {
			FolderPrefixFile,
			PrefixFile,
			File
		}
		private List<cVFListItem> mItems = new List<cVFListItem>();
		private gM.nVersion meVersion;
		/// <summary>
		/// Read by cVFListItem.ToString of each item, so changing it later changes the captions and
		/// sort values that the items produce.
		/// </summary>
		internal nCaptionStyle meCaptionStyle;
		/// <summary>
		/// Path of the file to mark in captions; items compare it case-insensitively with their own
		/// path.
		/// </summary>
		internal string msMarkCurrentPth;
		internal string msCurrentFileSuffix;
		private List<string> mFolder;
		/// <summary>
		/// Languages found in the items, keyed by text; filled in the constructor, returned by
		/// GetLangArray and AddUnsortedTo, and counted in Summary.
		/// </summary>
		private cSortedArray<string, cLanguage> msoaLang;
		/// <summary>
		/// Clears the items and disposes the language array; mFolder is left as it is.
		/// </summary>
		internal void Dispose() {
			this.mItems.Clear();
			this.msoaLang.Dispose();
		}
		// ''' <summary> Liste der V-Dateien einer Version </summary>
		internal cVFList(cInstallInfo vInstallInfo, cLangInfos vLangInfos, cUser vUser, cUI vUI, gM.nVersion veVersion, gM.ShowStatus vdelShowStatus = null, string vsFolder = "", bool vbPeekPropLang = true, nCaptionStyle veCaptionStyle = nCaptionStyle.FolderPrefixFile, string vsMarkCurrentPth = "") {
			this.meVersion = veVersion;
			this.meCaptionStyle = veCaptionStyle;
			this.msMarkCurrentPth = vsMarkCurrentPth;
			this.msCurrentFileSuffix = vUI.Res(8211, "(= aktuelle V+datei)");
			this.mItems.Clear();
			// When vsFolder is empty, every subfolder of each location's Voc folder is scanned;
			// otherwise only the subfolder of that name is scanned, and only where it exists.
			foreach (cFile.nLocation meLocationVARIABLE in cFile.meLOCATIONS) {
				string strIDiry = gM.mInstallInfo.Diry(meLocationVARIABLE, cFile.nFolder.Voc, vUser);
				if (string.IsNullOrEmpty(vsFolder)) {
					string[] soaIDirys = gIO.SecureGetDirys(strIDiry, "*.*", false);
					if (soaIDirys != null && soaIDirys.Length > 0) {
						foreach (string strIDiry2 in soaIDirys) {
							AddDiry(meLocationVARIABLE, strIDiry2, vdelShowStatus, vbPeekPropLang, vUser, vUI);
						}
					}
				} else {
					string strIDiry3 = gIO.DiryCombine(strIDiry, vsFolder);
					if (gIO.DiryExists(strIDiry3)) {
						AddDiry(meLocationVARIABLE, strIDiry3, vdelShowStatus, vbPeekPropLang, vUser, vUI);
					}
				}
			}
			// Sorting orders by folder text, then by location value, then by file name, so the
			// files of one folder stay together.
			this.mItems.Sort(new cComparer());
			this.mFolder = new List<string>();
			this.msoaLang = new cSortedArray<string, cLanguage>(cSortedArrayComparer.Text);
			foreach (cVFListItem item in this.mItems) {
				// Language slots 1 and 2 hold the file's two languages; slot 0 is not used.
				for (int idx = 1 ; idx <= 2 ; idx++) {
					if (!this.mFolder.Contains(item.msFolder)) {
						this.mFolder.Add(item.msFolder);
					}
					// Slots are null when the list was built with vbPeekPropLang false, so such
					// items add no languages.
					cLanguage lang = item.mLang[idx];
					if (lang != null) {
						// Where language info exists, the entry gets the current display name for
						// the same IsoLang; otherwise the file's own cLanguage is added.
						cLangInfo info = vLangInfos.LangInfo(lang.IsoLang, true);
						if (info != null) {
							this.msoaLang.Add(new cLanguage(info.FirstName(cLangInfo.nDisplayLang.Current, true, vUI), lang.IsoLang), false);
						} else {
							this.msoaLang.Add(lang, false);
						}
					}
				}
			}
			this.mFolder.Sort(new cSortCompareStringT());
		}
		private void AddDiry(cFile.nLocation veLocation, string vsIDiry, gM.ShowStatus vdelShowStatus, bool vbPeekPropLang, cUser vUser, cUI vUI) {
			// Only files ending in this version's suffix are taken; a missing or empty folder adds
			// nothing.
			string[] soaIFiles = gIO.SecureGetFiles(vsIDiry, "*" + gM.msSUFFIX_VT(this.meVersion), false);
			if (soaIFiles == null || soaIFiles.Length == 0) {
				return;
			}
			foreach (string strIFile in soaIFiles) {
				cVF oVF = null;
				// Any exception while reading one file skips that file without adding an item, and
				// the loaded cVF is disposed in finally either way.
				try {
					cVFListItem item = null;
					if (vbPeekPropLang) {
						oVF = gM.Data.CreateVF();
						oVF.LoadSettings(strIFile, vUser, vUI);
						item = new cVFListItem(this, strIFile, veLocation, oVF.Lang(1), oVF.Lang(2));
					} else {
						item = new cVFListItem(this, strIFile, veLocation, null, null);
					}
					this.mItems.Add(item);
					// The status callback gets the item's caption, which uses the caption style
					// and marker already set by the constructor.
					if (!(vdelShowStatus == null)) {
						vdelShowStatus(gV.Tx(vUI.Res(6225, "V+dateien einlesen: ~1{{Statusanzeige}}"), item.ToString()), true);
					}
				} catch {
				} finally {
					if (!(oVF == null)) {
						oVF.Dispose();
					}
				}
			}
		}
		public cLanguage[] GetLangArray() {
			return this.msoaLang.ToItemArray();
		}
		public string[] GetFolderArray() {
			return this.mFolder.ToArray();
		}
		internal void AddUnsortedTo(cSortedArray<string, cIsoLangCboItem> vsoaIsoLangCboItem) {
			for (int idx = 0; idx < this.msoaLang.ItemCount; idx++) {
				vsoaIsoLangCboItem.BuildAddUnsorted(new cIsoLangCboItem(this.msoaLang.ItemAtPosSorted(idx), cIsoLangCboItem.nPurpose.Other));
			}
		}
		// ''' <summary> Vermerk über gefundene Sprachen und Dateien </summary>
		public string Summary(cUI vUI) {
			// Exactly one item uses the singular text; zero, two or more use the plural text, for
			// example 3 languages in 5 files.
			if (this.mItems.Count == 1) {
				return gV.Tx(vUI.Res(6226, "Insgesamt ~1 Sprachen in 1 V+datei"), gV.CultStr(this.msoaLang.ItemCount));
			} else {
				return gV.Tx(vUI.Res(6227, "Insgesamt ~1 Sprachen in ~2 V+dateien"), gV.CultStr(this.msoaLang.ItemCount), gV.CultStr(this.mItems.Count));
			}
		}
		/// <summary>
		/// Returns an empty checked list, never null, for a null language or an empty list; items
		/// with null language slots never match.
		/// </summary>
		public cCheckedList<cVFListItem> ToVFileCheckedList(cLanguage vLanguage) {
			cCheckedList<cVFListItem> cl = new cCheckedList<cVFListItem>(-1);
			if (vLanguage == null || this.mItems.Count == 0) {
				return cl;
			}
			foreach (cVFListItem item in this.mItems) {
				if (item.HasLang(vLanguage.IsoLang)) {
					cl.AddItem(item, false);
				}
			}
			return cl;
		}
		// ''' <summary> Gibt Array mit allen V-Datei zurück, die eine vorgegebene Sprache benutzen oder benutzen können </summary>
		// ''' <param name="vIsoLang"> Die gesuchte Sprache </param>
		// ''' <param name="vbAllowInstalled"> Bei False werden Dateien aus Installationens-Ordnern nicht zurückgeliefert </param>
		public cVFListItem[] ToVFileArray(cIsoLang vIsoLang, bool vbAllowInstalled = true) {
			// Unlike ToVFileCheckedList, this returns null for a null language or an empty list,
			// but an empty array when nothing matches; with vbAllowInstalled false, items whose
			// location is Installed are dropped.
			if (vIsoLang == null || this.mItems.Count == 0) {
				return null;
			}
			List<cVFListItem> list = new List<cVFListItem>();
			foreach (cVFListItem item in this.mItems) {
				if (item.HasLang(vIsoLang)) {
					if (item.meLocation != cFile.nLocation.Installed || vbAllowInstalled) {
						list.Add(item);
					}
				}
			}
			return list.ToArray();
		}
		public cVFListItem[] ToVFileArray(string vsFolder, bool vbAllowInstalled = true) {
			if (string.IsNullOrEmpty(vsFolder) || this.mItems.Count == 0) {
				return null;
			}
		
			// Items come back ordered by their SortValue, which is their caption.
			return this.VFileArray(vsFolder, vbAllowInstalled).ToItemArray();
		}
		private cSortedArray<string, cVFListItem> VFileArray(string vsFolder, bool vbAllowInstalled) {
			cSortedArray<string, cVFListItem> sa = new cSortedArray<string, cVFListItem>(cSortedArrayComparer.Text);
			foreach (cVFListItem item in this.mItems) {
				// Folder names are compared with ordinal equality, so the case must match.
				if (item.msFolder == vsFolder) {
					if (item.meLocation != cFile.nLocation.Installed || vbAllowInstalled) {
						// Items are added unsorted and sorted once by BuildFinish, which must
						// follow the adds before the array is read.
						sa.BuildAddUnsorted(item);
					}
				}
			}
			sa.BuildFinish(false, true);
			return sa;
		}
		private class cComparer : IComparer<cVFListItem> {
			// ''' <summary> x kleiner y? (RETURN -1 = True; RETURN 0 = Equal; RETURN +1 = False) </summary>
			public int Compare(cVFListItem x, cVFListItem y) {
				// Example: items in folders "A" and "B" are ordered by folder alone; two items in
				// "A" with equal location values fall through to the file name comparison.
				int iReturn = gV.StrCompT(x.msFolder, y.msFolder);
				if (iReturn == 0) {
					iReturn = gV.IntComp((int)x.meLocation, (int)y.meLocation);
					if (iReturn == 0) {
						iReturn = gV.StrCompT(x.msFile, y.msFile);
					}
				}
				return iReturn;
			}
		}
	}
}
