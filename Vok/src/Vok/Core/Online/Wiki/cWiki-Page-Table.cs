/*
 * Parses the rows, cells and column headers of a wiki table from wikitext lines and turns rows
 * into index entries. A row is built from a line range: leading non-cell lines go into the parent
 * table's description, and lines starting with '|' or '!' open cells, which are then split on '!!'
 * and '||'. A column is built from a header cell. HTML comments holding a keyword such as W1 or
 * CPM set its type, the remaining text becomes its caption, and RetrieveTypeFromCaption guesses a
 * type from that caption when no keyword was found. Row readers ask the parent table for the
 * column of a type and take the cell at that column's index, so cell order must line up with
 * column indexes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Vok.Core.Lang;
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{

	// Wiki Table Col

	internal class cWikiTableCol
	{
		// comments denoting col-type:
		internal const string msCOMM_START = "<!--";
		/// <summary>
		/// Markers of an HTML comment. The constructor reads type keywords from such comments,
		/// CommOfType writes them, and cWikiTableRow.GetCommentInfo searches index-3 contents with
		/// them.
		/// </summary>
		internal const string msCOMM_END = "-->";

		internal cWikiTable mParentTable;
		/// <summary>
		/// Zero-based position of this column in the table; cWikiTableRow.WTItem and ItemFirstLine
		/// use it as the index into a row's cell list.
		/// </summary>
		internal int mjIndex;
		internal int miFirstLine;

		/// <summary>
		/// Header text left after type comments and cell styling are removed; also the input for
		/// RetrieveTypeFromCaption.
		/// </summary>
		internal string msCaption;

		internal nType meType;

		/// <summary>
		/// Each value from 0 to 34 is also the position of its keyword in msKEY, so this order, the
		/// array in InitKey and miTYPE_COUNT must change together.
		/// </summary>
		internal enum nType
		{

			Unknown = -1,


			Index1_CpM = 0,

			Index1_Foreign = 1,

			Index1_Native = 2,

			Index1_PageCount = 3,

			Index1_EntryCount = 4,

			Index1_LastUpdated = 5,


			Index2_CpM = 6,

			Index2_Pair = 7,

			Index2_PageCount = 8,

			Index2_EntryCount = 9,

			Index2_LastUpdated = 10,


			Index3_CpM = 11,

			Index3_Name = 12,

			Index3_Contents = 13,

			Index3_Changed = 14,


			Voc_W1 = 15,

			Voc_W2 = 16,

			Voc_S1 = 17,

			Voc_S2 = 18,

			Voc_Info = 19,

			Voc_Ref = 20,


			Cat_Scope = 21,

			Cat_Caption = 22,


			OLD_Cat_ID = 23,

			OLD_Cat_Alias = 24,

			OLD_Cat_Num_Min = 25,

			OLD_Cat_Num_Max = 26,

			OLD_Cat_Text_Min = 27,

			OLD_Cat_Text_Max = 28,



			Info_Key = 29,

			Info_Value = 30,



			Abbrev_Short = 31,

			Abbrev_Long = 32,



			Complex_Key = 33,

			Complex_Value = 34



		}


		/// <summary>
		/// Keywords by nType value. Some repeat, for example CPM at 0, 6 and 11, but lookups only
		/// compare keys of types whose page kind matches, so the three index groups do not collide.
		/// </summary>
		private static string[] InitKey()
		{

			return

				new string[]
				  {
					
					"CPM",

					"FOREIGN",


					"NATIVE",

					"PAGECOUNT",

					"ENTRYCOUNT",

					"LAST_UPDATED",



					"CPM",



					"PAIR",

					"PAGECOUNT",

					"ENTRYCOUNT",

					"LAST_UPDATED",



					"CPM",


					"NAME",


					"CONTENTS",

					"CHANGED",




					"W1",

					"W2",

					"S1",

					"S2",

					"INFO",

					"REF",

					
					"SCOPE",


					"TEXT",



					"ID",


					"ALIAS",


					"NUM_MIN",

					"NUM_MAX",

					"TEXT_MIN",

					"TEXT_MAX",


					"KEY",


					"VALUE",



					"SHORT",


					"LONG",



					"CKEY",


					"CVALUE"
				  };



		}


		/// <summary>
		/// Loops run i from 0 to 34 and cast i to nType, so this must equal both the count of
		/// non-negative enum values and the length of msKEY.
		/// </summary>
		internal const int miTYPE_COUNT = 35;
		internal static string[] msKEY = InitKey();


		/// <summary>
		/// Maps a column type to the kind of table it belongs to. The old category columns spread
		/// over four table kinds, while each other group maps to one. Unknown maps to Unknown, and
		/// any other value is reported through gM.UnexpectedCase.
		/// </summary>
		internal static cWikiTable.nType TableTypeOfType(nType veType)
		{

			switch (veType)
			{

				case nType.Index1_CpM:
				case nType.Index1_Foreign:
				case nType.Index1_Native:
				case nType.Index1_PageCount:
				case nType.Index1_EntryCount:
				case nType.Index1_LastUpdated:

					return cWikiTable.nType.Index1Natives;



				case nType.Index2_CpM:
				case nType.Index2_Pair:
				case nType.Index2_PageCount:
				case nType.Index2_EntryCount:
				case nType.Index2_LastUpdated:

					return cWikiTable.nType.Index2Pairs;



				case nType.Index3_CpM:
				case nType.Index3_Name:
				case nType.Index3_Contents:
				case nType.Index3_Changed:

					return cWikiTable.nType.Index3Files;




				case nType.Voc_W1:
				case nType.Voc_W2:
				case nType.Voc_S1:
				case nType.Voc_S2:
				case nType.Voc_Info:
				case nType.Voc_Ref:

					return cWikiTable.nType.VF_Voc;



				case nType.Cat_Scope:

					return cWikiTable.nType.VF_CatScope;


				case nType.Cat_Caption:

					return cWikiTable.nType.VF_Cat_X;




				case nType.OLD_Cat_ID:

					return cWikiTable.nType.OLD_VF_CatRef;


				case nType.OLD_Cat_Alias:

					return cWikiTable.nType.OLD_VF_CatAttr;


				case nType.OLD_Cat_Num_Min:
				case nType.OLD_Cat_Num_Max:

					return cWikiTable.nType.OLD_VF_CatNum;


				case nType.OLD_Cat_Text_Min:
				case nType.OLD_Cat_Text_Max:

					return cWikiTable.nType.OLD_VF_CatText;




				case nType.Info_Key:
				case nType.Info_Value:

					return cWikiTable.nType.VF_Info;



				case nType.Abbrev_Short:
				case nType.Abbrev_Long:

					return cWikiTable.nType.VF_Abbrevs;



				case nType.Complex_Key:
				case nType.Complex_Value:

					return cWikiTable.nType.VF_ComplexData;



				case nType.Unknown:

					return cWikiTable.nType.Unknown;


				default:

					gM.UnexpectedCase("");

					return cWikiTable.nType.Unknown;

			}

		}


		/// <summary>
		/// Coarser than TableTypeOfType: each index group gets its own page kind, while every
		/// vocabulary, category, info, abbreviation and complex column maps to VF. Keyword lookups
		/// use this to limit which keywords count on a given page.
		/// </summary>
		internal static cWikiPage.nType PageTypeOfType(nType veType)
		{

			switch (veType)
			{

				case nType.Index1_CpM:
				case nType.Index1_Foreign:
				case nType.Index1_Native:
				case nType.Index1_PageCount:
				case nType.Index1_EntryCount:
				case nType.Index1_LastUpdated:

					return cWikiPage.nType.Index1Natives;



				case nType.Index2_CpM:
				case nType.Index2_Pair:
				case nType.Index2_PageCount:
				case nType.Index2_EntryCount:
				case nType.Index2_LastUpdated:

					return cWikiPage.nType.Index2Pairs;



				case nType.Index3_CpM:
				case nType.Index3_Name:
				case nType.Index3_Contents:
				case nType.Index3_Changed:

					return cWikiPage.nType.Index3Files;




				case nType.Voc_W1:
				case nType.Voc_W2:
				case nType.Voc_S1:
				case nType.Voc_S2:
				case nType.Voc_Info:
				case nType.Voc_Ref:
				case nType.Cat_Scope:
				case nType.Cat_Caption:
				case nType.OLD_Cat_ID:
				case nType.OLD_Cat_Alias:
				case nType.OLD_Cat_Num_Min:
				case nType.OLD_Cat_Num_Max:
				case nType.OLD_Cat_Text_Min:
				case nType.OLD_Cat_Text_Max:
				case nType.Info_Key:
				case nType.Info_Value:
				case nType.Abbrev_Short:
				case nType.Abbrev_Long:
				case nType.Complex_Key:
				case nType.Complex_Value:

					return cWikiPage.nType.VF;



				case nType.Unknown:

					return cWikiPage.nType.Unknown;


				default:

					gM.UnexpectedCase("");

					return cWikiPage.nType.Unknown;

			}

		}



		/// <summary>
		/// Builds the column from a header cell. Without a cell the column is marked invalid and
		/// keeps type Unknown and an empty caption.
		/// </summary>
		internal cWikiTableCol(cUI vUI, cWikiTable vParentTable, int vjIndex, int viFirstLine, cWikiLog vLog, cWikiPage.nType vePageType, cWikiTableCell vCell = null)
		{

			this.mParentTable = vParentTable;

			this.mjIndex = vjIndex;

			this.miFirstLine = viFirstLine;


			this.msCaption = "";

			this.meType = nType.Unknown;

			this.msRefTable = "";

			this.mFirstRefTable = null;

			this.meRefFT = gM.nFT.Unknown;


			this.mbIsValid = true;



			if (vCell == null)
			{

				this.mbIsValid = false;

				return;

			}




			string sRemainingWT = vCell.msWT;

			int iStart;

			int iEnd;


			// Each pass handles the first remaining comment and removes it. Example: on a VF page,
			// cell '<!-- W1 --> English' gives key W1, so meType becomes Voc_W1 and the text left
			// is ' English'. A later recognised keyword overwrites an earlier one.
			while (true)
			{

				iStart = sRemainingWT.IndexOf(msCOMM_START, StringComparison.Ordinal);

				if (iStart < 0)
				{

					break;

				}


				iStart += msCOMM_START.Length;


				iEnd = sRemainingWT.IndexOf(msCOMM_END, iStart, StringComparison.Ordinal);

				// For an unclosed comment, everything from its start onward is dropped and
				// scanning stops. Example: 'A <!-- B' leaves 'A '.
				if (iEnd < 0)
				{

					sRemainingWT = sRemainingWT.Substring(0, iStart - msCOMM_START.Length);


					break;

				}



				// The comment body is split on single spaces. The first word is the keyword; for a
				// reference column the second word names the referenced table, as in '<!-- REF
				// Words -->'.
				string[] vas = sRemainingWT.Substring(iStart, iEnd - iStart).Trim().Split(' ');


				if (vas != null)
				{

					if (vas.Length > 0)
					{


						string sKEY = vas[0].Trim().ToUpper();


						for (int i = 0; i < miTYPE_COUNT; i++)
						{


							nType vi = (nType)i;

							// Only types of the caller's page kind are tried. This is how the
							// repeated CPM, PAGECOUNT, ENTRYCOUNT and LAST_UPDATED keys resolve to
							// the right index group.
							if (PageTypeOfType(vi) == vePageType)
							{

								if (sKEY == msKEY[i])
								{

									// supported type-keyword:
									this.meType = vi;


									break;

								}

							}

						}




						// meType may already be Voc_Ref from an earlier comment, so the second
						// word of any later comment also sets msRefTable.
						if (meType == nType.Voc_Ref)
						{

							if (vas.Length > 1)
							{

								this.msRefTable = vas[1].Trim();

							}

						}

					}

				}

				// Moves past '-->' so that the join below keeps only the text outside the comment,
				// with one space between both sides.
				iEnd += msCOMM_END.Length;


				// remove comment and skip it:
				sRemainingWT = sRemainingWT.Substring(0, iStart - msCOMM_START.Length).Trim() + " " + sRemainingWT.Substring(iEnd).Trim();


			}




			// caption always remains TEXT, also in INDEX2_PAIR
			this.msCaption = cWiki.ReadText(cWiki.CellRemoveStyle(sRemainingWT), false, false);



			// For word and sentence columns, the first caption word is stored on the parent page
			// if gM.mLangInfos knows it as a language. W1 and S1 set msLang1, W2 and S2 set
			// msLang2. RetrieveTypeFromCaption compares other captions against these page
			// languages.
			switch (meType)
			{

				case cWikiTableCol.nType.Voc_W1:
				case cWikiTableCol.nType.Voc_W2:
				case cWikiTableCol.nType.Voc_S1:
				case cWikiTableCol.nType.Voc_S2:


					string[] vas = msCaption.Split(' ');

					if (vas != null)
					{

						if (vas.Length > 0)
						{

							if (gM.mLangInfos.LangInfo(vas[0], vUI) != null)
							{

								switch (meType)
								{

									case cWikiTableCol.nType.Voc_W1:
									case cWikiTableCol.nType.Voc_S1:

										mParentTable.mParentPage.msLang1 = vas[0];


										break;

									case cWikiTableCol.nType.Voc_W2:
									case cWikiTableCol.nType.Voc_S2:

										mParentTable.mParentPage.msLang2 = vas[0];


										break;

								}

							}

						}

					}



					break;



			}



		}


		/// <summary>
		/// Drops the links to the tables and the caption; type and index stay readable.
		/// </summary>
		internal void Dispose()
		{

			this.mParentTable = null;


			this.mFirstRefTable = null;



			this.msCaption = null;


		}




		// ref to other table:
		internal string msRefTable;

		/// <summary>
		/// Resolved table for msRefTable and its file type; the constructor only sets them to null
		/// and gM.nFT.Unknown.
		/// </summary>
		internal cWikiTable mFirstRefTable;

		internal gM.nFT meRefFT;





		// cat:
		internal cCat mCat;




		/// <summary>
		/// Set false by the constructor when no header cell is given; the setter lets callers mark
		/// a column invalid later.
		/// </summary>
		private bool mbIsValid;

		internal bool IsValid
		{

			get
			{

				return mbIsValid;

			}

			set
			{

				this.mbIsValid = value;

			}

		}



		/// <summary>
		/// Fallback typing for a column whose header had no keyword comment; it does nothing when a
		/// type is already set or the caption is empty. Steps are tried in order and the first that
		/// sets meType wins: an exact keyword caption, old category captions on VF pages, a
		/// reference to another table, then a language caption.
		/// </summary>
		internal void RetrieveTypeFromCaption(cWikiLog vLog, cWikiTable.nType veTableType, cWikiPage.nType vePageType, cUI vUI)
		{

			if (this.meType != nType.Unknown)
			{

				return;

			}


			if (string.IsNullOrEmpty(msCaption))
			{

				return;

			}




			for (int i = 0; i < miTYPE_COUNT; i++)
			{


				nType vi = (nType)i;

				if (PageTypeOfType(vi) == vePageType)
				{

					// Case-insensitive whole-caption match, so a header reading 'w1' becomes
					// Voc_W1 on a VF page, while a caption with extra words falls through.
					if (msCaption.ToUpper() == msKEY[i].ToUpper())
					{

						// supported type-keyword:
						this.meType = vi;


						break;

					}

				}

			}

			if (meType != nType.Unknown)
			{

				return;

			}






			// Old category header captions. 'MIN' and 'MAX' alone depend on the table kind. For
			// example, 'MIN' becomes OLD_Cat_Num_Min in an OLD_VF_CatNum table and
			// OLD_Cat_Text_Min in an OLD_VF_CatText table, and stays Unknown elsewhere.
			if (vePageType == cWikiPage.nType.VF)
			{

				switch (msCaption.ToUpper())
				{

					case "NR":

						meType = nType.OLD_Cat_ID;

						break;

					case "NUM MIN":

						meType = nType.OLD_Cat_Num_Min;

						break;

					case "NUM MAX":

						meType = nType.OLD_Cat_Num_Max;

						break;

					case "TEXT MIN":

						meType = nType.OLD_Cat_Text_Min;

						break;

					case "TEXT MAX":

						meType = nType.OLD_Cat_Text_Max;

						break;





					case "MIN":

						if (veTableType == cWikiTable.nType.OLD_VF_CatNum)
						{

							meType = nType.OLD_Cat_Num_Min;

						}

						else if (veTableType == cWikiTable.nType.OLD_VF_CatText)
						{

							meType = nType.OLD_Cat_Text_Min;

						}

						break;

					case "MAX":

						if (veTableType == cWikiTable.nType.OLD_VF_CatNum)
						{

							meType = nType.OLD_Cat_Num_Max;

						}

						else if (veTableType == cWikiTable.nType.OLD_VF_CatText)
						{

							meType = nType.OLD_Cat_Text_Max;

						}

						break;


				}


				if (meType != nType.Unknown)
				{

					return;

				}


			}





			// Reference and language guessing runs only for tables of unknown kind and for
			// vocabulary tables.
			switch (veTableType)
			{

				case cWikiTable.nType.Unknown:
				case cWikiTable.nType.VF_Voc:

					cWikiPage vParentPage = mParentTable.mParentPage;

					// languages?:
					string sRefTableWTTitle = msCaption;

					// Only the first matching suffix in this chain is removed. If the page has a
					// table with the remaining title, the column refers to it. Example: caption
					// 'Verbs-ID' on a page with a table titled 'Verbs' becomes Voc_Ref with
					// msRefTable 'Verbs'.
					if (gV.StrEndsWithB(sRefTableWTTitle, "-ID"))
					{

						sRefTableWTTitle = gV.NoSuffixB(sRefTableWTTitle, "-ID");

					}

					else if (gV.StrEndsWithB(sRefTableWTTitle, "-Nr"))
					{

						sRefTableWTTitle = gV.NoSuffixB(sRefTableWTTitle, "-Nr");

					}

					else if (gV.StrEndsWithB(sRefTableWTTitle, "-Nr."))
					{

						sRefTableWTTitle = gV.NoSuffixB(sRefTableWTTitle, "-Nr.");

					}

					else if (gV.StrEndsWithB(sRefTableWTTitle, "-Nummer"))
					{

						sRefTableWTTitle = gV.NoSuffixB(sRefTableWTTitle, "-Nummer");

					}

					else if (gV.StrEndsWithB(sRefTableWTTitle, "-Alias"))
					{

						sRefTableWTTitle = gV.NoSuffixB(sRefTableWTTitle, "-Alias");

					}


					if (vParentPage.TableOfTitle(sRefTableWTTitle) != null)
					{


						this.meType = nType.Voc_Ref;

						this.msRefTable = sRefTableWTTitle;



						return;


					}



					string[] vas = msCaption.Split(' ');

					if (vas == null ||
						vas.Length == 0)
					{

						return;

					}





					// The first word must be a language known to gM.mLangInfos; otherwise the
					// column stays Unknown.
					if (gM.mLangInfos.LangInfo(vas[0], vUI) == null)
					{

						return;

					}


					// i picks the language side. A case-insensitive match with the page's first or
					// second language wins; otherwise this language claims the first empty slot.
					// If both slots hold other languages, the column stays Unknown. Example: a
					// recognised 'English' with empty page languages sets msLang1 to 'English' and
					// i to 1.
					int i = 0;



					if (vas[0].ToUpper() == vParentPage.msLang1.ToUpper())
					{

						i = 1;

					}

					else if (vas[0].ToUpper() == vParentPage.msLang2.ToUpper())
					{

						i = 2;

					}

					else if (string.IsNullOrEmpty(vParentPage.msLang1))
					{

						vParentPage.msLang1 = vas[0];

						i = 1;

					}

					else if (string.IsNullOrEmpty(vParentPage.msLang2))
					{

						vParentPage.msLang2 = vas[0];

						i = 2;

					}

					else
					{

						return;

					}




					// A sentence column needs at least two words, with one of these words last.
					// So, on side 1, 'English Sentences' gives Voc_S1 and plain 'English' gives
					// Voc_W1.
					bool bS = false;


					if (vas.Length > 1)
					{

						switch (Convert.ToString(vas[vas.Length - 1]).ToUpper())
						{

							case "SATZ":
							case "SÄTZE":
							case "SENT":
							case "SENTENCE":
							case "SENTENCES":
							case "PHR":
							case "PHRASE":
							case "PHRASES":

								bS = true;


								break;


						}


					}





					switch (i)
					{

						case 1:


							if (bS)
							{

								meType = nType.Voc_S1;

							}

							else
							{

								meType = nType.Voc_W1;


							}



							break;

						case 2:

							if (bS)
							{

								meType = nType.Voc_S2;

							}

							else
							{

								meType = nType.Voc_W2;


							}


							break;



					}



					break;



			}




		}






		/// <summary>
		/// Builds the header comment that the constructor parses back, e.g. Voc_Ref gives '&lt;!--
		/// REF --&gt;'; Unknown gives an empty string.
		/// </summary>
		internal static string CommOfType(nType veType)
		{

			if (veType == nType.Unknown)
			{

				return "";

			}

			else
			{

				return msCOMM_START + " " + msKEY[(int)veType] + " " + msCOMM_END;

			}

		}




		internal cWikiTable.nType TableType
		{

			get
			{

				return TableTypeOfType(this.meType);

			}

		}




		/// <summary>
		/// Unknown is -1 and has no msKEY entry, so a UI resource text is returned for it instead
		/// of indexing the array.
		/// </summary>
		internal static string KeyOfType(nType veType, cUI vUI)
		{

			if (veType == nType.Unknown)
			{

				return vUI.Res(7339, "(unbekannt)");

			}

			else
			{

				return msKEY[(int)veType];

			}

		}



		internal string Key(cUI vUI)
		{

			return KeyOfType(this.meType, vUI);

		}




		/// <summary>
		/// Comma-separated keywords of the five vocabulary columns: 'W1, W2, S1, S2, INFO'.
		/// </summary>
		internal static string KeySumVoc_UNUSED()
		{

			return msKEY[(int)nType.Voc_W1] + ", " + msKEY[(int)nType.Voc_W2] + ", " + msKEY[(int)nType.Voc_S1] + ", " + msKEY[(int)nType.Voc_S2] + ", " + msKEY[(int)nType.Voc_Info];

		}
		internal static string KeySumVocRef_UNUSED()
		{

			return msKEY[(int)nType.Voc_Ref];

		}


	}



	// Wiki Table Row

	internal class cWikiTableRow
	{
		internal cWikiTable mParentTable;

		/// <summary>
		/// Start of the row's line range as passed in, including any leading lines later moved to
		/// the table description.
		/// </summary>
		internal int miFirstLine;

		/// <summary>
		/// Cells in left-to-right order; the cell at position j belongs to the column whose mjIndex
		/// is j.
		/// </summary>
		internal List<cWikiTableCell> mCells = new List<cWikiTableCell>();


		internal const char maCELL_TYPE_HEADER = '!';

		internal const char maCELL_TYPE_NORMAL = '|';



		/// <summary>
		/// Builds cells from lines viRowStartLine to viRowEndLine of vsWTLine, both ends included.
		/// xMayBeHeader is reset first and set true if any cell line starts with '!', so afterwards
		/// it reports only on this row.
		/// </summary>
		internal cWikiTableRow(cWikiTable vParentTable, string[] vsWTLine, int viRowStartLine, int viRowEndLine, cBoxedBoolean xMayBeHeader, cWikiLog vLog)
		{

			this.mParentTable = vParentTable;

			this.miFirstLine = viRowStartLine;


			xMayBeHeader.mbValue = false;



			// skip initial COMMENT lines:
			StringBuilder vsb = new StringBuilder();

			int i = viRowStartLine;

			// Leading lines that start with neither '|' nor '!' are collected until the first cell
			// line. viRowStartLine is advanced past them, which the check below uses to detect a
			// row without cells.
			while (i <= viRowEndLine)
			{

				if (gV.StrBeginsWithB(vsWTLine[i], '|') ||
					gV.StrBeginsWithB(vsWTLine[i], '!'))
				{

					break;

				}

				else
				{

					vsb.AppendLine(vsWTLine[i]);


					viRowStartLine++;

					i++;


				}

			}



			if (vsb.Length > 0)
			{

				if (gV.StrHasContent(mParentTable.msDescription))
				{

					mParentTable.msDescription += Environment.NewLine;

				}

				mParentTable.msDescription += vsb.ToString();

			}




			// Nothing is left, so the row gets no cells and IsValid is false.
			if (viRowStartLine > viRowEndLine)
			{

				// whole row was only comments:

				return;

			}




			StringBuilder vsbCell = null;

			char vaCELL_TYPE = '\0';

			// The first line handled here always starts with '|' or '!', so vsbCell is set on the
			// first pass and the final AddCells never sees null.
			int viCELL_START_LINE = i;



			// one or more zell-content-lines:
			do
			{


				// A cell line first stores the cell being built and then starts a new one without
				// its marker character. Example: lines '| a', 'b', '| c' give the cell texts 'a'
				// plus a line break plus 'b', and 'c', each tagged with its starting line.
				if (gV.StrBeginsWithB(vsWTLine[i], '|') ||
					gV.StrBeginsWithB(vsWTLine[i], '!'))
				{

					// save previous zell:
					if (vsbCell != null)
					{

						AddCells(vaCELL_TYPE, vsbCell.ToString(), viCELL_START_LINE, vLog);

					}




					vaCELL_TYPE = vsWTLine[i][0];

					if (vaCELL_TYPE == maCELL_TYPE_HEADER)
					{

						xMayBeHeader.mbValue = true;

					}




					vsbCell = new StringBuilder(vsWTLine[i].Substring(1).Trim());

					viCELL_START_LINE = i;



				}

				else
				{

					// a line not starting with |
					// it belongs to previous started cell:
					if (vsbCell != null)
					{

						// A line break is added only when the cell already has text, so a bare
						// marker line does not make its content start with an empty line.
						if (vsbCell.Length > 0)
						{

							vsbCell.AppendLine();

						}

						vsbCell.Append(vsWTLine[i].Trim());

					}



				}



				i++;


			}

			while (i <= viRowEndLine);


			// save last zell:
			AddCells(vaCELL_TYPE, vsbCell.ToString(), viCELL_START_LINE, vLog);


		}





		/// <summary>
		/// Inline separators: '!!' divides header cells on one line and '||' divides normal cells.
		/// </summary>
		internal static string[] msINLINE_SEP_HEADER = new string[] { (maCELL_TYPE_HEADER).ToString() + maCELL_TYPE_HEADER.ToString() };


		internal static string[] msINLINE_SEP_NORMAL = new string[] { maCELL_TYPE_NORMAL.ToString() + maCELL_TYPE_NORMAL.ToString() };



		/// <summary>
		/// Splits one cell text into cells and appends them. Header text is split on '!!' and each
		/// piece again on '||'; normal text is split only on '||'. StringSplitOptions.None keeps
		/// empty pieces, so an empty cell still takes its place and later cells keep their column
		/// index. Example: header text 'A !! B || C' yields 'A', 'B' and 'C'.
		/// </summary>
		private void AddCells(char vaCellType, string vsText, int viFirstLine, cWikiLog vLog)
		{



			// split into many zelle...
			string[] vasZellContentWT = null;


			switch (vaCellType)
			{

				case maCELL_TYPE_HEADER:


					// INLINE-SEP:
					vasZellContentWT = vsText.Split(msINLINE_SEP_HEADER, StringSplitOptions.None);


					break;

				default:


					// TYPE_NORMAL

					vasZellContentWT = new string[1];

					vasZellContentWT[0] = vsText;


					break;


			}



			if (vasZellContentWT == null)
			{

				return;

			}




			// clean leading and trailing whitespace in each zell:
			string[] vasInline = null;

			foreach (string vsZellContentWT in vasZellContentWT)
			{

				vasInline = vsZellContentWT.Split(msINLINE_SEP_NORMAL, StringSplitOptions.None);


				if (vasInline != null)
				{

					foreach (string vs in vasInline)
					{

						// Every piece is trimmed before it becomes a cell; cWikiTableCell.IsValid
						// returns true, so each one is added.
						if (vaCellType == maCELL_TYPE_HEADER)
						{

							// @ hdr, keep WholeWikitext, bcse sometimes sort-keyword will be used...
							cWikiTableCell vnew = new cWikiTableCell(this, viFirstLine, vs.Trim(), vLog);

							if (vnew.IsValid)
							{

								// add zelle to row:
								mCells.Add(vnew);

							}

						}

						else
						{

							cWikiTableCell vnew = new cWikiTableCell(this, viFirstLine, vs.Trim(), vLog);

							if (vnew.IsValid)
							{

								// add zelle to row:
								mCells.Add(vnew);

							}

						}

					}


				}


			}



		}





		/// <summary>
		/// Disposes each cell before clearing the list and drops the link to the table.
		/// </summary>
		internal void Dispose()
		{

			this.mParentTable = null;


			foreach (cWikiTableCell vCell in mCells)
			{

				vCell.Dispose();


			}

			mCells.Clear();



		}





		/// <summary>
		/// Text of the cell under the table's column of that type, or null when the table has no
		/// such column.
		/// </summary>
		internal string WTItem(cWikiTableCol.nType veType)
		{

			return WTItem(this.mParentTable.ColOfType(veType));

		}


		internal string WTItem(cWikiTableCol vCol)
		{

			if (vCol == null)
			{

				return null;

			}



			// A row may be shorter than the header; a missing cell yields null, which the readers
			// below pass on to cWiki.ReadInt or cWiki.ReadDtm.
			if (vCol.mjIndex >= this.mCells.Count)
			{

				return null;

			}




			return this.mCells[vCol.mjIndex].msWT;

		}





		/// <summary>
		/// Line of the cell under vCol. It falls back to the row's first line when there is no
		/// column or cell, so callers always get a line.
		/// </summary>
		internal int ItemFirstLine(cWikiTableCol vCol)
		{

			if (vCol == null)
			{

				return this.miFirstLine;

			}




			if (vCol.mjIndex >= this.mCells.Count)
			{

				return this.miFirstLine;

			}




			return this.mCells[vCol.mjIndex].miFirstLine;

		}





		internal bool IsValid
		{

			get
			{



				return (this.mCells.Count > 0);



			}

		}





		/// <summary>
		/// Builds a first-level index item, or returns null when the Native column holds no link.
		/// Number columns are read with 0 as the default passed to cWiki.ReadInt.
		/// </summary>
		internal cWikiIndex1Item ToIndex1Entry(cWikiLog vLog)
		{



			cWikiIndex1Item vnew = new cWikiIndex1Item();



			vnew.mfCpM = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index1_CpM), 0);

			vnew.miNForeign = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index1_Foreign), 0);



			cWiki.cLink vLink = cWiki.ReadLink(WTItem(cWikiTableCol.nType.Index1_Native));

			if (string.IsNullOrEmpty(vLink.msLink))
			{

				return null;

			}

			vnew.msIndex2Link = vLink.msLink;

			// A leading cWiki.msWIKI_RARR marker is removed from the link caption before its text
			// is read.
			vnew.msNativeCaption = cWiki.ReadText(gV.NoPrefixB(vLink.msWTCaption, cWiki.msWIKI_RARR).Trim(), false, false);



			vnew.miPageCount = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index1_PageCount), 0);

			vnew.miEntryCount = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index1_EntryCount), 0);


			vnew.mtLastUpdated = cWiki.ReadDtm(WTItem(cWikiTableCol.nType.Index1_LastUpdated));




			return vnew;


		}






		/// <summary>
		/// Builds a second-level index item, or returns null when the Pair column holds no link.
		/// </summary>
		internal cWikiIndex2Item ToIndex2Entry(cLanguage vTargetGroup, cWikiLog vLog)
		{



			cWikiIndex2Item vnew = new cWikiIndex2Item();



			vnew.mfCpM = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index2_CpM), 0);



			cWiki.cLink vLink = cWiki.ReadLink(WTItem(cWikiTableCol.nType.Index2_Pair));

			if (string.IsNullOrEmpty(vLink.msLink))
			{

				return null;

			}

			vnew.msIndex3Link = vLink.msLink;

			// The Pair link caption is a folder, optionally followed by cWiki.msWIKI_RARR and a
			// native caption. With the marker, both halves are read and trimmed; without it, the
			// whole caption is the folder and the native caption is empty.
			int i = vLink.msWTCaption.IndexOf(cWiki.msWIKI_RARR, StringComparison.Ordinal);

			if (i < 0)
			{

				vnew.msFolder = cWiki.ReadText(vLink.msWTCaption, false, true);

				vnew.msNativeCaption = "";

			}

			else
			{

				vnew.msFolder = cWiki.ReadText(vLink.msWTCaption.Substring(0, i).Trim(), false, true).Trim();

				vnew.msNativeCaption = cWiki.ReadText(vLink.msWTCaption.Substring(i + cWiki.msWIKI_RARR.Length).Trim(), false, true).Trim();

			}



			vnew.miPageCount = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index2_PageCount), 0);

			vnew.miEntryCount = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index2_EntryCount), 0);


			vnew.mtLastUpdated = cWiki.ReadDtm(WTItem(cWikiTableCol.nType.Index2_LastUpdated));




			return vnew;

		}






		/// <summary>
		/// Builds a file entry from a third-level index row. It returns null when the Name column
		/// has no link or the Contents column is empty; most other fields come from keyed comments
		/// inside Contents.
		/// </summary>
		internal cWebDirFile ToIndex3Entry(cLanguage vTargetGroup, cWikiLog vLog, cLangInfos vLangInfos, cUI vUI)
		{



			cWebDirFile vnew = new cWebDirFile();

			vnew.mTargetGroup = vTargetGroup;



			// The CpM column feeds the mfDpM field.
			vnew.mfDpM = cWiki.ReadInt(WTItem(cWikiTableCol.nType.Index3_CpM), 0);





			cWiki.cLink vLink = cWiki.ReadLink(WTItem(cWikiTableCol.nType.Index3_Name));

			if (string.IsNullOrEmpty(vLink.msLink))
			{

				return null;

			}

			vnew.msUrlDownload = vLink.msLink;

			vnew.msFile = cWiki.ReadText(vLink.msWTCaption, false, false);





			string vsContents = WTItem(cWikiTableCol.nType.Index3_Contents);

			if (string.IsNullOrEmpty(vsContents))
			{

				return null;

			}




			// data should look like this:
			// <!--EntryCount 1803-->
			// <!--Language1 English-->
			// <!--Language2 German-->
			// <!--Contents Vok:1803 English<=>German--><!--File 014001-Vok-Core.ENG-GER.Present-1803.voc-->
			// <!--References (none)--><!--DateCreated 1999-08-12-->
			// <!--Size 289-->




			// auto-removal-of-kludge!:
			while (vsContents.Contains("<!-- "))
			{

				// GetCommentInfo looks for '<!--' directly followed by the key, so a space after
				// '<!--' would hide the key. These loops remove such spaces, and likewise spaces
				// before '-->'.
				vsContents = gV.SReplace(vsContents, "<!-- ", "<!--", false);


			}


			// auto-removal-of-kludge!:
			while (vsContents.Contains(" -->"))
			{

				vsContents = gV.SReplace(vsContents, " -->", "-->", false);


			}


			vnew.miVocCount = cWiki.ReadInt(GetCommentInfo(vsContents, "EntryCount"), 0);




			// Slots 1 and 2 of mLang hold the languages named by the Language1 and Language2 keys.
			vnew.mLang[1] = new cLanguage(GetCommentInfo(vsContents, "Language1"), vLangInfos, vUI);

			vnew.mLang[2] = new cLanguage(GetCommentInfo(vsContents, "Language2"), vLangInfos, vUI);



			// bcse may be multiline, we keep linebreaks:
			vnew.msContents = GetCommentInfo(vsContents, "Contents", true);



			vnew.msReferences = GetCommentInfo(vsContents, "References");



			vnew.mtDateCreated = cWiki.ReadDtm(GetCommentInfo(vsContents, "DateCreated"));



			string vsSizeCompressed = GetCommentInfo(vsContents, "Size");


			// The size is multiplied by 1024, so a Size value of 289 is stored as 295936; a
			// missing value gives 0.
			vnew.mlSizeCompr = 1024 * cWiki.ReadInt(vsSizeCompressed, 0);




			vnew.mtDateChanged = cWiki.ReadDtm(WTItem(cWikiTableCol.nType.Index3_Changed));




			return vnew;




		}





		/// <summary>
		/// Returns the text between the end of the comment starting with '&lt;!--' plus vsKEY and
		/// the next '&lt;!--', read through cWiki.ReadText. The key search ignores case and the key
		/// must sit right after '&lt;!--'. Example: '&lt;!--Size--&gt;289&lt;!--' gives '289'. A
		/// missing key, a missing '--&gt;' or no later '&lt;!--' gives an empty string.
		/// </summary>
		private static string GetCommentInfo(string vsContents, string vsKEY, bool vbRestoreLineBreak = false)
		{

			int iStart = vsContents.ToUpper().IndexOf((cWikiTableCol.msCOMM_START + vsKEY).ToUpper(), StringComparison.Ordinal);

			if (iStart < 0)
			{

				return "";

			}



			int iEnd = vsContents.ToUpper().IndexOf(cWikiTableCol.msCOMM_END.ToUpper(), iStart, StringComparison.Ordinal);

			if (iEnd < 0)
			{

				return "";

			}

			iEnd += cWikiTableCol.msCOMM_END.Length;




			int iNextStart = vsContents.ToUpper().IndexOf(cWikiTableCol.msCOMM_START.ToUpper(), iEnd, StringComparison.Ordinal);

			if (iNextStart < 0)
			{

				return "";

			}




			// bcse may be multiline, we keep linebreaks:
			return cWiki.ReadText(vsContents.Substring(iEnd, iNextStart - iEnd), vbRestoreLineBreak);


		}




	}







	/// <summary>
	/// Holds one cell's trimmed wikitext and the line where its cell group began; rows do the
	/// parsing and splitting, and the cell only stores the result.
	/// </summary>
	internal class cWikiTableCell
	{

		internal int miFirstLine;


		internal string msWT;




		internal cWikiTableCell(cWikiTableRow vParentRow, int viFirstLine, string vsWT, cWikiLog vLog)
		{

			this.miFirstLine = viFirstLine;


			this.msWT = vsWT;



		}




		internal void Dispose()
		{


			this.msWT = null;


		}



		/// <summary>
		/// Always true, so AddCells keeps every piece, empty ones included.
		/// </summary>
		internal bool IsValid
		{

			get
			{



				return true;



			}

		}




	}





}
