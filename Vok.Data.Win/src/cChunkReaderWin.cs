/*
 * Reads raw byte chunks from a file or an existing stream through a System.IO.BinaryReader with
 * its default encoding. Besides ReadBytes it offers only the stream's length, position and flush.
 * The path constructor opens the file read-only and lets others read it at the same time. A given
 * stream is read from its current position, because unlike cBinaryReaderWin no MemoryStream is
 * rewound. Close passes the reader and then the stream to Core.gIO.SecureClose, then disposes the
 * stream again and swallows errors.
 */
using System.IO;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cChunkReaderWin
  // *
  // **************************************************
  public class cChunkReaderWin : Core.cChunkReader
  {
    private Stream mBaseStream;
    private BinaryReader mbrd;

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cChunkReaderWin(string vsPth)
      : base(vsPth)
    {
      mBaseStream = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);
      mbrd = new BinaryReader(mBaseStream);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cChunkReaderWin(Stream vBaseStream)
      : base("")
    {
      mBaseStream = vBaseStream;
      mbrd = new BinaryReader(mBaseStream);
    }



    protected override byte[] ReadBytes(int viCount)
    {
      // Near the end of the stream the returned array can be shorter than viCount, and once the
      // end is reached it is empty.
      return mbrd.ReadBytes(viCount);
    }



    // ###################################
    // #
    // # BaseStream
    // #
    // ###################################
    protected override Stream BaseStream
    {
      get { return mBaseStream; }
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
        // Position is assigned only when it changes, so setting the current offset again does
        // nothing.
        if (mBaseStream.Position != value) mBaseStream.Position = value;
      }
    }



    // ###################################
    // #
    // # BaseStreamFlush
    // #
    // ###################################
    protected override void BaseStreamFlush()
    {
      mBaseStream.Flush();
    }



    // ###################################
    // #
    // # Close
    // #
    // ###################################
    protected override void Close()
    {
      Core.gIO.SecureClose(mbrd);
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
