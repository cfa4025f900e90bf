/*
 * Backs a frame child that chooses an editing type and offers wiki upload and refresh. PrepareShow
 * must store the show arguments before CmdContinue, which hands the chosen type to the frame only
 * when it is active; CanEditTypeBeSelected maps each type to a session show flag. The wiki
 * visibility properties split on whether the active file is a wiki file: upload for files that are
 * not, refresh for files that are.
 */
using System;
using System.IO;
using Vok;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.Settings;
using Vok.Core.Frame;
using Vok.Core.UI;
using Vok.Core.Training;

namespace Vok.Core.Editing
{
	public class uEditType : IuFrameChild
	{
		cSession mSession;
		cUI mUI;
		uEditType.cShowArgs mShowArgs;

		public uEditType(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}  // New

		public void New2()
		{
		}  // New2


		public void PrepareShow(cShowArgs vArgs)
		{
			mShowArgs = vArgs;
		}  // PrepareShow


		public string Title => "";


		/// <summary>
		/// Re-reads mSession.mUI so later messages use the session's current UI object.
		/// </summary>
		public void UIChanged2()
		{
			mUI = mSession.mUI;
		}  // UIChanged2


		public void CmdContinue( bool vbActive, gM.nEditType veType )
		{
			if ( !vbActive ) {
				mUI.MsgBoxWithProgramTitle( gV.Tx( mUI.Res( 10056, "Diese Funktion steht für die V+datei ~1 nicht zur Auswahl{{-}}!" ), mSession.Act.FileWithoutSuffix(true) ), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1 );
				return;
			}
			mShowArgs.muFrame.EditTypeClicked( veType );
		}  // CmdContinue


		public void CmdWikiUpload()
		{
			// The upload permission is checked first, then the wiki references are
			// force-downloaded; the upload window opens only if both return true.
			if ( mSession.mShow.WikiUpload( mSession.Act ) )
				if ( Online.Wiki.cWikiRefs.Download( mSession, /*vbForce=*/ true ) ) {
					mSession.W.ShowWWikiUpload( new Online.Wiki.uWikiUpload.cShowArgs(mSession.Act,   /*vbValidateOnly=*/ false ) );
				}
		}  // CmdWikiUpload


		public void CmdWikiRefresh()
		{
			// The guard reuses the visibility rule, so refresh is refused for non-wiki files or
			// when wiki download is not shown.
			if ( !WikiRefreshVisible )
				return;
			mSession.RefreshActFromWiki( /*vbLetUserDecideForReload=*/ true, /*vbForce=*/ true, /*vbWithProgress=*/ true );
		}  // CmdWikiRefresh


		public bool WikiUploadVisible { get { return mSession.mShow.WikiUpload( mSession.Act )  &&  mSession.Act != null  &&  mSession.Act.mVF != null  && !mSession.Act.mVF.IsWikiFile; } }


		/// <summary>
		/// &amp;&amp; stops at the first false, so IsWikiFile is read only when Act and mVF are
		/// both non-null.
		/// </summary>
		public bool WikiRefreshVisible { get { return mSession.mShow.WikiDownload  &&  mSession.Act != null  &&  mSession.Act.mVF != null  &&  mSession.Act.mVF.IsWikiFile; } }


		public string WikiRefreshTitle
		{
			get {
				var lName = mSession.Act.FileWithoutSuffix( true );
				// Returns the name from the first '@' on, including it; e.g. 'words@wiki' gives
				// '@wiki', while a name without '@' gets a fixed caption.
				var lEpos = lName.IndexOf( "@", StringComparison.Ordinal );
				if ( lEpos < 0 )
					return mUI.Res( 10252, "V+datei teilen:" );
				return lName.Substring( lEpos );
			}
		}  // WikiRefreshTitle


		public bool CanEditTypeBeSelected(gM.nEditType veType)
		{
			switch (veType) {
				case gM.nEditType.Edit:
					return mSession.mShow.Edit;
				case gM.nEditType.Dict:
					return mSession.mShow.Dict;
				case gM.nEditType.TextFile:
					return mSession.mShow.ImportTextFile;
				case gM.nEditType.Media:
					return mSession.mShow.Media;
				case gM.nEditType.FileInfo:
					return mSession.mShow.FileInfo;
				case gM.nEditType.Style:
					return mSession.mShow.Style;
				// Unknown types are reported through gM.UnexpectedCase and treated as not
				// selectable.
				default:
					gM.UnexpectedCase( "");
					return false;
			}
		}  // CanEditTypeBeSelected


		public class cShowArgs : cShowArgsFrameChildV7
		{
			internal cShowArgs( IuV7Frame vuFrame )
				: base( vuFrame )
			{
			}  // New
		}  // cShowArgs
	}  // uEditType

}  // Vok.Core.Editing
