/*
 * Writes raw byte arrays to a file or an existing stream through a System.IO.BinaryWriter and adds
 * no length prefix or framing. The reading side therefore has to know how many bytes to ask for.
 * Flush pushes pending data through to the stream. Close passes the writer and then the stream to
 * Core.gIO.SecureClose, then disposes the stream once more and ignores errors.
 */
using System.IO;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cChunkWriterWin
  // *
  // **************************************************
  public class cChunkWriterWin : Core.cChunkWriter
  {
    private Stream mBaseStream;
    private BinaryWriter mbwr;
    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cChunkWriterWin(string vsPth, bool vbMayOpen = false)
      : base()
    {
      // With vbMayOpen false, FileMode.Create truncates an existing file. With true, OpenOrCreate
      // keeps the old bytes and overwrites from offset 0, so a shorter write leaves the old tail
      // behind. FileShare.None keeps other opens out.
      mBaseStream = new FileStream(vsPth, vbMayOpen ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.Write, FileShare.None);
      mbwr = new BinaryWriter(mBaseStream);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cChunkWriterWin(Stream vBaseStream)
      : base()
    {
      // Writing begins at the stream's current position.
      mBaseStream = vBaseStream;
      mbwr = new BinaryWriter(mBaseStream);
    }

    // ###################################
    // #
    // # PRIMITIVE DATATYPES TO WRITE
    // #
    // ###################################
    protected override void Write(byte[] vyValues)
    {
      mbwr.Write(vyValues);
    }

    protected override void Write(byte[] vyValues, int vjIndex, int viCount)
    {
      // Writes viCount bytes starting at vyValues[vjIndex]. For example, index 4 with count 8
      // writes elements 4 through 11.
      mbwr.Write(vyValues, vjIndex, viCount);
    }



    // ###################################
    // #
    // # BaseStreamLength
    // #
    // ###################################
    protected override long BaseStreamLength
    {
      get { return mBaseStream.Length; }
    }

    // ###################################
    // #
    // # BaseStreamPosition
    // #
    // ###################################
    protected override long BaseStreamPosition
    {
      get
      {
        return mBaseStream.Position;
      }
      set
      {
        if (mBaseStream.Position != value) mBaseStream.Position = value;
      }
    }



    // ###################################
    // #
    // # Flush
    // #
    // ###################################
    protected override void Flush()
    {
      mbwr.Flush();
    }



    // ###################################
    // #
    // # Close
    // #
    // ###################################
    public override void Close()
    {
      Core.gIO.SecureClose(mbwr);
      Core.gIO.SecureClose(mBaseStream);
      this.Dispose();
    }

    // ###################################
    // #
    // # Dispose
    // #
    // ###################################
    protected override void Dispose()
    {
      try
      {
        if (mBaseStream != null)
        {
          mBaseStream.Dispose();
        }
      }
      catch
      {
      }
    }
  }
}
