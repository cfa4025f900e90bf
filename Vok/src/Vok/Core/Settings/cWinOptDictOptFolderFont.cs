/*
 * Parses one folder's font entry as font name, then character set, then a flag that is true unless
 * the remaining text is "0".
 */
using gV = Vok.Core.gV;

namespace Vok.Core.Settings {
internal  class cWinOptDictOptFolderFont {
internal string msFont ;
internal short mhCharSet ;
internal bool mbShowRtfSearch;

internal cWinOptDictOptFolderFont(gV.cSplit vSplit) {
	msFont = vSplit.NextStr();
	mhCharSet = (short)vSplit.NextDataInt();
	mbShowRtfSearch = vSplit.JoinRest() != "0";
}
}
}
