// WAV-Sound file
//
using System;
using System.Drawing;
using System.Text;
using Vok.Core.UI;
    using Vok;
    using Vok.Core;
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.Core.Training;

namespace Vok.Core.Med.Wav
{
	/// <summary>
	/// Wraps one WAV file. ReadHeader walks the RIFF chunks and records where the fmt and data
	/// chunks sit. Samples are then read on demand from the open reader (GetSample,
	/// ExportToNewFileReadChunk, MixWith), or all at once into mhSampleL/mhSampleR by LoadSamples.
	/// The editing methods work on those arrays, and most of them load the arrays first. Methods
	/// that change the frame layout set mbHeaderChanged, which then blocks LoadSamples, SaveSamples
	/// and appending to the open file. Save, ExtractBitToNewFile and ExportToNewFile write new
	/// files with a 44-byte header, while SaveHeader rewrites the header of the open file in place.
	/// </summary>
	public class cWavFile
	{
		
		/// <summary>
		/// Format tags from the fmt chunk. ReadHeaderFormat accepts both values as a readable
		/// header, but IsFormatSupported accepts only the PCM tag, so a file with the second tag
		/// loads its header yet ends with mbHasSupportedFormat false.
		/// </summary>
		internal const short mhFORMAT_PCM = 1;
		
		internal const short mhFORMAT_MICROSOFT_ADPCM = 2;
		
		/// <summary>
		/// Encoding passed to every reader and writer created here; it is the same encoding the
		/// chunk IDs below are built with.
		/// </summary>
		internal static System.Text.Encoding mencENCODING = System.Text.Encoding.Default;
		
		/// <summary>
		/// Chunk IDs compared byte for byte with what ReadHeader reads, and written back by
		/// SaveHeader and the file writers. Their length of 4 is part of the header offset sums,
		/// e.g. RIFF + size + WAVE + fmt + size = 20 bytes before the fmt body.
		/// </summary>
		internal static byte[] myRIFF = System.Text.Encoding.Default.GetBytes("RIFF");
		
		internal static byte[] myWAVE = System.Text.Encoding.Default.GetBytes("WAVE");
		
		internal static byte[] myFMT_ = System.Text.Encoding.Default.GetBytes("fmt ");
		
		internal static byte[] myFACT = System.Text.Encoding.Default.GetBytes("fact");
		
		internal static byte[] myDATA = System.Text.Encoding.Default.GetBytes("data");
		
		/// <summary>
		/// Reader over the file opened by a constructor. Its stream position is shared by
		/// ReadHeader, GetSample, LoadSamples, the export readers and MixWith, and each of them
		/// seeks before reading.
		/// </summary>
		internal cBinaryReader mBrd;
		
		/// <summary>
		/// Writer added to mBrd through AddWriter, so it exists only when the file was opened
		/// read-write or created. SaveHeader, SaveSamples() and the Append methods write through
		/// it. It stays null for read-only files, for copies and for the in-memory constructor.
		/// </summary>
		internal cBinaryWriter mBwr;
		
		/// <summary>
		/// Pitch curve filled by CalcPitch. The copy constructor copies it deeply, and Dispose
		/// disposes it only when asked.
		/// </summary>
		internal cWavPitch mPitch;
		
		internal string msPth;
		
		/// <summary>
		/// True once ReadHeader has found both a fmt and a data chunk, or once a constructor has
		/// built a fresh header. IsHeaderValid exposes it.
		/// </summary>
		private bool mbHeaderLoaded = false;
		
		/// <summary>
		/// True when the header is loaded and IsFormatSupported accepted it. Most reading and
		/// writing methods return early, or yield zeros, when this is false.
		/// </summary>
		private bool mbHasSupportedFormat = false;
		
		/// <summary>
		/// When true, mhSampleL/mhSampleR hold the samples, and GetSample and
		/// ExportToNewFileReadChunk read from them instead of seeking in the file.
		/// </summary>
		internal bool mbSamplesLoaded;
		
		/// <summary>
		/// Set by edits that change frame size, rate or frame count in memory. After that the
		/// fields no longer describe the bytes on disk, so LoadSamples, SaveSamples() and the
		/// Append methods refuse to run.
		/// </summary>
		internal bool mbHeaderChanged;
		
		/// <summary>
		/// Localized message set by ReadHeader for a read failure, an unknown layout or an
		/// unsupported format.
		/// </summary>
		internal string msErrorMsg;
		
		//WAV FILE HEADER
		internal int miFilLen;
		
		/// <summary>
		/// Length of the fmt chunk body as read. A created file uses 16, which is the size
		/// SaveHeader relies on when it checks that the data body starts at mlDataStart.
		/// </summary>
		internal int miFmtLen;
		
		/// <summary>
		/// Byte offset of the fmt chunk body, just past its length field; it is 20 for a file built
		/// by Initialize.
		/// </summary>
		internal long mlFmtStart;
		
		//fourCC for "fmt "
		// contains format
		internal short mhFormat;
		// PCM = 1 (i.e. Linear quantization), Values other than 1 indicate some form of compression.
		internal short mhChannels;
		// Mono = 1, Stereo = 2, etc.
		internal int miSamplesPerSec;
		/// <summary>
		/// Initialize and the conversions keep this equal to miSamplesPerSec * mhBytesPerSample,
		/// e.g. 44100 * 4 = 176400 for 16-bit stereo.
		/// </summary>
		internal int miAvgBytesPerSec;
		// SampleRate * NumChannels * BitsPerSample/8
		internal short mhBytesPerSample;
		// (NumChannels * BitsPerSample/8) The number of bytes for one sample including all channels.
		internal short mhBitsPerSample;
		// 8 bits = 8, 16 bits = 16, etc.
		internal int miFactLen;
		/// <summary>
		/// ReadHeader sets all three fact fields to -1 before the chunk walk, so they stay -1 when
		/// the file has no fact chunk. Initialize uses -1, 0 and 0 instead.
		/// </summary>
		internal long mlFactStart;
		/// <summary>
		/// Sample count from the fact chunk. Duration uses it for non-PCM formats, and AppendFile
		/// and AppendSilence add to it.
		/// </summary>
		internal int miFactNSample;
		
		/// <summary>
		/// Byte length of the sample data, cut by ReadHeaderData to what the stream actually holds.
		/// SaveHeader writes it as the data chunk size.
		/// </summary>
		internal int miDataLen;
		// contains the actual data length
		internal long mlDataStart;
		/// <summary>
		/// One past the last data byte, i.e. mlDataStart + miDataLen.
		/// </summary>
		internal long mlDataEnd;
		
		/// <summary>
		/// True only for exactly two channels.
		/// </summary>
		internal bool mbStereo;
		/// <summary>
		/// Number of frames, one sample per channel each. ReadHeaderData derives it from miDataLen
		/// and mhBytesPerSample, e.g. 88200 bytes of 16-bit stereo give 22050 frames.
		/// </summary>
		internal int miNSample;
		/// <summary>
		/// Index of the last frame, kept at miNSample - 1, so it is -1 for an empty file. The
		/// sample loops here run from 0 to miSampleMax inclusive.
		/// </summary>
		internal int miSampleMax;
		/// <summary>
		/// Left or mono channel, one short per frame. Values are on the 16-bit scale even for 8-bit
		/// files, because bytes pass through SampleOfByte, so only readers and writers care about
		/// mhBitsPerSample. mhSampleR is allocated only for stereo. After RemoveEnd or
		/// RemoveBeginning the arrays may be longer than miNSample.
		/// </summary>
		internal short[] mhSampleL;
		// [0..mhSampleMax]
		internal short[] mhSampleR;
		
		/// <summary>
		/// The parameterless constructor is private; instances come from the public constructors or
		/// the copy constructor.
		/// </summary>
		private cWavFile() : base()
		{
		}
		
		/// <summary>
		/// Deep copy: the pitch object and both sample arrays are duplicated, but mBrd and mBwr are
		/// not. The copy therefore cannot read from disk, and it holds samples only if the source
		/// had them loaded, which is why SmoothenedPitch loads them before cloning.
		/// </summary>
		internal cWavFile(cWavFile vSource) : base()
		{
			int e;
			if (vSource.mPitch != null) {
				this.mPitch = new cWavPitch(vSource.mPitch);
			}
			this.msPth = vSource.msPth;
			this.mbHeaderLoaded = vSource.mbHeaderLoaded;
			this.mbHasSupportedFormat = vSource.mbHasSupportedFormat;
			this.mbSamplesLoaded = vSource.mbSamplesLoaded;
			this.mbHeaderChanged = vSource.mbHeaderChanged;
			this.msErrorMsg = vSource.msErrorMsg;
			this.miFilLen = vSource.miFilLen;
			this.miFmtLen = vSource.miFmtLen;
			this.mlFmtStart = vSource.mlFmtStart;
			this.mhFormat = vSource.mhFormat;
			this.mhChannels = vSource.mhChannels;
			this.miSamplesPerSec = vSource.miSamplesPerSec;
			this.miAvgBytesPerSec = vSource.miAvgBytesPerSec;
			this.mhBytesPerSample = vSource.mhBytesPerSample;
			this.mhBitsPerSample = vSource.mhBitsPerSample;
			this.miFactLen = vSource.miFactLen;
			this.mlFactStart = vSource.mlFactStart;
			this.miFactNSample = vSource.miFactNSample;
			this.miDataLen = vSource.miDataLen;
			this.mlDataStart = vSource.mlDataStart;
			this.mlDataEnd = vSource.mlDataEnd;
			this.mbStereo = vSource.mbStereo;
			this.miNSample = vSource.miNSample;
			this.miSampleMax = vSource.miSampleMax;
			if (vSource.mhSampleL != null) {
				this.mhSampleL = new short[vSource.mhSampleL.Length];
				for (e = 0; e <= this.mhSampleL.Length - 1; e++) {
					this.mhSampleL[e] = vSource.mhSampleL[e];
				}
			}
			if (vSource.mhSampleR != null) {
				this.mhSampleR = new short[vSource.mhSampleR.Length];
				for (e = 0; e <= this.mhSampleR.Length - 1; e++) {
					this.mhSampleR[e] = vSource.mhSampleR[e];
				}
			}
		}
		
		/// <summary>
		/// Opens an existing file. ReadHeader does all the parsing and sets the flags. Samples are
		/// loaded at once only when requested and the header was valid and supported; otherwise
		/// they are read later on demand.
		/// </summary>
		public cWavFile(string vsPth, bool vbReadWrite, cUI vUI, bool vbLoadSamples = false) : base()
		{
			this.ReadHeader(vsPth, vbReadWrite, vUI);
			this.mbSamplesLoaded = false;
			if ((this.mbHeaderLoaded && this.mbHasSupportedFormat) && vbLoadSamples) {
				this.LoadSamples();
			}
		}
		
		/// <summary>
		/// Creates a new empty file at vsPth with a 44-byte PCM header and no samples, and keeps
		/// the reader and writer open for AppendFile and AppendSilence. Any exception leaves both
		/// header flags false.
		/// </summary>
		public cWavFile(string vsPth, int viSamplesPerSec = 44100, short vhBitsPerSample = 16, bool vbStereo = false, bool vbKillFileIfExists = false) : base()
		{
			this.mbHeaderLoaded = false;
			this.mbHasSupportedFormat = false;
			try {
				this.msPth = vsPth;
				if (gIO.FileExists(this.msPth)) {
					// An existing file is left alone and construction stops with the flags false,
					// unless deletion was requested and SecureKill returned a non-negative result.
					if (!(vbKillFileIfExists && gIO.SecureKill(this.msPth) >= 0)) {
						return;
					}
				}
				this.mBrd = gM.Data.CreateBinaryReader(vsPth, mencENCODING, true, true);
				this.mBwr = this.mBrd.AddWriter(mencENCODING);
				// Initialize with zero frames computes all offsets, then SaveHeader writes them;
				// miFilLen for the empty file is 44 - 8 = 36.
				this.Initialize(viSamplesPerSec, vhBitsPerSample, vbStereo, 0);
				this.SaveHeader();
				this.mbHeaderLoaded = true;
				this.mbHasSupportedFormat = true;
				this.mbSamplesLoaded = false;
				this.mbHeaderChanged = false;
			} catch (System.Exception e) {
				gM.ErrorMsgDev(e, "", "");
				this.mbHeaderLoaded = false;
				this.mbHasSupportedFormat = false;
			}
		}
		
		/// <summary>
		/// Builds an in-memory file of viNSample silent frames with no path, reader or writer.
		/// mbSamplesLoaded is true because Initialize already allocated the zero-filled arrays, so
		/// edits and Save work on it, but nothing that seeks on disk does.
		/// </summary>
		public cWavFile(int viNSample, int viSamplesPerSec = 44100, short vhBitsPerSample = 16, bool vbStereo = false) : base()
		{
			this.mbHeaderLoaded = false;
			this.mbHasSupportedFormat = false;
			try {
				this.msPth = "";
				this.Initialize(viSamplesPerSec, vhBitsPerSample, vbStereo, viNSample);
				this.mbHeaderLoaded = true;
				this.mbHasSupportedFormat = true;
				this.mbSamplesLoaded = true;
				this.mbHeaderChanged = false;
			} catch (System.Exception e) {
				gM.ErrorMsgDev(e, "", "");
				this.mbHeaderLoaded = false;
				this.mbHasSupportedFormat = false;
			}
		}
		
		/// <summary>
		/// Closes the writer first and then the reader it was added to. Exceptions are swallowed,
		/// so Close also runs on a file whose open failed, as ReadHeader's finally block requires.
		/// </summary>
		public void Close()
		{
			try {
				cData.SecureClose(this.mBwr);
				cData.SecureClose(this.mBrd);
			} catch {
			}
		}
		
		/// <summary>
		/// Releases the file handles, the text renderer and the sample arrays, and optionally
		/// deletes the file at msPth. The pitch is disposed only when vbDisposePitch is true;
		/// SmoothenedPitch passes false so the cWavPitch it returns survives. mPitch itself is not
		/// set to null.
		/// </summary>
		public void Dispose(bool vbDisposePitch = true, bool vbDeleteFile = false)
		{
			this.Close();
			if (vbDeleteFile && gV.StrHasContent(this.msPth))
			{
				gIO.SecureKill(this.msPth);
			}
			this.mBrd = null;
			this.mBwr = null;
			if (this.mTextRendererML != null)
			{
				this.mTextRendererML.Dispose();
				this.mTextRendererML = null;
			}
			this.mhSampleL = null;
			this.mhSampleR = null;
			if (vbDisposePitch && this.mPitch != null) {
				this.mPitch.Dispose();
			}
		}
		
