/*
 * Holds the layout recipe the composer follows for an entry. It has six line formats: the main
 * text, the additional info of words, phrases and gaps, and the media of words and phrases. It
 * also holds quiz settings for media and gap display. Set methods configure these lines for
 * training, editing or edit search; each resets a line with SetValues and then adds the types to
 * show, in display order. Some lines are copied from another and then only have their values
 * changed, so the copy must come before that SetValues call.
 */
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.Lang;
using Vok.Core.Training;
namespace Vok.Core.VP
{
	internal class cVPComposeFormat
	{
		//new
		internal cVPComposeFormatLin mLinMain = new cVPComposeFormatLin();
		/// <summary>
		/// Word, phrase and gap info lines are kept apart so each can take its own info format from
		/// the style set.
		/// </summary>
		internal cVPComposeFormatLin mLinAddOfWrd = new cVPComposeFormatLin();
		internal cVPComposeFormatLin mLinAddOfPhr = new cVPComposeFormatLin();
		internal cVPComposeFormatLin mLinAddOfGap = new cVPComposeFormatLin();
		internal cVPComposeFormatLin mLinMediaOfWrd = new cVPComposeFormatLin();
		internal cVPComposeFormatLin mLinMediaOfPhr = new cVPComposeFormatLin();
		//these are for quiz compose
		internal bool mbAllShow;//refers to everything incl main and media
		internal bool mbMedShow;//bool for image = media
		internal bool mbMedStyAdd;//bool to flag whether image should be added after or before Trai card
		internal cVP.nMedStyle meMedStyle;
		internal cVP.nIpaStyle meIpaStyle;
		internal cVBits mAllPost = new cVBits();
		internal string msNewSort;
		internal bool mbGapShow;//refers only to gaps
		internal bool mbGapStyAdd;
		internal cVP.nGapCont meGapCont;
		internal cVP.nGapStyle meGapStyle;
		/// <summary>
		/// Gap prefix and suffix are replaced by new objects on every SetGapStyle call, not
		/// appended to.
		/// </summary>
		internal cVBits mGapPre = new cVBits();
		internal cVBits mGapPost = new cVBits();
		internal cVP.nSortStyle meSortStyle;
		//internal
		internal void Clear()
		{
			// Only the six line formats are cleared; quiz media and gap settings keep their
			// values.
			mLinMain.Clear(); mLinAddOfWrd.Clear(); mLinAddOfPhr.Clear(); mLinAddOfGap.Clear(); mLinMediaOfWrd.Clear(); mLinMediaOfPhr.Clear();
		}
		internal void SetGapStyle(bool vbGapShow, bool vbGapStyAdd, cVP.nGapCont veGapCont, cVP.nGapStyle veGapStyle = cVP.nGapStyle.Block, string vsGapPrePlainText = "", string vsGapPostPlainText = "")
		{
			mbGapShow = vbGapShow;
			mbGapStyAdd = vbGapStyAdd;
			meGapCont = veGapCont;
			meGapStyle = veGapStyle;
			// Both texts are parsed as tagged text, so they may contain tags and line breaks.
			this.mGapPre = VBitsOfTaggedText(vsGapPrePlainText); 
			this.mGapPost = VBitsOfTaggedText(vsGapPostPlainText);
		}
		internal void SetMedStyle(bool vbMedShow, bool vbMedStyAdd, cVP.nMedStyle veMedStyle, cVP.nIpaStyle veIpaStyle, bool vbRemoveBracks = true, cVP.nSortStyle veSortStyle = cVP.nSortStyle.Delete, string vsNewSort="")
		{
			mbMedShow = vbMedShow;
			mbMedStyAdd = vbMedStyAdd;
			meMedStyle = veMedStyle;
			meIpaStyle = veIpaStyle;
			// When callers omit them, the sort style is Delete and the new sort text is empty.
			meSortStyle = veSortStyle;
			msNewSort = vsNewSort;
		}
		internal void SetLinMainForTrain(cVEntry vVEntry, string vsWrdMx, string vsPhrMx)
		{
			// Training passes the word and phrase strings through to the line, while the edit
			// variants pass a numeric range of 1 to 1000000 instead.
			mLinMain.SetValues(false,"", "", "");
			mLinMain.AddType(false, false, true, "", true, "", true, "", vsWrdMx, vVEntry);
			mLinMain.AddType(true,  false, true, "", true, "", true, "", vsPhrMx, vVEntry);
		}
		internal void SetLinMainForEdit()
		{
			// Editing always shows both words and phrases.
			SetLinMain(true, true);
		}
		internal void SetLinMainForEditSearch(bool vbSearchInWrd, bool vbSearchInPhr)
		{
			// Edit search shows only the parts being searched; with both flags false the main line
			// has no types.
			SetLinMain(vbSearchInWrd, vbSearchInPhr);
		}
		internal void SetLinMain(bool vbWrd, bool vbPhr)
		{
			// Resetting first makes repeated calls replace the types instead of piling them up.
			mLinMain.SetValues(false, "", "", "");
			if (vbWrd) mLinMain.AddType(false, false, true, "", true, "", true, "", 1, 1000000);
			if (vbPhr) mLinMain.AddType(true, false, true, "", true, "", true, "", 1, 1000000);
		}
		internal void SetLinAddForTrain(cStys vStys)
		{
			// The word line is built first because the gap and phrase lines are copied from it.
			mLinAddOfWrd.SetValues(false, vStys.meComposeFormatWrdInf, "; ", false);
			mLinAddOfWrd.AddType(gM.nAddType.Inf, false, true, "", true, "", true, "", "");
			// The gap line keeps the word info format.
			mLinAddOfGap.CopyFrom(mLinAddOfWrd);
			mLinAddOfPhr.CopyFrom(mLinAddOfWrd);
			// After the copy, only the phrase info format is swapped in; the copied Inf type
			// stays.
			mLinAddOfPhr.SetValues(false, vStys.meComposeFormatPhrInf, "; ", false);
		}
		internal void SetLinAddForEditSearch(cStys vStys, cUI vUI)
		{
			// Edit search shows all four kinds of additional info.
			SetLinAddForEdit(true, true, true, true, vStys, vUI);
		}
		internal void SetLinAddForEdit(bool vbShowRig, bool vbShowWro, bool vbShowInf, bool vbShowPuz, cStys vStys, cUI vUI)
		{
			// The same flags go to all three lines; gaps take the word info format, as in
			// training.
			SetLinAddOfWrd(vbShowRig, vbShowWro, vbShowInf, vbShowPuz, vStys, vUI);
			SetLinAddOfGap(vbShowRig, vbShowWro, vbShowInf, vbShowPuz, vStys, vUI);
			SetLinAddOfPhr(vbShowRig, vbShowWro, vbShowInf, vbShowPuz, vStys, vUI);
		}
		internal void SetLinAddOfWrd(bool vbShowRig, bool vbShowWro, bool vbShowInf, bool vbShowPuz, cStys vStys, cUI vUI)
		{
			mLinAddOfWrd.SetLinAddForEdit(vbShowRig, vbShowWro, vbShowInf, vbShowPuz, vStys.meComposeFormatWrdInf, vUI);
		}
		internal void SetLinAddOfGap(bool vbShowRig, bool vbShowWro, bool vbShowInf, bool vbShowPuz, cStys vStys, cUI vUI)
		{
			mLinAddOfGap.SetLinAddForEdit(vbShowRig, vbShowWro, vbShowInf, vbShowPuz, vStys.meComposeFormatWrdInf, vUI);
		}
		internal void SetLinAddOfPhr(bool vbShowRig, bool vbShowWro, bool vbShowInf, bool vbShowPuz, cStys vStys, cUI vUI)
		{
			mLinAddOfPhr.SetLinAddForEdit(vbShowRig, vbShowWro, vbShowInf, vbShowPuz, vStys.meComposeFormatPhrInf, vUI);
		}
		internal void SetLinMediaForTrain(bool vbHapiUse, bool vbShowIpa, bool vbHideIpaPhr, bool vbShowAud, cStys vStys)
		{
			// Word media order is PhoHapi, audio, IPA, then picture, video and text; optional
			// items need their flag, and IPA also needs IPA character support in the install.
			mLinMediaOfWrd.SetValues(false, "", "", "");
			if (vbHapiUse) mLinMediaOfWrd.AddType(gM.nMTView.PhoHapi, false, true, "", "", "", true, 1, 1000000);
			if (vbShowAud) mLinMediaOfWrd.AddType(gM.nMTView.Aud, false, true, "", "", "", true, 1, 1000000);
			if (vbShowIpa && gM.mInstallInfo.mbIpaCharsSupported) mLinMediaOfWrd.AddTypePhoIpa(false, true, false, vStys.meComposeFormatWrdIpa, "; ", false, 1, 1000000);
			mLinMediaOfWrd.AddType(gM.nMTView.Pic, false, true, "", "", "", false, 1, 1000000);
			mLinMediaOfWrd.AddType(gM.nMTView.Vid, false, true, "", "", "", false, 1, 1000000);
			mLinMediaOfWrd.AddType(gM.nMTView.Txt, false, true, "", "", "", false, 1, 1000000);

			mLinMediaOfPhr.SetValues(false, "", "", "");
			if (vbHapiUse) mLinMediaOfPhr.AddType(gM.nMTView.PhoHapi, false, true, "", "", "", true, 1, 1000000);
			if (vbShowAud) mLinMediaOfPhr.AddType(gM.nMTView.Aud, false, true, "", "", "", true, 1, 1000000);
			// Phrases can hide IPA through vbHideIpaPhr, which the word line ignores.
			if (vbShowIpa && !vbHideIpaPhr && gM.mInstallInfo.mbIpaCharsSupported) mLinMediaOfPhr.AddTypePhoIpa(false, true, true, vStys.meComposeFormatPhrIpa, "; ", false, 1, 1000000);
			mLinMediaOfPhr.AddType(gM.nMTView.Pic, false, true, "", "", "", false, 1, 1000000);
			mLinMediaOfPhr.AddType(gM.nMTView.Vid, false, true, "", "", "", false, 1, 1000000);
			mLinMediaOfPhr.AddType(gM.nMTView.Txt, false, true, "", "", "", false, 1, 1000000);
		}
		internal void SetLinMediaForEdit(bool vbShowMedSymbols, bool vbShowIpa, cStys vStys)
		{
			mLinMediaOfWrd.SetValues(false, "", "", "");
			// The symbol flag switches PhoHapi, audio, picture, video and text together, while IPA
			// depends only on its own flag and IPA support, in the same position as in training.
			if (vbShowMedSymbols)
			{
				mLinMediaOfWrd.AddType(gM.nMTView.PhoHapi, false, true, "", "", "", true, 1, 1000000);
				mLinMediaOfWrd.AddType(gM.nMTView.Aud, false, true, "", "", "", true, 1, 1000000);
			}
			if (vbShowIpa && gM.mInstallInfo.mbIpaCharsSupported) mLinMediaOfWrd.AddTypePhoIpa(false, true, false, vStys.meComposeFormatWrdIpa, "; ", false, 1, 1000000);
			if (vbShowMedSymbols)
			{
				mLinMediaOfWrd.AddType(gM.nMTView.Pic, false, true, "", "", "", false, 1, 1000000);
				mLinMediaOfWrd.AddType(gM.nMTView.Vid, false, true, "", "", "", false, 1, 1000000);
				mLinMediaOfWrd.AddType(gM.nMTView.Txt, false, true, "", "", "", false, 1, 1000000);
			}
			// The phrase line repeats the word logic with the phrase IPA format.
			mLinMediaOfPhr.SetValues(false, "", "", "");
			if (vbShowMedSymbols)
			{
				mLinMediaOfPhr.AddType(gM.nMTView.PhoHapi, false, true, "", "", "", true, 1, 1000000);
				mLinMediaOfPhr.AddType(gM.nMTView.Aud, false, true, "", "", "", true, 1, 1000000);
			}
			if (vbShowIpa && gM.mInstallInfo.mbIpaCharsSupported) mLinMediaOfPhr.AddTypePhoIpa(false, true, true, vStys.meComposeFormatPhrIpa, "; ", false, 1, 1000000);
			if (vbShowMedSymbols)
			{
				mLinMediaOfPhr.AddType(gM.nMTView.Pic, false, true, "", "", "", false, 1, 1000000);
				mLinMediaOfPhr.AddType(gM.nMTView.Vid, false, true, "", "", "", false, 1, 1000000);
				mLinMediaOfPhr.AddType(gM.nMTView.Txt, false, true, "", "", "", false, 1, 1000000);
			}
		}
		internal void SetLinMediaForEditSearch(cStys vStys)
		{
			mLinMediaOfWrd.SetValues(false, vStys.meComposeFormatWrdIpa, "; ", true);// only file for audio not symbols
			// Each media type here gets a "; " separator, and the fourth SetValues argument is
			// true, unlike in training and editing.
			mLinMediaOfWrd.AddType(gM.nMTView.Aud, false, true, "", "; ", "", false, 1, 1000000);
			mLinMediaOfWrd.AddType(gM.nMTView.Pic, false, true, "", "; ", "", false, 1, 1000000);
			mLinMediaOfWrd.AddType(gM.nMTView.Vid, false, true, "", "; ", "", false, 1, 1000000);
			mLinMediaOfWrd.AddType(gM.nMTView.Txt, false, true, "", "; ", "", false, 1, 1000000);
			mLinMediaOfWrd.AddType(gM.nMTView.PhoIpa, false, true, "", "; ", "", false, 1, 1000000);
			// The phrase line copies the word types and then changes only its IPA format, so both
			// lines list the same media.
			mLinMediaOfPhr.CopyFrom(mLinMediaOfWrd);
			mLinMediaOfPhr.SetValues(false, vStys.meComposeFormatPhrIpa, "; ", true);
		}
		internal static cVBits VBitsOfTaggedText(string vsTaggedText)
		{
			// Each call returns a new bit list, which SetGapStyle stores directly.
			cVBits Result = new cVBits();
			Result.AddOrAppendTaggedText(vsTaggedText, "0", "\r\n", "\n", "\t");
			return (Result);
		}
	} 
}
