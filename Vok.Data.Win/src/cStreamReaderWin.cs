/*
 * Reads text line by line from a file or a MemoryStream through a System.IO.StreamReader. It hands
 * the path to the base class, or an empty string for a stream. Unlike cPlainStreamReaderWin, the
 * MemoryStream constructor rewinds the stream to 0 so the first ReadLine starts at the beginning.
 * Close passes the reader and the stream to Core.gIO.SecureClose, then Dispose disposes both again
 * and ignores any exception.
 */
using System.IO;
using System.Text;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cStreamReaderWin
  // *
  // **************************************************
  public class cStreamReaderWin : Core.cStreamReader
  {
    private Stream mBaseStream;
    private StreamReader msrd;

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cStreamReaderWin(string vsPth, Encoding vencEncoding)
      : base(vsPth)
    {
      mBaseStream = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);
      msrd = new StreamReader(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cStreamReaderWin(MemoryStream vmstStream, Encoding vencEncoding)
      : base("")
    {
      mBaseStream = vmstStream;
      msrd = new StreamReader(mBaseStream, vencEncoding);
      // Rewinding after the StreamReader is created is still in time, because the reader fetches
      // no data until the first read.
      mBaseStream.Position = 0;
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cStreamReaderWin(string vsPth, bool vbDetectEncodingFromByteOrderMarks)
      : base(vsPth)
    {
      mBaseStream = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);
      // With detection on, a byte-order mark decides the encoding, and otherwise UTF-8 is used.
      msrd = new StreamReader(mBaseStream, vbDetectEncodingFromByteOrderMarks);
    }

    // ###################################
    // #
    // # PRIMITIVE DATATYPES TO READ
    // #
    // ###################################
    protected override string ReadLine()
    {
      // Returns null after the last line.
      return msrd.ReadLine();
    }

    // ###################################
    // #
    // # EndOfStream
    // #
    // ###################################
    protected override bool EndOfStream
    {
      get { return msrd.EndOfStream; }
    }



    // ###################################
    // #
    // # Close
    // #
    // ###################################
    public override void Close()
    {
      Core.gIO.SecureClose(msrd);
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
        // Any exception from disposing the reader or the stream is swallowed, so Dispose never
        // reports a failure.
        if (msrd != null)
        {
          msrd.Dispose();
        }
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
