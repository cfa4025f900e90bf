
																								/*
																								 * Holds memo card options; SetPrefs sets mhBlocks
																								 * and mhTextHeightPerc to 1, the other shorts to 0,
																								 * and both msWmfChoice strings to "0/".
																								 */
																								namespace Vok.Core.Settings  {

public class cWinOptMemo {
internal short mhPref;
public short mhBlocks;
public short mhOrder;
public short mhTextHeightPerc;
public short mhCardStyle;
public string[] msWmfChoice = new string[2];
internal void SetPrefs() {
	mhPref = 0;
	mhBlocks = 1;
	mhOrder = 0;
	mhTextHeightPerc = 1;
	mhCardStyle = 0;
	msWmfChoice[0] = "0/";
	msWmfChoice[1] = "0/";
}
}
}
