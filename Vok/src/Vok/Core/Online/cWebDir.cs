/*
 * Keeps a web directory in memory: its location, a list of downloadable file entries and a list of
 * dated news items with an audience. Save writes the location, the file count, each file, the news
 * count and each news item, and Load reads them back in that same order, so any change to one
 * order must be made in the other. AudienceMatchesCompilation filters news audiences by the
 * current publisher. CalcLoaded sets each file's loaded flag by looking for it on disk.
 */
using System.Collections.Generic;
using Vok.Core.Lang;

namespace Vok.Core.Online
{

	/// <summary>
	/// Web-Directory representing "VokLive\Vok41.html" or similar.
	/// </summary>
	internal class cWebDir
	{
		// Local data
		internal string msLocation;

		// Web data
		internal List<cWebDirFile> mFiles = new List<cWebDirFile>();

		// Global data
		internal List<cWebDirNews> mNews = new List<cWebDirNews>();


		// Filtered
		internal const int miN_AUDIENCE = 3;
		/// <summary>
		/// Numeric values are stored in files; do not reorder.
		/// </summary>
		internal enum nAudience
		{
			None = 0, 
			WELRONOR, 
			Theo, 
			WELRONORAndTheo
		}


		/// <summary>
		/// Only the location is set here; both lists start empty.
		/// </summary>
		internal cWebDir( string vsLocation )
		{
			msLocation = vsLocation;
		}

		internal int FileCount
		{
			get { return mFiles.Count; }
		}
		internal int NewsCount
		{
			get { return mNews.Count; }
		}

		/// <summary>
		/// Unlike Dispose, this empties both lists without calling Dispose on their entries.
		/// </summary>
		internal void Clear()
		{
			mFiles.Clear();
			mNews.Clear();
		}
		internal void ClearFiles()
		{
			mFiles.Clear();
		}
		internal void Dispose()
		{
			DisposeFiles();
			DisposeNews();
		}
		private void DisposeFiles()
		{
			foreach ( var aWebDirFile in mFiles )
			{
				if ( aWebDirFile != null )  aWebDirFile.Dispose();
			}
			mFiles.Clear(); 
		}
		private void DisposeNews()
		{
			foreach ( var aWebDirNews in mNews )
			{
				if ( aWebDirNews != null )  aWebDirNews.Dispose();
			}
			mNews.Clear(); 
		}


		internal void AddFile( cWebDirFile vWebDirFile )
		{
			mFiles.Add( vWebDirFile );
		}
		/// <summary>
		/// Converts the date text with gV.CultDtm and then uses the DateTime overload, so both
		/// overloads store news the same way.
		/// </summary>
		internal void AddNews( nAudience veAudience, string vsDate, string vsMsg )
		{
			AddNews( veAudience, gV.CultDtm(vsDate), vsMsg );
		}
		internal void AddNews( nAudience veAudience, System.DateTime vtDate, string vsMsg )
		{
			mNews.Add( new cWebDirNews( veAudience, vtDate, vsMsg ) );
		}



		internal void Save( string vsPth )
		{
			cDataWriter aDwr = null;
			try
			{
				gIO.CreateDiryForPth( vsPth );
				aDwr = gM.Data.CreateDataWriter( vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6 );

				// The location comes first because Load reads it before the two counts.
				aDwr.Write( msLocation );

				aDwr.Write( mFiles.Count );
				foreach ( cWebDirFile aFile in mFiles )  aFile.Save( aDwr );

				aDwr.Write( mNews.Count );
				foreach ( cWebDirNews aNews in mNews )  aNews.Save( aDwr );

			}
			catch ( System.Exception ex ) 
			{ 
				// Errors are reported here, not thrown, so a caller can't tell whether the save
				// succeeded; the writer is closed in finally either way.
				gM.ErrorMsg( gM.nErrorLevel.High, ex, vsPth );
			}
			finally
			{
				cData.SecureClose( aDwr );
			}
		}


