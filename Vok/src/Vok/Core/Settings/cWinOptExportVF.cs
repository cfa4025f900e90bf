/*
 * Holds export flags and two shorts. SetPrefs turns mbPrivate, mbNoDoubleCat, mbNoDoubleVoc and
 * mbExportFiTab on, turns the other flags off, and sets mhStyle to 2.
 */
namespace Vok.Core.Settings  {
internal  class cWinOptExportVF {
internal bool mbNewFile ;
internal bool mbPrivate ;
internal bool mbVFile;
internal bool mbNoDoubleCat ;
internal bool mbNoDoubleVoc;

internal bool mbExportFiTab;

internal short mhStyle ;
internal short mhCat ;
internal void SetPrefs() {
	mbNewFile = false;
	mbPrivate = true;
	mbVFile = false;
	mhStyle = 2;
	mhCat = 0;
	mbNoDoubleCat = true;
	mbNoDoubleVoc = true;
	mbExportFiTab = true;
}
}
}
