/*
 * Declares the empty internal class cZInputAid, which has no members.
 */
namespace Vok.Core.Upgrade {
	internal class cZInputAid {
	}
}
