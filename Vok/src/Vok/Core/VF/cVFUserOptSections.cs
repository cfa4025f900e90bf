/*
 * Holds per-user option sections as field bags. Each has SetPrefs defaults, and some have numbered
 * SetPrefs_ variants that reset only a subset of fields. cVocIDItems carries the real logic:
 * per-vocable items kept sorted by voc ID in a main list plus a small sorted buffer of new items.
 * Lookups binary-search both lists, and the buffer is merged into the main list when it fills,
 * before saving and before hash checks. Each item keeps its vocable's hash, so CheckHashMatch can
 * move items to new IDs by hash once the file's revision changes.
 */
using System;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Settings;
using Vok.Core.Training.Puzzle;
using Vok.Core.User;

namespace Vok.Core.VF
{
	public class cVFUserOptEdit
	{
		public bool mbApplyFilter;
		public bool mbEmpty;
		public bool mbWrd1;
		internal bool mbVok2_OLD;
		public bool mbPhr1;
		public bool mbAdd1;
		internal bool mbAdd2_OLD;
		public bool mbView1;
		internal bool mbView2_OLD;
		public bool mbMed1;
		internal bool mbMed2_OLD;
		public bool mbStudio;
		public bool mbTab;
		public bool mbSearch;
		public bool mbAutoComma;
		public bool mbShowSep;
		public bool mbSearchCase;
		public bool mbSearchFullWord;
		public bool mbSearchWrd;
		public bool mbSearchPhr;
		public bool mbSearchAdd;
		public bool mbSearchMed;
		public bool mbSearchLang_1;
		public bool mbSearchLang_2;
		public bool mbSearchTab;
		public short mhWrdLines;
		public short mhPhrLines;
		public short mhAddLines;
		public short mhTabLines;
		public int miLastVocId;
		public int miSearchFont;
		public int miSearchDirec;
		public float mfDisplaySizeFac;
		public float mfRtfHeightFac;
		public bool mbSortByUserOrder;


		internal void SetPrefs_30006()
		{
			mbSortByUserOrder = false;
		}

		/// <summary>
		/// Resets only the search fields; the layout fields are left as they are.
		/// </summary>
		internal void SetPrefs_30009()
		{
			mbSearchCase = false;
			mbSearchFullWord = false;
			mbSearchWrd = true;
			mbSearchPhr = true;
			mbSearchAdd = false;
			mbSearchMed = false;
			mbSearchLang_1 = true;
			mbSearchLang_2 = true;
			mbSearchTab = false;
			miSearchFont = 0;
			miSearchDirec = (int)gCor.nDir.Down;
		}

		internal void SetPrefs_40009()
		{
			mbStudio = true;
		}

		internal void SetPrefs_40012()
		{
			mbPhr1 = true;
			mhPhrLines = 3;
			mbShowSep = true;
		}

		/// <summary>
		/// Copies the layout and display fields only; the search fields, miLastVocId, miSearchFont,
		/// miSearchDirec and mbSortByUserOrder keep their current values.
		/// </summary>
		internal void CopyFrom(cWinOptEdit vWinOpt)
		{
			mbApplyFilter = vWinOpt.mbApplyFilter;
			mbEmpty = vWinOpt.mbEmpty;
			mbWrd1 = vWinOpt.mbWrd1;
			mbVok2_OLD = vWinOpt.mbVok2_OLD;
			mbPhr1 = vWinOpt.mbPhr1;
			mbAdd1 = vWinOpt.mbAdd1;
			mbAdd2_OLD = vWinOpt.mbAdd2_OLD;
			mbView1 = vWinOpt.mbView1;
			mbView2_OLD = vWinOpt.mbView2_OLD;
			mbMed1 = vWinOpt.mbMed1;
			mbMed2_OLD = vWinOpt.mbMed2_OLD;
			mbStudio = vWinOpt.mbStudio;
			mbTab = vWinOpt.mbTab;
			mbSearch = vWinOpt.mbSearch;
			mbAutoComma = vWinOpt.mbAutoComma;
			mhWrdLines = vWinOpt.mhWrdLines;
			mhPhrLines = vWinOpt.mhPhrLines;
			mhAddLines = vWinOpt.mhAddLines;
			mhTabLines = vWinOpt.mhTabLines;
			mfDisplaySizeFac = vWinOpt.mfDisplaySizeFac;
			mfRtfHeightFac = vWinOpt.mfRtfHeightFac;
			mbShowSep = vWinOpt.mbShowSep;
		}
	}

