																								/*
																								 * Holds one MP3 compression display flag, which
																								 * SetPrefs turns off.
																								 */
																								namespace Vok.Core.Settings  {

public class cWinOptSmartAudioInfo {

public bool mbShowMP3Compression;
internal void SetPrefs() {
	mbShowMP3Compression = false;
}
}
}
