using System; using System.IO;
using System.Collections.Generic;
namespace Vok.Core.VF {
#region cVFBase
	/// <summary> The V+ file, which stores vocabs and categories. File extension is .ovk. VF means Vok File. Where a cCat object is 
	/// passed to a cVFBase method, it must be owned by the respective cVF object. cVFBase is a base class for
	/// cVF without additional features needed for editing voc and cat data. </summary> 
	public abstract class cVFBase {
		protected internal int miFileVersion;
		#region Access
		/// <summary> The cVFBase object has either 
		///  (a) no read access, or 
		///  (b) read access and the right to escalate to write access, or 
		///  (c) write access with the right to de-escalate to read access. 
		/// (Write access and loosing the right to escalate to write access at the same time is
		/// not possible, e.g. because it would make further work with cVFBase impossible in case
		/// the write requires confirmation. Throwing an exception during the write would force
		/// us to close the file half-written, which may be unacceptable) </summary>  
		protected internal enum nAccessType { Empty, Read, Write }
		protected nAccessType meAccessType = nAccessType.Empty;
		string msWriteAccessPth = "";
		#endregion
		#region Load & Save
		const int miFIX_TABLE_COUNT = 4;

		protected abstract int ReqVersion { get; }

		protected internal abstract void Load(gM.nVersion veVersion, Stream vBaseStream, bool vbSettingsOnly); 

		protected internal abstract void Load(gM.nVersion veVersion, string vsPth, bool vbSettingsOnly);

		protected internal abstract void Save(Stream vBaseStream); 

		protected internal abstract void Save(string vsPth); 

		protected abstract void SetReadAccess2(); 

		protected abstract void SetWriteAccess2(string vsPth);

		protected internal abstract void Close();
		protected abstract cVoc CreateNewVoc(int viID);

		/// <summary>
		/// For efficiency, cVFBase may create an index that is invalidated if the contents change.
		/// It is also good to know if the index is invalid but contained in memory, so that we
		/// can mark it as currupted. 
		/// </summary> 
		internal abstract void InvalidateIndex();
		#endregion
		public Vok.Core.VEntry.Sty.cStys StysCommon { get { return mStysCommon; } }
		Vok.Core.VEntry.Sty.cStys mStysCommon = new Vok.Core.VEntry.Sty.cStys();

		/// <summary> Returns the languages autotexts for the language with index viLang (1 or 2). </summary> 
		internal Vok.Core.VEntry.cAutoTexts AutoTexts(int viLang) { return mAutoTexts[viLang]; }
		/// <summary>
		/// Index 0 is never filled, so the languages use 1 and 2 directly as array indices.
		/// </summary>
		Vok.Core.VEntry.cAutoTexts[] mAutoTexts = new Vok.Core.VEntry.cAutoTexts[3];

		public cAbbrevs Abbrevs { get { return mAbbrevs;  } set { mAbbrevs = value; } }
		protected cVFOpt Opts { get { return mOpts; } } cVFOpt mOpts;
		cAbbrevs mAbbrevs = new cAbbrevs();

		internal cVFBase() {
			mOpts = new cVFOpt();
			mStysCommon = new Vok.Core.VEntry.Sty.cStys();
			mAutoTexts[1] = new Vok.Core.VEntry.cAutoTexts();
			mAutoTexts[2] = new Vok.Core.VEntry.cAutoTexts();
		}
		#region Vocs
		List<cVoc> mVocs = new List<cVoc>();
		Dictionary<int, cVoc> mdicVocOfID = new Dictionary<int, cVoc>();
		/// <summary> A voc may not have the same ID as another voc. 
		/// However, if there are no more vocs, the ID will be reset to zero, i.e. 
		/// the first voc added will have ID=1. To increment the ID should be OK because
		/// the V+file exchange faciliy preserves the IDs. It is 
		/// also possible to add a certain voc with a certain ID (see NewVoc(int viID)), thus 
		/// allowing the file format to remain unchanged. </summary> 
		int miMaxVocID;
		internal bool VocExists(int viID) { return mdicVocOfID.ContainsKey(viID); }

		protected internal IEnumerable<cVoc> Vocs { get { return mVocs; } }
		internal int MaxVocID { get { return miMaxVocID; } }
		public int VocCount { get { return mVocs.Count; } }
		protected internal cVoc VocOfIndex(int vjIndex) { return mVocs[vjIndex]; } //NOTE primarily used by UI
		public cVoc VocOfID(int viID) { cVoc V = null; mdicVocOfID.TryGetValue(viID, out V); return V; }

