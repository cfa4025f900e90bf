/*
 * Scores a typed answer against the accepted variants of one fill-in by comparing character
 * sequences ("bits") of lengths 1 to 3, and writes an error mask into the fill-in. Check first
 * normalizes accents and case through Simplify, forcing accent or case rating for some charset
 * codes. It then splits the answer into bits in the per-length cSpellCheckBitLen helpers, matches
 * each variant against those splits, and repeatedly rescores and Uses the best variant. The three
 * bit lengths are scored separately and weighted 0.25, 0.5 and 0.25. A left-to-right walk over the
 * answer marks the first spot no used variant explains. Unless partial rating is on, the score is
 * scaled by the share of groups answered.
 */
using System;
using System.Collections.Generic;

using Vok.Core.Lang;
using Vok.Core.VEntry;
using Vok.Core.Training.Hapi;
using Vok.Core.VEntry.Sty;
using Vok.Core.VP;




	/// <summary>
	/// Spell checking by bit-length. Tolerates minor errors, too, to minimize punishments.
	/// Takes special care of correct parts. The fill-in is well-usable also for "punishments".
	/// </summary>	

namespace Vok.Core.Training
{
	
	internal class cSpelling
	{
		
	/// <summary>
	/// greater equal min bit length
	/// </summary>	
		internal const int miBIT_LEN_MIN = 1;

	/// <summary>
	/// smaller equal max bit length
	/// </summary>	
		
		internal const int miBIT_LEN_MAX = 3;

	/// <summary>
	/// shorter variants receive higher scores;
	/// negative values: weight that max variant length has higher priority
	/// </summary>	

		private const float mfLEN_WEIGHT = 20;

	/// <summary>
	/// We must match at least this quote of variants with scanned str.
	/// 1.0 (i.e. 100%) reduces points to 0 if one variant is wrong!, but we ignore diacritical characters!
	/// </summary>	

		private const float mfREQUIRED_QUOT = 0.5f;
		
		internal class cSpellCheckResult
		{
			
			/// <summary>
			/// Score 0..100; Check returns -1 for a blank answer or an exception and 100 when the
			/// fill-in has no right variant.
			/// </summary>
			internal float mfScore;
			
			/// <summary>
			/// vsTextUsed is accepted but not stored.
			/// </summary>
			internal cSpellCheckResult(float vfScore, string vsTextUsed)
			{
				mfScore = vfScore;
			}
		}
		
		/// <summary>
		/// Builds the lookup for Simplify: a character found at index i of this string is replaced
		/// by the character at index i of msACCENTS_B, so both strings must stay aligned by index.
		/// </summary>
		private static string InitAccentsA()
		{
			System.Text.StringBuilder zBuilder = new System.Text.StringBuilder();
			
			zBuilder.Append("¡¢£").Append(Convert.ToChar(165)).Append(Convert.ToChar(169));
			
			zBuilder.Append(Convert.ToChar(170)).Append(Convert.ToChar(174)).Append(Convert.ToChar(178)).Append(Convert.ToChar(179)).Append(Convert.ToChar(181)).Append(Convert.ToChar(185)).Append(Convert.ToChar(186));
			
			zBuilder.Append(Convert.ToChar(191));
			
	/// <summary>
	/// variants. cannot be written in one string
	/// </summary>	

			for (int jj = 192; jj <= 563; jj++)
			{
				zBuilder.Append(Convert.ToChar(jj));
			}
			
			return zBuilder.ToString();
			
		}
		
//-------------------------------------------------------------
		
		private static string InitAccentsB()
		{
			return "!cLYCaR23m10?" + "AAAAAAACEEEEIIIIDNOOOOOxOUUUUYYßaaaaaaaceeeeiiiidnooooo:ouuuuyyy" + "AaAaAaCcCcCcCcDdDdEeEeEeEeEeGgGgGgGgHhHhIiIiIiIiIiIiJjKkkLlLlLlLlLlNnNnNnnNnOoOoOoOoRrRrRrSsSsSsSsTtTtTtUuUuUuUuUuUuWwYyYZzZzZz" + "BbBBbBbCCcDDDddEEEFfGG?IIKkllMNnOOoOoPpRSsS?tTtTUuUUYyZzZZzz????????" + "!DDdLLlNNnAaIiOoUuUuUuUuUue" + "AaAaAaGgGgKkOoOoZzjDDdGg??Nn" + "AaAaOo" + "AaAaEeEeIiIiOoOoRrRrUuUuSsTt??" + "HhH???Zz" + "AaEeOoOoOoOoYy";
		}
		
