using gV = Vok.Core.Portable.csBaseToPort;
using Vok.Core.PortabilityTemp;
using Vok.Core.Portable;

																								namespace Vok.Core.Settings {

																								/// <summary>
																								/// General option flags. SetPrefs leaves
																								/// msMusicImportDiry unchanged.
																								/// </summary>
																								public class cWinOptOptions {
public bool mbHighlight ;
public short mhHapiLangEdit ;
internal string msMusicImportDiry ;

internal void SetPrefs() {
	mbHighlight = false;
	mhHapiLangEdit = 0;
}
}
}
