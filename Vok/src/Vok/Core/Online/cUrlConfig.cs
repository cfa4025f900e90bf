/*
 * Holds one named set of download links (a shop name, two timestamps and a list of cUrlConfigLink
 * entries) and serializes it in two forms. SaveInternal and LoadInternal write and read every
 * field and every link in a fixed order, and cUrlConfigs drives them. SavePublic and LoadPublic
 * use a smaller file with only the shop name and the active links; loading it resets the names,
 * remarks and dates. Each link keeps a reference back to this object, which it uses for the shop
 * name in redirect-page suggestions and, in its UseForPremiumDownload setter, to clear the flag on
 * the other links.
 */
using Vok.Core.Access;
using System.Collections.Generic;

namespace Vok.Core.Online
{

	/// <summary>
	/// Pridevan program URLs for downloads and user web support, in combination with "Downloads.txt".
	/// </summary>
	public class cUrlConfig
	{
		// Portability
		public string msInternalName;

		// Required for downloads
		public string msShopName;

		// Portability
		public System.DateTime mtDateCreated;
		/// <summary>
		/// Set to now by AddLink and DeleteLink; SetPrefs and LoadPublic reset both dates to
		/// gV.DtmMinValue instead.
		/// </summary>
		public System.DateTime mtDateChanged;
		public string msInternalRemarks;

		// Portability; access loaded via parent object cUrlConfigs
		internal string msLastSaveDiry;


		// Link list
		// Portability: At least field mUrl must not be backed up by cPortableUserData,
		//              because a user might modify it.
		public List<cUrlConfigLink> mLinks = new List<cUrlConfigLink>();


		/// <summary>
		/// Starts with empty strings, no links, and both dates at the current time.
		/// </summary>
		public cUrlConfig()
		{
			msInternalName = "";
			msShopName = "";
			mtDateCreated = System.DateTime.Now;
			mtDateChanged = System.DateTime.Now;
			msInternalRemarks = "";
			msLastSaveDiry = "";
		}
		/// <summary>
		/// Reads the fields in the order SaveInternal writes them, so the reader must be positioned
		/// at the start of one saved config record.
		/// </summary>
		public cUrlConfig( gM.nVersion veVersion, cDataReader vDrd )
		{
			LoadInternal( veVersion, vDrd );
		}
		internal void Dispose()
		{
			foreach ( var aLink in mLinks )  aLink.Dispose();
		}

		/// <summary>
		/// Replaces all content with the standard config: shop name "Wellerel", minimum dates and
		/// exactly one Download_Content link, which cUrlConfigLink.SetPrefs marks for premium
		/// download.
		/// </summary>
		internal void SetPrefs()
		{
			// Only expected for LKG, whose products create the standard URL config; other publishers
			// still proceed after the report.
			if ( gM.mAccess.Publisher != gM.nPublisher.LKG )  gM.UnexpectedCase( "" );
			
			msInternalName = "";
			msShopName = "Wellerel";
			mtDateCreated = gV.DtmMinValue;
			mtDateChanged = gV.DtmMinValue;
			msInternalRemarks = "";
			msLastSaveDiry = "";

			// Clearing first means repeated calls still leave a single link.
			mLinks.Clear();
			cUrlConfigLink aLink;
			aLink = new cUrlConfigLink( this );
			aLink.SetPrefs( cUrlConfigLink.nTextType.Download_Content, msShopName );
			mLinks.Add( aLink );
		}

		internal int IndexOf( cUrlConfigLink vOnlineLink )
		{
			return mLinks.IndexOf( vOnlineLink );
		}



		/// <summary>
		/// Picks the first type among Download_Upgrade, Download_Content and Download_Dicts (int
		/// values 1 to 3) that no link has yet, and falls back to Plain when all three exist. For
		/// example, if only a Download_Content link exists, the loop skips 0 (Plain), finds no link
		/// at 1, and the new link gets Download_Upgrade.
		/// </summary>
		public cUrlConfigLink AddLink()
		{
			cUrlConfigLink.nTextType eType = cUrlConfigLink.nTextType.Plain;
			for ( int i = 0;  i <= 3;  i ++ )
			{
				var eType1 = (cUrlConfigLink.nTextType) i;
				if ( eType1 == cUrlConfigLink.nTextType.Plain )  continue;
				if ( HasLinkOfType( eType1 ) )  continue;
				eType = eType1;
				break;
			}

			// The type must be set before the next lines, because both suggestions are derived
			// from meTextType. The premium flag is set through the field rather than the
			// UseForPremiumDownload setter, so other links keep their flags.
			cUrlConfigLink aLink = new cUrlConfigLink( this );
			aLink.meTextType = eType;
			aLink.msTxVar1 = msShopName;
			aLink.msUrl = "http://";
			aLink.msRedirectPageBase = aLink.SuggestedRedirectPageBase;
			aLink.mbUseForPremiumDownload = aLink.IsSuggestedForPremiumDownload;
			mLinks.Add( aLink );
			mtDateChanged = System.DateTime.Now;
			return aLink;
		}

