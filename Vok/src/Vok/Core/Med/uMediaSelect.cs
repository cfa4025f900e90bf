using System.Collections.Generic;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.VF;
/*
        new Vok.uMediaSelect
        	vok.uMediaSelectNewFile.frmuMedSelectNewFile        'Wenn nötig diesen Dialog anzeigen
        	Verwendet in: vokVF die sub SelectMediaCollectionNEW() 
        			und vokLearn das ctl FripsMedia
*/
namespace Vok.Core.Med {
	/// <summary>
	/// Holds the dialog state for choosing a media collection; PrepareShow must run before
	/// SelectMediaColls, since that is where the collection list is built.
	/// </summary>
	public class uMediaSelect {
		private cSession mSession;
		private cUI mUI;
		
		private gM.nMT					meMT; 
		private cIsoLang				mIsoLang ;
		private bool 					mbAllowInstalled; 
		private bool 					mbOnlyUserGenerated; 
		private bool mbHasDestForNew;
		
		private cMediaCollInfo		mRet; 
		private bool 					mbRetDestForNew;
		
		private string					msMedCollNewFileBase; 
		private cMediaCollList		mMediaCollList ;
		
		/**
		Anderer Form-Workflow, siehe auch .b VokLearn.b uKonvertieren
		*/
		public uMediaSelect(cSession vSession) {
			mSession = vSession;
			mUI = mSession.mUI;
		}
		
		public void New2() {
		}
		
		public void PrepareShow(cShowArgs vArgs) {
			meMT				= vArgs.MedType;
			mIsoLang			= vArgs.mIsoLang;
			mbAllowInstalled  = vArgs.mbAllowInstalled;
			mbOnlyUserGenerated = vArgs.mbOnlyUserGenerated;
			mbHasDestForNew		= vArgs.mbHasDestForNew;
			
			// The suggested base name is derived from the media type and language; MedCollNewFile
			// appends "Main" to it.
			msMedCollNewFileBase = cMediaCollInfo.SuggestNameUser(meMT, mIsoLang);
			
			mMediaCollList = new cMediaCollList(gM.mInstallInfo, gM.mLangInfos, 
				mSession.mUser, mUI, gM.nVersion.V6, null, true);  //Aktuelle Media-Verzeichnisse, Mediensammlungen nicht prüfen
		}
		
		public cMediaCollInfoItem Result {
			// Builds a new item on every read, so Cancel2 yields an item with a null collection
			// and false for the default flag.
			get { return new cMediaCollInfoItem(mRet, mbRetDestForNew); }
		}
		
		public string MedCollNewFile {
			get { return msMedCollNewFileBase + "Main"; }
		}
		
		public string MedCollNewFileBase {
			get { return msMedCollNewFileBase; }
		}
		
		public class cShowArgs {
			public gM.nMT MedType					{ get;private set; }
			internal cIsoLang mIsoLang			{ get;private set; }
			internal bool mbAllowInstalled  	{ get;private set; }
			internal bool mbOnlyUserGenerated  { get;private set; }
			internal bool mbHasDestForNew	{ get;private set; }
			
			public cShowArgs(gM.nMT veMT, cIsoLang vIsoLang, bool vbAllowInstalled, bool vbOnlyUserGenerated, bool vbHasDestForNew) {
				MedType = veMT;
				mIsoLang = vIsoLang;
				mbAllowInstalled  	= vbAllowInstalled;
				mbOnlyUserGenerated = vbOnlyUserGenerated;
				mbHasDestForNew = vbHasDestForNew;
			}
		}
		
		public List<cMediaCollInfo> SelectMediaColls(bool vbAllMedTypes, bool vbAllIsoLangs) {
			// Unknown and null act as wildcards here, so the list is not filtered by media type or
			// by language.
			gM.nMT eMT = vbAllMedTypes ? gM.nMT.Unknown : meMT;
			cIsoLang vIsoLang = vbAllIsoLangs ? null : mIsoLang;

			return mMediaCollList.Select(eMT, vIsoLang, mbAllowInstalled, mbOnlyUserGenerated, true) ;
			// Rückgabewert kann je nach Argumenten folgende Eigenschaften haben: Install nein/ja; im Medien-Verzeichnis false; andere Sprachen true;
		}

		public void Cancel2() {
			mRet = null;
			mbRetDestForNew = false;
		}
		
		/// <summary>
		/// Returns false only when the user cancels the message box; the caller then keeps the
		/// dialog open and leaves mRet and mbRetDestForNew as set so far.
		/// </summary>
		public bool OK2(bool vbMedCollNew, cFile.nLocation veLocation, string vsMedCollNew, cMediaCollInfo vMedColl, bool vbSetDestForNewVisible, bool vbSetDestForNew) {
			//veLocation wird nur für eine neue Sammlung verwendet und kann über uMedCollSaveAs.SelectedLocation geändert worden sein

			if (vbMedCollNew) {
                // The folder for a new collection comes from the chosen location plus the user's
                // media folder.
                string sDiry = gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Media, mSession.mUser);
				mRet = new cMediaCollInfo(gM.nVersion.V6, sDiry, vsMedCollNew, veLocation); 
				// mRet.mLang ist nur gefüllt, weil GetIsoLang() aus der VF früher aufgerufen wurde (entspricht mIsoLang) //... bei einigen types cml kann das fehlen
				//     1. Insbesondere nicht gefüllt, wenn man der Einfachheit halber eine Datei statt der gesamten Sammlung wählt (siehe case 2 im Showdialog)
				//     2. Der Form wird kein Lang übergeben: Dialog zur Auswahl einer neuen CML aus der Medienansicht; Dialog beim Speichern in VokSession1
			} else {
				mRet = vMedColl;
			}
			
			//2010-09-16: ev destforNew abfragen 
			if ((mRet == null) || (mRet.meSource != cMediaCollInfo.nSource.User)) 
				mbRetDestForNew = false;
			else {
				// The question is asked only when no default exists yet, the checkbox was shown
				// and left unticked; otherwise the checkbox value is taken as it is.
				if ((!mbHasDestForNew) && vbSetDestForNewVisible && !vbSetDestForNew) {
					//2012-05-18 destMedForNew-Frage einheitlich durch Msgbox ersetzt. 
					string s = gV.Tx(mUI.Res(9485, "Bislang wurde für den Media-Typ '~1' nicht festgelegt, wohin neue Media-Dateien gespeichert werden sollen."), gM.mMedType[(int) meMT].Name(mUI));
					s += "\r\n\r\n" + gV.Tx(mUI.Res(9486, "Möchten Sie die Media-Sammlung '~1' als Standard-Zielsammlung für neue Dateien festlegen?"), mRet.msFileBase);
						
					cOS.DialogResult dlgResult = gM.OS.MsgBox(s, mUI.Res(9487, "Media-Sammlung als Standard für neue Dateien verwenden?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button1);
					switch (dlgResult) {
						case cOS.DialogResult.Yes: mbRetDestForNew = true; break;
						case cOS.DialogResult.No: mbRetDestForNew = false; break;
						case cOS.DialogResult.Cancel: return false;
						// Any other dialog result leaves mbRetDestForNew unchanged and still
						// returns true.
						default:
							break;
					}
				} else 
					mbRetDestForNew = vbSetDestForNew;
			}

			return true; 
		}
		
		public bool MedTypeMatches(gM.nMT veMedType) {
			// Unknown as the dialog's own type matches every media type.
			return (meMT == veMedType) || (meMT == gM.nMT.Unknown);
		}
	}      
}
