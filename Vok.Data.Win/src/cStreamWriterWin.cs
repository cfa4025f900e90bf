/*
 * Writes lines of text to a new file or a MemoryStream through a buffered System.IO.StreamWriter,
 * and the lines reach the stream only on Flush or Close. The file constructor always uses
 * FileMode.Create, which empties any existing file and shuts out other opens. Close hands the
 * writer and the stream to Core.gIO.SecureClose, then Dispose disposes both and ignores errors.
 */
using System.IO;
using System.Text;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cStreamWriterWin
  // *
  // **************************************************
  public class cStreamWriterWin : Core.cStreamWriter
  {
    private Stream mBaseStream;
    private StreamWriter mswr;

    internal cStreamWriterWin(string vsPth, Encoding vencEncoding)
      : base()
    {
      mBaseStream = new FileStream(vsPth, FileMode.Create, FileAccess.Write, FileShare.None);
      mswr = new StreamWriter(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cStreamWriterWin(MemoryStream vmstStream, Encoding vencEncoding)
      : base()
    {
      mBaseStream = vmstStream;
      // Lines are written at the stream's current position.
      mswr = new StreamWriter(mBaseStream, vencEncoding);
    }



    protected override void WriteLine(string vsValue)
    {
      mswr.WriteLine(vsValue);
    }



    protected override void Flush()
    {
      mswr.Flush();
    }



    public override void Close()
    {
      Core.gIO.SecureClose(mswr);
      Core.gIO.SecureClose(mBaseStream);
      this.Dispose();
    }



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
