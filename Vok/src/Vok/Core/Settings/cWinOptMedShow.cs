																								/*
																								 * Holds five form position ints, which SetPrefs
																								 * leaves unchanged.
																								 */
																								namespace Vok.Core.Settings {

public class cWinOptMedShow {
public int[] miFrmPos = new int[5];
internal void SetPrefs() {
}
}
}
