/*
 * Builds a vocabulary entry from VT1 data, and reads VT1 vocabulary and chapter records.
 * cConvertVT1EntryBuilder writes incoming text into a cVEntry, into either the current word or
 * phrase line or that line's current additional-info element. It moves leading separator
 * characters into the separator bits, starts a new line or element at a later CR/LF, and turns an
 * apostrophe marker into a Sort special bit. cConvertVT1Meds and cConvertVT1MedType split a
 * '$'-separated media description into audio, picture and video references per level, and the
 * builder attaches one level per call. cConvertVT1Voc and cConvertVT1Chap read fixed field
 * sequences from a cInput. cCrypt_VT2 holds static byte transforms (column mixing, running sums,
 * XOR, random padding, base-32 text) that Crypt and DeCrypt chain per nType.
 */
using System.Text;
using System;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.Settings;

namespace Vok.Core.Upgrade
{

	/// <summary>
	/// Keeps a write cursor into mVEntry: mbWritingAddInf decides whether text and media go to
	/// mCurVLin or to mCurVAddInf, and Result serializes whatever has been built so far.
	/// </summary>
	internal class cConvertVT1EntryBuilder
	{
		/// <summary>
		/// A text that starts while the target content is empty has its leading run of these
		/// characters moved to the separator bits instead of the content.
		/// </summary>
		private const  string   msSEP_CHARS = ".,;: \r\n";

		internal cVEntry        mVEntry;
		/// <summary>
		/// Only CreateNewVLinPhr sets this and nothing here clears it, so once a phrase line is
		/// started every later line is also built as a phrase.
		/// </summary>
		internal bool mbWritingPhr;
		/// <summary>
		/// True while text goes to mCurVAddInf; CreateNewVAddInfElem sets it and CreateNewVLin
		/// clears it.
		/// </summary>
		internal bool mbWritingAddInf;
		internal cVLin          mCurVLin;
		internal cVAddElem      mCurVAddInf;
		/// <summary>
		/// -1 means no open gap; GapStart loads the next free gap number of the line content, and
		/// every new line or element resets it.
		/// </summary>
		internal int miIGap;
		/// <summary>
		/// Style tag stored with each appended text piece; "0" is the default, which SetStySc also
		/// uses for a single blank.
		/// </summary>
		internal string msCurStySc;
		internal cConvertVT1Meds mMeds;
		/// <summary>
		/// Character set id; when non-zero, AppendText converts incoming text to Unicode through
		/// gM.mCharSets before storing it.
		/// </summary>
		internal int miMainCS;
		/// <summary>
		/// Marker that AppendText2 replaces, once per line, by a Sort special bit in the line
		/// content.
		/// </summary>
		internal string msApostr;
		internal cWinOptConvertVT1 mOpt;

		internal cConvertVT1EntryBuilder(int viLang, string vsMMed, int viMainCS,
		                                 string vsApostr, cWinOptConvertVT1 vOpt)
		{
			mVEntry = new cVEntry(viLang);
			mbWritingPhr = false;
			// Creates the first line so that mCurVLin is set before any AppendText; mbWritingPhr
			// is false here, so that first line is a word line.
			CreateNewVLin();
			msCurStySc = "0";
			mMeds = new cConvertVT1Meds(vsMMed);
			miMainCS = viMainCS;
			msApostr = vsApostr;
			mOpt = vOpt;
		}//Con

		/// <summary>
		/// Releases the entry and the media description; the builder must not be used after this.
		/// </summary>
		internal void Dispose()
		{
			mVEntry.Dispose();
			mVEntry = null;
			mCurVLin = null;
			mCurVAddInf = null;
			mMeds.Dispose();
			mMeds = null;
		}//Dis


		/// <summary>
		/// Used when a CR/LF splits the text: the new target stays of the same kind, an info
		/// element while in info mode and otherwise a line.
		/// </summary>
		internal void CreateNewVLinOrVAddInfElem()
		{
			// CreateNewVLinOrVAddInfElem
			//##############################################################################################

			if ( mbWritingAddInf )
			{
				CreateNewVAddInfElem();
			}
			else
			{
				CreateNewVLin();
			}//fi
		}//Proc CreateNewVLinOrVAddInfElem


		/// <summary>
		/// Switches to phrase mode for good, then adds the phrase line.
		/// </summary>
		internal void CreateNewVLinPhr()
		{
			// CreateNewVLinPhr
			//##############################################################################################

			mbWritingPhr = true;
			CreateNewVLin();
		}//Proc CreateNewVLinPhr


		/// <summary>
		/// Adds a line with empty separator and content bits to the entry and makes it the target;
		/// the old info element is dropped so later text cannot land in the previous line's info.
		/// </summary>
		internal void CreateNewVLin()
		{
			// CreateNewVLin
			//##############################################################################################

			mbWritingAddInf = false;
			if ( mbWritingPhr )
			{
				mCurVLin = mVEntry.BuildAddPhr(cVLin.nType.Normal, new cVBits(), new cVBits());
			}
			else
			{
				mCurVLin = mVEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(), new cVBits());
			}//fi

			mCurVAddInf = null;

			miIGap = -1;
		}//Proc CreateNewVLin


		/// <summary>
		/// Adds an empty element to the info list of the current line and makes it the target; the
		/// IsPhr flag passes the line kind to the element.
		/// </summary>
		internal void CreateNewVAddInfElem()
		{
			// CreateNewVAddInfElem
			//##############################################################################################

			mbWritingAddInf = true;

			mCurVAddInf = mCurVLin.mVAdds.TypeInf.AddEmptyElem(mCurVLin.IsPhr);

			miIGap = -1;
		}//Proc CreateNewVAddInfElem


