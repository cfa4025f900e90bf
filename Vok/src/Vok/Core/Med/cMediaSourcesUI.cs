/*
 * Drives an editable, ordered list of media sources (folders and media collections) for each media
 * type, leaving the list widget itself to a subclass through the abstract members. Each button
 * handler first changes the underlying cMediaTypeSources model. It then either refills the whole
 * list and restores a selection, or moves or redraws a single row, and finally recomputes button
 * states. cMediaTypeSource is one entry; it works out its position, move limits and caption from
 * its parent collection each time they are asked for. cMediaTypeSourceItem wraps an entry as a
 * list row whose text is its caption. Sources must be assigned before the list is filled or any
 * handler runs.
 */
using Vok.Core.Lang;
using System;
using System.Collections.Generic;

namespace Vok.Core.Med
{
	/// <summary>
	/// Subclasses supply row access, selection and button enabling. They call the protected
	/// handlers from their own events, and the handlers call back into those members.
	/// </summary>
	public abstract class cMediaSourcesUI//uc
	{
		private cSession mSession;
		/// <summary>
		/// Passed unchanged to the media-collection picker in GetColl and used nowhere else here.
		/// </summary>
		private bool mbAllowInstalledMedColls, mbOnlyUserGeneratedMedColls;
		public delegate Vok.Core.Lang.cIsoLang GetCurIsoLang();
		/// <summary>
		/// Invoked each time a collection picker opens, so the language current at that moment is
		/// used rather than the one at construction.
		/// </summary>
		private GetCurIsoLang mdelGetCurIsoLang;
		private Vok.Core.cSession.ShowMediaSelect mdelShowMediaSelect;
		// Für Installationsprogramm:
		// vbAllowInstalledMedColls = false: Filter Programmdir/MEDIA. Wird bei der Installation eh ignoriert.
		// vbNewFilesWillBeCreated: false: Keine Vorgabe für Standardzielordner (in der Regel wird der Standardzielordner von der Datenbank des letzten eingespielten Updates vorgegeben).
		// vbOnlyUserGeneratedMedColls: true: nur für Vok-Trainer.mit Installationsprogramm: Umgenerieren der Programmdaten von gelieferten Lektionserweiterungen, z.B. vom Deutschitalienischkurs im Ordner ProgrammdateienGemeinsam. Bei der Lektionserweiterung werden soundbezogene Medien, wenn sie in einer installierten (nicht-leeren, Ausgangsbasis) Media-Sammlung gefunden werden, direkt aus dieser Sammlung verwendet. Wird die Media-Sammlung hingegen neu erstellt, dann fehlen die Medien aus der installierten Media-Sammlung.
		protected cMediaSourcesUI(cSession vSession, GetCurIsoLang vdelGetCurIsoLang, Vok.Core.cSession.ShowMediaSelect vdelShowMediaSelect, bool vbAllowInstalledMedColls, bool vbOnlyUserGeneratedMedColls)
		{
			mSession = vSession;
			mdelGetCurIsoLang = vdelGetCurIsoLang;
			mdelShowMediaSelect = vdelShowMediaSelect;
			mbAllowInstalledMedColls = vbAllowInstalledMedColls;
			mbOnlyUserGeneratedMedColls = vbOnlyUserGeneratedMedColls;
			// Stays null until Sources is assigned, and FillLst dereferences it, so no list
			// operation may run before that.
			mSources = null;
		}
		private cMediaSources mSources;
		internal cMediaSources Sources
		{
			// Setting the sources refills the list and then recomputes button states and the
			// tooltip for whatever selection the subclass keeps after FillList.
			set
			{
				mSources = value;
				FillLst();
				Lst_SelectedIndexChanged();
			}
		}
		private void FillLst()
		{
			FillList(mSources.ToItemArray(mSession.mUI));
		}
		protected abstract void FillList(cMediaTypeSourceItem[] vItems);
		/// <summary>
		/// Maps the selected row to its source, or null when no row is selected.
		/// </summary>
		private cMediaTypeSource SelectedSource
		{
			get
			{
				cMediaTypeSourceItem lxItem = SelectedItem;
				if(lxItem != null)
				{
					return lxItem.MediaTypeSource;
				}
				else
				{
					return null;
				}
			}
			// Searches the rows for the same source object by reference; if none matches,
			// SelectedIndex becomes -1 and the selection is cleared.
			set
			{
				int ljIndex;
				// With zero items the loop does not run and the selection is cleared.
				for(ljIndex = 0; ljIndex <= ItemsCount - 1; ljIndex++)
				{
					if(Item(ljIndex).MediaTypeSource == value)
					{
						SelectedIndex = ljIndex;
						return;
					}
				}
				SelectedIndex = -1;
			}
		}

