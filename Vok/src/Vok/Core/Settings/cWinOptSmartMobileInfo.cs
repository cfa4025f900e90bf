/*
 * Holds no settings, and its SetPrefs does nothing.
 */
namespace Vok.Core.Settings  {
public class cWinOptSmartMobileInfo {

internal void SetPrefs() {
}
}
}
