/*
 * Describes one download link of a cUrlConfig: a text type that selects a caption with ~1..~3
 * markers, which are passed with msTxVar1..3 to gV.Tx. It also holds a redirect page base used to
 * open the page, an active flag, a premium-download flag and a URL. There are two record formats:
 * the internal one carries every field, while the public one omits mbActive and msUrl and resets
 * them on load. The caption, menu state and demo note depend on gM.mAccess, and the
 * UseForPremiumDownload setter reaches through mParentUrlConfig to clear the flag on sibling
 * links.
 */
using Vok.Core.Access;
using System.Collections.Generic;

namespace Vok.Core.Online
{

	/// <summary>
	/// Pridevan online items for downloads and user web support.
	/// </summary>
	public class cUrlConfigLink
	{
		/// <summary>
		/// Every constructor must set this, because SuggestedRedirectPageBase and the
		/// UseForPremiumDownload setter dereference it.
		/// </summary>
		internal cUrlConfig mParentUrlConfig;

		// Portability
		public nTextType meTextType;
		public string msTextIfPlain;
		public string msTxVar1;	// Shop part
		public string msTxVar2;
		public string msTxVar3;
		public string msRedirectPageBase;

		internal bool mbUseForPremiumDownload;	// not cTri


		public bool mbActive;

		// Portability; runtime, requires user security
		public string msUrl;


		/// <summary>
		/// A new link is Plain and active, with empty texts and no premium flag.
		/// </summary>
		internal cUrlConfigLink( cUrlConfig vParentUrlConfig )
		{
			mParentUrlConfig = vParentUrlConfig;
			meTextType = nTextType.Plain;
			msTextIfPlain = "";
			msTxVar1 = "";
			msTxVar2 = "";
			msTxVar3 = "";
			msRedirectPageBase = "";
			mbUseForPremiumDownload = false;
			mbActive = true;
			msUrl = "";
		}
		/// <summary>
		/// vbLoadInternal must match the format the reader holds; the public record lacks the last
		/// two fields of the internal one.
		/// </summary>
		internal cUrlConfigLink( cUrlConfig vParentUrlConfig, gM.nVersion veVersion, cDataReader vDrd, bool vbLoadInternal )
		{
			mParentUrlConfig = vParentUrlConfig;
			if ( vbLoadInternal ) LoadInternal( veVersion, vDrd );
			else LoadPublic( veVersion, vDrd );
		}
		internal void Dispose()
		{
		}

		/// <summary>
		/// Only Download_Content and Download_Dicts are handled. Any other type is still stored in
		/// meTextType and keeps its previous texts, after gM.UnexpectedCase. In every case the link
		/// ends up active with an empty URL. The premium flag is set through the field, so sibling
		/// links are not cleared.
		/// </summary>
		internal void SetPrefs( nTextType veTextType, string vsShopName )
		{
			meTextType = veTextType;
			switch ( meTextType )
			{
			case nTextType.Download_Content:
				msTxVar1 = vsShopName;
				msRedirectPageBase = cUrl.RedirectPageBase_PremiumDownloadDefault( gM.nVersion.V6 );
				mbUseForPremiumDownload = true;
				break;
			case nTextType.Download_Dicts:
				msTxVar1 = vsShopName;
				msRedirectPageBase = cUrl.RedirectPageBase_DictDownloadDefault( gM.nVersion.V6 );
				mbUseForPremiumDownload = false;
				break;
			default:  gM.UnexpectedCase( "" );  break;
			}
			mbActive = true;
			msUrl = "";
		}




