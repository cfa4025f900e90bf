/*
 * Holds three weight tables indexed by gM.nTT: mis weights, unit weights and basic weights.
 * SetPrefs zeroes all twenty slots of each table and then fills eleven named types. The getters
 * and setters each read or write one slot. SaveVT2_UNUSED applies three adjustments, each guarded
 * by its own flag, so a repeated call leaves the values alone.
 */
using System;
using Vok.Core.Med;
using gM = Vok.Core.gM;

																								namespace Vok.Core.Settings {
																								public class cWinOptEvaluate {
internal  bool mbShowOptions ;

internal void SetPrefs() {
	mbShowOptions = false;
	// Clears every slot first, so any type not named below keeps 0.
	for (int Lv = 0 ; Lv <= 20 - 1 ; Lv  ++) {
		mhMisWeight_100[Lv] = 0;
		mhUnitWeight_100[Lv] = 0;
		mhBasicWeight_100[Lv] = 0;
	}
	mhMisWeight_100[(int)gM.nTT.Train] = 0;
	mhMisWeight_100[(int)gM.nTT.View] = 100;
	mhMisWeight_100[(int)gM.nTT.Speak] = 95;
	mhMisWeight_100[(int)gM.nTT.Type] = 90;
	mhMisWeight_100[(int)gM.nTT.Memo] = 95;
	mhMisWeight_100[(int)gM.nTT.Dictation] = 90;
	mhMisWeight_100[(int)gM.nTT.Super] = 100;
	mhMisWeight_100[(int)gM.nTT.Search] = 100;
	mhMisWeight_100[(int)gM.nTT.Cross] = 100;
	mhMisWeight_100[(int)gM.nTT.Connect] = 100;
	mhMisWeight_100[(int)gM.nTT.MChoice] = 90;
	mhUnitWeight_100[(int)gM.nTT.Train] = 20;
	mhUnitWeight_100[(int)gM.nTT.View] = 20;
	mhUnitWeight_100[(int)gM.nTT.Speak] = 40;
	mhUnitWeight_100[(int)gM.nTT.Type] = 30;
	mhUnitWeight_100[(int)gM.nTT.Memo] = 40;
	mhUnitWeight_100[(int)gM.nTT.Dictation] = 30;
	mhUnitWeight_100[(int)gM.nTT.Super] = 10;
	mhUnitWeight_100[(int)gM.nTT.Search] = 10;
	mhUnitWeight_100[(int)gM.nTT.Cross] = 20;
	mhUnitWeight_100[(int)gM.nTT.Connect] = 20;
	mhUnitWeight_100[(int)gM.nTT.MChoice] = 10;
	mhBasicWeight_100[(int)gM.nTT.Train] = 40;
	mhBasicWeight_100[(int)gM.nTT.View] = 50;
	mhBasicWeight_100[(int)gM.nTT.Speak] = 90;
	mhBasicWeight_100[(int)gM.nTT.Type] = 70;
	mhBasicWeight_100[(int)gM.nTT.Memo] = 90;
	mhBasicWeight_100[(int)gM.nTT.Dictation] = 70;
	mhBasicWeight_100[(int)gM.nTT.Super] = 30;
	mhBasicWeight_100[(int)gM.nTT.Search] = 30;
	mhBasicWeight_100[(int)gM.nTT.Cross] = 50;
	mhBasicWeight_100[(int)gM.nTT.Connect] = 50;
	mhBasicWeight_100[(int)gM.nTT.MChoice] = 40;
}

/// <summary>
/// Each table has twenty slots, so a gM.nTT value of 20 or more makes every accessor throw
/// IndexOutOfRangeException.
/// </summary>
internal short[] mhMisWeight_100 = new short[20];
internal short[] mhUnitWeight_100 = new short[20];
internal short[] mhBasicWeight_100 = new short[20];
internal  bool mbMisTimeCorrected;
internal bool mbUnitWeightCorrected;
internal bool mbMisTimeCorrected2;

internal void SaveVT2_UNUSED() {
	if (!mbMisTimeCorrected) {
		// Only the first ten slots are checked. For View, Super and Memo, a value above 50 becomes
		// 100 minus it (70 becomes 30). For the seven types in the next group, a value below 50 is
		// mirrored the same way (20 becomes 80). Speak is reported through gM.UnexpectedCase.
		for (int Lv = 0, loopTo = 10 - 1 ; Lv <= loopTo ; Lv  ++) {
			gM.nTT Index = (gM.nTT)Lv;
			short Value = mhMisWeight_100[Lv];
			switch (Index) {
				case gM.nTT.View:
				case gM.nTT.Super:
				case gM.nTT.Memo: {
						if (Value > 50) {
							mhMisWeight_100[Lv] = (short)((100 - Value));
						}
						break;
					}
				case gM.nTT.Train:
				case gM.nTT.Connect:
				case gM.nTT.Dictation:
				case gM.nTT.MChoice:
				case gM.nTT.Search:
				case gM.nTT.Cross:
				case gM.nTT.Type: {
						if (Value < 50) {
							mhMisWeight_100[Lv] = (short)((100 - Value));
						}
						break;
					}

				case gM.nTT.Speak:
					gM.UnexpectedCase("");
					break;
				default:
					break;// Tote Werte ignorieren.
			}
		}
		mbMisTimeCorrected = true;
	}
	// Rewrites the unit weights to the SetPrefs values and sets the mis weights of Super, Search
	// and Cross to 100.
	if (!mbUnitWeightCorrected) {
		mhUnitWeight_100[(int)gM.nTT.Train] = 20;
		mhUnitWeight_100[(int)gM.nTT.View] = 20;
		mhUnitWeight_100[(int)gM.nTT.Speak] = 40;
		mhUnitWeight_100[(int)gM.nTT.Type] = 30;
		mhUnitWeight_100[(int)gM.nTT.Memo] = 40;
		mhUnitWeight_100[(int)gM.nTT.Dictation] = 30;
		mhUnitWeight_100[(int)gM.nTT.Super] = 10;
		mhUnitWeight_100[(int)gM.nTT.Search] = 10;
		mhUnitWeight_100[(int)gM.nTT.Cross] = 20;
		mhUnitWeight_100[(int)gM.nTT.Connect] = 20;
		mhUnitWeight_100[(int)gM.nTT.MChoice] = 10;
		mbUnitWeightCorrected = true;
		mhMisWeight_100[(int)gM.nTT.Super] = 100;
		mhMisWeight_100[(int)gM.nTT.Search] = 100;
		mhMisWeight_100[(int)gM.nTT.Cross] = 100;
	}
	// Runs after the first step, so a View value mirrored there (100 becomes 0) ends at 100 again
	// while this flag is still clear.
	if (!mbMisTimeCorrected2) {
		mhMisWeight_100[(int)gM.nTT.View] = 100;
		mbMisTimeCorrected2 = true;
	}
}
																								public short MisWeight_100(gM.nTT veTrainType) {
																								
																								return mhMisWeight_100[(int)veTrainType]; 
																								}
																								public short UnitWeight_100(gM.nTT veTrainType) {
																								
																								return mhUnitWeight_100[(int)veTrainType]; 
																								}
public void SetMisWeight_100(gM.nTT veTrainType, short vhValue_100) {
	mhMisWeight_100[(int)veTrainType] = vhValue_100;
}

public void SetUnitWeight_100(gM.nTT veTrainType, short vhValue_100) {
	mhUnitWeight_100[(int)veTrainType] = vhValue_100;
}




}
																								}
