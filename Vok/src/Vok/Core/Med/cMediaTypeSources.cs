using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Med
{
	/// <summary>
	/// The sources of one media type for one language: folders and media collections, searched in
	/// their order for a media key. One of them may be where new media files go. Dynamic sources
	/// are the installed collections of the language; they are added on loading and never stored.
	/// </summary>
	internal class cMediaTypeSources
	{
		/// <summary>
		/// How an audio file is returned: as it is found, decoded from MP3 to PCM when the training
		/// options ask for it, decoded if possible, or decoded or not at all.
		/// </summary>
		internal enum nAudioFormat
		{
			LeaveUnchanged,
			UseOptions,
			ShouldBePCM,
			MustBePCM
		}

		internal enum nAllowSources
		{
			All
		}

		// A stored source: its type, '+' when new files go there, and its folder or collection
		// path relative to the vocabulary file (see cInstallInfo.RelativeDiry).
		private const char maFOLDER = 'F';
		private const char maMEDIA_COLL = 'C';
		private const char maDEST_FOR_NEW = '+';
		private const char maNOT_DEST = '-';

		private cMediaSources mParentSources;
		private gM.nMT meMT;
		internal List<cMediaTypeSource> mSources = new List<cMediaTypeSource>();
		private cMediaTypeSource mDestForNewFiles;

		internal cMediaTypeSources(cMediaSources vParentSources, gM.nMT veMT)
		{
			mParentSources = vParentSources;
			meMT = veMT;
		}

		internal cMediaSources ParentSources { get { return mParentSources; } }

		internal gM.nMT MedType { get { return meMT; } }

		internal int Count { get { return mSources.Count; } }

		internal bool IsEmpty { get { return mSources.Count == 0; } }

		internal int IndexOf(cMediaTypeSource vSource) { return mSources.IndexOf(vSource); }

		/// <summary>
		/// Null when no source takes new files.
		/// </summary>
		internal cMediaTypeSource DestForNewFiles
		{
			get { return mDestForNewFiles; }
			set { mDestForNewFiles = value; }
		}

		/// <summary>
		/// The first folder, or "" when there is none.
		/// </summary>
		internal string FirstFolder
		{
			get
			{
				foreach (cMediaTypeSource xSource in mSources)
					if (xSource.meSourceType == cMediaTypeSource.nType.Folder)
						return xSource.msSource;
				return "";
			}
		}

		internal void Clear()
		{
			mSources.Clear();
			mDestForNewFiles = null;
		}

		/// <summary>
		/// A source that is there already is not added again; it only becomes the destination for
		/// new files if asked.
		/// </summary>
		internal cMediaTypeSource AddSource(cMediaTypeSource.nType veSourceType, bool vbIsDynamic, string vsFullDiryOrFullPth, bool vbSetDestForNew = false)
		{
			cMediaTypeSource xSource = GetSource(veSourceType, vsFullDiryOrFullPth);
			if (xSource == null)
			{
				xSource = new cMediaTypeSource(this, veSourceType, vsFullDiryOrFullPth, vbIsDynamic);
				mSources.Add(xSource);
			}
			if (vbSetDestForNew)
				mDestForNewFiles = xSource;
			return xSource;
		}

		internal void RemoveSource(int vjIndex)
		{
			if (vjIndex < 0 || vjIndex >= mSources.Count)
				return;
			if (mSources[vjIndex] == mDestForNewFiles)
				mDestForNewFiles = null;
			mSources.RemoveAt(vjIndex);
		}

		internal void SwapSource(int vjIndex1, int vjIndex2)
		{
			cMediaTypeSource x = mSources[vjIndex1];
			mSources[vjIndex1] = mSources[vjIndex2];
			mSources[vjIndex2] = x;
		}

		internal void RemoveSourcesOfLocation(cFile.nLocation veLocation, cInstallInfo vInstallInfo)
		{
			for (int j = mSources.Count - 1; j >= 0; j--)
				if (mSources[j].Location(vInstallInfo) == veLocation)
					RemoveSource(j);
		}

		/// <summary>
		/// Paths are compared without regard to case; vsFullDiryOrFullPth "" finds the first
		/// source of the type.
		/// </summary>
		internal cMediaTypeSource GetSource(cMediaTypeSource.nType veSourceType, string vsFullDiryOrFullPth)
		{
			foreach (cMediaTypeSource xSource in mSources)
			{
				if (xSource.meSourceType != veSourceType)
					continue;
				if (string.IsNullOrEmpty(vsFullDiryOrFullPth) || string.Equals(xSource.msSource, vsFullDiryOrFullPth, System.StringComparison.OrdinalIgnoreCase))
					return xSource;
			}
			return null;
		}

		internal bool HasSource(cMediaTypeSource.nType veSourceType, string vsFullDiryOrFullPth = "")
		{
			return GetSource(veSourceType, vsFullDiryOrFullPth) != null;
		}

		/// <summary>
		/// The first source that holds the media key. vbIgnoreCase lets a folder file match the key
		/// in any case.
		/// </summary>
		internal cMediaTypeSource GetSource(string vsKey, bool vbIgnoreCase)
		{
			if (string.IsNullOrEmpty(vsKey))
				return null;
			foreach (cMediaTypeSource xSource in mSources)
			{
				switch (xSource.meSourceType)
				{
					case cMediaTypeSource.nType.Folder:
						if (FileInFolder(xSource.msSource, vsKey, vbIgnoreCase) != "")
							return xSource;
						break;
					case cMediaTypeSource.nType.MediaColl:
						if (gM.mMediaCollManager.HasMed(xSource.msSource, meMT, new cMediaCollKey(vsKey)))
							return xSource;
						break;
				}
			}
			return null;
		}

		internal bool HasFileOrString(string vsText, bool vbIgnoreCase = false)
		{
			return GetSource(vsText, vbIgnoreCase) != null;
		}

		/// <summary>
		/// The file of the media key: from a folder as it lies there, from a collection extracted
		/// into vsTempDiry; audio is decoded from MP3 as veAudioFormat says. "" when no source holds
		/// the key, or when PCM is a must and decoding failed.
		/// </summary>
		internal string GetFile(string vsKey, string vsTempDiry, nAudioFormat veAudioFormat, cUser vUser, cTrainOpt vTrainOpt = null, nAllowSources veAllowSources = nAllowSources.All)
		{
			cMediaTypeSource xSource = GetSource(vsKey, false);
			if (xSource == null)
				return "";
			string sPth = xSource.meSourceType == cMediaTypeSource.nType.Folder
				? FileInFolder(xSource.msSource, vsKey, false)
				: gM.mMediaCollManager.GetMed(xSource.msSource, meMT, new cMediaCollKey(vsKey), vsTempDiry);
			if (string.IsNullOrEmpty(sPth) || meMT != gM.nMT.Aud || !gIO.FileHasExtension(sPth, ".mp3"))
				return sPth;

			bool bDecode;
			switch (veAudioFormat)
			{
				case nAudioFormat.UseOptions:
					bDecode = vTrainOpt != null && vTrainOpt.mbAlwaysDecodeMP3;
					break;
				case nAudioFormat.ShouldBePCM:
				case nAudioFormat.MustBePCM:
					bDecode = true;
					break;
				default:
					bDecode = false;
					break;
			}
			if (!bDecode)
				return sPth;
			string sPCMPth = gM.mMediaCollManager.GetMedPCM(sPth, xSource.msSource, new cMediaCollKey(vsKey), vsTempDiry, vUser);
			if (gIO.FileExists(sPCMPth))
				return sPCMPth;
			return veAudioFormat == nAudioFormat.MustBePCM ? "" : sPth;
		}

		/// <summary>
		/// The phonetics of the key, the text of its phonetics file; "" if there is none.
		/// </summary>
		internal string GetPhon(string vsKey, bool vbIgnoreCase)
		{
			cMediaTypeSource xSource = GetSource(vsKey, vbIgnoreCase);
			if (xSource == null)
				return "";
			string sPth = xSource.meSourceType == cMediaTypeSource.nType.Folder
				? FileInFolder(xSource.msSource, vsKey, vbIgnoreCase)
				: gM.mMediaCollManager.GetMed(xSource.msSource, meMT, new cMediaCollKey(vsKey), System.IO.Path.GetTempPath());
			if (!gIO.FileExists(sPth))
				return "";
			return System.IO.File.ReadAllText(sPth).Trim();
		}

		/// <summary>
		/// The file of the key in the folder: the key itself when it has a suffix of the media
		/// type, else the key with the first suffix that exists. "" if there is none.
		/// </summary>
		private string FileInFolder(string vsDiry, string vsKey, bool vbIgnoreCase)
		{
			if (string.IsNullOrEmpty(vsDiry) || !gIO.DiryExists(vsDiry))
				return "";
			cMedType xMedType = gM.mMedType[(int)meMT];
			List<string> lsNames = new List<string>();
			if (xMedType.ContainsSuffix(System.IO.Path.GetExtension(vsKey)))
				lsNames.Add(vsKey);
			foreach (string sSuffix in xMedType.mSuffices)
				lsNames.Add(vsKey + sSuffix);
			foreach (string sName in lsNames)
			{
				string sPth = gIO.PthCombine(vsDiry, sName);
				if (gIO.FileExists(sPth))
					return sPth;
				if (vbIgnoreCase)
				{
					foreach (string sFound in System.IO.Directory.GetFiles(vsDiry))
						if (string.Equals(gIO.FileOf(sFound), sName, System.StringComparison.OrdinalIgnoreCase))
							return sFound;
				}
			}
			return "";
		}

		internal void CopyFrom(cMediaTypeSources vSource, bool vbAlsoDynamicSources)
		{
			Clear();
			AddSources(vSource, vbAlsoDynamicSources);
		}

		/// <summary>
		/// Adds the sources of vSource that are not here yet; true if any was added.
		/// </summary>
		internal bool AddSources(cMediaTypeSources vSource, bool vbAlsoDynamicSources)
		{
			bool bAdded = false;
			foreach (cMediaTypeSource xSource in vSource.mSources)
			{
				if (xSource.mbIsDynamic && !vbAlsoDynamicSources)
					continue;
				if (GetSource(xSource.meSourceType, xSource.msSource) != null)
					continue;
				cMediaTypeSource xNew = new cMediaTypeSource(this, xSource);
				mSources.Add(xNew);
				if (vSource.mDestForNewFiles == xSource)
					mDestForNewFiles = xNew;
				bAdded = true;
			}
			return bAdded;
		}

		internal bool IsEqualTo(cMediaTypeSources vComp, bool vbAlsoDynamicSources)
		{
			List<cMediaTypeSource> l1 = SourcesToCompare(vbAlsoDynamicSources);
			List<cMediaTypeSource> l2 = vComp.SourcesToCompare(vbAlsoDynamicSources);
			if (l1.Count != l2.Count)
				return false;
			for (int j = 0; j < l1.Count; j++)
			{
				if (!l1[j].IsEqualTo(l2[j], vbAlsoDynamicSources))
					return false;
				if ((mDestForNewFiles == l1[j]) != (vComp.mDestForNewFiles == l2[j]))
					return false;
			}
			return true;
		}

		private List<cMediaTypeSource> SourcesToCompare(bool vbAlsoDynamicSources)
		{
			List<cMediaTypeSource> l = new List<cMediaTypeSource>();
			foreach (cMediaTypeSource xSource in mSources)
				if (vbAlsoDynamicSources || !xSource.mbIsDynamic)
					l.Add(xSource);
			return l;
		}

		/// <summary>
		/// The list rows of the sources; without any source, one row to add one.
		/// </summary>
		internal void EnterToList(List<cMediaTypeSourceItem> vItems, cUI vUI)
		{
			foreach (cMediaTypeSource xSource in mSources)
				vItems.Add(new cMediaTypeSourceItem(xSource, vUI));
			if (mSources.Count == 0)
				vItems.Add(new cMediaTypeSourceItem(new cMediaTypeSource(this, cMediaTypeSource.nType.NewSource, "", false), vUI));
		}

		/// <summary>
		/// Adds the installed collections of this media type in the language vIsoLang, for
		/// pictures, videos and texts also in the key language vKeyIsoLang.
		/// </summary>
		internal void AddDynamicSources(cVF vVF, cIsoLang vIsoLang, cIsoLang vKeyIsoLang, cInstallInfo vInstallInfo)
		{
			foreach (cMediaCollInfo xInfo in vInstallInfo.MediaCollInfos)
			{
				if (xInfo.meMedType != meMT || !xInfo.mbExists)
					continue;
				bool bLang = vIsoLang != null && xInfo.HasLang(vIsoLang);
				if (!bLang && vKeyIsoLang != null && meMT != gM.nMT.Aud && meMT != gM.nMT.Pho)
					bLang = xInfo.HasLang(vKeyIsoLang);
				if (bLang)
					AddSource(cMediaTypeSource.nType.MediaColl, true, xInfo.msPth);
			}
		}

		internal string ToStringV(string vsVFDiry, string vsVFFolder, string vsVFFile, cFile.nLocation veVFLocation, cUser vUser, bool vbAlsoDynamicSources)
		{
			List<string> lsItems = new List<string>();
			foreach (cMediaTypeSource xSource in mSources)
			{
				if (xSource.mbIsDynamic && !vbAlsoDynamicSources)
					continue;
				string sRel;
				if (xSource.meSourceType == cMediaTypeSource.nType.Folder)
					sRel = gM.mInstallInfo.RelativeDiry(gM.nVersion.V6, gIO.WithDirSep(xSource.msSource), vsVFDiry, vsVFFolder, vsVFFile, veVFLocation, vUser);
				else
					sRel = gIO.PthCombine(gM.mInstallInfo.RelativeDiry(gM.nVersion.V6, gIO.WithDirSep(gIO.DiryOf(xSource.msSource)), vsVFDiry, vsVFFolder, vsVFFile, veVFLocation, vUser), gIO.FileOf(xSource.msSource));
				lsItems.Add((xSource.meSourceType == cMediaTypeSource.nType.Folder ? maFOLDER : maMEDIA_COLL).ToString()
					+ (xSource == mDestForNewFiles ? maDEST_FOR_NEW : maNOT_DEST) + sRel);
			}
			return string.Join(cMediaSources.msSOURCES_SEP, lsItems);
		}

		/// <summary>
		/// Reads what ToStringV wrote, after the stored sources of this type are removed; dynamic
		/// sources stay.
		/// </summary>
		internal void FromStringV(gM.nVersion veVersion, string vsText, string vsVFDiry, string vsVFFolder, string vsVFFile, cFile.nLocation veVFLocation, cUser vUser)
		{
			for (int j = mSources.Count - 1; j >= 0; j--)
				if (!mSources[j].mbIsDynamic)
					RemoveSource(j);
			if (string.IsNullOrEmpty(vsText))
				return;
			foreach (string sItem in vsText.Split(new[] { cMediaSources.msSOURCES_SEP }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				if (sItem.Length < 3)
					continue;
				string sRel = sItem.Substring(2);
				cMediaTypeSource.nType eType = sItem[0] == maMEDIA_COLL ? cMediaTypeSource.nType.MediaColl : cMediaTypeSource.nType.Folder;
				string sFull;
				if (eType == cMediaTypeSource.nType.Folder)
					sFull = gM.mInstallInfo.AbsoluteDiry(veVersion, sRel, false, vsVFDiry, vsVFFolder, vsVFFile, veVFLocation, vUser);
				else
					sFull = gIO.PthCombine(gM.mInstallInfo.AbsoluteDiry(veVersion, gIO.DiryOf(sRel), false, vsVFDiry, vsVFFolder, vsVFFile, veVFLocation, vUser), gIO.FileOf(sRel));
				AddSource(eType, false, sFull, sItem[1] == maDEST_FOR_NEW);
			}
		}
	}
}