		// *****************************************************************************
		// ***  Internal saving and loading
		// *****************************************************************************
		internal void SaveInternal( cDataWriter vDwr )
		{
			// The order must match LoadInternal. The type is stored as its int value, so
			// reordering the nTextType members would change what stored files mean.
			vDwr.Write( (int)meTextType );
			vDwr.Write( msTextIfPlain );
			vDwr.Write( msTxVar1 );
			vDwr.Write( msTxVar2 );
			vDwr.Write( msTxVar3 );
			vDwr.Write( msRedirectPageBase );
			vDwr.Write( mbUseForPremiumDownload );

			vDwr.Write( mbActive );
			vDwr.Write( msUrl );
		}
		private void LoadInternal( gM.nVersion veVersion, cDataReader vDrd )
		{
			int iType = vDrd.ReadInt32();
			try  { meTextType = (nTextType)iType; }
			catch  { meTextType = nTextType.Plain; }
			
			msTextIfPlain = vDrd.ReadString();
			msTxVar1 = vDrd.ReadString();
			msTxVar2 = vDrd.ReadString();
			msTxVar3 = vDrd.ReadString();
			msRedirectPageBase = vDrd.ReadString();
			mbUseForPremiumDownload = vDrd.ReadBool();

			// Unlike LoadPublic, mbActive and msUrl come from the record.
			mbActive = vDrd.ReadBool();
			msUrl = vDrd.ReadString();
		}



		// *****************************************************************************
		// ***  Exported saving and loading
		// *****************************************************************************
		internal void SavePublic( cDataWriter vDwr )
		{
			// Writes the same leading fields as SaveInternal but stops before mbActive and msUrl.
			vDwr.Write( (int)meTextType );
			vDwr.Write( msTextIfPlain );
			vDwr.Write( msTxVar1 );
			vDwr.Write( msTxVar2 );
			vDwr.Write( msTxVar3 );
			vDwr.Write( msRedirectPageBase );
			vDwr.Write( mbUseForPremiumDownload );
			// Portability: At least field mUrl must not be backed up by cPortableUserData,
			//              because a user might modify it.
		}
		/// <summary>
		/// Reads the SavePublic layout; every link loaded this way is active and has an empty URL.
		/// </summary>
		private void LoadPublic( gM.nVersion veVersion, cDataReader vDrd )
		{
			int iType = vDrd.ReadInt32();
			try  { meTextType = (nTextType)iType; }
			catch  { meTextType = nTextType.Plain; }

			msTextIfPlain = vDrd.ReadString();
			msTxVar1 = vDrd.ReadString();
			msTxVar2 = vDrd.ReadString();
			msTxVar3 = vDrd.ReadString();
			msRedirectPageBase = vDrd.ReadString();
			mbUseForPremiumDownload = vDrd.ReadBool();

			// Portability: At least field mUrl must not be backed up by cPortableUserData,
			//              because a user might modify it.
			mbActive = true;
			msUrl = "";
		}

		internal const int miREQ_VERSION = 30000;
		/// <summary>
		/// Number of text variables msTxVar1..msTxVar3; Text with vbForDevInfo quotes markers ~1 to
		/// ~3.
		/// </summary>
		internal const int miM_TX_VAR = 3;
		/// <summary>
		/// The int values 0 to 3 are stored in files and drive the loops in AddLink and
		/// TypesToStringArray, so the member order is significant.
		/// </summary>
		public enum nTextType
		{
			Plain, Download_Upgrade, Download_Content, Download_Dicts, 
		}
		/// <summary>
		/// Highest nTextType value (Download_Dicts); the loops include it.
		/// </summary>
		internal const int miM_TEXT_TYPE = 3;


		/// <summary>
		/// With vbForDevInfo, each marker ~1..~3 in the caption is wrapped in quotes before gV.Tx;
		/// for example, "... bei ~1" becomes "... bei '~1'".
		/// </summary>
		public string Text( cUI vUI, bool vbForDevInfo = false )
		{
			if ( vbForDevInfo )
			{
				string sTmp = Text( meTextType, msTextIfPlain, vUI );
				for ( int i = 1;  i <= miM_TX_VAR;  i ++ )  sTmp = sTmp.Replace( "~" + gV.DataStr(i), "'~" + gV.DataStr(i) + "'" );
				return gV.Tx( sTmp, msTxVar1, msTxVar2, msTxVar3 );
			}
			else
			{
				return gV.Tx( Text( meTextType, msTextIfPlain, vUI ), msTxVar1, msTxVar2, msTxVar3 );
			}
		}
		internal string TextWithPlaceholders( cUI vUI )
		{
			return Text( meTextType, msTextIfPlain, vUI );
		}



