/*
 * Holds filter settings; SetPrefs turns mbFilterCount_OLD on and selects the TocSimple mode.
 */
using Vok.Core.VF;

namespace Vok.Core.Settings {
public class cWinOptFilter {
public bool mbFilterCount_OLD;
public uFilter.nSelectionMode meSelectionTab;
internal void SetPrefs() {
	mbFilterCount_OLD = true;
	meSelectionTab = uFilter.nSelectionMode.TocSimple;
}
}
}
