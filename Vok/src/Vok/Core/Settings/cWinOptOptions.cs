/*
 * Holds the highlight flag, mhHapiLangEdit and a music import folder. SetPrefs turns highlight off
 * and sets mhHapiLangEdit to 0.
 */
using gV = Vok.Core.gV;

																								namespace Vok.Core.Settings {

																								/// <summary>
																								/// General option flags. SetPrefs leaves
																								/// msMusicImportDiry unchanged.
																								/// </summary>
																								public class cWinOptOptions {
public bool mbHighlight ;
public short mhHapiLangEdit ;
/// <summary>
/// Starts as null on a new instance, because no code here assigns it.
/// </summary>
internal string msMusicImportDiry ;

internal void SetPrefs() {
	mbHighlight = false;
	mhHapiLangEdit = 0;
}
}
}
