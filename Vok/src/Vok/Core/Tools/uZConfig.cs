/*
 * Keeps the session's cUI and a static setup directory path, and declares a status-message
 * callback type and an argument class with no members.
 */
namespace Vok.Core.Tools {

public class uZConfig {
	cUI mUI;
	static string msSETUP_DIRY = cDevDiry.VokSetup;

	public uZConfig (cSession vSession) {
		mUI = vSession.mUI;
		}

	public delegate void ShowStatus (string vsMessage);

	public class cShowArgs {
		internal cShowArgs () {
			}
		}
	}
}
