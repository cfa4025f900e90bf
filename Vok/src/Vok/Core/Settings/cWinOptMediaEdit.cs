
																								/*
																								 * Holds the media edit options: collections,
																								 * language, media type, three sort keys, status and
																								 * bookmark filters, and flags for play, check and
																								 * WAV normalizing. SetPrefs assigns all eleven
																								 * fields and starts auto play and auto check on.
																								 */
																								namespace Vok.Core.Settings  {

/// <summary>
/// Media edit options. Sort keys and filters start at 0.
/// </summary>
public class cWinOptMediaEdit {
public string msMediaColls ;
public int miSort_1 ;
public int miSort_2 ;
public int miSort_3 ;
public int miFilterStatus;
public int miFilterBookmark;
public bool mbAutoPlay;
public bool mbAutoCheck;
public string msLang ;
public int miMedType;
public bool mbNormalizeWAV ;

internal void SetPrefs() {
	msLang = "";
	miMedType = 0;
	msMediaColls = "";
	miSort_1 = 0;
	miSort_2 = 0;
	miSort_3 = 0;
	miFilterStatus = 0;
	miFilterBookmark = 0;
	mbAutoPlay = true;
	mbAutoCheck = true;
	mbNormalizeWAV = false;
}
																								}
																								}
