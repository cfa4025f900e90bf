/*
 * Builds fixed tables for cGraphState.Estimate: a shuffled right/wrong array, and paired jitter
 * fractions with add/subtract flags. Index 0 is unused.
 */
namespace Vok.Core.Training.Sys {
class cGraphStateEstimateRnd {
	internal bool[] mbRndRight;
	internal float[] mfRndDelay;
	internal bool[] mbRndDelay;
	internal float mfRndPercWrong;
	
	internal cGraphStateEstimateRnd(int viNRndRight, int viNRndDelay, float vfIPercWrong) {
		int i,j;
		bool bSwap;
		
		mbRndRight = new bool[viNRndRight+1];
		mfRndDelay = new float[viNRndDelay+1];
		mbRndDelay = new bool[viNRndDelay+1];
		mfRndPercWrong = vfIPercWrong;
		
		for (i=1;i <= viNRndRight;i++) {
			// Before shuffling, the first N×percent/100 entries are wrong; for example, 100
			// entries at 10% gives 1..10 false.
			mbRndRight[i] = i > viNRndRight * mfRndPercWrong / 100;
		}
		
		for (i=1;i <= viNRndRight;i++) {
			j = gV.RndInt( 1, viNRndRight);
			bSwap = mbRndRight[i];
			mbRndRight[i] = mbRndRight[j];
			mbRndRight[j] = bSwap;
		}
		
		for (i=1;i <= viNRndDelay;i++) {
			mfRndDelay[i] = gV.RndSng(0f,1f);
			mbRndDelay[i] = gV.RndBool(0.5);
		}
	}
}
}