	public class cVFUserOptEditTwins
	{
		/// <summary>
		/// Feldname und zugewiesene Aktivierung vor und nach dem Feldname mit "/" trennen, z.B. "/Field1/SomeOtherField/"
		/// </summary>
		internal string msFields;

		private const string msFIELDS_SEP = "/";


		/// <summary>
		/// msFields must already be set by SetPrefs or SetFieldActivated. Example: a builder given
		/// A (on), B (off), C (on) yields "/A/C/", so "C" is found and "B" is not; after SetPrefs
		/// the string is empty and no field is found.
		/// </summary>
		public bool GetFieldActivated(string vsFieldName)
		{
			return msFields.Contains(msFIELDS_SEP + vsFieldName + msFIELDS_SEP);
		}

		public void SetFieldActivated(cFieldActivatedBuilder vBuilder)
		{
			msFields = vBuilder.Result;
		}

		public class cFieldActivatedBuilder
		{
			private System.Text.StringBuilder msbFields = new System.Text.StringBuilder();

			public cFieldActivatedBuilder()
			{
				// The leading separator means every added name is wrapped by separators on both
				// sides, which the "/name/" search in GetFieldActivated relies on.
				msbFields.Append(msFIELDS_SEP);
			}

			public void Add(string vsFieldName, bool vbActivated)
			{
				// Names added with vbActivated false are left out entirely, so they read back as
				// not activated.
				if (vbActivated)
				{
					msbFields.Append(vsFieldName);
					msbFields.Append(msFIELDS_SEP);
				}
			}

			internal string Result
			{
				get
				{
					return msbFields.ToString();
				}
			}
		}

		public bool mbField1;
		public bool mbField2;
		public bool mbWrd;
		public bool mbPhr;
		public bool mbSep;
		public bool mbSty;
		public bool mbMed;
		public bool mbAdd;
		public bool mbGap;
		public bool mbCaseSensitive;
		public bool mbSetBook;
		public int miSetBook;


		internal void SetPrefs()
		{
			mbField1 = false;
			mbField2 = true;
			mbWrd = true;
			mbPhr = false;
			mbSep = false;
			mbSty = false;
			mbMed = false;
			mbAdd = false;
			mbGap = false;

			mbCaseSensitive = false;

			mbSetBook = false;
			miSetBook = (int)cVocBook.nSetBook.All;

			msFields = "";
		}
	}

	public class cVFUserOptFilter
	{
		public bool mbShowFilter;
		public bool mbShowTocFields;
		public short mhVal;
		public short mhAge;
		public short mhUnitCount;
		public short mhValFrom;
		public short mhValTo;
		public short mhAgeFrom;
		public short mhAgeTo;
		public short mhUnitCountFrom;
		public short mhUnitCountTo;
		public short mhLimitMode;
		public int miLimit;


		internal void SetPrefs_30000()
		{
			mhUnitCount = 0;
			mhUnitCountFrom = 0;
			mhUnitCountTo = 999;
		}

		/// <summary>
		/// The full defaults must run first, because SetPrefs sets miLimit to 25; only the limit is
		/// then taken from the window options.
		/// </summary>
		internal void SetPrefs(cWinOptFilterOpt vWinOpt)
		{
			SetPrefs();
			miLimit = vWinOpt.miLimit;
		}

		internal void SetPrefs()
		{
			mbShowFilter = false;
			mbShowTocFields = true;
			mhVal = 0;
			mhAge = 0;
			mhUnitCount = 0;
			mhValFrom = 0;
			mhValTo = 100;
			mhAgeFrom = 0;
			mhAgeTo = 9999;
			mhUnitCountFrom = 0;
			mhUnitCountTo = 999;
			mhLimitMode = 0;
			miLimit = 25;
		}
	}