		/// <summary> Generates a new voc with a unique VocID </summary> 
		protected internal cVoc NewVoc() { return CreateNewVoc(MaxVocID + 1); }
		/// <summary> Generates voc with a specific ID, used at file load time. </summary> 
		internal cVoc NewVoc(int viID) { gM.AssertFalse(mdicVocOfID.ContainsKey(viID)); return CreateNewVoc(viID); }

		/// <summary> Use a negative index to append the voc at the end. </summary> 
		protected internal void AddVoc(cVoc vVoc, int vjIndexInVocs = -1) { 
			gM.AssertTrue(vVoc.ID > 0);
			// An index that is negative or at/after the end appends the voc. In that case only the
			// new voc's IndexInVocs has to be set.
			if (vjIndexInVocs < 0 || vjIndexInVocs >= VocCount) { 
				vVoc.IndexInVocs = VocCount; mVocs.Add(vVoc); 
			} else { 
				mVocs.Insert(vjIndexInVocs, vVoc);
				// Inserting moves every later voc back by one, so their IndexInVocs values are
				// renumbered from the insertion point to the end.
				for (; vjIndexInVocs < mVocs.Count; ++vjIndexInVocs) mVocs[vjIndexInVocs].IndexInVocs = vjIndexInVocs;
			}
			// Add throws when the ID is already present. Even so, the voc has already been put
			// into mVocs by then.
			mdicVocOfID.Add(vVoc.ID, vVoc); miMaxVocID = Math.Max(miMaxVocID, vVoc.ID);
			InvalidateIndex();
		}
		
		protected internal void UpdateVoc(cVoc vVoc) { InvalidateIndex(); }

		protected internal void DeleteVoc(cVoc vVoc) { 
			int j = mVocs.IndexOf(vVoc);
			if (j >= 0) { mVocs.RemoveAt(j); for (; j < mVocs.Count; ++j) mVocs[j].IndexInVocs = j; }
			mdicVocOfID.Remove(vVoc.ID); 
			// The highest ID is only recomputed when the deleted voc held it. If no vocs are left
			// it becomes 0, so NewVoc hands out ID 1 next.
			if (miMaxVocID == vVoc.ID) {
				miMaxVocID = 0;
				foreach (cVoc V in mVocs)
					miMaxVocID = Math.Max(miMaxVocID, V.ID);
			}
			// The voc is disposed after the ID lookup has used vVoc.ID, so it does not have to
			// outlive this call.
			vVoc.Dispose();
			InvalidateIndex();
		}

		protected void ClearVocsAndCatsInternal() { 
			mVocs.Clear(); mdicVocOfID.Clear(); miMaxVocID = 0; 
			mCats.Clear(); mdicCatOfTableName.Clear();
			InvalidateIndex();
		}

		protected int VocsCapacity { set { if (value > mVocs.Capacity) mVocs.Capacity = value; } }
		/// <summary> We simply re-assign the index of each voc to the sort. </summary>
		protected internal void SetBaseSort(cSelection vSelection) { 
			List<cVoc> L = new List<cVoc>(VocCount);
			int i = 0;
			foreach (cSelection.cItem ItemI in vSelection.mItems) {
				cVoc V = VocOfID(ItemI.miVocID);
				if (V != null) {
					// The new order follows the selection. Vocs that have been deleted in the
					// meantime (null) are skipped and do not use up an index.
					L.Add(V); V.IndexInVocs = i; ++i;
				}
			}
			if (L.Count < VocCount) {
				gM.UnexpectedCase(""); // we missed out some vocs?
				// Vocs that the selection did not mention are appended in their old order, so no
				// voc is dropped from the file.
				foreach (cVoc V in mVocs)
					if (!L.Contains(V)) { L.Add(V); V.IndexInVocs = i; ++i; }
			}
			mVocs = L;
			InvalidateIndex();
		}
		#endregion
		#region Cats

		List<cCat> mCats = new List<cCat>();
		Dictionary<string, cCat> mdicCatOfTableName = new Dictionary<string, cCat>();

		protected internal IEnumerable<cCat> Cats { get { return mCats; } }
		public int CatCount { get { return mCats.Count; } }

		/// <summary> Returns the cat of the given name or null if there is none. </summary> 
		public cCat Cat(string vsTableName) {
			if (!mdicCatOfTableName.ContainsKey(vsTableName)) return null;
			else return mdicCatOfTableName[vsTableName];
		}

		/// <summary> Used internally and by UI. </summary> 
		protected internal cCat Cat(int vjCatIndex) { gM.AssertTrue(vjCatIndex < mCats.Count); return mCats[vjCatIndex]; }