		protected abstract int ItemsCount{ get; }

		protected abstract int SelectedIndex{get; set;}

		protected abstract cMediaTypeSourceItem Item(int vjIndex);

		protected abstract bool CmdAddCollEnabled{set;}

		protected abstract bool CmdAddFolderEnabled{set;}

		protected abstract bool CmdEditEnabled{set;}

		protected abstract bool CmdDeleteEnabled{set;}

		protected abstract bool CmdDestForNewEnabled{set;}

		/// <summary>
		/// Button rules: nothing selected disables all; folders cannot be added to the Pho type;
		/// the NewSource placeholder can take additions but cannot be edited, deleted or made the
		/// default target.
		/// </summary>
		protected void Lst_SelectedIndexChanged()
		{
			cMediaTypeSource lxMediaTypeSource = SelectedSource;
			if(lxMediaTypeSource != null)
			{
	 			EnableCmdMove(lxMediaTypeSource.CanMoveUp, lxMediaTypeSource.CanMoveDown);
			}
			else
			{
	 			EnableCmdMove(false, false);
			}
			CmdAddFolderEnabled = lxMediaTypeSource != null && lxMediaTypeSource.ParentSources.MedType != gM.nMT.Pho;
			CmdAddCollEnabled = lxMediaTypeSource != null;
			CmdEditEnabled = lxMediaTypeSource != null && lxMediaTypeSource.meSourceType != cMediaTypeSource.nType.NewSource;
			CmdDeleteEnabled = lxMediaTypeSource != null && lxMediaTypeSource.meSourceType != cMediaTypeSource.nType.NewSource;
			CmdDestForNewEnabled = lxMediaTypeSource != null && lxMediaTypeSource.meSourceType != cMediaTypeSource.nType.NewSource;
			cMediaTypeSourceItem liSelectedItem = SelectedItem;
			if(liSelectedItem != null)
			{
				string lxCaption = liSelectedItem.ToString();
				if(liSelectedItem.MediaTypeSource.IsDestForNew)
				{
					// The marker shows that this entry is where new files of its media type are
					// stored.
					lxCaption = lxCaption + " " + mSession.mUI.Res(4962, "(Standard für neue Dateien)");
				}
				ToolTip = lxCaption;
			}
			else
			{
				ToolTip = "";
			}
		}
		protected abstract cMediaTypeSourceItem SelectedItem{get;}

		protected abstract bool SelectedItemCanMoveUp{get;}

		protected abstract bool SelectedItemCanMoveDown{get;}

		protected abstract void SelectedItemMoveUp();

		protected abstract void SelectedItemMoveDown();

		protected abstract void RedrawItem(int vjItem);

		/// <summary>
		/// Both the model and the widget must allow the move. The model is swapped first, and then
		/// only the row is moved rather than the list refilled, so the selection follows the entry.
		/// For example, an entry at index 2 swaps with index 1.
		/// </summary>
		protected void CmdMoveUp_Click()
		{
			cMediaTypeSource lxSource = SelectedSource;
			if(lxSource != null)
			{
				if(lxSource.CanMoveUp && SelectedItemCanMoveUp)
				{
		 			lxSource.ParentSources.SwapSource(lxSource.IndexInParentSources, lxSource.IndexInParentSources - 1);
	 				SelectedItemMoveUp();
				}
			}
		}
		protected abstract string ToolTip{set;}
		