		/// <summary>
		/// Returns the index the link had. If the link is not in the list, it calls
		/// gM.UnexpectedCase, returns -1 and leaves the list and date unchanged.
		/// </summary>
		public int DeleteLink( cUrlConfigLink vLink )
		{
			int idx = IndexOf( vLink );
			if ( idx < 0 ) {  gM.UnexpectedCase( "" );  return -1; }
			
			mLinks.RemoveAt( idx );
			mtDateChanged = System.DateTime.Now;
			return idx;
		}



		internal bool HasPremiumDownloadLink()
		{
			return PremiumDownloadLink != null;
		}
		/// <summary>
		/// Scans in list order and returns the first flagged link, or null; if several links carry
		/// the flag, the earliest one wins.
		/// </summary>
		internal cUrlConfigLink PremiumDownloadLink
		{
			get	
			{
				foreach ( cUrlConfigLink aLink in mLinks )
				{
					if ( aLink.UseForPremiumDownload )  return aLink;
				}
				return null;
			}
		}
		internal bool HasLinkOfType( cUrlConfigLink.nTextType veType )
		{
			return FirstLinkOfType( veType ) != null;
		}
		/// <summary>
		/// Returns the first match in list order, or null when no link has that type.
		/// </summary>
		internal cUrlConfigLink FirstLinkOfType( cUrlConfigLink.nTextType veType )
		{
			foreach ( cUrlConfigLink aLink in mLinks )
			{
				if ( aLink.meTextType == veType )  return aLink;
			}
			return null;
		}



		// *****************************************************************************
		// ***  Internal saving and loading
		// *****************************************************************************
		internal void SaveInternal( cDataWriter vDwr )
		{
			// The write order must match LoadInternal exactly; the link count comes before the
			// link records so the reader knows how many to read.
			vDwr.Write( msInternalName );
			vDwr.Write( msShopName );
			vDwr.Write( mtDateCreated );
			vDwr.Write( mtDateChanged );
			vDwr.Write( msInternalRemarks );

			vDwr.Write( msLastSaveDiry );

			vDwr.Write( mLinks.Count );
			foreach ( var aLink in mLinks )  aLink.SaveInternal( vDwr );
		}
		private void LoadInternal( gM.nVersion veVersion, cDataReader vDrd )
		{
			msInternalName = vDrd.ReadString();
			msShopName = vDrd.ReadString();
			mtDateCreated = vDrd.ReadDtm();
			mtDateChanged = vDrd.ReadDtm();
			msInternalRemarks = vDrd.ReadString();

			msLastSaveDiry = vDrd.ReadString();

			// The count sizes the new list and sets the number of link records to read. Links are
			// built with vbLoadInternal true, so they read the full record including mbActive and
			// msUrl.
			int iNum = vDrd.ReadInt32();
			mLinks = new List<cUrlConfigLink>( iNum );
			for ( int i = 0;  i < iNum;  i ++ )
			{
				var aLink = new cUrlConfigLink( this, veVersion, vDrd, true );
				mLinks.Add( aLink );
			}
		}



		// *****************************************************************************
		// ***  Exported saving and loading
		// *****************************************************************************

		/// <summary>
		/// For public exchange and usage
		/// </summary>
		internal void SavePublic( string vsPth )
		{
			// Active links are counted first because the count is written before the records, and
			// inactive links are left out of the file. Errors are reported with the path, and aDwr
			// may still be null in finally when creating it failed.
			cDataWriter aDwr = null;
			try
			{
				gIO.CreateDiryForPth( vsPth );
				// Written with miREQ_VERSION, which evaluates to 40027.
				aDwr = gM.Data.CreateDataWriter( vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6 );

				int iNumActive = 0;
				foreach ( var aLink in mLinks )
				{
					if ( aLink.mbActive )  iNumActive ++;
				}

				aDwr.Write( msShopName );
				aDwr.Write( iNumActive );
				foreach ( var aLink in mLinks )
				{
					if ( aLink.mbActive )  aLink.SavePublic( aDwr );
				}
			}
			catch ( System.Exception ex )
			{
				gM.ErrorMsg( gM.nErrorLevel.High, ex, vsPth );
			}
			finally
			{
				cData.SecureClose( aDwr );
			}
		}


