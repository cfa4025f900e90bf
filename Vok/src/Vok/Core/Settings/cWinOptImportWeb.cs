/*
 * Holds web import options, a name group and two dates. UpgradeTo30000 turns the old float dates
 * into DateTime values through gV.DtmOfDbl, and SaveVT2_UNUSED converts them back with
 * gV.SngOfDtm.
 */
using System;
using gV = Vok.Core.gV;

namespace Vok.Core.Settings {

public class cWinOptImportWeb {
public bool mbNewsAuto;
public bool mbSubmitAllow;
internal bool mbSubmitAllowAsked;
public bool mbFilterNew;

public bool mbFilterDate;
public bool mbPrivate;
public short[] mhSortWeb0 = new short[3];
public cWinOptImportWebGroup mGroup = new cWinOptImportWebGroup();
internal float mfNewsDate_OLD;
internal float mfDate_OLD;
public DateTime mtNewsDate;
public DateTime mtDate;
public string msFolderSelection;

internal void SetPrefs() {
	mbNewsAuto = true;
	mbSubmitAllow = false;
	mbSubmitAllowAsked = false;
	mbFilterNew = false;
	mbFilterDate = false;
	mbPrivate = true;
	// Three sort slots: the first two get 1 and 2, and the last gets -1.
	mhSortWeb0[0] = 1;
	mhSortWeb0[1] = 2;
	mhSortWeb0[2] = -1;
	mtNewsDate = gV.DtmMinValue;
	mtDate = gV.CultDtm("1.8.2008");
	// Resets the group to the lone '*', which IsEmpty counts as empty.
	mGroup.Clear();
	msFolderSelection = "";
}
internal void UpgradeTo30000() {
	mtNewsDate = gV.DtmOfDbl(mfNewsDate_OLD);
	mtDate = gV.DtmOfDbl(mfDate_OLD);
}

internal void SaveVT2_UNUSED() {
	mfNewsDate_OLD = gV.SngOfDtm(mtNewsDate);
	mfDate_OLD = gV.SngOfDtm(mtDate);
}

}
}
