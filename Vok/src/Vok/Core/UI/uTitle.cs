/*
 * Supplies the title text and the title image for a frame child, chosen from the access type and
 * the installed product. LoadTitleBitmap tries an image named after the product-specific title
 * first, then the general program title, then a last fallback, and returns the first image found.
 * The UI object is read from the session at construction and again in UIChanged2, so Title uses
 * whichever object was read last.
 */
using System;
using System.Drawing;
using System.IO.Compression;
using Vok.Core.Access;

namespace Vok.Core.UI
{
	public class uTitle : Frame.IuFrameChildTitle
	{
		private cSession
			mSession;
		private cUI
			mUI;

		public uTitle( cSession vSession )
		{
			mSession = vSession;

			mUI = mSession.mUI;
		}

		public void New2()
		{
		}

		public class cShowArgs
		{
			internal cShowArgs()
			{
			}
		}

		public void PrepareShow( cShowArgs vArgs )
		{
		}

		public string Title
		{
			get
			{
				// Verb-table and school-grammar access share one text, the four InMind variants
				// share another, and every other type gets the default.
				switch( gM.mAccess.Type )
				{
					case cAccess.nType.Full_VerbTables:
					case cAccess.nType.Full_SchoolGrammars:
						return mUI.Res( 8342 , "V+datei öffnen" ) ;

					case cAccess.nType.Full_InMind:
					case cAccess.nType.Full_InMindPro:
					case cAccess.nType.Demo_InMind:
					case cAccess.nType.Demo_InMindPro:
						return mUI.Res( 9169, "V+datei auswählen" );

					default:
						return mUI.Res( 6511 , "Sprache und V+datei auswählen" ) ;
				}
			}
		}

		public Image LoadTitleBitmap()
		{
			try
			{
				Image
					lImg;


				String
					sSpecificTitle = SpecificTitle;

				// SpecificTitle is null for unlisted products, so this step is skipped and the
				// general title is tried next.
				if( gV.StrHasContent( sSpecificTitle ) )
				{
					lImg = gM.mInstallInfo.LoadImage( cFile.nType.Title_ , sSpecificTitle );

					if( lImg != null )
					{
						return lImg;
					}
				}


				//
				// Spezifische Titelbilder nicht gefunden->allg. Titelbild versuchen
				//

				lImg = gM.mInstallInfo.LoadImage( cFile.nType.Title_ , GeneralTitle );

				if( lImg != null )
				{
					return lImg;
				}


				lImg = gM.mInstallInfo.LoadImage( cFile.nType.Title_ , "" );

				if( lImg != null )
				{
					return lImg;
				}
			}
			catch( Exception ex )
			{
				// Any exception during loading is reported through ErrorMsgDev, and the method
				// returns null instead of throwing.
				gM.ErrorMsgDev( ex, "", "" );
			}


			return null;
		}


		private String
			GeneralTitle
		{
			get
			{
				return gM.mInstallInfo.ProgramTitle( false, false, gM.mAccess, mUI );
			}
		}

		private String
			SpecificTitle
		{
			get
			{
				String
					sGeneral = GeneralTitle;

				// The suffix follows the product's language: for example, ConjFr and PremGruWoFr
				// both add -Fr to the general title, and VocLa_LKG shares -La with ConjLa.
				switch( gM.mInstallInfo.ProductInstalled() )
				{
					case cInstallInfo.nProduct.ConjDe:
						return sGeneral + "-De";

					case cInstallInfo.nProduct.ConjEn:
					case cInstallInfo.nProduct.PremGruWoEn:
						return sGeneral + "-En";

					case cInstallInfo.nProduct.ConjFr:
					case cInstallInfo.nProduct.PremGruWoFr:
						return sGeneral + "-Fr";

					case cInstallInfo.nProduct.ConjIt:
					case cInstallInfo.nProduct.PremGruWoIt:
						return sGeneral + "-It";

					case cInstallInfo.nProduct.ConjLa:
						return sGeneral + "-La";

					case cInstallInfo.nProduct.ConjSp:
					case cInstallInfo.nProduct.PremGruWoSp:
						return sGeneral + "-Sp";

					case cInstallInfo.nProduct.VocLa_LKG:
						return sGeneral + "-La";
					case cInstallInfo.nProduct.VocL0FrCouleursA1:
						return sGeneral + "-Fr-Couleurs-1";
					case cInstallInfo.nProduct.VocL0FrCouleursA2:
						return sGeneral + "-Fr-Couleurs-2";
					case cInstallInfo.nProduct.VocL0SpEnVivoA1:
						return sGeneral + "-Sp-EnVivo-1";
					case cInstallInfo.nProduct.VocL0SpEnVivoA2:
						return sGeneral + "-Sp-EnVivo-2";

					default:
						return null;
				}
			}
		}

		public void UIChanged2()
		{
			mUI = mSession.mUI;
		}


		public void ImgTitle_Click()
		{
		}

		public void ImgTitle_Paint()
		{
			// Publishers other than LKG, BrVR and VR are passed to UnexpectedCase; every case
			// returns without drawing.
			switch( gM.mAccess.Publisher )
			{
				case gM.nPublisher.LKG:
					return;

				default:
					gM.UnexpectedCase( "" );
					return;

				case gM.nPublisher.BrVR:
				case gM.nPublisher.VR:
					return;
			}
		}

		public bool OfferUpgradeToV7
		{
			get
			{
				// The upgrade offer needs the access object to allow it, a user set in the
				// session, and the frame option enabled.
				return
					gM.mAccess.OfferUpgradeToV7
					&& mSession.mUser != null
					&& mSession.mWinOpt.mFrame.mbMdiUpgradeToV7Show;
			}
		}

		public void LblUpgradeToV7Click()
		{
			Online.cUrl.Show( Online.cUrl.RedirectPage_UpgradeToV7( gM.nVersion.V6 ) );
		}
	}
}
