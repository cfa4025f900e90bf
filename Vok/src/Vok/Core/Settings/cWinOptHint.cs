																								/*
																								 * Tracks hints per help topic, one char per topic at
																								 * index topic minus one. In msHintAuto, (char)0
																								 * marks a topic whose hint is shown automatically.
																								 */
																								using gV = Vok.Core.gV;
using Vok.Core.Info;

																								namespace Vok.Core.Settings  {

public class cWinOptHint {
public bool mbBlockAutoHints;
internal string msHintSeen ;
public string msHintAuto ;

internal void SetPrefs() {
	mbBlockAutoHints = true;
	msHintSeen = new string((char)0, 186);
	string sAuto = new string((char)1, 186);
	// Every topic defaults to (char)1 except the one returned by cHelp.AskConvertTopic.
	sAuto = gV.StrReplaceMid( sAuto,  cHelp.AskConvertTopic() - 1, (char)0 );
	msHintAuto = sAuto;
}

internal void UpgradeTo30000() {
	msHintAuto = gV.ChrWOfAscO( msHintAuto );
	msHintSeen = gV.ChrWOfAscO( msHintSeen );
}
public void SetHintAuto(int viCurHelpTopic, bool vbAuto) {
	if (viCurHelpTopic <= 0) {
		return;
	}
	// A topic past the end grows the string with (char)1 chars; for example, length 186 and topic
	// 190 append four.
	if (viCurHelpTopic > msHintAuto.Length) {
		msHintAuto = msHintAuto + new string((char)1, viCurHelpTopic - msHintAuto.Length);
	}
	if (vbAuto) {
		msHintAuto = gV.StrReplaceMid( msHintAuto, viCurHelpTopic - 1, (char)0 );
	}else if (msHintAuto[viCurHelpTopic - 1] == (char)0) {
		msHintAuto = gV.StrReplaceMid( msHintAuto, viCurHelpTopic - 1, (char)1 );
	}
}
}
}