	public class cVFUserOptMedia
	{
		public bool mbMarkLang1;
		public bool mbMarkLang2;
		public bool mbMarkWrd;
		public bool mbMarkPhr;
		public bool mbMarkGap;
		public bool mbMarkRig;
		public bool mbMarkWro;
		public bool mbMarkInf;
		public int miMarkFilter;
		/// <summary>
		/// One slot per media type number, indexed by viIMT in MedImportDiry, so that number must
		/// lie in 0 to 10.
		/// </summary>
		internal string[] msMedImportDiry = new string[11];
		internal bool mbDestMedCollAsked;


		internal void SetPrefs()
		{
			mbMarkLang1 = true;
			mbMarkLang2 = false;
			mbMarkWrd = true;
			mbMarkPhr = false;
			mbMarkGap = false;
			mbMarkRig = false;
			mbMarkWro = false;
			mbMarkInf = false;
			miMarkFilter = (int)cVF.nMark.Pending;
		}

		/// <summary>
		/// Tries three sources in order: the folder stored for this media type, then the source for
		/// new files of that type in media-source set viCall_Part, then the installation folder for
		/// V6.
		/// </summary>
		internal string MedImportDiry(int viIMT, cAct vAct, cUser vUser, int viCall_Part)
		{
			string sDir = msMedImportDiry[viIMT];

			if (gV.StrHasContent(sDir))
			{
				return sDir;
			}

			cMediaTypeSource mBestSource = vAct.mVF.mMediaSources[viCall_Part].SourcesOfType((gM.nMT)viIMT).DestForNewFiles;

			if (mBestSource != null)
			{
				return mBestSource.msSource;
			}

			return gM.mInstallInfo.AbsoluteDiry(gM.nVersion.V6, "", true, vAct, vUser);
		}
	}

	public class cVFUserOptPreview
	{
		internal short[] mhPage = new short[2];
		internal short[] mhZoom = new short[2];
		internal short mhZoomCrossField;
		internal short mhZoomCrossQuestions;
		internal short mhFrontBack;
		internal short mhZoomDocResults;


		internal void SetPrefs()
		{
			mhPage[0] = 1;
			mhPage[1] = 1;
			mhZoom[0] = 100;
			mhZoom[1] = 100;
			mhFrontBack = (int)cCrossField.nFrontBack.Test;
			// The full reset also runs the subset resets, so those fields always get their
			// defaults here as well.
			SetPrefs_30007();
			SetPrefs_40027();
		}
		internal void SetPrefs_30007()
		{
			mhZoomCrossField = 100;
			mhZoomCrossQuestions = 100;
		}
		internal void SetPrefs_40027()
		{
			mhZoomDocResults = 100;
		}
	}

	internal class cVFUserOptTut_VT2
	{
		internal short mhNDay;
		internal short mhNTrait;
		internal short mhVocsPerDayInd;
		internal short mhStrictInd;
		internal short mhAccept;
		internal int miNVoc;
		internal int miNextRegDate;
		internal int miNextNecDate;
		internal int miNextNecPerc;
		internal int miStartDate;
		internal int miEndDate;
		internal int miLastDate;
		internal int miLastDone;
		internal int miLastPlan;
		internal int miTutPos;
		internal int miVocsPerDay;
		internal int miNUnit;
		internal int miNPoint;
		internal int miSysIndex;
		internal float mfCurve0;
		internal float mfCurve1;
		internal float mfCurve2;
		internal string msTraitOn;
		internal string msDayIntensity;
		internal string msDayPlan;
		internal string msDayDone;
		internal string msTutor;
		internal string msSysOld;
		internal string msBoxVoc;
		internal string msPicFile;
		internal string msTutPosDone;
		internal string msSysNew;
		internal short[] mhRefuseMin = new short[2];
		internal short[] mhRefuseMax = new short[2];
	}

	public class cVocCapt
	{
		internal enum nForm
		{
			Hide,
			Show
		}
		internal enum nComment
		{
			Hide,
			ShowGeneral,
			ShowAll
		}
		internal enum nAddInf
		{
			Hide,
			ShowFirst,
			ShowAll
		}
		internal enum nPhr
		{
			Hide,
			ShowFirst,
			ShowAll
		}

		internal nForm meForm;
		internal nComment meComment;
		internal nAddInf meAddInf;
		internal nPhr mePhr;

