
																								/*
																								 * Holds a file counter reset to 1 and two folder
																								 * strings reset to empty.
																								 */
																								namespace Vok.Core.Settings  {

public class cWinOptSmartMobile {
public int miFileNum;
public string msDiryPIC ;
public string msDiryVID ;
internal void SetPrefs() {
	miFileNum = 1;
	msDiryPIC = "";
	msDiryVID = "";
}
}
}
