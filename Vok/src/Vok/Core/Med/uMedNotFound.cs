/*
 * Holds the data behind a media-not-found dialog: working copies of the media sources of both
 * languages, shown through two source controls, and a resolved media folder. New2 creates the
 * copies and binds the controls, and PrepareShow refills them from the vocabulary file of the
 * shown act. OK2 writes only changed sources back, while Cancel2 only stores the disable choice.
 */
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.VF;

namespace Vok.Core.Med {
	public class uMedNotFound {
		private cSession mSession;
		private cUI mUI;
		
		private Vok.Core.VF.cAct mAct;
		private Vok.Core.VF.cVF mVF ;  //for NoExtSourceFound in the moment
		
		/// <summary>
		/// Slots 1 and 2 are the two languages; index 0 stays unused here and in the other arrays.
		/// </summary>
		private cMediaSources[] mMediaSources = new cMediaSources[3];
		private cMediaSourcesUI[]mMediaSourcesUI = new cMediaSourcesUI[3];
		
		private string[] msMediaSourceDiry = new string[3];
		
		public uMedNotFound(cSession vSession) {
			mSession = vSession;
			mUI = mSession.mUI;
		}
		
		public void New2(cMediaSourcesUI vMediaSourceControls1, cMediaSourcesUI vMediaSourceControls2) {
			for (int i = 1; i <= 2; i++)
				mMediaSources[i] = new cMediaSources();
			mMediaSourcesUI[1] = vMediaSourceControls1;
			mMediaSourcesUI[2] = vMediaSourceControls2;
		}
		
		public void PrepareShow(cShowArgs vArgs) {
			mAct = vArgs.mAct;
			mVF = vArgs.mAct.mVF;
			
			for (int i = 1; i <= 2; i++) {
				mMediaSources[i] = new cMediaSources();
				mMediaSources[i].CopyFrom(mVF.mMediaSources[i], false);
				mMediaSourcesUI[i].Sources = mMediaSources[i];
			}
			
			//Diry bestimmen
			for (short iType = 0; iType <= 4; iType++) {
				// Only the pass whose iType equals the requested type writes: it resolves the
				// first folder of the VF's sources of that type, for the given language, to an
				// absolute folder.
				if ((iType == (int) vArgs.meType) || (vArgs.meType == gM.nMT.Unknown)) {
					if (iType == (int) vArgs.meType) {
						msMediaSourceDiry[vArgs.miLang] = gM.mInstallInfo.AbsoluteDiry(gM.nVersion.V6, mVF.mMediaSources[vArgs.miLang].SourcesOfType((gM.nMT) iType).FirstFolder, true, mAct, mSession.mUser);
						//Sa.: Liesmich 29.2.
					}
				}
			}
		}
		
		public void Cancel2(bool vbDisableMedNotFound) {
			mSession.mNotify.MedNotFound_mbDisabled = vbDisableMedNotFound;
		}
		
		public void OK2(bool vbDisableMedNotFound) {
			mSession.mNotify.MedNotFound_mbDisabled = vbDisableMedNotFound;
			for (int i = 1; i <= 2; i++) {
				// Changed sources are copied back, get their dynamic sources added, and mark the
				// file's sources as changed; unchanged ones are left as they are.
				if (!mVF.mMediaSources[i].IsEqualTo(mMediaSources[i], false)) {
					mVF.mMediaSources[i].CopyFrom(mMediaSources[i], false);
					mVF.mMediaSources[i].AddDynamicSources(mVF, i, gM.mInstallInfo);
					mVF.mbMediaSourcesChanged = true;
				}
			}
		}

		public cIsoLang CurIsoLang1() { return mVF.Lang(1).IsoLang; }
		public cIsoLang CurIsoLang2() { return mVF.Lang(2).IsoLang; }
		
		public class cShowArgs {
			internal cAct mAct		{ get; private set; }
			internal int miLang		{ get; private set; }
			internal gM.nMT meType 	{ get; private set; }
			internal string msDiry	{ get; private set; }
			public string File		{ get; private set; }
			
			public cShowArgs(cAct vAct, int viLang, gM.nMT veType, string vsDiry, string vsFile) {
				mAct = vAct;
				miLang = viLang;
				meType = veType;
				msDiry = vsDiry;
				File = vsFile;
			}
			
			public string AbsoluteDiry(cSession vSession) { return gM.mInstallInfo.AbsoluteDiry(gM.nVersion.V6, msDiry, true, mAct, vSession.mUser); }
			
			//Zur Anzeige der Text-Ersatzbezeichnung wenn die Sprachbezeichnung nicht mittels altem Lang1txt bestimmt werden kann
			public string Lang1Caption	{ get { return mAct.Lang1Caption; } }
			public string Lang2Caption	{ get { return mAct.Lang2Caption; } }
		}
	}
}
