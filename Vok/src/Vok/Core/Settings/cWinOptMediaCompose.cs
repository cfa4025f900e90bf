/*
 * Holds the options for compiling media: language, media type and source, which line parts of
 * words and phrases to include, filters on text, date, tested, deleted and bookmark state, ignore
 * rules, product choice, destination file settings and audio processing steps. SetPrefs writes
 * defaults into most fields in one pass. A few fields get defaults only under tools access, and
 * miDestFileNewLocation is never assigned there.
 */
using System;
using gM = Vok.Core.gM;

																								namespace Vok.Core.Settings  {

																								/// <summary>
																								/// Options for compiling media.
																								/// </summary>
																								public class cWinOptMediaCompose {
public string msLang ;
public int miMedType;
public int miSource;

public string msSourceVF;

public bool mbWrdLinNormal;
public bool mbWrdGap ;
public bool mbWrdLinForm;
public bool mbWrdLinComment;
public bool mbWrdAddInfo;
public bool mbPhrLinNormal;
public bool mbPhrGap ;
public bool mbPhrLinForm;
public bool mbPhrLinComment;
public bool mbPhrAddInfo;
public bool mbSeparateWrdAndPhr;

public bool mbUseRigForEndings;
public string msMedDiry ;
public string msSourceMedColl ;
public bool mbSourceMedCollFilter;
public int miFilterText ;
public bool mbFilterTextMin;
public bool mbFilterTextMax;
public bool mbFilterDateMin;
public bool mbFilterDateMax;
public int miFilterTested;
public int miFilterDeleted;
public int miFilterBookmark;
public System.DateTime mtFilterDateMin ;
public System.DateTime mtFilterDateMax ;
public string msFilterTextMin ;
public string msFilterTextMax;
public bool mbIgnoreIdentical;
public bool mbIgnoreSimilar;
public bool mbIgnore;
public string msIgnore ;
public int miProductType;
public int miProduct;
public int miVersion;
public int miFilter;
public string msServerDiry;
public string msDestFileNew;
public string msDestFileAppend;
/// <summary>
/// SetPrefs does not assign this field, so it keeps its earlier value, or 0 on a new instance.
/// </summary>
public int miDestFileNewLocation;
public bool mbDestFileNew ;
public bool mbVFNewSuffix ;
public string msVFNewSuffix ;
public int miDestEntrySetDate ;
public int miDestEntrySetTested ;
public int miDestEntrySetDeleted ;
public int miDestEntrySetBookmark ;
public bool mbConvertAudio;
public int miConvertAudioFormat;
public bool mbAudioCut;
public bool mbAudioNormalize;
public bool mbAudioCompress;

internal void SetPrefs() {
	miMedType = 0;
	msLang = "";
	miSource = 0;
	msSourceVF = "";
	mbWrdLinNormal = true;
	mbWrdGap = true;
	mbWrdLinForm = true;
	mbWrdLinComment = false;
	mbWrdAddInfo = false;
	mbPhrLinNormal = true;
	mbPhrGap = true;
	mbPhrLinForm = true;
	mbPhrLinComment = false;
	mbPhrAddInfo = false;
	mbUseRigForEndings = true;
	msMedDiry = "";
	msSourceMedColl = "";
	mbSourceMedCollFilter = false;
	miFilterText = 0;
	mbFilterTextMin = false;
	msFilterTextMin = "";
	mbFilterTextMax = false;
	msFilterTextMax = "";
	mbFilterDateMin = false;
	// new DateTime() is the zero DateTime value, and it stays unused while mbFilterDateMin is
	// false.
	mtFilterDateMin = new DateTime();
	mbFilterDateMax = false;
	mtFilterDateMax = new DateTime();
	miFilterTested = 0;
	miFilterDeleted = 0;
	miFilterBookmark = 0;
	// Identical entries are ignored by default, similar ones are not, and the general ignore flag
	// starts on with an empty msIgnore.
	mbIgnoreIdentical = true;
	mbIgnoreSimilar = false;
	mbIgnore = true;
	msIgnore = "";
	// These fields get defaults only when tools access is on. Otherwise they keep their previous
	// or zero values.
	if (gM.mAccess.Tools) {
		// miFilter and miProduct both start at -1, while miVersion and miProductType start at 3.
		miFilter = -1;
		msServerDiry = "";
		miVersion = 3;
		miProductType = 3;
		miProduct = -1;
		mbSeparateWrdAndPhr = true;
	}
	mbDestFileNew = true;
	msDestFileNew = "";
	msDestFileAppend = "";
	mbVFNewSuffix = true;
	// The suffix "-m" is used when new files are made with a suffix.
	msVFNewSuffix = "-m";
	miDestEntrySetDate = 0;
	miDestEntrySetTested = 0;
	miDestEntrySetDeleted = 0;
	miDestEntrySetBookmark =  0;
	// All four audio steps start on, with format 0 for the conversion.
	mbConvertAudio = true;
	miConvertAudioFormat = 0;
	mbAudioCut = true;
	mbAudioNormalize = true;
	mbAudioCompress = true;
}
																								}
																								}
