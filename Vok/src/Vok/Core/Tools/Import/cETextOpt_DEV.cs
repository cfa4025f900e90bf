/*
 * Holds the options for the example sentence search and reports its progress. cETextOpt_DEV keeps
 * the lemma-frequency range, the sentence-length bounds and two sets of scoring weights. Each
 * preset method assigns every option and then calls CalcVariables, which puts each min/max pair in
 * order and derives the lemma reciprocals. cETextStatus_DEV records the current task, file or
 * lemma and percentage, turns them into a localized status line and passes them to a
 * BackgroundWorker through Refresh.
 */
using System;

namespace Vok.Core.Tools.Import {

	public class cETextOpt_DEV {

		public bool mbLemmaAll;
		public bool mbLemmaChoice;
		public int miLemmaChoiceMin;
		public int miLemmaChoiceMax;
		/// <summary>
		/// Set only by CalcVariables, so they become stale if the lemma bounds change without
		/// another call.
		/// </summary>
		internal float mfLemmaChoiceMinRecip;
		internal float mfLemmaChoiceMaxRecip;
		public bool mbExcludeCapitals;
		public int miSentLenMin;			// 3 extra value, to allow head lines as examples
		public int miSentLenMax;			// unreachable sentence length 
		public int miSentLenIdealMin;
		public int miSentLenIdealMax;
		public int miSaveNSent;
		public bool mbIdentical;
		public bool mbMarkFormPos;
		public int miExactRefLimit;

		/// <summary>
		/// Weights ending in 1 and in 2 form two separate sets that every preset fills side by
		/// side.
		/// </summary>
		public float mfWeightWordCount1;
		public float mfWeightLemmaDiff1;
		public float mfWeightFormDiff1;
		public float mfWeightLemmaCountMin1;
		public float mfWeightFormCountMin1;
		public float mfWeightMainFormDiff1;
		public float mfWeightnMainLemma1;

		public float mfWeightWordCount2;
		public float mfWeightLemmaDiff2;
		public float mfWeightFormDiff2;
		public float mfWeightLemmaCountMin2;
		public float mfWeightFormCountMin2;
		public float mfWeightMainFormDiff2;
		public float mfWeightnMainLemma2;

		/// <summary>
		/// Must run after the bounds change. It swaps any pair whose minimum exceeds its maximum,
		/// so min 5000 with max 5 becomes 5 and 5000. The lemma swap happens before the reciprocals
		/// are computed so each reciprocal matches its bound. Nothing checks that the ideal range
		/// lies inside the min/max range.
		/// </summary>
		public void CalcVariables() {
			int li = 0;

			if (miLemmaChoiceMin > miLemmaChoiceMax) {
				li = miLemmaChoiceMin;
				miLemmaChoiceMin = miLemmaChoiceMax;
				miLemmaChoiceMax = li;
			}

			// For example, 100 and 10000 give 0.01 and 0.0001; a bound of 0 gives float infinity,
			// not an exception.
			mfLemmaChoiceMinRecip = 1f / miLemmaChoiceMin;
			mfLemmaChoiceMaxRecip = 1f / miLemmaChoiceMax;

			if (miSentLenMin > miSentLenMax) {
				li = miSentLenMin;
				miSentLenMin = miSentLenMax;
				miSentLenMax = li;
			}

			if (miSentLenIdealMin > miSentLenIdealMax) {
				li = miSentLenIdealMin;
				miSentLenIdealMin = miSentLenIdealMax;
				miSentLenIdealMax = li;
			}

		}

		/// <summary>
		/// Preset with a wide lemma range of 100 to 10000, capitals kept, and non-zero form weights
		/// in both sets.
		/// </summary>
		internal void SetPrefsAncientLang_UNUSED() {
			mbLemmaAll = false;
			mbLemmaChoice = true;
			miLemmaChoiceMin = 100;
			miLemmaChoiceMax = 10000;
			mbExcludeCapitals = false;
			miSentLenMin = 3;
			miSentLenMax = 25;
			miSentLenIdealMin = 5;
			miSentLenIdealMax = 8;
			miSaveNSent = 2;
			mbIdentical = false;
			mbMarkFormPos = true;
			miExactRefLimit = 100;

			mfWeightWordCount1 = 50;
			mfWeightWordCount2 = 80;
			mfWeightLemmaCountMin1 = 30;
			mfWeightLemmaCountMin2 = 20;
			mfWeightFormCountMin1 = 60;
			mfWeightFormCountMin2 = 20;
			mfWeightLemmaDiff1 = 85;
			mfWeightLemmaDiff2 = 70;
			mfWeightFormDiff1 = 100;
			mfWeightFormDiff2 = 40;
			mfWeightMainFormDiff1 = 50;
			mfWeightMainFormDiff2 = 50;
			mfWeightnMainLemma1 = 0;
			mfWeightnMainLemma2 = 0;

			CalcVariables();
		}

