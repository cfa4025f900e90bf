/*
 * Writes text to a file or a MemoryStream through a buffered System.IO.StreamWriter using the
 * caller's encoding. Write and WriteLine only fill the writer's buffer, and Flush or Close moves
 * the text into the stream. Close passes the writer and the stream to Core.gIO.SecureClose, then
 * Dispose disposes both again and discards any error.
 */
using System.IO;
using System.Text;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cPlainStreamWriterWin
  // *
  // **************************************************
  //
  // http://support.microsoft.com/kb/316066/en-us
  //
  public class cPlainStreamWriterWin : Core.cPlainTextWriter
  {
    private Stream mBaseStream;

    private StreamWriter mswr;

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cPlainStreamWriterWin(string vsPth, Encoding vencEncoding, bool vbAppend = false)
      : base()
    {
      // FileMode.Append puts every write after the existing content and creates the file if it is
      // missing. FileMode.Create empties the file. StreamWriter writes the encoding's preamble
      // only when the stream is at position 0, so appending to a non-empty file adds no second
      // byte-order mark.
      mBaseStream = new FileStream(vsPth, vbAppend ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.None);
      mswr = new StreamWriter(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cPlainStreamWriterWin(MemoryStream vmstStream, Encoding vencEncoding)
      : base()
    {
      mBaseStream = vmstStream;
      // Text is added at the MemoryStream's current position.
      mswr = new StreamWriter(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # PRIMITIVE DATATYPES TO WRITE
    // #
    // ###################################
    protected override void Write(string vsValue)
    {
      mswr.Write(vsValue);
    }

    protected override void WriteLine(string vsValue)
    {
      // Appends the StreamWriter's newline after the value.
      mswr.WriteLine(vsValue);
    }



    // ###################################
    // #
    // # Flush
    // #
    // ###################################
    protected override void Flush()
    {
      mswr.Flush();
    }



    // ###################################
    // #
    // # Close
    // #
    // ###################################
    public override void Close()
    {
      Core.gIO.SecureClose(mswr);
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
        if (mswr != null)
        {
          mswr.Dispose();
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