		/// <summary>
		/// Public entry for text; the conversion happens once here, so the recursive AppendText2
		/// works only on Unicode text.
		/// </summary>
		internal void AppendText(string vsText)
		{
			// AppendText
			//##############################################################################################

			if ( miMainCS != 0 )
			{
				vsText = gM.mCharSets.UnicodeText(miMainCS, vsText);
			}//fi

			AppendText2(vsText);
		}//Proc AppendText


		/// <summary>
		/// Example with all mbSepAt true and content empty: ", abc\r\nxyz" puts ", " into the
		/// separators and "abc" into the content, then starts a new line and recurses on "\r\nxyz",
		/// where "\r\n" becomes the separator and "xyz" the content.
		/// </summary>
		private void AppendText2(string vsText)
		{
			// AppendText2
			//##############################################################################################

			cVBits veSep = null;
			cVBits veCont = null;

			int kPos;
			string sBlanks;
			int kApostrPos;

			if ( mbWritingAddInf )
			{
				veSep = mCurVAddInf.mSep;
				veCont = mCurVAddInf.mCont;
			}
			else
			{
				veSep = mCurVLin.mSep;
				veCont = mCurVLin.mCont;
			}//fi

			// Only at the start of an empty content can leading separators be split off; once text
			// exists they stay in the content.
			if ( veCont.IsEmpty )
			{
				// Anfang mit Trenner-Wort?
				
				string  sSep = IdentifySep(vsText, 0);

				if ( gV.StrHasContent(sSep) )
				{
					veSep.AddOrAppendTaggedText(sSep, "0", "\r\n", "\n", "\t");
				}//fi

				// sSep is a prefix of vsText, so this strips exactly those leading characters; for
				// empty text both lengths are 0 and nothing changes.
				if ( vsText.Length >= sSep.Length )
				{
					vsText = vsText.Substring(sSep.Length);
				}//fi
			}//fi

			// Blanks nur innerhalb umbrechen geht nur dblSpace-Bearbeitung, nicht im globalen Suchen/Ersetzen (im PC/M noch gar nicht realisiert)
			if ( ! mOpt.mbSepAt[0] ) vsText = gV.SReplace(vsText, ", ",  ",\u00A0", false);
			if ( ! mOpt.mbSepAt[1] ) vsText = gV.SReplace(vsText, "; ",  ";\u00A0", false);
			// With option index 2 off, every CR/LF pair becomes " - " here, so the split below
			// never happens and all text stays in one line.
			if ( ! mOpt.mbSepAt[2] ) vsText = gV.SReplace(vsText, "\r\n", " - ",  false);

			// Nach PC/M nur alleinstehende CR/LF als Trennfuge buchen, Andere Zeichen speichern, da sie im PC/M dann im Text sind
			kPos = vsText.IndexOf("\r\n", StringComparison.Ordinal);
			sBlanks = "";
			if ( kPos >= 1 )
			{
				sBlanks = vsText.Substring(kPos);
				vsText = vsText.Substring(0, kPos);
			}//fi

			// CR/LF umwandeln...
			vsText = gV.SReplace(vsText, "\r", " - ", false);
			vsText = gV.SReplace(vsText, "\n", " - ", false);
			vsText = gV.SReplace(vsText, "\t", " / ", false);

			// Only the first marker counts; in info mode, without a marker, or when the content
			// already has a Sort bit, the text is appended unchanged, so a line gets at most one
			// Sort bit.
			kApostrPos = vsText.IndexOf(msApostr, StringComparison.Ordinal);
			if ( mbWritingAddInf || kApostrPos < 0 || veCont.Contains(cVBit.nSpecial.Sort) )
			{
				veCont.AddOrAppendText(vsText, msCurStySc, -1);
			}
			else
			{
				// Example with marker "'": "l'eau" becomes text "l", a Sort special bit, then text
				// "eau"; an empty head or tail adds no text bit.
				if ( kApostrPos >= 1 )
				{
					veCont.AddOrAppendText(vsText.Substring(0, kApostrPos), msCurStySc, -1);
				}//fi

				veCont.AddSpecial(cVBit.nSpecial.Sort, "0", -1);

				if ( kApostrPos + msApostr.Length < vsText.Length )
				{
					veCont.AddOrAppendText(vsText.Substring(kApostrPos + msApostr.Length), msCurStySc, -1);
				}//fi
			}//fi

			// Restblanks...
			if ( gV.StrHasContent(sBlanks) )
			{
				CreateNewVLinOrVAddInfElem();
				AppendText2(sBlanks);
			}//fi

		}//Proc AppendText2


		/// <summary>
		/// Each call moves on by one media level and attaches that level's references to the
		/// current line or info element.
		/// </summary>
		internal void WriteNextVMedsLevel()
		{
			// WriteNextVMedsLevel
			//##############################################################################################

			if ( mbWritingAddInf )
			{
				mMeds.CreateVMedsForNextLevel(mCurVAddInf.mVMeds);
			}
			else
			{
				mMeds.CreateVMedsForNextLevel(mCurVLin.mVMeds);
			}//fi
		}//Proc WriteNextVMedsLevel


		/// <summary>
		/// In info mode miIGap is left unchanged.
		/// </summary>
		internal void GapStart()
		{
			//==========================================================================================

			if ( ! mbWritingAddInf )
			{
				miIGap = mCurVLin.mCont.GapNumFree();
			}//fi
		}//Proc GapStart


		internal void GapEnd()
		{
			//==========================================================================================

			miIGap = -1;
		}//Proc GapEnd


