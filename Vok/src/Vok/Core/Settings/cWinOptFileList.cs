/*
 * Stores one standard file name per feature in thirteen internal string fields. The class has no
 * logic beyond SetPrefs, which resets all thirteen fields at once.
 */
namespace Vok.Core.Settings  {
public class cWinOptFileList {
internal string msCompileMediaStandardFile ;
internal string msEditTableStandardFile ;
internal string msExportVFStandardFile ;
internal string msExportSwapStandardFile ;
internal string msPrintCardStandardFile ;
internal string msPrintCrossStandardFile ;
internal string msPrintSearchStandardFile ;
internal string msPrintDocResultsStandardFile ;
internal string msPrintListStandardFile ;
internal string msSmartAudioStandardFile ;
internal string msSmartMobileStandardFile ;
internal string msTextImportStandardFile ;
internal string msTextExportStandardFile ;
/// <summary>
/// After this call every field holds an empty string rather than null, so length checks and text
/// comparisons work on every field without a null test.
/// </summary>
internal void SetPrefs() {
	msCompileMediaStandardFile = "";
	msEditTableStandardFile = "";
	msExportVFStandardFile = "";
	msExportSwapStandardFile = "";
	msPrintCardStandardFile = "";
	msPrintCrossStandardFile = "";
	msPrintSearchStandardFile = "";
	msPrintDocResultsStandardFile = "";
	msPrintListStandardFile = "";
	msSmartAudioStandardFile = "";
	msSmartMobileStandardFile = "";
	msTextImportStandardFile = "";
	msTextExportStandardFile = "";
}
}
}
