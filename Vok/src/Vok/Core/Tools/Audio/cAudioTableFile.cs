/*
 * Holds one row of an audio table: the metadata for a single recorded word or phrase, covering
 * language, file location, spoken text, phonetic transcriptions, WAV and MP3 formats and sizes,
 * loudness, pitch, speaker and per-product reference counts. A row is either built empty for a new
 * entry and filled by the Set... methods, or restored from a data reader. LoadData reads the
 * fields in the exact order SaveData writes them, and uses file-version checks to substitute
 * defaults for fields that older layouts lack. Rows are exported as tab-separated lines whose
 * columns follow TableHeader, or as XML elements. The parent table supplies the base directories
 * from which the cut, normalized and MP3 paths are built.
 */
using System;
using System.IO;
using Vok.Core.Lang;
using Vok.Core.Med.Wav;

using global::System.Xml;
using global::System.Text;

namespace Vok.Core.Tools.Audio
{
	using gIO = Vok.Core.gIO;
	using gV = Vok.Core.gV;
	using gM = Vok.Core.gM;

	public class cAudioTableFile
	{

		/// <summary>
		/// Data read from a file whose version is below this value has no leading status integer,
		/// so LoadData sets the status to OK instead of reading one.
		/// </summary>
		internal const int miREQ_VERSION = 40034;

		/// <summary>
		/// The integer values are written by SaveData and read back by LoadData, and IndexOfSex and
		/// SexOfIndex use the same 0, 1, 2 numbering, so renumbering them would change how stored
		/// rows and list indexes are read.
		/// </summary>
		public enum nSex
		{
			Male = 0,
			Female = 1,
			Unknown = 2
		}
		/// <summary>
		/// Negative values mean the recording is deactivated and non-negative values mean it is
		/// usable; StatusIsOK and Matches rely on this split, and TableHeader describes the same
		/// numbers to spreadsheet users.
		/// </summary>
		public enum nStatus
		{
			Deleted_TextAudioMismatch = -2, // deleted because: the audio differs from the text, so using it for cards mighty bewilder the trainee; this flag is useful for distinguishing it from Deleted_MistakeInText
			Deleted_MistakeInText = -1,
			OK = 0,
			OK_CorrectAudio = 1
		}

		// copied from sgLbx.cReportLBX:
		internal enum nStatusCondition
		{
			/// <summary>
			/// Matches evaluates these three conditions against StatusIsOK; AnyOKOrDeleted accepts
			/// every row.
			/// </summary>
			MustBeOK,
			MustBeDeleted,
			AnyOKOrDeleted
		}


		// ------------------------------------------------------------
		// CONSTANTS
		// ------------------------------------------------------------


		// ''' <summary>
		// ''' Values: male, female, unknown; usage is as audio table file column caption
		// ''' </summary>

		private const char maSEX_MALE = 'm';
		/// <summary>
		/// These characters are both the sex captions used in table and XML output and the values
		/// expected in the sex field of old-layout data, so changing one affects parsing and export
		/// alike.
		/// </summary>
		private const char maSEX_FEMALE = 'f';
		private const char maSEX_UNKNOWN = '?';


		// voices used in creation of the audio data table:

		internal static cZAudioSpeaker mSPEAKER_DEU_KLITZING = new cZAudioSpeaker(cIsoLang.German, "Thomas Berger", nSex.Male, cZAudioSpeaker.nPublisher.LKG);

		/// <summary>
		/// Each speaker constant pairs a language, a display name, a sex and a publisher; LoadData
		/// takes one of them when a stored row has no speaker name.
		/// </summary>
		internal static cZAudioSpeaker mSPEAKER_DEU_RIEDL = new cZAudioSpeaker(cIsoLang.German, "Lukas Hofmann", nSex.Male, cZAudioSpeaker.nPublisher.LKG);
		internal static cZAudioSpeaker mSPEAKER_DEU_SPECHT = new cZAudioSpeaker(cIsoLang.German, "Werner Brandt", nSex.Male, cZAudioSpeaker.nPublisher.LKG);

		internal static cZAudioSpeaker mSPEAKER_ENG_CREEDON = new cZAudioSpeaker(cIsoLang.English, "Peter Collins", nSex.Male, cZAudioSpeaker.nPublisher.LKG);

		internal static cZAudioSpeaker mSPEAKER_FRA_TOMAZO = new cZAudioSpeaker(cIsoLang.French, "Julien Moreau", nSex.Male, cZAudioSpeaker.nPublisher.LKG);

		internal static cZAudioSpeaker mSPEAKER_ITA_GIUDICE = new cZAudioSpeaker(cIsoLang.Italian, "Chiara Rossi", nSex.Female, cZAudioSpeaker.nPublisher.LKG);
		internal static cZAudioSpeaker mSPEAKER_ITA_MATTONI = new cZAudioSpeaker(cIsoLang.Italian, "Luca Bianchi", nSex.Male, cZAudioSpeaker.nPublisher.LKG);
		internal static cZAudioSpeaker mSPEAKER_ITA_MONTEMARANO = new cZAudioSpeaker(cIsoLang.Italian, "Paolo Ferri", nSex.Male, cZAudioSpeaker.nPublisher.LKG);

		internal static cZAudioSpeaker mSPEAKER_LAT_MUHLER_CORTIS = new cZAudioSpeaker(cIsoLang.Latin, "Anna Lindner-Vega", nSex.Female, cZAudioSpeaker.nPublisher.LKG);

		internal static cZAudioSpeaker mSPEAKER_SPA_ALVAREZ = new cZAudioSpeaker(cIsoLang.Spanish, "Lucia Romero", nSex.Female, cZAudioSpeaker.nPublisher.LKG);
		internal static cZAudioSpeaker mSPEAKER_SPA_BLANCO = new cZAudioSpeaker(cIsoLang.Spanish, "Ines Navarro", nSex.Female, cZAudioSpeaker.nPublisher.LKG);
		internal static cZAudioSpeaker mSPEAKER_SPA_UGARTE = new cZAudioSpeaker(cIsoLang.Spanish, "Pablo Serrano", nSex.Male, cZAudioSpeaker.nPublisher.LKG);


		// speakers added with v3.44:

		internal static cZAudioSpeaker mSPEAKER_DEU_CYVOTOR = new cZAudioSpeaker(cIsoLang.German, "Martin Keller", nSex.Male, cZAudioSpeaker.nPublisher.JMG);

		/// <summary>
		/// One speaker constant exists for each language, with a separate object per language even
		/// though the name is the same.
		/// </summary>
		internal static cZAudioSpeaker mSPEAKER_GRC_CYVOTOR = new cZAudioSpeaker(cIsoLang.OldGreek, "Martin Keller", nSex.Male, cZAudioSpeaker.nPublisher.JMG);

		internal static cZAudioSpeaker mSPEAKER_HBO_CYVOTOR = new cZAudioSpeaker(cIsoLang.OldHebrew, "Martin Keller", nSex.Male, cZAudioSpeaker.nPublisher.JMG);

		/// <summary>
		/// Static field initializers run in textual order, so the array that follows sees every
		/// speaker field above already constructed; moving it above any of them would leave null
		/// entries in it.
		/// </summary>
		internal static cZAudioSpeaker mSPEAKER_LAT_CYVOTOR = new cZAudioSpeaker(cIsoLang.Latin, "Martin Keller", nSex.Male, cZAudioSpeaker.nPublisher.JMG);


