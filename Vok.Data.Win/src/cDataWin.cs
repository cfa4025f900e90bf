/*
 * Implements Core.cData's factory methods for this platform. Each override returns the matching
 * Win class for either a file path or a MemoryStream, passing the encoding and mode flags through
 * unchanged. What the returned object does with the file, such as truncating, appending or locking
 * it, is decided by that class's constructor and not here.
 */
using System.Text;
using System.IO;
using Core = Vok.Core;

namespace Vok.Data.Win
{
  public class cDataWin : Core.cData
  {
    //###################################
    //#
    //# CreateChunkReader
    //#
    //###################################
    protected override Core.cChunkReader CreateChunkReader(string vsPth)
    {
      // Opens the file read-only with read sharing, and FileStream throws if the file is missing.
      return new cChunkReaderWin(vsPth);
    }


    //###################################
    //#
    //# CreateChunkReader
    //#
    //###################################
    protected override Core.cChunkReader CreateChunkReader(MemoryStream vmstStream)
    {
      // The chunk reader starts at the MemoryStream's current position, so a stream that was just
      // written reads nothing unless it is rewound first.
      return new cChunkReaderWin(vmstStream);
    }


    //###################################
    //#
    //# CreateChunkWriter
    //#
    //###################################
    protected override Core.cChunkWriter CreateChunkWriter(string vsPth, bool vbMayOpen = false)
    {
      // With vbMayOpen false an existing file is truncated. With true its content is kept and
      // overwritten from the start.
      return new cChunkWriterWin(vsPth, vbMayOpen);
    }


    //###################################
    //#
    //# CreateBinaryReader
    //#
    //###################################
    protected override Core.cBinaryReader CreateBinaryReader(string vsPth, Encoding vencEncoding, bool vbMayCreate = false, bool vbAllowWrite = false)
    {
      // vbMayCreate chooses OpenOrCreate over Open. vbAllowWrite chooses read-write with exclusive
      // sharing over read-only with shared reading.
      return new cBinaryReaderWin(vsPth, vencEncoding, vbMayCreate, vbAllowWrite);
    }


    //###################################
    //#
    //# CreateBinaryReader
    //#
    //###################################
    protected override Core.cBinaryReader CreateBinaryReader(MemoryStream vmstStream, Encoding vencEncoding)
    {
      // cBinaryReaderWin rewinds a MemoryStream to 0, so reading starts at the first byte whatever
      // the stream's position was.
      return new cBinaryReaderWin(vmstStream, vencEncoding);
    }


    //###################################
    //#
    //# CreateBinaryWriter
    //#
    //###################################
    protected override Core.cBinaryWriter CreateBinaryWriter(string vsPth, Encoding vencEncoding, bool vbMayOpen = false)
    {
      // Follows the same truncate-or-keep rule as CreateChunkWriter.
      return new cBinaryWriterWin(vsPth, vencEncoding, vbMayOpen);
    }


    //###################################
    //#
    //# CreateBinaryWriter
    //#
    //###################################
    protected override Core.cBinaryWriter CreateBinaryWriter(MemoryStream vmstStream, Encoding vencEncoding)
    {
      return new cBinaryWriterWin(vmstStream, vencEncoding);
    }


    //###################################
    //#
    //# CreateStreamReader
    //#
    //###################################
    protected override Core.cStreamReader CreateStreamReader(string vsPth, Encoding vencEncoding)
    {
      return new cStreamReaderWin(vsPth, vencEncoding);
    }


    //###################################
    //#
    //# CreateStreamReader
    //#
    //###################################
    protected override Core.cStreamReader CreateStreamReader(MemoryStream vmstStream, Encoding vencEncoding)
    {
      // cStreamReaderWin also rewinds the stream to 0 before the first line is read.
      return new cStreamReaderWin(vmstStream, vencEncoding);
    }


    //###################################
    //#
    //# CreateStreamWriter
    //#
    //###################################
    protected override Core.cStreamWriter CreateStreamWriter(string vsPth, Encoding vencEncoding)
    {
      // Always uses FileMode.Create, so an existing file is emptied.
      return new cStreamWriterWin(vsPth, vencEncoding);
    }


    //###################################
    //#
    //# CreateStreamWriter
    //#
    //###################################
    protected override Core.cStreamWriter CreateStreamWriter(MemoryStream vmstStream, Encoding vencEncoding)
    {
      return new cStreamWriterWin(vmstStream, vencEncoding);
    }


    //###################################
    //#
    //# CreateVF
    //#
    //###################################
    protected override Core.VF.cVF CreateVF()
    {
      // Returns cVFBinaryWin, which loads and saves through cBinaryReaderWin and cBinaryWriterWin
      // with UTF-8.
      return new cVFBinaryWin();
    }



    //###################################
    //#
    //# CreatePlainTextReader
    //#
    //###################################
    protected override Core.cPlainTextReader CreatePlainTextReader(string vsPth, Encoding vencEncoding)
    {
      return new cPlainStreamReaderWin(vsPth, vencEncoding);
    }
    


    //###################################
    //#
    //# CreatePlainTextReader
    //#
    //###################################
    protected override Core.cPlainTextReader CreatePlainTextReader(string vsPth, bool vbDetectEncodingFromByteOrderMarks)
    {
      // With true, a byte-order mark at the start of the file selects the encoding, and without
      // one StreamReader falls back to UTF-8.
      return new cPlainStreamReaderWin(vsPth, vbDetectEncodingFromByteOrderMarks);
    }
    


    //###################################
    //#
    //# CreatePlainTextWriter
    //#
    //###################################
    protected override Core.cPlainTextWriter CreatePlainTextWriter(string vsPth, Encoding vencEncoding, bool vbAppend = false)
    {
      // vbAppend opens with FileMode.Append so text goes after the existing content. Otherwise the
      // file is truncated.
      return new cPlainStreamWriterWin(vsPth, vencEncoding, vbAppend);
    }


    //###################################
    //#
    //# CreatePlainTextWriter
    //#
    //###################################
    protected override Core.cPlainTextWriter CreatePlainTextWriter(MemoryStream vmstStream, Encoding vencEncoding)
    {
      // The writer buffers text, so the MemoryStream holds it only after Flush or Close.
      return new cPlainStreamWriterWin(vmstStream, vencEncoding);
    }
  }
}
