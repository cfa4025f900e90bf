/*
 * Sends help requests from the Windows Forms UI to one of three sources: the local help file when
 * the install reports local help, a local web-access emulation path when gV.Confirm(false) is
 * true, or the online help base URL otherwise. SetTopic attaches the chosen source to a form
 * through one shared HelpProvider and then calls the base SetTopic. The Show methods open help at
 * once, mostly through the private ShowTopic, and topic pages come from Site for the topic and
 * user.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Vok.GUI.Win.Info
{
	internal class cHelpWin : Vok.Core.Info.cHelp
	{
		/// <summary>
		/// Static, so every instance and every form shares one provider, and each SetTopic call
		/// replaces the HelpNamespace used for all forms.
		/// </summary>
		static HelpProvider mhlpHtml = new HelpProvider();

		internal cHelpWin( Vok.Core.gM.nVersion veVersion ) : base( veVersion ){
		}

		internal void SetTopic( Vok.Core.cSession vSession, ContainerControl frm, nTopic veTopic )
		{

			// An Unknown topic leaves the form's earlier help settings untouched and skips the
			// base call.
			if( veTopic == nTopic.Unknown ) return;

			if( Vok.Core.gM.mInstallInfo.HelpIsLocal( meVersion, vSession.mUser ) ) {
				// use .chm

				mhlpHtml.HelpNamespace = Vok.Core.gM.mInstallInfo.HelpFile(meVersion, vSession.mUser).msPth;
				// In local mode the page goes in as a keyword with the Topic navigator, while the
				// web branches put the page into the namespace itself.
				mhlpHtml.SetHelpKeyword( frm, Site( veTopic, vSession.mUser ) );
				mhlpHtml.SetHelpNavigator( frm, HelpNavigator.Topic );

			} else if( Vok.Core.gV.Confirm( false ) ) {
				// use local online help

				mhlpHtml.HelpNamespace = Vok.Core.gIO.PthCombine( Vok.Core.Online.cUrl.HelpBaseForEmulateWebAccess( meVersion ), Site( veTopic, vSession.mUser ) );
				mhlpHtml.SetHelpNavigator( frm, HelpNavigator.TableOfContents );

			} else {

				mhlpHtml.HelpNamespace = Vok.Core.Online.cUrl.HelpBase( meVersion ) + Site( veTopic, vSession.mUser );
				mhlpHtml.SetHelpNavigator( frm, HelpNavigator.TableOfContents );
			}

			// The base call runs only after the provider has been set up.
			base.SetTopic( vSession, veTopic );
		}

		internal void ShowCurTopic( Vok.Core.User.cUser vUser, Control vctrParent )
		{
			// Fallback order: no topic gives Main, a first-steps topic gives FirstSteps, and a
			// topic with no site for this user gives Main.
			if( meCurTopic == nTopic.Unknown )
				ShowTopic( nTopic.Main, vUser, vctrParent );
			else if( CurTopicIsFirstSteps() )
				ShowTopic( nTopic.FirstSteps, vUser, vctrParent );
			else if( string.IsNullOrEmpty( Site( meCurTopic, vUser ) ) )
				ShowTopic( nTopic.Main, vUser, vctrParent );
			else
				ShowTopic( meCurTopic, vUser, vctrParent );
		}

		internal void ShowTableOfContents( Vok.Core.User.cUser vUser, Control vctrParent )
		{
			if( Vok.Core.gM.mInstallInfo.HelpIsLocal( meVersion, vUser ) ) {
				string sPth = Vok.Core.gM.mInstallInfo.HelpFile (meVersion, vUser).msPth;
				Vok.Core.gM.LogLine( "Help.ShowHelp (TOC): " + sPth, false );

#pragma warning disable 618
				// Only local help can open the file at its contents, so the remote branch shows
				// the Main page.
				Help.ShowHelp( vctrParent, sPth, HelpNavigator.TableOfContents );
#pragma warning restore 618
			} else {
				ShowTopic( nTopic.Main, vUser, vctrParent );
			}
		}

		internal void ShowIndex( Vok.Core.User.cUser vUser, Control vctrParent )
		{
			if( Vok.Core.gM.mInstallInfo.HelpIsLocal( meVersion, vUser ) ) {
				var sPth = Vok.Core.gM.mInstallInfo.HelpFile (meVersion, vUser).msPth;
				Vok.Core.gM.LogLine( "Help.ShowHelp (Index): " + sPth, false );

#pragma warning disable 618
				Help.ShowHelp( vctrParent, sPth, HelpNavigator.Index );
#pragma warning restore 618
			} else {
				ShowTopic( nTopic.Main, vUser, vctrParent );
			}
		}

		internal void ShowGlossary( Vok.Core.User.cUser vUser, Control vctrParent )
		{
			ShowTopic( nTopic.Glossary, vUser, vctrParent );
		}

		void ShowTopic( nTopic veTopic, Vok.Core.User.cUser vUser, Control vctrParent ) {
			if( Vok.Core.gM.mInstallInfo.HelpIsLocal( meVersion, vUser ) ) {

				cMonoProblemWin.Help_ShowHelp_Topic ( vctrParent, Vok.Core.gM.mInstallInfo.HelpFile (meVersion, vUser).msPth, HelpNavigator.Topic, Site( veTopic, vUser ) );

			} else {
				if( Vok.Core.gV.Confirm( false ) ) {

#pragma warning disable 618
					// This branch builds its path from msEMULATE_WEB_ACCESS_DIRY_DEV, not from the
					// emulation base that SetTopic uses.
					Help.ShowHelp( vctrParent, Vok.Core.gIO.PthCombine( Vok.Core.gM.msEMULATE_WEB_ACCESS_DIRY_DEV, Site( veTopic, vUser ) ) );
#pragma warning restore 618

				} else {

					// When HelpChmProblem is set, the URL is opened through cUrl.Show instead of
					// Help.ShowHelp.
					if (Core.cMonoProblem.HelpChmProblem) {
						Vok.Core.Online.cUrl.Show (Vok.Core.Online.cUrl.HelpBase (meVersion) + Site( veTopic, vUser ));
					} else {

#pragma warning disable 618
						Help.ShowHelp( vctrParent, Vok.Core.Online.cUrl.HelpBase(meVersion) + Site( veTopic, vUser ) );
#pragma warning restore 618
					}
				}
			}
		}

		/// <summary>
		/// Puts the small info image into the given picture box.
		/// </summary>
		internal static void SetHintImg( ContainerControl frm, PictureBox vpic )
		{
			vpic.Image = Vok.GUI.Win.Properties.Resources.V4_Info_Small;
		}
	}
}