		/// <summary>
		/// Plain returns the caller's text unchanged, and an unknown value falls back to it after
		/// gM.UnexpectedCase. Download_Content chooses between two resource texts by
		/// gM.mAccess.Type: the four InMind access types get the in-mind wording.
		/// </summary>
		public static string Text( nTextType veTextType, string vsTextIfPlain, cUI vUI )
		{
			switch ( veTextType )
			{
			case nTextType.Plain:
				return vsTextIfPlain;
				// -> Don't change the following IDs fixed source IDs: 9149, 9250, 9150-9164
			case nTextType.Download_Upgrade:
				return vUI.Res( 9144, "Upgrade auf in mind pro herunterladen bei ~1" );
			case nTextType.Download_Content:
				switch ( gM.mAccess.Type )
				{
					case cAccess.nType.Full_InMind:
					case cAccess.nType.Full_InMindPro:
					case cAccess.nType.Demo_InMind:
					case cAccess.nType.Demo_InMindPro:
						return vUI.Res( 9145, "Premium-Inhalte für in mind herunterladen bei ~1" );
					default:
						return vUI.Res( 9249, "Premium-Inhalte herunterladen bei ~1" );
				}
			case nTextType.Download_Dicts:
				return vUI.Res( 9146, "Wellerel e-Wörterbücher herunterladen bei ~1" );
			default:
				gM.UnexpectedCase( "" );
				return vsTextIfPlain;
			}
		}

		/// <summary>
		/// Returns one caption per type in enum order, so index i belongs to (nTextType)i. The
		/// Plain entry shows the "(spezieller Text:)" resource in place of a user text.
		/// </summary>
		public static string[] TypesToStringArray( cUI vUI )
		{
			var aliTmp = new List<string>( miM_TEXT_TYPE + 2 );

			string sPlainText = vUI.Res( 9147, "(spezieller Text:)" );
			for ( int i = 0;  i <= miM_TEXT_TYPE;  i ++ )  
			{
				aliTmp.Add( Text( (nTextType)i, sPlainText, vUI ) );
			}

			return aliTmp.ToArray();
		}



		/// <summary>
		/// Joins the parent's ShopNameForRedirectPage, "_" and a type word; if that shop name
		/// yields "shop", a Download_Dicts link gives "shop_dictionaries".
		/// </summary>
		public string SuggestedRedirectPageBase
		{
			get
			{
				string sType = null;
				switch ( meTextType )
				{
				case nTextType.Plain:					sType = "special";  break;
				case nTextType.Download_Upgrade:				sType = "upgrade"; break;
				case nTextType.Download_Content:			sType = "content";  break;
				case nTextType.Download_Dicts:			sType = "dictionaries";  break;
				default:  gM.UnexpectedCase( "" );	sType = "error";  break;
				}
				return mParentUrlConfig.ShopNameForRedirectPage + "_" + sType;
			}
		}
		public bool IsSuggestedForPremiumDownload
		{
			get {return meTextType == nTextType.Download_Content; }
		}
		/// <summary>
		/// Searches the unfilled caption, so for Plain links the answer depends on msTextIfPlain;
		/// the search string is "~" followed by gV.DataStr of the number.
		/// </summary>
		public bool IsPlaceholderUsed( int viNum, cUI vUI )
		{
			return TextWithPlaceholders( vUI ).Contains( "~" + gV.DataStr(viNum) );
		}


		internal static string RedirectPageBaseSuggestion_UNUSED( string vsShopName, nTextType veTextType )
		{
			string sType = null;
			switch ( veTextType )
			{
			case nTextType.Plain:
				sType = "main";
				break;
			case nTextType.Download_Upgrade:
				sType = "upgrade";
				break;
			case nTextType.Download_Content:
				sType = "content";
				break;
			case nTextType.Download_Dicts:
				sType = "dictionaries";
				break;
			default:  sType = "xyz";  gM.UnexpectedCase( "" );  break;
			}
			return System.Convert.ToString( vsShopName + "_" + sType ).ToLower();
		}



