/*
 * Looks up images from the generated Resources class by publisher, skin, program title, media
 * type, button state or language code. Most lookups switch on gM.mAccess.Publisher or test
 * gM.Skin.V7, then return a fixed strongly typed resource property. Button, SmallFlag and
 * LargeFlag instead build a key string at run time and fetch it through
 * Resources.ResourceManager.GetObject with Resources.Culture. Those built keys must match resx
 * entry names exactly. GetObject returns null for an unknown name rather than throwing, so a
 * renamed resource or enum member fails silently. The class keeps no state, so every result
 * depends on the global settings at the moment of the call.
 */
using System;
using System.Linq;
using System.Drawing;


using Vok.Core;
using Vok.Core.VP;
using Vok.GUI.Win.Properties;
using Vok.Core.Lang;

namespace Vok.GUI.Win
	{
	internal static class cResources //cMediaFiles verdoppelt
		{
		/// <summary>
		/// Starts with gM.AssertTrue on gM.Skin.V4To6. LKG gets the plain frame logo, while BrVR
		/// and VR share the _A variant.
		/// </summary>
		internal static Image V4_Frame_Logo()
			{
			gM.AssertTrue(gM.Skin.V4To6);

			switch (gM.mAccess.Publisher)
				{
				case gM.nPublisher.LKG:
					return Resources.V4_Frame_Logo;
				case gM.nPublisher.BrVR:
				case gM.nPublisher.VR:
					return Resources.V4_Frame_Logo_A;
				// Any other publisher goes to gM.UnexpectedCase and returns null, so callers must
				// cope with a null image.
				default:
					{
					gM.UnexpectedCase("");
					return null;
					}
				}
			}

		/// <summary>
		/// Uses the same publisher mapping as V4_Frame_Logo, but without the skin assertion.
		/// </summary>
		internal static Image Logo()
			{
			switch (gM.mAccess.Publisher)
				{
				case gM.nPublisher.LKG:
					return Resources.Logo;
				case gM.nPublisher.BrVR:
				case gM.nPublisher.VR:
					return Resources.Logo_A;
				default:
					{
					gM.UnexpectedCase("");
					return null;
					}
				}
			}

		/// <summary>
		/// A property rather than a method, with the same publisher mapping onto the V7
		/// welcome-title images. Unknown publishers give null.
		/// </summary>
		internal static Image WelcomeTitle
			{
			get
				{
				switch (gM.mAccess.Publisher)
					{
					case gM.nPublisher.LKG:
						return Resources.V7_Welcome_Title;
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						return Resources.V7_Welcome_Title_A;
					default:
						{
						gM.UnexpectedCase("");
						return null;
						}
					}
				}
			}

		/// <summary>
		/// Matches the title exactly and case-sensitively against seven known titles. For example,
		/// "in mind pro" gives V4_Frame_MenuR_in_mind_pro, while "In Mind Pro" falls to the
		/// default.
		/// </summary>
		internal static Image MenuR(string vsProgramTitle)
			{
			gM.AssertTrue(gM.Skin.V4To6);

			switch (vsProgramTitle)
				{
				case "Vokabeltrainer":
					return Resources.V4_Frame_MenuR_Vokabeltrainer;
				case "Wortschatztrainer":
					return Resources.V4_Frame_MenuR_Wortschatztrainer;
				case "Konjugationstrainer":
					return Resources.V4_Frame_MenuR_Konjugationstrainer;
				case "Logisch! Vokabeltrainer":
					return Resources.V4_Frame_MenuR_Logisch_Vokabeltrainer;
				case "Vocabulary trainer":
					return Resources.V4_Frame_MenuR_Vocabulary_trainer;
				case "in mind":
					return Resources.V4_Frame_MenuR_in_mind;
				case "in mind pro":
					return Resources.V4_Frame_MenuR_in_mind_pro;
				// Unlike the publisher lookups, an unknown title still returns an image, the
				// Vokabeltrainer one, instead of null.
				default:
					{
					gM.UnexpectedCase("");
					return Resources.V4_Frame_MenuR_Vokabeltrainer;
					}
				}
			}

		/// <summary>
		/// Each view returns its V4 image unless gM.Skin.V7 is set, in which case it returns the _N
		/// variant of the V7 image.
		/// </summary>
		internal static Image MedType(gM.nMTView veMTView)
			{

			switch (veMTView)
				{
				case gM.nMTView.Aud:
						if (!gM.Skin.V7)
					return Resources.V4_Training_MedTypeAud;
				else
					return Resources.V7_Training_MedTypeAud_N;
				case gM.nMTView.Pic:
				
					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypePic;
					else
						return Resources.V7_Training_MedTypePic_N;
				case gM.nMTView.Vid:
				
					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypeVid;
					else
						return Resources.V7_Training_MedTypeVid_N;
				case gM.nMTView.Txt:
					
					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypeTxt;
					else
						return Resources.V7_Training_MedTypeTxt_N;


				// Both phonetic views, PhoIpa and PhoHapi, return the same Pho image.
				case gM.nMTView.PhoIpa:
					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypePho;
					else
						return Resources.V7_Training_MedTypePho_N;
				case gM.nMTView.PhoHapi:

					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypePho;
					else
						return Resources.V7_Training_MedTypePho_N;
				// Any other view value returns null without calling gM.UnexpectedCase.
				default:
					return null;
				}
			}

		/// <summary>
		/// Differs from MedType(Aud) only when gM.Skin.V7 is set: it then returns the _I variant
		/// instead of _N.
		/// </summary>
		internal static Image ImageAudForCrossword
			{
			get
				{
				if (!gM.Skin.V7)
					return Resources.V4_Training_MedTypeAud;
				else
					return Resources.V7_Training_MedTypeAud_I;
				}
			}

		internal static Image MedTypeInf(cVP.nAddInfSymbol veAddInfSymbol)
			{
			switch (veAddInfSymbol)
				{
				case cVP.nAddInfSymbol.Normal:
				
					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypeInf;
					else
						return Resources.V7_Training_MedTypeInf_N;
				// Kanji returns the V4 Kanji image whatever the skin, because this branch has no
				// V7 test.
				case cVP.nAddInfSymbol.Kanji:
				
					return Resources.V4_Training_MedTypeInf_Kanji;

				// Chinese returns the same images as Normal.
				case cVP.nAddInfSymbol.Chinese:
			
					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypeInf;
					else
						return Resources.V7_Training_MedTypeInf_N;
				// Unknown symbols call gM.UnexpectedCase but still fall back to the Normal image,
				// so this method never returns null.
				default:
					{
					gM.UnexpectedCase("");
					if (!gM.Skin.V7)
						return Resources.V4_Training_MedTypeInf;
					else
						return Resources.V7_Training_MedTypeInf_N;
					}
				}
			}
		internal static Image MedTypePhr()
			{
			if (!gM.Skin.V7)
				return Resources.V4_Training_MedTypePhr;
			else
				return Resources.V7_Training_MedTypePhr_N;
			}

		/// <summary>
		/// Member names are resource key prefixes, because Button appends "_" and a
		/// nButtonVariation name. A member used with a given variation therefore needs a resx entry
		/// with exactly that combined name, and renaming a member breaks its lookup.
		/// </summary>
		internal enum nButton //cMediaFiles verdoppelt
			{
			V4_Frame_Button_Back,
			V4_Frame_Button_BookmarkOff,
			V4_Frame_Button_BookmarkOn,
			V4_Frame_Button_ClipExport,
			V4_Frame_Button_ClipImport,
			V4_Frame_Button_Correct,
			V4_Frame_Button_Dictionary,
			V4_Frame_Button_Dictionary_LKG,
			V4_Frame_Button_Download,
			V4_Frame_Button_Edit,
			V4_Frame_Button_FullScreenOff,
			V4_Frame_Button_FullScreenOn,
			V4_Frame_Button_GameFullScreenOff,
			V4_Frame_Button_GameFullScreenOn,
			V4_Frame_Button_Hint,
			V4_Frame_Button_Hints,
			V4_Frame_Button_Info,
			V4_Frame_Button_Input,
			V4_Frame_Button_Next,
			V4_Frame_Button_OK,
			V4_Frame_Button_Pause,
			V4_Frame_Button_PhonOff,
			V4_Frame_Button_PhonOn,
			V4_Frame_Button_Preview,
			V4_Frame_Button_Print,
			V4_Frame_Button_Refresh,
			V4_Frame_Button_RichClipExport,
			V4_Frame_Button_RichClipImport,
			V4_Frame_Button_RichTextExport,
			V4_Frame_Button_RichTextImport,
			V4_Frame_Button_Save,
			V4_Frame_Button_Solve,
			V4_Frame_Button_Stats,
			V4_Frame_Button_TextExport,
			V4_Frame_Button_TextImport,
			V4_Frame_Button_TextOff,
			V4_Frame_Button_TextOn,
			V4_Frame_Button_Translation,
			V4_Frame_Button_Upload,
			V4_Frame_Button_Userlevel0,
			V4_Frame_Button_UserLevel1,
			V4_Frame_Button_UserLevel2,
			V4_Frame_Button_UserLevel3,
			V4_Frame_Button_UserLevelA,
			V4_Train1_Audio,
			V4_Train1_Audios,
			V4_Train1_Info,
			V4_Train1_Infos,
			V4_Train1_Record,
			V4_Train1_RecordSel,
			V4_Train1_Replay,
			V4_Train1_ReplaySel,
			V4_Train1_Sent,
			V4_Train1_Sents,
			V4_Train2_Record,
			V4_Train2_RecordSel,
			V4_Train2_Replay,
			V4_Train2_ReplaySel,
			V4_Train3_ButtonLR,
			V4_Train3_ButtonMid,
			V4_Train3_ButtonMidLong,
			V4_Train3_ButtonMidSel,
			V4_Train3_ButtonTB,
			V4_Training_View_Both,
			V4_Training_View_BothSel,
			V4_Training_View_Left,
			V4_Training_View_LeftSel,
			V4_Training_View_Right,
			V4_Training_View_RightSel,
			V7_Activity_Delete,
			V7_Activity_Edit,
			V7_Activity_Print,
			V7_Activity_Settings,
			V7_Activity_Stats,
			V7_Activity_TutStats,
			V7_Dir_WikiRefresh,
			V7_Frame_Button_BookmarkOff,
			V7_Frame_Button_BookmarkOn,
			V7_Frame_Button_Correct,
			V7_Frame_Button_Dictionary,
			V7_Frame_Button_Pause,
			V7_Frame_Button_PhonOff,
			V7_Frame_Button_PhonOn,
			V7_Frame_Button_Print,
			V7_Frame_Button_Settings,
			V7_Frame_Button_TextOff,
			V7_Frame_Button_TextOn,
			V7_Toc_Filter,
			V7_Training_Record,
			V7_Training_RecordSel,
			V7_Training_Replay,
			V7_Training_ReplaySel,
			V7_Training_View_Both,
			V7_Training_View_BothSel,
			V7_Training_View_Left,
			V7_Training_View_LeftSel,
			V7_Training_View_Right,
			V7_Training_View_RightSel,
			V7_Welcome_ArrowRight,
			V7_Welcome_Cancel,
		}

		/// <summary>
		/// Suffixes that Button appends to an nButton name to choose the image variant. Only the
		/// member name matters, not its numeric value.
		/// </summary>
		internal enum nButtonVariation
			{
			N,
			H,
			D,
			I,
			}


		/// <summary>
		/// Builds the key from the two enum names, so (V4_Frame_Button_Save, N) looks up
		/// "V4_Frame_Button_Save_N". A missing entry yields null, which the cast passes through.
		/// </summary>
		internal static Image Button(nButton veButton, nButtonVariation veVariation)
			{
			// When gM.Skin.V7 is set, D is replaced by H, so (V7_Toc_Filter, D) loads
			// "V7_Toc_Filter_H" and V7 buttons need no _D image.
			if (gM.Skin.V7 && veVariation == nButtonVariation.D)
				veVariation = nButtonVariation.H;

			// The resource image for enum nButton is resources.nButton + "_" + resources.nButtonVariation;
			return (Image)Resources.ResourceManager.GetObject(veButton.ToString() + "_" + veVariation.ToString(), Resources.Culture);
			}

		/// <summary>
		/// The V4 and V7 small-flag sets use different key prefixes.
		/// </summary>
		private const string msSMALL_FLAG_BASE_V4 = "V4_Flag_";
		private const string msSMALL_FLAG_BASE_V7 = "V7_FlagSmall_";

		/// <summary>
		/// Upper-cases the code invariantly and turns hyphens into underscores. For example,
		/// "pt-br" with gM.Skin.V7 set becomes "V7_FlagSmall_PT_BR". A null vsIsoLang throws
		/// NullReferenceException, and an unknown code yields null.
		/// </summary>
		internal static Image SmallFlag(string vsIsoLang)
			{
			string sKey = (gM.Skin.V7 ? msSMALL_FLAG_BASE_V7 : msSMALL_FLAG_BASE_V4) + vsIsoLang.ToUpperInvariant().Replace('-', '_'); 

			return (Image)Resources.ResourceManager.GetObject(sKey, Resources.Culture);

			}

		private const string msLARGE_FLAG_BASE_V7 = "V7_FlagLarge_";

		/// <summary>
		/// Starts with gM.AssertTrue on gM.Skin.V7. Unlike SmallFlag it does not upper-case, so
		/// "pt-BR" becomes "V7_FlagLarge_pt_BR" and the caller's casing must match the resource
		/// name.
		/// </summary>
		internal static Image LargeFlag(string vsIsoLang)
			{
			gM.AssertTrue(gM.Skin.V7);

			//sic".NET-Bug" alles nach '-' wird vom Property-Manager elidiert!!!
			//https://forums.asp.net/t/1161589.aspx"><a href="https://forums.asp.net/t/1161589.aspx">Visual Studio Project Properties Bug</a>
			//The problem is that the original key name includes a "-" hyphen in it.
			//Visual Studio doesn't like that since it is a property I can't figure out how to make it use the key name with the hyphen.
			//The solution was to change all "-" to "_" both in the resx file and the code that queried the resx. 
			//
			//<a href="https://www.codeproject.com/Questions/218483/resoursemanagernameBook-artsexperi">https://www.codeproject.com/Questions/218483/resourseManagerNameBook-artsexperi</a>
			//If your key name has a hiphen in it like "si-es" you will run into problems in the code editor.
			//The statement "Custom Tool Namespace: [YourNameSpace]" in the properties box tells me that the Tool Namespace could refer to a namespace from a class.
			//Therefore the namespace name can not contain a "-" hiphen. I changed them to "_" and the problem was solved. Good luck!

				string sKey = msLARGE_FLAG_BASE_V7 + vsIsoLang.Replace('-', '_');
			 // GetObject gives null for a missing key, and that null is returned as is. A found
			 // object is cast to Image.
			 object oResource = Resources.ResourceManager.GetObject(sKey, Resources.Culture);
			 if (oResource != null)
					return (Image)oResource;
			 else
			 		return null;


			 }
		}
	}