	/// <summary>
	/// substituting accented characters with normal ones
	/// </summary>	
		
		internal static string msACCENTS_A = InitAccentsA();

	/// <summary>
	/// substituting accented characters with normal ones
	/// </summary>	
		
		internal static string msACCENTS_B = InitAccentsB();


		
//-------------------------------------------------------------
		
		
		
		private float[] mfWEIGHT = new float[4];
		
		/// <summary>
		/// Indexed 1..3 by bit length, like mfWEIGHT; slot 0 is unused in both arrays.
		/// </summary>
		private cSpellCheckBitLen[] mBitLen = new cSpellCheckBitLen[4];
		
//-------------------------------------------------------------
		
		internal cSpelling()
		{
			
			for (int ii = 1; ii <= 3; ii++)
			{
				mBitLen[ii] = new cSpellCheckBitLen(ii);
			}
			
			// The weights sum to 1, so the weighted total stays within 0..100 when each per-length
			// score does.
			mfWEIGHT[1] = 0.25f;
			mfWEIGHT[2] = 0.5f;
			mfWEIGHT[3] = 0.25f;
			
		}
		
//-------------------------------------------------------------
		
		internal cSpellCheckResult Check(string vsPlainText, cFillIns vFillIns, cFillIn vIFillIn, cIsoLang vIsoLang, short vhMainCS, cStys vStys, cTrainOpt vTrainOpt)
		{
			
			// Passes the training options' part, accent and capital flags to the full overload.
			return Check(vsPlainText, vFillIns, vIFillIn, vIsoLang, vhMainCS, vStys, vTrainOpt.RatePart, vTrainOpt.mbRateAccents, vTrainOpt.mbRateCapitals);
		}
		
//-------------------------------------------------------------

	/// <summary>
	/// Check and mark wrong parts by negative fill-in marks
	/// </summary>	
		