		// array of all speakers used:
		public static cZAudioSpeaker[] mSPEAKERS = {mSPEAKER_DEU_KLITZING, mSPEAKER_DEU_RIEDL, mSPEAKER_DEU_SPECHT, mSPEAKER_ENG_CREEDON, mSPEAKER_FRA_TOMAZO, mSPEAKER_ITA_GIUDICE, mSPEAKER_ITA_MATTONI, mSPEAKER_ITA_MONTEMARANO, mSPEAKER_SPA_ALVAREZ, mSPEAKER_SPA_BLANCO, mSPEAKER_SPA_UGARTE, mSPEAKER_DEU_CYVOTOR, mSPEAKER_GRC_CYVOTOR, mSPEAKER_HBO_CYVOTOR, mSPEAKER_LAT_CYVOTOR, mSPEAKER_LAT_MUHLER_CORTIS};


		// ------------------------------------------------------------
		// STUFF
		// ------------------------------------------------------------

		internal cAudioTable mParentTable;

		/// <summary>
		/// Only read and written through Status, StatusIsOK, Matches and the I/O methods; the first
		/// constructor starts it at OK.
		/// </summary>
		private nStatus meStatus;

		internal cIsoLang mIsoLang;
		internal string msRegion;
		/// <summary>
		/// Path properties append ".wav" or ".mp3" to this value, and Folder and File split it at
		/// the last directory separator.
		/// </summary>
		internal string msFolderFile; // subdirectories (e.g. 'German\') and file name (e.g. '@@-menue.wav')

		private string msKey; // the vowelized text; for display and identification
		private long mlKeyHash; // for local use only; needs not be reset when testing for newer version - it has been proven deterministic

		internal string msIpaUnicode; // official unicode character set
		internal string msIpaLSPhonetic; // the character set used in the free 'LSPhonetic' font, which is that of the LST homepage (until Feb 2005 also official NAWi Dresden) and also of the very older V2 + packages

		internal string msWavInfoSoftware;
		internal string msWavInfoCopyright;

		internal string msWavFormat;
		internal string msMP3Format;

		internal long mlPCMFileSize, mlMP3FileSize;

		internal double mdDuration;
		/// <summary>
		/// Sample count of the raw WAV, filled by SetRawPCMInfo together with the duration.
		/// </summary>
		internal int miNSample;

		/// <summary>
		/// Raw values come from SetRawPCMInfo and normalized values from SetNormalizedPCMInfo; the
		/// max amplitudes are stored as a fraction of the maximum possible amplitude.
		/// </summary>
		internal double mdRawRMS, mdNormRMS;
		internal double mdRawMaxAmp, mdNormMaxAmp;
		internal double mdFreq; // pitch
		internal int miYear;

		internal string msSpeaker; // name
		internal nSex meSex;

		internal string msAdd1; // first added info column in table; currently empty; for future purposes; clipboard: 'copy'
		internal string msAdd2; // second added info column in table; currently empty; for future purposes; clipboard: 'copy'
		internal string msAdd3; // third added info column in table; currently empty; for future purposes; clipboard: 'can't copy'

		/// <summary>
		/// Both flags are derived by SetIndex from the index text and turned into the w/s/ws/? code
		/// by RefContext.
		/// </summary>
		internal bool mbWrd;
		internal bool mbPhr;
		internal string msIndex;

		/// <summary>
		/// Per-product reference counts, recomputed from msIndex by SetIndex; ProductCount counts
		/// how many of them are above zero.
		/// </summary>
		internal int miCountBu, miCountEn, miCountFr, miCountIt, miCountSp;

		/// <summary>
		/// Exported as the last table column and XML element; set by SetMainInfo.
		/// </summary>
		internal string msOldFolderFile;

		// auxilliary:
		internal int miStepDone; // to what extent the table has been filled (for DataWav.xls); not)0-1-2-3


		// ------------------------------------------------------------
		// INIT
		// ------------------------------------------------------------

		internal cAudioTableFile(cAudioTable vParentTable)
		{
			// not yet used in table, e.g. when adding it
			meStatus = nStatus.OK;
			// The remaining fields keep their defaults (null strings, zero numbers, Male sex)
			// until the Set... methods fill them.
			mParentTable = vParentTable;

			// auxilliary:
			miStepDone = 0;
		}

		internal cAudioTableFile(cAudioTable vParentTable, cDataReader vDrd)
		{
			// The parent must be set before loading because the path properties read its base
			// directories.
			mParentTable = vParentTable;
			LoadData(vDrd);
		}


		internal string Key
		{
			get
			{
				return msKey;
			}

			set
			{
				msKey = value;
				// Assigning through this setter is what keeps mlKeyHash consistent; code that
				// needs the hash must never write msKey directly, which is why LoadData,
				// SetMainInfo and ConvertToUnicode_DEV all assign Key.
				mlKeyHash = gV.GetInt64HashFromString(msKey);
			}
		}

		internal long KeyHash
		{
			get
			{
				return mlKeyHash;
			}
		}

		internal string PthCut
		{
			get
			{
				// The extension is appended here, so FolderFile is combined as it stands; for
				// example FolderFile "ENG\Gru-En-0002-2B-00" under the cut directory gives "<cut
				// base>\ENG\Gru-En-0002-2B-00.wav".
				return gIO.PthCombine(mParentTable.BaseDiryCut, FolderFile + ".wav");
			}
		}

		internal string PthNormalized
		{
			get
			{
				// Same relative path as PthCut, but under the normalized base directory.
				return gIO.PthCombine(mParentTable.BaseDiryNormalized, FolderFile + ".wav");
			}
		}

		internal string PthMP3AsRef
		{
			get
			{
				// Same relative path, under the MP3 reference directory and with the ".mp3"
				// extension.
				return gIO.PthCombine(mParentTable.BaseDiryMP3AsRef, FolderFile + ".mp3");
			}
		}


		// ------------------------------------------------------------
		// I/O of DAT and TXT
		// ------------------------------------------------------------

		internal void SaveData(cDataWriter vDwr)
		{
			// LoadData reads these values in exactly this order; every field is written
			// unconditionally, so inserting, removing or reordering a write here needs the
			// matching change, with a version check, in LoadData.
			vDwr.Write((int)meStatus);
			// The language is stored as its upper-case code from CodeUCase(true), which LoadData
			// passes to the cIsoLang constructor for newer versions.
			vDwr.Write(mIsoLang.CodeUCase(true));
			vDwr.Write(msRegion);
			vDwr.Write(msFolderFile);
			vDwr.Write(msKey);
			vDwr.Write(msIpaUnicode);
			vDwr.Write(msIpaLSPhonetic);
			vDwr.Write(msWavInfoSoftware);
			vDwr.Write(msWavInfoCopyright);
			vDwr.Write(msWavFormat);
			vDwr.Write(msMP3Format);
			vDwr.Write(mlPCMFileSize);
			vDwr.Write(mlMP3FileSize);
			vDwr.Write(mdDuration);
			vDwr.Write(miNSample);
			vDwr.Write(mdRawRMS);
			vDwr.Write(mdNormRMS);
			vDwr.Write(mdRawMaxAmp);
			vDwr.Write(mdNormMaxAmp);
			vDwr.Write(mdFreq);
			vDwr.Write(miYear);
			vDwr.Write(msSpeaker);
			// Sex is stored as the enum's integer; old layouts stored the caption character
			// instead.
			vDwr.Write((int)meSex);
			vDwr.Write(msAdd1);
			vDwr.Write(msAdd2);
			vDwr.Write(msAdd3);
			vDwr.Write(mbWrd);
			vDwr.Write(mbPhr);
			vDwr.Write(msIndex);
			vDwr.Write(miCountBu);
			vDwr.Write(miCountEn);
			vDwr.Write(miCountFr);
			vDwr.Write(miCountIt);
			vDwr.Write(miCountSp);
			vDwr.Write(msOldFolderFile);
			vDwr.Write(miStepDone);
		}