		internal cVocCapt()
		{
			SetPrefs();
		}
		internal cVocCapt(cVocCapt vModel)
		{
			meForm = vModel.meForm;
			meComment = vModel.meComment;
			meAddInf = vModel.meAddInf;
			mePhr = vModel.mePhr;
		}

		internal void SetPrefs()
		{
			meForm = nForm.Show;
			meComment = nComment.ShowAll;
			meAddInf = nAddInf.Hide;
			mePhr = nPhr.Hide;
		}

		/// <summary>
		/// A copy taken before assigning is compared with the result. Example: changing only mePhr
		/// from Hide to ShowAll returns true; passing the current values returns false.
		/// </summary>
		internal bool GetFromCbos(nForm veVocCaptForm, nComment veVocCaptComment, nAddInf veVocCaptAddInf, nPhr veVocCaptPhr)
		{
			cVocCapt mOld = new cVocCapt(this);

			try
			{
				meForm = veVocCaptForm;
				meComment = veVocCaptComment;
				meAddInf = veVocCaptAddInf;
				mePhr = veVocCaptPhr;
			}
			catch (Exception ex)
			{
				SetPrefs();
			}

			return !mOld.IsEqualTo(this);
		}

		internal bool IsEqualTo(cVocCapt vComp)
		{
			if (meForm != vComp.meForm)
			{
				return false;
			}
			if (meComment != vComp.meComment)
			{
				return false;
			}
			if (meAddInf != vComp.meAddInf)
			{
				return false;
			}
			if (mePhr != vComp.mePhr)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Saves the id and hash of some items, that need to be sorted the way as in legacy vocable.
	/// Like .gra3 tenses or formulas.
	/// Note that in contrast to cHashItems, non existing hashes are preserved.
	/// Because it has to be preserved in case of text change flicker.
	/// </summary>
	public class cVocIDItems<cItem> where cItem : cVocIDItem, new()
	{
		internal const int miREQ_VERSION = 40102;
		private const cData.nFormat meDATA_FORMAT = cData.nFormat.Binary;

		/// <summary>
		/// Main list, kept in ascending miVocID order so ItemOfVocID can binary-search it.
		/// </summary>
		private System.Collections.Generic.List<cItem> mItems = new System.Collections.Generic.List<cItem>();
		/// <summary>
		/// Buffer of newly created items, also kept in ascending miVocID order; it is merged into
		/// mItems by TransferItemNew.
		/// </summary>
		private System.Collections.Generic.List<cItem> mItemsNew = new System.Collections.Generic.List<cItem>();
		/// <summary>
		/// Number of new elements until TransferItemNew is called.
		/// </summary>
		private int miItemsCountSqrt;
		/// <summary>
		/// Revision of the vocable file seen by the last CheckHashMatch; while it matches, the
		/// remapping is skipped.
		/// </summary>
		private long mlWikiRevisionID;

		internal cVocIDItems()
		{
			Clear();
		}

		internal void Clear()
		{
			mItems.Clear();
			mItemsNew.Clear();
			CalcNItemSqrt();
			mlWikiRevisionID = 0;
		}

		internal void Dispose()
		{
			mItems.Clear();
			mItemsNew.Clear();
			// After this the lists are null, so any further call on the instance will throw.
			mItems = null;
			mItemsNew = null;
		}

		internal int Count
		{
			get
			{
				return mItems.Count + mItemsNew.Count;
			}
		}

		internal bool HasItemOfVocID(int viVocID)
		{
			return (ItemOfVocID(viVocID, false) != null);
		}

		/// <summary>
		/// Indexes run through mItems first and then mItemsNew. Example: with 3 main items, index 4
		/// returns mItemsNew[1]. Index order is therefore not ascending by voc ID until the buffer
		/// is merged.
		/// </summary>
		internal cItem ItemOfIndex(int viIItem)
		{
			if (viIItem < 0)
			{
				return null;
			}
			if (viIItem < mItems.Count)
			{
				return mItems[viIItem];
			}
			if (viIItem < mItems.Count + mItemsNew.Count)
			{
				return mItemsNew[viIItem - mItems.Count];
			}
			return null;
		}

		public cItem ItemOfVocID(int viVocID, bool vbCreateIfNotExists = false)
		{
			int i = -1;
			int imax = mItems.Count;

			cItem r;

			// Binary search with an exclusive lower bound i and upper bound imax; it stops when
			// imax is i + 1, leaving imax as the first position whose ID is larger.
			while ((i + 1) < imax)
			{
				int mid = gV.HalfFloor(i + imax);
				int curVoc = mItems[mid].miVocID;

				if (curVoc < viVocID)
				{
					i = mid;
				}
				else if (curVoc > viVocID)
				{
					imax = mid;
				}
				else
				{
					return mItems[mid];
				}
			}

			i = -1;
			imax = mItemsNew.Count;

			// Same search on the buffer. Its final imax is the insertion point: for buffer IDs 2,
			// 5, 9 and a search for 6, imax ends at 2, between 5 and 9.
			while ((i + 1) < imax)
			{
				int mid = gV.HalfFloor(i + imax);
				int curVoc = mItemsNew[mid].miVocID;

				if (curVoc < viVocID)
				{
					i = mid;
				}
				else if (curVoc > viVocID)
				{
					imax = mid;
				}
				else
				{
					return mItemsNew[mid];
				}
			}

			if (!vbCreateIfNotExists)
			{
				return null;
			}

			r = new cItem();
			r.miVocID = viVocID;

			// Created only after both searches failed, so one voc ID never appears twice across
			// the two lists.
			mItemsNew.Insert(imax, r);

			// Once the buffer reaches the threshold it is merged, which keeps the cost of
			// inserting into the buffer small.
			if (mItemsNew.Count >= miItemsCountSqrt)
			{
				TransferItemNew();
			}

			return r;
		}

		internal cItem ItemOfVocIDOrEmptyItem(int viVocID)
		{
			cItem r;

			r = ItemOfVocID(viVocID, false);

			if (r == null)
			{
				r = new cItem();
			}

			return r;
		}

		private void CalcNItemSqrt()
		{
			// The threshold is 10 below 100 main items, else the rounded square root, e.g. 10000
			// items give 100 and 150 give 12. It is recomputed only in Clear and Load, not after a
			// merge.
			miItemsCountSqrt = (mItems.Count < 100) ? 10 : Convert.ToInt32(Math.Sqrt(mItems.Count));
		}

		private void TransferItemNew()
		{
			System.Collections.Generic.List<cItem> mItemsNew2 = new System.Collections.Generic.List<cItem>(mItems.Count + mItemsNew.Count);
			int i = 0;
			int j = 0;

			// Standard merge of two sorted lists, run exactly once per element in total. On equal
			// IDs the buffer item is taken first.
			for (int k = mItems.Count + mItemsNew.Count; k > 0; k--)
			{
				if (j == mItemsNew.Count)
				{
					mItemsNew2.Add(mItems[i]);
					i++;
				}
				else if (i == mItems.Count)
				{
					mItemsNew2.Add(mItemsNew[j]);
					j++;
				}
				else if (mItems[i].miVocID < mItemsNew[j].miVocID)
				{
					mItemsNew2.Add(mItems[i]);
					i++;
				}
				else
				{
					mItemsNew2.Add(mItemsNew[j]);
					j++;
				}
			}

			// Both inputs must be fully consumed; otherwise items would be lost when the lists are
			// replaced below.
			gM.AssertTrue(i == mItems.Count && j == mItemsNew.Count);

			mItems.Clear();
			mItemsNew.Clear();

			mItems = mItemsNew2;
		}
		 

		internal int Save(string vsPth, cUI vUI)
		{
			int functionReturnValue = -1;
			cSecureSave vSec;

			if (string.IsNullOrEmpty(vsPth))
			{
				return functionReturnValue;
			}

			// Merging first means only mItems needs to be written.
			TransferItemNew();
			vSec = new cSecureSave(vsPth);
			cDataWriter vWrr = null;

			try
			{
				// Layout: item count, then per item its voc ID (32 bits), hash (64 bits) and
				// subclass payload, and finally the revision ID. Returns 0 on success and -1 on an
				// empty path or failure.
				vWrr = gM.Data.CreateDataWriter(vSec.SavePth, miREQ_VERSION, cData.nFormat.Binary, gM.nVersion.V6);
				vWrr.Write(mItems.Count);

				foreach (cItem mItem in mItems)
				{
					vWrr.Write(mItem.miVocID);
					vWrr.Write(mItem.mlLastHash);
					mItem.Save(vWrr);
				}

				vWrr.Write(mlWikiRevisionID);

				functionReturnValue = 0;
			}
			catch (Exception ex)
			{
				vSec.Exception(ex);
			}
			finally
			{
				cData.SecureClose(vWrr);
			}
			// Runs after the writer is closed in the finally block; write errors reach it through
			// vSec.Exception.
			vSec.FinishAndDispose(vUI, false);

			return functionReturnValue;
		}

		/// <summary>
		/// A missing file is not an error: the collection is emptied and 0 is returned.
		/// </summary>
		internal int LoadOrCreate(gM.nVersion veVersion, string vsPth, cUI vUI)
		{
			if (gIO.FileExists(vsPth))
			{
				return Load(veVersion, vsPth, vUI);
			}

			Clear();
			return 0;
		}

		internal int Load(gM.nVersion veVersion, string vsPth, cUI vUI, bool vbFromConvert = false)
		{
			int functionReturnValue = -1;
			cDataReader vRdr = null;
			bool bNeedsUpdate = false;

			try
			{
				vRdr = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.Binary);
				if (vRdr.VersionError(true, vUI))
				{
					// A version error empties the collection and returns -1; the finally block
					// still closes the reader.
					Clear();
					return functionReturnValue;
				}

				int n = vRdr.ReadInt32();
				// Clear also resets the revision ID and the threshold, which CalcNItemSqrt
				// recomputes once the items are read.
				Clear();

				for (int iItem = 0; iItem < n; iItem++)
				{
					cItem mVocIDItem = new cItem();
					mVocIDItem.miVocID = vRdr.ReadInt32();

					// Files older than miREQ_VERSION stored 32-bit hashes; those are widened here
					// and converted by UpdateToNewHashes after the reader is closed.
					if (vRdr.FileVersion < miREQ_VERSION)
					{
						mVocIDItem.mlLastHash = vRdr.ReadInt32();
					}
					else
					{
						mVocIDItem.mlLastHash = vRdr.ReadInt64();
					}

					mVocIDItem.Load(vRdr);
					// Items are appended in file order, which is ascending by voc ID because Save
					// writes the merged main list.
					mItems.Add(mVocIDItem);
				}

				CalcNItemSqrt();

				// Files older than 40022 carry no revision ID, so 0 forces the next CheckHashMatch
				// to run.
				if (vRdr.FileVersion < 40022)
				{
					mlWikiRevisionID = 0;
				}
				else
				{
					mlWikiRevisionID = vRdr.ReadInt64();
				}

				// changed from int32 to int64
				bNeedsUpdate = vRdr.FileVersion < miREQ_VERSION;

				functionReturnValue = 0;
			}
			catch (Exception ex)
			{
				// On an exception the items read so far stay loaded and -1 is returned.
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
			}

			finally
			{
				cData.SecureClose(vRdr);
			}
			if (bNeedsUpdate)
			{
				UpdateToNewHashes(vsPth, vUI, vbFromConvert);
			}

			return functionReturnValue;
		}

		private void UpdateToNewHashes(string vsPth, cUI vUI, bool vbFromConvert)
		{
			string[] vaDomainPth = cHashConverter.GetExistingTables(gM.mInstallInfo);
			
			if (vaDomainPth == null)
			{
				return;
			}

			int iNUpdateTotal = 0;
			foreach (string sHashConversionTablePth in vaDomainPth)
			{
				gIO.NoExtension(gIO.FileOf(sHashConversionTablePth), cFile.Suffix(gM.nVersion.V6, cFile.nType.HashConversionTable_));
				cHashConversionTable vHashConversionTable = new cHashConversionTable(sHashConversionTablePth);

				// Only tables that load (result 0 or more) are applied; each one runs over all
				// items.
				if (vHashConversionTable.Load(gM.nVersion.V6, vUI) >= 0)
				{
					int iNUpdate = UpdateToNewHashes(vHashConversionTable, vUI);
					iNUpdateTotal += iNUpdate;
				}
			}
			// The file is rewritten in the 64-bit format only when some hash changed, and not
			// while converting.
			if (iNUpdateTotal > 0 && !vbFromConvert)
			{
				Save(vsPth, vUI);
			}
		}

		private int UpdateToNewHashes(cHashConversionTable vHashConversionTable, cUI vUI)
		{
			int iNUpdate = 0;

			foreach (cItem mItem in mItems)
			{
				cVocIDItem mVocIDItem = (cVocIDItem)mItem;

				long lOldHash = mVocIDItem.mlLastHash;

				// A hash outside the 32-bit range cannot be a key in the table, so it is reported
				// and left unchanged.
				if (lOldHash > int.MaxValue || lOldHash < int.MinValue)
				{
					gM.UnexpectedCase("");
					continue;
				}
				int iOldHash = (int)mVocIDItem.mlLastHash;

				long lNewHash;

				if (vHashConversionTable.TryGetValue(iOldHash, out lNewHash))
				{
					mVocIDItem.mlLastHash = lNewHash;
					iNUpdate++;
				}
			}
			return iNUpdate;
		}

		internal bool IsHashMissing
		{
			get
			{
				foreach (cItem mItem in mItems)
				{
					// A hash of 0 counts as missing; RefreshHash with vbOnlyIfMissing fills
					// exactly these.
					if (mItem.mlLastHash == 0)
					{
						return true;
					}
				}
				foreach (cItem mItem in mItemsNew)
				{
					if (mItem.mlLastHash == 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		internal void RefreshHash(cVF vVF, bool vbOnlyIfMissing = false)
		{
			if (vVF == null)
			{
				gM.UnexpectedCase("");
				return;
			}
			foreach (cItem mItem in mItems)
			{
				mItem.RefreshHash(vVF, vbOnlyIfMissing);
			}
			foreach (cItem mItem in mItemsNew)
			{
				mItem.RefreshHash(vVF, vbOnlyIfMissing);
			}
		}

		internal void CheckHashMatch(cVF vVF)
		{
			if (Count == 0)
			{
				return;
			}

			long lWikiRevisionID = vVF.WikiRevisionID;

			if (mlWikiRevisionID == lWikiRevisionID)
			{
				return;
			}

			// The new revision is stored before any matching, so it is kept even when every item
			// already matches.
			mlWikiRevisionID = lWikiRevisionID;
			TransferItemNew();

			cHashItems<cVocIDOfHashItem> mVocIDOfHashItems = new cHashItems<cVocIDOfHashItem>();
			int iNVoc = vVF.MaxVocID;
			// Indexed by voc ID, so every voc ID must lie between 0 and MaxVocID.
			long[] alHashOfVocID = new long[iNVoc + 1];
			bool[] abVocIDAssigned = new bool[iNVoc + 1];
			bool[] abItemAssigned = new bool[mItems.Count];
			int nItemAssigned;
			bool bUnsorted;

			foreach (cVoc mVoc in vVF.Vocs)
			{
				int iVocID = mVoc.ID;
				long lHash = mVoc.Hash;

				cVocIDOfHashItem mVocIDOfHashItem = mVocIDOfHashItems.ItemOfHash(lHash, true);
				// With several vocables sharing a hash, the last one enumerated wins this entry.
				mVocIDOfHashItem.miCurVocID = iVocID;
				alHashOfVocID[iVocID] = lHash;
			}

			nItemAssigned = 0;

			// First pass: an item whose voc ID still carries the hash it stored keeps its ID and
			// claims that vocable.
			for (int iItem = 0; iItem < mItems.Count; iItem++)
			{
				cVocIDItem mVocIDItem = (cVocIDItem)mItems[iItem];
				int iVocID = mVocIDItem.miVocID;

				if (iVocID <= iNVoc && mVocIDItem.mlLastHash == alHashOfVocID[iVocID])
				{
					abItemAssigned[iItem] = true;
					abVocIDAssigned[iVocID] = true;
					nItemAssigned += 1;
				}
			}

			if (nItemAssigned == mItems.Count)
			{
				return;
			}

			bUnsorted = false;

			// Second pass: an unmatched item moves to an unclaimed vocable holding its old hash.
			// Example: an item at ID 7 with hash H, where voc 7 has changed and voc 12 has H,
			// becomes ID 12.
			for (int iItem = 0; iItem < mItems.Count; iItem++)
			{
				if (!abItemAssigned[iItem])
				{
					cVocIDItem mVocIDItem = (cVocIDItem)mItems[iItem];
					cVocIDOfHashItem mVocIDOfHashItem = mVocIDOfHashItems.ItemOfHash(mVocIDItem.mlLastHash, false);

					if (mVocIDOfHashItem != null)
					{
						int iVocID = mVocIDOfHashItem.miCurVocID;

						if (!abVocIDAssigned[iVocID])
						{
							abItemAssigned[iItem] = true;
							abVocIDAssigned[iVocID] = true;
							mVocIDItem.miVocID = iVocID;
							nItemAssigned += 1;
							bUnsorted = true;
						}
					}
				}
			}
			// Items still unmatched after both passes are dropped; the rest keep their relative
			// order.
			if (nItemAssigned < mItems.Count)
			{
				System.Collections.Generic.List<cItem> mItemsNew2 = new System.Collections.Generic.List<cItem>();
				for (int iItem = 0; iItem < mItems.Count; iItem++)
				{
					if (abItemAssigned[iItem])
					{
						mItemsNew2.Add(mItems[iItem]);
					}
				}
				mItems.Clear();
				mItems = mItemsNew2;
			}

			if (bUnsorted)
			{
				// Moving items to new IDs can break the ascending order that the binary search
				// needs, so the list is sorted again.
				cSort<cItem>.Sort(mItems, new cVocIDItems<cItem>.cCompareByVocID());
			}
		}

		internal void Update(cVFBase vVF)
		{
			// This local list shadows the field; the field is reached through this.mItemsNew
			// below.
			System.Collections.Generic.List<cItem> mItemsNew = new System.Collections.Generic.List<cItem>(mItems.Count);

			foreach (cItem mItem in mItems)
			{
				// Keeps only items whose vocable still exists, in their original order, so both
				// lists stay sorted.
				if (vVF.VocExists(mItem.miVocID))
				{
					mItemsNew.Add(mItem);
				}
			}
			mItems = mItemsNew;
			mItemsNew = new System.Collections.Generic.List<cItem>(this.mItemsNew.Count);

			foreach (cItem mItem in this.mItemsNew)
			{
				if (vVF.VocExists(mItem.miVocID))
				{
					mItemsNew.Add(mItem);
				}
			}
			this.mItemsNew = mItemsNew;
		}

		private class cCompareByVocID : System.Collections.Generic.IComparer<cItem>
		{
			public int Compare(cItem x, cItem y)
			{
				if (x.miVocID < y.miVocID)
				{
					return -1;
				}
				if (x.miVocID > y.miVocID)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}
	}

	/// <summary>
	/// Base for the items of cVocIDItems. Save and Load handle only the subclass payload; the
	/// collection itself writes the voc ID and hash.
	/// </summary>
	public abstract class cVocIDItem
	{
		internal int miVocID;
		internal long mlLastHash;

		internal abstract void Save(cDataWriter vDwr);

		internal abstract void Load(cDataReader vDrd);

		internal cVocIDItem()
		{
		}

		internal void RefreshHash(cVF vVF, bool vbOnlyIfMissing)
		{
			// With vbOnlyIfMissing, only items whose hash is 0 are refreshed.
			if (vbOnlyIfMissing && mlLastHash != 0)
			{
				return;
			}

			cVoc mVoc = vVF.VocOfID(miVocID);

			// If no vocable has this ID, the old hash is left as it is.
			if (mVoc != null)
			{
				mlLastHash = mVoc.Hash;
			}
		}
	}

	/// <summary>
	/// Contains voc id and voc new id.
	/// </summary>
	internal class cVocIDOfHashItem : cHashItem
	{
		/// <summary>
		/// Value of the hash-to-vocable map built in CheckHashMatch; Load and Save write nothing
		/// because the map is used only in memory.
		/// </summary>
		internal int miCurVocID;

		internal override void Load(cDataReader vDrd)
		{
		}

		internal override void Save(cDataWriter vDwr)
		{
		}
	}
}
