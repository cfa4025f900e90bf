/*
 * Keeps the session and its cUI, plus an argument class with no members.
 */
namespace Vok.Core.Tools {
public class uZMerge {
	cSession mSession;
	cUI mUI;

	public uZMerge (cSession vSession) {
		mSession = vSession;
		mUI = mSession.mUI;
		}

	public class cShowArgs {
		internal cShowArgs () {
			}
		}
	}
}