		/// <summary> Returns the tablenames of all cats. </summary> 
		public string[] CatNames {
			get {
				if (mCats.Count == 0) return new string[0];
				List<string> L = new List<string>(mCats.Count);
				foreach (cCat Cat in mCats) L.Add(Cat.TableName);
				return L.ToArray();
			}
		}

		/// <summary> Returns true iff the file contains a cat with the given table name. </summary> 
		public bool ContainsCat(string vsTableName) { return mdicCatOfTableName.ContainsKey(vsTableName); }

		/// <summary> Returns the position of the table with the given table name or -1 if it's not there. </summary>
		protected internal int CatIndex(string vsTableName) {
			int L = mCats.Count;
			for (int i = 0; i < L; ++i)
				if (mCats[i].TableName == vsTableName) return i;
			return -1; // table not found
		}

		protected internal bool AddCatInternal(cCat vNewCat) {
			if (ContainsCat(vNewCat.TableName)) return false;
			mCats.Add(vNewCat); mdicCatOfTableName.Add(vNewCat.TableName, vNewCat);
			// The cat has just been appended, so this index is CatCount-1. Every voc is told about
			// it and gains the matching per-cat slot.
			int viCatIndex = CatIndex(vNewCat.TableName);
			foreach (cVoc V in Vocs) V.AddCat(viCatIndex);
			return true;
		}
		protected bool DeleteCatInternal(cCat vCat){
			// The position has to be found before removing, because each voc deletes its slot by
			// that same index.
			int viCatIndex = CatIndex(vCat.TableName);
			if (viCatIndex < 0 || !mCats.Remove(vCat)) return false;
			mdicCatOfTableName.Remove(vCat.TableName);
			foreach (cVoc V in Vocs) V.DeleteCat(viCatIndex);
			return true;
		}
		#endregion

		protected void SaveHeader(cBinaryWriter vBwr) {
			vBwr.Write(ReqVersion);
			// The order of writes here is the file layout that LoadHeader reads back. Changing the
			// order in one method without the other breaks existing files.
			vBwr.Write(40143);
			Opts.Save(vBwr);
			StysCommon.Save(vBwr); mAutoTexts[1].Save(vBwr); mAutoTexts[2].Save(vBwr);
			Abbrevs.Save(vBwr);

			// A cat count is written even when it is zero, so the reader always finds an Int32 at
			// this point.
			vBwr.Write(CatCount); // 4Bytes
			foreach (cCat Cat in Cats) Cat.Save(vBwr);

			vBwr.Write(VocCount); //4 Bytes
			// The recorded version is updated only after the header has been written, and it
			// matches the number stored in the file.
			miFileVersion = 40143;
		}

		/// <summary>Returns the version of the voc file being loaded, -1 if it's not a voc file </summary>
		protected int LoadHeader(cBinaryReader vBrd) { 
			// A version error returns -1 before any state changes, so a file that is not a voc
			// file leaves options and cats untouched.
			if (vBrd.VersionError(false)) return -1; 
			miFileVersion = vBrd.FileVersion; 

			Opts.Load(vBrd);
			StysCommon.Load(vBrd); 
			// The options are loaded first because the autotexts need their language codes.
			mAutoTexts[1].Load(vBrd, Opts.IsoLang1); 
			mAutoTexts[2].Load(vBrd, Opts.IsoLang2);

			Abbrevs.Load(vBrd);

			int vCatCount = vBrd.ReadInt32();
			// AddCatInternal skips a table name that is already present, so a duplicate cat read
			// from the file is dropped without notice.
			for (int i = 0; i < vCatCount; ++i) AddCatInternal(new cCat(vBrd, miFileVersion));
			// The value returned is the voc count that SaveHeader wrote last. It is not a version
			// number.
			return vBrd.ReadInt32();
		}

