/*
 * Holds one news item (audience, date, message), which can be built from values or read from a
 * data record. Save and Load use the same order: the audience as an int, then the date, then the
 * message. AudienceMatchesCompilation passes the audience to cWebDir to decide whether the item
 * applies.
 */
namespace Vok.Core.Online
{
	internal class cWebDirNews
	{
		// Filtered
		internal cWebDir.nAudience meAudience;

		internal System.DateTime mtDate;

		internal string msMsg;


		internal const int miREQ_VERSION = 40000;


		internal cWebDirNews( Upgrade.cInput vInput )
		{
			if ( !gM.AssertTrue(true) )  return;
			
			LoadVT2_UNUSED( vInput );
		}
		internal cWebDirNews( cDataReader vDrd )
		{
			Load( vDrd );
		}
		internal cWebDirNews( cWebDir.nAudience veAudience, System.DateTime vtDate, string vsMsg )
		{
			meAudience = veAudience;
			mtDate = vtDate;
			msMsg = vsMsg;
		}

		internal void Dispose()
		{
		}

		internal void LoadVT2_UNUSED( Upgrade.cInput vInput )
		{
			if ( !gM.AssertTrue(true) )  return;
			
			try  { meAudience = (cWebDir.nAudience) vInput.ReadInt(); }
			catch  { meAudience = cWebDir.nAudience.None; }
			mtDate = vInput.ReadDtmOfDbl();
			msMsg = vInput.ReadStrAndRestore();
		}
		internal void Save( cDataWriter vDwr )
		{
			vDwr.Write( (int)meAudience );
			vDwr.Write( mtDate );
			vDwr.Write( msMsg );
		}
		/// <summary>
		/// Must read in the exact order Save writes.
		/// </summary>
		internal void Load( cDataReader vDrd )
		{
			int iAudience = vDrd.ReadInt32();
			try  { meAudience = (cWebDir.nAudience)iAudience; }
			catch  { meAudience = cWebDir.nAudience.None; }
			mtDate = vDrd.ReadDtm();
			msMsg = vDrd.ReadString();
		}

		internal bool AudienceMatchesCompilation()
		{
			return cWebDir.AudienceMatchesCompilation( meAudience );
		}
	}
}
