/*
 * Keeps the list of cUrlConfig objects and stores them together in one data file: a count followed
 * by each config's internal record, which embeds that config's links. Load clears the list before
 * reading, and on a read error clears it again, so a missing file or a failed read leaves the list
 * empty rather than partly filled. Dispose disposes every config and then empties the list.
 */
namespace Vok.Core.Online
{

	/// <summary>
	/// Pridevan program URLs for downloads and user web support, in combination with "Downloads.txt".
	/// </summary>
	public class cUrlConfigs
	{
		public System.Collections.Generic.List< cUrlConfig > mConfigs = new System.Collections.Generic.List< cUrlConfig >();


		internal cUrlConfigs()
		{
		}
		public void Dispose()
		{
			foreach ( var aLink in mConfigs )  aLink.Dispose();
			mConfigs.Clear();
		}


		public void Add( cUrlConfig vNewConfig )
		{
			mConfigs.Add( vNewConfig );
		}
		/// <summary>
		/// Returns the former index. If the config is absent, it calls gM.UnexpectedCase and
		/// returns -1; the removed config is not disposed here.
		/// </summary>
		public int DeleteConfig( cUrlConfig vConfig )
		{
			int idx = IndexOf( vConfig );
			if ( idx < 0 ) {  gM.UnexpectedCase( "" );  return -1; }
			
			mConfigs.RemoveAt( idx );
			return idx;
		}
		internal int IndexOf( cUrlConfig vConfig )
		{
			return mConfigs.IndexOf( vConfig );
		}


		// *****************************************************************************
		// ***  Save and load
		// *****************************************************************************
		internal void Save( cFile vFile )
		{
			cDataWriter aDwr = null;
			try
			{
				vFile.CreateDiry();
				// The writer uses miREQ_VERSION (40027); any failure is reported with the path,
				// and the writer is closed in finally.
				aDwr = gM.Data.CreateDataWriter( vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6 );
				aDwr.Write( mConfigs.Count );
				foreach ( var aLink in mConfigs )  aLink.SaveInternal( aDwr );
			}
			catch ( System.Exception ex )
			{
				gM.ErrorMsg( gM.nErrorLevel.High, ex, vFile.Pth );
			}
			finally
			{
				cData.SecureClose( aDwr );
			}
		}

		/// <summary>
		/// Versions below V4 return before clearing, so the existing configs stay; otherwise the
		/// list is cleared even when the file is not found.
		/// </summary>
		internal void Load( gM.nVersion veVersion, cFile vFile, cUI vUI )
		{
			if ( !gM.AssertTrue(veVersion >= gM.nVersion.V4) )  return;
			mConfigs.Clear();
			if ( !vFile.Found )  return;

			Load( veVersion, vFile.Pth, vUI );
		}
		internal void Load( gM.nVersion veVersion, string vsPth, cUI vUI )
		{
			mConfigs.Clear();
			if ( !gIO.FileExists( vsPth ) )  return;

			cDataReader aDrd = null;
			try
			{
				aDrd = gM.Data.CreateDataReader( vsPth, veVersion, cData.nFormat.InferFromVersion );
				// A version error returns with the list already empty.
				if ( aDrd.VersionError( true, vUI ) )  return;

				int iNum = aDrd.ReadInt32();
				for ( int i = 0;  i < iNum;  i ++ )
				{
					var aLink = new cUrlConfig( veVersion, aDrd );
					mConfigs.Add( aLink );
				}
			}
			catch ( System.Exception ex ) 
			{
				gM.ErrorMsgDev( ex );
				mConfigs.Clear();
			}
			finally  
			{ 
				cData.SecureClose( aDrd );
			}
		}

		/// <summary>
		/// Frames the report with 64 equals signs and lists each config's DevInfo in list order
		/// after the current date and the config count.
		/// </summary>
		internal string DevInfo( cUI vUI )
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendLine( new string( '=', 64 ) );
			sb.AppendLine( gV.Tx( cUI.NoRes("Download-Shop-Links vom ~1"), gV.CultStr(System.DateTime.Now, false) ).ToUpper() );
			sb.AppendLine( gV.Tx( cUI.NoRes("~1 Download-Shops:"), gV.CultStr(mConfigs.Count) ) );
			foreach ( cUrlConfig aConfig in mConfigs )  sb.Append( aConfig.DevInfo( vUI ) );
			sb.AppendLine();
			sb.AppendLine( new string( '=', 64 ) );
			return sb.ToString();
		}


		/// <summary>
		/// The larger of 40027 and cUrlConfig.miREQ_VERSION (also 40027), so 40027.
		/// </summary>
		internal static int miREQ_VERSION = gV.MaxInt( 40027, cUrlConfig.miREQ_VERSION );
	}
}
