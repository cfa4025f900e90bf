/*
 * SetPrefs resets mbPrivate to false and every string to empty, including all eleven msMedFolder
 * slots at indexes 0 to 10.
 */
using Vok.Core.Info;
using Vok.Core.Med;
using Vok.Core.VF;

namespace Vok.Core.Settings {
internal  class cWinOptFileInfo_UNUSED {
internal bool mbPrivate;
internal string msTrainType ;
internal string msTrainCont ;
internal string[] msMedFolder = new string[11];
internal string msCategory ;
internal void SetPrefs() {
	mbPrivate = false;
	msTrainType = "";
	msTrainCont = "";
	for (int Li = 0 ; Li <= 10 ; Li  ++) {
		msMedFolder[Li] = "";
	}
	msCategory = "";
}
}
}