		protected enum nNotFoundAction { ReturnNull, ReturnEmptyOpt, CreateNewOpt }
		protected internal virtual void Dispose() {
			// Write access is given back through SetReadAccess2 before the state is reset, so any
			// file handle the subclass holds is released.
			if (meAccessType == nAccessType.Write) SetReadAccess();
			meAccessType = nAccessType.Empty;
			if (mOpts != null) mOpts.Dispose();
			mStysCommon.Dispose();
			foreach (cCat Cat in mCats) Cat.Dispose();
			mCats.Clear();
			foreach (cVoc Voc in mVocs) Voc.Dispose();
			mVocs.Clear();
		}
		internal void AllowReadAccess() { if (meAccessType == nAccessType.Empty) meAccessType = nAccessType.Read; }
		internal gM.nVFOpenError SetReadAccess() { 
			switch (meAccessType) {
				case nAccessType.Empty: return gM.nVFOpenError.NoRead;
				case nAccessType.Write: 
					SetReadAccess2(); msWriteAccessPth = ""; meAccessType = nAccessType.Read; 
					return gM.nVFOpenError.None; 
				default: /* read */ return gM.nVFOpenError.None;
			}
		}
		internal gM.nVFOpenError SetWriteAccess(cFile.nLocation veLocation, string vsPth, cUI vUI, 
				bool vbOverrideWriteAccessDenial = false) {
			switch (meAccessType) {
				case nAccessType.Empty: gM.UnexpectedCase(""); return gM.nVFOpenError.NoRead;
				case nAccessType.Read: {
					// The installed-folder check is only made when the installed and voc folders
					// differ. vbOverrideWriteAccessDenial skips it altogether.
					if (veLocation==cFile.nLocation.Installed && gM.mInstallInfo.DirysDiffer(cFile.nFolder.Voc) 
							&& !vbOverrideWriteAccessDenial) {
						string s = gV.Tx(vUI.Res(5782, "Die V+datei '~1' befindet sich im Installations-Verzeichnis und kann daher nicht verändert werden."), 
							new string[] { gIO.FileOf(vsPth) });
						s = s + "\r\n\r\n" + vUI.Res(5783, "Wenn Sie die Datei bearbeiten möchten, kopieren Sie sie bitte zu den öffentlichen"
							+ " oder Ihren persönlichen V+dateien.");
						s = s + " " + vUI.Res(5784, "Das schützt Sie davor, dass Ihre Änderungen durch zukünftige Updates oder Programmversionen überschrieben werden.");
						s = s + " " + vUI.Res(5785, "Klicken Sie dazu in der Dateileiste mit der rechten Maustaste auf diese Datei.");
						gM.OS.MsgBox(s, vUI.Res(5786, "Schreibzugriff verweigert!"), cOS.MessageBoxButtons.OK, 
							cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
						// When write access is refused, the object stays readable (state b) and is
						// never left without access.
						meAccessType = nAccessType.Read;
						return gM.nVFOpenError.NoWrite;
					}
					try { 
						SetWriteAccess2(vsPth); 
						// The path and the state are only set after SetWriteAccess2 has succeeded.
						// An exception takes the catch branch and keeps read access.
						msWriteAccessPth = vsPth; meAccessType = nAccessType.Write;
						return gM.nVFOpenError.None;
					} catch {
						string s = null;
						switch (veLocation) {
							case cFile.nLocation.Installed: 
								s = gV.Tx(vUI.Res(8207, "Der Schreibzugriff auf die mitgelieferte V+datei '~1' wurde verweigert."), 
									new string[] { gIO.FileOf(vsPth) }); break;
							case cFile.nLocation.Common: 
								s = gV.Tx(vUI.Res(8208, "Der Schreibzugriff auf die öffentliche V+datei '~1' wurde verweigert."), 
									new string[] { gIO.FileOf(vsPth) }); break;
							case cFile.nLocation.Personal: 
								s = gV.Tx(vUI.Res(8209, "Der Schreibzugriff auf die persönliche V+datei '~1' wurde verweigert."), 
									new string[] { gIO.FileOf(vsPth) }); break;
							default: 
								s = gV.Tx(vUI.Res(5787, "Der Schreibzugriff auf die V+datei '~1' wurde verweigert."), 
									new string[] { gIO.FileOf(vsPth) }); break;
						}
						s = s + "\r\n\r\n" + vUI.Res(5788, "Dieser Fehler{{error}} kann auftreten, wenn die Datei gerade von einem anderen Anwender"
							+ " bearbeitet wird oder sich in einem Verzeichnis befindet, auf das Sie keinen Schreibzugriff haben.");
						s = s + "\r\n" + gV.Tx(vUI.Res(8210, "(Dateiordner: ~1)"), new string[] { gIO.DiryOf(vsPth) });
						gM.OS.MsgBox(s, vUI.Res(5789, "Schreibzugriff verweigert!"), cOS.MessageBoxButtons.OK, 
							cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
						meAccessType = nAccessType.Read;
						return gM.nVFOpenError.NoWrite;
					}
				}
				// A second request while write access is already held succeeds even if vsPth is
				// different, and the stored path stays as it was.
				default: /* write */ return gM.nVFOpenError.None;
			}
		}
		internal bool HasWriteAccess { get { return meAccessType == nAccessType.Write; } }
		internal bool HasWriteAccessTo(string vsPth) 
			{ return HasWriteAccess && msWriteAccessPth.ToUpper()==vsPth.ToUpper(); }
		internal bool IsLoaded() { return meAccessType!=nAccessType.Empty; }
	}
	#endregion
}