		/// <summary>
		/// Returns the run of separator characters starting at vkStart, e.g. "; x" from 0 gives ";
		/// "; it is empty when the text is empty or its first character is not a separator.
		/// </summary>
		internal static string IdentifySep(string vsText, int vkStart)
		{
			// IdentifySep
			//##############################################################################################
			
			if ( string.IsNullOrEmpty(vsText) ) return "";

			var sResult = new StringBuilder();

			int k = vkStart;
			while ( k < vsText.Length )
			{
				if ( ! gV.StrContains(msSEP_CHARS, vsText[k]) ) break;
				sResult.Append(vsText[k]);
				k++;
			}//while

			return sResult.ToString();
		}//Fun IdentifySep
		/// <summary>
		/// A single blank means no style and maps to the default "0"; any other value is kept as
		/// given.
		/// </summary>
		internal void SetStySc(string vsStySc)
		{
			if ( vsStySc == " " )
			{
				msCurStySc = "0";
			}
			else
			{
				msCurStySc = vsStySc;
			}//fi
		}//Proc SetStySc


		internal string Result()
		{
			return mVEntry.ToStringV(true);
		}//Fun Result
	}//Cla cConvertVT1EntryBuilder



	/// <summary>
	/// Media description split by '$' into a fixed number of types by position: 0 audio, 1 picture,
	/// 2 video, as CreateVMedsForNextLevel adds them; miIMedLevel counts the levels handed out so
	/// far.
	/// </summary>
	internal class cConvertVT1Meds
	{
		internal cConvertVT1MedType [] mMedType;
		internal const int miMED_TYPE_COUNT = 3;
		internal int miIMedLevel;

		
		internal cConvertVT1Meds(string vsMeds)
		{
			// cConvertVT1Meds
			//##############################################################################################
			
			var asMedInfo = vsMeds.Split('$');
			mMedType = new cConvertVT1MedType [miMED_TYPE_COUNT];
			for ( int kType = 0; kType < miMED_TYPE_COUNT; kType++ )
			{
				if ( asMedInfo == null || kType >= asMedInfo.Length )
				{
					mMedType[kType] = new cConvertVT1MedType("");
				}
				else
				{
					mMedType[kType] = new cConvertVT1MedType(asMedInfo[kType]);
				}//fi
			}//for ( kType...

			miIMedLevel = 0;
		}//Con cConvertVT1Meds


		internal void Dispose()
		{
			// Dispose
			//##############################################################################################
			
			for ( int kType = 0; kType < miMED_TYPE_COUNT; kType++ )
			{
				mMedType[kType].Dispose();
				mMedType[kType] = null;
			}//for ( kType...
		}//Dis


		/// <summary>
		/// Largest level count among the three types; an empty description still counts one level,
		/// because splitting "" gives one empty entry.
		/// </summary>
		internal int LevelCountMax()
		{
			// LevelCountMax
			//##############################################################################################

			int iResult = 0;

			for ( int kType = 0; kType < miMED_TYPE_COUNT; kType++ )
			{
				iResult = System.Math.Max(iResult, mMedType[kType].LevelCount());
			}//for ( kType...

			return iResult;
		}//Fun LevelCountMax


		/// <summary>
		/// Example: an audio part with references "a" and "b" on two levels gives "a.wav" on the
		/// first call, "b.wav" on the second and no audio after that.
		/// </summary>
		internal void CreateVMedsForNextLevel(cVMeds vVMeds)
		{
			// CreateVMedsForNextLevel
			//##############################################################################################

			miIMedLevel++;

			if ( vVMeds == null )
			{
				gM.UnexpectedCase("");
				return;
			}//fi

			for ( int kType = 0; kType < miMED_TYPE_COUNT; kType++ )
			{
				if (mMedType[kType].LevelCount() >= miIMedLevel)
				{
					// Levels are 1-based, so level n reads index n-1; empty references add
					// nothing.
					string sRef = mMedType[kType].msRefOfLevel[miIMedLevel - 1];
					if ( ! string.IsNullOrEmpty(sRef) )
					{
						switch (kType)
						{
							case 0:
								sRef += ".wav";
								vVMeds.TypeAud.AddElem(sRef, false);
								break;

							case 1:
								sRef += ".wmf";
								vVMeds.TypePic.AddElem(sRef, false);
								break;

							case 2:
								sRef += ".avi";
								vVMeds.TypeVid.AddElem(sRef, false);
								break;

							default:
								gM.UnexpectedCase("");
								break;
						}//switch
					}//fi
				}//fi
			}//for ( kType...
		}//Proc CreateVMedsForNextLevel
	}//Cla cConvertVT1Meds



	/// <summary>
	/// References of one media type, one entry per level, split at gM.msCR1_ARRAY; empty entries
	/// are kept so each level stays at its position.
	/// </summary>
	internal class cConvertVT1MedType
	{
		internal string [] msRefOfLevel;


		internal cConvertVT1MedType(string vsMed)
		{
			// cConvertVT1MedType
			//##############################################################################################

			msRefOfLevel = vsMed.Split(gM.msCR1_ARRAY, StringSplitOptions.None);
		}//Con cConvertVT1MedType


		/// <summary>
		/// Returns 0 only after Dispose has cleared the array.
		/// </summary>
		internal int LevelCount()
		{
			// LevelCount
			//##############################################################################################

			if ( msRefOfLevel != null )
			{
				return msRefOfLevel.Length;
			}
			else
			{
				return 0;
			}//fi
		}//Fun LevelCount


		internal void Dispose()
		{
			// Dis
			//##############################################################################################

			msRefOfLevel = null;
		}//Dis

	}//Cla cConvertVT1MedType



	/// <summary>
	/// One vocabulary record from the input: three shorts (chapter, star, mark), then attribute,
	/// word and meaning strings, read one after another, so the read order is the record layout.
	/// </summary>
	internal class cConvertVT1Voc
	{
		internal string msWord;
		internal string msMean;
		internal short mhChap;
		internal short mhStar;
		internal short mhMark;
		internal string msAttr;

		internal cConvertVT1Voc(cInput vInput)
		{
			// cConvertVT1Voc
			//##############################################################################################

			if ( ! gM.AssertTrue(true) ) return;

			LoadVT1(vInput);

		}//Con cConvertVT1Voc

		
		private void LoadVT1(cInput vInput)
		{
			// LoadVT1
			//##############################################################################################
			
			if ( ! gM.AssertTrue(true) ) return;
			mhChap = vInput.ReadSho();
			mhStar = vInput.ReadSho();
			mhMark = vInput.ReadSho();

			msAttr = vInput.ReadStrWithoutRestore();
			msWord = vInput.ReadStrWithoutRestore();
			msMean = vInput.ReadStrWithoutRestore();
		}//Sub LoadVT1

	}//Cla cConvertVT1Voc



	/// <summary>
	/// One chapter record: its name, then two shorts read into mhVMin and mhVMax.
	/// </summary>
	internal class cConvertVT1Chap
	{
		internal string msName;
		internal short mhVMin;
		internal short mhVMax;

		internal cConvertVT1Chap(cInput vInput)
		{
			// cConvertVT1Chap
			//##############################################################################################

			if ( ! gM.AssertTrue(true) ) return;

			LoadVT1(vInput);
		}//Con cConvertVT1Chap

		
		private void LoadVT1(cInput vInput)
		{
			// LoadVT1
			//##############################################################################################
			
			if ( ! gM.AssertTrue(true) ) return;
			msName = vInput.ReadStrWithoutRestore();
			mhVMin = vInput.ReadSho();
			mhVMax = vInput.ReadSho();
		}//Sub LoadVT1

	}//Cla cConvertVT1Chap



	/// <summary>
	/// Static transforms on texts held as arrays of shorts, one per character; each transform
	/// changes the array in place or returns a new one, and Crypt and DeCrypt chain them per nType.
	/// </summary>
	internal class cCrypt_VT2
	{
		// cCrypt_VT2
		//##############################################################################################

		internal enum nType
		{
			Licence_VT2=1,
			LangTable,
			LicenceToWeb,
			SubmitUserStat
		}//Enu nType
		
		/// <summary>
		/// Has only static members; the private constructor prevents instances.
		/// </summary>
		private cCrypt_VT2()
		{
		}//Con cCrypt_VT2


		/// <summary>
		/// Maps each character through gV.AscO to one short; StringOfShortArray maps back through
		/// gV.ChrO.
		/// </summary>
		private static short [] ShortArrayOfString_UNUSED(string vsText)
		{
			// ShortArrayOfString
			//##############################################################################################

			short[] hResult = new short [vsText.Length];

			for ( int k = 0; k < vsText.Length; k++ )
			{
				hResult[k] = (short)gV.AscO(vsText[k]);
			}//for ( k...

			return hResult;
		}//Fun ShortArrayOfString


		private static string StringOfShortArray_UNUSED(short [] vhText)
		{
			// StringOfShortArray
			//##############################################################################################
			
			var sbResult = new StringBuilder();
			for ( int k = 0; k < vhText.Length; k++ )
			{
				sbResult.Append(gV.ChrO(vhText[k]));
			}//for ( k...

			return sbResult.ToString();
		}//Fun StringOfShortArray


		/// <summary>
		/// Types without a case, such as Licence_VT2, are only converted to shorts and back; for
		/// the other types DeCrypt lists the matching steps in reverse order.
		/// </summary>
		internal static string Crypt_UNUSED(cCrypt_VT2.nType veType, string vsText)
		{
			// Crypt
			//##############################################################################################
			
			if ( string.IsNullOrEmpty(vsText) ) return "";

			short [] hText = ShortArrayOfString_UNUSED(vsText);

			switch (veType)
			{
				case nType.LangTable:
					CryptMixByte_UNUSED(hText, 2, 4);
					
					short [] hKey1_LangTable = {0}; // placeholder
					short [] hKey2_LangTable = {0}; // placeholder
					CryptXOR_UNUSED(hText, hKey1_LangTable, hKey2_LangTable);

					CryptSum_UNUSED(hText, 29);
					break;


				case nType.LicenceToWeb:
					short [] hKey1_LicToWeb = {0}; // placeholder
					short [] hKey2_LicToWeb = {0}; // placeholder
					CryptXOR_UNUSED(hText, hKey1_LicToWeb, hKey2_LicToWeb);

					hText = ShortArrayOfString_UNUSED(CryptAddRnd_UNUSED(StringOfShortArray_UNUSED(hText), 6));

					CryptMixByte_UNUSED(hText, 0, 3);

					CryptSum_UNUSED(hText, 172);

					hText = ShortArrayOfString_UNUSED(Crypt32_UNUSED(StringOfShortArray_UNUSED(hText), 9-2, 9));
					break;


				case nType.SubmitUserStat:
					short [] hKey1_SubmitUserStat = {0}; // placeholder
					CryptXOR_UNUSED(hText, hKey1_SubmitUserStat, null);

					hText = ShortArrayOfString_UNUSED(CryptAddRnd_UNUSED(StringOfShortArray_UNUSED(hText), 71));

					CryptMixByte_UNUSED(hText, 0, 5);

					CryptSum_UNUSED(hText, 67);

					hText = ShortArrayOfString_UNUSED(Crypt32_UNUSED(StringOfShortArray_UNUSED(hText), 24, 17));
					break;

			}//switch (veType)

			
			return StringOfShortArray_UNUSED(hText);
		}//Fun Crypt


		/// <summary>
		/// Reads the text column by column with stride viStepLen, starting with column (vkStart+1)
		/// mod viStepLen. Example: 5 values, start 0, step 3 read columns 1, 2, 0, giving t1 t4 t2
		/// t0 t3. Steps below 2 are raised to 2.
		/// </summary>
		private static void CryptMixByte_UNUSED(short [] vhText, int vkStart, int viStepLen)
		{
			// CryptMixByte
			//##############################################################################################

			int iLen = vhText.Length;
			viStepLen = (viStepLen < 2? 2: viStepLen);

			short [] hTab = new short [vhText.Length];
			
			for ( int k = 0; k < vhText.Length; k++ )
			{
				hTab[k] = vhText[k];
			}//for ( k...

			int iPos0 = 0;
			int kPos = vkStart;
			for ( int i = 1; i <= viStepLen; i++ )
			{
				kPos = (kPos + 1) % viStepLen;
				// Skips columns that start past the end of a short text, so no index runs out of
				// range.
				if ( kPos < iLen )
				{
					int j = kPos;
					do
					{
						vhText[iPos0] = hTab[j];
						j += viStepLen;
						iPos0++;
					} while ( j < iLen );
				}//fi
			}//for ( i...
		}//Sub CryptMixByte

		
		/// <summary>
		/// Running sum mod 256 with a seed: each output is input plus the previous output. Example
		/// seed 29, inputs 10 and 250 give 39 and 33.
		/// </summary>
		private static void CryptSum_UNUSED(short [] vhText, short vhStartVal)
		{
			// CryptSum
			//##############################################################################################

			short hOldVal = (short)(vhStartVal % 256);

			for ( int k = 0; k < vhText.Length; k++ )
			{
				hOldVal = (short)((vhText[k] + hOldVal) % 256);
				vhText[k] = hOldVal;
			}//for ( k...
		}//Sub CryptSum

		
		/// <summary>
		/// XORs each value with key1 and key2 at k modulo their lengths; a null or empty key adds
		/// 0. Applying the same keys again restores the values, which is why DeCryptXOR does the
		/// same thing.
		/// </summary>
		private static void CryptXOR_UNUSED(short [] vhText, short [] vhKey1, short [] vhKey2)
		{
			// CryptXOR
			//##############################################################################################

			int iKeyLen1 = vhKey1.Length;
			int iKeyLen2 = 0;
			if ( vhKey2 != null ) 
			{
				iKeyLen2 = vhKey2.Length;
			}
			else
			{
				iKeyLen2 = 0;
			}//fi

			if ( vhText.Length == 0  ||  (iKeyLen1 <= 0  &&  iKeyLen2 <= 0) ) return;

			for ( int k = 0; k < vhText.Length; k++ )
			{
				short hVal = vhText[k];
				
				short hKey1;
				if ( iKeyLen1 > 0 )
				{
					hKey1 = vhKey1[k % iKeyLen1];
				}
				else
				{
					hKey1 = 0;
				}//fi

				short hKey2;
				if ( iKeyLen2 > 0 )
				{
					hKey2 = vhKey2[k % iKeyLen2];
				}
				else
				{
					hKey2 = 0;
				}//fi

				vhText[k] = (short)(hVal ^ hKey1 ^ hKey2);
			}//for ( k...

		}//Sub CryptXOR

		
		/// <summary>
		/// Inserts a random character at index 0 and after every viStepLen original characters.
		/// Example "abcdefg" with step 6 becomes R abcdef R g, where R is random; the bound is
		/// checked on the growing string, and &lt;= allows an insertion at the end.
		/// </summary>
		private static string CryptAddRnd_UNUSED(string vsText, int viStepLen)
		{
			// CryptAddRnd
			//##############################################################################################

			string sResult = vsText;

			for ( int k = 0; k <= sResult.Length; k += (1 + viStepLen) )
			{
				int iRnd = gV.RndInt(0, 255);
				sResult = sResult.Insert(k, ((char)iRnd).ToString());
			}//for ( k...

			return sResult;
		}//Fun CryptAddRnd
	

		/// <summary>
		/// Encodes to 32 symbols: the 8 bits of each character, lowest bit first, are regrouped
		/// into 5-bit groups, and each group indexes a permuted key. Example: 2 characters give 16
		/// bits, DivFloor(15,5)+1 = 4 groups of 5 bits, and bits 17 to 20 are random padding. The
		/// bit arrays are used from index 1.
		/// </summary>
		private static string Crypt32_UNUSED(string vsText, int vkStart, int viStepLen)
		{
			// Crypt32
			// Bit-Codierung mit 32 erlaubten Zeichen, mehrdeutige Zeichen ausgeschlossen

			vkStart %= 32;
			viStepLen %= 32;
			// An odd step is coprime with 32, so the key loop hits all 32 positions and the key is
			// a permutation of the character set.
			if ( (viStepLen % 2) == 0 ) viStepLen++;

			const string sCHARS = "xasfw5uhq93n1m8dyr6kg072ebtcizp4";
			
			string sKey = "";
			
			for ( int i = 1; i <= 32; i++ )
			{
				sKey += sCHARS[(vkStart + i * viStepLen) % 32];
			}//for ( i...
			

			int iBits_1_All = vsText.Length * 8;
			int iBits_5_Grp = gV.DivFloor(iBits_1_All - 1, 5) + 1;
			int iBits_5_All = iBits_5_Grp * 5;
			var hBits = new short [iBits_5_All + 1];
			
			int kAll = 0;
			if ( iBits_5_All > iBits_1_All )
			{
				kAll = iBits_1_All + 1 - 1;
				while ( kAll < iBits_5_All )
				{
					kAll++;
					if ( gV.RndBool(0.5) )
					{
						hBits[kAll] = 1;
					}
					else
					{
						hBits[kAll] = 0;
					}//fi
				}//for ( kAll...
			}//fi

			kAll = 0;
			for ( int k1 = 0; k1 < vsText.Length; k1++ )
			{
				int hAsc = gV.AscO(vsText[k1]);
				
				int k8 = 1;
				do
				{
					kAll++;
					if ( (hAsc & k8) > 0 )
					{
						hBits[kAll] = 1;
					}
					else
					{
						hBits[kAll] = 0;
					}//fi
					k8 *= 2;
				} while ( k8 < 256 );
			}//for ( k1...
			
			var sbResult = new StringBuilder();
			kAll = 0;
			for ( int k5 = 1; k5 <= iBits_5_Grp; k5++ )
			{
				int h5 = 0;
				int k1 = 1;
				do
				{
					kAll++;
					int h1;
					if ( hBits[kAll] != 0 )
					{
						h1 = k1;
					}
					else
					{
						h1 = 0;
					}//fi
					h5 += h1;
					k1 *= 2;
				} while ( k1 < 32 );
				sbResult.Append(sKey[h5]);
			}//for ( k5...
			
			return sbResult.ToString();
		}//Fun Crypt32


		/// <summary>
		/// Licence_VT2 is only handled here, through its own chain of inverse steps.
		/// </summary>
		internal static string DeCrypt_UNUSED(cCrypt_VT2.nType veType, string vsText)
		{
			// DeCrypt
			//##############################################################################################
			
			if ( string.IsNullOrEmpty(vsText) ) return "";

			var hText = ShortArrayOfString_UNUSED(vsText);

			switch (veType)
			{
				case cCrypt_VT2.nType.Licence_VT2:
					DeCrypt32(hText, 24, 7);

					DeCryptDiffRev_UNUSED(hText, 207);
					DeCryptDiff_UNUSED(hText, 15);

					DeCryptMixByte_UNUSED(hText, 1, 3);
					
					short [] hKeyShift1 = {0}; // placeholder
					short [] hKeyShift2 = {0}; // placeholder
					DeCryptShift_UNUSED(hText, hKeyShift1, hKeyShift2);
					
					DeCryptMixBit_UNUSED(hText, 3, 5);
					
					DeCryptSumRev_UNUSED(hText, 102);
					DeCryptSum_UNUSED(hText, 173);
					
					hText = DeCryptAddRnd_UNUSED(hText, 5);
					
					short [] hKeyXOR1 = {0}; // placeholder
					short [] hKeyXOR2 = {0}; // placeholder
					DeCryptXOR_UNUSED(hText, hKeyXOR1, hKeyXOR2);
					break;


				case cCrypt_VT2.nType.LangTable:
					DeCryptSum_UNUSED(hText, 29);
					
					short [] hKeyXOR1_LangTable = {0}; // placeholder
					short [] hKeyXOR2_LangTable = {0}; // placeholder
					DeCryptXOR_UNUSED(hText, hKeyXOR1_LangTable, hKeyXOR2_LangTable);
					
					DeCryptMixByte_UNUSED(hText, 2, 4);
					break;


				case cCrypt_VT2.nType.LicenceToWeb:
					DeCrypt32(hText, 9-2, 9);
					
					DeCryptSum_UNUSED(hText, 172);
					
					DeCryptMixByte_UNUSED(hText, 0, 3);
					
					hText = DeCryptAddRnd_UNUSED(hText, 6);
					
					short [] hKeyXOR1_LicToWeb = {0}; // placeholder
					short [] hKeyXOR2_LicToWeb = {0}; // placeholder
					DeCryptXOR_UNUSED(hText, hKeyXOR1_LicToWeb, hKeyXOR2_LicToWeb);
					break;
			}//switch

			
			return StringOfShortArray_UNUSED(hText);
		}//Fun DeCrypt


		/// <summary>
		/// Subtracts both keys mod 256; adding 2*256 keeps the value non-negative for values and
		/// keys in 0..255. Example: 5 with keys 200 and 100 gives (5-300+512)%256 = 217.
		/// </summary>
		private static void DeCryptShift_UNUSED(short [] vhText, short [] vhKey1, short [] vhKey2)
		{
			// DeCryptShift
			//##############################################################################################
			
			int iKeyLen1 = vhKey1.Length;
			int iKeyLen2 = 0;
			if ( vhKey2 != null )
			{
				iKeyLen2 = vhKey2.Length;
			}
			else
			{
				iKeyLen2 = 0;
			}//fi
			
			if ( vhText.Length == 0  ||  (iKeyLen1 <= 0  &&  iKeyLen2 <= 0) ) return;

			for ( int k = 0; k < vhText.Length; k++ )
			{
				short hVal = vhText[k];

				short hKey1;
				if ( iKeyLen1 > 0 )
				{
					hKey1 = vhKey1[k % iKeyLen1];
				}
				else
				{
					hKey1 = 0;
				}//fi
				
				short hKey2;
				if ( iKeyLen2 > 0 )
				{
					hKey2 = vhKey2[k % iKeyLen2];
				}
				else
				{
					hKey2 = 0;
				}//fi

				vhText[k] = (short)((hVal - hKey1 - hKey2 + 2 * 256) % 256);
			}//for ( k...
		}//Sub DeCryptShift

		
		private static void DeCryptXOR_UNUSED(short [] vhText, short [] vhKey1, short [] vhKey2)
		{
			// DeCryptXOR
			//##############################################################################################

			int iKeyLen1 = vhKey1.Length;
			int iKeyLen2 = 0;
			if ( vhKey2 != null )
			{
				iKeyLen2 = vhKey2.Length;
			}
			else
			{
				iKeyLen2 = 0;
			}//fi
			
			if ( vhText.Length == 0  ||  (iKeyLen1 <= 0  &&  iKeyLen2 <= 0) ) return;

			for ( int k = 0; k < vhText.Length; k++ )
			{
				short hVal = vhText[k];

				short hKey1;
				if ( iKeyLen1 > 0 )
				{
					hKey1 = vhKey1[k % iKeyLen1];
				}
				else
				{
					hKey1 = 0;
				}//fi
				
				short hKey2;
				if ( iKeyLen2 > 0 )
				{
					hKey2 = vhKey2[k % iKeyLen2];
				}
				else
				{
					hKey2 = 0;
				}//fi

				vhText[k] = (short)(hVal ^ hKey1 ^ hKey2);
			}//for ( k...
		}//Sub DeCryptXOR

		
		/// <summary>
		/// Reverses Crypt32: it builds the same key permutation (HalfFloor*2+1 makes the step odd),
		/// turns each symbol into 5 bits lowest first, and rebuilds full bytes, dropping the
		/// padding bits. Example: 4 symbols give 20 bits and 2 bytes.
		/// </summary>
		private static void DeCrypt32(short [] vhText, int vkStart, int viStepLen)
		{
			// DeCrypt32
			//##############################################################################################
			
			short[] hKeyChars = {120, 97, 115, 102, 119, 53, 117, 104, 113, 57, 51, 110, 49, 109, 56, 100, 121, 114, 54, 107, 103, 48, 55, 50, 101, 98, 116, 99, 105, 122, 112, 52};
			int iError = 0;

			vkStart %= 32;
			viStepLen %= 32;
			viStepLen = gV.HalfFloor(viStepLen) * 2 + 1;

			var hKey = new short [hKeyChars.Length];
			for ( int k = 0; k < hKeyChars.Length; k++ )
			{
				hKey[k] = hKeyChars[(vkStart + (k + 1) * viStepLen) % 32];
			}//for ( k...
			
			int iBits5_All = vhText.Length * 5;
			int iBits1_Grp = gV.DivFloor(iBits5_All, 8);
			var hBits = new short [iBits5_All + 1];
			
			int kAll = 0;
			for ( int k5 = 0; k5 < vhText.Length; k5++ )
			{
				short h5 = vhText[k5];
				// Input is folded to lower case, and l, o, j and v are mapped to 1, 0, i and u, so
				// look-alike characters decode like the key characters.
				if ( h5 >= 'A'  &&  h5 <= 'Z' )
				{
					h5 += 'a' - 'A';
				}//fi
				
				switch (h5)
				{
					case (short)'l':
						h5 = (short)'1';
						break;

					case (short)'o':
						h5 = (short)'0';
						break;

					case (short)'j':
						h5 = (short)'i';
						break;

					case (short)'v':
						h5 = (short)'u';
						break;
				}//switch
				
				short h32 = -1;
				
				for ( int i = 0; i < hKey.Length; i++ )
				{
					if ( hKey[i] == h5 )
					{
						h32 = (short)i;
						break;
					}//fi
				}//for ( i...
				
				// A character not in the key stops decoding, and the result becomes null instead
				// of bytes.
				if ( h32 == -1 )
				{
					iError = -1;
					break;
				}//fi
				
				short k32 = 1;
				do
				{
					kAll++;
					if ( (h32 & k32) > 0 )
					{
						hBits[kAll] = 1;
					}
					else
					{
						hBits[kAll] = 0;
					}//fi
					k32 *= 2;
				} while ( k32 < 32 );
			}//for ( k5...

			if ( iError == 0 )
			{
				vhText = new short [iBits1_Grp];
				kAll = 0;
				for ( int k1 = 0; k1 < iBits1_Grp; k1++ )
				{
					short h1 = 0;
					short k8 = 1;
					do
					{
						kAll++;
						h1 += (short)(hBits[kAll] == 0? 0: k8);
						k8 *= 2;
					} while ( k8 < 256 );
					vhText[k1] = h1;
				}//for ( k1...
			}
			else
			{
				vhText = null;
			}//fi
		}//Sub DeCrypt32
	

		/// <summary>
		/// Reverses CryptSum: subtracts the previous running total and then adds the recovered
		/// value to it. Example seed 29: 39 and 33 give back 10 and 250.
		/// </summary>
		private static void DeCryptSum_UNUSED(short [] vhText, short vhStartVal)
		{
			// DeCryptSum
			//##############################################################################################

			short hOldVal = (short)(vhStartVal % 256);

			for ( int k = 0; k < vhText.Length; k++ )
			{
				short hVal = (short)((vhText[k] - hOldVal + 256) % 256);
				vhText[k] = hVal;
				hOldVal = (short)((hOldVal + hVal) % 256);
			}//for ( k...
		}//Sub DeCryptSum

		
		/// <summary>
		/// Forward running sum mod 256 seeded with vhStartVal, each output being the previous
		/// output plus the input; DeCryptDiffRev does the same from the last value backwards.
		/// </summary>
		private static void DeCryptDiff_UNUSED(short [] vhText, short vhStartVal)
		{
			// DeCryptDiff
			//##############################################################################################

			short hOldVal = (short)(vhStartVal % 256);

			for ( int k = 0; k < vhText.Length; k++ )
			{
				hOldVal = (short)((hOldVal + vhText[k]) % 256);
				vhText[k] = hOldVal;
			}//for ( k...
		}//Sub DeCryptDiff

		
		private static void DeCryptDiffRev_UNUSED(short [] vhText, short vhStartVal)
		{
			// DeCryptDiffRev
			//##############################################################################################

			short hOldVal = (short)(vhStartVal % 256);
			
			for ( int k = vhText.Length - 1; k >= 0; k-- )
			{
				hOldVal = (short)((hOldVal + vhText[k]) % 256);
				vhText[k] = hOldVal;
			}//for ( k...
		}//Sub DeCryptDiffRev

		
		/// <summary>
		/// Like DeCryptSum but walks from the last value to the first.
		/// </summary>
		private static void DeCryptSumRev_UNUSED(short [] vhText, short vhStartVal)
		{
			// DeCryptSumRev
			//##############################################################################################

			short hOldVal = (short)(vhStartVal % 256);
			
			for ( int k = vhText.Length - 1; k >= 0; k-- )
			{
				short hVal = (short)((vhText[k] - hOldVal + 256) % 256);
				vhText[k] = hVal;
				hOldVal = (short)((hOldVal + hVal) % 256);
			}//for ( k...
		}//Sub DeCryptSumRev

		
		/// <summary>
		/// Reverses CryptMixByte by writing the sequential input back into the same columns.
		/// Example: t1 t4 t2 t0 t3 with start 0 and step 3 restores t0..t4.
		/// </summary>
		private static void DeCryptMixByte_UNUSED(short [] vhText, int vkStart, int viStepLen)
		{
			// DeCryptMixByte
			//##############################################################################################
			
			int iLen = vhText.Length;
			viStepLen = viStepLen < 2? 2: viStepLen;
			
			var hTab = new short [vhText.Length];
			
			for ( int k = 0; k < vhText.Length; k++ )
			{
				hTab[k] = vhText[k];
			}//for ( k...
			
			int iPos0 = 0;
			int kPos = vkStart;
			for ( int i = 1; i <= viStepLen; i++ )
			{
				kPos = (kPos + 1) % viStepLen;
				if ( kPos < iLen )
				{
					int j = kPos;
					do
					{
						vhText[j] = hTab[iPos0];
						j += viStepLen;
						iPos0++;
					} while ( j < iLen );
				}//fi
			}//for ( i...
		}//Sub DeCryptMixByte

		
		/// <summary>
		/// Splits all bytes into bits lowest first, scatters the bit stream into columns of stride
		/// viStepLen starting at column viStartPos mod viStepLen, then packs the bits back into the
		/// same number of bytes.
		/// </summary>
		private static void DeCryptMixBit_UNUSED(short [] vhText, int viStartPos, int viStepLen)
		{
			// DeCryptMixBit
			//##############################################################################################
			
			int iTextLen = vhText.Length;
			viStepLen = viStepLen < 2? 2: viStepLen;
			int iAllLen = iTextLen * 8;

			// alles in bits zerlegen...
			var hBits = new short [iAllLen + 1];
			int kAll = 0;
			for ( int k = 0; k < vhText.Length; k++ )
			{
				short h = vhText[k];
				short k8 = 1;
				do
				{
					if ( (h & k8) > 0 )
					{
						hBits[kAll] = 1;
					}
					else
					{
						hBits[kAll] = 0;
					}//fi
					kAll++;
					k8 *= 2;
				} while ( k8 < 256 );
			}//for ( k...
			
			// all Bits mischen...
			var hMix = new short [iAllLen + 1];
			
			kAll = 0;
			int kPos = viStartPos - 1;
			for ( int l = 1; l <= viStepLen; l++ )
			{
				kPos = (kPos + 1) % viStepLen;
				if ( kPos < iAllLen )
				{
					int i = kPos;
					do
					{
						hMix[i] = hBits[kAll];
						kAll++;
						i += viStepLen;
					} while ( i < iAllLen );
				}//fi
			}//for ( l...

			// alles wieder in Bytes umwandeln...
			kAll = 0;
			for ( int k = 0; k < iTextLen; k++ )
			{
				short h = 0;
				short k8 = 1;
				do
				{
					h += (short)(hMix[kAll] == 0? 0: k8);
					kAll++;
					k8 *= 2;
				} while ( k8 < 256 );
				vhText[k] = h;
			}//for ( k...
		}//Sub DeCryptMixBit
	

		/// <summary>
		/// Reverses CryptAddRnd: removes one value at index 0 and then every viStepLen positions,
		/// since each removal shifts the rest left by one. Example: R abcdef R g with step 6 loses
		/// index 0, then index 6, leaving "abcdefg".
		/// </summary>
		private static short[] DeCryptAddRnd_UNUSED(short [] vhText, int viStepLen)
		{
			// DeCryptAddRnd
			//##############################################################################################

			int iTextLen = vhText.Length;
			
			for ( int k = 0; k < iTextLen; k += viStepLen )
			{
				iTextLen--;
				for ( int i = k; i < iTextLen; i++ )
				{
					vhText[i] = vhText[i + 1];
				}//for ( i...
			}//for ( k...
			
			Array.Resize(ref vhText, iTextLen);
			
			return vhText;
		}//Fun DeCryptAddRnd

	}//Cla cCrypt_VT2

}//Nmsp
