/*
 * Reads text line by line from a file or a MemoryStream through a System.IO.StreamReader, exposing
 * ReadLine, EndOfStream and the underlying byte position. Files are opened read-only with read
 * sharing, either with a fixed encoding or with detection from a byte-order mark. A MemoryStream
 * is read from its current position. Close passes the reader and the stream to
 * Core.gIO.SecureClose, then Dispose disposes both again inside a catch-all.
 */
using System.IO;
using System.Text;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cPlainStreamReaderWin
  // *
  // **************************************************
  public class cPlainStreamReaderWin : Core.cPlainTextReader
	{
    private Stream mBaseStream;
    private StreamReader msrd;



    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cPlainStreamReaderWin(string vsPth, Encoding vencEncoding) : base()
    {
      mBaseStream = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);
      msrd = new StreamReader(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cPlainStreamReaderWin(MemoryStream vmstStream, Encoding vencEncoding)
      : base()
    {
      mBaseStream = vmstStream;
      msrd = new StreamReader(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cPlainStreamReaderWin(string vsPth, bool vbDetectEncodingFromByteOrderMarks)
      : base()
    {
      mBaseStream = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);
      // Without a byte-order mark this StreamReader uses UTF-8. With detection on, a UTF-16 or
      // UTF-32 mark overrides that.
      msrd = new StreamReader(mBaseStream, vbDetectEncodingFromByteOrderMarks);
    }



    // ###################################
    // #
    // # PRIMITIVE DATATYPES TO READ
    // #
    // ###################################
    protected override string ReadLine()
    {
      // Returns null once the stream is exhausted, and the line break itself is not included in
      // the result.
      return msrd.ReadLine();
    }



    // ###################################
    // #
    // # BaseStreamPosition
    // #
    // ###################################
    public override long BaseStreamPosition
    { get { return mBaseStream.Position; } }



    // ###################################
    // #
    // # EndOfStream
    // #
    // ###################################
    protected override bool EndOfStream
    { get { return msrd.EndOfStream; } }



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
    public override void Dispose()
    {
      try
      {
        // Both the reader and the stream are disposed, and any exception from either is discarded,
        // so a failed dispose is never reported.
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
