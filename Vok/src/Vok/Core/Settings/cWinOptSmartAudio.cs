
																								/*
																								 * Holds a file counter reset to 1 and four folder
																								 * strings for MP3, WAV, TXT and LRC, each reset to
																								 * empty.
																								 */
																								namespace Vok.Core.Settings  {

public class cWinOptSmartAudio {
public int miFileNum;
public string msDiryMP3 ;
public string msDiryWAV ;
public string msDiryTXT ;
public string msDiryLRC ;

internal void SetPrefs() {
	miFileNum = 1;
	msDiryMP3 = "";
	msDiryWAV = "";
	msDiryTXT = "";
	msDiryLRC = "";
}
}
}