		internal cSpellCheckResult Check(string vsPlainText, cFillIns vFillIns, cFillIn vIFillIn, cIsoLang vIsoLang, short vhMainCS, cStys vStys, bool vbRatePart, bool vbRateAccents, bool vbRateCapitals)
		{
			
			// Null arguments are only reported; execution continues into the try block.
			if (vFillIns == null || vIFillIn == null)
			{
				gM.UnexpectedCase();
			}
			
			float f_score_total = 0;
			string s_texts_used = "";
			string s_to_ignore = " ,.;:/\\";

			try
			{
				// These main charset codes force case-sensitive and accent-sensitive rating
				// regardless of the options; the language's own charset below can force accent
				// rating as well.
				if ((vhMainCS == 2) || (vhMainCS == 177) || (vhMainCS == 178))
				{
					vbRateCapitals = true;
				}
				
				if ((vhMainCS == 2) || (vhMainCS == 161) || (vhMainCS == 177) || (vhMainCS == 178) || (vhMainCS == 204))
				{
					vbRateAccents = true;
				}
				
				short h_main_cs = gM.mLangInfos.CharSet(vIsoLang);
				
				if ((h_main_cs == 2) || (h_main_cs == 161) || (h_main_cs == 177) || (h_main_cs == 178) || (h_main_cs == 204))
				{
					vbRateAccents = true;
				}
				
				
				
				
				vsPlainText = gV.NoSuffixB(vsPlainText, ' ');
				
				vsPlainText = cSpelling.Simplify(vsPlainText, vbRateAccents, vbRateCapitals);
				int j_str_len = vsPlainText.Length;
				// Error mask, one blank per answer character; 'x' marks a wrong position.
				string t_bit_match = new string(' ', j_str_len);
				
				int jj_var_min = vIFillIn.mjRightMin;
				int jj_var_max = vIFillIn.mjRightMax;
				
				
				cFillRight zFillRight = default(cFillRight);
				
				// A fill-in without right variants gives an empty mark and full score.
				if (! vIFillIn.HasRight)
				{
					t_bit_match = "";
					vIFillIn.msSpChMark = t_bit_match;
					return new cSpellCheckResult(100, s_texts_used);
				}
				
				List<cSpellCheckVariant> zSpellCheckVariants = new List<cSpellCheckVariant>(vIFillIn.RightCount);
				
				// One variant for each right index from mjRightMin to mjRightMax.
				for (int jj_var = jj_var_min; jj_var <= jj_var_max; jj_var++)
				{
					zFillRight = vFillIns.mFillRights[jj_var];
					if (gV.Confirm(false))
					{
						gM.AssertFalse(zFillRight == null);
					}
					
					zSpellCheckVariants.Add(new cSpellCheckVariant(zFillRight, vStys));
					
				}
				
				// A blank answer is detected after the variants are built and gives an empty mark
				// and score -1.
				if (String.IsNullOrEmpty(vsPlainText.Trim()))
				{
					vIFillIn.msSpChMark = "";
					
					return new cSpellCheckResult(-1, s_texts_used);
				}
				
				
				
				// The answer must be split for every length before FindMatches compares variants
				// against those splits.
				for (int ii_bit_len = miBIT_LEN_MIN; ii_bit_len <= miBIT_LEN_MAX; ii_bit_len++)
				{
					mBitLen[ii_bit_len].SplitText(vsPlainText, j_str_len);
				}
				
				
				int len_max = 0;
				foreach (cSpellCheckVariant vari_h in zSpellCheckVariants)
				{
					string t_h = cSpelling.Simplify(vari_h.msText, vbRateAccents, vbRateCapitals);
					
					vari_h.meUsage = cSpellCheckVariant.nUsage.MayBeUsed;
					
					// len_max is the longest simplified variant and scales the length bonus in the
					// variant score.
					len_max = Math.Max(len_max, t_h.Length);
					
					for (int ii_bit_len = miBIT_LEN_MIN; ii_bit_len <= miBIT_LEN_MAX; ii_bit_len++)
					{
						mBitLen[ii_bit_len].FindMatches(t_h, vari_h);
					}
				}
				
				bool b_again = false;
				int fill_in_count = 0;
				// Each outer pass rescores every variant still NotUsed or MayBeUsed, then Uses one
				// best variant; it repeats while others remain to check.
				do
				{
					int n_still_to_check = 0;
					foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
					{
						cSpellCheckVariant.nUsage e_usage_h = variant_h.meUsage;
						if (e_usage_h == cSpellCheckVariant.nUsage.NotUsed || e_usage_h == cSpellCheckVariant.nUsage.MayBeUsed)
						{
							n_still_to_check++;
							
							int len = variant_h.msText.Length;
							
							int n_missing = 0;
							int n_non_blank = 0;
							for (int ii_bit_len = miBIT_LEN_MIN; ii_bit_len <= miBIT_LEN_MAX; ii_bit_len++)
							{
								// Bits of this length in the variant are Length - L + 1, clamped
								// at 0; e.g. "cat" with L = 2 has 2 ("ca", "at").
								int n_non_blank_h_raw = variant_h.msText.Length - ii_bit_len + 1;
								if (n_non_blank_h_raw < 0)
								{
									n_non_blank_h_raw = 0;
								}
								int n_non_blank_h = n_non_blank_h_raw;
								
								cSpellCheckVariant.cResults results_h = variant_h.mResultsOfBitLen[ii_bit_len];
								if (results_h.HasMatches)
								{
									foreach (cSpellCheckVariant.cMatch match_h in results_h.mMatches)
									{
										
										// Each match subtracts its frequency from the unmatched
										// count, then adds back the excess over the answer
										// sequence's frequency (clamped at 0). Example: match
										// frequency 3, sequence frequency 1, so 3 is subtracted, 2
										// added back and 1 counts as matched.
										n_non_blank_h -= match_h.miFreq;
										
										int n_char_h = match_h.mSequ.miFreq;
										if (n_char_h < 0)
										{
											n_char_h = 0;
										}
										n_char_h = match_h.miFreq - n_char_h;
										if (n_char_h > 0)
										{
											n_non_blank_h += n_char_h;
										}
									}
									
								}
								
								if (n_non_blank_h < 0)
								{
									n_non_blank_h = 0;
								}
								// n_missing adds the matched bits (raw minus unmatched), and
								// n_non_blank adds all bits.
								n_missing += n_non_blank_h_raw - n_non_blank_h;
								n_non_blank += n_non_blank_h_raw;
								
								results_h.miUnMatched = n_non_blank_h;
								
								
								
							}
							
							// Fewer matched bits than half of all bits marks the variant NotUsed;
							// e.g. 2 of 6 matched is below 3.
							if (n_missing < mfREQUIRED_QUOT * n_non_blank)
							{
								variant_h.meUsage = cSpellCheckVariant.nUsage.NotUsed;
							}
							else
							{
								variant_h.meUsage = cSpellCheckVariant.nUsage.MayBeUsed;
							}
							
							if (n_non_blank != 0 && len_max != 0)
							{
								// Score = matched percentage plus 20 * len / len_max; e.g. 4 of 5
								// bits matched and length 3 of 6 gives 80 + 10 = 90.
								variant_h.mhScore = System.Convert.ToInt16(n_missing / (double) n_non_blank * 100 + mfLEN_WEIGHT * (len / (double) len_max));
							}
							else
							{
								// -1 when the variant has no bits or every variant is empty.
								variant_h.mhScore = - 1;
							}
						}
					}
					
					b_again = false;
					
					int score_max = 0;
					cSpellCheckVariant variant_bestab = null;
					
					bool b_any = false;
					// Picks the highest-scoring MayBeUsed variant; on an equal score a shorter
					// text replaces the current pick.
					do
					{
						score_max = 0;
						variant_bestab = null;
						foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
						{
							
							if ((variant_h.meUsage == cSpellCheckVariant.nUsage.MayBeUsed) && (variant_h.mhScore >= score_max || score_max == 0))
							{
								if (variant_h.mhScore > score_max)
								{
									variant_bestab = variant_h;
									score_max = variant_h.mhScore;
								}
								else if (variant_bestab != null && (variant_h.msText.Length < variant_bestab.msText.Length))
								{
									variant_bestab = variant_h;
									score_max = variant_h.mhScore;
								}
							}
						}
						
						// After each Use the other variants are rescored in a new outer pass,
						// until none is left to check.
						if (variant_bestab != null && variant_bestab.meUsage == cSpellCheckVariant.nUsage.MayBeUsed)
						{
							variant_bestab.Use();
							n_still_to_check--;
							if (n_still_to_check > 0)
							{
								b_again = true;
								break;
							}
						}
						
						// s_texts_used lists the used variants, each followed by char 0, with char
						// 0 also in front.
						System.Text.StringBuilder zTempAssignX = new System.Text.StringBuilder();
						zTempAssignX.Append(Convert.ToChar(0));
						fill_in_count = 0;
						foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
						{
							if (variant_h.meUsage == cSpellCheckVariant.nUsage.IsUsed)
							{
								fill_in_count++;
								zTempAssignX.Append(variant_h.msText).Append(Convert.ToChar(0));
							}
						}
						s_texts_used = zTempAssignX.ToString();
						
						if (fill_in_count > 0)
						{
							break;
						}
						
						// When no variant is used yet, all are reset to MayBeUsed and the pick
						// repeats while any has a positive score.
						b_any = false;
						foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
						{
							variant_h.meUsage = cSpellCheckVariant.nUsage.MayBeUsed;
							if (variant_h.mhScore > 0)
							{
								b_any = true;
							}
							
						}
						
					} while (b_any);
				} while (b_again);
				
				f_score_total = 0;
				int[] z_this_score = new int[4];
				for (int ii_bit_len = miBIT_LEN_MIN; ii_bit_len <= miBIT_LEN_MAX; ii_bit_len++)
				{
					z_this_score[ii_bit_len] = 0;
					
					int n_known = 0;
					int n_unknown = 0;
					// Bits of this length in the answer.
					int n_non_blank = j_str_len - ii_bit_len + 1;
					foreach (cSpellCheckBitLen.cSequ sequ_h in mBitLen[ii_bit_len].mSequs)
					{
						if (sequ_h.miFreq > 0)
						{
							bool b_brange = false;
							string s_text_h = sequ_h.msText;
							
							for (int pp = 0; pp < s_text_h.Length; pp++)
							{
								if (gV.StrContains(s_to_ignore, s_text_h[pp]))
								{
									b_brange = true;
									break;
								}
							}
							
							
							
							// Sequences containing a blank or punctuation from s_to_ignore count
							// as unknown.
							if (b_brange)
							{
								n_unknown += Math.Abs(sequ_h.miFreq);
							}
							else if (! sequ_h.mbWasMatched)
							{
								// For a sequence never matched, every occurrence in the answer
								// whose mask span is still blank is filled with 'x'.
								int pos = - 1;
								while (true)
								{
									pos = vsPlainText.IndexOf(s_text_h, pos + 1, StringComparison.Ordinal);
									if (pos < 0)
									{
										break;
									}
									
									
									
									
									if (string.IsNullOrEmpty(t_bit_match.Substring(pos, s_text_h.Length).Trim()))
									{
										t_bit_match = gV.StrReplaceMids(t_bit_match, pos, new string('x', s_text_h.Length));
									}
								}
							}
							
							n_known += Math.Abs(sequ_h.miFreq);
							
						}
					}
					
					// Forgiven separator sequences are capped at (fill_in_count - 1) * (1 + L),
					// e.g. 3 with two used variants and L = 2, and then subtracted from n_known.
					n_unknown = gV.MinMaxInt(n_unknown, 0, (fill_in_count - 1) * (1 + ii_bit_len));
					n_known = n_known - n_unknown;
					if (n_known < 0)
					{
						n_known = 0;
					}
					
					
					// Each used variant adds its bits to the denominator and its unmatched bits to
					// n_known.
					foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
					{
						if (variant_h.meUsage == cSpellCheckVariant.nUsage.IsUsed)
						{
							n_non_blank += variant_h.msText.Length - ii_bit_len + 1;
							n_known += variant_h.mResultsOfBitLen[ii_bit_len].miUnMatched;
							
						}
						
					}
					
					float f_score = 0;
					if (n_non_blank > 0)
					{
						// Score = 100 - n_known / n_non_blank * 100, clamped to 0..100; e.g. 3 of
						// 12 gives 75.
						f_score = gV.MinMaxSng((float) (100 - (double) n_known / (double) n_non_blank * 100), 0, 100);
					}
					else if (ii_bit_len == 1)
					{
						f_score = 100;
					}
					else
					{
						f_score = z_this_score[ii_bit_len - 1];
					}
					f_score_total += mfWEIGHT[ii_bit_len] * f_score;
					
					z_this_score[ii_bit_len] = Convert.ToInt32(f_score);
					
				}
				
				
				// At each position kk, the longest used variant that matches exactly and ends at
				// the answer's end or at a separator consumes those characters and becomes WasUsed
				// so it is not taken again; the following separators are skipped.
				int kk = 0;
				int jj = 0;
				do
				{
					cSpellCheckVariant variant_no = null;
					int len_fit = 0;
					int len_match_max = 0;
					
					foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
					{
						if (variant_h.meUsage == cSpellCheckVariant.nUsage.IsUsed)
						{
							
							int len = variant_h.msText.Length;
							
							if ((kk + len <= vsPlainText.Length) && !(vsPlainText.Substring(kk, len) != Simplify(variant_h.msText, vbRateAccents, vbRateCapitals)))
							{
								if (len > len_match_max)
								{
									len_match_max = len;
								}
								if ((kk + len >= j_str_len) || (gV.StrContains(s_to_ignore, vsPlainText[kk + len])))
								{
									if (len > len_fit)
									{
										variant_no = variant_h;
										len_fit = len;
									}
								}
							}
							
						}
					}
					
					if (variant_no != null)
					{
						kk += len_fit;
						variant_no.meUsage = cSpellCheckVariant.nUsage.WasUsed;
						
						if (kk < j_str_len)
						{
							while (kk < j_str_len && (gV.StrContains(s_to_ignore, vsPlainText[kk])))
							{
								kk = kk + 1;
							}
						}
						
					}
					else
					{
						// With no fitting variant, the prefix at kk grows while some used variant
						// accepts it. The first error sits after the longer of that prefix and the
						// longest exact match at kk; it is marked 'x', the mask before it is
						// blanked and the walk stops. Example: "cot" against "cat" marks position
						// 1.
						jj = 0;
						bool b_possible = false;
						do
						{
							b_possible = false;
							jj += 1;
							if (kk + jj > j_str_len)
							{
								break;
							}
							string text_len_jj = vsPlainText.Substring(kk, jj);
							foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
							{
								if (variant_h.meUsage == cSpellCheckVariant.nUsage.IsUsed && gV.StrBeginsWithB(Simplify(variant_h.msText, vbRateAccents, vbRateCapitals), text_len_jj))
								{
									b_possible = true;
									break;
								}
							}
						} while (b_possible);
						
						jj -= 1;
						kk += Math.Max(jj, len_match_max);
						
						
						
						if (kk >= 0 && (kk < t_bit_match.Length))
						{
							if (kk >= 1)
							{
								t_bit_match = gV.StrReplaceMids(t_bit_match, 0, new string(' ', kk));
							}
							
							t_bit_match = gV.StrReplaceMid(t_bit_match, kk, 'x');
						}
						
						/*
						 * If this "x" isn't marked here, it doesn't appear in vIFillIn.msSpChMark
						 */
						if (kk >= t_bit_match.Length)
						{
							t_bit_match = t_bit_match + "x";
						}
						break;
					}
					
					
				} while (kk < j_str_len);
				
				// Marks on diacritical characters, or right after character 0x94D, are spread back
				// to the last base character so the whole letter is marked.
				int last_l = - 1;
				
				if (gV.StrHasContent(t_bit_match))
				{
					for (int ii_l = 0; ii_l < t_bit_match.Length; ii_l++)
					{
						bool b_mark_stressed_syllable = ii_l > 0 && (vsPlainText[ii_l - 1] == 0x94D);
						
						if (ii_l >= vsPlainText.Length)
						{
							break;
						}
						
						if (! gV.CharIsDiacritical(vsPlainText[ii_l]) && ! b_mark_stressed_syllable)
						{
							last_l = ii_l;
							
						}
						else if (t_bit_match[ii_l] == 'x' && last_l >= 0)
						{
							
							t_bit_match = gV.StrReplaceMids(t_bit_match, last_l, new string('x', ii_l - last_l));
						}
					}
				}
				
				vIFillIn.msSpChMark = t_bit_match;
				
				// Without partial rating the score is multiplied by the share of groups with a
				// used variant; e.g. 3 of 4 groups keeps 75 %.
				if (! vbRatePart)
				{
					
					int n_groups_max = 0;
					foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
					{
						n_groups_max = Math.Max(n_groups_max, variant_h.miGroup);
					}
					
					
					if (n_groups_max > 0)
					{
						bool[] b_group = new bool[n_groups_max + 1];
						bool[] b_a_ok = new bool[n_groups_max + 1];
						bool[] b_from_ext = new bool[n_groups_max + 1];
						
						
						
						foreach (cSpellCheckVariant variant_h in zSpellCheckVariants)
						{
							b_group[variant_h.miGroup] = true;
							
							cSpellCheckVariant.nUsage e_usage_h = variant_h.meUsage;
							if (e_usage_h == cSpellCheckVariant.nUsage.IsUsed || e_usage_h == cSpellCheckVariant.nUsage.WasUsed)
							{
								b_a_ok[variant_h.miGroup] = true;
							}
							
							if (variant_h.mbFromExternalEntry)
							{
								b_from_ext[variant_h.miGroup] = true;
							}
							
						}
						
						
						int n_correct_groups = 0;
						
						int n_all_groups = 0;
						for (int ii_group = 1; ii_group <= n_groups_max; ii_group++)
						{
							
							// Groups that contain any variant from an external entry are left out
							// of both counts.
							if (b_group[ii_group] && !b_from_ext[ii_group])
							{
								n_all_groups += 1;
								if (b_a_ok[ii_group])
								{
									n_correct_groups++;
								}
							}
						}
						if (n_all_groups > 0 && n_correct_groups < n_all_groups)
						{
							f_score_total *= (float) (n_correct_groups / (double) n_all_groups);
						}
					}
				}
				
				float result = f_score_total;
				return new cSpellCheckResult((float) result, s_texts_used);
			}
			catch (Exception ex)
			{
				// Any exception is reported, clears the mark and returns -1.
				gM.ErrorMsg(gM.nErrorLevel.High, ex, "", "");
				vIFillIn.msSpChMark = "";
				f_score_total = -1;
			}
			
			return new cSpellCheckResult(f_score_total, s_texts_used);
			
		}
		
//-------------------------------------------------------------
		
		internal static string Simplify(string vsText, bool vbKeepAccents, bool vbKeepCapitals)
		{
			
			// Character 160 always becomes a space. Characters found in msACCENTS_A become their
			// index partner in msACCENTS_B unless accents are kept, and ToLower uses the current
			// culture unless capitals are kept.
			string functionReturnValue = gV.SReplace(vsText, Convert.ToChar(160), ' ');
			
			if (!vbKeepAccents)
			{
				System.Text.StringBuilder zStrBuilder = new System.Text.StringBuilder(functionReturnValue.Length);
				string s_text = functionReturnValue;
				for (int ii = 0; ii < s_text.Length; ii++)
				{
					char ch = s_text[ii];
					int loc = msACCENTS_A.IndexOf(ch);
					char ch_add = (loc < 0 ? ch : msACCENTS_B[loc]);
					zStrBuilder.Append(ch_add);
				}
				functionReturnValue = zStrBuilder.ToString();
			}
			
			if (!vbKeepCapitals)
			{
				functionReturnValue = functionReturnValue.ToLower();
			}
			
			return functionReturnValue;
		}
	}


}
