/*
 * Holds one player of the memory game: a shortcut, a display name, pairs found, points, the
 * player's own play time and an active flag. A shortcut that starts with '$' marks a virtual
 * player, created by the index-based Init when no user account is involved. GivePoints writes
 * results into a cUser's statistics only for players whose shortcut is non-empty and not virtual.
 * Save stores the counts as culture strings, and Load and LoadVT2 parse them back, falling back to
 * 0.
 */
namespace Vok.Core.Training.Memo {
	using Vok.Core.UI;
	using Vok.Core.Upgrade;
	using Vok.Core.User;

class cMemoPlayer {
	internal const int miREQ_VERSION = 30000;

	internal bool mbIsActive;
	internal string msPlayerShortcut;
	string msName;
	int miPairsFound;
	int miPoints;
	internal bool mbCmdLoginVisible;
	/// <summary>
	/// Prefix that marks a player with no user account; GivePoints checks for it.
	/// </summary>
	char maVIRTUAL_PLAYER_PREFIX = '$';

	internal int miTimeSumUser {get; private set;}  //Spielzeit nur dieses Spielers

	internal cMemoPlayer () {
		}

	internal cMemoPlayer (cDataReader vDrd) {
		Load(vDrd);
		}

	internal cMemoPlayer(cInput vInput) {
		LoadVT2(vInput);
		}

	internal void Init (int viPlayer, string vsPlayerName, cUI vUI) {
		if (!gV.StrHasContent(vsPlayerName))
			vsPlayerName = vUI.Res(2355, "Spieler") + " " + gV.CultStr(viPlayer + 1);
		// The generated shortcut is the name prefixed with '$', e.g. "$Anna", so this player's
		// results are never saved to a user.
		msPlayerShortcut = maVIRTUAL_PLAYER_PREFIX + vsPlayerName;
		msName = vsPlayerName;
		InitStat();
		}

	internal void Init (string vsPlayerShortcut, string vsPlayerName) {
		msPlayerShortcut = vsPlayerShortcut;
		msName = vsPlayerName;
		InitStat();
		}

	/// <summary>
	/// Both Init overloads end here, so a re-initialised player is active again and starts with
	/// zero pairs, points and time.
	/// </summary>
	void InitStat () {
		PairsFound = 0;
		Points = 0;
		miTimeSumUser = 0;
		mbCmdLoginVisible = false;
		mbIsActive = true;
		}

	internal void ResetTimeSum() {
		miTimeSumUser = 0;
		}

	internal int PairsFound {
		get {
			return miPairsFound;
			}
		set {
			miPairsFound = value;
			}
		}

	internal int Points {
		get {
			return miPoints;
			}
		set {
			miPoints = value;
			}
		}

	internal string Name {
		get {
			return msName;
			}
		set {
			msName = value;
			}
		}

	internal void AddTime (int viTime_cs) {
		miTimeSumUser += viTime_cs;
		}

	internal void GivePoints (int viPairsFound, int viPoints, cUnitOpt vUnitOpt, cUI vUI) {
		if (viPairsFound <= 0) return;
		// Returns early for a logged-out player (empty shortcut) and for a virtual one. Otherwise
		// it loads the user by shortcut, adds one game with this player's time, pairs and points,
		// and saves the user.
		if (string.IsNullOrEmpty(this.msPlayerShortcut) || gV.StrBeginsWithB(this.msPlayerShortcut, maVIRTUAL_PLAYER_PREFIX)) return;
		cUser user = new cUser(gM.mInstallInfo, this.msPlayerShortcut, false, vUI);
		user.AddToStat(1, miTimeSumUser, viPairsFound, 0, viPoints, true, vUnitOpt.mbHasCont1, vUnitOpt.IsExam, vUnitOpt.mbHapiUse, vUnitOpt.mbIsTutUnit, vUnitOpt.meTrainType);
		user.Save(vUI);
		}

	internal void Save (cDataWriter vDwr) {
		vDwr.Write(msPlayerShortcut);
		vDwr.Write(msName);
		// Counts are written as culture-formatted strings; Load must read strings and parse them,
		// in the same field order.
		vDwr.Write(gV.CultStr(miPairsFound));
		vDwr.Write(gV.CultStr(miPoints));
		vDwr.Write(miTimeSumUser);
		vDwr.Write(mbCmdLoginVisible);
		}

	internal void Load (cDataReader vDrd) {
		msPlayerShortcut = vDrd.ReadString();
		msName = vDrd.ReadString();
		miPairsFound = gV.CultInt(vDrd.ReadString(), 0);
		miPoints = gV.CultInt(vDrd.ReadString(), 0);
		miTimeSumUser = vDrd.ReadInt32();
		mbCmdLoginVisible = vDrd.ReadBool();
		}

	internal void LoadVT2 (cInput vInput) {
		msPlayerShortcut = vInput.ReadStrAndRestore();
		msName = vInput.ReadStrAndRestore();
		miPairsFound = gV.CultInt(vInput.ReadStrAndRestore(), 0);
		miPoints = gV.CultInt(vInput.ReadStrAndRestore(), 0);
		miTimeSumUser = vInput.ReadInt();
		mbCmdLoginVisible = vInput.ReadBlnOfStr();
		}
	}
}
