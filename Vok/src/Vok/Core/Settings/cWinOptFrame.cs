/*
 * Holds main window options and four import or export folder strings, plus a user level stored in
 * an older enum. UserLevel_OLD exposes that level as a short. The two SelByUserLevel_OLD_UNUSED
 * overloads each return one of three given values according to the level.
 */
using gM = Vok.Core.gM;

namespace Vok.Core.Settings {
public class cWinOptFrame {
																								private enum nUserLevel_OLD
																								 {
																								Beginner = 0 ,
																								Normal ,
																								Expert 
																								} ;
private nUserLevel_OLD meUserLevel_OLD ;
public bool mbMdiFullScreen ;
public bool mbMdiNewCont ;
public bool mbMdiStatusShow ;
public bool mbMdiUpgradeToV7Show;
internal int miUserLevelHintShown ;
internal string msImportExcelDiry;
internal string msImportXmlDiry;
internal string msExportXmlDiry;
internal string msImportPremiumDiry ;

internal void SetPrefs() {
	meUserLevel_OLD = nUserLevel_OLD.Beginner;
	mbMdiFullScreen = false;
	mbMdiNewCont = true;
	mbMdiStatusShow = true;
	mbMdiUpgradeToV7Show = true;
	msImportExcelDiry = "";
	msImportXmlDiry = "";
	msExportXmlDiry = "";
	msImportPremiumDiry  = "";
}
/// <summary>
/// The setter casts without a range check, so a short outside 0 to 2 is stored unchanged and later
/// falls into the default branch of both selectors.
/// </summary>
internal short UserLevel_OLD { get {
																								return (short)meUserLevel_OLD; }
set {
 try {
meUserLevel_OLD = (nUserLevel_OLD)value;
} catch {
meUserLevel_OLD = nUserLevel_OLD.Expert; }
}
}

private bool SelByUserLevel_OLD_UNUSED(bool vbValForLevel1, bool vbValForLevel2, bool vbValForLevel3) {
	bool result = default(bool);
	switch (meUserLevel_OLD) {
		case nUserLevel_OLD.Beginner: {
				result = vbValForLevel1;
				break;
			}
		case nUserLevel_OLD.Normal: {
				result = vbValForLevel2;
				break;
			}
		case nUserLevel_OLD.Expert: {
				result = vbValForLevel3;
				break;
			}
		// Any level other than the three named ones is reported through gM.UnexpectedCase and gets
		// the Beginner value.
		default: {
				gM.UnexpectedCase("");
				result = vbValForLevel1;
				break;
			}
	}
	return result;
}

/// <summary>
/// Same selection as the bool overload, but for int values.
/// </summary>
private int SelByUserLevel_OLD_UNUSED(int viValForLevel1, int viValForLevel2, int viValForLevel3) {
	int result = 0;
	switch (meUserLevel_OLD) {
		case nUserLevel_OLD.Beginner: {
				result = viValForLevel1;
				break;
			}
		case nUserLevel_OLD.Normal: {
				result = viValForLevel2;
				break;
			}
		case nUserLevel_OLD.Expert: {
				result = viValForLevel3;
				break;
			}
		default: {
				gM.UnexpectedCase("");
				result = viValForLevel1;
				break;
			}
	}
	return result;
}
}
}
