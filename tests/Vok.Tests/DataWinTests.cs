/*
 * Writes a string holding a line break, a negative integer and a date through the cDataWin writer,
 * in both binary and text form, then reads them back in write order and checks the versions the
 * reader reports.
 */
using System;
using System.IO;
using Vok.Core;
using Vok.Data.Win;
using Xunit;

namespace Vok.Tests
{
  public class DataWinTests
  {
    /// <summary>
    /// cDataWin is what the program hands to gM.Initialize as its cData; the binary form goes
    /// through cBinaryWriterWin/cBinaryReaderWin, the text form through cStreamWriterWin/cStreamReaderWin.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void WriterAndReaderRoundTripStringIntegerAndDate(bool vbBinary)
    {
      cData oData = new cDataWin();
      cData.nFormat eFormat = vbBinary ? cData.nFormat.Binary : cData.nFormat.Stream;
      string sPth = Path.Combine(Path.GetTempPath(), "VokDataWin_" + Guid.NewGuid().ToString("N") + ".dat");
      // A leap day with seconds, so the read date must match to the second.
      DateTime tDate = new DateTime(2024, 2, 29, 13, 45, 10);
      try
      {
        cDataWriter oDwr = oData.CreateDataWriter(sPth, 40100, eFormat);
        oDwr.Write("Haus\r\nhouse");
        oDwr.Write(-4711);
        oDwr.Write(tDate);
        oDwr.Close();

        // The reader is opened only after the writer is closed, with the same format.
        cDataReader oDrd = oData.CreateDataReader(sPth, gM.nVersion.V6, eFormat);
        Assert.Equal(40100, oDrd.ReqVersion);
        Assert.Equal(40143, oDrd.FileVersion);
        Assert.Equal("Haus\r\nhouse", oDrd.ReadString());
        Assert.Equal(-4711, oDrd.ReadInt32());
        Assert.Equal(tDate, oDrd.ReadDtm());
        // True here means nothing was written beyond the three values.
        Assert.True(oDrd.EndOfStream);
        oDrd.Close();
      }
      finally
      {
        File.Delete(sPth);
      }
    }
  }
}