		/// <summary>
		/// Parses the RIFF header. It checks the RIFF and WAVE IDs, then walks the chunks, handing
		/// fmt, fact and data to their readers and skipping all other chunks. The finally block
		/// runs on every exit, including the early returns, and derives mbHasSupportedFormat and
		/// msErrorMsg from the flags left behind. It also closes an unsupported or failed file, so
		/// later reads must check HasSupportedFormat first.
		/// </summary>
		private void ReadHeader(string vsPth, bool vbReadWrite, cUI vUI)
		{
			byte[] chunkName = null;
			int chunkLen;
			long chunkStart;
			bool bFmtFound;
			bool bDataFound;
			bool bFactFound;
			bool vbFormatError;
			msPth = vsPth;
			msErrorMsg = "";
			vbFormatError = false;
			try {
				if (vbReadWrite) {
					// Read-write mode adds a writer to the same stream; SaveHeader, SaveSamples
					// and the Append methods need it.
					mBrd = gM.Data.CreateBinaryReader(msPth, mencENCODING, false, true);
					mBwr = mBrd.AddWriter(mencENCODING);
				}
				else {
					mBrd = gM.Data.CreateBinaryReader(msPth, mencENCODING, false, false);
				}
				
				// RIFF
				chunkName = mBrd.ReadBytes(4);
				
				// A missing RIFF or WAVE ID returns at once with vbFormatError set. mbHeaderLoaded
				// is still false at that point, so the finally block reports an unknown format and
				// closes the file.
				if (!gV.BytArraysAreEqual(chunkName, myRIFF)) {
					vbFormatError = true;
					return;
				}
				
				// FILE LENGTH - 8
				miFilLen = mBrd.ReadInt32();
				
				// WAVE
				chunkName = mBrd.ReadBytes(4);
				
				if (!gV.BytArraysAreEqual(chunkName, myWAVE)) {
					vbFormatError = true;
					return;
				}
				
				// Marks the fact chunk as absent until one is read.
				miFactLen = -1;
				mlFactStart = -1;
				miFactNSample = -1;
				
				bFmtFound = false;
				bFactFound = false;
				bDataFound = false;
				
				// Each chunk is a 4-byte ID, a 32-bit length and a body, and chunkStart is the
				// body offset. Every branch ends by seeking to chunkStart + chunkLen, so a chunk
				// reader may read less than its body without losing its place in the walk.
				while (!mBrd.EndOfStream) {
					
					// CHUNKNAME, TYPE, IDENTIFIER
					chunkName = mBrd.ReadBytes(4);
					chunkLen = mBrd.ReadInt32();
					chunkStart = mBrd.BaseStreamPosition;

					if (gV.BytArraysAreEqual(chunkName, myFMT_)) {
						bFmtFound = true;
						if (! ReadHeaderFormat(chunkStart, chunkLen)) {
							vbFormatError = true;
							break;
						}
					}
					else if (gV.BytArraysAreEqual(chunkName, myFACT)) {
						bFactFound = true;
						if (! ReadHeaderFact(chunkStart, chunkLen)) {
							vbFormatError = true;
							break;
						}
					}
					else if (gV.BytArraysAreEqual(chunkName, myDATA)) {
						bDataFound = true;
						if (! ReadHeaderData(chunkStart, chunkLen)) {
							vbFormatError = true;
							break;
						}
					}
					else {
						// An unknown chunk with zero or negative length, or one that would run
						// past the stream end, stops the walk. Chunks found before it still count.
						if (!(((chunkLen > 0) && ((chunkStart + chunkLen) <= mBrd.BaseStreamLength)))) {
							break;
							// EXIT WHILE
						}
					}
					
					// RIFF bodies are word aligned: an odd length is followed by one pad byte.
					// E.g. a 7-byte body at offset 100 means the next chunk header starts at 108.
					if (chunkLen % 2 == 1) {
						chunkLen++;
					}
					mBrd.BaseStreamPosition = chunkStart + chunkLen;
				}
				
				gM.AssertTrue(mhFormat == 1 || bFactFound);
				
				// Both fmt and data are required, and fmt must come before data: ReadHeaderData
				// fails while the frame size from fmt is still 0.
				if (!bFmtFound || !bDataFound) {
					vbFormatError = true;
				}
				else {
					mbHeaderLoaded = true;
					mbHeaderChanged = false;
				}
				
				return;
			} catch {
				msErrorMsg = vUI.Res(5824, "Fehler{{error}} beim Dateizugriff! Die Datei konnte nicht geöffnet werden.");
				mbHeaderLoaded = false;
				return;
			} finally {
				// Runs after every path through the try, including the catch. E.g. a readable
				// 16-bit mono 22050 Hz PCM file ends with both flags true and msErrorMsg empty.
				mbHasSupportedFormat = (mbHeaderLoaded && IsFormatSupported(mhFormat, mhChannels, mhBytesPerSample, mhBitsPerSample, miSamplesPerSec));
				
				if (vbFormatError) {
					msErrorMsg = vUI.Res(5818, "Unbekanntes Dateiformat! Die Datei konnte nicht geöffnet werden.");
					
				}
				else if (mbHeaderLoaded && !mbHasSupportedFormat) {
					msErrorMsg = vUI.Res(5821, "Dieses WAV-Format wird gegenwärtig noch nicht unterstützt. Bitte verwenden Sie das PCM-Format, 8.000 - 48.000 Hz, 8 Bit oder 16 Bit, Mono oder Stereo!");
				}
				// An unsupported or failed file releases its handles here; the header fields stay
				// on the object for display.
				if (! mbHasSupportedFormat) {
					Close();
				}
			}
		}
		
		/// <summary>
		/// Reads the first 16 bytes of the fmt body in WAV field order; the caller's seek skips any
		/// extension bytes. Returns false for tags other than 1 and 2, and ReadHeader treats that
		/// as an unknown format.
		/// </summary>
		private bool ReadHeaderFormat(long vlChunkStart, int viChunkLen)
		{
			miFmtLen = viChunkLen;
			mlFmtStart = vlChunkStart;
			mhFormat = mBrd.ReadInt16();
			mhChannels = mBrd.ReadInt16();
			mbStereo = (mhChannels == 2);
			miSamplesPerSec = mBrd.ReadInt32();
			miAvgBytesPerSec = mBrd.ReadInt32();
			mhBytesPerSample = mBrd.ReadInt16();
			mhBitsPerSample = mBrd.ReadInt16();
			return ((mhFormat == 1 || mhFormat == 2));
		}
		
		/// <summary>
		/// Supported means format tag 1, one or two channels, 8 or 16 bits, a frame size of 1, 2 or
		/// 4 bytes, and one of the listed rates from 8000 to 48000 Hz. An unlisted rate also calls
		/// gM.UnexpectedCase before returning false.
		/// </summary>
		private static bool IsFormatSupported(short vhFormat, short vhChannels, short vhBytesPerSample, short vhBitsPerSample, int viSamplesPerSec)
		{
			if (vhFormat != 1) {
				return false;
			}
			if (!(((vhChannels == 1 || vhChannels == 2)))) {
				return false;
			}
			
			switch (vhBytesPerSample) {
				case 1:
				case 2:
				case 4:
					
					switch (vhBitsPerSample) {
						case 8:
						case 16:
							
							// Both rate groups break out to the shared return true; the empty case
							// labels fall through to the next label.
							switch (viSamplesPerSec) {
								case 8000:
								case 11025:
								case 12000:
								case 16000:
									
									break;
								case 22050:
								case 24000:
									
								case 32000:
								case 44100:
								case 48000:
									
									break;
								default:
									gM.UnexpectedCase("");
									return false;
							}
							
							return true;
						default:
							return false;
					}
					
				default:
					return false;
			}
		}
		
		/// <summary>
		/// The fact body must be exactly 4 bytes, holding the sample count; any other length counts
		/// as a format error.
		/// </summary>
		private bool ReadHeaderFact(long vlChunkStart, int viChunkLen)
		{
			miFactLen = viChunkLen;
			mlFactStart = vlChunkStart;
			//only for compressed formats, e.g. ADPCM
			if (miFactLen != 4) {
				return false;
			}
			miFactNSample = mBrd.ReadInt32();
			return true;
		}
		
		/// <summary>
		/// Records the data chunk. It fails on a negative length, or when no fmt chunk has set the
		/// frame size yet. A length larger than the bytes left in the stream is cut down, e.g. a
		/// chunk claiming 100000 bytes with only 60000 after its start gives miDataLen 60000.
		/// </summary>
		private bool ReadHeaderData(long vlChunkStart, int viChunkLen)
		{
			if (viChunkLen < 0 || mhBytesPerSample <= 0) {
				return false;
			}
			long lAvailable = Math.Max(0L, mBrd.BaseStreamLength - vlChunkStart);
			miDataLen = (int) Math.Min((long) viChunkLen, lAvailable);
			mlDataStart = vlChunkStart;
			mlDataEnd = mlDataStart + miDataLen;
			// E.g. 60000 bytes at 4 bytes per frame give 15000 frames and miSampleMax 14999.
			miNSample = gV.DivFloor(miDataLen, (int) mhBytesPerSample);
			miSampleMax = miNSample - 1;
			return true;
		}
		
		/// <summary>
		/// Length in seconds. PCM uses the frame count and other formats the fact chunk count, e.g.
		/// 88200 frames at 44100 Hz give 2.0. A rate of zero or less yields 0 instead of dividing.
		/// </summary>
		public double Duration
		{
			get
			{
				int isn;
				isn = (mhFormat == 1) ? miNSample : miFactNSample;
				if (miSamplesPerSec > 0) {
					return (double) isn / (double) miSamplesPerSec;
				}
				else {
					return 0;
				}
			}
		}
		
		/// <summary>
		/// Sets every header field for a standard PCM file with fmt followed directly by data:
		/// mlFmtStart 20, miFmtLen 16, mlDataStart 44. Example for 16-bit stereo at 44100 Hz with
		/// 1000 frames: 4 bytes per frame, 176400 bytes per second, miDataLen 4000, mlDataEnd 4044,
		/// miFilLen 44 + 4000 - 8 = 4036.
		/// </summary>
		private void Initialize(int viSamplesPerSec, short vhBitsPerSample, bool vbStereo, int viNSample)
		{
			mhFormat = 1;
			miSamplesPerSec = viSamplesPerSec;
			mhBitsPerSample = vhBitsPerSample;
			mbStereo = vbStereo;
			mhChannels = (short) ((vbStereo) ? 2 : 1);
			mhBytesPerSample = (short) gV.DivRound(mhBitsPerSample * mhChannels, 8);
			miAvgBytesPerSec = miSamplesPerSec * mhBytesPerSample;
			
			miNSample = viNSample;
			miSampleMax = miNSample - 1;
			mhSampleL = null;
			mhSampleR = null;
			// The arrays are created only for a positive frame count; with zero frames they stay
			// null.
			if (miNSample > 0) {
				mhSampleL = new short[miSampleMax + 1];
				
				if (mbStereo) {
					mhSampleR = new short[miSampleMax + 1];
					
				}
			}
			
			// No fact chunk is written for PCM, so the length is -1; RemainingMemory_sec leaves
			// the fact chunk out of its sum for negative lengths.
			miFactLen = -1;
			mlFactStart = 0;
			miFactNSample = 0;
			
			mlFmtStart = myRIFF.Length + 4 + myWAVE.Length + myFMT_.Length + 4;
			miFmtLen = 16;
			mlDataStart = mlFmtStart + miFmtLen + myDATA.Length + 4;
			
			miDataLen = miNSample * mhBytesPerSample;
			bool odd = (miDataLen % 2 == 1);
			mlDataEnd = mlDataStart + miDataLen;
			
			// The RIFF size excludes the first 8 bytes and includes a pad byte when the data
			// length is odd, e.g. 101 frames of 8-bit mono give 44 + 101 + 1 - 8 = 138.
			miFilLen = (int) mlDataStart + miDataLen + ((odd) ? 1 : 0) - (myRIFF.Length + 4);
		}
		
		/// <summary>
		/// Maps a fraction 0..1 of the file to a frame index before reading. Convert.ToInt32 rounds
		/// halves to even, so 0.5 with miSampleMax 999 gives frame 500.
		/// </summary>
		internal short GetSample_UNUSED(double vdPosition)
		{
			return GetSample(System.Convert.ToInt32(vdPosition * miSampleMax));
		}
		/// <summary>
		/// Returns one frame on the 16-bit scale, taking the louder channel of a stereo frame. The
		/// index first goes through gV.MinMaxInt with 0 and miSampleMax. Loaded arrays are used
		/// when present; otherwise the reader seeks to the frame and reads it, which moves the
		/// shared stream position. An unsupported file returns 0.
		/// </summary>
		internal short GetSample(int viISample)
		{
			short hSample;
			viISample = gV.MinMaxInt(viISample, 0, miSampleMax);
			if (mbSamplesLoaded) {
				if (mbStereo) {
					hSample = DominantSample(mhSampleL[viISample], mhSampleR[viISample]);
				}
				else {
					hSample = mhSampleL[viISample];
				}
			}
			else if (!mbHasSupportedFormat) {
				hSample = 0;
			}
			else {
				// E.g. frame 1000 of a 16-bit stereo file with a 44-byte header lies at byte 44 +
				// 1000 * 4 = 4044.
				mBrd.BaseStreamPosition = mlDataStart + (long) viISample * mhBytesPerSample;
				if (mbStereo) {
					switch (mhBitsPerSample) {
						case 8:
							hSample = DominantSample(SampleOfByte(mBrd.ReadByte()), SampleOfByte(mBrd.ReadByte()));
							
							break;
						case 16:
							hSample = DominantSample(mBrd.ReadInt16(), mBrd.ReadInt16());
							
							break;
						default:
							hSample = 0;
							
							break;
					}
					
				}
				else {
					switch (mhBitsPerSample) {
						case 8:
							hSample = SampleOfByte(mBrd.ReadByte());
							
							break;
						case 16:
							hSample = mBrd.ReadInt16();
							
							break;
						default:
							hSample = 0;
							
							break;
					}
				}
			}
			return hSample;
		}
		
		/// <summary>
		/// Converts an unsigned 8-bit sample, where 128 is silence, to the 16-bit scale: 0 gives
		/// -32768, 128 gives 0 and 255 gives 32512.
		/// </summary>
		internal static short SampleOfByte(byte vySample)
		{
			return (short) (256 * (vySample - 128));
		}
		
		/// <summary>
		/// Inverse of SampleOfByte: shifts the value to 0..65535 and divides by 256, so 0 gives 128
		/// and -32768 gives 0. A value made by SampleOfByte maps back exactly, e.g. 18432 from byte
		/// 200 gives 51200 / 256 = 200.
		/// </summary>
		internal static byte ByteOfSample(short vhSample)
		{
			byte yResult;
			yResult = (byte) gV.DivFloor(vhSample + 32768, 256);
			return yResult;
		}
		
		/// <summary>
		/// Picks the channel with the larger magnitude and keeps its sign; ties go to the left
		/// channel, e.g. (-300, 200) gives -300. The int casts keep Math.Abs from overflowing on
		/// -32768.
		/// </summary>
		internal static short DominantSample(short vhSampleL, short vhSampleR)
		{
			if (Math.Abs((int) vhSampleL) >= Math.Abs((int) vhSampleR)) {
				return vhSampleL;
			}
			else {
				return vhSampleR;
			}
		}
		
		/// <summary>
		/// Adds the two channels as ints, so the sum cannot overflow a short, then halves it
		/// through gV.HalfFloor.
		/// </summary>
		internal static short AverageSample(short vhSampleL, short vhSampleR)
		{
			return (short) gV.HalfFloor(vhSampleL + vhSampleR);
		}
		
		/// <summary>
		/// Writes the whole file to a new path: a fresh 44-byte PCM header, the samples, and an
		/// optional info list from vWavInfo after the data. Returns 0, or -1 if the format is
		/// unsupported or the target exists and may not or could not be deleted. Samples are loaded
		/// first when needed, so the in-memory edits and changed format fields are what gets
		/// written.
		/// </summary>
		internal int Save(string vsPth, cWavInfo vWavInfo = null, bool vbKillFileIfExists = false)
		{
			int ics;
			int ic;
			int vCharSize;
			bool vbOdd_Sample;
			string vsInfoListSuffix;
			bool vbOdd_InfoListSuffix;
			cBinaryWriter bwr;
			if (!mbHasSupportedFormat) {
				return -1;
			}
			
			if (gIO.FileExists(vsPth)) {
				if (! vbKillFileIfExists) {
					return -1;
				}
				else {
					if (gIO.SecureKill(vsPth) < 0) {
						return -1;
					}
				}
			}
			
			// BEISPIEL
			//  RIFF ENTHÄLT 2 CHUNKS
			//  RIFFLAENGE = GESAMTFILELAENGE - 8
			//  RIFF
			//  RIFFLAENGE
			//  WAVE                    -----+
			//  FMT_                        |
			//  2  L FMTLAENGE              |
			//  2  L FORMAT                 |
			//  2  L CHANNELS               RIFFLAENGE
			//  2  L SAMPLERATE             |
			//  2  L AVGBYTESPERSEC         |
			//  2  L BYTESPERSAMPLE         |
			//  2  L BITSPERSAMPLE      -----+
			//  DATA
			//  2  L SAMPLELÄNGE
			// sample sample sample ...
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			// Size of the fmt body written below; it is always 16, whatever miFmtLen holds.
			vCharSize = 16;
			
			ics = miNSample * mhBytesPerSample;
			vbOdd_Sample = (ics % 2 == 1);
			
			vsInfoListSuffix = ((vWavInfo == null) ? "" : vWavInfo.ListSuffix(""));
			vbOdd_InfoListSuffix = (vsInfoListSuffix.Length % 2 == 1);
			
			// RIFF size counts everything after the first 8 bytes: WAVE (4), fmt header and body
			// (8 + 16), data header (8), the samples plus pad, and the info list plus pad. E.g.
			// 1000 frames of 16-bit mono with no info give 4 + 24 + 8 + 2000 = 2036.
			int viLenL = myWAVE.Length + myFMT_.Length + 4 + vCharSize + myDATA.Length + 4 + ics + ((vbOdd_Sample) ? 1 : 0) + vsInfoListSuffix.Length + ((vbOdd_InfoListSuffix) ? 1 : 0);
			
			bwr = gM.Data.CreateBinaryWriter(vsPth, mencENCODING, false);
			
			bwr.Write(myRIFF);
			bwr.Write(viLenL);
			
			bwr.Write(myWAVE);
			
			bwr.Write(myFMT_);
			bwr.Write(vCharSize);
			bwr.Write(mhFormat);
			bwr.Write(mhChannels);
			bwr.Write(miSamplesPerSec);
			bwr.Write(miAvgBytesPerSec);
			bwr.Write(mhBytesPerSample);
			bwr.Write(mhBitsPerSample);
			
			bwr.Write(myDATA);
			bwr.Write(ics);
			
			// Frames are interleaved left then right. 8-bit output goes through ByteOfSample, and
			// other bit depths write no samples.
			switch (mhBitsPerSample) {
				case 8:
					
					for (ic = 0; ic <= miSampleMax; ic++) {
						bwr.Write(ByteOfSample(mhSampleL[ic]));
						if (mbStereo) {
							bwr.Write(ByteOfSample(mhSampleR[ic]));
						}
					}
					
					break;
				case 16:
					
					for (ic = 0; ic <= miSampleMax; ic++) {
						bwr.Write(mhSampleL[ic]);
						if (mbStereo) {
							bwr.Write(mhSampleR[ic]);
						}
					}
					
					break;
			}
			
			// An odd data length gets one pad byte so the next chunk starts on an even offset; for
			// 8-bit data the pad is the silence byte 128.
			if (vbOdd_Sample) {
				switch (mhBitsPerSample) {
					case 8:
						//für ungerade Chunk-Längen
						// Der eigentlich Buchstabe ist eine 0 (NULL), nicht das Ziffernzeichen "0"!
						bwr.Write(ByteOfSample(0));
						break;
					case 16:
						//für ungerade Chunk-Längen
						bwr.Write((byte) (0));
						break;
				}
				
			}
			
			// The info list characters follow the padded data and are padded to even length in the
			// same way.
			bwr.Write(vsInfoListSuffix.ToCharArray());
			
			if (vbOdd_InfoListSuffix) {
				bwr.Write((byte) (0));
			}
			
			
			cData.SecureClose(bwr);
			return 0;
		}
		
