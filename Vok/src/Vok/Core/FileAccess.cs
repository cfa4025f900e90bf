/*
 * Provides the abstract data-access layer. cData chooses between binary and stream readers and
 * writers, builds them through abstract factory methods that a concrete subclass supplies, and
 * reads or writes a two-integer version header before returning them, so callers start at the
 * payload. cDataReader and cDataWriter define the typed read and write surface. cBinaryReader and
 * cBinaryWriter add Color and DateTime encodings that must stay symmetric for values to
 * round-trip. cChunkReader gives raw byte access, which is used here to inspect the start of a
 * file; small mutable holder and range classes complete the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Vok.Core.VF;

/// <summary>
/// Has no members; the internal constructor means only code in this assembly can create instances.
/// </summary>
public class cShowArgs {
    internal cShowArgs() { }
}

namespace Vok.Core {
    public abstract class cData {
        /// <summary>
        /// Selects how a data file is encoded; InferFromVersion is resolved by Binary, which treats
        /// version values of 7 and up as binary.
        /// </summary>
        internal enum nFormat {
            Binary,
            Stream,
            InferFromVersion
        }
        /// <summary>
        /// Each SecureClose overload closes its argument only when it is not null, so cleanup code
        /// in finally blocks can call it for objects that were never created.
        /// </summary>
        internal static void SecureClose(cPlainTextReader vSrd) {
            if (((vSrd) != null)) {
                vSrd.Close();
            }
        }

        internal static void SecureClose(cPlainTextWriter vSwr) {
            if (((vSwr) != null)) {
                vSwr.Close();
            }
        }

        internal static void SecureClose(cDataReader vDrd) {
            if (vDrd != null) {
                vDrd.Close();
            }
        }

        internal static void SecureClose(cDataWriter vDwr) {
            if (((vDwr) != null)) {
                vDwr.Close();
            }
        }

        internal static void SecureClose(cChunkReader vCrd) {
            if (((vCrd) != null)) {
                vCrd.Close();
            }
        }

        internal static void SecureClose(cChunkWriter vCwr) {
            if (((vCwr) != null)) {
                vCwr.Close();
            }
        }

        internal static void SecureClose(cBinaryReader vBrd) {
            if (((vBrd) != null)) {
                vBrd.Close();
            }
        }

        /// <summary>
        /// Closes the reader, then the writer; the second call resolves to the cDataWriter overload
        /// because cBinaryWriter derives from cDataWriter.
        /// </summary>
        internal static void SecureClose(cBinaryReader vBrd, cBinaryWriter vBwr) {
            SecureClose(vBrd);
            SecureClose(vBwr);
        }

        /// <summary>
        /// Inspects the first 13 raw bytes of a file: after skipping a recognised byte order mark,
        /// it returns true only when five consecutive characters are ASCII digits. A null, empty or
        /// missing path, a file shorter than 13 bytes, and any exception all give false.
        /// </summary>
        internal static bool FileWasSavedWithStreamWriter(string vsPth) {
            if (string.IsNullOrEmpty(vsPth) ||
                !gIO.FileExists(vsPth)) {
                return false;
            }

            cChunkReader oCRD = null;

            try {
                oCRD = gM.Data.CreateChunkReader(vsPth);

                // 13 bytes are enough for every case traced below, because the last digit examined
                // lies at index 11 at most.
                if (oCRD.BaseStreamLength < 13) {
                    return false;
                }

                byte[] yaBytes = oCRD.ReadBytes(13);
                oCRD.Close();

                // jOffset is the index of the first character and jInc is the number of bytes
                // stepped per character; with no mark the loop checks bytes 0 to 4.
                int jOffset = 0, jInc = 1;
                if (yaBytes[jOffset] == 239 && yaBytes[jOffset + 1] == 187 &&
                    yaBytes[jOffset + 2] == 191) {
                    // UTF-8
                    jOffset = 3;
                }
                else if (yaBytes[jOffset] == 255 && yaBytes[jOffset + 1] == 254) {
                    // Unicode
                    jOffset = 2;
                    // In little-endian UTF-16 an ASCII digit is its code byte followed by a zero
                    // byte, so stepping by 2 from index 2 checks bytes 2, 4, 6, 8 and 10.
                    jInc = 2;
                }
                else if (yaBytes[jOffset] == 254 && yaBytes[jOffset + 1] == 255) {
                    // Unicode Big-Endian
                    jOffset = 3;
                    // Stepping by 2 from index 3 checks bytes 3, 5, 7, 9 and 11.
                    jInc = 2;
                }

                for (int jIdx = 0; jIdx < 5; jIdx++) {
                    if (jOffset >= 13) {
                        gM.UnexpectedCase("");
                        break;
                    }

                    // Only the single byte at jOffset is tested, so in the two-byte cases the
                    // other byte of each character is not examined.
                    int iByte = yaBytes[jOffset];
                    const int iDIGIT_0 = 48; // '0'
                    const int iDIGIT_9 = 57; // '9'
                    if (iByte < iDIGIT_0 || iByte > iDIGIT_9) {
                        return false;
                    }

                    jOffset += jInc;
                }

                return true;
            }
            catch {
                return false;
            }
            finally {
                // Runs on every exit path, including the early return for short files and the
                // exception path, so the chunk reader is closed even when the explicit Close above
                // was not reached.
                SecureClose(oCRD);
            }
        }

        /// <summary>
        /// Creates a reader for a file and consumes its version header, so the returned reader has
        /// ReqVersion and FileVersion set and sits at the payload. The binary reader is opened
        /// without creating the file and without write access.
        /// </summary>
        internal cDataReader CreateDataReader(string vsPth, gM.nVersion veVersion, nFormat veFormat = nFormat.InferFromVersion) {
            cDataReader oDRD = null;

            if (Binary(veFormat, veVersion)) {
                oDRD = CreateBinaryReader(vsPth, gM.mencIO, false, false);
            }
            else {
                oDRD = CreateStreamReader(vsPth, gM.mencIO);
            }

            oDRD.ReadVersionInfo(veVersion);

            return oDRD;
        }

        /// <summary>
        /// Uses the same format choice and header read as the path overload, but over an in-memory
        /// stream.
        /// </summary>
        internal cDataReader CreateDataReader(MemoryStream vmstStream, gM.nVersion veVersion, nFormat veFormat = nFormat.InferFromVersion) {
            cDataReader oDRD = null;

            if (Binary(veFormat, veVersion)) {
                oDRD = CreateBinaryReader(vmstStream, gM.mencIO);
            }
            else {
                oDRD = CreateStreamReader(vmstStream, gM.mencIO);
            }

            oDRD.ReadVersionInfo(veVersion);

            return oDRD;
        }

        /// <summary>
        /// Opens a writer and writes the version header before returning it; veVersion is consulted
        /// only when veFormat is InferFromVersion.
        /// </summary>
        internal cDataWriter CreateDataWriter(string vsPth, int viRequiredVersion, nFormat veFormat = nFormat.InferFromVersion, gM.nVersion veVersion = gM.nVersion.V6) {
            cDataWriter oDWR = null;

            if (Binary(veFormat, veVersion)) {
                oDWR = CreateBinaryWriter(vsPth, gM.mencIO);
            }
            else {
                oDWR = CreateStreamWriter(vsPth, gM.mencIO);
            }

            oDWR.WriteVersionInfo(viRequiredVersion);

            return oDWR;
        }

        /// <summary>
        /// Memory-stream counterpart of the path overload, with the same format choice and header
        /// write.
        /// </summary>
        internal cDataWriter CreateDataWriter(MemoryStream vmstStream, int viRequiredVersion, nFormat veFormat = nFormat.InferFromVersion, gM.nVersion veVersion = gM.nVersion.V6) {
            cDataWriter oDWR = null;

            if (Binary(veFormat, veVersion)) {
                oDWR = CreateBinaryWriter(vmstStream, gM.mencIO);
            }
            else {
                oDWR = CreateStreamWriter(vmstStream, gM.mencIO);
            }

            oDWR.WriteVersionInfo(viRequiredVersion);

            return oDWR;
        }

        /// <summary>
        /// Returns true for binary and false for stream. For InferFromVersion the numeric value of
        /// the version enum decides, and 7 or more means binary. Any other format value is reported
        /// and falls back to binary.
        /// </summary>
        private static bool Binary(nFormat veFormat, gM.nVersion veVersion) {
            switch (veFormat) {
                case nFormat.Binary:
                    return true;
                case nFormat.Stream:
                    return false;
                case nFormat.InferFromVersion:
                    return (int) veVersion >= 7;
                default:
                    gM.UnexpectedCase("");
                    return true;
            }
        }

        /// <summary>
        /// The factory methods below are implemented by a concrete subclass; CreateDataReader and
        /// CreateDataWriter choose between the stream and binary ones.
        /// </summary>
        protected internal abstract cVF CreateVF();

        protected internal abstract cPlainTextReader CreatePlainTextReader(string vsPth, Encoding vencEncoding);
        protected internal abstract cPlainTextReader CreatePlainTextReader(string vsPth, bool vbDetectEncodingFromByteOrderMarks);

        protected internal abstract cPlainTextWriter CreatePlainTextWriter(string vsPth, Encoding vencEncoding, bool vbAppend = false);
        protected internal abstract cPlainTextWriter CreatePlainTextWriter(MemoryStream vmstStream, Encoding vencEncoding);
        
        protected abstract cStreamReader CreateStreamReader(string vsPth, Encoding vencEncoding);
        protected abstract cStreamReader CreateStreamReader(MemoryStream vmstStream, Encoding vencEncoding);

        protected abstract cStreamWriter CreateStreamWriter(string vsPth, Encoding vencEncoding);
        protected abstract cStreamWriter CreateStreamWriter(MemoryStream vmstStream, Encoding vencEncoding);

        protected internal abstract cChunkReader CreateChunkReader(string vsPth);
        protected internal abstract cChunkReader CreateChunkReader(MemoryStream vmstStream);
        protected internal abstract cChunkWriter CreateChunkWriter(string vsPth, bool vbMayOpen = false);

        protected internal abstract cBinaryReader CreateBinaryReader(string vsPth, Encoding vencEncoding, bool vbMayCreate = false,
            bool vbAllowWrite = false);
        protected internal abstract cBinaryReader CreateBinaryReader(System.IO.MemoryStream vmstStream, Encoding vencEncoding);
        protected internal abstract cBinaryWriter CreateBinaryWriter(string vsPth, Encoding vencEncoding, bool vbMayOpen = false);
        protected internal abstract cBinaryWriter CreateBinaryWriter(System.IO.MemoryStream vmstStream, Encoding vencEncoding);
    }

    /// <summary>
    /// Binary form of cDataReader; ReadColor and ReadDtm decode values in the layout that
    /// cBinaryWriter writes.
    /// </summary>
    public abstract class cBinaryReader : cDataReader {
        protected cBinaryReader(string vsPth)
            : base(vsPth) { }
        
        protected internal abstract cBinaryWriter AddWriter(Encoding vencEncoding);
        
        /// <summary>
        /// Reads an Int32 and converts it as an OLE colour, mirroring cBinaryWriter.Write(Color),
        /// which writes ColorTranslator.ToOle.
        /// </summary>
        internal override Color ReadColor() {
            return ColorTranslator.FromOle(ReadInt32());
        }


        /// <summary>
        /// Decodes the Int64 produced by DateTime.ToBinary in cBinaryWriter; that form also carries
        /// the DateTime's Kind.
        /// </summary>
        internal override DateTime ReadDtm() {
            return DateTime.FromBinary(ReadInt64());
        }

        protected internal abstract byte[] ReadBytes(int viCount);
        protected internal abstract char[] ReadChars(int viCount);
        /// <summary>
        /// Derived from the stream's position rather than a flag, so it becomes true once the
        /// position reaches or passes the length, and it is true at once for an empty stream.
        /// </summary>
        protected internal override bool EndOfStream {
            get {
                return BaseStreamPosition >= BaseStreamLength;
            }
        }
        protected internal abstract Stream BaseStream {
            get;
        }
        protected internal abstract long BaseStreamPosition {
            get;
            set;
        }
        protected internal abstract long BaseStreamLength {
            get;
        }
        protected internal abstract void BaseStreamFlush();
    }

    public abstract class cBinaryWriter : cDataWriter {
        /// <summary>
        /// The OLE colour form is a single Int32 without an alpha channel, so alpha does not
        /// survive the round trip through ReadColor.
        /// </summary>
        internal override void Write(Color voValue) {
            Write(ColorTranslator.ToOle(voValue));
        }

        /// <summary>
        /// Writes the Int64 from ToBinary, which cBinaryReader.ReadDtm turns back with
        /// DateTime.FromBinary.
        /// </summary>
        internal override void Write(DateTime vtValue) {
            Write(vtValue.ToBinary());
        }
        
        protected internal abstract void Write(byte[] vyValues);
        protected internal abstract void Write(byte[] vyValues, int vjIndex, int viCount);
        protected internal abstract void Write(char[] vaValues);
        protected internal abstract long BaseStreamPosition { get; set; }
        protected internal abstract long BaseStreamLength { get; }
    }

    /// <summary>
    /// Mutable holder: because the object is passed by reference, a callee can change mbValue and
    /// the caller sees the change. The parameterless constructor starts at false.
    /// </summary>
    public class cBoxedBoolean {
        public bool mbValue;

        public cBoxedBoolean() {
            mbValue = false;
        }

        public cBoxedBoolean(bool vbValue) {
            mbValue = vbValue;
        }
    }

    /// <summary>
    /// Same holder pattern for a tri-state value, which defaults to nTriState.False.
    /// </summary>
    internal class cBoxedTriState {
        internal gV.nTriState mtriValue;

        internal cBoxedTriState() {
            mtriValue = gV.nTriState.False;
        }

        internal cBoxedTriState(gV.nTriState vtriValue) {
            mtriValue = vtriValue;
        }
    }

    /// <summary>
    /// Holder for an int that defaults to 0; only the value constructor is public.
    /// </summary>
    public class cBoxedInteger {
        public int miValue;

        internal cBoxedInteger() {
            miValue = 0;
        }

        public cBoxedInteger(int viValue) {
            miValue = viValue;
        }
    }

    /// <summary>
    /// Holder for a float that defaults to 0.
    /// </summary>
    internal class cBoxedSingle {
        internal float mfValue;

        internal cBoxedSingle() {
            mfValue = 0;
        }

        internal cBoxedSingle(float vfValue) {
            mfValue = vfValue;
        }
    }

    /// <summary>
    /// Holder for a double that defaults to 0.
    /// </summary>
    internal class cBoxedDouble {
        internal double mdValue;

        internal cBoxedDouble() {
            mdValue = 0;
        }

        internal cBoxedDouble(double vdValue) {
            mdValue = vdValue;
        }
    }

    /// <summary>
    /// Defaults to an empty string rather than null.
    /// </summary>
    internal class cBoxedString {
        internal string msValue;

        public cBoxedString() {
            msValue = "";
        }

        internal cBoxedString(string vsValue) {
            msValue = vsValue;
        }
    }

    /// <summary>
    /// Starts with an empty StringBuilder, so callers can append to it without a null check.
    /// </summary>
    internal class cBoxedStringBuilder {
        internal StringBuilder msbValue;

        internal cBoxedStringBuilder() {
            msbValue = new StringBuilder();
        }
    }

    /// <summary>
    /// Stores both bounds exactly as given; nothing orders them or checks that the start comes
    /// before the end.
    /// </summary>
    public class cIntRange {
        internal int miStart;
        internal int miEnd;

        public cIntRange(int viStart, int viEnd) {
            miStart = viStart;
            miEnd = viEnd;
        }
    }

    /// <summary>
    /// Stores both bounds as given, without any ordering check.
    /// </summary>
    internal class cIncRange {
        internal int mkStart;
        internal int mkEnd;

        internal cIncRange(int vkStart, int vkEnd) {
            mkStart = vkStart;
            mkEnd = vkEnd;
        }
    }

    /// <summary>
    /// Keeps the min and max strings as given; no comparison between them is made.
    /// </summary>
    internal class cStrRange {
        internal string msMin;
        internal string msMax;

        internal cStrRange(string vsMin, string vsMax) {
            msMin = vsMin;
            msMax = vsMax;
        }
    }

    /// <summary>
    /// Carries an exception back to a caller; the field is null when none was passed.
    /// </summary>
    internal class cBoxedException {
        internal Exception mexcException;

        internal cBoxedException(Exception vexcException = null) {
            mexcException = vexcException;
        }
    }

    /// <summary>
    /// Raw byte reader over a file or a memory stream; FileWasSavedWithStreamWriter uses it to look
    /// at leading bytes without interpreting them as typed data.
    /// </summary>
    public abstract class cChunkReader {
        protected cChunkReader(string vsPth) {
            Pth = vsPth;
        }

        protected internal abstract byte[] ReadBytes(int viCount);
        protected internal abstract Stream BaseStream { get; }
        protected internal abstract long BaseStreamLength { get; }
        protected internal abstract long BaseStreamPosition { get; set; }
        protected internal abstract void BaseStreamFlush();
        protected internal string Pth { get; protected set; }

        /// <summary>
        /// True once the position reaches the length, so it is true at once for an empty stream.
        /// </summary>
        internal bool EndOfStream {
            get {
                return BaseStreamPosition >= BaseStreamLength;
            }
        }

        protected internal abstract void Close();
        protected internal abstract void Dispose();
    }

    /// <summary>
    /// Raw byte writer counterpart to cChunkReader, with no version header or typed values.
    /// </summary>
    public abstract class cChunkWriter {
        protected internal abstract void Write(byte[] vyValues);
        protected internal abstract void Write(byte[] vyValues, int vjIndex, int viCount);
        protected internal abstract long BaseStreamLength { get; }
        protected internal abstract long BaseStreamPosition { get; set; }
        protected internal abstract void Flush();
        public abstract void Close();
        protected internal abstract void Dispose();
    }

    /// <summary>
    /// Base for typed readers. ReadVersionInfo has to run before any payload read, because it
    /// consumes the two Int32 header values at the front; CreateDataReader calls it for the caller.
    /// </summary>
    public abstract class cDataReader {
        internal int ReqVersion { get; private set; }
        internal int FileVersion { get; private set; }

        /// <summary>
        /// Reads the required version and then the file version, in the order WriteVersionInfo
        /// writes them.
        /// </summary>
        public void ReadVersionInfo(gM.nVersion veSourceVersion) {
            SourceVersion = veSourceVersion;

            ReqVersion = ReadInt32();
            FileVersion = ReadInt32();
        }

        /// <summary>
        /// Returns true when the file requires a version above 40143, the number WriteVersionInfo
        /// records as file version. With vbShowMessage set, the given UI or else cUI.FallbackUI
        /// shows the message; when both are null the result is still true, with no message.
        /// </summary>
        internal bool VersionError(bool vbShowMessage, cUI vUI = null) {
            if (ReqVersion <= 40143) {
                return false;
            }

            if (vbShowMessage) {
                if (vUI == null) {
                    vUI = cUI.FallbackUI;
                }

                if ((vUI) != null) {
                    vUI.VersionError(Pth, ReqVersion);
                }
            }

            return true;
        }

        internal abstract Color ReadColor();
        internal abstract DateTime ReadDtm();

        protected internal abstract bool ReadBool();
        protected internal abstract byte ReadByte();
        protected internal abstract Int16 ReadInt16();
        protected internal abstract Int32 ReadInt32();
        protected internal abstract Int64 ReadInt64();
        protected internal abstract float ReadSingle();
        protected internal abstract double ReadDouble();
        protected internal abstract decimal ReadDecimal();
        protected internal abstract char ReadChar();
        protected internal abstract string ReadString();
        protected internal abstract bool EndOfStream { get; }

        public abstract void Close();
        protected internal abstract void Dispose();
        
        /// <summary>
        /// Private parameterless constructor, so subclasses have to go through the path constructor
        /// and set Pth.
        /// </summary>
        private cDataReader() { }

        protected cDataReader(string vsPth) {
            Pth = vsPth;
        }
        protected internal gM.nVersion SourceVersion { get; protected set; }
        protected internal string Pth { get; protected set; }
    }

    /// <summary>
    /// Base for typed writers; CreateDataWriter writes the version header through WriteVersionInfo
    /// before handing the writer out.
    /// </summary>
    public abstract class cDataWriter {
        /// <summary>
        /// Writes the caller's required version, then the constant 40143 as file version.
        /// VersionError compares a file's required version against the same constant, so the two
        /// values must change together.
        /// </summary>
        public void WriteVersionInfo(int viRequiredVersion) {
            Write(viRequiredVersion);
            Write(40143);
        }

        internal abstract void Write(Color voValue);
        internal abstract void Write(DateTime vtValue);

        protected internal abstract void Write(bool vbValue);
        protected internal abstract void Write(byte vyValue);
        protected internal abstract void Write(Int16 viValue);
        protected internal abstract void Write(Int32 viValue);
        protected internal abstract void Write(Int64 vlValue);
        protected internal abstract void Write(float vfValue);
        protected internal abstract void Write(double vdValue);
        protected internal abstract void Write(decimal vdecValue);
        protected internal abstract void Write(char vaValue);
        protected internal abstract void Write(string vsValue);
        protected internal abstract void Flush();
        public abstract void Close();
        protected internal abstract void Dispose();
    }
}
