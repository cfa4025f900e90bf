/*
 * Holds one simulated box for the Leitner estimates: its right/wrong targets and delays, plus a
 * ring of due counts per day slot.
 */
namespace Vok.Core.Training.Sys {
class cGraphStateEstimateBox {
	internal int miVocCount, miRBox, miWBox;
	internal int miRDelay, miWDelay;
	internal int[] miToAsk;

	internal cGraphStateEstimateBox(int viRBox, int viRDelay, int viWBox, int viWDelay) {
		miRBox = viRBox;
		miRDelay = viRDelay;
		miWBox = viWBox;
		miWDelay = viWDelay;
		
		miVocCount = 0;
	}

	internal void InitToAsk(int viDelayMax) {
		miToAsk = new int[viDelayMax+1];
	}
}
}