		/// <summary>
		/// Copies the frames of the bits vjWavBitMin..vjWavBitMax, as returned by
		/// vWavBits.BitRange, into a new file. It applies a linear fade-in over the gate-open range
		/// and a fade-out over the gate-close range, and optionally feeds each frame to vWavPeak
		/// and copies the gate positions into vStoreToItem. Samples are always read from disk
		/// through mBrd in blocks of up to 2048 frames, even when arrays are loaded. Returns the
		/// path, or an empty string if the format is unsupported, there are no bits or the target
		/// exists.
		/// </summary>
		internal string ExtractBitToNewFile(string vsPth, cWavBits vWavBits, int vjWavBitMin, int vjWavBitMax, string vsWavTextCapt, cWavInfo vWavInfo = null, cWavPeak vWavPeak = null, cAudioListItem vStoreToItem = null)
		{
			short[] sl = new short[2048];
			short[] sr = new short[2048];
			
			int cs;
			int ics;
			int ic;
			int ihs;
			int chs;
			int vCharSize;
			bool vbOdd_Sample;
			string vsInfoListSuffix;
			bool vbOdd_InfoListSuffix;
			cBinaryWriter bwr;
			double dp1;
			cWavBit b;
			
			if (!mbHasSupportedFormat || vWavBits.Count <= 0 || gIO.FileExists(vsPth)) {
				return "";
			}
			
			b = vWavBits.BitRange(vjWavBitMin, vjWavBitMax);
			
			vCharSize = 16;
			
			// Data length comes from the inclusive frame range, e.g. frames 1000..1999 of 16-bit
			// mono give 2000 bytes.
			ics = (b.miSampleMax - b.miSampleMin + 1) * mhBytesPerSample;
			vbOdd_Sample = (ics % 2 == 1);

			vsInfoListSuffix = ((vWavInfo == null) ? "" : vWavInfo.ListSuffix(vsWavTextCapt));
			vbOdd_InfoListSuffix = (vsInfoListSuffix.Length % 2 == 1);
			
			int viLenL = myWAVE.Length + myFMT_.Length + 4 + vCharSize + myDATA.Length + 4 + ics + ((vbOdd_Sample) ? 1 : 0) + vsInfoListSuffix.Length + ((vbOdd_InfoListSuffix) ? 1 : 0);
			
			bwr = gM.Data.CreateBinaryWriter(vsPth, mencENCODING, false);
			
			bwr.Write(myRIFF);
			bwr.Write(viLenL);
			
			bwr.Write(myWAVE);
			
			bwr.Write(myFMT_);
			bwr.Write(vCharSize);
			bwr.Write(mhFormat);
			bwr.Write(mhChannels);
			bwr.Write(miSamplesPerSec);
			bwr.Write(miAvgBytesPerSec);
			bwr.Write(mhBytesPerSample);
			bwr.Write(mhBitsPerSample);
			
			bwr.Write(myDATA);
			bwr.Write(ics);
			
			cs = b.miSampleMin;
			
			// Each pass handles up to 2048 of the chs remaining frames, with ihs as the last
			// buffer index, and then advances cs past the block. The loop stops when no frames
			// remain.
			do 
			{
				chs = (b.miSampleMax + 1) - cs;
				if (chs <= 0) {
					break;
				}
				mBrd.BaseStreamPosition = mlDataStart + (long) cs * mhBytesPerSample;
				
				// neuen Buffer lesen
				
				ihs = Math.Min(chs, 2048) - 1;
				
				switch (mhBitsPerSample) {
					case 8:
						
						for (ic = 0; ic <= ihs; ic++) {
							sl[ic] = SampleOfByte(mBrd.ReadByte());
							if (mbStereo) {
								sr[ic] = SampleOfByte(mBrd.ReadByte());
							}
						}
						
						break;
					case 16:
						
						ihs = Math.Min(chs, 2048) - 1;
						
						for (ic = 0; ic <= ihs; ic++) {
							sl[ic] = mBrd.ReadInt16();
							if (mbStereo) {
								sr[ic] = mBrd.ReadInt16();
							}
						}
						
						break;
				}
				
				// Ein-/Ausblenden:
				if (b.miGateOpenEnd_smp >= cs) {
					// Fade-in: in the block starting at cs, indexes up to the gate-open end are
					// scaled by (frame - open begin) / (open end - open begin). E.g. with open
					// 1000..1400, frame 1200 is scaled by 0.5. A zero-width gate scales by 1.
					for (ic = 0; ic <= Math.Min(ihs, b.miGateOpenEnd_smp - cs); ic++) {
						dp1 = 0;
						if (b.miGateOpenEnd_smp - b.miGateOpenBegin_smp != 0)
						{
							dp1 = (double) (cs + ic - b.miGateOpenBegin_smp) / (b.miGateOpenEnd_smp - b.miGateOpenBegin_smp);
						}
						else
						{
							dp1 = 1;
						}
						
						sl[ic] = System.Convert.ToInt16(sl[ic] * dp1);
						if (mbStereo) {
							sr[ic] = System.Convert.ToInt16(sr[ic] * dp1);
						}
					}
				}
				
				// Fade-out: from the gate-close begin to the block end, the factor falls linearly
				// from 1, e.g. with close 5000..5400, frame 5100 gets 0.75.
				if ((b.miGateCloseBegin_smp <= cs + ihs)) {
					for (ic = Math.Max(0, b.miGateCloseBegin_smp - cs); ic <= ihs; ic++) {
						dp1 = 0;
						if (b.miGateCloseEnd_smp - b.miGateCloseBegin_smp != 0)
						{
							dp1 = 1 - (double) (cs + ic - b.miGateCloseBegin_smp) / (double) (b.miGateCloseEnd_smp - b.miGateCloseBegin_smp);
						}
						else
						{
							dp1 = 1;
						}
						
						sl[ic] = System.Convert.ToInt16(sl[ic] * dp1);
						if (mbStereo) {
							sr[ic] = System.Convert.ToInt16(sr[ic] * dp1);
						}
					}
				}
				
				// Maps a 16-bit-scale sample onto 0..1 around 0.5 for vWavPeak: with
				// MaxPossibleAmp 32768, -32768 gives 0 and 16384 gives 0.75.
				dp1 = 0.5 / MaxPossibleAmp;
				
				if (vWavPeak != null) {
					for (ic = 0; ic <= ihs; ic++) {
						short hs = 0;
						if (mbStereo) {
							hs = DominantSample(sl[ic], sr[ic]);
						}
						else {
							hs = sl[ic];
						}
						
						vWavPeak.AddValue(0.5 + dp1 * hs);
					}
				}
				
				switch (mhBitsPerSample) {
					case 8:
						
						for (ic = 0; ic <= ihs; ic++) {
							bwr.Write(ByteOfSample(sl[ic]));
							if (mbStereo) {
								bwr.Write(ByteOfSample(sr[ic]));
							}
						}
						
						break;
					case 16:
						
						for (ic = 0; ic <= ihs; ic++) {
							bwr.Write(sl[ic]);
							if (mbStereo) {
								bwr.Write(sr[ic]);
							}
						}
						
						break;
				}
				
				cs += ihs + 1;
			}
			while (true);
			
			if (vbOdd_Sample) {
				switch (mhBitsPerSample) {
					case 8:
						//für ungerade Chunk-Längen
						// Der eigentlich Buchstabe ist eine 0 (NULL, CHR(0)), nicht das Ziffernzeichen "0"!
						bwr.Write(ByteOfSample(0));
						break;
					case 16:
						//für ungerade Chunk-Längen
						bwr.Write((byte) (0));
						break;
				}
				
			}

			
			bwr.Write(vsInfoListSuffix.ToCharArray());
			
			if (vbOdd_InfoListSuffix) {
				//für ungerade Chunk-Längen
				// Der eigentlich Buchstabe ist eine 0 (NULL, CHR(0)), nicht das Ziffernzeichen "0"!
				bwr.Write((byte) (0));
			}
			
			cData.SecureClose(bwr);
			
			// The gate positions handed back are this file's frame indexes, copied unchanged from
			// the bit.
			if (vStoreToItem != null) {
				vStoreToItem.miGateOpenBegin_smp = b.miGateOpenBegin_smp;
				vStoreToItem.miGateOpenEnd_smp = b.miGateOpenEnd_smp;
				vStoreToItem.miGateCloseBegin_smp = b.miGateCloseBegin_smp;
				vStoreToItem.miGateCloseEnd_smp = b.miGateCloseEnd_smp;
			}
			
			return vsPth;
		}
		
		/// <summary>
		/// Writes a new file built section by section from vWavExportSects. A plain section copies
		/// frames miSampleMin1..miSampleMax1. A merging section crossfades linearly from that range
		/// into a second range starting at miSampleMin2. Either range may first have the matching
		/// frames of vWavFileSharpened subtracted. Optional fade-in and fade-out in seconds act on
		/// output positions. The header length comes from NewSampleCount, so the sections must add
		/// up to exactly that many frames. Returns the path, or an empty string when nothing can be
		/// written.
		/// </summary>
		internal string ExportToNewFile(string vsPth, cWavExportSects vWavExportSects, string vsWavTextCapt, cWavInfo vWavInfo = null, double vdFadeIn_s = 0, double vdFadeOut_s = 0, cWavFile vWavFileSharpened = null)
		{
			short[] sl = new short[2048];
			short[] sr = new short[2048];
			
			short[] sl_SubMe = new short[2048];
			short[] sr_SubMe = new short[2048];
			
			short[] sl_SubSharp = new short[2048];
			short[] sr_SubSharp = new short[2048];
			
			int cs;
			int cs2;
			int ics;
			int ic;
			bool doSwap;
			bool doSwapOut;
			cWavExportSect s;
			int cs1;
			int cc;
			int tsOpen;
			int tsClose;
			int tsOpenOut;
			int tsCloseOut;
			int ihs;
			int chs;
			int vCharSize;
			bool vbOdd_Sample;
			string vsInfoListSuffix;
			bool vbOdd_InfoListSuffix;
			cBinaryWriter bwr;
			double dp1;
			double dp2;
			
			if (!(mbHasSupportedFormat && vWavExportSects.NewSampleCount > 0 && ! gIO.FileExists(vsPth))) {
				return "";
			}
			
			vCharSize = 16;
			
			ics = vWavExportSects.NewSampleCount * mhBytesPerSample;
			vbOdd_Sample = (ics % 2 == 1);
			
			vsInfoListSuffix = ((vWavInfo == null) ? "" : vWavInfo.ListSuffix(vsWavTextCapt));
			vbOdd_InfoListSuffix = (vsInfoListSuffix.Length % 2 == 1);
			
			int viLenL = myWAVE.Length + myFMT_.Length + 4 + vCharSize + myDATA.Length + 4 + ics + ((vbOdd_Sample) ? 1 : 0) + vsInfoListSuffix.Length + ((vbOdd_InfoListSuffix) ? 1 : 0);
			
			doSwap = false;
			tsOpen = 0;
			tsClose = 0;
			if (vdFadeIn_s > 0) {
				doSwap = true;
				tsOpen = 0;
				// Fade-in covers output frames 0..tsClose. E.g. 0.1 s at 44100 Hz gives tsClose
				// 4410, so output frame 2205 is scaled by 0.5.
				tsClose = System.Convert.ToInt32(vdFadeIn_s * miSamplesPerSec);
			}
			doSwapOut = false;
			tsOpenOut = 0;
			tsCloseOut = 0;
			if (vdFadeOut_s > 0) {
				doSwapOut = true;
				tsCloseOut = vWavExportSects.NewSampleCount - 1;
				// Fade-out covers the last vdFadeOut_s seconds. E.g. with 100000 output frames and
				// 0.1 s at 44100 Hz, tsOpenOut is 99999 - 4410 = 95589, and frames from there to
				// 99999 fall linearly toward 0.
				tsOpenOut = tsCloseOut - System.Convert.ToInt32(vdFadeOut_s * miSamplesPerSec);
			}
			
			bwr = gM.Data.CreateBinaryWriter(vsPth, mencENCODING, false);
			
			bwr.Write(myRIFF);
			bwr.Write(viLenL);
			
			bwr.Write(myWAVE);
			
			bwr.Write(myFMT_);
			bwr.Write(vCharSize);
			bwr.Write(mhFormat);
			bwr.Write(mhChannels);
			bwr.Write(miSamplesPerSec);
			bwr.Write(miAvgBytesPerSec);
			bwr.Write(mhBytesPerSample);
			bwr.Write(mhBitsPerSample);
			
			bwr.Write(myDATA);
			bwr.Write(ics);
			
			cc = 0;
			// cc counts frames already written and is the output position the fades refer to. cs
			// walks the first range and cs2 the second range in step with it.
			foreach (cWavExportSect tempLoopVar_s in vWavExportSects.mExportSects)
			{
				s = tempLoopVar_s;
				cs1 = 0;
				if (s.MergesTwoSects) {
					// cs1 is the crossfade length, and the weight of the second range is (position
					// in section) / cs1. E.g. a section of 1001 frames has cs1 1000, so its frame
					// 250 is 0.75 first range plus 0.25 second range.
					cs1 = s.miSampleMax1 - s.miSampleMin1;
				}
				cs = s.miSampleMin1;
				cs2 = 0;
				if (s.MergesTwoSects) {
					cs2 = s.miSampleMin2;
				}
				// Works in blocks of at most 2048 frames until the first range is used up; the
				// second range is read with the same block length.
				while (s.miSampleMax1 + 1 - cs > 0)
				{
					chs = System.Math.Min(s.miSampleMax1 + 1 - cs, 2048);
					ihs = chs - 1;
					
					// Both read calls use sl_SubSharp/sr_SubSharp as scratch space for the
					// sharpened file, and each call uses them up before returning.
					ExportToNewFileReadChunkAndSubtract(cs, chs, sl, sr, s.mbSubtractSharpenedCurve1, vWavFileSharpened, sl_SubSharp, sr_SubSharp);
					
					if (s.MergesTwoSects) {
						ExportToNewFileReadChunkAndSubtract(cs2, chs, sl_SubMe, sr_SubMe, s.mbSubtractSharpenedCurve2, vWavFileSharpened, sl_SubSharp, sr_SubSharp);
						
						for (ic = 0; ic <= ihs; ic++) {
							dp1 = (System.Convert.ToDouble(cs + ic - s.miSampleMin1) / cs1);
							dp2 = 1 - dp1;
							sl[ic] = System.Convert.ToInt16(dp2 * sl[ic] + dp1 * sl_SubMe[ic]);
							if (mbStereo) {
								sr[ic] = System.Convert.ToInt16(dp2 * sr[ic] + dp1 * sr_SubMe[ic]);
							}
						}
					}
					
					if (doSwap) {
						if ((cc <= tsClose) && (cc + ihs >= tsOpen)) {
							for (ic = 0; ic <= ihs; ic++) {
								// The check on dp1 leaves frames outside the fade window untouched
								// when a block only partly overlaps it.
								dp1 = (System.Convert.ToDouble(cc + ic - tsOpen) / (tsClose - tsOpen));
								if ((dp1 >= 0) && (dp1 <= 1)) {
									sl[ic] = System.Convert.ToInt16(dp1 * sl[ic]);
									if (mbStereo) {
										sr[ic] = System.Convert.ToInt16(dp1 * sr[ic]);
									}
								}
							}
						}
					}
					if (doSwapOut) {
						if ((cc <= tsCloseOut) && (cc + ihs >= tsOpenOut)) {
							for (ic = 0; ic <= ihs; ic++) {
								dp1 = (System.Convert.ToDouble(cc + ic - tsOpenOut) / (tsCloseOut - tsOpenOut));
								if ((dp1 >= 0) && (dp1 <= 1)) {
									// Inverted so the factor runs from 1 at tsOpenOut to 0 at
									// tsCloseOut.
									dp1 = 1 - dp1;
									sl[ic] = System.Convert.ToInt16(dp1 * sl[ic]);
									if (mbStereo) {
										sr[ic] = System.Convert.ToInt16(dp1 * sr[ic]);
									}
								}
							}
						}
					}
					
					for (ic = 0; ic <= ihs; ic++) {
						switch (mhBitsPerSample) {
							case 8:
								
								bwr.Write(ByteOfSample(sl[ic]));
								if (mbStereo) {
									bwr.Write(ByteOfSample(sr[ic]));
								}
								
								break;
							case 16:
								
								bwr.Write(sl[ic]);
								if (mbStereo) {
									bwr.Write(sr[ic]);
								}
								
								break;
							default:
								
								break;
						}
					}
					
					cs += chs;
					cs2 += chs;
					cc += chs;
					
				}
			}
			
			if (vbOdd_Sample) {
				switch (mhBitsPerSample) {
					case 8:
						//für ungerade Chunk-Längen
						// Der eigentlich Buchstabe ist eine 0 (NULL), nicht das Ziffernzeichen "0"!
						bwr.Write(ByteOfSample(0));
						break;
					case 16:
						//für ungerade Chunk-Längen
						bwr.Write((byte) (0));
						break;
				}
				
			}

			
			bwr.Write(vsInfoListSuffix.ToCharArray());
			
			if (vbOdd_InfoListSuffix) {
				//für ungerade Chunk-Längen
				// Der eigentlich Buchstabe ist eine 0 (NULL), nicht das Ziffernzeichen "0"!
				bwr.Write((byte) (0));
			}
			
			cData.SecureClose(bwr);
			
			return vsPth;
		}
		
