/*
 * Writes binary primitives to a file or an existing stream through a System.IO.BinaryWriter using
 * the caller's encoding. cBinaryReaderWin with the same encoding can read them back in the same
 * order. Each typed Write passes straight through, and Flush pushes the BinaryWriter's data into
 * the stream. Close passes the writer and then the stream to Core.gIO.SecureClose, then disposes
 * the stream once more and ignores errors.
 */
using System.IO;
using System.Text;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cBinaryWriterWin
  // *
  // **************************************************
  public class cBinaryWriterWin : Core.cBinaryWriter
  {
    private Stream mBaseStream;
    private BinaryWriter mbwr;
    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    ///<summary> vencEncoding: use System.Text.Encoding.UTF8</summary>
    internal cBinaryWriterWin(string vsPth, Encoding vencEncoding, bool vbMayOpen = false)
      : base()
    {      
      // With vbMayOpen false, FileMode.Create empties an existing file. With true, OpenOrCreate
      // keeps the old bytes, so writing 10 bytes into a 100-byte file leaves bytes 10 to 99 in
      // place. FileShare.None blocks every other open while this writer lives.
      mBaseStream = new FileStream(vsPth, vbMayOpen ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.Write, FileShare.None);
      mbwr = new BinaryWriter(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    ///<summary> vencEncoding: use System.Text.Encoding.UTF8</summary>
    internal cBinaryWriterWin(Stream vBaseStream, Encoding vencEncoding)
      : base()
    {
      mBaseStream = vBaseStream;
      // Writing starts at the stream's current position, because unlike cBinaryReaderWin nothing
      // is rewound here.
      mbwr = new BinaryWriter(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # PRIMITIVE DATATYPES TO WRITE
    // #
    // ###################################
    protected override void Write(bool vbValue)
    {
      mbwr.Write(vbValue);
    }
    protected override void Write(byte vyValue)
    {
      mbwr.Write(vyValue);
    }
    protected override void Write(short vhValue)
    {
      mbwr.Write(vhValue);
    }
    protected override void Write(int viValue)
    {
      mbwr.Write(viValue);
    }
    protected override void Write(long vlValue)
    {
      mbwr.Write(vlValue);
    }
    protected override void Write(float vfValue)
    {
      mbwr.Write(vfValue);
    }
    protected override void Write(double vdValue)
    {
      mbwr.Write(vdValue);
    }
    protected override void Write(decimal vdecValue)
    {
      mbwr.Write(vdecValue);
    }
    protected override void Write(byte[] vyValues)
    {
      // The array is written raw with no length prefix, so whoever reads it back has to know the
      // count to pass to ReadBytes.
      mbwr.Write(vyValues);
    }
    protected override void Write(byte[] vyValues, int vjIndex, int viCount)
    {
      mbwr.Write(vyValues, vjIndex, viCount);
    }
    protected override void Write(char[] vaValues)
    {
      // The characters are encoded with the constructor's encoding, so their byte length depends
      // on that encoding and is not stored.
      mbwr.Write(vaValues);
    }
    protected override void Write(char vaValue)
    {
      mbwr.Write(vaValue);
    }
    protected override void Write(string vsValue)
    {
      // Null becomes the empty string, because BinaryWriter.Write(string) throws on null. It is
      // stored as a single length byte of 0 and reads back as "" rather than null.
      mbwr.Write(string.IsNullOrEmpty(vsValue) ? "" : vsValue);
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
