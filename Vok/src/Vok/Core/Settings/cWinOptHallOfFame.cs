/*
 * Holds one short setting, which SetPrefs resets to 0.
 */
namespace Vok.Core.Settings  {
public class cWinOptHallOfFame {
public short mhHallOfFame ;

internal void SetPrefs() {
	mhHallOfFame = 0;
}
}
}
