/*
 * Holds media text formatting options. SetPrefs sets plain black text at size 12, pattern 2, and
 * every mhRepCopyRef slot to -1.
 */
using System.Drawing;
using Vok.Core.Upgrade;

namespace Vok.Core.Settings  {
public class cWinOptMedia
{
internal bool mbAudioShowOpt_OLD;
public short[] mhRepCopyRef = new short[11];
public bool mbBold ;
public bool mbItalic ;
public bool mbUnderline ;
public bool mbStrikeThru ;
public bool mbBullet ;

public short mhPattern ;
public short mhStyle ;
public short mhAlign ;
internal int miColor_OLD ;
public float mfSize ;
internal string msWavFindLang ;
public Color moColor ;
internal void SetPrefs() {
	for (int Li = 0 ; Li <= 10 ; Li  ++) {
		mhRepCopyRef[Li] = -1;
	}
	mhPattern = 2;
	mbAudioShowOpt_OLD = false;
	mhStyle = 0;
	mhAlign = 0;
	mbBold = false;
	mbItalic = false;
	mbUnderline = false;
	mbStrikeThru = false;
	mbBullet = false;
	miColor_OLD = 0;
	moColor = Color.Black;
	mfSize = 12;
	msWavFindLang = "";
}

/// <summary>
/// Replaces moColor with the color that gV2.ColOfIntVT2 derives from the old integer value.
/// </summary>
internal void UpgradeTo30000() {
	moColor = gV2.ColOfIntVT2( miColor_OLD );
}
}
}