		/// <summary>
		/// Returns without changes for versions below V4, for a missing file, or when the reader
		/// reports a version error. Otherwise it keeps only the shop name and links from the file
		/// and resets the other fields. Links are read with vbLoadInternal false, so each one comes
		/// back active with an empty msUrl.
		/// </summary>
		internal void LoadPublic( gM.nVersion veVersion, string vsPth, cUI vUI )
		{
			if ( !gM.AssertTrue( veVersion >= gM.nVersion.V4 ) )  return;
			if ( !gIO.FileExists( vsPth ) )  return;

			cDataReader aDrd = null;
			try
			{
				aDrd = gM.Data.CreateDataReader( vsPth, veVersion, cData.nFormat.InferFromVersion );
				if ( aDrd.VersionError( true, vUI ) )  return;
				
				msInternalName = "";
				msShopName = aDrd.ReadString();
				mtDateCreated = gV.DtmMinValue;
				mtDateChanged = gV.DtmMinValue;
				msInternalRemarks = "";

				msLastSaveDiry = "";

				int iNum = aDrd.ReadInt32();
				mLinks = new List<cUrlConfigLink>( iNum );
				for ( int i = 0;  i < iNum;  i ++ )
				{
					var aLink = new cUrlConfigLink( this, veVersion, aDrd, false );
					mLinks.Add( aLink );
				}
			}
			catch ( System.Exception ex ) 
			{
				// On a read failure the links read so far are dropped, but msShopName and the
				// reset fields keep what was assigned before the failure.
				gM.ErrorMsgDev( ex );
				mLinks.Clear();
			}
			finally  
			{ 
				cData.SecureClose( aDrd );
			}
		}



		// *****************************************************************************
		// ***  Utility
		// *****************************************************************************

		internal string ToText( cUI vUI )
		{
			// Without an internal name the caption shows only the link count; with the default
			// text, two links give "(unbenannt) (2 Links)".
			if ( string.IsNullOrEmpty( msInternalName ) )  return gV.Tx( vUI.Res(9142, "(unbenannt) (~1 Links)"), gV.CultStr(mLinks.Count) );
			else return gV.Tx( vUI.Res(9143, "~1 (~2 Links)"), msInternalName, gV.CultStr(mLinks.Count) );
		}

		/// <summary>
		/// Passes msShopName through gIO.FileNameOfStr with a limit of 32, then lowercases it and
		/// turns spaces into underscores. cUrlConfigLink.SuggestedRedirectPageBase appends "_" and
		/// a type word to the result.
		/// </summary>
		internal string ShopNameForRedirectPage
		{
			get { return gIO.FileNameOfStr(msShopName, false, 32, true).ToLower().Replace(' ', '_'); }
		}

		/// <summary>
		/// Builds a block of text with a 64-dash separator and three header lines, then appends
		/// each link's DevInfo in list order.
		/// </summary>
		internal string DevInfo( cUI vUI )
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendLine( "" );
			sb.AppendLine( new string('-', 64) );
			sb.AppendLine( gV.Tx( cUI.NoRes("Download-Shop '~1' vom ~2"), msInternalName, gV.CultStr( mtDateCreated, false ) ) );
			sb.AppendLine( gV.Tx( cUI.NoRes( "Letzte Änderung: ~1" ), gV.CultStr(mtDateChanged, false) ) );
			sb.AppendLine( gV.Tx( cUI.NoRes("Angezeigter Shop-Name: ~1"), msShopName ) );
			foreach ( cUrlConfigLink aLink in mLinks )  sb.Append( aLink.DevInfo( vUI ) );
			return sb.ToString();
		}


		/// <summary>
		/// The larger of 40027 and cUrlConfigLink.miREQ_VERSION (30000), so 40027. It is used by
		/// SavePublic and feeds cUrlConfigs.miREQ_VERSION.
		/// </summary>
		internal static int miREQ_VERSION = gV.MaxInt( 40027, cUrlConfigLink.miREQ_VERSION );

	}


}
