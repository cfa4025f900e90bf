/*
 * Wraps three-letter ISO 639-3 language codes, with an optional suffix add-on, and lets a combo
 * box select and insert languages by code or caption. cCultureInfos scans one cached array of
 * every .NET culture to find a culture by name, three-letter code, display name or ID, and builds
 * a list of culture display names. cIsoLang splits an input string into a lowercase code and a
 * case-kept add-on, offers shared instances for known languages, and maps old enums and
 * display-language enums to and from them. cIsoLangCboItem pairs a cIsoLang with a caption.
 * cIsoLangSelUI leaves item storage to subclasses and implements selection on top of it, falling
 * back to gM.mLangInfos lookups when no item matches.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Globalization;



namespace Vok.Core.Lang
{
	/// <summary>
	/// Static helper; the private constructor keeps it from being instantiated.
	/// </summary>
	internal class cCultureInfos
	{

		private cCultureInfos()
		{ //no instance
		}



		/// <summary>
		/// Filled once when the type is first used; every lookup below scans this array linearly in
		/// its fixed order.
		/// </summary>
		static CultureInfo[] mInfo = CultureInfo.GetCultures(CultureTypes.AllCultures);


		internal static CultureInfo InvariantCultureInfo()
		{
			// The invariant culture has an empty Name, so an exact name search for "" finds it.
			return CultInfoOfName("");
		}


		/// <summary>
		/// Exact, case-sensitive match on Name; the first hit wins, and the result is null when
		/// nothing matches.
		/// </summary>
		internal static CultureInfo CultInfoOfName(string vsName)
		{

			CultureInfo CultureInfoOfNameRet = default(CultureInfo);

			for (int j = 0; j <= mInfo.Length - 1; j++) {
				if (mInfo[j].Name == vsName) {
					CultureInfoOfNameRet = mInfo[j];
					return CultureInfoOfNameRet;
				}
			}
			return CultureInfoOfNameRet;
		}


		/// <summary>
		/// Several cultures share one three-letter code (for example both "de" and "de-DE" report
		/// "deu"), so the first match in array order is returned. Comparison is case-sensitive, and
		/// null is returned when nothing matches.
		/// </summary>
		internal static CultureInfo CultInfoOfIso(string vsIso639_3)
		{

			// note: this function does not accept the add-ons (such
			// as "-formal") that cIsoLang may have.

			for (int j = 0; j <= mInfo.Length - 1; j++) {
				if (mInfo[j].ThreeLetterISOLanguageName == vsIso639_3) {
					return mInfo[j];
				}
			}

			return null;
		}


		/// <summary>
		/// Any exception from GetCultureInfo, such as an unknown culture ID, is swallowed and
		/// turned into null.
		/// </summary>
		internal static CultureInfo CultInfoOfID(int viID)
		{
			try {
				return CultureInfo.GetCultureInfo(viID);
			} catch {
				return null;
			}
		}


		/// <summary>
		/// DisplayName is localized to the current UI culture, so a name only matches when it is
		/// written in that language; null is returned on no match.
		/// </summary>
		internal static CultureInfo CultInfoOfDisplayName(string vsDisplayName)
		{
			CultureInfo CultureInfoOfDisplayNameRet = default(CultureInfo);

			for (int j = 0; j <= mInfo.Length - 1; j++) {
				if (mInfo[j].DisplayName == vsDisplayName) {
					CultureInfoOfDisplayNameRet = mInfo[j];
					return CultureInfoOfDisplayNameRet;
				}
			}
			return CultureInfoOfDisplayNameRet;
		}


		/// <summary>
		/// Optional "none" and "unknown" entries come first, then culture display names. The work
		/// array has one slot per culture, so excluded cultures leave null slots, which the
		/// StrHasContent check drops when copying. If anything throws, only what was added so far
		/// is returned.
		/// </summary>
		internal static string[] ToStringArray(cUI vUI, bool vbIncludeRegions, bool vbAddNone, bool vbAddUnknown)
		{
			List<string> lsList = new List<string>();
			string[] lsArray = null;

			if (vbAddNone) {
				lsList.Add(vUI.Res( 7493, "(Keine) {{Sprachregion}}"));
			}
			if (vbAddUnknown) {
				lsList.Add(vUI.Res(7237, "(Unbekannt)"));
			}

			try {
				lsArray = new string[mInfo.Length];
				for (int j = 0; j <= mInfo.Length - 1; j++) {
					// Without regions, only cultures lacking the SpecificCultures flag are kept:
					// "de" is listed, "de-DE" is skipped.
					if (vbIncludeRegions || (mInfo[j].CultureTypes & CultureTypes.SpecificCultures) == 0) {
						lsArray[j] = mInfo[j].DisplayName;
					}
				}
				gV.SortStrArray_UNUSED(lsArray, CompareOptions.IgnoreCase);

				for (int j = 0; j <= mInfo.Length - 1; j++) {
					if (gV.StrHasContent(lsArray[j])) {
						lsList.Add(lsArray[j]);
					}
				}
			} catch {
				gM.UnexpectedCase();
			}
			return lsList.ToArray();
		}

	}




	/// <summary>
	/// Fields are assigned only in the constructors, so the shared static instances below can be
	/// handed out without being changed by callers.
	/// </summary>
	public class cIsoLang
	{
		private string msIso639_3;
		/// <summary>
		/// Keeps the case it was given; stays null when the one-string constructor gets null or
		/// empty input.
		/// </summary>
		private string msAddOn;

		/// <summary>
		/// Add-ons are compared case-sensitively, so "deu-formal" yields the add-on "-formal",
		/// which does not equal this constant.
		/// </summary>
		internal const string msADDON_FORMAL = "-FORMAL";
		internal const string msADDON_INFORMAL = "-INFORMAL";
		private const string msADDON_BWGRK_OLD = "-BWGRK";
		private const string msADDON_BWHEB_OLD = "-BWHEB";
		internal const string msADDON_AE = "-AE";
		internal const string msADDON_BE = "-BE";
		/// <summary>
		/// Used by the two-string constructor for a blank code; since it has content, IsValid is
		/// true for it.
		/// </summary>
		private const string msUNKNOWN = "###";

		/// <summary>
		/// These equal the counts of real members in nUILang_OLD (7) and nMediaCollLang_OLD (8, not
		/// counting None).
		/// </summary>
		internal const int miN_UI_LANG_OLD = 7;
		internal const int miN_MEDIA_COLL_LANG_OLD = 8;

		/// <summary>
		/// Created in declaration order when the type initializes; the Is* properties compare
		/// against these.
		/// </summary>
		private static cIsoLang mDANISH = new cIsoLang("dan");
		private static cIsoLang mGERMAN = new cIsoLang("deu");
		private static cIsoLang mGERMAN_FORMAL = new cIsoLang("deu" + msADDON_FORMAL);
		private static cIsoLang mGERMAN_INFORMAL = new cIsoLang("deu" + msADDON_INFORMAL);
		private static cIsoLang mENGLISH = new cIsoLang("eng");
		private static cIsoLang mFRENCH = new cIsoLang("fra");
		private static cIsoLang mITALIAN = new cIsoLang("ita");
		private static cIsoLang mSPANISH = new cIsoLang("spa");
		private static cIsoLang mPOLISH = new cIsoLang("pol");
		private static cIsoLang mPORTUGUESE = new cIsoLang("por");
		private static cIsoLang mOLD_HEBREW = new cIsoLang("hbo");
		private static cIsoLang mOLD_HEBREW_BWHEB_OLD = new cIsoLang("hbo" + msADDON_BWHEB_OLD);
		private static cIsoLang mOLD_GREEK = new cIsoLang("grc");
		private static cIsoLang mOLD_GREEK_BWGRK_OLD = new cIsoLang("grc" + msADDON_BWGRK_OLD);
		private static cIsoLang mLATIN = new cIsoLang("lat");
		private static cIsoLang mMODERN_GREEK = new cIsoLang("ell");
		private static cIsoLang mMODERN_HEBREW = new cIsoLang("heb");
		private static cIsoLang mESPERANTO = new cIsoLang("epo");
		private static cIsoLang mARAMAIC = new cIsoLang("arc");
		private static cIsoLang mCHINESE = new cIsoLang("zho");
		private static cIsoLang mJAPANESE = new cIsoLang("jpn");
		private static cIsoLang mARABIC = new cIsoLang("ara");
		private static cIsoLang mEGYPTIAN_ARABIC = new cIsoLang("arz");
		private static cIsoLang mRUSSIAN = new cIsoLang("rus");
		private static cIsoLang mSWEDISH = new cIsoLang("swe");
		private static cIsoLang mCROATIAN = new cIsoLang("hrv");
		private static cIsoLang mMULTIPLE_LANGUAGES = new cIsoLang("mul");
		private static cIsoLang mUNDETERMINED = new cIsoLang("und");

		/// <summary>
		/// Returned by the old-enum mappers for "none" and for unmatched values, so callers receive
		/// null.
		/// </summary>
		private static cIsoLang mNONE = null;


		public static cIsoLang German { get{ return mGERMAN; } }
		internal static cIsoLang German_Formal { get{ return mGERMAN_FORMAL; } }
		public static cIsoLang English { get{ return mENGLISH; } }
		public static cIsoLang French { get{ return mFRENCH; } }
		public static cIsoLang Italian { get{ return mITALIAN; } }
		public static cIsoLang Spanish { get{ return mSPANISH; } }
		internal static cIsoLang OldHebrew { get{ return mOLD_HEBREW; } }
		internal static cIsoLang OldGreek { get{ return mOLD_GREEK; } }
		internal static cIsoLang Latin { get{ return mLATIN; } }
		internal static cIsoLang Polish { get{ return mPOLISH; } }
		public static cIsoLang Undetermined { get{ return mUNDETERMINED; } }
		internal static cIsoLang MultipleLanguages { get{ return mMULTIPLE_LANGUAGES; } }
		internal static cIsoLang German_Informal { get{ return mGERMAN_INFORMAL; } }
		internal static cIsoLang OldHebrew_BWHEB_OLD { get{ return mOLD_HEBREW_BWHEB_OLD; } }
		internal static cIsoLang OldGreek_BWGRK_OLD { get{ return mOLD_GREEK_BWGRK_OLD; } }
		internal static cIsoLang ModernGreek { get{ return mMODERN_GREEK; } }
		internal static cIsoLang ModernHebrew { get{ return mMODERN_HEBREW; } }
		internal static cIsoLang Esperanto { get{ return mESPERANTO; } }
		internal static cIsoLang Aramaic_UNUSED { get{ return mARAMAIC; } }
		internal static cIsoLang Chinese { get{ return mCHINESE; } }
		internal static cIsoLang Japanese_UNUSED { get{ return mJAPANESE; } }
		internal static cIsoLang Arabic { get{ return mARABIC; } }
		internal static cIsoLang EgyptianArabic_UNUSED { get{ return mEGYPTIAN_ARABIC; } }
		internal static cIsoLang Russian { get{ return mRUSSIAN; } }
		internal static cIsoLang Danish { get{ return mDANISH; } }
		internal static cIsoLang Portuguese { get{ return mPORTUGUESE; } }
		internal static cIsoLang Swedish { get{ return mSWEDISH; } }
		internal static cIsoLang Croatian { get{ return mCROATIAN; } }



		/// <summary>
		/// False when the code is null or empty, which happens when the one-string constructor gets
		/// null, empty or shorter-than-three input.
		/// </summary>
		internal bool IsValid {
			get{ return gV.StrHasContent(msIso639_3); }
		}

		/// <summary>
		/// Plain concatenation; a null add-on adds nothing, so "deu" plus "-FORMAL" gives
		/// "deu-FORMAL", or "deu" when the add-on is excluded.
		/// </summary>
		public string Code(bool vbIncludeAddOn = true)
		{
			if (vbIncludeAddOn) {
				return msIso639_3 + msAddOn;
			} else {
				return msIso639_3;
			}
		}

		/// <summary>
		/// Uppercases the whole result: "deu-formal" becomes "DEU-FORMAL".
		/// </summary>
		public string CodeUCase(bool vbIncludeAddOn)
		{
			if (vbIncludeAddOn) {
				return (msIso639_3 + msAddOn).ToUpper();
			} else {
				return msIso639_3.ToUpper();
			}
		}

		internal string AddOn {
			get{ return msAddOn; }
		}

		internal bool HasAddOn {
			get{ return gV.StrHasContent(msAddOn); }
		}
		internal bool HasAddOnFormal {
			get{ return (msAddOn == msADDON_FORMAL); }
		}
		internal bool HasAddOnInformal {
			get{ return (msAddOn == msADDON_INFORMAL); }
		}


		/// <summary>
		/// Every Is* property matches the add-on too, so German_Formal.IsGerman is false; use
		/// IsGermanOrGermanFormalOrInformal or IsEqual(x, false) to ignore it.
		/// </summary>
		internal bool IsGerman {
			get{ return IsEqual(mGERMAN, true); }
		}
		internal bool IsEnglish {
			get{ return IsEqual(mENGLISH, true); }
		}
		internal bool IsFrench {
			get{ return IsEqual(mFRENCH, true); }
		}
		internal bool IsItalian {
			get{ return IsEqual(mITALIAN, true); }
		}
		internal bool IsSpanish {
			get{ return IsEqual(mSPANISH, true); }
		}
		public bool IsOldGreek {
			get{ return IsEqual(mOLD_GREEK, true); }
		}
		public bool IsOldHebrew {
			get{ return IsEqual(mOLD_HEBREW, true); }
		}
		internal bool IsOldGreek_BWGRK_OLD {
			get{ return IsEqual(mOLD_GREEK_BWGRK_OLD, true); }
		}
		internal bool IsOldHebrew_BWHEB_OLD {
			get{ return IsEqual(mOLD_HEBREW_BWHEB_OLD, true); }
		}
		internal bool IsLatin {
			get{ return IsEqual(mLATIN, true); }
		}
		internal bool IsModernGreek {
			get{ return IsEqual(mMODERN_GREEK, true); }
		}
		internal bool IsModernHebrew {
			get{ return IsEqual(mMODERN_HEBREW, true); }
		}
		internal bool IsEsperanto {
			get{ return IsEqual(mESPERANTO, true); }
		}
		internal bool IsAramaic {
			get{ return IsEqual(mARAMAIC, true); }
		}
		internal bool IsChinese {
			get{ return IsEqual(mCHINESE, true); }
		}
		internal bool IsJapanese {
			get{ return IsEqual(mJAPANESE, true); }
		}
		internal bool IsArabic {
			get{ return IsEqual(mARABIC, true); }
		}
		internal bool IsEgyptianArabic {
			get{ return IsEqual(mEGYPTIAN_ARABIC, true); }
		}
		internal bool IsRussian_UNUSED {
			get{ return IsEqual(mRUSSIAN, true); }
		}
		internal bool IsPolish_UNUSED {
			get{ return IsEqual(mPOLISH, true); }
		}
		internal bool IsMultipleLanguages {
			get{ return IsEqual(mMULTIPLE_LANGUAGES, true); }
		}

		/// <summary>
		/// True only for plain "fra", "ita" or "spa" with an empty add-on.
		/// </summary>
		internal bool IsRomanceLanguage {
			get{ return IsFrench || IsItalian || IsSpanish; }
		}

		/// <summary>
		/// Exact matches only, so "hbo-BWHEB" and "arz" report false.
		/// </summary>
		internal bool IsRightToLeft {
			get{ return IsArabic || IsOldHebrew || IsModernHebrew; }
		}



		/// <summary>
		/// The input is trimmed, its first three characters are lowercased into the code, and the
		/// rest is kept unchanged as the add-on. For example, " DEU-FORMAL " gives "deu" and
		/// "-FORMAL". Input shorter than three characters after trimming leaves both fields empty,
		/// so IsValid is false.
		/// </summary>
		public cIsoLang(string vsIso639_3)
		{
			if (string.IsNullOrEmpty(vsIso639_3)) {
				return;
			}

			vsIso639_3 = vsIso639_3.Trim();

			if (vsIso639_3.Length > 3) {
				msIso639_3 = vsIso639_3.Substring(0, 3).ToLower();
				msAddOn = vsIso639_3.Substring(3);
			} else if (vsIso639_3.Length == 3) {
				msIso639_3 = vsIso639_3.ToLower();
				msAddOn = "";
			} else {
				gM.UnexpectedCase();
				msIso639_3 = "";
				msAddOn = "";
			}
		}

		/// <summary>
		/// Copies both strings; a null model throws.
		/// </summary>
		public cIsoLang(cIsoLang vModel)
		{
			msIso639_3 = vModel.msIso639_3;
			msAddOn = vModel.msAddOn;
		}

		/// <summary>
		/// Unlike the one-string constructor, the code is not cut to three characters. A blank code
		/// becomes "###", and a blank add-on becomes "", so ("DEU", " -FORMAL ") gives "deu" and
		/// "-FORMAL".
		/// </summary>
		internal cIsoLang(string vsIso639_3, string vsAddOn)
		{
			if (string.IsNullOrEmpty(vsIso639_3) || string.IsNullOrEmpty(vsIso639_3.Trim())) {
				msIso639_3 = msUNKNOWN;
			} else {
				msIso639_3 = vsIso639_3.Trim().ToLower();
			}

			if (string.IsNullOrEmpty(vsAddOn) || string.IsNullOrEmpty(vsAddOn.Trim())) {
				msAddOn = "";
			} else {
				msAddOn = vsAddOn.Trim();
			}
		}


		/// <summary>
		/// Values start at 1 and run to Polish = 7; 0 and other values fall to the default branch
		/// of FromUILang_OLD.
		/// </summary>
		internal enum nUILang_OLD
		{
			German_Formal = 1,
			German_Informal,
			English,
			French,
			Italian,
			Spanish,
			Polish
		}

		/// <summary>
		/// Unmatched values call gM.UnexpectedCase and return null.
		/// </summary>
		internal static cIsoLang FromUILang_OLD(nUILang_OLD veUILang_OLD)
		{
			switch (veUILang_OLD) {
				case nUILang_OLD.German_Formal:
					return mGERMAN_FORMAL;
				case nUILang_OLD.German_Informal:
					return mGERMAN_INFORMAL;
				case nUILang_OLD.English:
					return mENGLISH;
				case nUILang_OLD.French:
					return mFRENCH;
				case nUILang_OLD.Italian:
					return mITALIAN;
				case nUILang_OLD.Spanish:
					return mSPANISH;
				case nUILang_OLD.Polish:
					return mPOLISH;
				default:
					gM.UnexpectedCase();
					return mNONE;
			}
		}

		/// <summary>
		/// None = -1 and De = 1 through La = 8, so 0 is not a member.
		/// </summary>
		internal enum nMediaCollLang_OLD
		{
			None = -1,
			De = 1,
			En,
			Fr,
			It,
			Sp,
			Gr,
			He,
			La
		}

		/// <summary>
		/// None returns null quietly, while an unmatched value such as 0 also calls
		/// gM.UnexpectedCase.
		/// </summary>
		internal static cIsoLang FromMediaCollLang_OLD(nMediaCollLang_OLD veMediaCollLang_OLD)
		{
			switch (veMediaCollLang_OLD) {
				case nMediaCollLang_OLD.None:
					return mNONE;
				case nMediaCollLang_OLD.De:
					return mGERMAN;
				case nMediaCollLang_OLD.En:
					return mENGLISH;
				case nMediaCollLang_OLD.Fr:
					return mFRENCH;
				case nMediaCollLang_OLD.It:
					return mITALIAN;
				case nMediaCollLang_OLD.Sp:
					return mSPANISH;
				case nMediaCollLang_OLD.Gr:
					return mOLD_GREEK;
				case nMediaCollLang_OLD.He:
					return mOLD_HEBREW;
				case nMediaCollLang_OLD.La:
					return mLATIN;
				default:
					gM.UnexpectedCase();
					return mNONE;
			}
		}
		/// <summary>
		/// Returns -1, 0 or 1 from ordinal comparison. The add-on decides only when the codes tie,
		/// so "deu-FORMAL" against "deu-INFORMAL" gives -1 because 'F' &lt; 'I'. vIsoLang must not
		/// be null.
		/// </summary>
		internal int Compare(cIsoLang vIsoLang, bool vbIncludeAddOn)
		{
			int iRet = Math.Sign(string.CompareOrdinal(msIso639_3, vIsoLang.msIso639_3));

			if (iRet == 0 & vbIncludeAddOn) {
				iRet = Math.Sign(string.CompareOrdinal(msAddOn, vIsoLang.msAddOn));
			}

			return iRet;
		}

		/// <summary>
		/// A null argument gives false. Both strings are compared ordinally and case-sensitively,
		/// so "-formal" and "-FORMAL" are unequal.
		/// </summary>
		public bool IsEqual(cIsoLang vIsoLang, bool vbIncludeAddOn = true)
		{
			if (vIsoLang == null) {
				return false;
			} else if (vbIncludeAddOn) {
				return msIso639_3 == vIsoLang.msIso639_3 && msAddOn == vIsoLang.msAddOn;
			} else {
				return msIso639_3 == vIsoLang.msIso639_3;
			}
		}

		/// <summary>
		/// True for "deu", "deu-FORMAL" and "deu-INFORMAL"; false for other add-ons, including
		/// lowercase "-formal".
		/// </summary>
		internal bool IsGermanOrGermanFormalOrInformal {
			get{
				if (IsEqual(mGERMAN, true)) {
					return true;
				} else if (IsEqual(mGERMAN, false)) {
					switch (msAddOn) {
						case msADDON_FORMAL:
						case msADDON_INFORMAL:
						case "":
							return true;
						default:
							return false;
					}
				} else {
					return false;
				}
			}
		}

		/// <summary>
		/// Current and unmatched values both return the given default; only unmatched values also
		/// call gM.UnexpectedCase.
		/// </summary>
		internal static cIsoLang FromDisplayLang(cLangInfo.nDisplayLang veDisplayLang, cIsoLang vDefaultIsoLang)
		{
			switch (veDisplayLang) {
				case cLangInfo.nDisplayLang.Current:
					return vDefaultIsoLang;
				case cLangInfo.nDisplayLang.English:
					return cIsoLang.English;
				case cLangInfo.nDisplayLang.German:
					return cIsoLang.German;
				case cLangInfo.nDisplayLang.French:
					return cIsoLang.French;
				case cLangInfo.nDisplayLang.Italian:
					return cIsoLang.Italian;
				case cLangInfo.nDisplayLang.Spanish:
					return cIsoLang.Spanish;
				default:
					gM.UnexpectedCase();
					return vDefaultIsoLang;
			}
		}

		internal cLangInfo.nDisplayLang ToDisplayLang(cLangInfo.nDisplayLang veDefaultDisplayLang)
		{
			return ToDisplayLang(this, veDefaultDisplayLang);
		}

		/// <summary>
		/// Each check includes the add-on, so German_Formal falls through to the default rather
		/// than German. vIsoLang must not be null.
		/// </summary>
		internal static cLangInfo.nDisplayLang ToDisplayLang(cIsoLang vIsoLang, cLangInfo.nDisplayLang veDefaultDisplayLang)
		{
			if (vIsoLang.IsEnglish) {
				return cLangInfo.nDisplayLang.English;
			} else if (vIsoLang.IsFrench) {
				return cLangInfo.nDisplayLang.French;
			} else if (vIsoLang.IsItalian) {
				return cLangInfo.nDisplayLang.Italian;
			} else if (vIsoLang.IsSpanish) {
				return cLangInfo.nDisplayLang.Spanish;
			} else if (vIsoLang.IsGerman) {
				return cLangInfo.nDisplayLang.German;
			} else {
				return veDefaultDisplayLang;
			}
		}

		/// <summary>
		/// Only the five plain languages, with no add-on, get a fixed ID; everything else,
		/// German_Formal included, returns 0.
		/// </summary>
		internal int GetLocaleIDIfKnown()
		{
			if (IsGerman) {
				return 1031;
			} else if (IsEnglish) {
				return 1033;
			} else if (IsFrench) {
				return 1036;
			} else if (IsItalian) {
				return 1040;
			} else if (IsSpanish) {
				return 3082;
			} else {
				return 0;
			}
		}

	}

	/// <summary>
	/// ISortedArrayItem sorts on SortValue, which returns the capitalized caption.
	/// </summary>
	public class cIsoLangCboItem : ISortedArrayItem<string>
	{
		private cIsoLang mIsoLang;
		private string msCaption;
		private nPurpose mePurpose;
		private bool mbLangNameFound;

		internal enum nPurpose
		{
			UserInterface,
			Other
		}

		/// <summary>
		/// Leaves every field at its default, so ToString returns "" and IsoLang is null.
		/// </summary>
		public cIsoLangCboItem()
		{
		}

		/// <summary>
		/// Takes the caption as given and marks the name as found without any lookup.
		/// </summary>
		internal cIsoLangCboItem(cLanguage vLanguage, nPurpose vePurpose)
		{
			mIsoLang = vLanguage.IsoLang;
			msCaption = vLanguage.Caption;
			mePurpose = vePurpose;
			mbLangNameFound = true;
		}

		internal cIsoLangCboItem(cLangInfo vLangInfo, cLangInfo.nDisplayLang veDisplayLang, cUI vUI, nPurpose vePurpose)
		{
			Initialize(vLangInfo, vLangInfo.mIsoLang, veDisplayLang, vUI, vePurpose);
		}

		internal cIsoLangCboItem(cIsoLang vIsoLang, cLangInfo.nDisplayLang veDisplayLang, cUI vUI, nPurpose vePurpose, cLangInfos vLangInfos)
		{
			// The lookup may yield null; Initialize then falls back to the code text.
			Initialize(vLangInfos.LangInfo(vIsoLang, true), vIsoLang, veDisplayLang, vUI, vePurpose);
		}

		/// <summary>
		/// Three cases. A user-interface item whose code is "deu" (ignoring the add-on) gets a
		/// fixed formal or informal caption. Otherwise the language info supplies the name. With no
		/// info, the code itself is shown and LangNameFound is false.
		/// </summary>
		private void Initialize(cLangInfo vLangInfo, cIsoLang vIsoLang, cLangInfo.nDisplayLang veDisplayLang, cUI vUI, nPurpose vePurpose)
		{
			mIsoLang = vIsoLang;
			mePurpose = vePurpose;

			// The add-on is ignored here, so both "deu-FORMAL" and "deu-INFORMAL" enter this
			// branch and never read vLangInfo.
			if ((vePurpose == nPurpose.UserInterface) && vIsoLang.IsEqual(cIsoLang.German, false)) {
				if (vIsoLang.HasAddOnInformal) {
					msCaption = cUI.NoRes("Deutsch (Anrede 'du')"); // -informal
				} else if (vIsoLang.HasAddOnFormal) {
					msCaption = cUI.NoRes("Deutsch (Anrede 'Sie')"); // -formal
				} else {
					// A plain "deu" with neither add-on lands here and takes its name from
					// vLangInfo.
					gM.UnexpectedCase();
					msCaption = vLangInfo.FirstName(veDisplayLang, true, vUI);
				}

				mbLangNameFound = true;

			} else if (!(vLangInfo == null)) {
				msCaption = vLangInfo.FirstName(veDisplayLang, true, vUI);
				mbLangNameFound = true;

			} else {
				gM.UnexpectedCase();
				msCaption = vIsoLang.Code(true);
				mbLangNameFound = false;
			}
		}

		/// <summary>
		/// The getter and setter differ: setting "deutsch" stores it raw, while getting returns
		/// "Deutsch".
		/// </summary>
		public string SortValue {
			get { return ToString(); }
			set { msCaption = value; }
		}



		/// <summary>
		/// Only the first character is uppercased, so "français" becomes "Français" and the rest is
		/// unchanged.
		/// </summary>
		public override string ToString()
		{
			if (string.IsNullOrEmpty(msCaption)) {
				return "";
			} else {
				return char.ToUpper(msCaption[0]) + msCaption.Substring(1);
			}
		}

		public cIsoLang IsoLang { get { return mIsoLang; } }

		/// <summary>
		/// False only when Initialize had no language info and used the code as the caption.
		/// </summary>
		internal bool LangNameFound { get { return mbLangNameFound; } }


		public void Save(cDataWriter vDwr)
		{
			gM.UnexpectedCase();
		}

		public void Load(cDataReader vDrd)
		{
			gM.UnexpectedCase();
		}
	}



	/// <summary>
	/// Subclasses supply item storage and selection; this class builds selection by language or
	/// caption on top of those members.
	/// </summary>
	public abstract class cIsoLangSelUI
	{
		protected internal abstract void Clear();
		protected internal abstract void Fill(cIsoLangCboItem[] vItems);

		protected abstract int ItemCount {get;}

		protected abstract cIsoLangCboItem Item(int vjIndex);
		
		protected abstract cIsoLangCboItem SelectedItem {get;}

		protected internal abstract int SelectedIndex {set; protected get;}

		protected abstract string SelectedText {set;}

		protected internal abstract string Text {get; protected set;}

		protected abstract bool IsDropDownList {get;}

		protected abstract void Insert(int vjInsertAt, cIsoLangCboItem vItem);



		/// <summary>
		/// The selected item's language wins. Otherwise the typed Text is resolved through
		/// gM.mLangInfos, and null is returned when both fail.
		/// </summary>
		internal cIsoLang GetCurrentItem(cUI vUI)
		{

			cIsoLang GetCurrentItemRet = SelectedIsoLang;
			if (!(GetCurrentItemRet == null)) {
				return GetCurrentItemRet;
			} else {
				cLangInfo liCurr = gM.mLangInfos.LangInfo(Text, vUI);
				if (!(liCurr == null)) {
					return liCurr.mIsoLang;
				} else {
					return null;
				}
			}
		}


		public cIsoLang SelectedIsoLang {
			get{
				if (!(SelectedItem == null)) {
					return SelectedItem.IsoLang;
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// Builds a new cLanguage on every call, using the capitalized caption rather than the raw
		/// one.
		/// </summary>
		internal cLanguage SelectedLanguage {
			get{
				cIsoLangCboItem gcBoxIsoLang = SelectedItem;
				if (!(gcBoxIsoLang == null)) {
					return new cLanguage(gcBoxIsoLang.ToString(), gcBoxIsoLang.IsoLang);
				} else {
					return null;
				}
			}
		}


		/// <summary>
		/// Empty input clears both the selection and the text. If assigning SelectedText leaves the
		/// index negative, the caption is written into Text instead.
		/// </summary>
		internal void SetCurrentItem(string vsLangCaption)
		{

			if (string.IsNullOrEmpty(vsLangCaption)) {
				SelectedIndex = -1;
				Text = "";
				return;
			}

			SelectedText = vsLangCaption;


			if (SelectedIndex < 0) {
				Text = vsLangCaption;
			}
		}

		/// <summary>
		/// Null or invalid input is retried as "und", which is valid, so the recursion stops after
		/// one level. Matching includes the add-on, and the first equal item is selected.
		/// </summary>
		internal void SetCurrentItem(cIsoLang vIsoLang, cUI vUI, bool vbAddIfNotFound = false, cIsoLangCboItem.nPurpose vePurpose = cIsoLangCboItem.nPurpose.Other)
		{

			if (vIsoLang == null || !vIsoLang.IsValid) {
				SetCurrentItem(cIsoLang.Undetermined, vUI, vbAddIfNotFound, vePurpose);
				return;
			}

			bool bFound = false;
			for (int jc = 0; jc <= ItemCount - 1; jc++) {
				if (Item(jc).IsoLang.IsEqual(vIsoLang, true)) {
					SelectedIndex = jc;
					bFound = true;
					break;
				}
			}

			if (bFound) {
				return;
			}

			// Looked up only when no item matched; it provides the caption, or the code is used
			// when the lookup returns null.
			cLangInfo liSearchedLang = gM.mLangInfos.LangInfo(vIsoLang, true);

			if (vbAddIfNotFound) {
				cLanguage lng = null;

				if (!(liSearchedLang == null)) {
					lng = new cLanguage(liSearchedLang.FirstName(cLangInfo.nDisplayLang.Current, true, vUI), vIsoLang);
				} else {
					lng = new cLanguage(vIsoLang.Code(true), vIsoLang);
				}

				cIsoLangCboItem iitem = new cIsoLangCboItem(lng, vePurpose);

				//'alphabetischen Einfügeindex bestimmen
				int jInsertAt = 0;
				// Counts items until one compares as 1 (greater) against the new caption, so equal
				// captions end up after existing ones. For example, with "Englisch" and "Latein",
				// "Französisch" is inserted at 1.
				for (int jc = 0; jc <= ItemCount - 1; jc++) {
					if (string.Compare(Item(jc).ToString(), iitem.ToString(), StringComparison.InvariantCultureIgnoreCase) == 1) {
						break;
					}
					jInsertAt++;
				}

				Insert(jInsertAt, iitem);
				SelectedIndex = jInsertAt;

			} else {
				// A drop-down list cannot show free text, so the selection is left untouched; an
				// editable box clears the index and shows the name or code instead.
				if (IsDropDownList) {
					gM.UnexpectedCase();
				} else {
					SelectedIndex = -1;
					Text = (!(liSearchedLang == null) ? liSearchedLang.FirstName(cLangInfo.nDisplayLang.Current, true, vUI) : vIsoLang.Code(true));
				}
			}
		}
	}

}