		/// <summary>
		/// Decorates in a fixed order. An empty caption becomes "(unbenannt)", then " -&gt; base"
		/// is appended. An inactive link is then bracketed; otherwise a premium link gets a "++ "
		/// prefix, so an inactive premium link shows only the brackets.
		/// </summary>
		internal string ToText( cUI vUI )
		{
			string sTmp = this.Text( vUI );
			if ( string.IsNullOrEmpty( sTmp ) )  sTmp = vUI.Res( 9148, "(unbenannt)" );

			if ( gV.StrHasContent( msRedirectPageBase ) )  sTmp += " -> " + msRedirectPageBase;

			if ( ! mbActive ) sTmp = "[" + sTmp + "]";
			else if ( mbUseForPremiumDownload )  sTmp = "++ " + sTmp;

			return sTmp;
		}
		/// <summary>
		/// For demo access types, a Download_Content link first shows a note that premium downloads
		/// need a full version, while Download_Dicts and Plain links show nothing. The page is then
		/// opened from msRedirectPageBase in every case, also after the note.
		/// </summary>
		internal void ShowInBrowser( bool vbShowWarningIfDemo, cUI vUI )
		{
			if ( vbShowWarningIfDemo )
			{
				switch ( gM.mAccess.Type )
				{
					case cAccess.nType.Demo_:
					case cAccess.nType.Demo_InMind:
					case cAccess.nType.Demo_InMindPro:
						switch ( meTextType )
						{
						case nTextType.Download_Dicts:
							break;
						case nTextType.Download_Content: 
							vUI.MsgBoxWithProgramTitle( vUI.Res(9250,"Bitte beachten Sie, dass die Premium-Downloads nur mit einer Vollversion genutzt werden können!") );
							break;
						case nTextType.Download_Upgrade: 
							gM.UnexpectedCase(""); 
							break;
						default: 
							break;
						}
						break;
				}
			}
			
			gM.AssertTrue( gM.mAccess.Publisher == gM.nPublisher.LKG );
			cUrl.Show( cUrl.RedirectPage( msRedirectPageBase, gM.nVersion.V6 ) );
		}



		/// <summary>
		/// Only Download_Upgrade can be disabled: it is off for the two InMindPro access types and
		/// when user levels are not restricted; every other type is enabled.
		/// </summary>
		internal bool EnabledInMenu
		{
			get
			{
				switch ( meTextType )
				{
				case nTextType.Download_Upgrade:
					if ( (gM.mAccess.Type == cAccess.nType.Full_InMindPro) || (gM.mAccess.Type == cAccess.nType.Demo_InMindPro) )  return false;
					if ( ! gM.mAccess.UserLevelsRestricted )  return false;
					return true;
				default:
					return true;
				}
			}
		}

		/// <summary>
		/// Produces two lines: the decorated caption with quoted markers and the type number in
		/// "(#...)", then the redirect base, " -&gt; " and the URL.
		/// </summary>
		internal string DevInfo( cUI vUI )
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendLine( "" );
			if ( ! mbActive )  sb.Append( "[" );
			if ( mbUseForPremiumDownload )  sb.Append( "++ " );
			sb.Append( this.Text( vUI, true ) );
			if ( ! mbActive )  sb.Append( "]" );
			sb.Append( " (#" + gV.DataStr( (int)meTextType ) + ")" );
			sb.AppendLine( "" );
			sb.Append( msRedirectPageBase );
			sb.Append( " -> " );
			sb.Append( msUrl );
			sb.AppendLine( "" );
			return sb.ToString();
		}

		/// <summary>
		/// Setting true clears the flag on every other link in the parent's list, leaving at most
		/// one flagged link there; setting false touches only this link.
		/// </summary>
		public bool UseForPremiumDownload
		{
			get
			{
				return mbUseForPremiumDownload;
			}
			set
			{
				mbUseForPremiumDownload = value;
				if ( mbUseForPremiumDownload )
				{
					foreach ( var aLink in mParentUrlConfig.mLinks )
					{
						if ( aLink == this )  continue;
						aLink.mbUseForPremiumDownload = false;
					}
				}
			}
		}

		/// <summary>
		/// A link is hidden when inactive or not EnabledInMenu; dictionary links are also hidden
		/// while cMonoProblem.EDictsForWinOnlyProblem is set.
		/// </summary>
		public bool VisibleInMenu()
		{
			if ( cMonoProblem.EDictsForWinOnlyProblem && (meTextType == nTextType.Download_Dicts) )  return false;
			return mbActive && EnabledInMenu;
		}

	}
}
