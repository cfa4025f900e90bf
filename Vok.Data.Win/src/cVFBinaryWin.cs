/*
 * Loads and saves the VF.cVF data in binary form with UTF-8, using cBinaryReaderWin and
 * cBinaryWriterWin over either a path or a caller's stream. Loading clears the current vocs and
 * cats and reads the version info and a header that gives a voc count. It then builds that many
 * VF.cVoc objects from the reader. Saving writes the header and then each voc in order.
 * SetWriteAccess2 holds a read-write FileStream open on the path until SetReadAccess2 closes it.
 */
using System.IO;
using System.Text;
using System.Data.Common;
using VF = Vok.Core.VF;

namespace Vok.Data.Win
{
  class cVFBinaryWin : VF.cVF
  {
    private string msPth;
    private FileStream mfstFileWriteAccess;


    protected Encoding meENCODING = Encoding.UTF8;



    internal cVFBinaryWin()
    { }



    protected override VF.cVoc CreateNewVoc(int viID)
    {
      return new VF.cVoc(this, viID, CatCount);
    }



    protected override void Load(Core.gM.nVersion veVersion, Stream vBaseStream , bool vbSettingsOnly)
    {
      Core.cBinaryReader lBrd = new Win.cBinaryReaderWin(vBaseStream, meENCODING);
      Load( veVersion, lBrd, vbSettingsOnly);
      // The inner Load closes the reader, which also closes the caller's stream. msPth is cleared
      // only when the load did not throw.
      msPth = "";
    }



    protected override void Load(Core.gM.nVersion veVersion , string vsPth, bool vbSettingsOnly)
    {
      Core.cBinaryReader lBrd = new Win.cBinaryReaderWin(vsPth, meENCODING, false, false);
      Load( veVersion, lBrd, vbSettingsOnly);
      // The path is recorded only after the load finished without throwing.
      msPth = vsPth;
    }

    private void Load( Core.gM.nVersion veVersion , Core.cBinaryReader vBrd, bool vbSettingsOnly)
    {
      ClearVocsAndCats();
      vBrd.ReadVersionInfo( veVersion );
      int lCount = LoadHeader( vBrd );
      // A negative count or a settings-only request ends the load right after the header, and the
      // reader is still closed.
      if (lCount < 0 | vbSettingsOnly)
      {
        vBrd.Close();
        return;
      }

      VocsCapacity = lCount;
      for (int i = 0; i < lCount; i++)
      {
        AddVoc(new VF.cVoc(this, CatCount, vBrd, miFileVersion), -1);
      }
      vBrd.Close();
    }



    protected override void SetReadAccess2()
    {
      if (mfstFileWriteAccess == null)
        return;
      Core.gIO.SecureClose(mfstFileWriteAccess);
      mfstFileWriteAccess = null;
    }


    protected override void SetWriteAccess2(string vsPth)
    {
      if (Core.gIO.FileExists(vsPth))
      {
        // FileShare.Read lets other code read the file while this handle is held, but any other
        // attempt to open it for writing fails.
        mfstFileWriteAccess = new FileStream(vsPth, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
      }
      else
      {
        // The directory is created first so that FileMode.Create does not fail on a missing
        // folder.
        Core.gIO.CreateDiryForPth(vsPth);
        mfstFileWriteAccess = new FileStream(vsPth, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
      }
    }



    protected override void Save(Stream vBaseStream)
    {
      // vbClose is false, so the caller's stream stays open after saving.
      Save(new Win.cBinaryWriterWin(vBaseStream, meENCODING), false);
    }


    protected override void Save( string vsPth)
    {
      Save(new Win.cBinaryWriterWin(vsPth, meENCODING, false), true);
    }


    private void Save(Core.cBinaryWriter vBwr, bool vbClose)
    {
      SaveHeader(vBwr);
      foreach (VF.cVoc lVoc in Vocs)
      {
        lVoc.Save(vBwr);
      }
      if (vbClose)
      {
        vBwr.Close();
      }
    }



    protected override void Close()
    {
      //not needed
    }



    protected override void Dispose()
    {
      base.Dispose();
    }
  }
}
