/*
 * Holds table-of-contents filter options, including a six-slot column-type array indexed by
 * cToc.nStatsCol. UpgradeTo30000 rebuilds that array from the five-slot meStatColType_OLD, which
 * has no Age slot. SaveVT2_UNUSED copies the array back the other way, dropping Age.
 */
using gV = Vok.Core.gV;
using Vok.Core.VF;

namespace Vok.Core.Settings  {
public class cWinOptFilterOpt {
internal const int miLIMIT_PREFS = 25 ;
public bool mbShowBookmarksAlways;
public bool mbStatsLeft;
public bool mbValFromLearned ;
public bool mbChapUnderline;
public bool mbShowId;
public cToc.nStatColType[] meStatColType = new cToc.nStatColType[6];
public short mhColorScale;
																								/// <summary>
																								/// Read-only alias for mhColorScale.
																								/// </summary>
																								internal short hFiltColorScale { get {
																										return mhColorScale; } }
internal short mhPreFilter_OLD;
public short mhTocStyleSizeAdd;
public int miLimit;
public int miPreFilter;
internal void SetPrefs() {
	mbShowBookmarksAlways = false;
	mbStatsLeft = false;
	mbValFromLearned = true;
	mbChapUnderline = true;
	mbShowId = false;
	meStatColType[(int)cToc.nStatsCol.LearnedCount] = cToc.nStatColType.Text;
	meStatColType[(int)cToc.nStatsCol.UnitCount] = cToc.nStatColType.Hidden;
	meStatColType[(int)cToc.nStatsCol.LearnedPerc] = cToc.nStatColType.TextAndColor;
	meStatColType[(int)cToc.nStatsCol.Age] = cToc.nStatColType.Text;
	meStatColType[(int)cToc.nStatsCol.Value] = cToc.nStatColType.TextAndColor;
	meStatColType[(int)cToc.nStatsCol.VocCount] = cToc.nStatColType.TextAndColor;
	mhColorScale = 5;
	mhPreFilter_OLD = 1;
	miPreFilter = 0;
	mhTocStyleSizeAdd = 0;
	// The default limit of 25 comes from miLIMIT_PREFS.
	miLimit = miLIMIT_PREFS;
}
internal cToc.nStatColType[] meStatColType_OLD = new cToc.nStatColType[5];

internal void UpgradeTo30000() {
	int Lj = 0;
	// Each new slot except Age takes the next old value, and Age gets Text. Slots after Age
	// therefore read the old index one lower, and all five old values are used.
	for (int Li = 0 ; Li <= 6 - 1 ; Li  ++) {
		if (Li == (int)cToc.nStatsCol.Age) {
			meStatColType[Li] = cToc.nStatColType.Text;
		}else {
			meStatColType[Li] = meStatColType_OLD[Lj];
			Lj ++;
		}
	}
	// An old pre-filter of 2 maps to 1; every other old value maps to 0.
	miPreFilter = mhPreFilter_OLD == 2 ? 1 : 0;
}
internal void SaveVT2_UNUSED() {
	int Lj = 0;
	for (int Li = 0 ; Li <= 6 - 1 ; Li  ++) {
		if (Li != (int)cToc.nStatsCol.Age) {
			meStatColType_OLD[Lj] = meStatColType[Li];
			Lj ++;
		}
	}
}
}
}
