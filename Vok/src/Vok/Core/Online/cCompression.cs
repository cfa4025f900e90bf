/*
 * Streams data between plain files and gzip data in 1024-byte chunks and returns the length of the
 * file written, or -1 after reporting any exception through gM.ErrorMsgDev. CompressFile and the
 * first DecompressFile work on standalone files. The second DecompressFile reads one entry out of
 * a pack through a cChunkReader: it seeks to the entry's data start and stops at the entry's
 * recorded uncompressed size. Each writer makes sure the destination directory exists before
 * creating the output file. A further obsolete helper reads the modification time stored in a gzip
 * header.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Vok.Core.Online
{
    internal class cCompression
    {
        // Mono: Holla, deutlich schneller mit 1024. Obwohl die Files schon sehr klein sind.
        private const int miCHUNK_SIZE = 1024;

        /// <summary>
        /// The private constructor blocks instances, because every member is static.
        /// </summary>
        private cCompression()
        {
        }

        #region "API - plain file to gzip file and reverse"

        /// <summary>
        /// Returns the compressed file's size in bytes, or -1 on failure; even an empty source
        /// yields a positive size, because the gzip header and trailer are always written.
        /// </summary>
        internal static long CompressFile(string vsSourcePth, string vsDestPth)
        {
            FileStream vfileToBeZipped = null;
            FileStream vZippedStream = null;
            GZipStream vStream = null;
            long r = 0;
            try
            {
                byte[] vBuffer = new byte[miCHUNK_SIZE];
                vfileToBeZipped = new FileStream(vsSourcePth, FileMode.Open, FileAccess.Read, FileShare.Read);
                gIO.CreateDiryForPth(vsDestPth);
                vZippedStream = new FileStream(vsDestPth, FileMode.Create, FileAccess.Write, FileShare.None);
                // The gzip stream leaves its file stream open, so the length below can be read
                // after the gzip stream has written its trailing bytes on close.
                vStream = new GZipStream(vZippedStream, CompressionMode.Compress, true);
                while (true)
                {
                    // Read may return fewer bytes than asked, so only vTotalBytesRead bytes are
                    // passed on; a return of 0 marks the end of the source.
                    int vTotalBytesRead = vfileToBeZipped.Read(vBuffer, 0, miCHUNK_SIZE);
                    if (vTotalBytesRead == 0)
                    {
                        break;
                    }

                    vStream.Write(vBuffer, 0, vTotalBytesRead);
                }

                vStream.Close();
                r = vZippedStream.Length;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
                r = -1;
            }
            finally
            {
                gIO.SecureClose(vStream, vZippedStream);
                gIO.SecureClose(vfileToBeZipped);
            }

            return r;
        }

        /// <summary>
        /// Returns the decompressed file's size, where 0 is a valid result for an empty payload and
        /// -1 means failure.
        /// </summary>
        internal static long DecompressFile(string vsSourcePth, string vsDestPth)
        {
            FileStream vFileToBeUnzipped = null;
            FileStream vUnzippedFile = null;
            GZipStream vStream = null;
            long r = 0;
            try
            {
                byte[] vBuffer = new byte[miCHUNK_SIZE];
                if (!gIO.DiryExists(gIO.DiryOf(vsDestPth)))
                {
                    gIO.CreateDiry(gIO.DiryOf(vsDestPth));
                }

                vFileToBeUnzipped = new FileStream(vsSourcePth, FileMode.Open, FileAccess.Read, FileShare.Read);
                vStream = new GZipStream(vFileToBeUnzipped, CompressionMode.Decompress);
                vUnzippedFile = new FileStream(vsDestPth, FileMode.Create, FileAccess.Write, FileShare.None);

                while (true)
                {
                    int vReadBytesCount = vStream.Read(vBuffer, 0, miCHUNK_SIZE);
                    if (vReadBytesCount == 0)
                    {
                        break;
                    }

                    vUnzippedFile.Write(vBuffer, 0, vReadBytesCount);
                }

                // The output stream's length equals the total of all bytes written, because each
                // write appends to a newly created file.
                r = vUnzippedFile.Length;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
                r = -1;
            }
            finally
            {
                gIO.SecureClose(vUnzippedFile);
                gIO.SecureClose(vStream, vFileToBeUnzipped);
            }

            return r;
        }

        internal static long DecompressFile(cDataPackFile vFile, cChunkReader vCrdSourcePack, string vsDestPth)
        {
            long r = -1;
            FileStream vUnzippedFile = null;
            try
            {
                byte[] vBuffer = new byte[miCHUNK_SIZE];
                if (!gIO.DiryExists(gIO.DiryOf(vsDestPth)))
                {
                    gIO.CreateDiryForPth(vsDestPth);
                }

                // This moves the caller's shared reader, so after the call its position lies
                // somewhere inside or past this entry, not where it was before.
                vCrdSourcePack.BaseStreamPosition = vFile.mlDataStart;

                GZipStream vStream = new GZipStream(vCrdSourcePack.BaseStream, CompressionMode.Decompress);
                vUnzippedFile = new FileStream(vsDestPth, FileMode.Create, FileAccess.Write, FileShare.None);
    
                // The pack holds more data after this entry, so reading is capped at the entry's
                // uncompressed size rather than running to the end of the stream.
                long lToRead = vFile.mlUncompressedFileSize;
                while (true)
                {
                    // Each read asks for at most the bytes still owed. For a size of 2500, the
                    // reads request 1024, 1024 and 452; then lToRead is 0, a zero-length read
                    // returns 0, and the loop ends. Truncated data also ends the loop early with a
                    // shorter file.
                    int vReadBytesCount = vStream.Read(vBuffer, 0, (int)Math.Min(miCHUNK_SIZE, lToRead));
                    if (vReadBytesCount == 0)
                    {
                        break;
                    }

                    vUnzippedFile.Write(vBuffer, 0, vReadBytesCount);

                    lToRead -= vReadBytesCount;
                }

                r = vUnzippedFile.Length;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
                r = -1;
            }
            finally
            {
                gIO.SecureClose(vUnzippedFile);
            }

            return r;
        }

        #endregion


        [Obsolete]
        internal static DateTime ModificationTimeOfGZipFile_UNUSED(string vsPth)
        {
            FileStream vStream = null;
            BinaryReader vBinaryReader = null;
            DateTime r = DateTime.MinValue;
            try
            {
                vStream = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);
                vBinaryReader = new BinaryReader(vStream);
                // Files shorter than 12 bytes yield DateTime.MinValue; the finally block still
                // runs on this early return.
                if (vStream.Length < 12)
                {
                    return DateTime.MinValue;
                }

                vBinaryReader.ReadByte(); // header
                vBinaryReader.ReadByte(); // header

                vBinaryReader.ReadByte(); // CM = 8 = Deflate
                vBinaryReader.ReadByte(); // FLG.
                // BinaryReader reads little-endian, which matches the gzip MTIME field: seconds
                // since 1970 UTC. A stored 0 means no time was recorded, and that gives
                // 1970-01-01.
                int liModificationTime = vBinaryReader.ReadInt32();
                r = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(liModificationTime);
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, vsPth: vsPth);
            }
            finally
            {
                gIO.SecureClose(vBinaryReader);
                gIO.SecureClose(vStream);
            }

            return r;
        }
    }
}