		internal void LoadData(cDataReader vDrd)
		{
			// Each version check below either reads a field or substitutes a default without
			// reading, so the reader position stays aligned with the layout that version used;
			// reading a field that the layout lacks would shift every later value.
			if (vDrd.FileVersion < miREQ_VERSION)
				meStatus = nStatus.OK;
            else
            {
                try
                {
                    // A failed read leaves the status at OK instead of aborting the load.
                    meStatus = (nStatus)vDrd.ReadInt32();
                }
                catch
                {
                    meStatus = nStatus.OK;
                }
            }

            string rs;


			// rs is kept after the switch because the old folder prefix conversion below needs its
			// length.
			rs = vDrd.ReadString();

			// Older layouts store a two-letter code, newer ones the code that the cIsoLang
			// constructor accepts.
			if (vDrd.FileVersion < 30909)
			{
				// here, the code looked like 'DE' 'EN' 'FR' etc

				switch (rs.ToUpper())
				{
					case "DE":
						mIsoLang = cIsoLang.German;
						break;

					case "EN":
						mIsoLang = cIsoLang.English;
						break;

					case "FR":
						mIsoLang = cIsoLang.French;
						break;

					case "IT":
						mIsoLang = cIsoLang.Italian;
						break;

					case "SP":
					// Both "SP" and "ES" map to Spanish, and the comparison uses the upper-cased
					// value, so "es" is accepted too.
					case "ES":
						mIsoLang = cIsoLang.Spanish;
						break;
					default:
						gM.UnexpectedCase("");
						break;
				}
			}
			else
			{
				// here, the code looks like 'DEU' 'ENG' 'FRA' etc

				mIsoLang = new cIsoLang(rs);
			}

			// Region is absent in layouts before this version and becomes an empty string.
			if (vDrd.FileVersion < 30903)
				msRegion = "";
			else
				msRegion = vDrd.ReadString();

			msFolderFile = vDrd.ReadString();
			// In older layouts the folder begins with the two-letter code; the prefix is swapped
			// for the new code while the rest is kept, e.g. rs "DE" and "DE\x" give
			// CodeUCase(true) followed by "\x".
			if (vDrd.FileVersion < 30909)
			{
				if (gV.StrBeginsWithT(msFolderFile, rs + @"\"))
				{
					// e.g. 'DE\...' should be converted to 'DEU\...'
					msFolderFile = mIsoLang.CodeUCase(true) + msFolderFile.Substring(rs.Length);
				}
				else
				{
					// should not be the case for data out of ABN.DAT ("94-ABN")
					gM.UnexpectedCase("");
				}
			}


			// Assigned through the property so that mlKeyHash is computed for the loaded text.
			Key = vDrd.ReadString();
			msIpaUnicode = vDrd.ReadString();
			msIpaLSPhonetic = vDrd.ReadString();
			msWavInfoSoftware = vDrd.ReadString();
			msWavInfoCopyright = vDrd.ReadString();
			msWavFormat = vDrd.ReadString();
			msMP3Format = vDrd.ReadString();

			mlPCMFileSize = vDrd.ReadInt64();
			mlMP3FileSize = vDrd.ReadInt64();

			// use this obscure way to allow replacements of decimal commata by decimal points
			if (vDrd is cStreamReader)
			{
				// Text readers go through ReadDoubleReplacingComma for each double, as the
				// existing comment above describes; both branches read the same seven values in
				// the same order, the integer sample count between duration and the RMS values.
				cStreamReader srd = (cStreamReader)vDrd;

				mdDuration = srd.ReadDoubleReplacingComma();
				miNSample = vDrd.ReadInt32();

				mdRawRMS = srd.ReadDoubleReplacingComma();
				mdNormRMS = srd.ReadDoubleReplacingComma();
				mdRawMaxAmp = srd.ReadDoubleReplacingComma();
				mdNormMaxAmp = srd.ReadDoubleReplacingComma();
				mdFreq = srd.ReadDoubleReplacingComma();
			}
			else
			{
				// Non-text readers read the doubles directly, in the same order as the text
				// branch.
				mdDuration = vDrd.ReadDouble();
				miNSample = vDrd.ReadInt32();

				mdRawRMS = vDrd.ReadDouble();
				mdNormRMS = vDrd.ReadDouble();
				mdRawMaxAmp = vDrd.ReadDouble();
				mdNormMaxAmp = vDrd.ReadDouble();
				mdFreq = vDrd.ReadDouble();
			}


			miYear = vDrd.ReadInt32();

			// Speaker name is absent in layouts before this version; an empty name here triggers
			// the speaker guess further down.
			if (vDrd.FileVersion < 30903)
				msSpeaker = "";
			else
				msSpeaker = vDrd.ReadString();

			if (vDrd.FileVersion < 30909)
			{
				// Old layouts store the sex as a one-character string matching the maSEX_
				// constants; Convert.ToChar needs exactly one character in the string.
				char cSex = Convert.ToChar(vDrd.ReadString());
				switch (cSex)
				{
					case maSEX_FEMALE:
						meSex = nSex.Female;
						break;
					case maSEX_UNKNOWN:
						meSex = nSex.Unknown;
						break;
					default:
						if (cSex == maSEX_MALE)
							meSex = nSex.Male;
						else
						{
							gM.UnexpectedCase("");
						}

						break;
				}
			}
			else
			{
				// this change introduced a safe data conversion from nSex to Sex of tabular treatment (mapping nSex#i -> Sex#i at i= 0-2)
				try
				{
					// A failed read falls back to Unknown so the rest of the row can still load.
					meSex = (nSex)vDrd.ReadInt32();
				}
				catch
				{
					gM.UnexpectedCase("");
					meSex = nSex.Unknown;
				}
			}

			// WARNING: THIS IS INSUFFICIENT FOR ALL PUBLISHERS AND LANGUAGES :-(((

			if (string.IsNullOrEmpty(msSpeaker))
			{
				// these data files are given w/o any information on the lecturer, i.e. they already existed or were created from old ones
				// here we try to guess the correct lecturer by comparing the language and the year

				cZAudioSpeaker cFoundSpeaker = null;

				// Only rows with an empty speaker name are affected; language and recording year
				// together select one of the static speaker constants, and any other combination
				// leaves the speaker empty.
				if (mIsoLang.IsGerman && miYear == 2006)
				{
					cFoundSpeaker = mSPEAKER_DEU_KLITZING;
				}
				else if (mIsoLang.IsEnglish && miYear == 2006)
				{
					cFoundSpeaker = mSPEAKER_ENG_CREEDON;
				}
				else if (mIsoLang.IsFrench && miYear == 2006)
				{
					cFoundSpeaker = mSPEAKER_FRA_TOMAZO;
				}
				else if (mIsoLang.IsItalian && miYear == 2006)
				{
					cFoundSpeaker = mSPEAKER_ITA_GIUDICE;
				}
				else if (mIsoLang.IsSpanish && miYear == 2006)
				{
					cFoundSpeaker = mSPEAKER_SPA_ALVAREZ;
				}
				else
				{
					// year 2002 does not allow for any conclusion

					cFoundSpeaker = null;
				}

				if (cFoundSpeaker != null)
				{
					// A known stored sex that differs from the guessed speaker's sex takes the
					// unexpected-case path, but the speaker's sex still replaces it on the next
					// lines.
					if (meSex != nSex.Unknown && meSex != cFoundSpeaker.Sex)
						gM.UnexpectedCase("");

					msSpeaker = cFoundSpeaker.Name;
					meSex = cFoundSpeaker.Sex;
				}
			}


			// The three added info columns are absent in layouts before this version and become
			// empty strings.
			if (vDrd.FileVersion < 30903)
			{
				msAdd1 = "";
				msAdd2 = "";
                msAdd3 = "";
            }
			else
			{
				msAdd1 = vDrd.ReadString();
				msAdd2 = vDrd.ReadString();
                msAdd3 = vDrd.ReadString();
            }

			// The remaining fields are read the same way in every version.
			mbWrd = vDrd.ReadBool();
			mbPhr = vDrd.ReadBool();
			msIndex = vDrd.ReadString();

			miCountBu = vDrd.ReadInt32();
			miCountEn = vDrd.ReadInt32();
			miCountFr = vDrd.ReadInt32();
			miCountIt = vDrd.ReadInt32();
			miCountSp = vDrd.ReadInt32();

			msOldFolderFile = vDrd.ReadString();

			// Read last, matching its position as the last write in SaveData.
			miStepDone = vDrd.ReadInt32();
		}


		// updated with v3.44
		internal static string TableHeader(cIsoLang vIsoLang)
		{
			// Builds the header row whose 34 tab-terminated columns line up one to one with
			// TableLine; adding a column in one method needs the same column at the same position
			// in the other.
			StringBuilder cbrOutput = new StringBuilder();

			cbrOutput.Append("Status (0 = OK / -1 = deaktiviert wegen Fehler im Text / -2 = deaktiviert weil Text und gesprochener Text nicht übereinstimmen)" + "\t");
			cbrOutput.Append("ISO-Sprache (nach ISO 639-3, z.B. DEU = Deutsch; ENG = Englisch; FRA = Französisch; ITA = Italienisch; SPA = Spanisch)" + "\t");
			cbrOutput.Append("Sprachzusatz (BE = Brit. Englisch; AE = Am. Englisch)" + "\t");
			cbrOutput.Append("Dateipfad" + "\t");
			cbrOutput.Append("ID = Dateiname (ohne die Dateiendung .wav / .mp3)" + "\t");
			cbrOutput.Append("vertonter Text (jeweils mit vorangestelltem Leerzeichen, um Fehldarstellung in Excel zu vermeiden; Klammern wurden beim Vertonen 'aufgelöst', d.h. der Text 'X(Y)' wird gesprochen als 'X XY'; '(X)Y' als 'Y XY'; '(X)Y(Z)' als 'Y YZ XY XYZ')" + "\t");

			// Only the two phonetic captions depend on the language; English rows add the note
			// about British and American variants.
			if (vIsoLang.IsEnglish)
			{
				cbrOutput.Append("Lautschrift Unicode (britische und amerikanische Transkriptionen sind, sofern unterschiedlich, durch '//' voneinander getrennt; eckige Klammern enthalten durch Kommata getrennte Aussprachevarianten; runde Klammern entsprechen den Klammern im Text; drei Zeichen wurden um der besseren Darstellung willen ersetzt: Nr. 720 -> 58 (langer Vokal); Nr. 712 -> 39 (Hauptton), Nr. 716 -> 731 (Nebenton))" + "\t");
				cbrOutput.Append("Lautschrift LSPhonetic (britische und amerikanische Transkriptionen sind, sofern unterschiedlich, durch '//' voneinander getrennt; eckige Klammern enthalten durch Kommata getrennte Aussprachevarianten; runde Klammern entsprechen den Klammern im Text)" + "\t");
			}
			else
			{
				cbrOutput.Append("Lautschrift Unicode (eckige Klammern enthalten durch Kommata getrennte Aussprachevarianten; runde Klammern entsprechen den Klammern im Text; drei Zeichen wurden um der besseren Darstellung willen ersetzt: Nr. 720 -> 58 (langer Vokal); Nr. 712 -> 39 (Hauptton), Nr. 716 -> 731 (Nebenton))" + "\t");
				cbrOutput.Append("Lautschrift LSPhonetic (eckige Klammern enthalten durch Kommata getrennte Aussprachevarianten; runde Klammern entsprechen den Klammern im Text)" + "\t");
			}

			cbrOutput.Append("Audioformat der WAV-Dateien (PCM = Puls-Code-Modulation = unkomprimiertes Standard-Audioformat von WAV-Dateien)" + "\t");
			cbrOutput.Append("Audioformat der MP3-Datei (vbr = variable Bitrate; die Zahl gibt die bei der Codierung verwendete minimale Bitrate an, die nur bei Stille unterschritten wird; alle Dateien wurden mit LAME, Version 3.98 codiert)" + "\t");

			cbrOutput.Append("Dateigröße der WAV-Dateien (in Byte; die Dateigröße der 'rohen' und der normalisierten Datei ist identisch)" + "\t");
			cbrOutput.Append("Dateigröße der MP3-Datei (in Byte; bei Verwendung des MP3-Audioformats 'vbr-96-Q4' ca. 1/7 der Dateigröße des unkomprimierten Formats 'PCM 44 kHz 16 Bit Mono')" + "\t");

			cbrOutput.Append("Dauer (in Sekunden; die Vertonungen wurden einheitlich so geschnitten, dass 75 ms vor der ersten Überschreitung der Amplitude 0,025 sowie 150 ms nach der letzten Unterschreitung beibehalten wurden)" + "\t");
			cbrOutput.Append("Samples (Anzahl)" + "\t");

			cbrOutput.Append("RMS der Rohdatei (RMS = empfundene Lautstärke = root mean square = Wurzel des mittleren Amplitudenquadrats)" + "\t");
			cbrOutput.Append("RMS der normalisierten Dateien (bei den normalisierten Vertonungen wurde die Lautstärke so verändert, dass RMS annähernd einheitlich ist)" + "\t");
			cbrOutput.Append("max. Amplitude der Rohdatei (0-1)" + "\t");
			cbrOutput.Append("max. Amplitude der normalisierten Dateien (0-1)" + "\t");

			cbrOutput.Append("Stimmhöhe (mittlere Frequenz der Sprechstimme in Hz, ermittelt mit einer Vokabeltrainer-eigenen Funktion)" + "\t");

			cbrOutput.Append("Jahr der Aufnahme (2006 = für Vokabeltrainer-Version 3 aufgenommen; 2002 = für Version 2 aufgenommen oder übernommen aus Version 1, von den valmezo-Vokabeltrainern (V2) oder aus der Mirorel-Reihe '... das Sie wirklich brauchen')" + "\t");
			cbrOutput.Append("Name des Sprechers / der Sprecherin" + "\t");
			cbrOutput.Append("Geschlecht (m = Sprecher / f = Sprecherin / ? = nicht erfasst)" + "\t");
            cbrOutput.Append("Copyright / Quelle der Vertonung" + "\t");
            cbrOutput.Append("Zusatz 1 (für künftige Erweiterungen)" + "\t");
			cbrOutput.Append("Zusatz 2 (für künftige Erweiterungen)" + "\t");
            cbrOutput.Append("Zusatz 3 (für künftige Erweiterungen)" + "\t");

			cbrOutput.Append("Kontext im Vokabeleintrag (w = als Stichwort verwendet / s = als Satz verwendet / ws = mal als Stichwort, mal als Satz / ? = kein Beleg)" + "\t");
			cbrOutput.Append("Belegstellen (Gru = Grundwortschatz; NSL = Neue Selbstlernkurse; RLW = Wortschätze der Redaktion Lehrwerke; Idioms = englische Redensarten; 0001... = Vokabelnummer; 1/2 = Sprache; A/B = Stichwort-/Satzteil; 00... = Eingabezeile; ? = kein Beleg)" + "\t");
			cbrOutput.Append("Bu-Belege (Anzahl der Belegstellen in den Wortschätzen des Business English-Wortschatztrainers; 0 = Vertonung wird für dieses Produkt nicht benötigt)" + "\t");
			cbrOutput.Append("En-Belege (Anzahl der Belegstellen in den Wortschätzen des Englisch-Vokabeltrainers (Version 3); 0 = Vertonung wird für dieses Produkt nicht benötigt)" + "\t");
			cbrOutput.Append("Fr-Belege (Anzahl der Belegstellen in den Wortschätzen des Französisch-Vokabeltrainers (Version 3); 0 = Vertonung wird für dieses Produkt nicht benötigt)" + "\t");
			cbrOutput.Append("It-Belege (Anzahl der Belegstellen in den Wortschätzen des Italienisch-Vokabeltrainers (Version 3); 0 = Vertonung wird für dieses Produkt nicht benötigt)" + "\t");
			cbrOutput.Append("Sp-Belege (Anzahl der Belegstellen in den Wortschätzen des Spanisch-Vokabeltrainers (Version 3); 0 = Vertonung wird für dieses Produkt nicht benötigt)" + "\t");

			cbrOutput.Append("früherer Dateiname (die Dateiordner 'Audio-...' entsprechen - bei den April-Mai 2006 erstellten Vertonungen - jeweils der gleichnamigen Aufnahmedatei des Tonstudios, wurden also in derselben Sitzung eingesprochen; die kurzen Dateinamen entsprechen den in Version 2 verwendeten Dateinamen)" + "\t");

			// Every caption ends with a tab, so the header, like each line, carries a trailing
			// tab.
			return cbrOutput.ToString();
		}

		internal string TableLine()
		{
            // Columns follow TableHeader's order; msWavInfoSoftware and miStepDone are not part of
            // the table, and Folder and File are split from msFolderFile into two columns.
            StringBuilder cbrOutput = new StringBuilder();

			cbrOutput.Append(gV.CultStr((int)meStatus, true) + "\t");
            cbrOutput.Append(Lang.CodeUCase(true) + "\t");
            cbrOutput.Append(msRegion + "\t");
            cbrOutput.Append(Folder + "\t");
            cbrOutput.Append(File + "\t");
            cbrOutput.Append(" " + msKey + "\t"); // preceding space is important for Excel display using auto-formatting!
            cbrOutput.Append(" " + msIpaUnicode + "\t"); // preceding space is important for Excel display using auto-formatting!
            cbrOutput.Append(" " + msIpaLSPhonetic + "\t"); // preceding space is important for Excel display using auto-formatting!

			cbrOutput.Append(msWavFormat + "\t");
			cbrOutput.Append(msMP3Format + "\t");

			// Integer counts and sizes go through CultStr with the flag false; doubles also pass a
			// digit count, 4 for duration, RMS and amplitudes, 0 for pitch.
			cbrOutput.Append(gV.CultStr(mlPCMFileSize, false) + "\t");
			cbrOutput.Append(gV.CultStr(mlMP3FileSize, false) + "\t");

			cbrOutput.Append(gV.CultStr(mdDuration, 4, false, false) + "\t");
			cbrOutput.Append(gV.CultStr(miNSample, false) + "\t");

			cbrOutput.Append(gV.CultStr(mdRawRMS, 4, false, false) + "\t");
			cbrOutput.Append(gV.CultStr(mdNormRMS, 4, false, false) + "\t");
			cbrOutput.Append(gV.CultStr(mdRawMaxAmp, 4, false, false) + "\t");
			cbrOutput.Append(gV.CultStr(mdNormMaxAmp, 4, false, false) + "\t");

			cbrOutput.Append(gV.CultStr(mdFreq, 0, false, false) + "\t");

			cbrOutput.Append(gV.CultStr(miYear, false) + "\t");
			cbrOutput.Append(msSpeaker + "\t");
			// Sex is exported as its caption character, e.g. Female gives "f", matching the header
			// legend.
			cbrOutput.Append(SexCaption().ToString() + "\t");
            cbrOutput.Append(msWavInfoCopyright + "\t");
            cbrOutput.Append(msAdd1 + "\t");
            cbrOutput.Append(msAdd2 + "\t");
            cbrOutput.Append(msAdd3 + "\t");

            cbrOutput.Append(RefContext + "\t");
			cbrOutput.Append(RefIDs + "\t");
			cbrOutput.Append(gV.CultStr(miCountBu, false) + "\t");
			cbrOutput.Append(gV.CultStr(miCountEn, false) + "\t");
			cbrOutput.Append(gV.CultStr(miCountFr, false) + "\t");
			cbrOutput.Append(gV.CultStr(miCountIt, false) + "\t");
			cbrOutput.Append(gV.CultStr(miCountSp, false) + "\t");

			cbrOutput.Append(msOldFolderFile + "\t");

			return cbrOutput.ToString();
		}


		// ------------------------------------------------------------
		// speaker sex symbols (kind of constants)
		// ------------------------------------------------------------

		internal char SexCaption()
		{
			// Instance shortcut for the current row's sex.
			return SexCaption(meSex);
		}

		internal static char SexCaption(nSex veSex)
		{
			// An out-of-range enum value, possible after casting a stored integer, takes the
			// unexpected-case path and is shown as the unknown caption.
			switch (veSex)
			{
				case nSex.Male:
					return maSEX_MALE;
				case nSex.Female:
					return maSEX_FEMALE;
				case nSex.Unknown:
					return maSEX_UNKNOWN;
				default:
					gM.UnexpectedCase("");
					return maSEX_UNKNOWN;
			}
		}

		public static string[] Sexes()
		{
			// uses maSEX#i for i= AudioSex.Male - AudioSex.Unknown

			// NOTE changed since v3.64: man=0; woman=1; dunno=2

			return new string[] {SexCaption(nSex.Male).ToString(), SexCaption(nSex.Female).ToString(), SexCaption(nSex.Unknown).ToString()}; // in a method, since caption may change in future
		}

		/// <summary>
		/// Inverse of IndexOfSex for list positions; every index other than 0 or 1, negative ones
		/// included, maps to Unknown, so index 2 and invalid indexes cannot be told apart.
		/// </summary>
		public static nSex SexOfIndex(int viIndex)
		{
			switch (viIndex)
			{
				case 0:
					return nSex.Male;
				case 1:
					return nSex.Female;
				default:
					// including wrong cases
					return nSex.Unknown;
			}
		}

		/// <summary>
		/// The returned index matches the positions in Sexes(), so Sexes()[IndexOfSex(s)] equals
		/// the caption of s.
		/// </summary>
		public static int IndexOfSex(nSex veSex)
		{
			switch (veSex)
			{
				case nSex.Male:
					return 0;
				case nSex.Female:
					return 1;
				case nSex.Unknown:
					return 2;
				default:
					gM.UnexpectedCase("");
					return 2;
			}
		}


		// ------------------------------------------------------------
		// exports
		// ------------------------------------------------------------

		// updated with v3.44
		internal void SaveXml(XmlWriter vxwrNN)
		{
			// Writes sibling elements only, into whatever element the caller has open; the caller
			// must open and close the enclosing row element.
			vxwrNN.WriteElementString("status", XmlConvert.ToString((int)meStatus));
			vxwrNN.WriteElementString("language", Lang.CodeUCase(true));
			vxwrNN.WriteElementString("region", msRegion);
            vxwrNN.WriteElementString("folder", Folder);
            vxwrNN.WriteElementString("filename", File);
			vxwrNN.WriteElementString("key", msKey);
			vxwrNN.WriteElementString("ipa_unicode", msIpaUnicode);
			vxwrNN.WriteElementString("ipa_lsphonetic", msIpaLSPhonetic);

			vxwrNN.WriteElementString("wav_format", msWavFormat);
			vxwrNN.WriteElementString("mp3_format", msMP3Format);

			vxwrNN.WriteElementString("wav_filesize", XmlConvert.ToString(mlPCMFileSize));
			vxwrNN.WriteElementString("mp3_filesize", XmlConvert.ToString(mlMP3FileSize));

			// XmlConvert formats numbers culture-invariantly, so decimals always use a point here,
			// unlike the CultStr values in TableLine.
			vxwrNN.WriteElementString("duration", XmlConvert.ToString(mdDuration));
			vxwrNN.WriteElementString("samplecount", XmlConvert.ToString(miNSample));

			vxwrNN.WriteElementString("raw_rms", XmlConvert.ToString(mdRawRMS));
			vxwrNN.WriteElementString("normalized_rms", XmlConvert.ToString(mdNormRMS));
			vxwrNN.WriteElementString("raw_max_amp", XmlConvert.ToString(mdRawMaxAmp));
			vxwrNN.WriteElementString("normalized_max_amp", XmlConvert.ToString(mdNormMaxAmp));

			vxwrNN.WriteElementString("pitch", XmlConvert.ToString(mdFreq));

			vxwrNN.WriteElementString("year", XmlConvert.ToString(miYear));
			vxwrNN.WriteElementString("speaker_name", msSpeaker);
			// Sex is written as the caption character, not as the integer SaveData stores.
			vxwrNN.WriteElementString("speaker_sex", SexCaption().ToString());
			vxwrNN.WriteElementString("copyright", msWavInfoCopyright);
			vxwrNN.WriteElementString("add1", msAdd1);
			vxwrNN.WriteElementString("add2", msAdd2);
            vxwrNN.WriteElementString("add3", msAdd3);

			vxwrNN.WriteElementString("ref_context", RefContext);
			vxwrNN.WriteElementString("ref_ids", RefIDs);
			vxwrNN.WriteElementString("ref_vok_v3_bu", XmlConvert.ToString(miCountBu));
			vxwrNN.WriteElementString("ref_vok_v3_en", XmlConvert.ToString(miCountEn));
			vxwrNN.WriteElementString("ref_vok_v3_fr", XmlConvert.ToString(miCountFr));
			vxwrNN.WriteElementString("ref_vok_v3_it", XmlConvert.ToString(miCountIt));
			vxwrNN.WriteElementString("ref_vok_v3_sp", XmlConvert.ToString(miCountSp));

			vxwrNN.WriteElementString("old_filename", msOldFolderFile);
		}


		// ------------------------------------------------------------
		// INTERFACES
		// ------------------------------------------------------------

		internal nStatus Status
		{
			get
			{
				return meStatus;
			}

			set
			{
				// without integrity checks!!! ???
				meStatus = value;
			}
		}

		/// <summary>
		/// Both non-negative statuses count as usable and both negative ones as deactivated; any
		/// other value takes the unexpected-case path and counts as not usable.
		/// </summary>
		internal bool StatusIsOK
		{
			get
			{
				switch (meStatus)
				{
					case nStatus.OK:
					case nStatus.OK_CorrectAudio:
						return true;
					case nStatus.Deleted_TextAudioMismatch:
					case nStatus.Deleted_MistakeInText:
						return false;
					default:
						gM.UnexpectedCase("");
						return false;
				}
			}
		}

		internal cIsoLang Lang
		{
			get
			{
                return mIsoLang;
			}
		}

		/// <summary>
		/// Only the file-name part of msFolderFile, exported as its own column and XML element.
		/// </summary>
		internal string File
		{
			get
			{
				return gIO.FileOf(msFolderFile);
			}
		}

		/// <summary>
		/// The directory part of msFolderFile, passed through WithDirSep before export.
		/// </summary>
		internal string Folder
		{
			get
			{
				return gIO.WithDirSep(gIO.DiryOf(msFolderFile));
			}
		}

		internal string FolderFile
		{
			get
			{
				return msFolderFile;
			}
		}

		/// <summary>
		/// Encodes the two flags with the header's legend: both set gives "ws", only word gives
		/// "w", only phrase gives "s", neither gives "?".
		/// </summary>
		internal string RefContext
		{
			get
			{
				if (mbWrd && mbPhr)
					return "ws";
				if (mbWrd)
					return "w";
				if (mbPhr)
					return "s";
				return "?";
			}
		}

		/// <summary>
		/// An empty or null index is exported as "?", the header's marker for no reference.
		/// </summary>
		internal string RefIDs
		{
			get
			{
				if (string.IsNullOrEmpty(msIndex))
					return "?";
				else
					return msIndex;
			}
		}


		/// <summary>
		/// Builds a new cWavInfo on each read, so each caller owns the object and must dispose it,
		/// as SaveWavFileWithInfo does; the title is derived from language, key and msAdd1.
		/// </summary>
		internal cWavInfo WavInfo
		{
            get
            {
                cWavInfo cWinfo = new cWavInfo();
                cWinfo.msTitle = Vok.Core.Med.Wav.cMP3.CodeToMP3Title(mIsoLang, msKey, msAdd1);
                cWinfo.msSoftware = msWavInfoSoftware;
                cWinfo.msCopyright = msWavInfoCopyright;

				return cWinfo;
			}
		}

		/// <summary>
		/// Counts the products with at least one reference, from 0 to 5; for example Bu 0, En 3, Fr
		/// 1, It 0, Sp 0 gives 2.
		/// </summary>
		internal int ProductCount
		{
			get
			{
				int iProductCount = 0;

				if (miCountBu > 0)
					iProductCount += 1;
				if (miCountEn > 0)
					iProductCount += 1;
				if (miCountFr > 0)
					iProductCount += 1;
				if (miCountIt > 0)
					iProductCount += 1;
				if (miCountSp > 0)
					iProductCount += 1;

				return iProductCount;
			}
		}


		/// <summary>
		/// Sets the identity and source fields of a new row; Key goes through the property so the
		/// hash matches, and the previous location is kept apart from the new relative path.
		/// </summary>
		internal void SetMainInfo(cIsoLang vIsoLang, string vsRegion, string vsKey, string vsOldFolderFile, string vsNewFolderFile, string vsWavInfoSoftware, string vsWavInfoCopyright, string vsAdd1, string vsAdd2, string vsAdd3)
		{
			// Gru-En-0002-2B-00 -> ENG/Gru-En-0002-2B-00.mp3
			// Gru-En-0002-2B-00 -> ENG/Gru-En-0002-2B-00.wav
			// (NormAudio-Quarantain/Gru-En-0002-002B-00.wav -> ENG/Gru-En-0002-002B-00.wav)

			mIsoLang = vIsoLang;
			msRegion = vsRegion;
			Key = vsKey;

			msOldFolderFile = vsOldFolderFile;
			msFolderFile = vsNewFolderFile;

			msWavInfoSoftware = vsWavInfoSoftware;
			msWavInfoCopyright = vsWavInfoCopyright;

			msAdd1 = vsAdd1;
			msAdd2 = vsAdd2;
			msAdd3 = vsAdd3;
		}

		/// <summary>
		/// Overwrites year, speaker and sex as given; none of the three is checked against the
		/// static speaker list.
		/// </summary>
		internal void SetRecordingInfo(int viYear, string vsSpeakerName, nSex veSpeakerSex)
		{
			miYear = viYear;
			msSpeaker = vsSpeakerName;
			meSex = veSpeakerSex;
		}

		// updated with v3.45
		internal void SetIndex(string vsIndex)
		{
			// gru-En-0002-2A-00; gru-Sp-0002-2A-0004-201; Idioms-001; RLW-001 = ?
			// NSL-Bu-0001-1B-00; Gru-Bu-0004-2B-00; RLW-Bu-105 = ?

			msIndex = vsIndex;

			// Counts are gathered in locals and assigned at the end, so calling SetIndex again
			// replaces the previous counts instead of adding to them.
			int iCj_Bu = 0;
			int iCj_En = 0;
			int iCj_Fr = 0;
			int iCj_It = 0;
			int iCj_Sp = 0;

            // The index is a semicolon list of references; for example "Gru-En-0002-2A-00;
            // RLW-Fr-12" adds one to En and one to Fr.
            foreach (string s in vsIndex.Split(';'))
            {
				// Each trimmed entry is classified by its first six characters, matched
				// case-sensitively against prefixes made of source and product, with "Idioms"
				// counting as English.
				switch (gV.SecureLeft(s.Trim(), 6))
				{
					// Empty entries, e.g. from a trailing semicolon or an empty index, are skipped
					// without counting.
					case "":
						break;

						// business english is only tested for Grundwortschatz and Neue Selbstlernkurse ...:
					case "Gru-Bu":
					case "NSL-Bu":
						iCj_Bu += 1;
						break;

                    // vocab:

					case "Gru-En":
					case "NSL-En":
					case "RLW-En":
					case "Idioms":
						iCj_En += 1;
						break;

					case "Gru-Fr":
					case "NSL-Fr":
					case "RLW-Fr":
						iCj_Fr += 1;
						break;

					case "Gru-It":
					case "NSL-It":
					case "RLW-It":
						iCj_It += 1;
						break;

					case "Gru-Sp":
					case "NSL-Sp":
					case "RLW-Sp":
						iCj_Sp += 1;
						break;

					default:
						gM.UnexpectedCase("");
						break;
				}
			}

			// Counts are stored only after every entry has been classified.
			miCountBu = iCj_Bu;
			miCountEn = iCj_En;
			miCountFr = iCj_Fr;
			miCountIt = iCj_It;
			miCountSp = iCj_Sp;

			// These tests are case-sensitive substring matches on ".1A." and "-1A-" and similar, so
			// an index written with either '.' or '-' separators sets the flags.
			mbWrd = vsIndex.Contains(".1A.") || vsIndex.Contains(".2A.") || vsIndex.Contains("-1A-") || vsIndex.Contains("-2A-"); // remember lower case compliance with v2 and before; crapy because change with upcase by v3
			mbPhr = vsIndex.Contains(".1B.") || vsIndex.Contains(".2B.") || vsIndex.Contains("-1B-") || vsIndex.Contains("-2B-");
		}


		// ------------------------------------------------------------


		// to be called once raw wav file has been generated
		// normalized wav file has not yet been created -> cannot get max amplitude and RMS values
		// set after raw wav file has been generated
		internal void SetRawPCMInfo(string vsPth, cWavFile vWavFile, bool vbDisposeWavFile, cUI vUI)
		{
			// The WAV format and file size come from the raw file at vsPth, which must exist for a
			// meaningful size.
			msWavFormat = vWavFile.FormatShort(vUI);
			mlPCMFileSize = gIO.SecureFileSize(vsPth);
			mdDuration = vWavFile.Duration;
			miNSample = vWavFile.miNSample;
			
			mdRawRMS = vWavFile.RMS;
			// The cast keeps the division fractional, giving the 0-1 ratio that the header
			// describes, e.g. 16384 / 32767 is about 0.5. The pitch is computed last, after every
			// other read of vWavFile, because the dispose flag is passed along to it.
			mdRawMaxAmp = vWavFile.MaxAmp(false) / (double)vWavFile.MaxPossibleAmp;


			// set basic freq
			mdFreq = vWavFile.BasicFreq(vbDisposeWavFile);
		}


		// to be called once normalized wav file has been generated
		internal void SetNormalizedPCMInfo(cWavFile vWavFile)
		{
			// Must follow SetRawPCMInfo and run on the normalized file; only the two normalized
			// values are updated, in the same 0-1 ratio form.
			mdNormRMS = vWavFile.RMS;
			mdNormMaxAmp = vWavFile.MaxAmp(false) / (double)vWavFile.MaxPossibleAmp;
		}


		// set after mp3 file has been generated
		internal void SetMP3Info(string vsMP3Pth, cMP3 vMP3)
		{
			// The size is read from the MP3 path just written; the format string comes from the
			// shared publishing format, not from vMP3.
			mlMP3FileSize = gIO.SecureFileSize(vsMP3Pth);
            msMP3Format = cMP3.FormatForPublishing();
		}

		// ------------------------------------------------------------


        internal void SaveWavFileWithInfo(cWavFile vSourceWavFile, string vsDestPth)
        {
			// WavInfo builds a fresh object that this method owns and disposes after saving.
			cWavInfo cWinfo = WavInfo;
			// An existing destination is removed first; otherwise its directory is created so the
			// save can write there.
			if (gIO.FileExists(vsDestPth))
				gIO.SecureKill(vsDestPth);
			else
				gIO.CreateDiryForPth(vsDestPth);

			vSourceWavFile.Save(vsDestPth, cWinfo, false);
			cWinfo.Dispose();
        }


		// ------------------------------------------------------------
		// DEV
		// ------------------------------------------------------------

		// WARNING: updated with v3.44

		internal void ConvertToUnicode_DEV(cIsoLang vIsoLangOld, cIsoLang vIsoLangNew, string vsCodeOld, string vsCodeNew)
		{
			// Only rows already in the old language are converted; any other row takes the
			// unexpected-case path and stays unchanged.
			if (mIsoLang.Code(true) != vIsoLangOld.Code(true))
			{
				gM.UnexpectedCase("");
				return;
			}

			// The old paths are captured before the language and folder change, because the copy
			// at the end needs the source locations, which PthCut and PthNormalized no longer
			// return afterwards.
			string sPthCut = PthCut;
			string sPthNormalized = PthNormalized;

			mIsoLang = vIsoLangNew;

			// The old code is replaced by the new one within the relative path, which moves the
			// row to the new language folder.
			msFolderFile = gV.SReplace(msFolderFile, vsCodeOld, vsCodeNew, false);

			// The key is rewritten in a local, and Key is assigned only at the end so the hash is
			// computed once, from the final text.
			string sKeyNew = Key;
			sKeyNew = gV.SReplace(sKeyNew, "[H61]", "[", false);
			sKeyNew = gV.SReplace(sKeyNew, "[H63]", "]", false);

			// The Old Hebrew correction runs before msAdd1 is filled, so msAdd1 keeps the
			// corrected key still in the old encoding.
			if (vIsoLangNew.IsOldHebrew)
				sKeyNew = Vok.Core.Med.cMediaColl.CorrectOldHebrewBWHEB(sKeyNew);

			// msAdd1 records the old code and the pre-conversion key, e.g. "<old code>: <key>",
			// but only if it is still empty.
			if (string.IsNullOrEmpty(msAdd1))
				msAdd1 = vIsoLangOld.CodeUCase(true) + ": " + sKeyNew;
			else
				gM.UnexpectedCase("");

			// WARNING - totally inconsistent :-((
			// we supposedly need two functions for BWGRK and BWHEB and their respective 'new' encodings (which are in turn inconsistent with each other, see cTheoFonts)

			if (vIsoLangOld.IsOldGreek_BWGRK_OLD)
				sKeyNew = Vok.Core.VEntry.Sty.cTheoFonts.UnicodeOfBwGrk(sKeyNew, false);
			else if (vIsoLangOld.IsOldHebrew_BWHEB_OLD)
				sKeyNew = Vok.Core.VEntry.Sty.cTheoFonts.UnicodeOfBwHeb(sKeyNew, false);
			else
				gM.UnexpectedCase("");

			// Assigning through the property updates the hash for the converted key.
			Key = sKeyNew;

			// Target directories are created for all three new paths before any copy.
			gIO.CreateDiryForPth(PthCut);
			gIO.CreateDiryForPth(PthNormalized);
			gIO.CreateDiryForPth(PthMP3AsRef);

			// Cut and normalized WAVs are copied from the captured old paths to the new ones; the
			// old files stay in place.
			gIO.SecureFileCopy(sPthCut, PthCut);
			gIO.SecureFileCopy(sPthNormalized, PthNormalized);

		}


		/// <summary>
		/// Returns the position of the row's speaker in the priority list, so lower means
		/// preferred; for example list {"A", "B"} and speaker "B" give 1. Missing lists, empty
		/// speaker names and unlisted speakers all give int.MaxValue, which sorts them last; the
		/// comparison is exact and case-sensitive.
		/// </summary>
		internal int SpeakerPriority(string[] vsSpeakerPriority)
		{
			if (vsSpeakerPriority == null || vsSpeakerPriority.Length == 0)
				return int.MaxValue;

			if (string.IsNullOrEmpty(msSpeaker))
				return int.MaxValue;

			int iRet = int.MaxValue;
			for (int i = 0; i <= vsSpeakerPriority.Length - 1; i++)
			{
				if (msSpeaker == vsSpeakerPriority[i])
				{
					iRet = i;
					break;
				}
			}

			return iRet;
		}

		// NOT USED
		internal void CopyFrom_UNUSED(cAudioTableFile vSource, string vsNewFolderFile, string vsKeyNew)
		{
			// WARNING - hard-coded mapping AND conceptlessly OK/edits_needed/edited-status is implied

			meStatus = vSource.meStatus;
            mIsoLang = vSource.mIsoLang;
			msRegion = vSource.msRegion;

			msFolderFile = vsNewFolderFile;

			Key = vsKeyNew;

			msIpaUnicode = vSource.msIpaUnicode;
			msIpaLSPhonetic = vSource.msIpaLSPhonetic;

			msWavInfoSoftware = vSource.msWavInfoSoftware;
			msWavInfoCopyright = vSource.msWavInfoCopyright;

			msWavFormat = vSource.msWavFormat;
			msMP3Format = vSource.msMP3Format;

			mlPCMFileSize = vSource.mlPCMFileSize;
			mlMP3FileSize = vSource.mlMP3FileSize;

			mdDuration = vSource.mdDuration;
			miNSample = vSource.miNSample;

			mdRawRMS = vSource.mdRawRMS;
			mdNormRMS = vSource.mdNormRMS;
			mdRawMaxAmp = vSource.mdRawMaxAmp;
			mdNormMaxAmp = vSource.mdNormMaxAmp;

			mdFreq = vSource.mdFreq;

			miYear = vSource.miYear;
			msSpeaker = vSource.msSpeaker;
			meSex = vSource.meSex;

			msAdd1 = vSource.msAdd1;
			msAdd2 = vSource.msAdd2;
            msAdd3 = vSource.msAdd3;

            mbWrd = false;
			mbPhr = false;
			msIndex = "";

			miCountBu = 0;
			miCountEn = 0;
			miCountFr = 0;
			miCountIt = 0;
			miCountSp = 0;

			msOldFolderFile = vSource.msOldFolderFile;

			miStepDone = 3;
		}



		// ------------------------------------------------------------

		internal bool Matches(nStatusCondition veStatusCondition)
		{
			// AnyOKOrDeleted accepts every row, and MustBeDeleted is exactly the negation of
			// StatusIsOK; an unknown condition takes the unexpected-case path and rejects the row.
			switch (veStatusCondition)
			{
				case nStatusCondition.AnyOKOrDeleted:
					return true;
				case nStatusCondition.MustBeOK:
					return StatusIsOK;
				case nStatusCondition.MustBeDeleted:
					return !StatusIsOK;
				default:
					gM.UnexpectedCase("");
					return false;
			}
		}



	}
}
