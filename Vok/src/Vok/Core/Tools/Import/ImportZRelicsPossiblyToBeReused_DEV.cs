/*
 * Models e-book text for corpus analysis. A cZEBooks collection owns its books. Each book splits
 * paragraphs into phrases at sentence punctuation, and every new phrase adds its word count to the
 * book and the collection. Phrases hold word spans that point to shared form and lemma objects,
 * which are held in sorted arrays keyed by text and used for difficulty scoring and frequency
 * ranking. cZMilonOpt and cZVFFreqItem write their fields with a data writer and read them back in
 * the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Dictionary;
using Vok.Core.Settings;
using Vok.Core.VF;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.Tools.Import;
using Vok.Core.User;
using gM = Vok.Core.gM;
using gIO = Vok.Core.gIO;
using gV = Vok.Core.gV;
using Vok.Core;

namespace Vok.Core.Tools.Import
{
	internal class cZCorpora
	{
		internal static cZCorpus mGerman;

		/// <summary>
		/// The private constructor stops instances from being created, so mGerman is reached only
		/// through the class.
		/// </summary>
		private cZCorpora()
		{
		}
	}

	/* ***** Corpus ***** */
	internal class cZCorpus
	{
		public cZCorpus()
		{
		}
	}

	internal class cZCreateVFs
	{
		private cZCreateVFs()
		{
		}

		private class cAmlEntry
		{
			internal string msVEntry1;
			internal string msVEntry2;
			internal int miFreq;

			internal cAmlEntry(string vsVEntry1, string vsVEntry2, int viFreq)
			{
				msVEntry1 = vsVEntry1;
				msVEntry2 = vsVEntry2;
				miFreq = viFreq;
			}
		}

		internal static void AML_HtmlToVF(string vsSourcePth, cUser vUser, cUI vUI)
		{
		}

		private static bool AML_TreatVEntry(cVEntry vVEntry, cIsoLang vIsoLang)
		{
			return false;
		}

		private static string AML_ReadLine(string vsLin, cBoxedBoolean vInPRE)
		{
			return "";
		}

		internal static void CreateFreqColumn_DEV(cSession vSession, cVF vVF, int viLemmaLang, gM.ShowStatus vdelShowStatus)
		{
		}

		private static void CreateFreqColumnTreatLemmaList_DEV(cSession vSession, cVF vVF, string vsFolder, string vsShortName, string vsFullName, cVFFreqColumnCreator_DEV vCreator, bool vbCountAsStep, gM.ShowStatus vdelShowStatus)
		{
		}

		private static void CreateFreqColumnTreatFreqList_DEV(cVF vVF, cZVFFreqItems.nType veType, string vsTableName, string vsFullName, cVFFreqColumnCreator_DEV vCreator, gM.ShowStatus vdelShowStatus)
		{
		}

		internal static int CreateTopicColumn_DEV(cVF vVFDest, cIsoLang vIsoLang, cVF vVFSource,
													string vsResultTextPth, cUI vUI, gM.ShowStatus vdelShowStatus = null, string vsStatusPrefix = "")
		{
			return 0;
		}

		private static cZGerman CreateTopicColumnKeys_DEV(cVF vVF, int viLang, cVoc vVoc, bool vbUseGaps = false)
		{
			return null;
		}
	}

	/// <summary>
	/// One spelling of a word, with its lemma and a list of every occurrence; WordCount is
	/// therefore the form's frequency.
	/// </summary>
	internal class cZEBookForm : ISortedArrayItem<string>
	{
		internal string msText;
		internal cZEBookLemma mLemma;
		internal List<cZEBookWord> mWords = new List<cZEBookWord>();

		public cZEBookForm()
		{
		}

		internal cZEBookForm(string vsText)
		{
			msText = vsText;
		}

		internal int WordCount
		{
			get
			{
				return mWords.Count;
			}
		}

		/// <summary>
		/// The key that cSortedArray orders and searches by, so setting it renames the form inside
		/// the array.
		/// </summary>
		public string SortValue
		{
			get
			{
				return msText;
			}
			set
			{
				msText = value;
			}
		}

		internal void AddInstance(cZEBookWord vWord)
		{
			mWords.Add(vWord);
		}

		/// <summary>
		/// Both serialization methods report an unexpected case through gM instead of reading or
		/// writing, so calling either is treated as an error.
		/// </summary>
		public void Save(cDataWriter vDwr)
		{
			gM.UnexpectedCase("");
		}

		public void Load(cDataReader vDrd)
		{
			gM.UnexpectedCase("");
		}
	}

	internal class cZEBookLemma : ISortedArrayItem<string>
	{
		internal string msText;
		internal List<cZEBookForm> mForms = new List<cZEBookForm>();
		internal List<cZEBookWord> mWords = new List<cZEBookWord>();

		public cZEBookLemma()
		{
		}

		internal cZEBookLemma(string vsText)
		{
			msText = vsText;
		}

		internal int FormCount
		{
			get
			{
				return mForms.Count;
			}
		}

		internal int WordCount
		{
			get
			{
				return mWords.Count;
			}
		}

		public string SortValue
		{
			get
			{
				return msText;
			}
			set
			{
				msText = value;
			}
		}

		/// <summary>
		/// Keeps each form object once; the class does not override Equals, so List.Contains
		/// compares references, and two distinct objects with the same text would both be kept.
		/// </summary>
		internal void AddForm(cZEBookForm vForm)
		{
			if (!mForms.Contains(vForm))
				mForms.Add(vForm);
		}

		/// <summary>
		/// Occurrences are not deduplicated, so WordCount is the lemma's frequency, which
		/// cCompareByLemmaFrequency ranks by.
		/// </summary>
		internal void AddInstance(cZEBookWord vWord)
		{
			mWords.Add(vWord);
		}

		public void Save(cDataWriter vDwr)
		{
			gM.UnexpectedCase("");
		}

		public void Load(cDataReader vDrd)
		{
			gM.UnexpectedCase("");
		}
	}

	internal class cZEBookPhrase
	{
		internal string msText;					// with punctuation
		internal cZEBook mEBook;
		internal cEBookChapter_DEV mChapter;
		internal int miIParagraphOfChapter;
		internal int miIPhraseInParagraph;
		internal List<cZEBookWord> mWords;

		internal float mfFormDiff;
		internal float mfLemmaDiff;
		internal int miFormCountMin;
		internal int miLemmaCountMin;
		internal cZEBookLemma mForLemma;
		internal int miNMainLemma;
		internal float mfMainFormSum;
		internal float mfMainFormDiff;

		internal float mfValWordCount;
		internal float mfValFormDiff;
		internal float mfValLemmaDiff;
		internal float mfValFormCountMin;
		internal float mfValLemmaCountMin;
		internal float mfValMainFormDiff;
		internal float mfValnMainLemma;

		internal float mfValTotal;

		internal cZEBookPhrase(string vsText, cZEBook vEBook, cEBookChapter_DEV vChapter, int viIParagraphOfChapter, int viIPhraseInParagraph, cZEBooks vEBooks)
		{
	
		}

		internal int WordCount
		{
			get
			{
				return mWords.Count;
			}
		}

		internal void CalcDifficulty(cSortedArray<string, cZEBookForm> vForms, cSortedArray<string, cZEBookLemma> vLemmas)
		{
	
		}

		/// <summary>
		/// Brackets every word of the given lemma. Words are walked from last to first so inserting
		/// brackets never shifts the offsets of words still to be processed, which assumes mWords
		/// is stored in text order. Example: "Der Hund bellt" with a matching word at start 4,
		/// length 4 gives "Der [Hund] bellt".
		/// </summary>
		internal string TextWithLemmaMarks(cZEBookLemma vLemma)
		{
			string sRes = msText;
			for (int curWord = mWords.Count - 1; curWord >= 0; curWord--)
			{
				cZEBookWord curZEBookWord = mWords[curWord];
				if (curZEBookWord.mLemma == vLemma)
					sRes = sRes.Substring(0, curZEBookWord.mkStart) + "[" + sRes.Substring(curZEBookWord.mkStart, curZEBookWord.miLength) + "]" +
								sRes.Substring(curZEBookWord.mkStart + curZEBookWord.miLength);
			}

			return sRes;
		}

		internal string Reference()
		{
			// Fills placeholders ~1 to ~5 in order: author, title, chapter reference, then
			// paragraph and phrase numbers, both formatted through CultStrDigits with 2 digits.
			return gV.Tx("~1, ~2, ~3 (Abs. ~4, Satz ~5)", new string[] { mEBook.msAuthor, mEBook.msTitle,
								mChapter.Reference(), gV.CultStrDigits(miIParagraphOfChapter, 2, true),
								gV.CultStrDigits(miIPhraseInParagraph, 2, true) });
		}
	}

	/// <summary>
	/// One occurrence of a word, given as a start offset and length into the parent phrase's text;
	/// form and lemma are linked after construction.
	/// </summary>
	internal class cZEBookWord
	{
		internal cZEBookPhrase mParentPhrase;
		internal int mkStart;
		internal int miLength;
		internal cZEBookForm mForm;
		internal cZEBookLemma mLemma;

		internal cZEBookWord(cZEBookPhrase vParentPhrase, int vkStart, int viLength)
		{
			mParentPhrase = vParentPhrase;
			mkStart = vkStart;
			miLength = viLength;
			mForm = null;
		}
	}

	internal class cZEBooks
	{
		internal List<cZEBook> mEBooks = new List<cZEBook>();
		internal List<cZEBookPhrase> mPhrases = new List<cZEBookPhrase>();
		internal cSortedArray<string, cZEBookForm> mForms;
		internal cSortedArray<string, cZEBookLemma> mLemmas;
		internal cDict mDict;
		internal cSortedStringArray mssaDictLemma;
		internal cSortedStringArray mssaWordList = new cSortedStringArray(true);
		internal cSortedStringArray mssaBasicVocabulary;
		/// <summary>
		/// Sum of WordCount over every phrase passed to AddPhrase.
		/// </summary>
		internal int miWordCountTotal;

		internal cZEBooks(cSession vSession, cIsoLang vIsoLang1, cIsoLang vIsoLang2, cSession.ShowBgw vdelShowBgw)
		{
	
		}

		/// <summary>
		/// The back reference is needed before any paragraph is added, because AddParagraph hands
		/// phrases to mParentEBooks.
		/// </summary>
		internal void Add(cZEBook vEBook)
		{
			mEBooks.Add(vEBook);
			vEBook.mParentEBooks = this;
		}

		/// <summary>
		/// Splits on single spaces and trims characters that are not letters or digits from both
		/// ends of each piece, so inner apostrophes and hyphens stay. Example: "Hi,  there!" yields
		/// "Hi" and "there"; the empty piece between the two spaces adds nothing. An empty string
		/// runs the loop once and adds nothing.
		/// </summary>
		internal void AddToWordList(string vsText)
		{
			int
				kSpace;
			int kCurWordStart;
			int kCurWordEnd;

			kCurWordStart = 0;
			do
			{
				// With no further space, the piece runs to the end of the text.
				kSpace = vsText.IndexOf(' ', kCurWordStart);
				if (kSpace < 0)
					kSpace = vsText.Length;

				kCurWordEnd = kSpace - 1;

				// Moves the start forward to the first letter or digit of the piece.
				for (kCurWordStart = kCurWordStart; kCurWordStart <= kCurWordEnd; kCurWordStart++)
					if (char.IsLetterOrDigit(vsText, kCurWordStart))
						break;
				// Moves the end back to the last letter or digit; if none exists, end falls below
				// start and nothing is added.
				while (kCurWordEnd >= kCurWordStart)
					if (char.IsLetterOrDigit(vsText, kCurWordEnd))
						break;
					else
						kCurWordEnd--;

				if (kCurWordStart <= kCurWordEnd)
					mssaWordList.Add(vsText.Substring(kCurWordStart, kCurWordEnd - kCurWordStart + 1), false);

				// The next piece begins just after the space that ended this one.
				kCurWordStart = kSpace + 1;
				
			} while (kCurWordStart < vsText.Length);
		}

		/// <summary>
		/// Only the book is dropped; its phrases and word totals stay in the collection.
		/// </summary>
		internal void Remove(cZEBook vEBook)
		{
			mEBooks.Remove(vEBook);
		}

		/// <summary>
		/// Counts are taken when the phrase is added, so its words must already be filled in; both
		/// the collection total and the owning book's total grow.
		/// </summary>
		internal void AddPhrase(cZEBookPhrase vPhrase)
		{
			mPhrases.Add(vPhrase);
			miWordCountTotal += vPhrase.WordCount;
			vPhrase.mEBook.miWordCount += vPhrase.WordCount;
		}

		internal int EBookCount
		{
			get
			{
				return mEBooks.Count;
			}
		}

		internal int PhraseCount
		{
			get
			{
				return mPhrases.Count;
			}
		}

		/// <summary>
		/// Each phrase is scored against the shared form and lemma arrays, so both must be built
		/// before this runs.
		/// </summary>
		internal void CalcPhraseDifficulty()
		{
			foreach (cZEBookPhrase curEBookPhrase in mPhrases)
			{
				curEBookPhrase.CalcDifficulty(mForms, mLemmas);
			}
		}

		/// <summary>
		/// Basic vocabulary is checked first, so a lemma that is in both lists gets level 1; any
		/// lemma in neither gets 3.
		/// </summary>
		internal int LemmaLevel(string vsLemma)
		{
			if (mssaBasicVocabulary.Contains(vsLemma))
				return 1;

			if (mssaDictLemma.Contains(vsLemma))
				return 2;
			else
				return 3;
		}

		/// <summary>
		/// The word is returned unchanged as its own lemma.
		/// </summary>
		internal string LemmaFromWord(string vsWord)
		{
			return vsWord;
		}

		/// <summary>
		/// Checks the lemmas collected from the books first, then the dictionary lemma list.
		/// </summary>
		internal bool WordExists(string vsWord)
		{
			if (mLemmas.Contains(vsWord))
				return true;

			return mssaDictLemma.Contains(vsWord);
		}

		private class cCompareByLemmaFrequency : IComparer<cZEBookLemma>
		{
			private bool mbCompareBinary;

			internal cCompareByLemmaFrequency(bool vbCompareBinary)
			{
				mbCompareBinary = vbCompareBinary;
			}

			/// <summary>
			/// Higher WordCount sorts first. Ties are ordered by text, either ordinal or invariant
			/// case-insensitive. Example: with equal counts, "Bau" sorts before "bau" in binary
			/// mode because 'B' is 66 and 'b' is 98, while the other mode returns 0.
			/// </summary>
			public int Compare(cZEBookLemma x, cZEBookLemma y)
			{
				if (x.WordCount < y.WordCount)
					return 1;
				else if (x.WordCount > y.WordCount)
					return -1;
				else
				{
					if (mbCompareBinary)
						return Math.Sign(string.CompareOrdinal(x.msText, y.msText));
					else
						return string.Compare(x.msText, y.msText, StringComparison.InvariantCultureIgnoreCase);
				}
			}
		}

		/// <summary>
		/// Sorts the first ItemCount entries of the array from CopyOfItemArray by descending
		/// frequency, breaking ties by ordinal text comparison.
		/// </summary>
		internal cZEBookLemma[] LemmasSortedByFrequency()
		{
			int iCount;
			cZEBookLemma[] oaLemmas;

			iCount = mLemmas.ItemCount;
			oaLemmas = mLemmas.CopyOfItemArray();
			cSort<cZEBookLemma>.Sort(oaLemmas, 0, iCount, new cCompareByLemmaFrequency(true), (cBackgroundWorkerStatusUI)null, 0, 100);

			return oaLemmas;
		}
	}

	internal class cZEBook
	{
		internal cZEBooks mParentEBooks;
		internal string msAuthor;
		internal string msTitle;
		internal string msCopyright;
		internal string msSource;
		internal string msRef;
		internal string msShortRef;
		internal List<cEBookChapter_DEV> mChapters = new List<cEBookChapter_DEV>();
		/// <summary>
		/// Returned by LastOrEmptyChapter until the first chapter is added, so phrases that come
		/// before any heading still have a chapter.
		/// </summary>
		private cEBookChapter_DEV mEmptyChapter;
		/// <summary>
		/// Reset by AddChapter and raised once per paragraph, so paragraph numbers restart at 1 in
		/// each chapter.
		/// </summary>
		private int miNParagraphOfChapter;
		internal int miWordCount;
		internal bool mbHasPhrase;
		
		internal int miCurLemmaCount;

		internal cZEBook(string vsAuthor, string vsTitle)
		{
			mParentEBooks = null;
			msAuthor = vsAuthor;
			msTitle = vsTitle;
			msCopyright = "";
			msSource = "";
			msRef = gV.Tx("~1, ~2", new string[] { msAuthor, msTitle });
			// The initials of the title's words become the short reference.
			msShortRef = FirstChars(vsTitle);
			mEmptyChapter = new cEBookChapter_DEV(this, null, 0, "");
			mbHasPhrase = false;
		}

		/// <summary>
		/// Takes the first character of each space-separated word that has content. Example: "Der
		/// grüne Heinrich" gives "DgH". Null or empty input gives "".
		/// </summary>
		internal static string FirstChars(string vsText)
		{
			System.Text.StringBuilder sb;
			string[] sa;

			if (string.IsNullOrEmpty(vsText))
				return "";

			sb = new System.Text.StringBuilder();
			sa = vsText.Split(' ');
			if (sa == null || sa.Length == 0)
				return "";

			foreach (string curWord in sa)
				if (gV.StrHasContent(curWord))
					sb.Append(curWord[0]);

			return sb.ToString();
		}

		internal void AddChapter(int viLevel, string vsText)
		{
			miNParagraphOfChapter = 0;
			// LastOrEmptyChapter is evaluated before Add, so the new chapter receives the previous
			// chapter, or the empty one, rather than itself.
			mChapters.Add(new cEBookChapter_DEV(this, LastOrEmptyChapter, viLevel, vsText));
		}

		internal cEBookChapter_DEV LastOrEmptyChapter
		{
			get
			{
				if (mChapters.Count > 0)
					return mChapters[mChapters.Count - 1];
				else
					return mEmptyChapter;
			}
		}

		/// <summary>
		/// A period directly after one of these strings does not end a phrase.
		/// </summary>
		internal static string[] msABBREV = new string[] { "Mr", "Mrs" };

		/// <summary>
		/// Scans character by character and ends a phrase at ! ? : ; or a period, except after an
		/// abbreviation or at "...". Text after the last terminator forms no phrase. Example: "Hi.
		/// Yo!" gives "Hi." from Substring(0, 3), then " Yo!" from Substring(3, 4), which Trim
		/// turns into "Yo!".
		/// </summary>
		internal void AddParagraph(string vsText)
		{
			int x, k, iNPhrase, iIPhraseStart;
			bool bIsPhraseEnd;
			cZEBookPhrase curPhrase;
			char cCurChar;

			x = 0;
			iNPhrase = 0;
			miNParagraphOfChapter++;
			iIPhraseStart = 1;

			do
			{
				bIsPhraseEnd = false;

				cCurChar = vsText[x];		// internal error handled by main proc
				switch (cCurChar)
				{
					case '!':
						bIsPhraseEnd = true;
						break;

					case '?':
						bIsPhraseEnd = true;
						break;

					case ':':
						bIsPhraseEnd = true;
						break;

					case ';':
						bIsPhraseEnd = true;
						break;

					case '.':
						bIsPhraseEnd = true;

						// The abbreviation is looked for so that it ends just before the period,
						// for example "Mrs" at x - 3.
						for (k = 0; k < msABBREV.Length; k++)
							if (gV.StrContainsAtB(vsText, x - msABBREV[k].Length, msABBREV[k]))
							{
								bIsPhraseEnd = false;
								break;
							}

						// An ellipsis is skipped whole: x moves to its last dot and is then
						// advanced past it.
						if (gV.StrContainsAtB(vsText, x, "..."))
						{
							x += 2;
							bIsPhraseEnd = false;
						}

						break;
				}

				if (!bIsPhraseEnd)
					x++;
				else
				{
					// a phrase ending has been found
					// (may be ".", but doesn't have to be)

					if (gV.StrContainsAtB(vsText, x + 1, '"'))
						x++;		// add quotes to phrase

					iNPhrase++;

					// iIPhraseStart is 1-based, so the phrase is taken from 0-based index
					// iIPhraseStart - 1 through x inclusive.
					curPhrase = new cZEBookPhrase(vsText.Substring(iIPhraseStart - 1, x + 2 - iIPhraseStart).Trim(),
						this, LastOrEmptyChapter, miNParagraphOfChapter, iNPhrase, mParentEBooks);
					mParentEBooks.AddPhrase(curPhrase);
					mbHasPhrase = true;

					// The next phrase starts, 1-based, right after the terminator or the closing
					// quote.
					iIPhraseStart = x + 2;
					
					// continue behind phrase
					x++;
				}
			} while (x != vsText.Length);
		}
	}

	internal class cEBookChapter_DEV
	{
		internal cZEBook mParentEBook;
		internal string[] msText;
		internal string[] msShortText;
		internal int miNLevel;
		internal int miCurLemmaCount;

		internal cEBookChapter_DEV(cZEBook vParentEBook, cEBookChapter_DEV vLastChapter, int viLevel, string vsText)
		{
		}

		/// <summary>
		/// Joins the heading texts of levels 1 through miNLevel that have content, with ", "
		/// between them; index 0 is not read. Example: "Teil I" and "Kapitel 3" give "Teil I,
		/// Kapitel 3".
		/// </summary>
		internal string Reference()
		{
			System.Text.StringBuilder sb;

			sb = new System.Text.StringBuilder();

			for (int i = 1; i <= miNLevel; i++)
				if (gV.StrHasContent(msText[i]))
				{
					if (sb.Length > 0)
						sb.Append(", ");
					sb.Append(msText[i]);
				}

			return sb.ToString();
		}

		/// <summary>
		/// Concatenates short texts without separators, only for levels whose full text has
		/// content.
		/// </summary>
		internal string ShortReference()
		{
			System.Text.StringBuilder sb;

			sb = new System.Text.StringBuilder();

			for (int i = 1; i <= miNLevel; i++)
				if (gV.StrHasContent(msText[i]))
					sb.Append(msShortText[i]);

			return sb.ToString();
		}
	}

	internal class cZGerman
	{
		public cZGerman()
		{
		}
	}

	public class cZMilonOpt
	{
		internal const int miREQ_VERSION = 30000;

		public string msSource;
		public string msDestDiry1;
		public string msDestDiry2;
		public string msDestFileNorm;
		public string msDestFilePunct;
		public bool mbOverwrite;
		public string msAuthor;
		public string msCopyright;
		public string msContent;

		/// <summary>
		/// Returns 0 on success and -1 for a missing file, a version error or an exception;
		/// exceptions are reported through ErrorMsg with the path.
		/// </summary>
		internal int Load(gM.nVersion veVersion, string vsPth, cUI vUI)
		{
			int iRes;
			cDataReader iRdr;

			if (!gIO.FileExists(vsPth))
				return -1;

			iRes = 0;
			iRdr = null;
			try
			{
				iRdr = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
				if (iRdr.VersionError(true, vUI))
					return -1;

				// Fields are read in exactly the order Save writes them, so adding or moving a
				// field must change both methods together.
				msSource = iRdr.ReadString();
				msDestDiry1 = iRdr.ReadString();
				msDestDiry2 = iRdr.ReadString();
				msDestFileNorm = iRdr.ReadString();
				msDestFilePunct = iRdr.ReadString();
				mbOverwrite = iRdr.ReadBool();
				msAuthor = iRdr.ReadString();
				msCopyright = iRdr.ReadString();
				msContent = iRdr.ReadString();

				iRes = 0;
			}
			catch(Exception ex)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
				iRes = -1;
			}
			finally
			{
				// Runs on every path, including the early return after a version error.
				cData.SecureClose(iRdr);
			}

			return iRes;
		}

		internal void Save(string vsPth)
		{
			cDataWriter iWtr;

			iWtr = null;
			try
			{
				gIO.CreateDiryForPth(vsPth);
				// The file is written with miREQ_VERSION as its version, which Load checks on the
				// way back in through VersionError.
				iWtr = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);

				iWtr.Write(msSource);
				iWtr.Write(msDestDiry1);
				iWtr.Write(msDestDiry2);
				iWtr.Write(msDestFileNorm);
				iWtr.Write(msDestFilePunct);
				iWtr.Write(mbOverwrite);
				iWtr.Write(msAuthor);
				iWtr.Write(msCopyright);
				iWtr.Write(msContent);
				return;
			}
			catch (Exception ex)
			{
				// Save returns no status, so the caller is not told about a failure; it is only
				// reported.
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
				return;
			}
			finally
			{
				cData.SecureClose(iWtr);
			}
		}
	}

	internal class cZVFFreqItems
	{
		internal const int miREQ_VERSION = 40040;

		internal enum nType
		{
			DEU_DeReWo_Lemma,
			DEU_DeReWo_Form,

			ENG_BNC_Lemma,
			ENG_BNC_All,
			ENG_BNC_Spoken_ContextGoverned,
			ENG_BNC_Spoken_Demographic,
			ENG_BNC_Written,

			FRA_Lexique_org,

			ITA_CoLFIS_Lemma_Total,
			ITA_CoLFIS_Lemma_DailyPapers,
			ITA_CoLFIS_Lemma_Periodicals,
			ITA_CoLFIS_Lemma_Books,

			ITA_CoLFIS_Form_Total,
			ITA_CoLFIS_Form_DailyPapers,
			ITA_CoLFIS_Form_Periodicals,
			ITA_CoLFIS_Form_Books,

			SPA_Codicach,

			MUL_Leipzig
		}

		internal cIsoLang mIsoLang;
		internal nType meType;
		internal int miMaxFreqCategory;
		internal cSortedArray<string, cZVFFreqItem> msoaItems = new cSortedArray<string, cZVFFreqItem>(cSortedArrayComparer.Binary);


		internal cZVFFreqItems(cIsoLang vIsoLang, nType veType)
		{
			mIsoLang = vIsoLang;
			meType = veType;
			LoadFromFile();
		}

		internal void Dispose_UNUSED()
		{
			msoaItems.Dispose();
		}

		internal void LoadFromFile()
		{
		}

		internal void Save(string vsPth)
		{
		}

		internal int Load(gM.nVersion veVersion, string vsPth)
		{
			return -1;
		}
	}

	internal class cZVFFreqItem : ISortedArrayItem<string>
	{
		internal enum nPOS
		{
			/// <summary>
			/// Unknown is -1, so the named parts of speech are 0 through 4.
			/// </summary>
			Unknown = -1,
			Noun,
			Verb,
			AdjOrAdv,
			Phrase,
			Other
		};

		internal string msWord;
		internal nPOS mePOS;
		internal float mfFreq;

		public cZVFFreqItem()
		{
		}

		internal cZVFFreqItem(string vsWord, nPOS vePOS, float vfFreq)
		{
			msWord = vsWord;
			mePOS = vePOS;
			mfFreq = vfFreq;
		}

		internal cZVFFreqItem(cStreamReader vSrd)
		{
			Load(vSrd);
		}

		public string SortValue
		{
			get
			{
				return msWord;
			}
			set
			{
				msWord = value;
			}
		}

		public override string ToString()
		{
			return msWord;
		}

		/// <summary>
		/// Writes the word, the part of speech as an int and the frequency as a float, the same
		/// order that Load reads them in.
		/// </summary>
		public void Save(cDataWriter vDwr)
		{
			vDwr.Write(msWord);
			vDwr.Write((int)mePOS);
			vDwr.Write(mfFreq);
		}

		public void Load(cDataReader vDrd)
		{
			int i;
			msWord = vDrd.ReadString();
			i = vDrd.ReadInt32();
			try
			{
				mePOS = (nPOS)i;
			}
			catch
			{
				mePOS = nPOS.Unknown;
			}
			mfFreq = vDrd.ReadSingle();
		}
	}
}
