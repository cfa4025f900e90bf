using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.User;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Med
{
	/// <summary>
	/// A media collection: media files stored one after the other in a data file (.md), and an
	/// index (.mi) of keys that point to them. Several keys may share one media record. Removed
	/// media stay in the data file until CompactData rewrites it.
	/// Index layout: file version, author type, media type, the counts of key records, media
	/// records and formats, the offsets of the key records, media records and key texts; then the
	/// formats (length and UTF-8 bytes each), the key records (cMediaCollKeyRef), the media records
	/// (cMediaCollMedRef) and the key texts.
	/// </summary>
	public class cMediaColl
	{
		internal const int miFILE_VERSION = 40102;
		private const int miHEADER_BYTES = 4 + 1 + 1 + 6 * 4;

		/// <summary>
		/// The outcome of AddMed; Overflow when the data file would pass 2 GB, so the media was
		/// not added.
		/// </summary>
		internal class cAddMedResult
		{
			internal bool Overflow { get; private set; }
			internal cMediaCollKeyRef mKeyRef;

			internal cAddMedResult(bool vbOverflow, cMediaCollKeyRef vKeyRef)
			{
				Overflow = vbOverflow;
				mKeyRef = vKeyRef;
			}
		}

		private string msPthBase;
		private gM.nMT meMedType;
		private gM.nVersion meVersion;
		private bool mbReadOnly;
		private gM.nAuthorType meAuthorType = gM.nAuthorType.Unknown;
		private int miFileVersion = miFILE_VERSION;
		private List<cMediaCollKeyRef> mKeyRefs = new List<cMediaCollKeyRef>();
		private List<cMediaCollMedRef> mMedRefs = new List<cMediaCollMedRef>();
		private List<string> msFormats = new List<string>();
		private int mjKeyRefNext;
		private bool mbChanged;
		private cBinaryWriter mDataWriter;

		/// <summary>
		/// Opens the collection vsPthBase (path without suffix); IndexLoaded tells whether its index
		/// could be read.
		/// </summary>
		internal cMediaColl(string vsPthBase, bool vbReadOnly, gM.nMT veMedType, gM.nVersion veVersion)
		{
			msPthBase = vsPthBase;
			mbReadOnly = vbReadOnly;
			meMedType = veMedType;
			meVersion = veVersion;
			IndexLoaded = LoadIndex();
		}

		/// <summary>
		/// Opens the collection vsPthBase for adding media, or starts it when there is none (or,
		/// with vbKillFileIfExists, after deleting the old one).
		/// </summary>
		internal cMediaColl(gM.nMT veMedType, string vsPthBase, gM.nAuthorType veAuthorType, bool vbKillFileIfExists)
		{
			msPthBase = vsPthBase;
			meMedType = veMedType;
			meVersion = gM.nVersion.V6;
			meAuthorType = veAuthorType;
			if (vbKillFileIfExists)
			{
				gIO.SecureKill(IndexPth);
				gIO.SecureKill(DataPth);
			}
			if (gIO.FileExists(IndexPth))
			{
				IndexLoaded = LoadIndex();
			}
			else
			{
				IndexLoaded = true;
				mbChanged = true;
			}
		}

		internal bool IndexLoaded { get; private set; }

		internal bool Changed { get { return mbChanged; } }

		internal string IndexPth { get { return msPthBase + gM.msSUFFIX_MI(meVersion); } }

		private string DataPth { get { return msPthBase + gM.msSUFFIX_MD(meVersion); } }

		internal string FileBase { get { return gIO.FileOf(msPthBase); } }

		internal gM.nMT MedType { get { return meMedType; } }

		internal gM.nAuthorType AuthorType { get { return meAuthorType; } }

		internal int KeyRefCount { get { return mKeyRefs.Count; } }

		internal int MedRefCount
		{
			get
			{
				int n = 0;
				foreach (cMediaCollMedRef xMedRef in mMedRefs)
					if (!xMedRef.Deleted) n++;
				return n;
			}
		}

		private Encoding KeyEncoding
		{
			get { return miFileVersion < 40102 ? Encoding.Default : Encoding.UTF8; }
		}

		// ----------------------------------------------------------------- index

		private bool LoadIndex()
		{
			cBinaryReader brd = null;
			try
			{
				if (!gIO.FileExists(IndexPth))
					return false;
				brd = gM.Data.CreateBinaryReader(IndexPth, Encoding.UTF8, false, false);
				miFileVersion = brd.ReadInt32();
				meAuthorType = (gM.nAuthorType)(sbyte)brd.ReadByte();
				brd.ReadByte(); // media type, given by the caller
				int nKeyRef = brd.ReadInt32();
				int nMedRef = brd.ReadInt32();
				int nFormat = brd.ReadInt32();
				int iKeyRefOffset = brd.ReadInt32();
				int iMedRefOffset = brd.ReadInt32();
				int iKeyOffset = brd.ReadInt32();
				for (int j = 0; j < nFormat; j++)
				{
					int iLen = brd.ReadInt16();
					msFormats.Add(Encoding.UTF8.GetString(brd.ReadBytes(iLen)));
				}
				for (int j = 0; j < nKeyRef; j++)
					mKeyRefs.Add(new cMediaCollKeyRef(meVersion, brd, miFileVersion, j, iKeyRefOffset));
				for (int j = 0; j < nMedRef; j++)
					mMedRefs.Add(new cMediaCollMedRef(meVersion, brd, miFileVersion, j, iMedRefOffset));
				foreach (cMediaCollKeyRef xKeyRef in mKeyRefs)
					xKeyRef.LoadKey(brd, KeyEncoding, iKeyOffset);
				mKeyRefs.RemoveAll(x => x.Deleted);
				return true;
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, IndexPth);
				mKeyRefs.Clear();
				mMedRefs.Clear();
				msFormats.Clear();
				return false;
			}
			finally
			{
				cData.SecureClose(brd);
			}
		}

		private void SaveIndex(string vsPth)
		{
			cBinaryWriter bwr = null;
			try
			{
				gIO.CreateDiryForPth(vsPth);
				byte[][] yKeys = new byte[mKeyRefs.Count][];
				int iKeyStart = 0;
				for (int j = 0; j < mKeyRefs.Count; j++)
				{
					yKeys[j] = Encoding.UTF8.GetBytes(mKeyRefs[j].msKey ?? "");
					mKeyRefs[j].mjStart = iKeyStart;
					mKeyRefs[j].mhLength = (short)yKeys[j].Length;
					iKeyStart += yKeys[j].Length;
				}
				int iFormatBytes = 0;
				foreach (string sFormat in msFormats)
					iFormatBytes += 2 + Encoding.UTF8.GetByteCount(sFormat);
				int iKeyRefOffset = miHEADER_BYTES + iFormatBytes;
				int iMedRefOffset = iKeyRefOffset + mKeyRefs.Count * cMediaCollKeyRef.EntryBytes(miFILE_VERSION);
				int iKeyOffset = iMedRefOffset + mMedRefs.Count * cMediaCollMedRef.EntryBytes(miFILE_VERSION);

				bwr = gM.Data.CreateBinaryWriter(vsPth, Encoding.UTF8, false);
				bwr.Write(miFILE_VERSION);
				bwr.Write((byte)(sbyte)meAuthorType);
				bwr.Write((byte)meMedType);
				bwr.Write(mKeyRefs.Count);
				bwr.Write(mMedRefs.Count);
				bwr.Write(msFormats.Count);
				bwr.Write(iKeyRefOffset);
				bwr.Write(iMedRefOffset);
				bwr.Write(iKeyOffset);
				foreach (string sFormat in msFormats)
				{
					byte[] y = Encoding.UTF8.GetBytes(sFormat);
					bwr.Write((short)y.Length);
					bwr.Write(y);
				}
				foreach (cMediaCollKeyRef xKeyRef in mKeyRefs)
					xKeyRef.Save(bwr);
				foreach (cMediaCollMedRef xMedRef in mMedRefs)
					xMedRef.Save(bwr);
				foreach (byte[] y in yKeys)
					bwr.Write(y);
			}
			finally
			{
				cData.SecureClose(bwr);
			}
			miFileVersion = miFILE_VERSION;
		}

		/// <summary>
		/// Writes the index, also after changes made to its key records (as the media collection
		/// editor makes them). The data file stays open for further adding with
		/// vbKeepDataWriteStreamsOpen.
		/// </summary>
		internal void Save(cUI vUI, bool vbKeepDataWriteStreamsOpen)
		{
			if (!vbKeepDataWriteStreamsOpen)
				CloseDataWriter();
			try
			{
				SaveIndex(IndexPth);
				mbChanged = false;
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, IndexPth);
			}
		}

		/// <summary>
		/// Saves at once, and tells so through vdelShowStatus.
		/// </summary>
		internal void MayAutoSave(cUI vUI, gM.ShowStatusSimple vdelShowStatus)
		{
			if (!mbChanged)
				return;
			if (vdelShowStatus != null)
				vdelShowStatus.Invoke(gV.Tx(vUI.Res(9548, "Media-Sammlung ~1 wird gespeichert..."), new string[] { FileBase }));
			Save(vUI, true);
			if (vdelShowStatus != null)
				vdelShowStatus.Invoke("");
		}

		/// <summary>
		/// Writes the index in the current layout to vsNewPth, as converting older collections
		/// does, and releases this collection.
		/// </summary>
		internal void SaveIndexAsAndDispose(string vsNewPth, cUI vUI)
		{
			try
			{
				SaveIndex(vsNewPth);
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, vsNewPth);
			}
			Dispose();
		}

		internal double TestSaveIndexCallsPerSecond_DEV(cUser vUser, cUI vUI)
		{
			string sPth = gIO.PthCombine(vUser.Diry(cFile.nFolder.Data_Temp), "SaveIndexTest" + gM.msSUFFIX_MI(gM.nVersion.V6));
			DateTime tStart = DateTime.Now;
			int n = 0;
			while ((DateTime.Now - tStart).TotalSeconds < 1)
			{
				SaveIndex(sPth);
				n++;
			}
			double dSec = (DateTime.Now - tStart).TotalSeconds;
			gIO.SecureKill(sPth);
			return n / dSec;
		}

		/// <summary>
		/// Writes the index only if it changed here and was not opened read-only.
		/// </summary>
		internal void Close(cUI vUI)
		{
			if (mbChanged && !mbReadOnly)
				Save(vUI, false);
			else
				CloseDataWriter();
		}

		internal void Dispose()
		{
			CloseDataWriter();
			mKeyRefs.Clear();
			mMedRefs.Clear();
			msFormats.Clear();
		}

		private void CloseDataWriter()
		{
			cData.SecureClose(mDataWriter);
			mDataWriter = null;
		}

		// ----------------------------------------------------------------- keys

		internal cMediaCollKeyRef KeyRef(int vjIndex)
		{
			return mKeyRefs[vjIndex];
		}

		internal cMediaCollKeyRef KeyRef(string vsKey)
		{
			return mKeyRefs.Find(x => x.msKey == vsKey);
		}

		internal cMediaCollKeyRef KeyRefFirst()
		{
			mjKeyRefNext = 0;
			return KeyRefNext();
		}

		internal cMediaCollKeyRef KeyRefNext()
		{
			if (mjKeyRefNext >= mKeyRefs.Count)
				return null;
			return mKeyRefs[mjKeyRefNext++];
		}

		internal cMediaCollMedRef MedRef(cMediaCollKeyRef vKeyRef)
		{
			if (vKeyRef == null || vKeyRef.mjMedRef < 0 || vKeyRef.mjMedRef >= mMedRefs.Count)
				return null;
			return mMedRefs[vKeyRef.mjMedRef];
		}

		internal cMediaCollMedRef GetMedRef(cMediaCollKey vKey)
		{
			return MedRef(KeyRef(vKey.Key));
		}

		internal bool HasMed(string vsKey)
		{
			cMediaCollMedRef xMedRef = MedRef(KeyRef(vsKey));
			return xMedRef != null && !xMedRef.Deleted;
		}

		internal bool HasMed(cMediaCollKey vKey)
		{
			return HasMed(vKey.Key);
		}

		/// <summary>
		/// The format of the media, its suffix without the dot, e.g. "MP3".
		/// </summary>
		internal string Format(cMediaCollMedRef vMedRef, cUI vUI)
		{
			if (vMedRef.FormatID < 0 || vMedRef.FormatID >= msFormats.Count)
				return "";
			return msFormats[vMedRef.FormatID];
		}

		internal void SetKeyAndMedDate(string vsKey, long vlKeyChangedDate, long vlMedFileChangedDate)
		{
			cMediaCollKeyRef xKeyRef = KeyRef(vsKey);
			if (xKeyRef == null)
				return;
			xKeyRef.mlKeyChangedDate = vlKeyChangedDate;
			cMediaCollMedRef xMedRef = MedRef(xKeyRef);
			if (xMedRef != null)
				xMedRef.mlMedFileChangedDate = vlMedFileChangedDate;
			mbChanged = true;
		}

		/// <summary>
		/// Removes the keys; their media stay in the data file for the other keys that share them,
		/// else until CompactData.
		/// </summary>
		internal void DelKeys(string vsKey)
		{
			if (mKeyRefs.RemoveAll(x => x.msKey == vsKey) > 0)
				mbChanged = true;
		}

		/// <summary>
		/// Removes the keys and marks their media removed.
		/// </summary>
		internal void DelMedsAndKeys(string vsKey)
		{
			foreach (cMediaCollKeyRef xKeyRef in mKeyRefs)
			{
				cMediaCollMedRef xMedRef = xKeyRef.msKey == vsKey ? MedRef(xKeyRef) : null;
				if (xMedRef != null)
					xMedRef.Deleted = true;
			}
			DelKeys(vsKey);
		}

		// ----------------------------------------------------------------- media

		internal static string NewTempPth(string vsDiryTemp, string vsSuffixWithoutDot)
		{
			return gIO.PthCombine(vsDiryTemp, "Med" + Guid.NewGuid().ToString("N") + "." + vsSuffixWithoutDot);
		}

		internal string GetMed(cMediaCollKey vKey, string vsDiryTemp)
		{
			cMediaCollMedRef xMedRef = GetMedRef(vKey);
			if (xMedRef == null || xMedRef.Deleted)
				return "";
			return GetMed(xMedRef, vsDiryTemp);
		}

		/// <summary>
		/// Copies the media out of the data file into a new file in vsDiryTemp; "" on an error.
		/// </summary>
		internal string GetMed(cMediaCollMedRef vMedRef, string vsDiryTemp)
		{
			CloseDataWriter();
			cBinaryReader brd = null;
			cBinaryWriter bwr = null;
			string sPth = NewTempPth(vsDiryTemp, Format(vMedRef, null).ToLower());
			try
			{
				brd = gM.Data.CreateBinaryReader(DataPth, Encoding.UTF8, false, false);
				brd.BaseStreamPosition = vMedRef.mjBegin;
				byte[] y = brd.ReadBytes(vMedRef.miLength);
				gIO.CreateDiryForPth(sPth);
				bwr = gM.Data.CreateBinaryWriter(sPth, Encoding.UTF8, false);
				bwr.Write(y);
				return sPth;
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, DataPth);
				return "";
			}
			finally
			{
				cData.SecureClose(brd);
				cData.SecureClose(bwr);
			}
		}

		/// <summary>
		/// Stores the file vsSourcePth under vsKey, at the end of the data file. With vbDateNow the
		/// dates are now, else the file's change time; vbStoreHash keeps a hash of the content;
		/// vbAppendKey adds a further key even if vsKey is there already, else an existing key is
		/// pointed at the new media. Null when the file could not be read.
		/// </summary>
		internal cAddMedResult AddMed(string vsSourcePth, string vsKey, cUI vUI, bool vbDateNow, bool vbStoreHash = false, bool vbAppendKey = false)
		{
			byte[] y;
			try
			{
				y = System.IO.File.ReadAllBytes(vsSourcePth);
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, vsSourcePth);
				return null;
			}
			try
			{
				if (mDataWriter == null)
				{
					gIO.CreateDiryForPth(DataPth);
					mDataWriter = gM.Data.CreateBinaryWriter(DataPth, Encoding.UTF8, true);
				}
				long lBegin = mDataWriter.BaseStreamLength;
				if (lBegin + y.Length > int.MaxValue)
					return new cAddMedResult(true, null);
				mDataWriter.BaseStreamPosition = lBegin;
				mDataWriter.Write(y);

				string sFormat = gIO.SuffixOfFile(vsSourcePth, false).ToUpper();
				int jFormat = msFormats.IndexOf(sFormat);
				if (jFormat < 0)
				{
					msFormats.Add(sFormat);
					jFormat = msFormats.Count - 1;
				}
				DateTime tDate = vbDateNow ? DateTime.Now : System.IO.File.GetLastWriteTime(vsSourcePth);
				long lHash = vbStoreHash ? gV.GetInt64HashFromBytes(y) : 0;
				mMedRefs.Add(new cMediaCollMedRef(jFormat, (int)lBegin, y.Length, tDate, lHash));

				cMediaCollKeyRef xKeyRef = vbAppendKey ? null : KeyRef(vsKey);
				if (xKeyRef == null)
				{
					xKeyRef = new cMediaCollKeyRef();
					xKeyRef.msKey = vsKey;
					xKeyRef.Deleted = false;
					mKeyRefs.Add(xKeyRef);
				}
				xKeyRef.mjMedRef = mMedRefs.Count - 1;
				xKeyRef.mlKeyChangedDate = tDate.ToBinary();
				mbChanged = true;
				return new cAddMedResult(false, xKeyRef);
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, DataPth);
				return null;
			}
		}

		/// <summary>
		/// The key gets the new media; the old one stays until CompactData.
		/// </summary>
		internal void ReplaceMed(string vsSourcePth, string vsKey, cUI vUI)
		{
			cMediaCollMedRef xOld = MedRef(KeyRef(vsKey));
			if (AddMed(vsSourcePth, vsKey, vUI, true) != null && xOld != null)
				xOld.Deleted = !IsReferenced(xOld);
		}

		private bool IsReferenced(cMediaCollMedRef vMedRef)
		{
			foreach (cMediaCollKeyRef xKeyRef in mKeyRefs)
				if (MedRef(xKeyRef) == vMedRef)
					return true;
			return false;
		}

		/// <summary>
		/// Removes the keys marked deleted (as the media collection editor marks them), rewrites the
		/// data file with only the media that a remaining key points at, and saves the index.
		/// </summary>
		internal void CompactData(cUI vUI)
		{
			CloseDataWriter();
			mKeyRefs.RemoveAll(x => x.Deleted);
			string sNewPth = DataPth + ".tmp";
			cBinaryReader brd = null;
			cBinaryWriter bwr = null;
			try
			{
				List<cMediaCollMedRef> xNewMedRefs = new List<cMediaCollMedRef>();
				Dictionary<cMediaCollMedRef, int> jNewOfOld = new Dictionary<cMediaCollMedRef, int>();
				brd = gM.Data.CreateBinaryReader(DataPth, Encoding.UTF8, true, false);
				bwr = gM.Data.CreateBinaryWriter(sNewPth, Encoding.UTF8, false);
				int jBegin = 0;
				foreach (cMediaCollKeyRef xKeyRef in mKeyRefs)
				{
					cMediaCollMedRef xMedRef = MedRef(xKeyRef);
					if (xMedRef == null || xMedRef.Deleted)
					{
						xKeyRef.mjMedRef = -1;
						continue;
					}
					if (!jNewOfOld.ContainsKey(xMedRef))
					{
						brd.BaseStreamPosition = xMedRef.mjBegin;
						bwr.Write(brd.ReadBytes(xMedRef.miLength));
						xMedRef.mjBegin = jBegin;
						jBegin += xMedRef.miLength;
						xNewMedRefs.Add(xMedRef);
						jNewOfOld[xMedRef] = xNewMedRefs.Count - 1;
					}
					xKeyRef.mjMedRef = jNewOfOld[xMedRef];
				}
				cData.SecureClose(brd);
				cData.SecureClose(bwr);
				brd = null;
				bwr = null;
				gIO.SecureKill(DataPth);
				System.IO.File.Move(sNewPth, DataPth);
				mMedRefs = xNewMedRefs;
				mbChanged = true;
				Save(vUI, false);
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, DataPth);
			}
			finally
			{
				cData.SecureClose(brd);
				cData.SecureClose(bwr);
			}
		}

		// ----------------------------------------------------------------- old texts

		/// <summary>
		/// Turns the keys written in the old BWHEB or BWGRK font encoding into Unicode.
		/// </summary>
		internal void ConvertToUnicode(cIsoLang vOldIsoLang)
		{
			foreach (cMediaCollKeyRef xKeyRef in mKeyRefs)
			{
				if (vOldIsoLang.IsOldHebrew_BWHEB_OLD)
					xKeyRef.msKey = cTheoFonts.UnicodeOfBwHeb(CorrectOldHebrewBWHEB(xKeyRef.msKey), true);
				else if (vOldIsoLang.IsOldGreek_BWGRK_OLD)
					xKeyRef.msKey = cTheoFonts.UnicodeOfBwGrk(xKeyRef.msKey, true);
			}
			mbChanged = true;
		}

		/// <summary>
		/// Old BWHEB texts kept the square brackets as the codes [H61] and [H63].
		/// </summary>
		internal static string CorrectOldHebrewBWHEB(string vsText)
		{
			vsText = gV.SReplace(vsText, "[H61]", "[", false);
			return gV.SReplace(vsText, "[H63]", "]", false);
		}
	}
}
