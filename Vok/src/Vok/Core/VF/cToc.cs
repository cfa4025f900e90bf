/*
 * Builds and drives a table of contents held as one flat list of cTocItem in preorder, where each
 * item's mjLevel gives its depth and the deeper items that follow it are its descendants. In
 * chapter mode, Create filters the selected vocabulary entries by value, age and unit count, and
 * files each entry into sorted extracts keyed by up to four field IDs. It then turns each extract
 * into a chain of chapter items and computes statistics, open and visible presets and selection
 * states. In directory mode, Create lists the folders and the files of the current folder. The
 * other members toggle, select, count and look up items on that list, and IsMade compares the
 * instance version with a static counter that InvalidateAll raises per type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Vok.Core.Settings;
using Vok.Core.User;

namespace Vok.Core.VF
{
	public class cToc
	{
		/// <summary>
		/// Grouping fields in nesting order, position 0 being the top chapter level; Create adds at
		/// most miFIELD_COUNT_MAX of them, and each extract stores one ID per position.
		/// </summary>
		internal List<cTocField> mFields = new List<cTocField>();
		/// <summary>
		/// Separator inside a computed chapter name: CreateEnterExtract splits a name at each
		/// occurrence into one tree level per part, so "A\B" yields two nested items.
		/// </summary>
		internal const string msCHAP_DIR_SEP = "\\";
		internal const string msVF_TARGET_GROUP_SEP = "#";
		
		/// <summary>
		/// Group size used for wiki export when no field qualifies, so the entries are still split
		/// into numbered groups of 20.
		/// </summary>
		private const int miWIKI_EXPORT_DEFAULT_GROUP_SIZE = 20;

		/// <summary>
		/// Preorder tree: an item's descendants are the consecutive following items with a greater
		/// mjLevel, and the first later item at the same or a lower level ends the subtree. Most
		/// walks in this class rely on that layout.
		/// </summary>
		protected internal List<cTocItem> mItems = new List<cTocItem>();
		/// <summary>
		/// Buckets filled during Create and kept sorted by their field-ID arrays, so
		/// CreateFindExtract can binary-search them; a missing bucket is inserted at its sorted
		/// position.
		/// </summary>
		private List<cTocExtract> mExtracts = new List<cTocExtract>();

		internal const int miFIELD_COUNT_MAX = 4;
		/// <summary>
		/// Upper limits that also serve as "no limit" bounds: ages and unit counts are clamped to
		/// their maxima, and an age range ending at miAGE_MAX also admits never-learned entries.
		/// </summary>
		public const int miAGE_MAX = 9999;
		public const int miVALUE_MAX = 100;
		public const int miUNIT_COUNT_MAX= 999;
		/// <summary>
		/// Maximum number of nested levels one extract may produce; further name parts are dropped,
		/// and arLastLevels in Create is sized to this value.
		/// </summary>
		private const int miDEPTH_MAX = 32;

		/// <summary>
		/// One text per statistics column, indexed by the nStatsCol values 0 to 5 and filled by
		/// CreateColumnTexts.
		/// </summary>
		protected internal string[] msColumnHeader = new string[miN_STATS_COL];
		protected string[] msColumnToolTip = new string[miN_STATS_COL];
		protected internal const int miN_STATS_COL = 6;

		protected Vok.Core.UI.cToolTips mToolTips = new Vok.Core.UI.cToolTips();
		/// <summary>
		/// Chapters or Dir; it decides which Create applies, how ItemFunction classifies items and
		/// which static version counter IsMade reads.
		/// </summary>
		protected nType meType;
		/// <summary>
		/// Entries the chapter tree is built from, in sorted order; Apply walks it to rebuild a
		/// selection in this same order.
		/// </summary>
		private cSelection mSelection = new cSelection();
		/// <summary>
		/// Text of the three filter ranges; NeedsRefreshCount compares it with the last stored
		/// value to detect a changed filter.
		/// </summary>
		private string msFilter;
		/// <summary>
		/// Raised by ToggleBookmark; NeedsRefreshCount compares it with the value stored at the
		/// last count.
		/// </summary>
		private int miBookmarksChangedCount;
		private string msLastCountTocSel;
		private string msLastCountFilter;
		private int miLastCountBookmarksChangedCount;
		/// <summary>
		/// Reference time for entry ages: Create computes the day differences against this moment.
		/// </summary>
		protected DateTime mtCreationDate;

		protected string msSelFolder;
		protected string msSelFile;
		/// <summary>
		/// Set by DirTocItem when the row that is hit belongs to a folder.
		/// </summary>
		protected string msFolderJustClicked;


		/// <summary>
		/// Hit-test rectangles of the drawn rows; each one remembers its item index and, for entry
		/// rows, the entry and its VocID.
		/// </summary>
		protected List<cIcon> mIcons = new List<cIcon>();
		/// <summary>
		/// A row rectangle and its small variant, tied to one item; an entry index of -1, the
		/// default, marks a chapter or file row rather than a vocabulary entry, so IsEntry is
		/// false.
		/// </summary>
		protected class cIcon
		{
			public Rectangle mrecIcon;
			public Rectangle mrecIconSmall;
			public int mjTocItemOfIcon;
			private int mjEntry;
			private int miVocID;
			public bool IsEntry { get { return mjEntry >= 0; } }
			public int Entry { get { return mjEntry; } }
			internal int VocID { get { return miVocID; } }

			public cIcon(Rectangle vrecIcon, Rectangle vrecIconSmall, int vjTocItemOfIcon, int vjEntry = -1, int viVocID = -1)
			{
				mrecIcon = vrecIcon;
				mrecIconSmall = vrecIconSmall;
				mjTocItemOfIcon = vjTocItemOfIcon;
				mjEntry = vjEntry;
				miVocID = viVocID;
			}
		} // class cIcon

		/// <summary>
		/// Index passed to the previous ItemClicked call, the anchor for shift-click ranges; -1
		/// until the first click.
		/// </summary>
		protected int mjLastSelect = -1;
		protected string msAdditionalHeaderText;

		/// <summary>
		/// Bit buffer reused by Apply; it is reallocated only when the highest VocID in mSelection
		/// changes.
		/// </summary>
		private BitArray mbitUsedOfVocID;
		/// <summary>
		/// Result of the last Apply; SelectedVEntryCount returns it only while IsMade holds.
		/// </summary>
		private int miSelVEntryCount;

		// to invalidate, just changes the version id to -1, in the property that forces fresh creation
		private static int miVersionCountChapters = 0;
		/// <summary>
		/// Per-type counters: InvalidateAll raises one of them and IsMade compares it with
		/// miVersion, so every instance of that type becomes stale at once.
		/// </summary>
		private static int miVersionCountFiles = 0;
		/// <summary>
		/// Counter value captured when IsMade was last set true; -1 after Clear, which is below any
		/// counter value.
		/// </summary>
		int miVersion = 0;

		/// <summary>
		/// Parameterless constructor kept private, so every instance is created with a type.
		/// </summary>
		private cToc()
		{
		}

		internal cToc(nType veType)
		{
			meType = veType;
		}

		/// <summary>
		/// Chapter tree over the full ranges of value, age and unit count; when vSelection is null,
		/// the private Create falls back to GetFromVF with vRestriction.
		/// </summary>
		internal void Create(cSession vSession, cSelection vSelection, bool vbShowID, cVF vVF, cAct vAct, cHashItems<cTrainResult> vTrainResults, cWinOptFilterOpt	vOpt, nGroupByTut veGroupByTut, bool vbGroupByChapters, nPreSelect vePreSelect, string vsAdditionalHeaderText = "", bool vbForWikiExport = false, cSelection.cRestriction vRestriction = null)
		{
			Create(vSession, 0, miVALUE_MAX, 0, miAGE_MAX, 0, miUNIT_COUNT_MAX, false, vSelection, vbShowID, vVF, vAct, vTrainResults, vOpt, veGroupByTut, vbGroupByChapters, vePreSelect, vsAdditionalHeaderText, vbForWikiExport, vRestriction);
		}

		/// <summary>
		/// Range-filtered chapter tree without a given selection: vbOnlyFilter1 picks
		/// GetFromFilter, otherwise all entries come from GetFromVF.
		/// </summary>
		internal void Create(cSession vSession, int viValMin, int viValMax, int viAgeMin, int viAgeMax, int viUnitCountMin, int viUnitCountMax, bool vbOnlyFilter1, bool vbShowID, cVF vVF, cAct vAct, cHashItems<cTrainResult> vTrainResults, cWinOptFilterOpt	vOpt, nGroupByTut veGroupByTut, bool vbGroupByChapters, nPreSelect vePreSelect, string vsAdditionalHeaderText = "", bool vbForWikiExport = false, cSelection.cRestriction vRestriction = null)
		{
			Create(vSession, viValMin, viValMax, viAgeMin, viAgeMax, viUnitCountMin, viUnitCountMax, vbOnlyFilter1, null, vbShowID, vVF, vAct, vTrainResults, vOpt, veGroupByTut, vbGroupByChapters, vePreSelect, vsAdditionalHeaderText, vbForWikiExport, vRestriction);
		}

		private void Create(cSession vSession, int viValMin, int viValMax, int viAgeMin, int viAgeMax, int viUnitCountMin, int viUnitCountMax, bool vbOnlyFilter1, cSelection vSelection, bool vbShowID, cVF vVF, cAct vAct, cHashItems<cTrainResult> vTrainResults, cWinOptFilterOpt	vOpt, nGroupByTut veGroupByTut, bool vbGroupByChapters, nPreSelect vePreSelect, string vsAdditionalHeaderText = "", bool vbForWikiExport = false, cSelection.cRestriction vRestriction = null)
		{
			// Only chapter-mode instances can run this; for a Dir instance the assertion fails and
			// nothing is changed.
			if (!gM.AssertTrue(meType == nType.Chapters))  {	return;	}
			// UI only
			// selected: 
			// - vbOnlyFilter1 - shorten the learnable Voc through 1 box only 
			// - vSelection != null - the selection is given already
			// - neither of these - select all learnable

			msAdditionalHeaderText = vsAdditionalHeaderText;
			// Any exception ends with an error message and an empty item list, so callers see no
			// chapters rather than a partial tree.
			try
			{
				Clear();
				CreateColumnTexts(vOpt, vSession.mUI);
				StringBuilder sbFilter = new StringBuilder();
				// Filter key made of three min-max pairs, each joined by '-' and ended by ';', in
				// the order value, age, unit count.
				sbFilter.Append(gV.DataStr(viValMin)).Append('-').Append(gV.DataStr(viValMax)).Append(';');
				sbFilter.Append(gV.DataStr(viAgeMin)).Append('-').Append(gV.DataStr(viAgeMax)).Append(';');
				sbFilter.Append(gV.DataStr(viUnitCountMin)).Append('-').Append(gV.DataStr(viUnitCountMax)).Append(';');
				msFilter = sbFilter.ToString();

				// Names of the fields already added; it prevents adding the same table, or the
				// group field, twice.
				List<string> sbMergedTableNamesInMergedFields = new List<string>();

				// 4 levels of top chapters are the limit
				mFields.Clear();
				// The optional tutorial field is always added first, so the tutorial status
				// becomes the top chapter level.
				switch (veGroupByTut)
				{
					case nGroupByTut.SupplyAndBox:
						{
							// additional auto chapter according to Tut-Box
							mFields.Add(new cTocField(cTocField.nType.TutSupplyAndBox, 0));
							break;
						}
					case nGroupByTut.InOrOut:
						{
							// additional auto chapter according to Tut-Box
							mFields.Add(new cTocField(cTocField.nType.TutInOrOut, 0));
							break;
						}
					case nGroupByTut.None:
					{
							break;
						}
					default:
						gM.UnexpectedCase("");
						break;
				}

				if (vbGroupByChapters)
				{
					// Category tables are taken in the option's order while fewer than four fields
					// exist; a table absent from this file is skipped, and for wiki export only
					// categories reporting single numeric unique scopes qualify.
					foreach (string tableName in vAct.mOpt.mFieldListsSet.mToc.TableNames)
					{
						if (mFields.Count >= miFIELD_COUNT_MAX) { break; }
						if (vVF.ContainsCat(tableName) && !sbMergedTableNamesInMergedFields.Contains(tableName))
						{
							if(!vbForWikiExport || vVF.Cat(tableName).HasOnlySingleNumericAndUniqueScopes)
							{
								cTocField newField  = new cTocField(vVF.Cat(tableName));
								mFields.Add(newField);
								sbMergedTableNamesInMergedFields.Add(newField.msName);
							}
						}
					}

					// The group field splits entries into numbered groups of GroupSize and comes
					// after the category fields, if a slot is still free.
					if (vAct.mOpt.mFieldListsSet.mToc.HasGroup && mFields.Count < miFIELD_COUNT_MAX && !sbMergedTableNamesInMergedFields.Contains("*Group*"))
					{
						cTocField gruppen = new cTocField(cTocField.nType.Group, vAct.mOpt.mFieldListsSet.mToc.GroupSize);
						mFields.Add(gruppen);
						sbMergedTableNamesInMergedFields.Add("*Group*");
					}

				}

				// Wiki export needs at least one field, so an empty field list gets a group field
				// of 20.
				if(vbForWikiExport && mFields.Count == 0)
				{
					mFields.Add(new cTocField(cTocField.nType.Group, miWIKI_EXPORT_DEFAULT_GROUP_SIZE));
				}

				// The inner loop stops on reaching field1 itself, so each field is compared only
				// with the fields before it; a repeated non-empty name aborts with an empty tree.
				bool bFieldDoublettenFound = false;
				foreach (cTocField field1 in mFields)
				{
					foreach (cTocField field2 in mFields)
					{
						if (field1 == field2) { break; }
						if(gV.StrHasContent(field1.msName) && field1.msName == field2.msName)	
						{
							bFieldDoublettenFound = true ;
							break;
						}
					}
				}
				if (bFieldDoublettenFound) 
				{
					mItems.Clear();
					return;
				}

				if (vSelection != null)
				{
					mSelection.CopyFrom(vSelection);
				}
				else if (vbOnlyFilter1)
				{
					mSelection.GetFromFilter(vVF, vAct);
				}
				else
				{
					mSelection.GetFromVF(vVF, vRestriction);
				}


				// Sorting here fixes the order in which entries reach CreateAddEntry and thus
				// their order inside each extract.
				cVF.nFilterSort eFilterSort = vVF.meFilterSort;
				switch (eFilterSort)
				{
					case cVF.nFilterSort.ByPseudoRandom:
					{
							mSelection.SortByRandom(vbPseudo: true);
							break;
						}
					case cVF.nFilterSort.ByUserOrder:
						{
							mSelection.SortByUserOrder(vAct, false);
							break;
						}
					case cVF.nFilterSort.ByBaseSort:
						{
							mSelection.SortByBaseSort(false);
							break;
						}
					default:
						gM.UnexpectedCase("");
						break;
				}

				mtCreationDate = DateTime.Now;
				int dateal = gV.IntOfDtm(mtCreationDate);
				mExtracts.Clear();
				// Each entry's training result is found by hash and its tutorial box by VocID;
				// without a tutorial result list the box is TutBoxDefault. Entries failing any
				// range are left out of the tree.
				foreach (cSelection.cItem entry in mSelection.mItems)
				{
					cTutResult tutResult = null;
					cTrainResult trainResult = vTrainResults.ItemOfHashOrEmptyItem(entry.mlHash); 
					if(vAct.mTutResults != null) {   tutResult = vAct.mTutResults.ItemOfVocIDOrEmptyItem(entry.miVocID);   } 

					bool bFilterPassed = true;
					if (trainResult.Value < viValMin || trainResult.Value > viValMax) 
					{ 
						bFilterPassed = false;
					}

					int SysAge = 0;
					// A LastLearned of zero means never learned: the age counts as 0, and the
					// entry passes only when the age maximum is miAGE_MAX. Otherwise the age is
					// the whole days between the dates, clamped to 0..9999. Example: learned 15
					// days before creation, it fails the range 0-10 and passes 0-9999.
					if (gV.SngOfDtm(trainResult.LastLearned) == 0f)
					{
						SysAge = 0;
						if (viAgeMax != miAGE_MAX)	{ bFilterPassed = false;	}
					}
					else
					{
						SysAge = gV.MinMaxInt(dateal - gV.IntOfDtm(trainResult.LastLearned.Date), 0, miAGE_MAX);
						if (SysAge < viAgeMin || (SysAge > viAgeMax && viAgeMax != miAGE_MAX)) { bFilterPassed = false; }
					}


					// Clamped to 0..999 before the comparison, so a unit count above 999 still
					// passes a range ending at 999.
					int CalcUnitCount = gV.MinMaxInt(trainResult.UnitCount, 0, miUNIT_COUNT_MAX);
					if (CalcUnitCount < viUnitCountMin || CalcUnitCount > viUnitCountMax) { bFilterPassed = false; }

					int CalcEntryTutBox = tutResult == null ? cTutResult.TutBoxDefault : tutResult.TutBox; 

					if (bFilterPassed)
					{
						CreateAddEntry(entry.miVocID, trainResult.Value, SysAge, CalcUnitCount, CalcEntryTutBox, vVF);
					}
				}

				// When the file lacks this category, group chapters get the section wording
				// instead of the unit wording in CreateCalcChapNameOfField.
				bool bprdLREdeprecated = !vVF.ContainsCat(cTocGroup.GroupPre1Table(vSession.mUI));
				// Receives one level character per created item; CreatePreSelect compares it with
				// the stored structure.
				StringBuilder sbChapLevel = new StringBuilder();

				// Last path written, level by level; starting with empty names and field 0 keeps
				// the first extract from sharing a prefix.
				cLevel[] arLastLevels = new cLevel[miDEPTH_MAX];
				for (int j = 0; j < miDEPTH_MAX; j++)
				{
					arLastLevels[j] = new cLevel("", 0, cTocField.nType.Cat);
				}

				// Extracts come out in sorted key order. An extract without entries is the counter
				// of a group field under one parent; its group slot holds 0 while real extracts
				// hold 1 or more, so it sorts first and sets miGroupMax = ceil(count / size)
				// before those groups are named. Example: 45 entries with size 20 give (45 + 19) /
				// 20 = 3.
				foreach (cTocExtract extr in mExtracts)
				{
					if (extr.mEntries.Count > 0)
					{
						CreateEnterExtract(vSession.mUI, extr, sbChapLevel, arLastLevels, bprdLREdeprecated, vbShowID);
					}
					else
					{
						foreach (cTocField fld in mFields)
						{
							if (fld.IsGroup)
							{
								fld.miGroupMax = gV.DivFloor(extr.miSumEntry + fld.miGroupSize - 1, fld.miGroupSize);
							}
						}
					}
				}

				// Nothing passed the filters: the tree stays empty and the remaining steps are
				// skipped.
				if (mItems.Count == 0) { return; }

				// Leaf flags must exist before the statistics, since only non-leaf items are
				// summed here; leaves keep the sums copied from their extract.
				CalcEndOfTree();

				// When every field allows it, a parent's statistics are the sums of its items;
				// otherwise each VocID in the subtree is counted once, tracked by the bit array.
				bool bSimplyAddStats = CanSimplyAddStats;
				BitArray bbitUsed = bSimplyAddStats ? null : new BitArray(vVF.MaxVocID + 1);
				for (int jitemParent = 0; jitemParent < mItems.Count; jitemParent++)
				{
					// UI only
					cTocItem itemParent = mItems[jitemParent];
					if (!itemParent.mbEndOfTree)
					{
						CreateItemStats(itemParent, jitemParent, vTrainResults, dateal, bSimplyAddStats, bbitUsed);
					}
				}

				foreach (cTocItem item in mItems)
				{
					item.ClearWidth();
				}

				// The preset sets the open, visible and selected flags; CalcSelectionType then
				// derives each item's selection type from them.
				CreatePreSelect(vVF, vAct, vePreSelect, sbChapLevel);

				CalcSelectionType();

				// When gV.Confirm(false) is true, items that hold entries yet are not leaves, so
				// have both entries and sub-chapters, are listed with their ancestor path joined
				// by "\" and copied to the clipboard with a notice.
				if (gV.Confirm(false))
				{
					StringBuilder sbAusgabe = new StringBuilder();
					for (int jitem = 0; jitem < mItems.Count; jitem++)
					{
						cTocItem Item = mItems[jitem];
						if (Item.HasEntries && !Item.mbEndOfTree)
						{
							string sEintrag = Item.msName;
							int ilev = Item.mjLevel;
							// Walking back from the item, each earlier item with a lower level
							// than the last one found is the next ancestor, so the name grows from
							// the leaf up to the root.
							for (int jahn = jitem; jahn >= 0; jahn--)
							{
								cTocItem DerChefvonHier = mItems[jahn];
								if (DerChefvonHier.mjLevel < ilev)
								{
									sEintrag = DerChefvonHier.msName + "\\" + sEintrag;
									ilev = DerChefvonHier.mjLevel;
								}
							}
							sbAusgabe.Append(sEintrag);
							sbAusgabe.Append("\r\n");
						}
					}
					if (sbAusgabe.Length > 0)
					{
						gM.OS.ClipboardClear();
						gM.OS.ClipboardSetText(sbAusgabe.ToString());
						vSession.mUI.MsgBoxWithProgramTitle(
							cUI.NoRes("Achtung: Dieses Kapitelverzeichnis enthält Einträge, die"
							+ " sowohl Vokabeln als auch Untereinträge beinhalten (siehe Zwischenablage)!")
							, cOS.MessageBoxButtons.OK,
							cOS.MessageBoxIcon.None,
							cOS.MessageBoxDefaultButton.Button1);
					}
				}
			}
			catch (Exception exc)
			{
				gM.ErrorMsgDev(exc, "", "");
				mItems.Clear();
				return;
			}
		} // Create

		/// <summary>
		/// Recomputes the statistics of one non-leaf item from its subtree, starting with the item
		/// itself and stopping at the first later item whose level is not greater. The simple path
		/// adds the items' sums. The other path reads each entry's training result and counts each
		/// VocID once, computing ages the same way as Create's filter.
		/// </summary>
		private void CreateItemStats(cTocItem vIItem, int vjIItem, cHashItems<cTrainResult> vTrainResults, int viCreationDate, bool vbSimplyAddStats, BitArray vbitUsed)
		{
			vIItem.ClearStat();
			int ichild;
			if (vbSimplyAddStats)
			{
				ichild = vjIItem;
				do
				{
					cTocItem childItem = mItems[ichild];
					if (childItem.HasEntries)
					{
						vIItem.AddStat(childItem);
					}
					ichild++;
				} while (ichild < mItems.Count && mItems[ichild].mjLevel > mItems[vjIItem].mjLevel);
			}
			else
			{
				// Reset on every call, since the same bit array serves all parents.
				vbitUsed.SetAll(false);
				ichild = vjIItem;

				do
				{
					// chapter group
					cTocItem childItem = mItems[ichild];
					if (!childItem.HasEntries)
					{
						ichild++;
					}
					else
					{
						foreach (cTocItem.cEntry entr in childItem.mEntries)
						{
							int SelVocID = entr.miVocID;
							long hashcode = entr.mlHash;
							// check whether entry shall be used
							if (!vbitUsed[SelVocID])
							{
								// prepare
								cTrainResult trainResult = vTrainResults.ItemOfHashOrEmptyItem(hashcode);
								int EntryValue = trainResult.Value;

								int EntryAge;
								if (gV.SngOfDtm(trainResult.LastLearned) == 0f)
								{
									EntryAge = 0;
								}
								else
								{
									EntryAge = gV.MinMaxInt(viCreationDate - gV.IntOfDtm(trainResult.LastLearned.Date), 0, miAGE_MAX);
								}
								int EntryUnitCount = gV.MinMaxInt(trainResult.UnitCount, 0, miUNIT_COUNT_MAX);

								// statistics for chapters
								vIItem.AddStat(EntryValue, EntryAge, EntryUnitCount);

								vbitUsed[SelVocID] = true;
							}
						}
						ichild++;
					}
				} while (ichild < mItems.Count && mItems[ichild].mjLevel > mItems[vjIItem].mjLevel);
			} // end of manual adding of stats
		} // CreateItemStats

		/// <summary>
		/// Sets mbOpen, mbVisible and the entry selection of every item according to the preset;
		/// the CurTutSelection branch also reads selection types, so it runs CalcSelectionType
		/// itself.
		/// </summary>
		private void CreatePreSelect(cVF vVF, cAct vAct, nPreSelect vePreSelect, StringBuilder sbChapLevel)
		{
			// UI only
			switch (vePreSelect)
			{
				case nPreSelect.NoneOpenNoneSelected:
					{
						foreach (cTocItem Item in mItems)
						{
							// noting open
							Item.mbOpen = false;
							// nothing selected
							Item.SelectAll(false);
							// only top level visible
							Item.mbVisible = (Item.mjLevel == 0);
						}
						break;
					}
				case nPreSelect.AllOpenNoneSelected:
					{
						foreach (cTocItem Item in mItems)
						{
							// everything open
							Item.mbOpen = true;
							// nothing selected
							Item.SelectAll(false);
							// everything visible
							Item.mbVisible = true;
						}
						break;
					}
				case nPreSelect.CurTutSelection:
					{
						// Any item whose tutorial state is undecided (UseDefault) forces the full
						// comparison below.
						bool lbSelectionOnlyByResult = false;
						// select all, which are in the tutorial
						foreach (cTocItem Item in mItems)
						{
							gV.nTriState erOwnTri = Item.VocsAreSelectedInTut(vAct);
							if (erOwnTri == gV.nTriState.UseDefault)
							{
								lbSelectionOnlyByResult = true;
							}
							else
							{
								Item.SelectAll(erOwnTri == gV.nTriState.True);
							}
						}

						// Marks the VocIDs selected so far and compares them with the tutorial: an
						// entry should be selected when a tutorial result exists that is not new
						// or out. A single mismatch makes the loop below clear all selection and
						// show only the top level.
						if (lbSelectionOnlyByResult)
						{
							// enforce check with results
							BitArray lbitEnterIDSelect = new BitArray(vVF.MaxVocID + 1);

							foreach (cTocItem Item in mItems)
							{
								foreach (cTocItem.cEntry entr in Item.mEntries)
								{
									if (entr.mbSelected)
									{
										lbitEnterIDSelect[entr.miVocID] = true;
									}
								}
							}

							lbSelectionOnlyByResult = false;
							foreach (cVoc voc in vVF.Vocs)
							{
								cTutResult tutResult = null;
								if (vAct.mTutResults != null) { tutResult = vAct.mTutResults.ItemOfVocID(voc.ID, false); } 

								bool lbShallBeSelected = !(tutResult == null || tutResult.IsNewOrOut);
								bool lbIsSelected = lbitEnterIDSelect[voc.ID];
								if (lbShallBeSelected != lbIsSelected)
								{
									lbSelectionOnlyByResult = true;
									break;
								}

							}
						}
						// Selection types must be current here, because the opening below depends
						// on Part.
						CalcSelectionType();

						// ljChapMax is the deepest visible level at the current point of the
						// preorder walk: an open item raises it to its level + 1, a closed one
						// lowers it to its own level. Example: an open level-0 item gives 1, so
						// its level-1 children show; a closed level-1 child keeps 1, so its
						// level-2 items are hidden; a later closed level-0 item drops it to 0.
						int ljChapMax = 0;
						foreach (cTocItem Item in mItems)
						{
							if (lbSelectionOnlyByResult)
							{
								// select nothing
								Item.SelectAll(false);
								// everything closed
								Item.mbOpen = false;
								// only top level visible
								Item.mbVisible = Item.mjLevel == 0;
							}
							else
							{
								// according to selection
								bool lbOpen = Item.meSelectionType == cTocItem.nSelectionType.Part;
								Item.mbOpen = lbOpen;
								ljChapMax = Math.Min(ljChapMax, Item.mjLevel + 1);
								if (lbOpen)
								{
									ljChapMax = Math.Max(ljChapMax, Item.mjLevel + 1);
								}
								else
								{
									ljChapMax = Math.Min(ljChapMax, Item.mjLevel);
								}
								Item.mbVisible = (Item.mjLevel <= ljChapMax);
							}
						}
						break;
					}
				case nPreSelect.LastOpenNoneSelected:
				case nPreSelect.LastOpenLastSelected:
					{
						// show known open/close state, when it was the same chapter structure
						if (vAct.mOpt.msChapLevel == sbChapLevel.ToString() 
							&& vAct.mOpt.msChapOpen.Length >= sbChapLevel.Length 
							&& vAct.mOpt.msChapSelect.Length >= sbChapLevel.Length 
							&& vAct.mOpt.msChapVisib.Length >= sbChapLevel.Length)
						{
							int i;
							for (i = 0; i < mItems.Count; i++)
							{
								cTocItem Item = mItems[i];
								Item.mbOpen = vAct.mOpt.msChapOpen[i] == '1';
								if (vePreSelect == nPreSelect.LastOpenLastSelected)
								{
									Item.SelectAll(vAct.mOpt.msChapSelect[i] == '1');
								}
								Item.mbVisible = vAct.mOpt.msChapVisib[i] == '1' || Item.mjLevel == 0;
							}
						}
						else
						{
							// if not equal chapter structure: show only level 0; nothing selected
							StringBuilder lsbChap1 = new StringBuilder(mItems.Count);
							foreach (cTocItem Item in mItems)
							{
								Item.mbOpen = false;
								Item.SelectAll(false);
								if ((Item.mjLevel == 0))
								{
									Item.mbVisible = true;
									lsbChap1.Append('1');
								}
								else
								{
									Item.mbVisible = false;
									lsbChap1.Append('0');
								}
							}
							vAct.mOpt.SetChap(new string('0', mItems.Count)
								, new string('0', mItems.Count)
								, lsbChap1.ToString()
								, sbChapLevel.ToString());
						}
						break;
					}

				default:
					gM.UnexpectedCase("");
					break;
			} // switch vePreSelect
		} // CreatePresselect

		/// <summary>
		/// An item is a leaf when the next item is not deeper, and the last item is always a leaf.
		/// Example: levels 0, 1, 1, 0 give false, true, true, true.
		/// </summary>
		private void CalcEndOfTree()
		{
			// UI only
			// end of tree marking currently done through one bool per chapter
			if (mItems.Count == 0) { return; }

			for (int jmTocItem = 0; jmTocItem < mItems.Count - 1; jmTocItem++)
			{
				cTocItem currentItem = mItems[jmTocItem];
				currentItem.mbEndOfTree = currentItem.mjLevel >= mItems[jmTocItem + 1].mjLevel;
			}
			mItems[mItems.Count - 1].mbEndOfTree = true;
		} // CalcEndOftree

		/// <summary>
		/// Fills the headers and tooltips from resources; with mbValFromLearned the unit-count and
		/// value tooltips describe averages over trained entries only, otherwise averages over all
		/// entries of the chapter.
		/// </summary>
		private void CreateColumnTexts(cWinOptFilterOpt vOpt, cUI vUI)
		{
			msColumnHeader[(int)nStatsCol.VocCount] = vUI.Res(4256, "Anzahl");
			msColumnHeader[(int)nStatsCol.LearnedCount] = vUI.Res(4257, "Trainiert");
			msColumnHeader[(int)nStatsCol.LearnedPerc] = vUI.Res(4258, "Trainiert");
			msColumnHeader[(int)nStatsCol.UnitCount] = vUI.Res(4259, "Lektionen{{lessons}}");
			msColumnHeader[(int)nStatsCol.Value] = vUI.Res(4260, "Wertung");
			msColumnHeader[(int)nStatsCol.Age] = vUI.Res(4261, "Alter");

			msColumnToolTip[(int)nStatsCol.VocCount] = vUI.Res(4262, "Anzahl der V+einträge in diesem Kapitel (inkl. aller Unterkapitel)");
			msColumnToolTip[(int)nStatsCol.LearnedCount] = vUI.Res(4263, "Anzahl der V+einträge, die schon ein oder mehrere Male trainiert wurden");
			msColumnToolTip[(int)nStatsCol.LearnedPerc] = vUI.Res(4264, "Anteil der V+einträge, die schon ein oder mehrere Male trainiert wurden");
			if (vOpt.mbValFromLearned)
			{
				msColumnToolTip[(int)nStatsCol.UnitCount] = vUI.Res(4265, "Durchschnittliche Anzahl von Lektionen, in denen die V+einträge trainiert wurden (bezogen auf die mindestens einmal trainierten V+einträge dieses Kapitels)");
				msColumnToolTip[(int)nStatsCol.Value] = vUI.Res(4266, "Durchschnittliche Bewertung aller V+einträge, die mindestens einmal trainiert wurden");
			}
			else
			{
				msColumnToolTip[(int)nStatsCol.UnitCount] = vUI.Res(4267, "Durchschnittliche Anzahl von Lektionen, in denen die V+einträge trainiert wurden (bezogen auf alle V+einträge dieses Kapitels)");
				msColumnToolTip[(int)nStatsCol.Value] = vUI.Res(4268, "Durchschnittliche Bewertung aller V+einträge dieses Kapitels (noch nicht trainierte V+einträge werden mit 0% bewertet)");
			}
			msColumnToolTip[(int)nStatsCol.Age] = vUI.Res(4269, "Durchschnittliche Anzahl der Tage seit dem letzten Lernen dieser V+einträge");
		} // CreateColumnTexts

		/// <summary>
		/// One step of a chapter path: the name part, the 1-based field position it came from (0
		/// for the all-entries level or after clearing) and that field's type. Matches compares
		/// only the field position and the name.
		/// </summary>
		private class cLevel
		{
			internal string msName;
			internal int miField;
			internal cTocField.nType meFieldType;

			internal cLevel(string vsName, int viField, cTocField.nType veFieldType)
			{
				msName = vsName;
				miField = viField;
				meFieldType = veFieldType;
			}
			internal void CopyFrom(cLevel vModel)
			{
				msName = vModel.msName;
				miField = vModel.miField;
				meFieldType = vModel.meFieldType;
			}
			internal bool Matches(cLevel vComp)
			{
				return miField == vComp.miField && msName == vComp.msName;
			}
		} // cLevel

		/// <summary>
		/// Turns one extract into items. It builds the level path from each field's name and keeps
		/// the prefix shared with the previous extract's path. It then appends new items for the
		/// remaining levels, and the deepest of these receives the extract's entries and sums.
		/// </summary>
		private void CreateEnterExtract(cUI vUI, cTocExtract vExtract, StringBuilder vsbChapLevel, cLevel[] vLastLevels, bool vbUseCDGroupPre1, bool vbShowID)
		{
			// create the items
			List<cLevel> Levels = new List<cLevel>();
			string ChapName = null;

		// Without fields every entry lands in one extract, shown as a single level-0 chapter.
		if (mFields.Count == 0)
			{
				ChapName = vUI.Res(4270, "Alle V+einträge");
				Levels.Add(new cLevel(ChapName, 0, cTocField.nType.AllVocs));
			}
			else
			{
				for (int iField = 0; iField < mFields.Count; iField++)
				{
					cTocField fld = mFields[iField];
					int fieldID = vExtract.miFieldID[iField];

					ChapName = CreateCalcChapNameOfField(vUI, vbUseCDGroupPre1, vbShowID, fld, fieldID);

					int iStartIndex = 0;
					int j;
					// Each separator-delimited part becomes a level; an empty part, as from a
					// leading, doubled or trailing separator, gets a placeholder name.
					do
					{
						j = ChapName.IndexOf(msCHAP_DIR_SEP, iStartIndex, StringComparison.Ordinal);
						if (j < 0)
						{
							j = ChapName.Length;
						}
						string sName = ChapName.Substring(iStartIndex, j - iStartIndex);
						if (string.IsNullOrEmpty(sName))
						{
							// chapter without caption gets a placeholder name
							sName = vUI.Res(4278, "(unbenannt)");
						}
						cLevel chapterItem = new cLevel(sName, iField + 1, fld.Type);
						Levels.Add(chapterItem);
						iStartIndex = j + 1;
					} while (j < ChapName.Length);
				}
				if (Levels.Count > miDEPTH_MAX)
				{
					Levels.RemoveRange(miDEPTH_MAX, Levels.Count - miDEPTH_MAX);
				}
			}


			// find common parents in last added item and new item
			int iLevel = 0;
			// Stops one short of the deepest level, so the deepest level always creates a new item
			// even when its name equals the previous one. Example: a previous path A\B\C and a new
			// A\B\D share two levels, so only D is added, at level 2.
			for (; iLevel + 1 < Levels.Count && Levels[iLevel].Matches(vLastLevels[iLevel]); iLevel++)
			{
			}

			do
			{
				// create the non-common parents: only stats, not GUI-Pos, nor selection
				cLevel newLevel = Levels[iLevel];
				vLastLevels[iLevel].CopyFrom(newLevel);
				// Each new item receives the field types of its whole path, root first.
				var emptyFieldsHere = new cTocField.nType[iLevel + 1];
				for (int iS = 0; iS <= iLevel; iS++)
				{
					emptyFieldsHere[iS] = Levels[iS].meFieldType;
				}
				mItems.Add(new cTocItem(newLevel.msName,	iLevel, emptyFieldsHere));

				// One character per item: '0' plus the level, so level 10 becomes ':'; the string
				// thus encodes the tree shape.
				vsbChapLevel.Append((char)(iLevel + (int)'0'));
				iLevel++;
			} while (iLevel < Levels.Count);

			cTocItem addedItem = mItems[mItems.Count - 1];
			addedItem.CopyFrom(vExtract);

			// Clearing the field number of the deeper slots keeps stale names there from matching
			// the next extract.
			for (int iS = iLevel; iS < miDEPTH_MAX; iS++)
			{
				vLastLevels[iS].miField = 0;
			}
		} // CreateEnterExtract

		/// <summary>
		/// Caption for one field ID; group fields may return two parts separated by "\", which adds
		/// an extra range level.
		/// </summary>
		private static string CreateCalcChapNameOfField(cUI vUI, bool vbUseCDGroupPre1, bool vbShowID, cTocField vField, int viFieldID)
		{
			// UI only
			if (vField.IsGroup)
			{
				string hch = "";
				// More than nine groups add a range level of ten: for ID 13 with 25 groups, llim =
				// 10 * floor(12 / 10) + 1 = 11 and ulim = min(20, 25) = 20. The range level is
				// skipped when it would cover a single group, as for ID 21 with 21 groups.
				if (vField.miGroupMax > 9)
				{
					int llim = 10 * gV.DivFloor(viFieldID - 1, 10) + 1;
					int ulim = Math.Min(llim + 9, vField.miGroupMax);
					if (ulim > llim)
					{
						hch = gV.Tx(vbUseCDGroupPre1 
							? vUI.Res(4271, "Abschnitt ~1 bis ~2") 
							: vUI.Res(4272, "Lektion{{unit}} ~1 bis ~2"),
							new string[] { gV.CultStr(llim), gV.CultStr(ulim) }) + "\\";
					}
				}
				hch += gV.Tx(vbUseCDGroupPre1
					? vUI.Res(4273, "Abschnitt ~1") 
					: vUI.Res(4274, "Lektion{{unit}} ~1"),
					new string[] { gV.CultStr(viFieldID) });
				return hch;
			}
			// InOrOut IDs are 0 and 1; any other value reports an unexpected case and returns an
			// empty name, which CreateEnterExtract replaces with a placeholder.
			if (vField.IsGroupByTutInOrOut)
			{
				switch (viFieldID)
				{
					case 0:
						return vUI.Res(8788, "Bisher im Tutorium");
					case 1:
						return vUI.Res(8789, "Noch nicht im Tutorium");
					default:
						gM.UnexpectedCase("");
						return "";
				}
			}
			// Known box constants get fixed names; any other box is shown by its number.
			if (vField.IsGroupByTutSupplyAndBox)
			{
				int itut = viFieldID;
				if (itut == cTutResult.TutBoxSupply)
				{
					return vUI.Res(4275, "Vorrat des Tutorsystems");
				}
				if (itut == cTutResult.TutBoxLearned)
				{
					return vUI.Res(8790, "Gelernt-Fläche des Tutorsystems");
				}
				if (itut == cTutResult.TutBoxOut)
				{
					return vUI.Res(8791, "Nicht fürs Tutorium ausgewählt");
				}
				if (itut == cTutResult.TutBoxNew)
				{
					return vUI.Res(8792, "Neu eingegeben");
				}
				return gV.Tx(vUI.Res(4276, "Fläche ~1 des Tutorsystems"), new string[] { gV.CultStr(itut) });
			} // TutGroupField

			// With vbShowID the field name and the raw ID replace the caption.
			if (vbShowID)
			{
				// D voc ID field
				return vField.msName + " " + gV.CultStr(viFieldID);
			}

			return vField.Caption(viFieldID, vUI);
		} // CreateCalcChapNameOfField

		/// <summary>
		/// Files one entry into an extract for every combination of IDs the fields produce; leaves
		/// without adding anything when the VocID has no vocabulary in the file.
		/// </summary>
		private void CreateAddEntry(int viVocID, int viEntryValue, int viEntryAge, int viEntryUnitCount, int viEntryTutBox, cVF vVF)
		{
			// UI only

			// find Voc account
			cVoc voc = vVF.VocOfID(viVocID);
			if (voc == null) { return; } // it has been deleted
			if (mFields.Count == 0)
			{
				// no fields to orientate - add it to all voc
				cTocExtract Extract = CreateFindExtract();
				Extract.AddStat(viEntryValue, viEntryAge, viEntryUnitCount);
				Extract.AddEntry(viVocID, voc.Hash);
				return;
			} // D special case: add all voc

			// find field for entry
			foreach (cTocField fld in mFields)
			{
				// Each field computes its IDs from the vocabulary and the tutorial box, and
				// restarts its iteration.
				fld.CalcID(voc, viEntryTutBox);
				fld.ResetIID();
			}
			// The loop walks the fields like an odometer: it advances the deepest field through
			// NextIID, backs up to an earlier field when one has no further ID, and ends when the
			// first field runs out. Each time the last field gets a new ID, the entry goes into
			// the extract keyed by all current IDs.
			int jID = 0;
			while (true)
			{
				// find next
				while (jID >= 0 && !mFields[jID].NextIID())
				{
					jID--;
				}
				if (jID < 0) { break; }

				// loop all needed items, not yet chapters
				// the extracts are sorted by import
				if (mFields[jID].IsGroup)
				{
					// create
					cTocExtract xpand = CreateFindExtract(jID + 1 - 1);
					xpand.miSumEntry++;
					mFields[jID].CurID = gV.DivFloor(xpand.miSumEntry - 1, mFields[jID].miGroupSize) + 1;
				}

				if (jID + 1 < mFields.Count)
				{
					// not yet at last possible entry
					jID++;
				}
				else
				{
					// create as item
					cTocExtract extr = CreateFindExtract(jID + 1);

					extr.miSumEntry++;
					extr.miSumLearned += viEntryValue > 0 ? 1 : 0;
					extr.miSumSmiley += viEntryValue;
					extr.miSumAge += viEntryAge;
					extr.miSumUnit += viEntryUnitCount;
					extr.AddEntry(viVocID, voc.Hash);
				}
			}

		} // CreateAddEntry

		/// <summary>
		/// Binary search in the sorted extracts for the key formed by the current IDs of the first
		/// viTreatFieldCount fields (all fields by default), with the rest left 0. A missing key is
		/// inserted at its sorted position and returned. Example: with keys 1 and 3 present,
		/// searching for 2 inserts at index 1, between them.
		/// </summary>
		private cTocExtract CreateFindExtract(int viTreatFieldCount = -1)
		{
			// UI only
			int[] fieldIDofFieldNo = new int[miFIELD_COUNT_MAX];
			if (viTreatFieldCount < 0)
			{
				for (int jField = 0; jField < mFields.Count; jField++)
				{
					fieldIDofFieldNo[jField] = mFields[jField].CurID;
				}
			}
			else
			{
				for (int jField = 0; jField < viTreatFieldCount; jField++)
				{
					fieldIDofFieldNo[jField] = mFields[jField].CurID;
				}
			}
			bool bFound = false;
			int iFirstInRange = -1;
			int iBehindRange = mExtracts.Count;

			if (mFields.Count == 0)
			{
				// simple case: only one item
				if (mExtracts.Count > 0)
				{
					return mExtracts[0];
				}
			}
			else if (mExtracts.Count > 0)
			{
				// found some entries
				int imiddle = 0;
				do
				{
					// iFirstInRange and iBehindRange are exclusive bounds; keys are compared field
					// by field until one differs or all mFields positions are equal.
					imiddle = gV.HalfFloor(iFirstInRange + iBehindRange);

					// check for termination
					int jField = 0;
					while (true)
					{
						int iFieldID = mExtracts[imiddle].miFieldID[jField];
						if (iFieldID < fieldIDofFieldNo[jField])
						{
							iFirstInRange = imiddle;
							break;
						}
						if (iFieldID > fieldIDofFieldNo[jField])
						{
							iBehindRange = imiddle;
							break;
						}
						if (jField + 1 >= mFields.Count)
						{
							// end of fields, found it
							bFound = true;
							break;
						}
						// 1 field done, more todo
						jField++;
					}
				} while (!bFound && iFirstInRange + 1 < iBehindRange);

				if (bFound)
				{
					// found existing one
					return mExtracts[imiddle];
				}
			}

			// need to create new one
			cTocExtract extr2 = new cTocExtract(fieldIDofFieldNo);
			mExtracts.Insert(iBehindRange, extr2);
			return extr2;
		} // CreateFindExtract

		/// <summary>
		/// True when no field requires statistics to be counted per VocID; also true when there are
		/// no fields.
		/// </summary>
		private bool CanSimplyAddStats
		{
			// UI only
			get
			{
				foreach (cTocField fld in mFields)
				{
					if (!fld.CanSimplyAddStats)
					{
						return false;
					}
				}
				return true;
			}
		} // CanSimplyAddStats

		/// <summary>
		/// Counts the selected entries into miSelVEntryCount and, when vToSelection is given,
		/// refills it with those entries; vbSelectAllIfEmpty treats an empty selection as
		/// everything selected.
		/// </summary>
		internal void Apply(cVF vVF, cSelection vToSelection = null, bool vbSelectAllIfEmpty = false)
		{
			// UI and server
			try
			{
				if (!IsMade)
				{
					gM.UnexpectedCase("");
					return;
				}

				// prepare
				miSelVEntryCount = 0;

				// The fast path sums the items' selection counts and writes no selection.
				if (vToSelection == null && CanSimplyAddStats)
				{
					// simple
					foreach (cTocItem Item in mItems)
					{
						miSelVEntryCount += Item.miSelectionCount;
					}
					if (vbSelectAllIfEmpty && miSelVEntryCount == 0)
					{
						foreach (cTocItem Item in mItems)
						{
							miSelVEntryCount += Item.EntryCount;
						}
					}
				}
				else
				{
					// via entries
					bool lbSelectAll = vbSelectAllIfEmpty && !IsSomethingSelected;
					int lMaxVocID = mSelection.MaxVocID;
					if (mbitUsedOfVocID == null || mbitUsedOfVocID.Length != lMaxVocID + 1)
					{
						mbitUsedOfVocID = new BitArray(lMaxVocID + 1);
					}
					mbitUsedOfVocID.SetAll(false);
					foreach (cTocItem lItem in mItems)
					{
						if (lItem.miSelectionCount > 0 || lbSelectAll)
						{
							foreach (cTocItem.cEntry entr in lItem.mEntries)
							{
								if (entr.mbSelected || lbSelectAll)
								{
									int lSelID = entr.miVocID;
									if (lSelID <= lMaxVocID)
									{
										mbitUsedOfVocID[lSelID] = true;
									}
								}
							}
						}
					} // foreach activity vocable ID

					// check them
					if (vToSelection != null) { vToSelection.Clear(); }
					foreach (cSelection.cItem SelVoc in mSelection.mItems)
					{
						int lSelID = SelVoc.miVocID;
						if (lSelID <= lMaxVocID && mbitUsedOfVocID[lSelID])
						{
							miSelVEntryCount++;
							if (vToSelection != null) { vToSelection.Add(SelVoc); }
						}
					}
				} // end of manual counting selected entries
			}
			catch (Exception e)
			{
				gM.ErrorMsgDev(e, "", "");
			}
		} // Apply

		/// <summary>
		/// Text of the selected chapters: "; " before a shallower item, ", " before a sibling, ": "
		/// before a deeper one, and a fully selected item hides its descendants. Example: A partly
		/// selected with children B and C fully selected, then D fully selected, gives "A: B, C;
		/// D". Once the text exceeds 255 characters, " ..." ends it.
		/// </summary>
		internal string SelectionCaption
		{
			// UI only
			get
			{
				StringBuilder sbCurSel = new StringBuilder();
				int iLevelPrev = -1;
				int ichapS = -1;
				while (ichapS + 1 < mItems.Count)
				{
					ichapS++;
					cTocItem chapS = mItems[ichapS];
					if (chapS.meSelectionType != cTocItem.nSelectionType.None)
					{
						int iLevel = chapS.mjLevel;
						if (iLevel < iLevelPrev)
						{
							sbCurSel.Append("; ");
						}
						else if (iLevel == iLevelPrev)
						{
							sbCurSel.Append(", ");
						}
						else if (iLevel > iLevelPrev && iLevelPrev > -1)
						{
							sbCurSel.Append(": ");
						}
						if (sbCurSel.Length > 255)
						{
							sbCurSel.Append(" ...");
							break;
						}
						else
						{
							sbCurSel.Append(chapS.msName);
							iLevelPrev = chapS.mjLevel;
							if (chapS.meSelectionType == cTocItem.nSelectionType.All)
							{
								for (; ichapS + 1 < mItems.Count && mItems[ichapS + 1].mjLevel > iLevelPrev; ichapS++)
								{ }
							}
						}
					}
				}
				return sbCurSel.ToString();
			}
		} // SelectionCaption

		/// <summary>
		/// Marks a file item open only when it matches the given folder, vAct's file name with
		/// suffix and vAct's location; with a null vAct every file item is closed.
		/// </summary>
		protected void RefreshItemOpen(string vsFolder, cAct vAct)
		{
			// UI server
			// note open and closed for files
			foreach (cTocItem Item in mItems)
			{
				if (ItemFunction(Item) == cTocStyle.nFunction.File)
				{
					cDirFile dirfile = (cDirFile)Item.mDirTocItem;                                                                               // Single file is open
					Item.mbOpen = vAct != null && dirfile.Matches(vsFolder, vAct.FileAndSuffix) && dirfile.Location == vAct.meLocation;
				}
			}
		} // RefreshItemOpen

		/// <summary>
		/// In chapter mode an entry index of 0 or more means a vocabulary row, a leaf a file-like
		/// row and any other item a folder; in directory mode level 0 is a folder and deeper items
		/// are files.
		/// </summary>
		protected cTocStyle.nFunction ItemFunction(cTocItem vItem, int vjEntry = -1)
		{
			// UI and server
			switch (meType)
			{
				case nType.Chapters:
					{
						if (vjEntry >= 0) { return cTocStyle.nFunction.VocEntry; }
						if (vItem.mbEndOfTree) { return cTocStyle.nFunction.File; }
						return cTocStyle.nFunction.Folder;
					}
				case nType.Dir:
					{
						return (vItem.mjLevel == 0) ? cTocStyle.nFunction.Folder : cTocStyle.nFunction.File;
					}
				default:
					{
						gM.UnexpectedCase("");
						return cTocStyle.nFunction.Folder;
					}
			} // switch Type
		} // ItemFunction

		internal nType Type { get { return meType; } }

		/// <summary>
		/// Extra top field built from tutorial data: none, supply and box, or in or out of the
		/// tutorial.
		/// </summary>
		internal enum nGroupByTut
		{
			None = 0,
			SupplyAndBox = 1,
			InOrOut = 2
		}

		public enum nStatColType
		{
			Hidden = 0,
			Text = 1,
			Color = 2,
			TextAndColor = 3
		}

		/// <summary>
		/// Hidden when the session does not show the column, otherwise the type configured for that
		/// column in the filter options.
		/// </summary>
		protected internal static nStatColType StatColType(cSession vSession, nStatsCol veCol)
		{
			// UI only
			return vSession.mShow.Filter_StatCol(veCol)
				? vSession.mWinOpt.mFilterOpt.meStatColType[(int)veCol]
				: nStatColType.Hidden;
		} // StatColType

		public enum nStatsCol
		{
			VocCount = 0,
			LearnedCount = 1,
			LearnedPerc = 2,
			UnitCount = 3,
			Value = 4,
			Age = 5,
			Mode = 6 // only in the licence's column switches (cAccess, cShow: 7 slots); the table of contents shows columns 0 to 5
		} // enum Wortzahl, Gelernte, Prozentuale, Abfragen, Qualität, Alter

		/// <summary>
		/// Highest mjLevel among the items; 0 both for an empty list and for a list with only top
		/// items.
		/// </summary>
		internal int MaxLevel
		{
			// UI only
			get
			{
				// needs to be refreshed for each operation
				int lMax = 0;
				foreach (var item in mItems)
				{
					if (item.mjLevel > lMax)
					{
						lMax = item.mjLevel;
					}
				}
				return lMax;
			}
		} // MaxLevel

		/// <summary>
		/// Returns the folder name when exactly one normal folder is listed; with none or more than
		/// one it returns "".
		/// </summary>
		public string DirTocOnlyFolder
		{
			// UI only; just to decide whether it is only a single, but empty folder
			get
			{
				if (!IsMade || meType != nType.Dir)
				{
					gM.UnexpectedCase("");
					return "";
				}

				bool bFirst = false;
				string sFolder = "";
				foreach (cTocItem item in mItems)
				{
					cDirFolder folder = item.mDirTocItem as cDirFolder;
					if (folder != null)
					{
						if (folder.IsNormalFolder)
						{
							if (bFirst)
							{
								sFolder = "";
								break;
							}
							else
							{
								bFirst = true;
								sFolder = folder.Folder;
							}
						}
					}
				}

				return sFolder;
			}
		} // DirTocOnlyFolder

		protected internal cTocItem ItemOfFolder(string vsFolder)
		{
			// UI only
			int i = ItemIndexOfFolder(vsFolder);
			if (i >= 0)
			{
				return mItems[i];
			}
			return null;
		} // ItemOfFolder

		/// <summary>
		/// Case-insensitive through upper-casing both sides; only folder items count and the first
		/// match wins; null or empty input gives -1.
		/// </summary>
		internal int ItemIndexOfFolder(string vsFolder)
		{
			// UI and server
			if (string.IsNullOrEmpty(vsFolder)) { return -1; }
			vsFolder = vsFolder.ToUpper();
			for (int i = 0; i < mItems.Count; i++)
			{
				cDirItem dir = mItems[i].mDirTocItem;
				if (dir is cDirFolder && dir.Folder.ToUpper() == vsFolder)
				{
					return i;
				}
			}
			return -1;
		} // FolderIndexOf

		internal enum nDirTocItemType
		{
			Folder = 0,
			FirstFile = 1,
			LastFile = 2,
			LastEntry = 3,
			NewFile = 4,
		}

		internal int DirTocItemIndex(string vsFolder, nDirTocItemType veType)
		{
			// UI only
			// if folder: first folder item
			// if first file: first file item
			// if last file: last file item
			// if last entry: last file or folder item
			// if new file: newly created file
			// if no such item - returns -1 (no such caption)
			if (!IsMade || meType != nType.Dir)
			{
				gM.UnexpectedCase("");
				return -1;
			}

			int result = -1;

			for (int i = 0; i < mItems.Count; i++)
			{
				cDirItem item = mItems[i].mDirTocItem;
				// == is left-associative here, so the type test is compared with "is folder": a
				// Folder request matches only folder items, and every other request matches only
				// file items.
				bool sameType = veType == nDirTocItemType.Folder == (item is cDirFolder);
				if (sameType && item.Matches(vsFolder))
				{
					switch (veType)
					{
						case nDirTocItemType.Folder:
						case nDirTocItemType.FirstFile:
							return i;
						// LastFile keeps the last matching file that is not new and LastEntry the
						// last matching item of any state, while NewFile returns the first new
						// one.
						case nDirTocItemType.LastFile:
							if(!((cDirFile)item).IsFileNew)
							{
								result = i;
							}
							break;
						case nDirTocItemType.LastEntry:
							result = i;
							break;
						case nDirTocItemType.NewFile:
							if(((cDirFile)item).IsFileNew)
							{
								return i;
							}
							break;
					}
				}


			}

			return result;
		} // DirTocItemIndex

		/// <summary>
		/// Hit test by vertical position: each rectangle is probed at its own left edge with the
		/// given Y. Hitting a folder also records that folder in msFolderJustClicked.
		/// </summary>
		internal cDirItem DirTocItem(int viX_px, int viY_px)
		{
			// UI only
			// Y oriented to whole window, not to list beginning
			// may return null (if no such item)
			if (!IsMade || meType != nType.Dir)
			{
				gM.UnexpectedCase("");
				return null;
			}

			int jTocItem = -1;

			if (mIcons.Count > 0)
			{
				foreach (cIcon ic in mIcons)
				{
					if (ic.mrecIcon.Contains(ic.mrecIcon.X, viY_px))
					{
						jTocItem = ic.mjTocItemOfIcon;
						break;
					}
				}
			}

			if (jTocItem < 0)
			{
				return null;
			}

			cTocItem item = mItems[jTocItem];
			if (item.mDirTocItem is cDirFolder) { msFolderJustClicked = item.mDirTocItem.Folder; }
			return item.mDirTocItem;
		} // DirTocItem

		/// <summary>
		/// Finds the first file item matching the stored location, folder and base name; a null
		/// argument gives null.
		/// </summary>
		internal cDirFile DirFile(cUser.cLastVF vLastVF)
		{
			// UI and server
			// may return null (if no such item)
			if (!IsMade || meType != nType.Dir)
			{
				gM.UnexpectedCase("");
				return null;
			}

			if (vLastVF == null) { return null; }

			foreach (cTocItem item in mItems)
			{
				cDirFile file = item.mDirTocItem as cDirFile;
				if (file != null)
				{
					if (file.Matches(vLastVF.meLocation, vLastVF.msFolder, vLastVF.msFileBase))
					{
						return file;
					}
				}
			}
			return null;
		} // DirFile

		/// <summary>
		/// The same search, keyed by vAct's location, folder and file name without suffix.
		/// </summary>
		internal cDirFile DirFile(cAct vAct)
		{
			// UI and server
			if (!IsMade || meType != nType.Dir)
			{
				gM.UnexpectedCase("");
				return null;
			}

			if (vAct == null) { return null; }

			foreach (cTocItem item in mItems)
			{
				cDirFile file = item.mDirTocItem as cDirFile;
				if (file != null)
				{
					if (file.Matches(vAct.meLocation, vAct.msFolder, vAct.FileWithoutSuffix()))
					{
						return file;
					}
				}
			}
			return null;
		} // DirFile

		/// <summary>
		/// First file item whose open flag is set, as RefreshItemOpen leaves it.
		/// </summary>
		internal cTocItem CurDirFileTocItem
		{
			// UI and when opened in ShowFlags
			get
			{
				if (!IsMade || meType != nType.Dir)
				{
					gM.UnexpectedCase("");
					return null;
				}

				foreach (cTocItem item in mItems)
				{
					cDirFile file = item.mDirTocItem as cDirFile;
					if (file != null && item.mbOpen)
					{
						return item;
					}
				}
				return null;
			}
		} // CurDirFileTocItem

		/// <summary>
		/// First file item matching the folder; an empty folder name gives null.
		/// </summary>
		internal cDirFile FirstFile(string vsFolder)
		{
			if (!IsMade || meType != nType.Dir) { gM.UnexpectedCase(""); return null; }

			if (string.IsNullOrEmpty(vsFolder)) { return null; }

			foreach (cTocItem item in mItems)
			{
				cDirFile file = item.mDirTocItem as cDirFile;
				if (file != null)
				{
					if (file.Matches(vsFolder))
					{
						return file;
					}
				}
			}
			return null;
		} // FirstFile

		/// <summary>
		/// Flips the bookmark of the entry's filter-sort item and raises miBookmarksChangedCount,
		/// so NeedsRefreshCount reports a change; rows that are not entries, or a missing item,
		/// return false.
		/// </summary>
		protected bool ToggleBookmark(cIcon vIcon, cVocIDItems<cFilterSort> vFilterSorts)
		{
			// UI only
			if (vIcon == null || !vIcon.IsEntry || vFilterSorts == null) { return false; }
			cFilterSort itemFilterSort = vFilterSorts.ItemOfVocID(vIcon.VocID, true); 
			if (itemFilterSort ==  null) { return false; }
			itemFilterSort.Bookmark = !itemFilterSort.Bookmark;                           
			miBookmarksChangedCount++;
			return true;
		} // ToggleBookmark

		/// <summary>
		/// Toggles one item and returns the index of its last descendant, or of the item itself
		/// when it has none. Closing hides all descendants. Opening shows a descendant only if its
		/// parent is open and visible, read from bOpenOld[level - 1], which holds the latest item
		/// of the level above in preorder; 33 slots cover levels 0 to 32.
		/// </summary>
		protected int ToggleItem(int vjItem)
		{
			// UI only
			bool[] bOpenOld = new bool[33];
			int iLevel;
			iLevel = mItems[vjItem].mjLevel;
			int iResultLast;
			if (mItems[vjItem].mbOpen)
			{
				// chap is open
				mItems[vjItem].mbOpen = false;
				iResultLast = vjItem + 1;
				// Close it
				for (; iResultLast < mItems.Count && mItems[iResultLast].mjLevel > iLevel; iResultLast++)
				{
					mItems[iResultLast].mbVisible = false;
				}
				iResultLast--;
			}
			else
			{
				// chap is closed
				mItems[vjItem].mbOpen = true;
				iResultLast = vjItem;
				while (iResultLast + 1 < mItems.Count && mItems[iResultLast + 1].mjLevel > iLevel)
				{
					cTocItem Item = mItems[iResultLast];
					bOpenOld[Item.mjLevel] = Item.mbOpen && Item.mbVisible;
					iResultLast++;
					Item = mItems[iResultLast];
					Item.mbVisible = bOpenOld[Item.mjLevel - 1];
				}
			}
			return iResultLast;
		} // ToggleItem

		/// <summary>
		/// -1 never equals the bookmark counter, which starts at 0 and only increases, so the next
		/// NeedsRefreshCount returns true.
		/// </summary>
		internal void InvalidateCount()
		{
			// UI - only bookmarks so far
			msLastCountFilter = "";
			miLastCountBookmarksChangedCount = -1;
			msLastCountTocSel = "";
		} // InvalidateCount

		/// <summary>
		/// Returns true and stores the current state when the filter text, the bookmark counter or
		/// the selection string differs from the last stored one, or when forced; otherwise it
		/// returns false.
		/// </summary>
		internal bool NeedsRefreshCount(bool vbEnforceRefresh)
		{
			// UI and server
			string curTocSel = SumOfSelection;
			string curFilter = msFilter;
			int curBookmarksChangedCount = miBookmarksChangedCount;
			if (curFilter == msLastCountFilter
				&& curBookmarksChangedCount == miLastCountBookmarksChangedCount
				&& curTocSel == msLastCountTocSel
				&& !vbEnforceRefresh)
			{
				return false;
			}

			msLastCountFilter = curFilter;
			miLastCountBookmarksChangedCount = curBookmarksChangedCount;
			msLastCountTocSel = curTocSel;

			return true;
		} // NeedsRefreshItemCount

		internal static string[] msFILE_DIR_MULTILINE_SEP_CHARS = new string[] { " ", "-" };

		public static cTocFlags mFlags = new cTocFlags(cFile.nType.DirFlag_);

		/// <summary>
		/// Explains that tutorial entries are chosen by the tutor; the second half of the text
		/// depends on gM.Skin.V4To6. The method is virtual, so derived tables can replace it.
		/// </summary>
		protected virtual void ShowSelectNotAllowedMsg(cUI vUI)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(vUI.Res(4284, "Anders als bei der 'Kapitelauswahl' müssen Sie in einem Tutorium die V+einträge nicht selbst auswählen: diese Auswahl trifft Ihr Tutor für Sie!"));
			sb.Append(" ").Append(vUI.Res(4285, "Er sorgt dabei automatisch für eine gute Mischung aus neuen V+n{{vocabulary}} und Wiederholungslektionen."));
			sb.Append(" ").Append(vUI.Res(4286, "Sie müssen lediglich die Anzahl der V+einträge bestimmen, die Sie in der nächsten Tutoriumslektion lernen möchten."));
			sb.AppendLine().AppendLine();
			if (gM.Skin.V4To6)
			{
				sb.Append(vUI.Res(4287, "Um mit der Tutoriumslektion zu beginnen, wählen Sie bitte rechts einen Trainingstyp für die V+einträge aus."));
				sb.Append(" ").Append(vUI.Res(4288, "Um selbst V+einträge für eine Lektion auszuwählen, klicken Sie auf 'Kapitelauswahl'!"));
				sb.AppendLine().AppendLine();
				sb.Append(vUI.Res(10342, "Wenn Sie die V+auswahl für Ihr Tutorium insgesamt erweitern oder abändern möchten, klicken Sie auf 'Tutor/Zeitplan...' und verwenden Sie die Schaltflächen in der Registerkarte 'Auswahl'."));
			}
			else
			{
				sb.Append(vUI.Res(10343, "Um mit der Tutoriumslektion zu beginnen, klicken Sie im Aktivitätsplan auf 'Fortsetzen'."));
				sb.Append(" ").Append(vUI.Res(10344, "Um selbst V+einträge für eine Lektion auszuwählen, klicken Sie im Aktivitätsplan auf '+ Neue Aktivität', wählen Sie Sprache, V+datei und Kapitel aus, klicken Sie auf 'Weiter' und dann auf 'Training'!"));
				sb.AppendLine().AppendLine();
				sb.Append(vUI.Res(10345, "Wenn Sie die V+auswahl für Ihr Tutorium insgesamt erweitern oder abändern möchten, klicken Sie im Aktivitätsplan auf das Zahnrad-Symbol und verwenden Sie die Schaltflächen in der Registerkarte 'Auswahl'."));
			}
			vUI.MsgBoxWithProgramTitle(sb.ToString(),
				cOS.MessageBoxButtons.OK,
				cOS.MessageBoxIcon.None,
				cOS.MessageBoxDefaultButton.Button1);
		} // ShowSelectNotAllowedMsg

		/// <summary>
		/// A click selects the item's subtree when its type was None or Part, and deselects it
		/// otherwise, NoEntry included. With Shift and an earlier anchor on another item, the whole
		/// range between the two items is set instead.
		/// </summary>
		protected bool ItemClicked(cSession vSession, int vjItem, bool vbShiftPressed)
		{
			// UI only
			int iClickedParent = mItems[vjItem].mjLevel;
			bool bSelect = false;
			int iNextChild;
			cTocItem.nSelectionType eOldSelType = mItems[vjItem].meSelectionType;

			if (eOldSelType == cTocItem.nSelectionType.None || eOldSelType == cTocItem.nSelectionType.Part)
			{
				bSelect = true;
			}
			else
			{
				bSelect = false;
			}

			iNextChild = -1;
			if (!vbShiftPressed || mjLastSelect < 0 || vjItem == mjLastSelect)
			{
				// normal mouse click: affect only the one chapter
				iNextChild = vjItem;
				do
				{
					mItems[iNextChild].SelectAll(bSelect);
					iNextChild++;
					if (iNextChild >= mItems.Count)
					{
						break;
					}
				} while (mItems[iNextChild].mjLevel > iClickedParent);
			}
			else
			{
				// shift + mouse click
				int iVJItemOld = vjItem;
				if (vjItem < mjLastSelect)
				{
					// scan from last clicked to here
					iNextChild = mjLastSelect;
				}
				else
				{
					// scan from here to last clicked
					iNextChild = vjItem;
					vjItem = mjLastSelect;
				}
				iClickedParent = mItems[vjItem].mjLevel;
				int iAnzestor = mItems[iNextChild].mjLevel;
				int jGemeinsamerParent = iClickedParent < iAnzestor ? iClickedParent : iAnzestor;

				// checking
				for (int jitem = vjItem; jitem <= iNextChild; jitem++)
				{
					if (mItems[jitem].mjLevel < jGemeinsamerParent)
					{
						gM.AudioVideo.PlayErrorSound(vSession);
						return false;
					}
				}

				for (int jitem = vjItem; jitem <= iNextChild; jitem++)
				{
					mItems[jitem].SelectAll(bSelect);
				}

				// strip from above
				do
				{
					mItems[iNextChild].SelectAll(bSelect);
					iNextChild++;
				} while (iNextChild < mItems.Count && mItems[iNextChild].mjLevel > iAnzestor);

				// strip from below
				do
				{
					mItems[vjItem].SelectAll(bSelect);
					vjItem++;
				} while (mItems[vjItem].mjLevel > iAnzestor);

				// The item actually clicked becomes the anchor for the next shift-click.
				vjItem = iVJItemOld;
			}
			CalcSelectionType();
			mjLastSelect = vjItem;
			return true;
		} // ItemClicked

		internal enum nPreSelect
		{
			NoneOpenNoneSelected = 0,
			AllOpenNoneSelected = 1,
			LastOpenNoneSelected = 2,
			LastOpenLastSelected = 3,
			CurTutSelection = 4,
		} // nPreselect
		/// <summary>
		/// 0 to 2 open up to that level; 3 opens every item without its own entries and shows all;
		/// 4 opens and shows everything. Example: 1 shows levels 0 and 1 and opens the level-0
		/// items without entries.
		/// </summary>
		internal void OpenChaps(int viTocOpen)
		{
			// UI only
			int jOpenChaps = viTocOpen;
			bool bOpenAll = jOpenChaps == 4;
			int iMaxLevel = jOpenChaps < 3 ? jOpenChaps : int.MaxValue;
			OpenChaps(bOpenAll, iMaxLevel);
		}

		/// <summary>
		/// Items holding entries stay closed unless vbOpenAll is set.
		/// </summary>
		internal void OpenChaps(bool vbOpenAll, int viMaxLevel = int.MaxValue)
		{
			foreach (cTocItem Item in mItems)
			{
				if (vbOpenAll)
				{
					Item.mbOpen = true;
					Item.mbVisible = true;
				}
				else
				{
					Item.mbOpen = Item.mjLevel < viMaxLevel && !Item.HasEntries;
					Item.mbVisible = Item.mjLevel <= viMaxLevel;
				}
			}
		} // OpenChaps


		/// <summary>
		/// One character per item in list order, the same form as the stored strings
		/// CreatePreSelect reads; every type other than None, NoEntry included, gives '1'.
		/// </summary>
		internal string SumOfSelection
		{
			// UI only
			get
			{
				StringBuilder lsb = new StringBuilder(mItems.Count);
				foreach (cTocItem Item in mItems)
				{
					lsb.Append(Item.meSelectionType != cTocItem.nSelectionType.None ? "1" : "0");
				}
				return lsb.ToString();
			}
		} // SumOfSelection

		internal string SumOfOpen
		{
			// UI only
			get
			{
				StringBuilder lsb = new StringBuilder(mItems.Count);
				foreach (cTocItem Item in mItems)
				{
					lsb.Append(Item.mbOpen ? "1" : "0");
				}
				return lsb.ToString();
			}
		} // SumOfOpen

		internal string SumOfVisible
		{
			// UI only
			get
			{
				StringBuilder lsb = new StringBuilder(mItems.Count);
				foreach (cTocItem Item in mItems)
				{
					lsb.Append(Item.mbVisible ? "1" : "0");
				}
				return lsb.ToString();
			}
		} // SumOfVisible

		internal int SelectedVEntryCount
		{
			// UI only
			get
			{
				if (!IsMade) { return 0; }
				return miSelVEntryCount;
			}
		} // Count


		protected internal int IndexOf (cTocItem vTocItem)
		{
			// UI only
			return mItems.IndexOf(vTocItem);
		}

		/// <summary>
		/// Makes every instance of the given type report IsMade false until its IsMade is set true
		/// again; the other type is unaffected.
		/// </summary>
		internal static void InvalidateAll(cToc.nType veType)
		{
			switch (veType)
			{
				case nType.Chapters:
					{
						miVersionCountChapters++;
						break;
					}
				case nType.Dir:
				{
						miVersionCountFiles++;
						break;
					}
				default:
					{
						break;
					}
			}
		}

		/// <summary>
		/// Example: with the chapter counter at 3, setting IsMade true stores 3; after
		/// InvalidateAll(Chapters) the counter is 4 and IsMade is false. Setting it false stores
		/// -1.
		/// </summary>
		public bool IsMade{
			get
			{
				switch (meType)
				{
					case nType.Chapters:
						{
							return miVersion >= miVersionCountChapters;
						}
					case nType.Dir:
						{
							return miVersion >= miVersionCountFiles;
						}
					default:
					{
						return false;
					}
				}
			}
			set
			{
				if (value)
				{
					switch (meType)
					{
						case nType.Chapters:
							{
								miVersion = miVersionCountChapters;
								break;
							}
						case nType.Dir:
							{
								miVersion = miVersionCountFiles;
								break;
							}
						default:
							{
								miVersion = -1;
								break;
							}
					}
				}
				else
				{
					miVersion = -1;
				}
			}
		}

		public enum nType
		{
			Chapters = 0,
			Dir = 1
		} // nTyp

		public int TocItemCount
		{
			// UI only
			get { return mItems.Count; }
		}

		internal cTocItem TocItem ( int vjIndex)
		{
			// UI only
			return mItems[vjIndex];
		}

		public bool HasChaps { 
			// UI only
			get { return mItems.Count > 0;  }
		}

		/// <summary>
		/// Selects or deselects every entry of every item and refreshes the selection types; does
		/// nothing on a stale table.
		/// </summary>
		public void SelectAll( bool vbSelect )
		{
			// UI only
			if (!IsMade)
			{
				gM.UnexpectedCase("");
				return;
			}

			foreach (cTocItem Item in mItems)
			{
				Item.SelectAll(vbSelect);
			}
			CalcSelectionType();
		}

		private void CalcSelectionType()
		{
			// UI only
			// calculate All/None/NoEntry/Part in descending order,
			// depending on whether all, none or some entries are selected within a chapter
			cTocItem.nSelectionType[] aSelTypeOfLevel = new cTocItem.nSelectionType[33];

			int jlevelLast = 0;
			// Walk the list backwards so every child is seen before its parent; aSelTypeOfLevel[level]
			// gathers the combined selection state of the subtree at that level and is handed to
			// the parent once the walk reaches it.
			for (int jmTocItem = mItems.Count - 1; jmTocItem >= 0; jmTocItem--)
			{
				cTocItem currentItem = mItems[jmTocItem];
				// Reaching an item at the same level as the previous one or deeper starts a new
				// subtree, so the slots from the previous level down to this one are reset.
				// Example: P at level 0 with children C1 fully selected and C2 not: C2 sets slots
				// 0 and 1 to None, C1 resets slot 1 to All and turns slot 0 into Part, so P
				// becomes Part.
				if (currentItem.mjLevel >= jlevelLast)
				{
					for (int jS = jlevelLast; jS <= currentItem.mjLevel; jS++)
					{
						aSelTypeOfLevel[jS] = cTocItem.nSelectionType.NoEntry;
					}
				}
				// Only items holding entries contribute; their own state is merged into every slot
				// from level 0 to their level, with mixed states becoming Part.
				if (currentItem.HasEntries)
				{
					cTocItem.nSelectionType newSelType = cTocItem.nSelectionType.None;
					int sel = currentItem.miSelectionCount;
					if (sel == 0)
					{
						newSelType = cTocItem.nSelectionType.None;
					}
					else if (sel == currentItem.EntryCount)
					{
						newSelType = cTocItem.nSelectionType.All;
					}
					else
					{
						newSelType = cTocItem.nSelectionType.Part;
					}
					for (int jS = 0; jS <= currentItem.mjLevel; jS++)
					{
						cTocItem.nSelectionType oldSelType = aSelTypeOfLevel[jS];
						if (oldSelType == cTocItem.nSelectionType.NoEntry)
						{
							aSelTypeOfLevel[jS] = newSelType;
						}
						else if (oldSelType != newSelType)
						{
							aSelTypeOfLevel[jS] = cTocItem.nSelectionType.Part;
						}
					}
				}
				currentItem.meSelectionType = aSelTypeOfLevel[currentItem.mjLevel];
				jlevelLast = currentItem.mjLevel;
			} // end of for transposing child-selection to parent
		} // CalcSelectionType

		/// <summary>
		/// True if any item is All or Part; false on a stale table.
		/// </summary>
		internal bool IsSomethingSelected
		{
			get
			{
				// UI and server
				if (!IsMade) { return false; }
				foreach (cTocItem item in mItems)
				{
					cTocItem.nSelectionType eSelType = item.meSelectionType;
					if (eSelType == cTocItem.nSelectionType.All ||
							eSelType == cTocItem.nSelectionType.Part)
					{
						return true;
					}
				}
				return false;
			}
		} // IsSomethingSelected

		/// <summary>
		/// Builds the directory tree: folders at level 0, and the files of the current folder at
		/// level 1 right after the first matching folder, which is marked open; without folders,
		/// only the files at level 1. The count cache is reset as well.
		/// </summary>
		internal void Create(cDir vDir, bool vbIncludeFolders)
		{
			gM.AssertTrue(meType == nType.Dir);
			// UI only
			try
			{
				Clear();

				// no more filter
				msFilter = "";
				miBookmarksChangedCount = 0;
				msLastCountTocSel = "";
				msLastCountFilter = "";
				miLastCountBookmarksChangedCount = 0;

				// save variables
				msSelFolder = vDir.IsFolderOpen ? vDir.CurFolder : "";

				// files and folders
				mItems = new List<cTocItem>(vDir.Folders.Count + vDir.Files.Count + 1);
				if (vbIncludeFolders)
				{
					// with folders
					bool bitFound = false;
					foreach (cDirFolder DirFolder in vDir.Folders)
					{
						cTocItem newFolder = new cTocItem(DirFolder.Caption, 0, DirFolder); // root items: folders, open or closed
						mItems.Add(newFolder);

						// Only the first matching folder receives the files, so the files are
						// never listed twice.
						if (!bitFound && (DirFolder.Matches(vDir.CurFolder)))
						{
							// current folder is open
							newFolder.mbOpen = true;
							foreach (cDirFile DirFile in vDir.Files)
							{
								// add files in current folder
								mItems.Add(new cTocItem(DirFile.Caption, 1, DirFile)); // chapter items: files of opened folder
							}
							bitFound = true;
						}
					}
				}
				else
				{
					// with files
					foreach (cDirFile DirFile in vDir.Files)
					{
						// add files in current folder
						mItems.Add(new cTocItem(DirFile.Caption, 1, DirFile)); // chapter item
					}
				}

				// show it
				CalcEndOfTree();
				foreach (cTocItem Item in mItems)
				{
					Item.mbVisible = true;
					Item.ClearWidth();
					Item.ClearCutLen();
				}
				CalcSelectionType();
			}
			catch (Exception exc)
			{
				gM.ErrorMsgDev(exc, "","");
				Clear();
			}
		} // Create

		/// <summary>
		/// Empties the fields, items, icons and extracts, resets the folder names and marks the
		/// table stale.
		/// </summary>
		public virtual void Clear()
		{
			// UI only
			mFields.Clear();
			mItems.Clear();
			mIcons.Clear();
			mExtracts.Clear();
			msSelFolder = "";
			msSelFile = "";
			msFolderJustClicked = "";
			IsMade = false;
		}

		protected internal virtual void Dispose_UNUSED()
		{
			// UI only
			IsMade = false;
			foreach (cTocItem lItem in mItems)
			{
				lItem.Dispose();
			}
			mItems.Clear();
		}
	}
}
