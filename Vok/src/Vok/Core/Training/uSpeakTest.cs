/*
 * Backs a speech test screen: it lists .wav files in a temp folder, loads the chosen one, and then
 * plays it, paints its waveform and pitch, and smooths that pitch. The folder and temp-file paths
 * are set once by static initializers and stay null unless gV.Confirm(false) returns true.
 * Selecting a file sets mWavFile, which playing, painting and the pitch commands all read, so a
 * file must be selected before those are called.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.Med.Play;

namespace Vok.Core.Training {
	public class uSpeakTest {
		private static string InitWavDiry() {
			if (gV.Confirm(false)) return cDevDiry.Temp("Test Speak");
			return null;
		}

		private static string InitTempFile() {
			if (gV.Confirm(false)) return cDevDiry.Temp(gIO.ReplaceDirSep(@"Test Speak\Temp\Temp.wav"));
			return null;
		}

		private static string msWAV_DIRY = InitWavDiry();
		private static string msTEMP_FILE = InitTempFile();

		
		public class cShowArgs { internal cShowArgs() { } }

		public void New2() { }

		public void PrepareShow(cShowArgs vArgs) { }

		/// <summary>
		/// Each path is cut down to its file name, and LstWav_SelectedIndexChanged joins it back
		/// onto the same folder.
		/// </summary>
		public string[] LstWavItems { get { var lstItems = gIO.SecureGetFiles(msWAV_DIRY, "*.wav", false); if (lstItems != null) for (int i = 0; i < lstItems.Length; i++) lstItems[i] = gIO.FileOf(lstItems[i]); return lstItems; } }

		private cWavFile mWavFile;

		public void LstWav_SelectedIndexChanged(string sFile) {
			// A null or empty selection keeps the previously loaded file.
			if (string.IsNullOrEmpty(sFile)) return;
			string sPth = gIO.PthCombine(msWAV_DIRY, sFile);
			mWavFile = new cWavFile(sPth, false, mUI, false) { };
			mWavFile.LoadSamples();
		}

		private const float mfWavMinDuration_sec = 2.5f;

		public void PlayWavFile() {
			cMedia.PlayOrShowAud(mWavFile.msPth, false, mUI, mSession.mTrainOpt);
		}

		public void PicWav_1_Paint(Graphics g, Color voBack, Size vsizClient) {
			if (mWavFile == null) { g.Clear(voBack); return; }
			// Pitch is computed on the first paint only and then reused, so smoothing changes
			// persist across repaints.
			if (mWavFile.mPitch == null) mWavFile.CalcPitch(.025);
			cWavPaintArgs oDrawArg = new cWavPaintArgs(vsizClient, true, mfWavMinDuration_sec, 0, mWavFile, -1, -1);
			mWavFile.Paint(g, mSession.mColors, mUI, oDrawArg, mSession.mTrainOpt.meWavFilePaintStyle, true, true, true, true, true, -1, -1, null, null, null, null, 1d);
			// The paint arguments are disposed right after each paint.
			oDrawArg.Dispose();
		}

		public bool CanSmoothen { get { return mWavFile != null; } }

		public string CmdSmoothen(bool vbPitchSmoothe, bool vbPitchSmoothenCurve) { 
			gM.AssertTrue(mWavFile != null);
			cBoxedString sMsg = new cBoxedString();
				// Replaces the stored pitch, so the next paint draws the smoothed curve; the
				// message comes back through the boxed string.
				mWavFile.mPitch = mWavFile.SmoothenedPitch(false, vbPitchSmoothe, vbPitchSmoothenCurve, sMsg);
				return sMsg.msValue;
		}

		public void CmdPitchSmoothe() {
			if (mWavFile.mPitch != null) mWavFile.mPitch.SmoothenPeaks(.85, 8, .85, 8);
		}

		public void CmdPitchSmoothenCurve() {
			if (mWavFile.mPitch != null) mWavFile.mPitch.SmoothenCurve(.7, 7, true);
		}

		cSession mSession;
		cUI mUI;

		public uSpeakTest(cSession vSession) { mSession = vSession; mUI = mSession.mUI;  }

	}
}