	 	protected abstract void EnableCmdMove(bool vbUp, bool vbDown);
		
		/// <summary>
		/// Mirror of CmdMoveUp_Click; an entry at index 1 of three swaps with index 2.
		/// </summary>
		protected void CmdMoveDown_Click()
		{
			cMediaTypeSource lxSource = SelectedSource;
			if(lxSource != null)
			{
				if(lxSource.CanMoveDown && SelectedItemCanMoveDown)
				{
		 			lxSource.ParentSources.SwapSource(lxSource.IndexInParentSources, lxSource.IndexInParentSources + 1);
	 				SelectedItemMoveDown();
				}
			}
		}
		
		/// <summary>
		/// The index is read before the refill so the selection returns to the same position, which
		/// then holds the following entry; what happens when that position no longer exists is up
		/// to the subclass.
		/// </summary>
		protected void CmdDelete_Click()
		{
			cMediaTypeSource lxMediaTypeSource = SelectedSource;
			if(lxMediaTypeSource == null)
			{
				return;
			}
			int ljIndex = SelectedIndex;
			if(ljIndex < 0)
			{
				return;
			}
	 		switch (lxMediaTypeSource.meSourceType)
	 		{
	 			// The placeholder has no index in its parent, so it is refused with a message
	 			// instead of being removed.
	 			case cMediaTypeSource.nType.NewSource:
	 				mSession.mUI.MsgBoxWithProgramTitle(mSession.mUI.Res(4963, "Dieser Eintrag kann nicht entfernt werden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
	 				break;
	 			case cMediaTypeSource.nType.Folder:
	 			case cMediaTypeSource.nType.MediaColl:
		 			lxMediaTypeSource.Remove();
		 			FillLst();
	 				SelectedIndex = ljIndex;
		 			Lst_SelectedIndexChanged();
		 			break;
	 		}
		}
		/// <summary>
		/// Returns an empty string on cancel, which callers test for to abort.
		/// </summary>
		private static string GetFolder(string vsSelectedDiry, string vsTitle)
		{
			cOS.cFolderBrowserDialogResult lxResult = gM.OS.ShowFolderBrowserDialog(vsSelectedDiry, true, vsTitle);
			if(!lxResult.OK)
			{
				return "";
			}
			else
			{
				return lxResult.SelectedDiry;
			}
		}
		/// <summary>
		/// Opens the folder browser at the selected entry's location and adds the chosen folder to
		/// the same media type. It may also offer to make that folder the default target.
		/// </summary>
		protected void CmdAddFolder_Click()
		{
			cMediaTypeSource lxSource = SelectedSource;
			if(lxSource == null || lxSource.ParentSources.MedType == gM.nMT.Pho)
			{
				return;
			}
	 		if(!ConfirmCreateFolder())
	 		{
				return;
			}
			// Start directory: the user's media directory when the entry has no source; a
			// collection's containing directory; otherwise the folder itself.
			string lsBaseDiry = null;
			if(string.IsNullOrEmpty(lxSource.msSource))
			{
				lsBaseDiry = mSession.mUser.msDiryMedia;
			}
			else if(lxSource.meSourceType == cMediaTypeSource.nType.MediaColl)
			{
				lsBaseDiry = gIO.DiryOf(lxSource.msSource);
			}
			else
			{
				lsBaseDiry = lxSource.msSource;
			}
			string lsDiry = GetFolder(lsBaseDiry, mSession.mUI.Res(4964, "Ordner hinzufügen"));
			if(string.IsNullOrEmpty(lsDiry))
			{
				return;
			}
			bool lbSetDestForNew = false;
	 		// The prompt appears only while the media type has no default target yet. No adds the
	 		// folder without making it the default, and Cancel abandons the whole add.
	 		if(lxSource.ParentSources.DestForNewFiles == null)
	 		{
	 			string lsMsg = gV.Tx(mSession.mUI.Res(9507, "Bislang wurde für den Media-Typ '~1' nicht festgelegt, wohin neue Media-Dateien gespeichert werden sollen."), new string[] {gM.mMedType[(int) lxSource.ParentSources.MedType].Name(mSession.mUI)});
		 		lsMsg = lsMsg + "\r\n\r\n" + mSession.mUI.Res(9508, "Möchten Sie diesen Ordner als Standard-Zielordner für neue Dateien festlegen?");
		 		switch (gM.OS.MsgBox(lsMsg, mSession.mUI.Res(9509, "Ordner als Standard für neue Dateien verwenden?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2))
		 		{
		 			case cOS.DialogResult.No:
		 				break;
		 			case cOS.DialogResult.Yes:
			 			lbSetDestForNew = true;
			 			break;
		 			case cOS.DialogResult.Cancel:
						return;
		 		}
	 		}
			lsDiry = gIO.WithDirSep(lsDiry);
			// The new folder is not dynamic; it is reselected by reference after the refill
			// because its row position is not known here.
			cMediaTypeSource lxNewSource = lxSource.ParentSources.AddSource(cMediaTypeSource.nType.Folder, false, lsDiry, lbSetDestForNew);
	 		FillLst();
	 		SelectedSource = lxNewSource;
	 		Lst_SelectedIndexChanged();
		}
		/// <summary>
		/// Returns true without asking for Vid and Pho. For other types the user must answer Yes;
		/// No and Cancel both decline. The default button is the second one.
		/// </summary>
		private bool ConfirmCreateFolder()
		{
			cMediaTypeSource lxSource = SelectedSource;
			if(lxSource != null && lxSource.ParentSources != null)
			{
				gM.nMT leMT = lxSource.ParentSources.MedType;
				// Ordner ist bei V+{Video} und V+{Foto} nicht unempfohlen
		 		if(leMT == gM.nMT.Vid || leMT == gM.nMT.Pho)
				{
					return true;
				}
			}
	 		string lsMsg = mSession.mUI.Res(9461, "Das Programm empfiehlt Ihnen, neue Media-Dateien nicht als Einzeldateien in Dateiordnern, sondern in Media-Sammlungen zu speichern. Dadurch stehen z.B. Vertonungen, die Sie einmal für eine V+{{keyword}} aufgenommen haben, automatisch in allen V+dateien zur Verfügung, in denen diese V+{{keyword}} vorkommt.");
	 		lsMsg = lsMsg + "\r\n\r\n" + mSession.mUI.Res(9462, "Möchten Sie dennoch einen Dateiordner hinzufügen?");
			return gM.OS.MsgBox(lsMsg, mSession.mUI.Res(9463, "Ordner nicht empfohlen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes;
		}
		private cMediaCollInfoItem GetColl(gM.nMT veMT)
		{
			// The picker is told to mark the default-target option only when this media type
			// already has a default target.
			bool vbMarkDestForNew = mSources != null && mSources.SourcesOfType(veMT).DestForNewFiles != null;
			Vok.Core.Lang.cIsoLang xCurIsoLang = mdelGetCurIsoLang.Invoke();
			return mdelShowMediaSelect.Invoke(new uMediaSelect.cShowArgs(veMT, xCurIsoLang, mbAllowInstalledMedColls, mbOnlyUserGeneratedMedColls, vbMarkDestForNew));
		}
		/// <summary>
		/// A picker result without collection info means nothing was chosen, and nothing is added.
		/// Otherwise the picker's own flag decides whether the new collection becomes the default
		/// target.
		/// </summary>
		protected void CmdAddColl_Click()
		{
			cMediaTypeSource lxSource = SelectedSource;
			if(lxSource == null)
			{
				return;
			}
			cMediaCollInfoItem lxItem = GetColl(lxSource.ParentSources.MedType);
			if(lxItem.mMediaCollInfo != null)
			{
				cMediaTypeSource lxNewSource = lxSource.ParentSources.AddSource(cMediaTypeSource.nType.MediaColl, false, lxItem.mMediaCollInfo.msPth, lxItem.mbSetDestForNew);
				FillLst();
				SelectedSource = lxNewSource;
				Lst_SelectedIndexChanged();
			}
		}
		/// <summary>
		/// Replaces the source in place, keeping the entry's position. Only its row is redrawn,
		/// because the item's text is rebuilt from the source.
		/// </summary>
		protected void CmdEdit_Click()
		{
			cMediaTypeSource lxSource = SelectedSource;
			if(lxSource == null)
			{
				return;
			}
			int ljIndex = SelectedIndex;
			if(ljIndex < 0)
			{
				return;
			}
			// Stays empty for the NewSource placeholder and for a cancelled folder browser, in
			// which case nothing changes.
			string lsSource = "";
			switch (lxSource.meSourceType)
			{
				case cMediaTypeSource.nType.Folder:
					lsSource = GetFolder(lxSource.msSource, mSession.mUI.Res(4968, "Ordner ändern"));
					break;
				case cMediaTypeSource.nType.MediaColl:
		 			cMediaCollInfoItem lxItem = GetColl(lxSource.ParentSources.MedType);
		 			if(lxItem.mMediaCollInfo == null)
		 			{
					     return;
		 			}
		 			lsSource = lxItem.mMediaCollInfo.msPth;
		 			break;
			}
			if(gV.StrHasContent(lsSource))
			{
				lxSource.msSource = lsSource;
				RedrawItem(ljIndex);
				Lst_SelectedIndexChanged();
			}
		}
		/// <summary>
		/// Making this entry the default clears the mark from the previous one. The full refill
		/// updates both captions, and the index is then restored.
		/// </summary>
		protected void CmdDestForNew_Click()
		{
			cMediaTypeSource lxSource = SelectedSource;
			if(lxSource == null)
			{
				return;
			}
			int ljIndex = SelectedIndex;
			if(ljIndex >= 0)
			{
				lxSource.IsDestForNew = true;
				FillLst();
				SelectedIndex = ljIndex;
			}
		}
	}
	// Anmerkung: cMediaSourcesUI.cMediaTypeSource repräsentiert genau einen Media-Source-Eintrag.
	// Es ist *nicht* die Auflistung aller Media-Quellen (cMediaTypeInfo).
	
	internal class cMediaTypeSource//uc
	{
		/// <summary>
		/// NewSource is a placeholder entry. It is never located in its parent's list and cannot be
		/// moved, edited or removed.
		/// </summary>
		internal enum nType
		{
			Folder,
			MediaColl,
			NewSource
		}
		internal nType meSourceType;
		// Falls nicht meSourceType = NewSource:
		// - Falls mSourceType = SourceFolder: msSource ist komplettes, in der Datenbanktabelle Installation eingetragenes Vorderteil (= Link-Teil) des Ordners
		// - Falls mSourceType = MediaColl: msSource ist die im Datenbank eingetragene Sammlung (kompletter Pfad + Datei)
		internal string msSource;
		/// <summary>
		/// Only stored, copied and compared in this class.
		/// </summary>
		internal bool mbIsDynamic;
		private cMediaTypeSources mParentSources;
		internal cMediaTypeSources ParentSources
		{
			get
			{
				return mParentSources;
			}
		}
		/// <summary>
		/// Keeps instances from being created here without a parent collection.
		/// </summary>
		private cMediaTypeSource() : base()
		{
		}
		internal cMediaTypeSource(cMediaTypeSources vParentSources, nType veSourceType, string vsFullDiryOrFullPth, bool vbIsDynamic)
		{
			mParentSources = vParentSources;
			meSourceType = veSourceType;
			msSource = vsFullDiryOrFullPth;
			mbIsDynamic = vbIsDynamic;
		}
		/// <summary>
		/// Copies the entry's values but attaches the copy to the given parent, which may differ
		/// from the model's.
		/// </summary>
		internal cMediaTypeSource(cMediaTypeSources vParentSources, cMediaTypeSource vModel) // Copy-Konstruktor
		{
			mParentSources = vParentSources;
			meSourceType = vModel.meSourceType;
			msSource = vModel.msSource;
			mbIsDynamic = vModel.mbIsDynamic;
		}
		/// <summary>
		/// Folders are located by their own directory and collections by the directory that holds
		/// the collection file; the placeholder is always NotFound.
		/// </summary>
		internal cFile.nLocation Location(cInstallInfo vInstallInfo)
		{
			switch (meSourceType)
			{
				case nType.Folder:
					return vInstallInfo.LocationOfDiry(msSource, cFile.nFolder.Media, null, false);
				case nType.MediaColl:
					return vInstallInfo.LocationOfDiry(gIO.DiryOf(msSource), cFile.nFolder.Media, null, false);
				case nType.NewSource:
					return cFile.nLocation.NotFound;
				default:
					gM.UnexpectedCase("");
					return cFile.nLocation.NotFound;
			}
		}
		internal bool IsEqualTo(cMediaTypeSource vSource, bool vbCompareIfDynamic)
		{
			bool lbHelp;
			// Both values must match; the source strings are compared with ordinal, case-sensitive
			// string equality.
			lbHelp = meSourceType == vSource.meSourceType && msSource == vSource.msSource;
			if(vbCompareIfDynamic)
			{
				return lbHelp && mbIsDynamic == vSource.mbIsDynamic;
			}
			return lbHelp;
		}
		/// <summary>
		/// Worked out on every call through the parent's IndexOf, never stored; the placeholder
		/// yields -1 without asking the parent.
		/// </summary>
		internal int IndexInParentSources
		{
			get
			{
				if(meSourceType == nType.NewSource)
				{
					return -1;
				}
				return mParentSources.IndexOf(this);
			}
		}
		internal bool IsDestForNew
		{
			get
			{
				return mParentSources.DestForNewFiles == this;
			}
			set
			{
				mParentSources.DestForNewFiles = this;
			}
		}
		internal bool CanMoveUp
		{
			get
			{
				if(meSourceType == nType.NewSource)
				{
					return false;
				}
				return IndexInParentSources > 0;
			}
		}
		/// <summary>
		/// With three entries, index 2 gives 2 + 1 &lt; 3, which is false, so the last entry cannot
		/// move down.
		/// </summary>
		internal bool CanMoveDown
		{
			get
			{
				if(meSourceType == nType.NewSource)
				{
					return false;
				}
				return IndexInParentSources + 1 < mParentSources.Count;
			}
		}
		/// <summary>
		/// Removes by the current index. CmdDelete_Click keeps the placeholder, whose index is -1,
		/// from reaching this.
		/// </summary>
		internal void Remove()
		{
			mParentSources.RemoveSource(IndexInParentSources);
		}
		/// <summary>
		/// Builds, for example, "&lt;type name&gt;: Standard-&lt;Folder label&gt;   &lt;path&gt;",
		/// where the label and path are separated by three spaces. Each flag adds or drops a part,
		/// and the placeholder gets a fixed text in place of a path.
		/// </summary>
		internal string Caption(bool vbIncludeMedType, bool vbIncludeSourceType, bool vbMarkDestForNew, bool vbDisplayBaseDiryAsAsterisk, cUI vUI)
		{
			string lsResult = "";
			
			if(vbIncludeMedType)
			{
				lsResult += gM.mMedType[(int)mParentSources.MedType].Name(vUI) + ": ";
			}
			if(vbMarkDestForNew && IsDestForNew)
			{
				lsResult += vUI.Res(4958, "Standard-");
			}
			
			string lsSource = msSource;
			if(vbDisplayBaseDiryAsAsterisk)
			{
				string lsBaseData = "";
				if(mParentSources.ParentSources != null)
				{
					lsBaseData = mParentSources.ParentSources.BaseDiry;
				}
				switch (meSourceType)
				{
					case nType.Folder:
						// Example: folder "C:\Base\Sub\" with base directory "C:\Base\" becomes
						// PthCombine("*", "Sub\"), which shortens paths under the base directory.
						if(gV.StrHasContent(lsSource) && gV.StrHasContent(lsBaseData) && gV.StrBeginsWithT(lsSource, lsBaseData))
						{
		 					lsSource = gIO.PthCombine("*", lsSource.Substring(lsBaseData.Length));
						}
						break;
					case nType.MediaColl:
						// For collections the directory is replaced by the prefix of its install
						// location, and only the file name is kept.
						lsSource = cFile.Prefix(gM.mInstallInfo.LocationOfDiry(gIO.DiryOf(msSource), cFile.nFolder.Media, null, false)) + gIO.FileOf(lsSource);
						break;
				}
			}
			if(vbIncludeSourceType)
			{
				switch (meSourceType)
				{
					case nType.Folder:
		 				lsResult += vUI.Res(4959, "Ordner") + "   " + lsSource;
		 				break;
					case nType.MediaColl:
		 				lsResult += vUI.Res(4960, "Sammlung") + "   " + lsSource;
		 				break;
					case nType.NewSource:
		 				lsResult += vUI.Res(4961, "(keine Sammlung / kein Ordner eingestellt)");
		 				break;
				}
			}
			return lsResult;
		}
		/// <summary>
		/// Folders count as user-generated. For a collection, its V6 info is rebuilt from its
		/// directory and its file name without the suffix, and that info's source kind decides the
		/// result. The placeholder reaches the unexpected-case branch and yields false.
		/// </summary>
		internal bool IsUserGenerated
		{
			get
			{
				switch (meSourceType)
				{
					
					case nType.Folder:
		 				return true;
					case nType.MediaColl:
		 				cFile.nLocation leLocation = gM.mInstallInfo.LocationOfDiry(gIO.DiryOf(msSource), cFile.nFolder.Media, null, false);
						cMediaCollInfo lMediaCollInfo = new cMediaCollInfo(gM.nVersion.V6, gIO.DiryOf(msSource), gIO.NoExtension(gIO.FileOf(msSource), gM.msSUFFIX_MI(gM.nVersion.V6)), leLocation);
		 				return lMediaCollInfo.meSource == cMediaCollInfo.nSource.User;
					default:
		 				gM.UnexpectedCase("");
						return false;
					
				}
			}
		}
	}
	
	/// <summary>
	/// One list row: pairs an entry with the UI used to render its caption.
	/// </summary>
	public class cMediaTypeSourceItem
	{ //uc
		private cUI mUI;
		private cMediaTypeSource mMediaTypeSource;
		internal cMediaTypeSourceItem(cMediaTypeSource vMediaTypeSource, cUI vUI)
		{
			mMediaTypeSource = vMediaTypeSource;
			mUI = vUI;
		}
		/// <summary>
		/// Built from the source on each call, so an edited source shows when its row is redrawn.
		/// </summary>
		public override string ToString()
		{
			return mMediaTypeSource.Caption(true, true, true, true, mUI);
		}
		/// <summary>
		/// Used by SelectedSource to go from a row back to its entry, and by its setter to find a
		/// row by reference.
		/// </summary>
		internal cMediaTypeSource MediaTypeSource
		{
			get
			{
				return mMediaTypeSource;
			}
		}
	}
}