		/// <summary>
		/// Reads a block of viChunkSize frames at viSampleOffset into the given buffers. When
		/// asked, it subtracts the same frames of vWavFileSharpened sample by sample, passing each
		/// difference through gV.MinMaxInt with the short bounds before the cast. vWavFileSharpened
		/// must be non-null whenever the flag is set.
		/// </summary>
		private void ExportToNewFileReadChunkAndSubtract(int viSampleOffset, int viChunkSize, short[] vhSampleL, short[] vhSampleR, bool vbSubtractSharpenedCurve, cWavFile vWavFileSharpened, short[] vhSampleLSub, short[] vhSampleRSub)
		{
			ExportToNewFileReadChunk(viSampleOffset, viChunkSize, vhSampleL, vhSampleR);
			
			if (vbSubtractSharpenedCurve) {
				vWavFileSharpened.ExportToNewFileReadChunk(viSampleOffset, viChunkSize, vhSampleLSub, vhSampleRSub);
				for (int i = 0; i <= viChunkSize - 1; i++) {
					vhSampleL[i] = (short) gV.MinMaxInt((vhSampleL[i] - vhSampleLSub[i]), -32768, 32767);
					if (mbStereo) {
						vhSampleR[i] = (short) gV.MinMaxInt((vhSampleR[i] - vhSampleRSub[i]), -32768, 32767);
					}
				}
			}
		}
		
		/// <summary>
		/// Fills the buffers from the loaded arrays when present; otherwise it seeks to the frame
		/// and reads interleaved samples, converting 8-bit data to the 16-bit scale. The right
		/// buffer is written only for stereo.
		/// </summary>
		private void ExportToNewFileReadChunk(int viSampleOffset, int viChunkSize, short[] vhSampleL, short[] vhSampleR)
		{
			int i;
			if (mbSamplesLoaded) {
				for (i = 0; i <= viChunkSize - 1; i++) {
					vhSampleL[i] = mhSampleL[viSampleOffset + i];
					if (mbStereo) {
						vhSampleR[i] = mhSampleR[viSampleOffset + i];
					}
				}
			}
			else {
				mBrd.BaseStreamPosition = mlDataStart + (long) viSampleOffset * mhBytesPerSample;
				switch (mhBitsPerSample) {
					case 8:
						for (i = 0; i <= viChunkSize - 1; i++) {
							vhSampleL[i] = SampleOfByte(mBrd.ReadByte());
							if (mbStereo) {
								vhSampleR[i] = SampleOfByte(mBrd.ReadByte());
							}
						}
						break;
					case 16:
						for (i = 0; i <= viChunkSize - 1; i++) {
							vhSampleL[i] = mBrd.ReadInt16();
							if (mbStereo) {
								vhSampleR[i] = mBrd.ReadInt16();
							}
						}
						break;
					default:
						break;
				}
			}
			
		}
		
		/// <summary>
		/// Reads all frames from mlDataStart into new arrays and sets mbSamplesLoaded. It refuses
		/// after mbHeaderChanged, because the frame size and count in the fields would no longer
		/// match the bytes on disk. A bit depth other than 8 or 16 leaves the arrays zero-filled
		/// but still marks them loaded.
		/// </summary>
		internal void LoadSamples()
		{
			int i;
			if (mbHeaderChanged) {
				gM.UnexpectedCase("");
				return;
			}
			mhSampleL = new short[miSampleMax + 1];
			if (mbStereo) {
				mhSampleR = new short[miSampleMax + 1];
			}
			
			mBrd.BaseStreamPosition = mlDataStart;
			switch (mhBitsPerSample) {
				case 8:
					for (i = 0; i <= miSampleMax; i++) {
						mhSampleL[i] = SampleOfByte(mBrd.ReadByte());
						if (mbStereo) {
							mhSampleR[i] = SampleOfByte(mBrd.ReadByte());
						}
					}
					break;
				case 16:
					for (i = 0; i <= miSampleMax; i++) {
						mhSampleL[i] = mBrd.ReadInt16();
						if (mbStereo) {
							mhSampleR[i] = mBrd.ReadInt16();
						}
					}
					break;
				default:
					break;
			}
			
			mbSamplesLoaded = true;
		}
		
		/// <summary>
		/// Writes the loaded samples back over the data chunk of the open file, in place and at the
		/// current frame size. Returns -1 after a header change.
		/// </summary>
		internal int SaveSamples()
		{
			if (mbHeaderChanged) {
				gM.UnexpectedCase("");
				return -1;
			}
			mBrd.BaseStreamPosition = mlDataStart;
			return SaveSamples(mBwr);
		}
		
		/// <summary>
		/// Writes the loaded frames, interleaved and at the current bit depth, at whatever position
		/// vBwr is at; AppendFile uses this to write another file's samples after this file's data.
		/// Returns 0, or -1 if samples are not loaded or a write throws.
		/// </summary>
		internal int SaveSamples(cBinaryWriter vBwr)
		{
			int ISaveSamples;
			int i0;
			try {
				if (! mbSamplesLoaded) {
					gM.UnexpectedCase("");
					return -1;
				}
				switch (mhBitsPerSample) {
					case 8:
						for (i0 = 0; i0 <= miSampleMax; i0++) {
							vBwr.Write(ByteOfSample(mhSampleL[i0]));
							if (mbStereo) {
								vBwr.Write(ByteOfSample(mhSampleR[i0]));
							}
						}
						break;
					case 16:
						for (i0 = 0; i0 <= miSampleMax; i0++) {
							vBwr.Write(mhSampleL[i0]);
							if (mbStereo) {
								vBwr.Write(mhSampleR[i0]);
							}
						}
						break;
					default:
						break;
				}
				
				ISaveSamples = 0;
			} catch (System.Exception e) {
				gM.ErrorMsgDev(e, "", "");
				ISaveSamples = -1;
			}
			return ISaveSamples;
		}
		
		/// <summary>
		/// Full-scale magnitude of the in-memory values. It is 32768 for 8-bit files too, because
		/// SampleOfByte puts them on the 16-bit scale; other depths give -1.
		/// </summary>
		internal int MaxPossibleAmp
		{
			get
			{
				switch (mhBitsPerSample) {
					case 8:
						return 32768;
					case 16:
						return 32768;
					default:
						return -1;
				}
				
			}
		}
		
		/// <summary>
		/// Largest positive sample value, used as the output scale by ChangeVolume, Compress and
		/// AddNoise.
		/// </summary>
		internal int MaxPossibleAmpMinus1
		{
			get
			{
				switch (mhBitsPerSample) {
					case 8:
						return 32767;
					case 16:
						return 32767;
					default:
						return -1;
				}
			}
		}
		
		/// <summary>
		/// Scales every sample by vfFac, limited to 0..1 by gV.MinMaxSng; Convert.ToInt16 rounds to
		/// the nearest short. Loads samples first.
		/// </summary>
		internal void ReduceVolume(float vfFac)
		{
			vfFac = gV.MinMaxSng(vfFac, 0, 1);
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			for (int i = 0; i <= miSampleMax; i++) {
				mhSampleL[i] = System.Convert.ToInt16(mhSampleL[i] * vfFac);
				if (mbStereo) {
					mhSampleR[i] = System.Convert.ToInt16(mhSampleR[i] * vfFac);
				}
			}
		}
		
		/// <summary>
		/// Dynamic compression driven by a moving average. For frame i the window covers frames i +
		/// siStart .. i + siEnd, with the offsets taken from the interval in ms. The average
		/// absolute value of the louder channel over that window, taken from an untouched copy,
		/// sets a gain divisor for both channels of frame i.
		/// </summary>
		internal void Compress(cWavConvertOpt vOpt)
		{
			double dfRatio = vOpt.mfCompRatio;
			double dfAmpLimit = vOpt.mfCompThreshold;
			double ftim1 = vOpt.miCompIntervalMin_ms;
			double ftim2 = vOpt.miCompIntervalMax_ms;
			
			int i;
			
			double df1;
			
			short[] h0;
			short[] h1;
			
			int hps = MaxPossibleAmpMinus1;
			
			// Threshold and range on the 32767 scale, e.g. a threshold of 0.05 gives dfMaxAmp
			// 1638.35 and dfMaxRange 32767 * 0.5867, about 19224.
			double dfMaxAmp = hps * (dfAmpLimit);
			double dfMaxRange = hps * (0.6367D - dfAmpLimit);
			double dfSum = 0;
			// Window offsets in frames, e.g. -15..15 ms at 48000 Hz gives -720..720 and dsi 1441.
			// Window parts outside the file add nothing while dsi stays the same, so averages near
			// the ends come out smaller.
			int siStart = System.Convert.ToInt32(ftim1 / 1000.0 * miSamplesPerSec);
			int siEnd = System.Convert.ToInt32(ftim2 / 1000.0 * miSamplesPerSec);
			double dsi = siEnd - siStart + 1;
			
			// Nothing is done if the threshold is at or above the range limit or the window is
			// empty.
			if ((dfMaxRange <= 0 || dsi <= 0)) {
				return;
			}
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			// h0/h1 keep the original samples, so the running sum is not affected by the gain
			// already applied to earlier frames.
			h0 = new short[miSampleMax + 1];
			h1 = null;
			
			if (mbStereo) {
				h1 = new short[miSampleMax + 1];
			}
			for (i = 0; i <= miSampleMax; i++) {
				h0[i] = mhSampleL[i];
				if (mbStereo) {
					h1[i] = mhSampleR[i];
				}
			}
			
			// Primes the sum with the window of frame 0.
			if (siStart <= miSampleMax && siEnd >= 0) {
				for (i = Math.Max(siStart, 0); i <= Math.Min(siEnd, miSampleMax); i++) {
					short hs = 0;
					if (mbStereo) {
						hs = DominantSample(h0[i], h1[i]);
					}
					else {
						hs = h0[i];
					}
					dfSum = dfSum + Math.Abs((double) hs);
				}
			}
			
			for (i = 0; i <= miSampleMax; i++) {
				// Example with the values above and ratio 4: an average of 11250 exceeds dfMaxAmp
				// by about 9612, which is half of dfMaxRange. The divisor is then 1 + 0.5 * 3 =
				// 2.5, and a sample of 10000 becomes 4000.
				df1 = dfSum / dsi - dfMaxAmp;
				
				if (df1 > 0) {
					df1 = 1 + (df1 / dfMaxRange) * (dfRatio - 1);
					
					mhSampleL[i] = System.Convert.ToInt16(h0[i] / df1);
					if (mbStereo) {
						mhSampleR[i] = System.Convert.ToInt16(h1[i] / df1);
					}
				}
				else {
					mhSampleL[i] = h0[i];
					if (mbStereo) {
						mhSampleR[i] = h1[i];
					}
				}
				
				// Slides the window by one frame: the frame leaving at the old start is dropped,
				// both ends shift, and the frame entering at the new end is added. Only positions
				// inside the file change the sum.
				if (siStart >= 0 && siStart <= miSampleMax) {
					short hs = 0;
					if (mbStereo) {
						hs = DominantSample(h0[siStart], h1[siStart]);
					}
					else {
						hs = h0[siStart];
					}
					dfSum = dfSum - Math.Abs((double) hs);
				}
				siStart = siStart + 1;
				siEnd = siEnd + 1;
				
				if (siEnd >= 0 && siEnd <= miSampleMax) {
					short hs = 0;
					if (mbStereo) {
						hs = DominantSample(h0[siEnd], h1[siEnd]);
					}
					else {
						hs = h0[siEnd];
					}
					dfSum = dfSum + Math.Abs((double) hs);
				}
			}
		}
		
		/// <summary>
		/// Root mean square of the louder channel per frame, divided by 32768, e.g. a constant mono
		/// value of 16384 gives 0.5. Loads samples first.
		/// </summary>
		internal double RMS
		{
			get
			{
				double dpNorm;
				int isn;
				double ha;
				int j;
				double df1;
				if (!mbSamplesLoaded) {
					LoadSamples();
				}
				df1 = 0;
				dpNorm = MaxPossibleAmp;
				for (j = 0; j <= miSampleMax; j++) {
					isn = 0;
					if (mbStereo) {
						isn = DominantSample(mhSampleL[j], mhSampleR[j]);
					}
					else {
						isn = mhSampleL[j];
					}
					ha = Math.Abs(isn) / dpNorm;
					ha = ha * ha;
					df1 = df1 + ha;
				}
				return (double) Math.Sqrt(df1 / miNSample);
			}
		}
		
		/// <summary>
		/// Result of RMS2_DEV: the gated RMS and the share of frames counted, from 0 to 1.
		/// </summary>
		internal class cRMS2Result
		{
			internal double mdRMS;
			internal double mdSamplesCounted_1;// rel. to 1
			
			internal cRMS2Result(double vdRMS, double vdSamplesCounted_1)
			{
				mdRMS = vdRMS;
				mdSamplesCounted_1 = vdSamplesCounted_1;
			}
		}
		
		/// <summary>
		/// RMS over the loud parts only. A frame opens the gate when its normalized magnitude
		/// exceeds half the overall RMS, and frames keep counting until more than k frames (10 ms,
		/// 441 at 44100 Hz) pass without such a peak. Returns the overall RMS unchanged if no frame
		/// is counted.
		/// </summary>
		internal cRMS2Result RMS2_DEV()
		{
			double dpRMS = RMS;
			double dpSamplesCounted_1 = 0;
			
			double RMS_2_fac = dpRMS * 0.5;
			int k = System.Convert.ToInt32(miSamplesPerSec * 0.01);
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			int siSamplesCounted = 0;
			double dpSum = 0;
			double dpNorm = MaxPossibleAmp;
			
			bool bOpen = false;
			int siLatestOpenSample = 0;
			for (int j = 0; j <= miSampleMax; j++) {
				short hs = 0;
				if (mbStereo) {
					hs = DominantSample(mhSampleL[j], mhSampleR[j]);
				}
				else {
					hs = mhSampleL[j];
				}
				double value = Math.Abs((double) hs) / dpNorm;
				// Genau hinschauen: wenn mal die Schwelle unterschritten wird, besonders im Flex-Bereich, geht die Aufnahmezeit nach unten, kommt dann die andere Silbe... daher die if-Zeile mit RMS 2 fac...
				if (value > RMS_2_fac)
				{
					bOpen = true;
					siLatestOpenSample = j;
				}
				else
				{
					if (! bOpen)
					{
						continue;
					}
					else if (j - siLatestOpenSample > k)
					{
						bOpen = false;
						continue;
					}
				}
				
				// The frames counted here are the loud frames themselves plus the quieter frames
				// within k of the last loud one.
				dpSum = dpSum + value * value;
				siSamplesCounted++;
			}
			if (miNSample > 0) {
				dpSamplesCounted_1 = siSamplesCounted / (double) miNSample;
			}
			if (siSamplesCounted > 0) {
				dpRMS = Math.Sqrt(dpSum / siSamplesCounted);
			}
			return new cRMS2Result(dpRMS, dpSamplesCounted_1);
		}
		
