/*
 * Holds text import and export folder strings, both reset to empty by SetPrefs.
 */
namespace Vok.Core.Settings  {
internal  class cWinOptTextFile {
internal string msTextImportDiry ;
internal string msTextExportDiry ;
internal void SetPrefs() {
	msTextImportDiry = "";
	msTextExportDiry = "";
}
}
}
