/*
 * Describes one downloadable vocabulary file listed in an online directory and reads, writes and
 * displays its metadata. Load reads the fields in the same order that Save writes them, except for
 * the creation date, which only newer file versions store. After reading, Load builds the local
 * target file name and, for a fixed set of known downloads, replaces the language settings. Info
 * turns the loaded fields into display text. HashCode keys the entry by its download URL. A
 * separate constructor fills the same fields from an older input format.
 */
using System;
using System.Text;

using Vok.Core;
using Vok.Core.User;
using Vok.Core.Lang;
using Vok.Core.VF;
using Vok.Core.User;

namespace Vok.Core.Online
{
	public class cWebDirFile
	{
		/// <summary>
		/// File version from which Save's creation date is present in the stream; older data has no
		/// such field.
		/// </summary>
		internal const int miREQ_VERSION = 30908;
						
		internal string msUrlDownload;
		internal string msUrlPreview;
		internal string msGroup;
		public string msFolder;
		internal Lang.cLanguage mTargetGroup;
		public string msFile;
		/// <summary>
		/// Only indices 1 and 2 are filled by the loaders and written by Save; Clear resets all
		/// three.
		/// </summary>
		internal Lang.cLanguage[] mLang = new Lang.cLanguage[3];
		internal string msAuthor;
		internal string msReferences;
		internal string msContents;
		internal int miVocCount;
		internal DateTime mtDateCreated;
		internal DateTime mtDateChanged;
		internal float mfDpM;
		internal long mlSizeExtr;
		internal long mlSizeCompr;
		internal cWebDir.nAudience meAudience;
		internal bool mbLoaded; //Nicht stored.
		internal string msNewFile; //Nicht stored.

        internal bool mbAddedToDownloadManager; 

		internal Wiki.cWikiRef mWikiRef;
		internal cWebDirFile()
		{
		}
		/// <summary>
		/// Fills the object from the older input format rather than from a cDataReader.
		/// </summary>
		internal cWebDirFile(Upgrade.cInput vInput, Lang.cLangInfos vLangInfos, cUI vUI)