		internal bool LoadVT2_UNUSED( string vsPth, cLangInfos vLangInfos, cUI vUI )
		{
			if ( !gM.AssertTrue(true) )  return false;
			
			bool bOk = false;
			Upgrade.cInput aInput = null;
			try
			{
				aInput = gM.OS.CreateInput( vsPth );
				aInput.ReadInt();
				aInput.ReadInt();
				
				msLocation = aInput.ReadStrAndRestore();

				int iFileCount = aInput.ReadInt();
				DisposeFiles();
				mFiles = new List<cWebDirFile>( iFileCount );
				for ( int i = 0;  i < iFileCount;  i ++ )
				{
					mFiles.Add( new cWebDirFile( aInput, vLangInfos, vUI ) );
				}

				int iNewsCount = aInput.ReadInt();
				DisposeNews();
				for ( int i = 0;  i < iNewsCount;  i ++ )
				{
					mNews.Add( new cWebDirNews( aInput ) );
				}

				bOk = true;
			}
			catch ( System.Exception ex ) 
			{ 
				gM.ErrorMsg( gM.nErrorLevel.High, ex, vsPth );
				bOk = false;
			}
			finally  
			{ 
				Upgrade.cInput.Close( aInput );
			}
			return bOk;
		}

		internal bool Load( gM.nVersion veVersion, string vsPth, cUI vUI )
		{
			if ( !gM.AssertTrue(veVersion >= gM.nVersion.V4) )  return false;
			
			cDataReader aDrd = null;
			bool bOk = false;
			try
			{
				aDrd = gM.Data.CreateDataReader( vsPth, veVersion, cData.nFormat.InferFromVersion );
				// On a version error both files and news are cleared and false returned.
				if ( aDrd.VersionError( true, vUI ) ) { Clear();  return false; }

				msLocation = aDrd.ReadString();

				int iFileCount = aDrd.ReadInt32();
				// The old entries are disposed only after the count has been read. If a later read
				// throws, the old files are gone and mFiles holds only the entries read so far,
				// while false is returned.
				DisposeFiles();
				// Capacity comes from the file count; a corrupt negative count throws and the load
				// fails.
				mFiles = new List<cWebDirFile>( iFileCount );
				for ( int i = 0;  i < iFileCount;  i ++ )
				{
					mFiles.Add( new cWebDirFile( aDrd ) );
				}

				int iNewsCount = aDrd.ReadInt32();
				// Unlike mFiles, the news list is only cleared, not created again with a capacity
				// from the count.
				DisposeNews();
				for ( int i = 0;  i < iNewsCount;  i ++ )
				{
					mNews.Add( new cWebDirNews( aDrd ) );
				}

				bOk = true;
			}
			catch ( System.Exception ex ) 
			{ 
				gM.ErrorMsg( gM.nErrorLevel.High, ex, vsPth );
				bOk = false;
			}
			finally  
			{ 
				cData.SecureClose( aDrd );
			}
			// True only when every field, file and news item was read without an exception.
			return bOk;
		}

		/// <summary>
		/// Evaluates to 40000, the highest of the given values.
		/// </summary>
		internal static int miREQ_VERSION = gV.MaxInt( 40000, 30908, 40000 );


		/// <summary>
		/// WELRONORAndTheo matches both publisher groups; None never matches.
		/// </summary>
		internal static bool AudienceMatchesCompilation( nAudience veAudience )
		{
			// E.g. LKG with Theo gives false, while BrVR or VR with WELRONORAndTheo gives true;
			// any other publisher is reported as an unexpected case.
			switch ( gM.mAccess.Publisher )
			{
			case gM.nPublisher.LKG:
				if ( (veAudience == nAudience.WELRONOR) || (veAudience == nAudience.WELRONORAndTheo) )  return true;
				return false;

			case gM.nPublisher.BrVR:
			case gM.nPublisher.VR:
				if ( (veAudience == nAudience.Theo) || (veAudience == nAudience.WELRONORAndTheo) )  return true;
				return false;

			default:  gM.UnexpectedCase( "" );  return false;
			}
		}

		internal void CalcLoaded( cInstallInfo vInstallInfo, Vok.Core.User.cUser vUser )
		{
			try
			{
				// The first exception ends the loop, so files after it keep their earlier mbLoaded
				// value.
				foreach ( cWebDirFile aFile in mFiles )
				{
					// A file counts as loaded if it exists in the common or the user vocabulary
					// folder.
					aFile.mbLoaded  =  gIO.FileExists( vInstallInfo.DiryCommonVoc(aFile.msFolder), aFile.msNewFile )
									|| gIO.FileExists( vUser.DiryVoc(aFile.msFolder) + aFile.msNewFile );
				}
			}
			catch
			{
				// The first use may cause issues if first time installation is incomplete.
			}
		}
	}

}