		/// <summary>
		/// Preset that excludes capitals, uses the lemma range 5 to 5000 and sets all form-related
		/// weights to zero.
		/// </summary>
		internal void SetPrefsEnglish_UNUSED() {
			mbLemmaAll = false;
			mbLemmaChoice = true;
			miLemmaChoiceMin = 5;
			miLemmaChoiceMax = 5000;
			mbExcludeCapitals = true;
			miSentLenMin = 4;
			miSentLenMax = 25;
			miSentLenIdealMin = 5;
			miSentLenIdealMax = 8;
			miSaveNSent = 3;
			mbIdentical = false;
			mbMarkFormPos = true;
			miExactRefLimit = 100;

			mfWeightWordCount1 = 50;
			mfWeightWordCount2 = 80;
			mfWeightLemmaCountMin1 = 30;
			mfWeightLemmaCountMin2 = 20;
			mfWeightFormCountMin1 = 0;
			mfWeightFormCountMin2 = 0;
			mfWeightLemmaDiff1 = 100;
			mfWeightLemmaDiff2 = 80;
			mfWeightFormDiff1 = 0;
			mfWeightFormDiff2 = 0;
			mfWeightMainFormDiff1 = 0;
			mfWeightMainFormDiff2 = 0;
			mfWeightnMainLemma1 = 0;
			mfWeightnMainLemma2 = 0;

			CalcVariables();
		}

		/// <summary>
		/// Same as the English preset, except sentence lengths 3 to 100, an exact-reference limit
		/// of 50 and lower second-set lemma weights.
		/// </summary>
		public void SetPrefsEnglish2() {			// for college english vocabulary
			mbLemmaAll = false;
			mbLemmaChoice = true;
			miLemmaChoiceMin = 5;
			miLemmaChoiceMax = 5000;
			mbExcludeCapitals = true;
			miSentLenMin = 3;			// 3 extra value, to allow head lines as examples
			miSentLenMax = 100;			// unreachable sentence length 
			miSentLenIdealMin = 5;
			miSentLenIdealMax = 8;
			miSaveNSent = 3;
			mbIdentical = false;
			mbMarkFormPos = true;
			miExactRefLimit = 50;

			mfWeightWordCount1 = 50;
			mfWeightWordCount2 = 80;
			mfWeightLemmaCountMin1 = 30;
			mfWeightLemmaCountMin2 = 10;
			mfWeightFormCountMin1 = 0;			// unused
			mfWeightFormCountMin2 = 0;
			mfWeightLemmaDiff1 = 100;
			mfWeightLemmaDiff2 = 50;
			mfWeightFormDiff1 = 0;			// unused
			mfWeightFormDiff2 = 0;
			mfWeightMainFormDiff1 = 0;			// unused
			mfWeightMainFormDiff2 = 0;
			mfWeightnMainLemma1 = 0;
			mfWeightnMainLemma2 = 0;

			CalcVariables();
		}
	}   //class

	/// <summary>
	/// Progress of example sentence search
	/// </summary>
	public class cETextStatus_DEV {

		/// <summary>
		/// Refresh sends progress through this worker, which therefore needs progress reporting
		/// enabled or ReportProgress throws.
		/// </summary>
		internal System.ComponentModel.BackgroundWorker mbgwEText;

		internal nTask meTask;
		internal string msFileOrLemma;
		internal double mdProgress;

		/// <summary>
		/// Starts in Done, so Text shows the ready message before any task is set.
		/// </summary>
		public cETextStatus_DEV(System.ComponentModel.BackgroundWorker vbgwEText) {
			mbgwEText = vbgwEText;
			meTask = nTask.Done;
		}

		/// <summary>
		/// Clears the file or lemma and the progress so values from the previous task are not shown
		/// with the new one.
		/// </summary>
		internal void SetTask(nTask veTask) {
			meTask = veTask;
			msFileOrLemma = "";
			mdProgress = 0;
		}

		/// <summary>
		/// ~1 is replaced by the progress as a two-digit whole number, rounded by Convert.ToInt32
		/// (12.5 becomes 12), and ~2 by the current file or lemma. The numbers are resource ids
		/// with German default texts.
		/// </summary>
		public string Text(cUI vUI) {
			switch (meTask) {
				case nTask.CreateWordList:
					return gV.Tx(vUI.Res(7238, "Wortliste erstellen (~1%): ~2 {{Statusanzeige}}"), gV.CultStrDigits(Convert.ToInt32(mdProgress), 2, true), msFileOrLemma);

				case nTask.ReadPhrases:
					return gV.Tx(vUI.Res(7239, "Sätze einlesen (~1%): ~2 {{Statusanzeige}}"), gV.CultStrDigits(Convert.ToInt32(mdProgress), 2, true), msFileOrLemma);

				case nTask.TreatLemmata:
					return gV.Tx(vUI.Res(7240, "Lemma behandeln (~1%): ~2 {{Statusanzeige}}"), gV.CultStrDigits(Convert.ToInt32(mdProgress), 2, true), msFileOrLemma);

				case nTask.Done:
					return vUI.Res(7241, "Bereit.");

				default:
					gM.UnexpectedCase("");
					return "";
			}
		}

		internal void Refresh() {
			// Sends the rounded percentage together with this status object as the user state, so
			// the receiver can call Text on it.
			mbgwEText.ReportProgress(Convert.ToInt32(mdProgress), this);
		}


		internal enum nTask
		{
			/// <summary>
			/// Done is the first member and therefore the enum's default value 0.
			/// </summary>
			Done,
			CreateWordList,
			ReadPhrases,
			TreatLemmata
		}
	}
}
