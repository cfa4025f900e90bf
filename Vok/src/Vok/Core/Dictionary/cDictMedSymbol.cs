/*
 * Records one media reference in rendered dictionary text, together with the RTF character range
 * it covers (min inclusive, max exclusive). It can play that reference on request.
 */
using Vok.Core.Med;
using Vok.Core.Med.Play;
namespace Vok.Core.Dictionary {
	internal class cDictMedSymbol {
		internal gM.nMT meMedType;
		internal string msRef;
		internal int miPosMaxRtf;
		internal int miPosMinRtf;

		internal cDictMedSymbol(gM.nMT veMedType, string vsRef, int viPosMinRtf, int viPosMaxRtf) {
			meMedType = veMedType;
			msRef = vsRef;
			miPosMinRtf = viPosMinRtf;
			miPosMaxRtf = viPosMaxRtf;
		}
		/// <summary>
		/// Only audio is handled. The reference is resolved to a file through the audio sources,
		/// which may place it in the user's temp folder, and it is played only if a path comes
		/// back.
		/// </summary>
		internal void Play(cSession vSession, cMediaSources vMediaSources) {
			Vok.Core.User.cUser xUser = vSession.mUser;
			switch (meMedType) {
				case gM.nMT.Aud:
					cMediaTypeSources xMediaTypeSources = vMediaSources.SourcesOfType(gM.nMT.Aud);
					string sMedPth = xMediaTypeSources.GetFile(msRef, xUser.TempDiry, cMediaTypeSources.nAudioFormat.UseOptions, xUser, vSession.mTrainOpt, cMediaTypeSources.nAllowSources.All);
					if (gV.StrHasContent(sMedPth)) {
						cMedia.PlayOrShowAud(sMedPth, false, vSession.mUI, vSession.mTrainOpt);
					}
					break;
			}
		}
	}
}
