																								/*
																								 * Holds one print flag, which SetPrefs turns off.
																								 */
																								namespace Vok.Core.Settings  {

public class cWinOptPrintCardInfo {

public bool mbOneByOne;
internal void SetPrefs() {
	mbOneByOne = false;
}
}
}
