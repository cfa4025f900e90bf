/*
 * Keeps the media symbols of one rendered entry in insertion order, so the first one can be played
 * directly or the one under the caret can be played.
 */
using System.Collections.Generic;
using Vok.Core.Med;
using Vok.Core.User;
namespace Vok.Core.Dictionary {
	internal class cDictMedSymbols {
		private List<cDictMedSymbol> mMedSymbols = new List<cDictMedSymbol>();

		internal void Clear() {
			mMedSymbols.Clear();
		}
		internal int Count {
			get {
				return mMedSymbols.Count;
			}
		}
		internal void Add(cDictMedSymbol vNewDictMedSymbol) {
			mMedSymbols.Add(vNewDictMedSymbol);
		}
		internal bool PlayFirst(cSession vSession, cMediaSources vMediaSources) {
			if (mMedSymbols.Count == 0) {
				return false;
			}
			mMedSymbols[0].Play(vSession, vMediaSources);
			return true;
		}
		internal void PlaySelection(cSession vSession, cMediaSources vMediaSources, int viSelectionStart, int viSelectionLength) {
			// Only a bare caret (selection length 0) triggers playback, and the first symbol whose
			// range contains it wins.
			if (mMedSymbols.Count == 0 || viSelectionLength != 0) {
				return;
			}
			foreach (cDictMedSymbol med in mMedSymbols) {
				if ((med.miPosMinRtf <= viSelectionStart) && (med.miPosMaxRtf > viSelectionStart)) {
					med.Play(vSession, vMediaSources);
					return;
				}
			}
		}
		/// <summary>
		/// Symbols still open at the end (max position 0) are closed at the final text length. The
		/// backward scan stops at the first symbol that is already closed.
		/// </summary>
		internal void RestrictPosMax(int viRtfTextLength) {
			if (mMedSymbols.Count == 0) {
				return;
			}
			for (int i = mMedSymbols.Count - 1; i >= 0; i--) {
				if (mMedSymbols[i].miPosMaxRtf > 0) {
					break;
				}
				mMedSymbols[i].miPosMaxRtf = viRtfTextLength;
			}
		}
	}
}
