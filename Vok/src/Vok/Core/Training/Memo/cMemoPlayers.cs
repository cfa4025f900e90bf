/*
 * Manages a fixed table of four memory players and whose turn it is. Every slot always holds a
 * player object; whether a slot takes part is decided by its active flag, not by a null check.
 * Turn order cycles through the slots and skips inactive ones. Save writes all four players and
 * the current index. Load and LoadVT2 accept any stored count but keep only the first four.
 */
namespace Vok.Core.Training.Memo {
	using Vok.Core.Upgrade;

public class cMemoPlayers {
	internal int mjCurPlayer;
	/// <summary>
	/// The table never shrinks or grows; every slot is filled in the constructor and then replaced
	/// only by loading.
	/// </summary>
	internal cMemoPlayer[] mPlayer = new cMemoPlayer[miPLAYER_COUNT_MAX];
	internal static int miREQ_VERSION = gV.MaxInt(cMemoPlayer.miREQ_VERSION);
	public const int miPLAYER_COUNT_MAX = 4;

	internal cMemoPlayers () {
		for (int j = 0; j < miPLAYER_COUNT_MAX; ++j)
			mPlayer[j] = new cMemoPlayer();
		}

	internal void StartGame() {
		mjCurPlayer = 0;
		}

	internal cMemoPlayer CurPlayer {
		get {
			return mPlayer[mjCurPlayer];
			}
		}

	/// <summary>
	/// Moves to the next active slot, wrapping after the last one. At least one player must be
	/// active for the loop to end. Example: current 3, slot 0 inactive, slot 1 active -&gt; 4 wraps
	/// to 0, which is skipped, and the result is 1.
	/// </summary>
	internal void SetNextActivePlayer() {
		do {
			++mjCurPlayer;
			if (mjCurPlayer >= miPLAYER_COUNT_MAX) mjCurPlayer = 0;
		} while (!mPlayer[mjCurPlayer].mbIsActive);
		}

	internal cMemoPlayer Player (int vjPlayer) {
		return mPlayer[vjPlayer];
		}

	internal cMemoPlayer Player(string vsPlayerShortcut) {
		for (int j = 0; j < miPLAYER_COUNT_MAX; ++j) {
			cMemoPlayer player = mPlayer[j];
			// Only active players can be found by shortcut; returns null when none matches.
			if (player.mbIsActive && player.msPlayerShortcut == vsPlayerShortcut) return player;
			}
		return null;
		}

	internal int ActivePlayerCount {
		get {
			int iCount = 0;
			for (int j = 0; j < miPLAYER_COUNT_MAX; ++j)
				if (mPlayer[j].mbIsActive) ++iCount;
			return iCount;
			}
		}

	internal void Save (cDataWriter vDwr) {
		vDwr.Write((short)(miPLAYER_COUNT_MAX));
		for (int j = 0; j < miPLAYER_COUNT_MAX; ++j)
			mPlayer[j].Save(vDwr);
		vDwr.Write((short)(mjCurPlayer));
		}

	internal void LoadVT2(cInput vInput) {
		if (!gM.AssertTrue(true)) return;
		int iCountFile = vInput.ReadInt();
		for (int j = 0; j < iCountFile; ++j) {
			// Every stored player is still read, even past the fourth, so the stream stays
			// positioned correctly for the current-player index that follows.
			cMemoPlayer player = new cMemoPlayer(vInput);
			if (j < miPLAYER_COUNT_MAX) mPlayer[j] = player;
			}
		mjCurPlayer = vInput.ReadInt();
		}

	internal void Load (cDataReader vDrd) {
		int iCountFile = vDrd.ReadInt16();
		for (int j = 0; j < iCountFile; ++j) {
			cMemoPlayer player = new cMemoPlayer(vDrd);
			if (j < miPLAYER_COUNT_MAX) mPlayer[j] = player;
			}
		mjCurPlayer = vDrd.ReadInt16();
		}

	internal void ResetTimeSum () {
		for (int j = 0; j < miPLAYER_COUNT_MAX; ++j)
			mPlayer[j].ResetTimeSum();
		}

	internal int TimeSum() {
		int n = 0;
		for (int j = 0; j < miPLAYER_COUNT_MAX; ++j)
			n += mPlayer[j].miTimeSumUser;
		return n;
		}

	internal void LogoutPlayer (int vjPlayer) {
		// Clearing the shortcut stops GivePoints from writing statistics for this player, and
		// Player(string) no longer finds it by its old shortcut.
		mPlayer[vjPlayer].msPlayerShortcut = "";
		}
	}
}