		private static void NormalizeTest_UNUSED()
		{
		}
		
		/// <summary>
		/// Scales the file so that its RMS becomes mfNormNewRMS. If any frame would then exceed
		/// mfNormLimitTolerance of full scale, the soft limiter in ChangeVolume is switched on,
		/// with mfNormLimitMin as its knee. Returns 0 for silence or when no change is needed,
		/// otherwise the share of frames ChangeVolume limited.
		/// </summary>
		internal double Normalize(cWavConvertOpt vOpt)
		{
			bool bLimiterUsed;
			
			if (! mbSamplesLoaded) {
				LoadSamples();
			}
			
			double dp_RMS_new = vOpt.mfNormNewRMS;
			double dpLimiterFac = vOpt.mfNormLimitTolerance;
			double dpLimiterMin = vOpt.mfNormLimitMin;
			
			double dpRMS = RMS;
			
			if (dpRMS == 0) {
				return 0;
			}
			
			// Example: RMS 0.1 and target 0.25 give factor 2.5. A frame at half scale would then
			// reach 1.25, which with tolerance 1 switches the limiter on.
			double dpNormalizeFac = dp_RMS_new / dpRMS;
			double dpMax = MaxPossibleAmp;
			
			bLimiterUsed = false;
			
			for (int j = 0; j <= miSampleMax; j++) {
				short hs = 0;
				if (mbStereo) {
					hs = DominantSample(mhSampleL[j], mhSampleR[j]);
				}
				else {
					hs = mhSampleL[j];
				}
				if ((Math.Abs((double) hs) / dpMax) * dpNormalizeFac > dpLimiterFac) {
					bLimiterUsed = true;
					break; // EXIT FOR
				}
			}
			
			if (dpNormalizeFac == 1 && !bLimiterUsed) {
				return 0;
			}
			return ChangeVolume(dpNormalizeFac, bLimiterUsed, dpLimiterMin);
		}
		
		/// <summary>
		/// Multiplies every sample by vdNormalizeFac on the 0..1 scale. With the limiter on,
		/// magnitudes above vdLimiterMin are bent along an arctangent curve that approaches 1
		/// without reaching it, and the sign is restored afterwards. Output is scaled by 32767
		/// rather than 32768. Returns the share of frames in which either channel was limited.
		/// </summary>
		internal double ChangeVolume(double vdNormalizeFac, bool vbUseLimiter = true, double vdLimiterMin = 0.5)
		{
			int siLimitedSamples;
			double dpPMAm1;
			double dpLimRange;
			double dpAmp;
			bool bLimiterUsed;
			bool bNeg;
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			siLimitedSamples = 0;
			
			double dpMax = MaxPossibleAmp;
			dpPMAm1 = MaxPossibleAmpMinus1;
			dpLimRange = 1 - vdLimiterMin;
			
			for (int j = 0; j <= miSampleMax; j++) {
				bNeg = (mhSampleL[j] < 0);
				dpAmp = Math.Abs((double) mhSampleL[j]) / dpMax;
				dpAmp = dpAmp * vdNormalizeFac;
				bLimiterUsed = false;
				if (vbUseLimiter && dpAmp > vdLimiterMin)
				{
					
					bLimiterUsed = true;
					if (dpLimRange > 0)
					{
						// Example with knee 0.8 and an input of 1.0: (1.0 - 0.8) / 0.2 * π/2 =
						// 1.571, whose arctangent 1.004 divided by π/2 is 0.639. Times 0.2 that is
						// 0.128, so the result is 0.928 and the sample becomes about 30400.
						dpAmp = vdLimiterMin + Math.Atan((dpAmp - vdLimiterMin) / dpLimRange * 0.5 * Math.PI) / (0.5 * Math.PI) * dpLimRange;
					}
					else
					{
						// A knee of 1 or more leaves no range, so every magnitude above the knee
						// is set to the knee.
						dpAmp = vdLimiterMin;
					}
					
				}
				//if
				if (bNeg)
				{
					dpAmp = -dpAmp;
				}
				mhSampleL[j] = (short) Math.Round(dpAmp * dpPMAm1);
				if (mbStereo) {
					bNeg = (mhSampleR[j] < 0);
					dpAmp = Math.Abs((double) mhSampleR[j]) / dpMax;
					dpAmp = dpAmp * vdNormalizeFac;
					if (vbUseLimiter && dpAmp > vdLimiterMin)
					{
						bLimiterUsed = true;
						if (dpLimRange > 0)
						{
							dpAmp = vdLimiterMin + Math.Atan((dpAmp - vdLimiterMin) / dpLimRange * 0.5 * Math.PI) / (0.5 * Math.PI) * dpLimRange;
						}
						else
						{
							dpAmp = vdLimiterMin;
						}
					}
					if (bNeg)
					{
						dpAmp = -dpAmp;
					}
					mhSampleR[j] = (short) Math.Round(dpAmp * dpPMAm1);
				}
				if (bLimiterUsed) {
					siLimitedSamples = siLimitedSamples + 1;
				}
			}
			
			if (miNSample > 0) {
				return (double) siLimitedSamples / (double) miNSample;
			}
			else {
				return 0;
			}
		}
		
		/// <summary>
		/// Moving-average low-pass whose window spans ±500 / frequency ms, one period of
		/// vdSmoothFreq. E.g. 1000 Hz gives ±0.5 ms, which at 44100 Hz is frames -22..22.
		/// </summary>
		internal void Smoothen(double vdSmoothFreq, bool vbSharpen = false)
		{
			Smoothen(-500.0 / vdSmoothFreq, 500.0 / vdSmoothFreq, false);
		}
		/// <summary>
		/// Uses the same window as Smoothen, but subtracts the moving average from each sample,
		/// leaving what changes faster than the window.
		/// </summary>
		internal void Sharpen(double vdSharpenFreq)
		{
			Smoothen(-500.0 / vdSharpenFreq, 500.0 / vdSharpenFreq, true);
		}
		
		/// <summary>
		/// Moving average over frames i + siIntervalStart .. i + siIntervalEnd, kept as a running
		/// sum over an untouched copy. Smoothing replaces each sample by the average; sharpening
		/// subtracts the average from it. As in Compress, window parts outside the file add nothing
		/// while the divisor stays the full window size, so the ends are pulled toward zero.
		/// </summary>
		internal void Smoothen(double vdIntervalMin_ms, double vdIntervalMax_ms, bool vbSharpen = false)
		{
			short[] h0;
			short[] h1;
			int siIntervalStart;
			int siIntervalEnd;
			double dfIntervalSamples;
			long dfSum_L;
			long dfSum_R;
			int i;
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			h0 = new short[miSampleMax + 1];
			h1 = null;
			
			if (mbStereo) {
				h1 = new short[miSampleMax + 1];
			}
			for (i = 0; i <= miSampleMax; i++) {
				h0[i] = mhSampleL[i];
				if (mbStereo) {
					h1[i] = mhSampleR[i];
				}
			}
			
			siIntervalStart = System.Convert.ToInt32(vdIntervalMin_ms / 1000.0 * miSamplesPerSec);
			siIntervalEnd = System.Convert.ToInt32(vdIntervalMax_ms / 1000.0 * miSamplesPerSec);
			dfIntervalSamples = siIntervalEnd - siIntervalStart + 1;
			
			dfSum_L = 0;
			dfSum_R = 0;
			if (siIntervalStart <= miSampleMax && siIntervalEnd >= 0) {
				for (i = Math.Max(siIntervalStart, 0); i <= Math.Min(siIntervalEnd, miSampleMax); i++) {
					dfSum_L = dfSum_L + h0[i];
					if (mbStereo) {
						dfSum_R = dfSum_R + h1[i];
					}
				}
			}
			
			for (i = 0; i <= miSampleMax; i++) {
				if (vbSharpen) {
					// Sharpening reads the current sample before overwriting it, and the mean
					// comes from h0/h1, so earlier writes do not feed back into later frames.
					mhSampleL[i] = (short) gV.MinMaxInt((mhSampleL[i] - System.Convert.ToInt32(dfSum_L / dfIntervalSamples)), -32768, 32767);
					if (mbStereo) {
						mhSampleR[i] = (short) gV.MinMaxInt((mhSampleR[i] - System.Convert.ToInt32(dfSum_R / dfIntervalSamples)), -32768, 32767);
					}
				}
				else {
					mhSampleL[i] = System.Convert.ToInt16(dfSum_L / dfIntervalSamples);
					if (mbStereo) {
						mhSampleR[i] = System.Convert.ToInt16(dfSum_R / dfIntervalSamples);
					}
				}
				
				if (siIntervalStart >= 0 && siIntervalStart <= miSampleMax) {
					dfSum_L = dfSum_L - h0[siIntervalStart];
					if (mbStereo) {
						dfSum_R = dfSum_R - h1[siIntervalStart];
					}
				}
				siIntervalStart = siIntervalStart + 1;
				siIntervalEnd = siIntervalEnd + 1;
				
				if (siIntervalEnd >= 0 && siIntervalEnd <= miSampleMax) {
					dfSum_L = dfSum_L + h0[siIntervalEnd];
					if (mbStereo) {
						dfSum_R = dfSum_R + h1[siIntervalEnd];
					}
				}
			}
		}
		
		
		/// <summary>
		/// Drawing modes for Paint: the curve; a filled area mirrored about the zero line; the
		/// Fourier graph alone; or the Fourier graph with the curve drawn over it.
		/// </summary>
		public enum nPaintStyle
		{
			WaveCurve,
			WaveArea,
			Fouriers,
			FouriersWithWaveCurve
		}
		
		public const nPaintStyle mePAINT_STYLE_DEFAULT = nPaintStyle.WaveCurve;
		
		/// <summary>
		/// Default span in seconds for Noise and for the pitch drawing in Paint.
		/// </summary>
		internal const double mdNOISE_TIME_SPAN = 0.3d;
		
		/// <summary>
		/// Reused text renderer for the length label and the error text in Paint; Dispose releases
		/// it.
		/// </summary>
		private cTextRendererMultiLine mTextRendererML = new cTextRendererMultiLine(1f, 1f);
		
