/*
 * Reads binary primitives from a file or an existing stream by passing each typed read to a
 * System.IO.BinaryReader built with the caller's encoding. The path constructor opens its own
 * FileStream, and two flags decide its mode, access and sharing. The stream constructor adopts the
 * given stream and rewinds it only when it is a MemoryStream. AddWriter hands out a writer over
 * the same stream, so reads and writes move one shared position. Close passes the reader and then
 * the stream to Core.gIO.SecureClose, then disposes the stream again and swallows any exception.
 */
using System.IO;
using System.Text;

namespace Vok.Data.Win
{
  // **************************************************
  // *
  // * CLASS: cBinaryReaderWin
  // *
  // **************************************************
  public class cBinaryReaderWin : Core.cBinaryReader
  {
    /// <summary>
    /// Shared by the reads, by the writer that AddWriter returns and by the BaseStream properties.
    /// Close and Dispose dispose it even when it came from the caller.
    /// </summary>
    private Stream mBaseStream;
    private BinaryReader mbrd;



    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cBinaryReaderWin(string vsPth, Encoding vencEncoding, bool vbMayCreate = false, bool vbAllowWrite = false)
      : base(vsPth)
    {
      // With both flags false the file must already exist (FileMode.Open) and is opened read-only
      // with FileShare.Read, so other readers may open it too. vbAllowWrite true switches to
      // ReadWrite with FileShare.None, which blocks every other open until Close.
      mBaseStream = new FileStream(vsPth, vbMayCreate ? FileMode.OpenOrCreate : FileMode.Open, vbAllowWrite ? FileAccess.ReadWrite : FileAccess.Read, vbAllowWrite ? FileShare.None : FileShare.Read);
      mbrd = new BinaryReader(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # CONSTRUCTOR
    // #
    // ###################################
    internal cBinaryReaderWin(Stream vBaseStream, Encoding vencEncoding)
      : base("")
    {
      mBaseStream = vBaseStream;
      // A MemoryStream that was just written sits at its end, and rewinding makes the first read
      // start at byte 0. Other streams are read from whatever position they already have.
      if (mBaseStream is MemoryStream)
        mBaseStream.Position = 0;
      mbrd = new BinaryReader(mBaseStream, vencEncoding);
    }

    // ###################################
    // #
    // # AddWriter
    // #
    // ###################################
    protected override Core.cBinaryWriter AddWriter(Encoding vencEncoding)
    {
      // The new writer wraps mBaseStream itself, so its writes land at the reader's current
      // position and move it forward.
      return new cBinaryWriterWin(mBaseStream, vencEncoding);
    }



    // ###################################
    // #
    // # PRIMITIVE DATATYPES TO READ
    // #
    // ###################################
    protected override bool ReadBool()
    {
      return mbrd.ReadBoolean();
    }

    protected override byte ReadByte()
    {
      return mbrd.ReadByte();
    }

    protected override short ReadInt16()
    {
      return mbrd.ReadInt16();
    }

    protected override int ReadInt32()
    {
      return mbrd.ReadInt32();
    }

    protected override long ReadInt64()
    {
      return mbrd.ReadInt64();
    }

    protected override float ReadSingle()
    {
      return mbrd.ReadSingle();
    }

    protected override double ReadDouble()
    {
      return mbrd.ReadDouble();
    }

    protected override decimal ReadDecimal()
    {
      return mbrd.ReadDecimal();
    }

    protected override byte[] ReadBytes(int viCount)
    {
      // Near the end of the stream BinaryReader.ReadBytes returns fewer than viCount bytes instead
      // of throwing.
      return mbrd.ReadBytes(viCount);
    }

    protected override char ReadChar()
    {
      return mbrd.ReadChar();
    }

    protected override char[] ReadChars(int viCount)
    {
      return mbrd.ReadChars(viCount);
    }

    protected override string ReadString()
    {
      // Expects the 7-bit encoded length prefix that BinaryWriter.Write(string) writes, so it
      // pairs with cBinaryWriterWin.Write(string) when both use the same encoding.
      return mbrd.ReadString();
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
        // Position is assigned only when it changes, so setting the current offset again leaves
        // the stream untouched.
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
    public override void Close()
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