		{
            if (!gM.AssertTrue(true)) return;

			LoadVT2_UNUSED(vInput, vLangInfos, vUI);
		}
		internal cWebDirFile(cDataReader vDrd)
		{
			Load(vDrd);
		}
		internal void Clear()
		{
			msUrlDownload = "";
			msUrlPreview = "";
			msGroup = "";
			msFolder = "";
			mTargetGroup = null;
			msFile = "";
			mLang[0] = null;
			mLang[1] = null;
			mLang[2] = null;
			msAuthor = "";
			msReferences = "";
			msContents = "";
			miVocCount = 0;
			mtDateCreated = gV.DtmMinValue;
			mtDateChanged = gV.DtmMinValue;
			mfDpM = 0;
			mlSizeExtr = 0;
			mlSizeCompr = 0;
			meAudience = cWebDir.nAudience.None;
			mbLoaded = false;
			msNewFile = "";
		}
		internal void Dispose()
		{
			mWikiRef = null;
		}
		/// <summary>
		/// Reads the older format, which stores no preview URL and no creation date; those fields
		/// stay at their cleared values.
		/// </summary>
		internal void LoadVT2_UNUSED(Upgrade.cInput vInput, Lang.cLangInfos vLangInfos, cUI vUI)
		{
            if (!gM.AssertTrue(true)) return;

			Clear();
			try
			{
				// If reading the audience number fails, the audience falls back to None and
				// reading continues with the URL.
				meAudience = (cWebDir.nAudience)vInput.ReadInt();
			}
			catch
			{
				meAudience = cWebDir.nAudience.None;
			}

			msUrlDownload = vInput.ReadStrAndRestore();
			msUrlPreview = "";
			msGroup = vInput.ReadStrAndRestore();
			msFolder = vInput.ReadStrAndRestore();
			mTargetGroup = null;
			msFile = vInput.ReadStrAndRestore();
			mLang[1] = new Lang.cLanguage(vInput.ReadStrAndRestore(), vLangInfos, vUI);
			mLang[2] = new Lang.cLanguage(vInput.ReadStrAndRestore(), vLangInfos, vUI);
			msAuthor = vInput.ReadStrAndRestore();
			msReferences = vInput.ReadStrAndRestore();
			msContents = vInput.ReadStrAndRestore();
			miVocCount = vInput.ReadInt();
			mtDateChanged = vInput.ReadDtmOfDbl();
			mfDpM = vInput.ReadSng();
			mlSizeExtr = vInput.ReadLng(); 
			mlSizeCompr = vInput.ReadLng(); 
			mtDateCreated = gV.DtmMinValue;
			mbLoaded = false;
			// The new name swaps the V2 suffix for the V6 one, using the VP pair when the name
			// ends in the V2 VP suffix and the VT pair otherwise.
			if (gV.StrEndsWithB(msFile, gM.msSUFFIX_VP(gM.nVersion.V2)))
			{
				msNewFile = gIO.ChangeExtension(msFile, gM.msSUFFIX_VP(gM.nVersion.V2), gM.msSUFFIX_VP(gM.nVersion.V6));
			}
			else
			{
				msNewFile = gIO.ChangeExtension(msFile, gM.msSUFFIX_VT(gM.nVersion.V2), gM.msSUFFIX_VT(gM.nVersion.V6));
			}

			// The folder name is used as a language caption so it can take part in inferring the
			// target group together with both languages.
			mTargetGroup = VF.cVF.InferTargetGroup(mLang[1], mLang[2], new Lang.cLanguage(msFolder, gM.mLangInfos, vUI));
		}
		/// <summary>
		/// mTargetGroup, mLang[1] and mLang[2] must be non-null here, because their own Save
		/// methods are called.
		/// </summary>
		internal void Save(cDataWriter vDwr)
		{

			vDwr.Write((int) meAudience);
			vDwr.Write(msUrlDownload);
			vDwr.Write(msUrlPreview);
			vDwr.Write(msGroup);
			vDwr.Write(msFolder);
			mTargetGroup.Save(vDwr);
			vDwr.Write(msFile);
			mLang[1].Save(vDwr);
			mLang[2].Save(vDwr);
			vDwr.Write(msAuthor);
			vDwr.Write(msReferences);
			vDwr.Write(msContents);
			vDwr.Write(miVocCount);
			vDwr.Write(mtDateCreated);
			vDwr.Write(mtDateChanged);
			vDwr.Write(mfDpM);
			vDwr.Write(mlSizeExtr);
			vDwr.Write(mlSizeCompr);
		}
		internal void Load(cDataReader vDrd)
		{
			int e = vDrd.ReadInt32();
			try
			{
				meAudience = (cWebDir.nAudience) e;
			}
				catch
			{
				meAudience = cWebDir.nAudience.None;
			}

			msUrlDownload = vDrd.ReadString();
			msUrlPreview = vDrd.ReadString();
			msGroup = vDrd.ReadString();
			msFolder = vDrd.ReadString();
			mTargetGroup = new Lang.cLanguage(vDrd);
			msFile = vDrd.ReadString();
			mLang[1] = new Lang.cLanguage(vDrd);
			mLang[2] = new Lang.cLanguage(vDrd);
			msAuthor = vDrd.ReadString();
			msReferences = vDrd.ReadString();
			msContents = vDrd.ReadString();
			miVocCount = vDrd.ReadInt32();
			// Below version 30908 no creation date was written, so the next value in the stream is
			// the change date.
			if (vDrd.FileVersion < miREQ_VERSION)
			{
				mtDateCreated = gV.DtmMinValue;
			}
			else
			{
				mtDateCreated = vDrd.ReadDtm();
			}
			mtDateChanged = vDrd.ReadDtm();
			mfDpM = vDrd.ReadSingle();
			mlSizeExtr = vDrd.ReadInt64();
			mlSizeCompr = vDrd.ReadInt64();
			mbLoaded = false;

			// A name ending in the source version's VP suffix loses that suffix before
			// gM.WithSuffixVTCur is applied; any other name is passed to it unchanged.
			if (gV.StrEndsWithB(msFile, gM.msSUFFIX_VP(vDrd.SourceVersion)))
			{
				msNewFile = gM.WithSuffixVTCur(gIO.NoExtension(msFile, gM.msSUFFIX_VP(vDrd.SourceVersion)));
			}
			else
			{
				msNewFile = gM.WithSuffixVTCur(msFile);
			}
			// Takes the file part of the download URL, with '/' turned into the local separator,
			// minus the V6 VC suffix. For example, a URL ending in "Chemie_Elemente" plus that
			// suffix gives "Chemie_Elemente", which selects German for both languages below.
			string sName = gIO.NoExtension(gIO.FileOf(gV.SReplace(msUrlDownload, '/', gIO.DirSepChar)), gM.msSUFFIX_VC(gM.nVersion.V6));
			switch (sName)
			{
				case "Botanik_Pflanzenfamilien":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Chemie_Elemente":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Chemie_Verbindungen":
					CorrectLangs(true, cIsoLang.German, cIsoLang.MultipleLanguages);
					break;
				case "Deutsch_Anglizismen":
				case "Deutsch_Ost-West":
				case "Deutsch_Rechtschreibung":
				case "Deutsch_Stil":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Englisch_SAT":
				case "Englisch_Slang":
					CorrectLangs(true, cIsoLang.English, cIsoLang.English);
					break;
				case "Geographie_Hauptstaedte":
				case "Geographie_Laenderkennzeichen":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Geschichte_Presidents":
					CorrectLangs(true, cIsoLang.English, cIsoLang.English);
					break;
				case "Geschichte_Zahlen":
					CorrectLangs(true, cIsoLang.Latin, cIsoLang.MultipleLanguages);
					break;
				case "Jura_Strafrecht":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Klassik_Mythologie":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Kommunikation_ABC":
				case "Kommunikation_Braille-Schrift":
				case "Kommunikation_Morsecode":
				case "Kommunikation_Smilies":
					CorrectLangs(true, cIsoLang.MultipleLanguages, cIsoLang.German);
					break;
				case "Literaturwiss_Lyrik":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Mathematik_Rechnen":
					CorrectLangs(true, cIsoLang.German, cIsoLang.MultipleLanguages);
					break;
				case "Medizin_Terminologie":
					CorrectLangs(true, cIsoLang.Latin, cIsoLang.German);
					break;
				case "Naturwiss_Erfindungen":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Physik_Einheiten":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
				case "Theologie_KG-Begriffe":
				case "Theologie_Perikopen":
					CorrectLangs(true, cIsoLang.German, cIsoLang.German);
					break;
			}
		}
		/// <summary>
		/// Keeps each language caption but replaces its ISO language, so both mLang[1] and mLang[2]
		/// must already be set, as Load ensures. Every shown call passes true, so the target group
		/// always becomes German.
		/// </summary>
		private void CorrectLangs(bool vbTargetGroupGerman, cIsoLang vIsoLang1, cIsoLang vIsoLang2) {
			if (vbTargetGroupGerman ) mTargetGroup = new Lang.cLanguage("Deutsch", cIsoLang.German);
			mLang[1] = new Lang.cLanguage(mLang[1].Caption, vIsoLang1);
			mLang[2] = new Lang.cLanguage(mLang[2].Caption, vIsoLang2);								
		}
		/// <summary>
		/// Liefert eine Infozeichenkette.
		/// </summary>
		public string Info(bool vbIncludeSource, cUI vUI)
		{
			var sb = new StringBuilder();

			if (miVocCount > 0) {
				// SingOrPl picks the singular resource when the count is 1 and the plural resource
				// otherwise, so 1 gives "1 V+eintrag".
				sb.Append(gV.CultStr(miVocCount) + " " + gV.SingOrPl(vUI.Res(5836, "V+eintrag"), vUI.Res(5837, "V+einträge"), miVocCount) + "\r\n");
			}
			// The dash is added only when both languages exist, so a single language appears alone
			// on the line.
			if (mLang[1] != null ) {
				sb.Append(mLang[1].Caption);
				if (mLang[2] != null) sb.Append(" - ");
			}
			if (mLang[2] != null) sb.Append(mLang[2].Caption);
			sb.Append("\r\n");
			sb.Append(msContents + "\r\n\r\n");
			if (gV.StrHasContent(msAuthor)) {
				sb.Append(gV.Tx(vUI.Res(5838, "Von ~1"), msAuthor) + "\r\n");
			}
			// The date shown on this line is mtDateChanged.
			sb.Append(gV.Tx(vUI.Res(5839, "Erstellt am ~1"), gV.CultStr(mtDateChanged, false)) + "\r\n");
			if (gV.StrHasContent(msReferences)) {
				if (gV.StrBeginsWithT(msReferences, "(c)") || gV.StrBeginsWithB(msReferences, "©")) {
					sb.Append(msReferences + "\r\n");
				} else {
					sb.Append(gV.Tx(vUI.Res(5842, "(c) ~1"), msReferences) + "\r\n");
				}
			}
			sb.Append("\r\n");

			// Download rate and size lines are left out when their values are zero or negative.
			if (mfDpM > 0 ) sb.Append(gV.Tx(vUI.Res(5843, "Downloads pro Monat: ~1"), gV.CultStr(mfDpM, 0, false)) + "\r\n");
			if (mlSizeCompr > 0 ) sb.Append(gV.Tx(vUI.Res(5844, "Dateigröße: ~1"), gV.CultFileLength(mlSizeCompr, vUI: vUI)) + "\r\n");
			if (vbIncludeSource) {
				if (mWikiRef!=null) {
					sb.AppendLine(gV.Tx(vUI.Res(8980, "Quelle: ~1 (~2)"), mWikiRef.msCaption, mWikiRef.msBaseUrl));
				} else {
					sb.AppendLine(gV.Tx(vUI.Res(8981, "Quelle: ~1"), cUrl.NoHttp(cUrl.DownloadRoot)));
				}
			}
			return sb.ToString();
		}

		internal bool AudienceMatchesCompilation()
		{
			return cWebDir.AudienceMatchesCompilation(meAudience);
		}

		internal long HashCode
		{
			// Adding the wiki base URL in front lets the same relative download URL from different
			// wiki sources produce different hashes.
			get { return gV.GetInt64HashFromString(mWikiRef == null ? msUrlDownload : mWikiRef.msBaseUrl + msUrlDownload); }
		}
	}

    public class cWebDirFileHashItem : cHashItem
    {
        /// <summary>
        /// Both overrides are empty, so nothing of this item is written to or read from the stream.
        /// </summary>
        internal override void Save(cDataWriter vDwr) { }
        internal override void Load(cDataReader vDrd) { }
    }
}