		/// <summary>
		/// Draws the visible part of the file into g. It clears to the background colour and paints
		/// the Fourier graph or a colour gradient, then the waveform, the pitch curve and a length
		/// label as requested. An empty sample range, too small a canvas or an unsupported format
		/// returns before anything is drawn. Exceptions while drawing go to gM.ErrorMsgDev.
		/// </summary>
		internal void Paint(System.Drawing.Graphics g, cColors vColors, cUI vUI, cWavPaintArgs vArgs, nPaintStyle veStyle, bool vbShowXAxis, bool vbPaintPitch = false, bool vbShowSoundLength = false, bool vbMaximize = false, bool vbPerformClear = true, int viInvertXMin_px = -1, int viInvertXMax_px = -1, Pen vpenGraph = null, Pen vpenGraphInvert = null, cSpeechMatch_HAPI vSpeechMatch = null, cWavPaintColGradient vColGradient = null, double vdEnlargeY = 1)
		{
			if (vArgs.FileSampleMax - vArgs.FileSampleMin <= 0) {
				gM.UnexpectedCase("");
				return;
			}
			else if (vArgs.CanvasTooSmall) {
				return;
			}
			else if (! mbHasSupportedFormat) {
				return;
			}
			
			Color col1 = vColors.Col(cColors.nType.WavDesk);
			if (vbPerformClear) {
				g.Clear(col1);
			}
			
			cFourierGraph fourier = null;
			if (veStyle == nPaintStyle.Fouriers || veStyle == nPaintStyle.FouriersWithWaveCurve) {
				fourier = new cFourierGraph(this, vColors, vArgs, vSpeechMatch, 0.008f, 2048, 1024, 44100, 80, 44100);
				
				fourier.PaintAll(g, this, vArgs, vSpeechMatch, vColGradient, viInvertXMin_px, viInvertXMax_px);
			}
			else if (vColGradient != null)
			{
				vColGradient.Paint(g);
			}
			
			
			// Default pens are created here when the caller passes none.
			if (vpenGraph == null) {
				vpenGraph = new Pen(vColors.Col(cColors.nType.WavCurve));
			}
			if (vpenGraphInvert == null) {
				vpenGraphInvert = new Pen(vColors.Col(cColors.nType.WavCurveInvert));
			}
			
			
			try {
				// Pixel row of the zero line, in the middle of the paint area.
				int yZero = vArgs.PaintYMin_px + gV.HalfFloor(vArgs.PaintHeight_px);
				
				if (! mbHasSupportedFormat) {
					Font secFont = gV.NewSecureFont("Arial", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
					
					mTextRendererML.FirstLineOffset = 0;
					mTextRendererML.WidthMax = vArgs.CanvasWidth_px;
					mTextRendererML.Font = secFont;
					mTextRendererML.Text = msErrorMsg;

					int x = (vArgs.PaintXMin_px + gV.HalfFloor(vArgs.CanvasWidth_px - mTextRendererML.RealXMaxExtent()));
					int y = (vArgs.PaintYMin_px + gV.HalfFloor(vArgs.CanvasHeight_px - mTextRendererML.RealYMaxExtent()));
					mTextRendererML.DrawText(g, x, y, vColors.Col(cColors.nType.WavText), cTextRendererMultiLine.nAlignX.Left, false);
					
					secFont.Dispose();
					
					return;
				}
				
				if (veStyle != nPaintStyle.Fouriers) {
					if (!mbSamplesLoaded) {
						LoadSamples();
					}
					
					// With vbMaximize the loudest sample of the file reaches the full height,
					// otherwise full scale does. The Max with 1 avoids dividing by zero for a
					// silent file.
					int hpMaxAmp = vbMaximize ? Math.Max(MaxAmp(false), 1) : MaxPossibleAmp;
					double interPolFac = ((double) 1 / hpMaxAmp);
					
					// Full scale reaches 48% of the paint height on each side of the zero line,
					// times vdEnlargeY. E.g. with height 200, a sample of 16384 at 32768 full
					// scale is drawn 48 pixels from the zero line.
					double scalingFac = vArgs.PaintHeight_px * 0.48 * vdEnlargeY;
					
					if (vbShowXAxis) {
						g.DrawLine(vpenGraph, vArgs.PaintXMin_px, yZero, vArgs.PaintXMax_px, yZero);
					}
					
					Pen pen2 = vpenGraph;
					int first_x_Prev = vArgs.PaintXMin_px - 1;
					int first_yBias_Prev = yZero;
					short vhSample = 0;
					int viPt1;
					for (int siPt1 = vArgs.PaintXMin_px; siPt1 <= vArgs.PaintXMax_px; siPt1++) {
						int yBias0 = 0;
						
						// Each pixel column shows the one frame chosen by vArgs.SampleOfPaintX;
						// columns beyond the file are drawn at zero.
						viPt1 = vArgs.SampleOfPaintX(siPt1, vSpeechMatch, miSamplesPerSec);
						
						if (viPt1 >= 0 && viPt1 <= miSampleMax) {
							vhSample = GetSample(viPt1);
							yBias0 = System.Convert.ToInt32(scalingFac * vhSample * interPolFac);
						}
						else
						{
							vhSample = 0;
							yBias0 = 0;
						}
						
						// Columns inside the inverted pixel range use the invert pen, but only
						// when both bounds are given.
						if (viInvertXMin_px >= 0 && viInvertXMax_px >= 0)
						{
							pen2 = siPt1 >= viInvertXMin_px && siPt1 <= viInvertXMax_px ? vpenGraphInvert : vpenGraph;
						}
						// WaveArea draws a vertical line mirrored about the zero row. The curve
						// style joins each column to the previous point, starting one pixel left
						// of the area on the zero line.
						if (veStyle == nPaintStyle.WaveArea)
						{
							g.DrawLine(pen2, siPt1, yZero - yBias0, siPt1, yZero + yBias0);
						}
						else
						{
							g.DrawLine(pen2, first_x_Prev, first_yBias_Prev, siPt1, yZero - yBias0);
							first_x_Prev = siPt1;
							first_yBias_Prev = yZero - yBias0;
						}
					}
				}
				
				if (vbPaintPitch && mPitch != null) {
					mPitch.Paint(g, vArgs, false, false, vSpeechMatch, 0.7, mdNOISE_TIME_SPAN);
				}
				
				// The label shows the visible time and the total length when only part of the file
				// is painted, prefixed with the vertical zoom when it is above 1. It sits two
				// scaled pixels in from the top right corner.
				if (vbShowSoundLength) {
					string sLength = null;
					if (vArgs.PaintingPart) {
						sLength = gV.Tx(vUI.Res(5825, "~1 / ~2 Sek."), new[] {gV.CultStr(vArgs.FileTime_sec, 3), gV.CultStr(miNSample / (double) miSamplesPerSec, 3)});
					}
					else {
						sLength = gV.Tx(vUI.Res(5826, "~1 Sek."), new[] {gV.CultStr(miNSample / (double) miSamplesPerSec, 3)});
					}
					
					if (vdEnlargeY > 1) {
						sLength = gV.Tx("~1x, ", new[] {gV.CultStr(vdEnlargeY, 0, true)}) + sLength;
					}
					
					
					Font secFont = gV.NewSecureFont("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, 0);

					mTextRendererML.FirstLineOffset = 0;
					mTextRendererML.WidthMax = vArgs.PaintWidth_px;
					mTextRendererML.Font = secFont;
					mTextRendererML.Text = sLength;
					
					int x = (vArgs.PaintXMin_px + (vArgs.PaintWidth_px - cOS.Pix(2) - mTextRendererML.RealWidthSingleLine()));
					int y = (vArgs.PaintYMin_px + cOS.Pix(2));
					mTextRendererML.DrawText(g, x, y, vColors.Col(cColors.nType.WavText), cTextRendererMultiLine.nAlignX.Left, false);
					
					secFont.Dispose();
				}
				
			}
			catch (Exception e) {
				gM.ErrorMsgDev(e, "", "");
			}
		}
		
		/// <summary>
		/// Estimates pitch from the spacing of successive negative peaks of the louder channel.
		/// Each half-wave above the threshold is tracked to its highest sample. When the sign flips
		/// to positive, the distance between the last two negative peaks is added to mPitch as
		/// samples per second / distance. Exceptions are swallowed, leaving mPitch as it stood.
		/// </summary>
		internal void CalcPitch(double vdAcceptThreshold = 0.025)
		{
			try {
				int siThreshold;
				int siPeakStart;
				int siPeakHeight;
				int siPeakEnd;
				bool bNeg;
				
				if (mPitch == null) {
					mPitch = new cWavPitch();
				}
				
				if (!mbSamplesLoaded) {
					LoadSamples();
				}
				
				// let's not deal with tiny bits
				siThreshold = System.Convert.ToInt32(vdAcceptThreshold * MaxPossibleAmp);
				
				mPitch.Initialize(miNSample, miSamplesPerSec, 55.0D, 880.0D);
				
				siPeakStart = -1;
				siPeakHeight = 0;
				siPeakEnd = -1;
				
				bNeg = false;
				for (int jj = 0; jj <= miSampleMax; jj++) {
					short hs = 0;
					if (mbStereo) {
						hs = DominantSample(mhSampleL[jj], mhSampleR[jj]);
					}
					else {
						hs = mhSampleL[jj];
					}
					
					int siS = Math.Abs((int) hs);
					// Samples below the threshold, 819 for the default 0.025 of 32768, are ignored
					// entirely, so quiet passages add no periods.
					if (siS >= siThreshold) {
						//Threshold: does that sample have a significant height to matter?
						if (bNeg == hs < 0) {
							// On the same side as the current half-wave, only a higher sample
							// moves the peak.
							if (siS > siPeakHeight) {
								// Stick to a peak if nothing changed
								siPeakHeight = siS;
								siPeakEnd = jj;
							}
						}
						else {
							// Does the criterion change from negative to
							// positive (above to below the x-axis) or vice versa?
							double dfMaxLosingFac = 0.5 / Math.Max((double) (jj - siPeakEnd) / miSamplesPerSec * (500.0 / 5.0), 1);
							// A sign flip counts only if the new sample reaches a fraction of the
							// last peak that shrinks with the time since that peak: half within 10
							// ms, a quarter after 20 ms. E.g. at 44100 Hz, 882 frames after the
							// peak the fraction is 0.5 / 2 = 0.25.
							if (siS > siPeakHeight * dfMaxLosingFac) {
								
								
								if (hs > 0) {
									// E.g. negative peaks at frames 1000 and 1100 at 44100 Hz add
									// 441 Hz for that span.
									mPitch.Add(siPeakStart, siPeakEnd, miSamplesPerSec / (float) (siPeakEnd - siPeakStart));
									siPeakStart = siPeakEnd;
								}
								
								siPeakHeight = siS;
								siPeakEnd = jj;
								bNeg = hs < 0;
							}
						}
					}
				}
				
				
			}
			catch {
			}
			
		}
		
		/// vdTimeSpan_sec - vdTimeSpan_sec passage as lowest amplitude counting for noise
		internal double Noise(double vdTimeSpan_sec = cWavFile.mdNOISE_TIME_SPAN)
		{
			// Cuts the file into whole blocks of vdTimeSpan_sec and takes the peak of each block.
			// It returns the smallest non-zero block peak divided by MaxPossibleAmp, passed
			// through gV.MinMaxDbl with 0 and 1. E.g. 0.3 s at 44100 Hz gives blocks of 13230
			// frames; a 1 s file gets three blocks, and its last 4410 frames are not examined.
			// Starting from 32767 means a file without any non-zero block returns nearly 1.
			int viAmp = MaxPossibleAmpMinus1;
			int viNSample = System.Convert.ToInt32(vdTimeSpan_sec * miSamplesPerSec);
			for (int viSampleMin = 0; viSampleMin + viNSample <= miSampleMax; viSampleMin += viNSample)
			{
				int hAmp = MaxAmp(viSampleMin, viSampleMin + viNSample - 1);
				if (hAmp > 0)
				{
					viAmp = Math.Min(viAmp, hAmp);
				}
			}

			return gV.MinMaxDbl((double) viAmp / MaxPossibleAmp, 0, 1);
		}
		/// <summary>
		/// Looks for a settling run within the first 2 s: the longest stretch between sign changes,
		/// with zero counting as the positive side. If that stretch lasts at least 70 ms and starts
		/// within the first 20% of its own length, the frame after it is returned; otherwise 0.
		/// Example at 44100 Hz: a stretch from frame 100 to 5000 is 4900 frames or 111 ms and
		/// starts before 980, so 5000 is returned. GetSample is used, so loaded samples are not
		/// required.
		/// </summary>
		internal int FirstSampleAfterSettlingTime
		{
			get
			{
				
				if (miSamplesPerSec <= 0 || miSampleMax <= 0) {
					return 0;
				}
				int viMaxTime = Math.Min(System.Convert.ToInt32(2.0 * miSamplesPerSec), miSampleMax);
				int viStart, viLen;
				viStart = 0;
				viLen = 0;
				int viPt1 = 0;
				
				bool bOn = GetSample(viPt1) < 0;
				for (int viPt = 0; viPt <= viMaxTime; viPt++)
				{
					short hSample = GetSample(viPt);
					
					bool bLocalMax = bOn != hSample < 0;
					if (bLocalMax)
					{
						if (viPt - viPt1 > viLen)
						{
							viStart = viPt1;
							viLen = viPt - viPt1;
						}
						viPt1 = viPt;
						bOn = hSample < 0;
					}
				}
				if (viLen / (double) miSamplesPerSec < 0.07)
				{
					// less than 70 milliseconds length of 'crunch'
					return 0;
				}
				else if (viStart > System.Convert.ToInt32(viLen * 0.2))
				{
					// crunch starts after 20% of calculated crunch period
					return 0;
				}
				else
				{
					return gV.MinMaxInt(viStart + viLen, 0, miSampleMax);
				}
			}
		}
		
		/// <summary>
		/// Peak magnitude over the whole file, or from the end of the settling run found by
		/// FirstSampleAfterSettlingTime.
		/// </summary>
		internal int MaxAmp(bool vbSkipSettlingTime)
		{
			if (vbSkipSettlingTime) {
				return MaxAmp(FirstSampleAfterSettlingTime, miSampleMax);
			}
			else {
				return MaxAmp(0, miSampleMax);
			}
		}
		
		/// <summary>
		/// Same as MaxAmp with bounds in seconds, converted to frame indexes with Convert.ToInt32.
		/// </summary>
		internal int MaxAmp_UNUSED(double vdTimeMin_sec, double vdTimeMax_sec)
		{
			
			return MaxAmp(System.Convert.ToInt32(vdTimeMin_sec * miSamplesPerSec), System.Convert.ToInt32(vdTimeMax_sec * miSamplesPerSec));
		}
		/// <summary>
		/// Largest magnitude over all channels in the frame range, loading samples first; a lowest
		/// value of -32768 yields 32768.
		/// </summary>
		internal int MaxAmp(int viSampleMin, int viSampleMax)
		{
			int int1;
			int int2;
			
			if (! mbSamplesLoaded) {
				LoadSamples();
			}
			
			viSampleMin = gV.MinMaxInt(viSampleMin, 0, miNSample);
			viSampleMax = gV.MinMaxInt(viSampleMax, 0, miNSample);
			
			int1 = 0;
			int2 = 0;
			for (int i = viSampleMin; i <= viSampleMax; i++) {
				if (mhSampleL[i] > int1) {
					int1 = mhSampleL[i];
				}
				if (mhSampleL[i] < int2) {
					int2 = mhSampleL[i];
				}
				if (mbStereo) {
					if (mhSampleR[i] > int1) {
						int1 = mhSampleR[i];
					}
					if (mhSampleR[i] < int2) {
						int2 = mhSampleR[i];
					}
				}
			}
			
			return Math.Max(Math.Abs(int2), Math.Abs(int1));
		}
		
		/// <summary>
		/// Peak magnitude of left plus right summed as ints, so the result can reach 65536;
		/// ConvertToMono scales by it. Mono files return MaxAmp(false).
		/// </summary>
		internal int MaxChannelSumAmp
		{
			get
			{
				if (!mbSamplesLoaded) {
					LoadSamples();
				}
				
				if (!mbStereo) {
					return MaxAmp(false);
				}
				
				int hpMax1 = 0;
				int hpMin1 = 0;
				for (int i = 0; i <= miSampleMax; i++) {
					int hs1 = mhSampleL[i] + mhSampleR[i];
					if (hs1 > hpMax1) {
						hpMax1 = hs1;
					}
					if (hs1 < hpMin1) {
						hpMin1 = hs1;
					}
				}
				
				return Math.Max(Math.Abs(hpMin1), Math.Abs(hpMax1));
			}
		}
		
		
		/// <summary>
		/// Copies the mono channel into a new right channel in memory and doubles frame size and
		/// byte rate. mbHeaderChanged is set because the file on disk still has the old layout.
		/// </summary>
		internal void ConvertToStereo()
		{
			if (! mbHasSupportedFormat) {
				return;
			}
			else if (mbStereo) {
				return;
			}
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			mhSampleR = new short[miSampleMax + 1];
			for (int i = 0; i <= miSampleMax; i++) {
				mhSampleR[i] = mhSampleL[i];
			}
			
			// resize the bwav file
			mhBytesPerSample = (short) (2 * mhBytesPerSample);
			miAvgBytesPerSec = 2 * miAvgBytesPerSec;
			mhChannels = 2;
			mbStereo = true;
			
			mbHeaderChanged = true;
		}
		
		/// <summary>
		/// Mixes both channels into the left one with factor dpFac, zeroes the right one, and
		/// halves frame size and byte rate. dpFac is at most 0.5, the plain average, and is smaller
		/// only when the loudest channel sum would otherwise exceed vdMaxAmp of full scale. E.g.
		/// vdMaxAmp 0.5 with a peak sum of 50000 gives 16383.5 / 50000, about 0.328. Silence uses
		/// 0.5.
		/// </summary>
		internal void ConvertToMono(double vdMaxAmp = 1)
		{
			if (! mbHasSupportedFormat) {
				return;
			}
			else if (!mbStereo) {
				return;
			}
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			int imax = MaxChannelSumAmp;
			
			double dpFac = 0;
			if (imax > 0) {
				dpFac = Math.Min(0.5, vdMaxAmp * MaxPossibleAmpMinus1 / imax);
			}
			else {
				dpFac = 0.5;
			}
			
			
			
			for (int i = 0; i <= miSampleMax; i++) {
				mhSampleL[i] = System.Convert.ToInt16(((double) mhSampleL[i] + (double) mhSampleR[i]) * dpFac);
				// mhSampleR keeps its length, but once mbStereo is false the code no longer reads
				// it.
				mhSampleR[i] = 0;
			}
			
			// resize the bwav file
			mhBytesPerSample = (short) gV.HalfRound(mhBytesPerSample);
			miAvgBytesPerSec = miAvgBytesPerSec / 2;
			mhChannels = 1;
			mbStereo = false;
			
			mbHeaderChanged = true;
		}
		
				
		/// <summary>
		/// Only the header fields change from 16 to 8 bits. The in-memory values stay on the 16-bit
		/// scale and are quantized by ByteOfSample when written. Samples are loaded first because
		/// the disk data can no longer be read with the new fields.
		/// </summary>
		internal void ConvertTo8Bit()
		{
			if (! mbHasSupportedFormat) {
				return;
			}
			
			switch (mhBitsPerSample) {
				case 8:
					
					// Nothing to do
					
					break;
				default:
					
					gM.UnexpectedCase("");
					
					break;
				case 16:
					
					if (!mbSamplesLoaded) {
						LoadSamples();
					}
					
					mhBitsPerSample = 8;
					mhBytesPerSample = (short) (gV.HalfFloor(mhBytesPerSample));
					miAvgBytesPerSec = miAvgBytesPerSec / 2;
					
					mbHeaderChanged = true;
					
					break;
			}
		}
		
		/// <summary>
		/// Only the header fields change: loaded 8-bit samples were already scaled up by
		/// SampleOfByte, so they need no conversion.
		/// </summary>
		internal void ConvertTo16Bit()
		{
			if (! mbHasSupportedFormat) {
				return;
			}
			
			switch (mhBitsPerSample) {
				case 8:
					
					if (!mbSamplesLoaded) {
						LoadSamples();
					}
					
					// resize the bwav file
					mhBitsPerSample = 16;
					mhBytesPerSample = (short) (mhBytesPerSample * 2);
					miAvgBytesPerSec = miAvgBytesPerSec * 2;
					
					mbHeaderChanged = true;
					
					break;
				case 16:
					
					// Nothing to do
					
					break;
				default:
					
					gM.UnexpectedCase("");
					
					break;
			}
		}
		
		/// <summary>
		/// Resamples by linear interpolation between neighbouring frames; new frame k sits at old
		/// position k * old rate / new rate. E.g. 44100 to 22050 gives step 2, turning 1000 frames
		/// into 1 + floor(999 / 2) = 500, each copied from old frame 2k. 22050 to 44100 gives step
		/// 0.5, 1999 frames, with every odd one halfway between two old frames. With
		/// vbChangeSamplesPerSec false the rate field stays as it was, so the file plays slower or
		/// faster.
		/// </summary>
		internal void Resample(int viNewSamplesPerSec, bool vbChangeSamplesPerSec = true)
		{
			short[] sl;
			short[] sr;
			if (! mbHasSupportedFormat) {
				return;
			}
			else if (viNewSamplesPerSec == miSamplesPerSec) {
				return;
			}
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			
			double df1 = miSamplesPerSec / ((double) viNewSamplesPerSec);
			int newsn = 1 + (int) Math.Floor(miSampleMax / df1);
			int i2 = newsn - 1;
			
			int i3;
			sl = new short[newsn + 1];
			sr = null;
			if (mbStereo) {
				sr = new short[newsn + 1];
			}
			
			for (int newsi = 0; newsi <= i2; newsi++) {
				double dpPos = newsi * df1;
				
				// An exact position copies the old frame. Otherwise the position lies strictly
				// below miSampleMax, so i4 + 1 is a valid index.
				if (dpPos == System.Math.Floor(dpPos)) {
					i3 = gV.MinMaxInt((int) Math.Floor(dpPos), 0, miSampleMax);
					sl[newsi] = mhSampleL[i3];
					if (mbStereo) {
						sr[newsi] = mhSampleR[i3];
					}
				}
				else {
					int i4 = gV.MinMaxInt((int) Math.Floor(dpPos), 0, miSampleMax);
					int i5 = i4 + 1;
					double dpKey = dpPos % 1;
					
					double p1 = mhSampleL[i4];
					double p2 = mhSampleL[i5];
					sl[newsi] = (short) gV.MinMaxInt(System.Convert.ToInt32(p1 + (p2 - p1) * dpKey), -32768, 32767);
					
					if (mbStereo) {
						p1 = mhSampleR[i4];
						p2 = mhSampleR[i5];
						sr[newsi] = (short) gV.MinMaxInt(System.Convert.ToInt32(p1 + (p2 - p1) * dpKey), -32768, 32767);
					}
				}
			}
			
			miNSample = newsn;
			miSampleMax = i2;
			if (vbChangeSamplesPerSec) {
				miSamplesPerSec = viNewSamplesPerSec;
				miAvgBytesPerSec = miSamplesPerSec * mhBytesPerSample;
			}
			
			mhSampleL = new short[i2 + 1];
			if (mbStereo) {
				mhSampleR = new short[i2 + 1];
			}
			for (i3 = 0; i3 <= miSampleMax; i3++) {
				mhSampleL[i3] = sl[i3];
				if (mbStereo) {
					mhSampleR[i3] = sr[i3];
				}
			}
			
			mbHeaderChanged = true;
		}
		
		/// 0 silent and useless, 1 noisy wav file
		internal void AddNoise(float vfVolume)
		{
			// Adds noise drawn from -amp..amp-1, since Random.Next excludes its upper bound. The
			// fixed seed produces the same noise pattern on every call, and both channels get the
			// same value per frame. Works only on the in-memory arrays and does not load them.
			int hps = MaxPossibleAmpMinus1;
			int amp = System.Convert.ToInt32(hps * gV.MinMaxSng(vfVolume, 0, 1));
			
			System.Random rnd = new System.Random(1);
			
			for (int i = 0; i <= miSampleMax; i++) {
				int rd1 = rnd.Next(-amp, amp);
				mhSampleL[i] = (short) (gV.MinMaxInt(mhSampleL[i] + rd1, -hps, hps));
				if (mbStereo) {
					mhSampleR[i] = (short) (gV.MinMaxInt(mhSampleR[i] + rd1, -hps, hps));
				}
			}
		}
		
		/// <summary>
		/// Stereo is reduced to mono before resampling and mono widened to stereo after it, so
		/// Resample handles the smaller channel count; the bit depth changes last.
		/// </summary>
		internal void ConvertFormat(int viNewSamplesPerSec, short vhNewBitsPerSample, bool vbNewStereo)
		{
			if (mbStereo && !vbNewStereo) {
				ConvertToMono(1);
			}

			if (viNewSamplesPerSec != miSamplesPerSec) {
				Resample(viNewSamplesPerSec);
			}
			if (vbNewStereo && !mbStereo) {
				ConvertToStereo();
			}
			
			if (vhNewBitsPerSample != mhBitsPerSample) {
				switch (vhNewBitsPerSample) {
					case 8:
						
						ConvertTo8Bit();
						break;
					case 16:
						
						ConvertTo16Bit();
						
						break;
					default:
						gM.UnexpectedCase("");
						break;
				}
			}
		}
		
		/// <summary>
		/// Compares only rate, bit depth and stereo flag.
		/// </summary>
		internal bool HasSameFormatAs(cWavFile vFile)
		{
			return vFile.miSamplesPerSec == miSamplesPerSec && vFile.mhBitsPerSample == mhBitsPerSample && vFile.mbStereo == mbStereo;
		}
		
		/// <summary>
		/// Appends another file's samples to the end of this open file. Loaded samples are first
		/// written back and dropped so the disk is current. The other file is loaded, converted to
		/// this format in memory and written after the last frame through mBwr, then the counts and
		/// the header are updated. Returns SaveHeader's result, -1 for a changed header or a format
		/// mismatch, and 0 if writing the samples failed.
		/// </summary>
		internal int AppendFile(cWavFile vFile)
		{
			if (mbSamplesLoaded) {
				//Muß gespeichert werden, ansonsten Fehlerfall unten
				if (mbHeaderChanged) {
					gM.UnexpectedCase("");
					return -1;
				}
				else {
					SaveSamples();
					mbSamplesLoaded = false;
					mhSampleL = null;
					mhSampleR = null;
				}
			}
			
			if (! vFile.mbSamplesLoaded) {
				vFile.LoadSamples();
			}
			
			vFile.ConvertFormat(miSamplesPerSec, mhBitsPerSample, mbStereo);
			if (! (vFile.HasSameFormatAs(this)))
			{
				//nicht unterstütztes Dateiformat
				return -1;
			}
			
			mBwr.BaseStreamPosition = mlDataStart + (long) miNSample * mhBytesPerSample;
			if (vFile.SaveSamples(mBwr) < 0) {
				return 0;
			}
			
			int dl = vFile.miNSample * vFile.mhBytesPerSample;
			
			miNSample += vFile.miNSample;
			miSampleMax = miNSample - 1;
			
			// The sizes grow by the appended bytes, e.g. 1000 frames of 16-bit stereo add 4000 to
			// miDataLen, mlDataEnd and miFilLen.
			miFactNSample += vFile.miNSample;
			miDataLen += dl;
			mlDataEnd += dl;
			miFilLen += dl;
			
			return SaveHeader();
		}
		
		/// <summary>
		/// Appends vdTime_sec of silence, rounded to whole frames (0.5 s at 44100 Hz gives 22050),
		/// after flushing any loaded samples, then rewrites the header. 8-bit silence is the byte
		/// 128 and 16-bit silence is 0.
		/// </summary>
		internal int AppendSilence(double vdTime_sec)
		{
			int i0;
			byte yByteSample;
			short hSample;
			int dl;
			
			int nAdd = System.Convert.ToInt32(vdTime_sec * miSamplesPerSec);
			
			if (nAdd <= 0) {
				return 0;
			}
			
			if (mbSamplesLoaded) {
				//muß gespeichert werden, ansonsten Fehlerfall unten
				if (mbHeaderChanged) {
					gM.UnexpectedCase("");
					return -1;
				}
				else {
					SaveSamples();
					mbSamplesLoaded = false;
					mhSampleL = null;
					mhSampleR = null;
				}
			}
			
			mBwr.BaseStreamPosition = mlDataStart + (long) miNSample * mhBytesPerSample;
			
			switch (mhBitsPerSample) {
				case 8:
					
					yByteSample = ByteOfSample(0);
					for (i0 = 1; i0 <= nAdd; i0++) {
						mBwr.Write(yByteSample);
						
						if (mbStereo) {
							mBwr.Write(yByteSample);
						}
					}
					
					break;
				case 16:
					
					hSample = 0;
					for (i0 = 1; i0 <= nAdd; i0++) {
						mBwr.Write(hSample);
						
						if (mbStereo) {
							mBwr.Write(hSample);
						}
					}
					
					break;
				default:
					break;
			}
			
			dl = nAdd * mhBytesPerSample;
			miNSample += nAdd;
			miSampleMax = miNSample - 1;
			
			miFactNSample += nAdd;
			miDataLen += dl;
			mlDataEnd += dl;
			miFilLen += dl;
			
			return SaveHeader();
		}
		
		public bool IsHeaderValid
		{
			get
			{
				return mbHeaderLoaded;
			}
		}
		
		public bool HasSupportedFormat
		{
			get
			{
				return mbHasSupportedFormat;
			}
		}
		
		/// <summary>
		/// Rewrites the 44-byte header at offset 0 from the current fields. The position after
		/// writing must equal mlDataStart. A file read with a longer fmt chunk, a fact chunk or
		/// other chunks before data fails this check, is closed and returns -1, so only files with
		/// this exact layout can be appended to.
		/// </summary>
		private int SaveHeader()
		{
			try {
				mBwr.BaseStreamPosition = 0;
				
				mBwr.Write(myRIFF);
				mBwr.Write(miFilLen);
				mBwr.Write(myWAVE);
				
				mBwr.Write(myFMT_);
				mBwr.Write(miFmtLen);
				mBwr.Write(mhFormat);
				mBwr.Write(mhChannels);
				mBwr.Write(miSamplesPerSec);
				mBwr.Write(miAvgBytesPerSec);
				mBwr.Write(mhBytesPerSample);
				mBwr.Write(mhBitsPerSample);
				mBwr.Write(myDATA);
				mBwr.Write(miDataLen);
				
				if (mBwr.BaseStreamPosition != mlDataStart) {
					gM.UnexpectedCase("");
					Close();
					return -1;
				}
				else {
					return 0;
				}
			} catch (Exception e) {
				gM.ErrorMsgDev(e, "", "");
				return -1;
			}
		}
		
		/// <summary>
		/// Cuts the loaded samples to the span found by TrimInfo and applies its fades. Frames in
		/// the gate-open range rise linearly from 0 and frames in the gate-close range fall to 0,
		/// e.g. with open 1000..1100, frame 1050 is scaled by 0.5. Positions of the new span that
		/// lie outside the file stay silent. Marks the header changed.
		/// </summary>
		internal void Trim(cWavNoiseGate vGate, bool vbMustLeaveSomeSound)
		{
			cWavBit b = TrimInfo(vGate, vbMustLeaveSomeSound);
			
			short[] nsl;
			short[] nsr;
			int j;
			
			nsl = new short[b.miNSample];
			nsr = null;
			if (mbStereo) {
				nsr = new short[b.miNSample];
			}
			
			for (int i = 0; i <= b.miNSample - 1; i++) {
				nsl[i] = 0;
				if (mbStereo) {
					nsr[i] = 0;
				}
			}
			
			int is0 = b.miGateOpenEnd_smp - b.miGateOpenBegin_smp;
			int is1 = b.miGateCloseEnd_smp - b.miGateCloseBegin_smp;
			
			for (int i1 = System.Math.Max(b.miSampleMin, 0); i1 <= System.Math.Min(b.miSampleMax, miSampleMax); i1++) {
				j = i1 - b.miSampleMin;
				
				double df1 = 0;
				if (is0 > 0 && i1 >= b.miGateOpenBegin_smp && i1 <= b.miGateOpenEnd_smp) {
					df1 = (double) (i1 - b.miGateOpenBegin_smp) / (double) is0;
				}
				else if (is1 > 0 && i1 >= b.miGateCloseBegin_smp && i1 <= b.miGateCloseEnd_smp)
				{
					df1 = 1.0 - ((double) (i1 - b.miGateCloseBegin_smp) / (double) is1);
				}
				else
				{
					df1 = 1;
				}
				
				if (df1 == 1) {
					nsl[j] = mhSampleL[i1];
					if (mbStereo) {
						nsr[j] = mhSampleR[i1];
					}
				}
				else {
					nsl[j] = System.Convert.ToInt16(mhSampleL[i1] * df1);
					if (mbStereo) {
						nsr[j] = System.Convert.ToInt16(mhSampleR[i1] * df1);
					}
				}
			}
			
			miNSample = b.miNSample;
			miSampleMax = miNSample - 1;
			
			mhSampleL = nsl;
			if (mbStereo) {
				mhSampleR = nsr;
			}
			
			mbHeaderChanged = true;
		}
		
		/// <summary>
		/// Finds the span to keep with a noise gate over the louder channel, starting after the
		/// settling run. A region opens at the first sample at or above mhOpenHeight and gets a
		/// candidate end at the first sample below mhCloseHeight. A loud sample cancels that
		/// candidate, and the region closes once miCloseWidth_smp quiet frames follow it. Regions
		/// at least iw frames long widen the kept span from the first such start to the last such
		/// end, and the returned bit adds the gate offsets to both ends.
		/// </summary>
		internal cWavBit TrimInfo(cWavNoiseGate vGate, bool vbMustLeaveSomeSound)
		{
			int[] ic = new int[2];
			int[] ip = new int[2];
			short hSample;
			
			cWavBit pWavBitOut = new cWavBit();
			
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}
			int iw = vGate.miOpenWidth_smp;
			int iWmax = 0;
			int viMin = FirstSampleAfterSettlingTime;
			do 
			{
				ic[0] = -1;
				ic[1] = -1;
				ip[0] = -1;
				ip[1] = -1;
				
				for (int viS = viMin; viS <= miSampleMax; viS++) {
					if (mbStereo) {
						hSample = DominantSample(mhSampleL[viS], mhSampleR[viS]);
					}
					else {
						hSample = mhSampleL[viS];
					}
					
					if ((ic[0] == -1)) {
						if (Math.Abs((int) hSample) >= vGate.mhOpenHeight) {
							ic[0] = viS;
						}
					}
					else if ((ic[1] == -1))
					{
						if (Math.Abs((int) hSample) < vGate.mhCloseHeight) {
							ic[1] = viS;
						}
					}
					else if (Math.Abs((int) hSample) >= vGate.mhCloseHeight)
					{
						ic[1] = -1;
					}
					else if (viS >= ic[1] + vGate.miCloseWidth_smp)
					{
						// iWmax records the longest region of the pass, for the retry below.
						iWmax = Math.Max(iWmax, ic[1] - ic[0]);
						
						if (ic[1] - ic[0] >= iw) {
							if (ip[0] == -1) {
								ip[0] = ic[0];
							}
							ip[1] = ic[1];
						}
						ic[0] = -1;
						ic[1] = -1;
					}
				}
				// Am Ende der Datei dasselbe machen wie beim Durchlauf oben
				
				if ((ic[0] != -1)) {
					// A region still open at the end of the file ends at miNSample, and it is kept
					// if it is long enough or if nothing has been kept yet.
					if ((ic[1] == -1)) {
						ic[1] = miNSample;
					}
					
					if (ic[1] - ic[0] >= iw || (ip[0] == -1)) {
						if ((ip[0] == -1)) {
							ip[0] = ic[0];
						}
						ip[1] = ic[1];
					}
				}
				
				// When some sound must remain but nothing qualified, the pass is repeated with the
				// minimum width lowered to the longest region seen. If that width is not lower
				// than the current one, the search stops.
				if ((!vbMustLeaveSomeSound || ip[0] != -1))
				{
					break;
				}
				else
				{
					// keinen Abschnitt in diesem Bereich gefunden: Bereich gen. verkleinern.
					if (iw <= iWmax) {
						//Error
						gM.UnexpectedCase("");
						break;
					}
					else {
						iw = iWmax;
					}
				}
			}
			while (true);
			
			pWavBitOut.miSampleMin = ip[0] + vGate.miOpenBegin_smp;
			pWavBitOut.miSampleMax = ip[1] + vGate.miCloseEnd_smp;
			pWavBitOut.miNSample = pWavBitOut.miSampleMax - pWavBitOut.miSampleMin + 1;
			pWavBitOut.miNMainSample = ip[1] - ip[0];
			
			pWavBitOut.miGateOpenBegin_smp = ip[0] + vGate.miOpenBegin_smp;
			pWavBitOut.miGateOpenEnd_smp = ip[0] + vGate.miOpenEnd_smp;
			pWavBitOut.miGateCloseBegin_smp = ip[1] + vGate.miCloseBegin_smp;
			pWavBitOut.miGateCloseEnd_smp = ip[1] + vGate.miCloseEnd_smp;
			
			return pWavBitOut;
		}
		
		/// <summary>
		/// Converts seconds to frames through their share of Duration, then removes the frames.
		/// </summary>
		internal void RemoveMid(double vdStart_sec, double vdLength_sec)
		{
			RemoveMid(System.Convert.ToInt32((vdStart_sec / Duration) * miNSample), System.Convert.ToInt32((vdLength_sec / Duration) * miNSample));
		}
		/// <summary>
		/// Removes viSampleCount frames from the loaded arrays, starting at viSampleStart. A range
		/// touching the start goes to RemoveBeginning with only its part inside the file, e.g.
		/// start -10 with count 50 removes 40 frames; a range reaching the end goes to RemoveEnd.
		/// Otherwise later frames move down, e.g. with 100 frames, start 30 and count 20, frames
		/// 50..99 become 30..79 and 80 frames remain.
		/// </summary>
		internal void RemoveMid(int viSampleStart, int viSampleCount)
		{
			if (viSampleCount <= 0) {
				return;
			}
			
			if (viSampleStart + viSampleCount - 1 < 0) {
				return;
			}
			else if (viSampleStart <= 0)
			{
				RemoveBeginning(viSampleStart + viSampleCount);
				return;
			}
			
			if (miNSample - viSampleStart <= viSampleCount) {
				RemoveEnd(miNSample - viSampleStart);
				return;
			}
			
			for (int i2 = viSampleStart; i2 <= miSampleMax - viSampleCount; i2++) {
				mhSampleL[i2] = mhSampleL[i2 + viSampleCount];
				if (mbStereo) {
					mhSampleR[i2] = mhSampleR[i2 + viSampleCount];
				}
			}
			
			miNSample = miNSample - viSampleCount;
			miSampleMax = miNSample - 1;
			
			mbHeaderChanged = true;
		}
		
		internal void RemoveBeginning_UNUSED(double vdLength_sec)
		{
			RemoveBeginning(System.Convert.ToInt32((vdLength_sec / Duration) * miNSample));
		}
		/// <summary>
		/// Drops the first viSampleCount frames by shifting the rest down. A count of all frames or
		/// more empties the file, with miSampleMax -1, without shrinking the arrays.
		/// </summary>
		internal void RemoveBeginning(int viSampleCount)
		{
			int i2;
			if (viSampleCount <= 0) {
				return;
			}

			if (viSampleCount >= miNSample) {
				miNSample = 0;
				miSampleMax = -1;
				
				mbHeaderChanged = true;
				return;
			}
			for (i2 = 0; i2 <= miNSample - 1 - viSampleCount; i2++) {
				mhSampleL[i2] = mhSampleL[i2 + viSampleCount];
				
				if (mbStereo) {
					mhSampleR[i2] = mhSampleR[i2 + viSampleCount];
				}
			}

			miNSample = miNSample - viSampleCount;
			miSampleMax = miNSample - 1;
			
			mbHeaderChanged = true;
		}
		
		/// <summary>
		/// Removes frames from both ends, converting seconds to frames as RemoveMid does.
		/// </summary>
		internal void RemoveFrame(double vdLengthBeginning_sec, double vdLengthEnd_sec)
		{
			RemoveFrame(System.Convert.ToInt32((vdLengthBeginning_sec / Duration) * miNSample), System.Convert.ToInt32((vdLengthEnd_sec / Duration) * miNSample));
		}
		/// <summary>
		/// The end is cut first; both counts refer to the original ends either way.
		/// </summary>
		internal void RemoveFrame(int viSampleCountBeginning, int viSampleCountEnd)
		{
			RemoveEnd(viSampleCountEnd);
			RemoveBeginning(viSampleCountBeginning);
		}

		internal void RemoveEnd_UNUSED(double vdLength_sec)
		{
			RemoveEnd(System.Convert.ToInt32((vdLength_sec / Duration) * miNSample));
		}
		/// <summary>
		/// Only lowers the frame count; the arrays keep their length, and the cut frames stay in
		/// them but are no longer read.
		/// </summary>
		internal void RemoveEnd(int viSampleCount)
		{
			if (viSampleCount <= 0) {
				return;
			}

			if (viSampleCount >= miNSample) {
				miNSample = 0;
				miSampleMax = -1;
				
				mbHeaderChanged = true;
				return;
			}
			
			miNSample = miNSample - viSampleCount;
			miSampleMax = miNSample - 1;
			
			mbHeaderChanged = true;
		}
		
		/// <summary>
		/// Short format text for display: the localized resource with the rate and bit depth filled
		/// in.
		/// </summary>
		internal string FormatShort(cUI vUI)
		{
			string sFormat;
			
			if (mbStereo) {
				sFormat = gV.Tx(vUI.Res(5827, "PCM ~1 Hz ~2 Bit Stereo"), new[] {gV.CultStr(miSamplesPerSec, true), gV.CultStr(mhBitsPerSample)});
			}
			else {
				sFormat = gV.Tx(vUI.Res(5828, "PCM ~1 Hz ~2 Bit Mono"), new[] {gV.CultStr(miSamplesPerSec, true), gV.CultStr(mhBitsPerSample)});
			}
			
			return sFormat;
		}
		
		internal static void TestConversion_DEV_UNUSED()
		{
		}
		
		internal static void TestAppend_DEV_UNUSED()
		{
		}
		
		/// <summary>
		/// Base frequency taken as FreqMid(0.333f) of SmoothenedPitch; with vbDisposeWavFile true
		/// this file is altered and disposed.
		/// </summary>
		internal double BasicFreq(bool vbDisposeWavFile)
		{
			return this.SmoothenedPitch(vbDisposeWavFile).FreqMid(0.333f);
		}

		/// <summary>
		/// Converts to mono if the file is stereo.
		/// </summary>
		/// <param name="vbDisposeWavFile">Dispose the wav file when finished (when calculating the pitch with a clone)</param>
		/// <remarks></remarks>
		internal cWavPitch SmoothenedPitch(bool vbDisposeWavFile = false, bool vbSmoothenPeaks = true, bool vbSmoothenCurve = true, cBoxedString vSmoothenFreqsUsed = null)
		{
			cWavFile vCompressWavFile;
			// With vbDisposeWavFile true the work is done on this object, which ends up converted,
			// filtered and disposed. Otherwise it is done on a deep copy, whose samples must be
			// loaded first because the copy has no reader.
			if (vbDisposeWavFile) {
				vCompressWavFile = this;
			}
			else {
				if (! mbSamplesLoaded) {
					LoadSamples();
				}
				vCompressWavFile = new cWavFile(this);
			}
			cWavPitch ret = vCompressWavFile.SmoothenSamplesAndCalcPitch(vbSmoothenPeaks, vbSmoothenCurve, vSmoothenFreqsUsed);
			// Dispose(false) closes the working object but keeps the pitch that is returned.
			vCompressWavFile.Dispose(false);
			return ret;
		}
		
		/// <summary>
		/// Estimates pitch in two passes. First pass: mono, a 1000 Hz low-pass, normalization to
		/// RMS 0.25, then pitch. If a middle frequency f was found, two more low-passes at 4f and
		/// 3f follow, then another normalization and a second pitch pass, with optional smoothing
		/// of the pitch curve. The filter frequencies used can be reported through
		/// vSmoothenFreqsUsed; the last two stay 0 when no f was found.
		/// </summary>
		private cWavPitch SmoothenSamplesAndCalcPitch(bool vbSmoothenPeaks = true, bool vbSmoothenCurve = true, cBoxedString vSmoothenFreqsUsed = null)
		{
			cWavConvertOpt opt = new cWavConvertOpt();
			if (mbStereo) {
				ConvertToMono(1);
			}
			opt.miCompIntervalMin_ms = -15;
			opt.miCompIntervalMax_ms = 15;
			opt.mfCompRatio = 4;
			opt.mfCompThreshold = 0.05f;
			opt.mfNormNewRMS = 0.25f;
			opt.mfNormLimitTolerance = 1;
			opt.mfNormLimitMin = 0.8f;
			
			double[] freqs = new double[3];
			
			double smoothenFreq = 1000;
			Smoothen(smoothenFreq);
			freqs[0] = smoothenFreq;


			Normalize(opt);
			CalcPitch();
			if (mPitch == null) {
				return null;
			}
			// E.g. f = 200 Hz gives further low-passes at 800 Hz and 600 Hz.
			double f = mPitch.FreqMid(0.333f);
			if (f > 0) {
				smoothenFreq = f * 4;
				Smoothen(smoothenFreq);
				freqs[1] = smoothenFreq;
				
				smoothenFreq = f * 3;
				Smoothen(smoothenFreq);
				freqs[2] = smoothenFreq;
			}
			Normalize(opt);
			
			CalcPitch();
			
			if (vbSmoothenPeaks) {
				mPitch.SmoothenPeaks(0.85, 8, 0.85, 8);
			}
			if (vbSmoothenCurve) {
				mPitch.SmoothenCurve(0.7, 7, true);
			}
			
			opt.Dispose();
			
			if (vSmoothenFreqsUsed != null) {
				vSmoothenFreqsUsed.msValue = gV.Tx(cUI.NoRes("Glättung: ~1 Hertz / ~2 Hertz / ~3 Hertz"), new[] {gV.CultStr(freqs[0], 0), gV.CultStr(freqs[1], 0), gV.CultStr(freqs[2], 0)});
			}
			
			return this.mPitch;
		}
		
		internal string InfoTextFormat(cUI vUI)
		{
			return gV.Tx(vUI.Res(8020, "~1 Hz, ~2 Bit, ~3"), new[] {gV.CultStr(miSamplesPerSec, true), gV.CultStr(mhBitsPerSample, true), ((mbStereo) ? "Stereo" : "Mono")});
		}
		/// <summary>
		/// One-line technical summary: format, duration, frame count, peak with and without the
		/// settling run, the settling end and RMS. MaxAmp and RMS load the samples if needed.
		/// </summary>
		internal string InfoText(cUI vUI)
		{
			return gV.Tx(vUI.Res(9271, "~1; Dauer ~2 Sek.; Samplezahl ~3; max. Amplitude (inkl. Einschwingzeit) ~4; erstes Sample nach Einschwingzeit ~5; max. Amplitude (ohne Einschwingzeit) ~6; RMS ~7"), new[] {InfoTextFormat(vUI), gV.CultStr(Duration, 3, true), gV.CultStr(miNSample, true), gV.CultStr(MaxAmp(false) / (double) MaxPossibleAmp, 6, true), gV.CultStr(FirstSampleAfterSettlingTime, true), gV.CultStr(MaxAmp(true) / (double) MaxPossibleAmp, 6, true), gV.CultStr(RMS, 6, true)});
		}
		
		
		internal void CalcFouriers_UNUSED()
		{
			gM.UnexpectedCase("");
		}
		
		/// <summary>
		/// Seconds that still fit before the file would pass int.MaxValue bytes at the current byte
		/// rate, minus one second. Each chunk counts as 8 header bytes plus its padded body. E.g.
		/// an empty 16-bit stereo 44100 Hz file is 44 bytes, giving (2147483647 - 44) / 176400 - 1,
		/// about 12173 s.
		/// </summary>
		internal float RemainingMemory_sec
		{
			get
			{
				
				int viPos = myRIFF.Length + 4 + myWAVE.Length;
				viPos += myFMT_.Length + 4 + miFmtLen + (miFmtLen % 2 == 1 ? 1 : 0);
				if (miFactLen >= 0) {
					viPos += myFACT.Length + 4 + miFactLen + (miFactLen % 2 == 1 ? 1 : 0);
				}
				viPos += myDATA.Length + 4 + miDataLen + (miDataLen % 2 == 1 ? 1 : 0);
				
				return (float)(int.MaxValue - viPos) / (float) miAvgBytesPerSec - 1;
			}
		}
		
		/// <summary>
		/// Runs cFourier.FFTComplex on 128 points of a sine with three cycles and computes the
		/// magnitudes, which stay local.
		/// </summary>
		internal static void TestFFT_DEV_UNUSED()
		{
			int i;
			
			int i1 = 7;
			int isn = System.Convert.ToInt32(Math.Pow(2, i1));
			
			double[] real = new double[isn];
			double[] imag = new double[isn];
			double[] outamp = new double[isn];
			
			double df1 = 2 * Math.PI / isn;
			for (i = 0; i < (isn); i++) {
				real[i] = Math.Sin(i * df1 * 3);
			}
			
			for (i = 0; i < (isn); i++) {
				imag[i] = 0;
			}
			
			cFourier.FFTComplex(true, real, imag);
			for (i = 0; i < (isn); i++) {
				outamp[i] = Math.Sqrt(real[i] * real[i] + imag[i] * imag[i]);
			}
		}
		
		
		/// <summary>
		/// Mixes frames of vSourceWavFile into this file's loaded samples from
		/// viDestFileSampleOffset on, each result being dest * vdDestFileVolume + source *
		/// vdSourceFileVolume. The rates must be integer multiples: a faster source is thinned by
		/// fact1 and a slower one has each frame repeated fact2 times; other ratios fail. Returns
		/// the next dest and source offsets, so mixing can continue in later calls.
		/// </summary>
		internal cMixResult MixWith(cWavFile vSourceWavFile, double vdDestFileVolume, double vdSourceFileVolume, int viDestFileSampleOffset, int viSourceFileSampleOffset, int viDestSampleCount)
		{
			int i;
			// E.g. source 44100 and dest 22050 give fact1 2 and fact2 1, so every second source
			// frame is used; source 22050 and dest 44100 give fact1 1 and fact2 2. Equal rates
			// give 1 and 1.
			int fact1 = gV.DivFloor(vSourceWavFile.miSamplesPerSec, miSamplesPerSec);
			int fact2 = gV.DivFloor(miSamplesPerSec, vSourceWavFile.miSamplesPerSec);
			
			if ((fact1 * miSamplesPerSec == vSourceWavFile.miSamplesPerSec)) {
				fact2 = 1;
			}
			else if ((fact2 * vSourceWavFile.miSamplesPerSec == miSamplesPerSec))
			{
				fact1 = 1;
			}
			else
			{
				gM.UnexpectedCase("");
				return new cMixResult(false, 0, 0);
			}
			
			int i1;
			
			// Values to skip after each streamed read: the fact1 - 1 unused frames times the
			// channel count, counted in bytes for 8-bit and in shorts for 16-bit, e.g. 2 when
			// thinning 16-bit stereo by 2.
			i1 = (fact1 - 1) * ((vSourceWavFile.mbStereo) ? 2 : 1);
			
			if (!mbSamplesLoaded) {
				LoadSamples();
			}

			// The count is limited by the room left in this file and by the source frames left,
			// converted to dest frames; e.g. 1000 source frames left with fact1 2 and fact2 1
			// allow 500.
			viDestSampleCount = System.Math.Min(viDestSampleCount, miNSample - viDestFileSampleOffset);
			viDestSampleCount = System.Math.Min(viDestSampleCount, gV.DivFloor((vSourceWavFile.miNSample - viSourceFileSampleOffset) * fact2, fact1));
			
			if (viDestSampleCount <= 0) {
				return new cMixResult(false, viDestFileSampleOffset, viSourceFileSampleOffset);
			}
			
			// A source without loaded samples is read in sequence from its reader, starting at the
			// source offset; a loaded source is indexed by n3.
			if (! vSourceWavFile.mbSamplesLoaded) {
				vSourceWavFile.mBrd.BaseStreamPosition = vSourceWavFile.mlDataStart + (long) viSourceFileSampleOffset * vSourceWavFile.mhBytesPerSample;
			}
			// no problem if dest == source
			
			int k = viDestFileSampleOffset;
			int j = viDestFileSampleOffset + viDestSampleCount;
			
			int n3 = viSourceFileSampleOffset;
			
			while (k < j) {
				
				short l3 = 0;
				short l4 = 0;
				if (vSourceWavFile.mbSamplesLoaded) {
					l3 = vSourceWavFile.mhSampleL[n3];
					if (vSourceWavFile.mbStereo) {
						l4 = vSourceWavFile.mhSampleR[n3];
					}
				}
				else {
					switch (vSourceWavFile.mhBitsPerSample) {
						case 8:
							
							l3 = SampleOfByte(vSourceWavFile.mBrd.ReadByte());
							if (vSourceWavFile.mbStereo) {
								l4 = SampleOfByte(vSourceWavFile.mBrd.ReadByte());
							}
							
							if (i1 > 0) {
								vSourceWavFile.mBrd.ReadBytes(i1);
							}
							
							break;
						case 16:
							
							l3 = vSourceWavFile.mBrd.ReadInt16();
							if (vSourceWavFile.mbStereo) {
								l4 = vSourceWavFile.mBrd.ReadInt16();
							}
							
							if (i1 > 0) {
								for (i = 1; i <= i1; i++) {
									vSourceWavFile.mBrd.ReadInt16();
								}
							}
							
							break;
						default:
							
							gM.UnexpectedCase("");
							
							break;
					}
				}
				
				n3 += fact1;
				
				// Channels are matched: a mono source feeds both dest channels, and a stereo
				// source mixed into mono is averaged.
				if (mbStereo && !vSourceWavFile.mbStereo) {
					l4 = l3;
				}
				else if (vSourceWavFile.mbStereo && !mbStereo)
				{
					l3 = AverageSample(l3, l4);
				}
				
				// Each source frame is written fact2 times, stopping at the end of the dest range.
				for (i = 1; i <= fact2; i++)
				{
					mhSampleL[k] = MixSample(mhSampleL[k], l3, vdDestFileVolume, vdSourceFileVolume);
					if (mbStereo)
					{
						mhSampleR[k] = MixSample(mhSampleR[k], l4, vdDestFileVolume, vdSourceFileVolume);
					}
					k++;
					
					if (k >= j)
					{
						break;
					}
				}
			}
			
			return new cMixResult(true, k, n3);
		}
		
		/// <summary>
		/// Passes the weighted sum through gV.MinMaxDbl with the short bounds before
		/// Convert.ToInt16 rounds it.
		/// </summary>
		private static short MixSample(short vhSample1, short vhSample2, double vdVolume1, double vdVolume2)
		{
			double lowerLim = (double)-32768;
			double upperLim = (double)32767;
			
			return System.Convert.ToInt16(gV.MinMaxDbl(vhSample1 * vdVolume1 + vhSample2 * vdVolume2, lowerLim, upperLim));
		}
		
		/// <summary>
		/// Result of MixWith: the success flag and the offsets at which a further call should
		/// continue.
		/// </summary>
		internal class cMixResult
		{
			internal bool mbSuccess;
			internal int miNewDestFileSampleOffset;
			internal int miNewSourceFileSampleOffset;
			
			internal cMixResult(bool vbSuccess, int viNewDestFileSampleOffset = 0, int viNewSourceFileSampleOffset = 0)
			{
				mbSuccess = vbSuccess;
				miNewDestFileSampleOffset = viNewDestFileSampleOffset;
				miNewSourceFileSampleOffset = viNewSourceFileSampleOffset;
			}
		}
		
	}
	
}
