/*
 * Holds one line of a vocabulary entry: separator bits, content bits whose gap marks carry an
 * mjGap index into a parallel list of cVGap objects, and the media (cVMeds) and additions (cVAdds)
 * that belong to the line. The parent cVEntry decides whether the line counts as a word or a
 * phrase line, numbers the lines (RefreshLinNum) and supplies neighbours. ToStringV serializes the
 * line as a type tag, an optional separator, the content, media and additions, and can split a
 * normal word line into several lines. Other members add or remove auto-text results, bold
 * keywords, derive a lemma key and guess gaps for a sort key.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.VEntry
{
	public class cVLin
	{
		/// <summary>
		/// Back reference to the owning entry, cleared by Dispose. Only IndexInEntry and the Type
		/// setter check it for null; most other members dereference it directly.
		/// </summary>
		private cVEntry mParentEntry;
		internal cVBits mSep;
		internal cVBits mCont;
		internal nType meType;
		internal int miNum;
		/// <summary>
		/// Position in this list is the gap number stored as mjGap in the content bits, so entries
		/// are only appended and never reordered while content refers to them.
		/// </summary>
		internal List<cVGap> mVGaps = new List<cVGap>();
		internal cVMeds mVMeds;
		internal cVAdds mVAdds;

		internal cVEntry ParentEntry { get {return mParentEntry;} }
		public cVBits Sep { get { return mSep; } }
		public cVBits Cont { get { return mCont; } }
		public int Num { get { return miNum; } }

		/// <summary>
		/// Returns -1 when the line is detached from any entry.
		/// </summary>
		public int IndexInEntry { get {if (mParentEntry != null) return mParentEntry.IndexOf(this); else return -1;} }

		internal bool HasGaps { get {return mVGaps.Count > 0;} }
		public int GapCount { get {return mVGaps.Count;} }
		public bool IsGapIndexValid (int vjGap) {return vjGap >= 0 && vjGap < mVGaps.Count;}
		public cVGap VGap (int vjGap) {if (!IsGapIndexValid(vjGap)) return null; else return mVGaps[vjGap];}
		internal int IndexOfGap (cVGap vVGap) {return mVGaps.IndexOf(vVGap);}

		public bool HasVAdds { get {return (mVAdds != null && !mVAdds.IsEmpty); } }
		public bool HasVMeds { get {return (mVMeds != null && !mVMeds.IsEmpty); } }
		/// <summary>
		/// Unlike HasVAdds, this reads mVAdds without a null check, so it needs a line that has not
		/// been disposed.
		/// </summary>
		internal bool HasAdds { get {return (mVAdds.HasAnything);} }

		public bool IsWrd { get {return mParentEntry.LinIsWrd(this);} }
		public bool IsPhr { get {return mParentEntry.LinIsPhr(this);} }
		internal bool IsForm { get {return meType == nType.Form;} }
		/// <summary>
		/// Needs mVAdds and mVMeds to be set; after Dispose they are null and this throws.
		/// </summary>
		internal bool IsEmpty { get {return mCont.IsEmpty && mVAdds.IsEmpty && mVMeds.IsEmpty;} }
		internal bool IsFirstVLin { get {return this == mParentEntry.FirstVLin;} }
		internal bool IsFirstVLinInWrdOrPhr { get {return this == mParentEntry.FirstVLinOfWrd || this == mParentEntry.FirstVLinOfPhr;} }
		internal bool IsLastVLinInWrdOrPhr { get {return this == mParentEntry.LastVLinOfWrd() || this == mParentEntry.LastVLinOfPhr();} }

		/// <summary>
		/// Starts the line with empty separator and content bits, so no gaps are created.
		/// </summary>
		internal cVLin (cVEntry vParentEntry, nType veType, bool vbBlankLines, bool vbForPhr) : this(vParentEntry, veType, new cVBits(), new cVBits(), vbBlankLines, vbForPhr) {}
		internal cVLin(cVEntry vParentEntry, nType veType, cVBits vSep, cVBits vCont, bool vbBlankLines, bool vbForPhr)
		{
			mParentEntry = vParentEntry;
			meType = veType;
			mSep = vSep;
			mCont = vCont;
			mVGaps.Clear();
			// One cVGap is created for each number reported by GapNumFree, so gap indices 0..n-1
			// exist before the additions and media are built.
			if (mCont.ContainsGaps)
			{
				int viGaps = mCont.GapNumFree ();
				while (mVGaps.Count < viGaps) mVGaps.Add(new cVGap(this, vbForPhr, vbBlankLines));
			}
			mVAdds = new cVAdds(this, vbBlankLines, vbForPhr);
			mVMeds = new cVMeds(this);
		}
		/// <summary>
		/// The parent must be assigned before CopyFrom, because CopyFrom ends by calling
		/// mParentEntry.RefreshLinNum.
		/// </summary>
		internal cVLin(cVEntry vParentEntry, cVLin vModel)
		{
			mParentEntry = vParentEntry;
			CopyFrom(vModel);
		}

		/// <summary>
		/// Leaves every field except the empty gap list unset.
		/// </summary>
		cVLin () {}

		/// <summary>
		/// Builds copies of separator and content bits and re-creates each gap, the media and the
		/// additions with this line as owner, so the model's children are not shared. Ends by
		/// renumbering the parent's lines because the copied type may differ.
		/// </summary>
		internal void CopyFrom(cVLin vModel)
		{
			mSep = new cVBits(vModel.mSep);
			mCont = new cVBits(vModel.mCont);
			meType = vModel.meType;
			mVGaps = new List<cVGap>(vModel.mVGaps.Count);
			foreach (cVGap VGap in vModel.mVGaps) mVGaps.Add(new cVGap(this, VGap));
			mVMeds = new cVMeds(this, vModel.mVMeds);
			mVAdds = new cVAdds(this, vModel.mVAdds);
			mParentEntry.RefreshLinNum();
		}

		/// <summary>
		/// Disposes the previous media; unlike SetNewVMeds it does not call SetParent on the new
		/// object.
		/// </summary>
		internal void ReplaceVMeds(cVMeds vNewVMeds)
		{
			if (mVMeds != null) mVMeds.Dispose();
			mVMeds = vNewVMeds;
		}

		internal void ClearGaps()
		{
			foreach (cVGap VGap in mVGaps) VGap.Dispose();
			mVGaps.Clear();
		}

		/// <summary>
		/// Scans the content for gap starts and looks up each start's gap by mjGap; returns true at
		/// the first non-null entry. A gap spanning several bits is checked only at its first bit.
		/// </summary>
		internal bool ContainsValidGap()
		{
			for (int v = 0; v < mCont.BitCount; ++v) if (mCont.GapBeginsAt(v))
			{
				int viGap = mCont.mVBits[v].mjGap;
				if (mVGaps[viGap] != null) return true;
			}
			return false;
		}

		/// <summary>
		/// Clears the parent first, then disposes gaps, media and additions and nulls the last two,
		/// so members that touch mVMeds or mVAdds throw afterwards.
		/// </summary>
		internal void Dispose()
		{
			mParentEntry = null;
			foreach (cVGap VGap in mVGaps) VGap.Dispose();
			mVGaps.Clear();
			mVMeds.Dispose(); mVMeds = null;
			mVAdds.Dispose(); mVAdds = null;
		}

		/// <summary>
		/// The returned index is what callers write into the content bits as mjGap, as GuessGaps
		/// does through InsertGap.
		/// </summary>
		internal int AddVGap (cVGap vVGap)
		{
			mVGaps.Add(vVGap);
			return mVGaps.Count - 1; //jGap
		}

		public nType Type
		{
			get {return meType;}
			// After a type change the parent renumbers its lines, but only while the line is
			// attached.
			set {meType = value; if (mParentEntry != null)  mParentEntry.RefreshLinNum();}
		}

		public enum nType {Normal, Comment, GeneralComment, Form, SupFill}
		/// <summary>
		/// SupFill is not listed and reaches the default branch, which reports an unexpected case
		/// and returns false.
		/// </summary>
		internal bool IsCommentOrGeneralComment
		{
			get 
			{
				switch (meType)
				{
				case nType.Comment:
				case nType.GeneralComment:
					return true;
				case nType.Normal:
				case nType.Form:
				return false;
				default:
					gM.UnexpectedCase(); return false;
				}
			}
		}
		internal bool IsEmptyOrSpaceOnly 
		{
			get
			{
				// Gaps are rendered with their display replacements and control bits ignored;
				// after Trim, content made only of whitespace counts as empty.
				return (mVAdds.IsEmpty && mVMeds.IsEmpty && string.IsNullOrEmpty(mCont.TextSum(true, cVBits.nGapStyle.DispReplacements, cVBits.nControlStyle.Ignore).Trim()));
			}
		}

		/// <summary>
		/// Separators at which ToStringVSplit may break a word line into several lines.
		/// </summary>
		static string[] msSPLIT_SEPS = new string[] {", ", "; ", " / "};
		/// <summary>
		/// Splits only when splitting is allowed, the line is Normal, the parent classes it as a
		/// word line and its last visible character is not ".", "!" or "?" and the text is not
		/// empty. For example "house, home" is split, while "Go home!" is written as one line with
		/// its own separator.
		/// </summary>
		internal string ToStringV (bool vbAllowSplit, bool vbOmitTagLin = false)
		{
			bool vbAuto = false;
			if (vbAllowSplit && meType == nType.Normal && this.IsWrd)
			{
				switch (this.LastCharInText())
				{
					case "":
					case ".":
					case "!":
					case "?":
						//do not autosplit; only build new list below
						break;
					default:
						vbAuto = true;
						break;
				}
			}
			if (vbAuto) return ToStringVSplit(vbOmitTagLin);
			else return ToStringV(mSep, null, true, true, vbOmitTagLin);
		}

		/// <summary>
		/// Writes the content as a sequence of lines, one per accepted separator. The inspector
		/// maps character offsets in the plain text to bit positions. A separator is accepted only
		/// if it touches no gap, is not inside "(...)" or "&lt;...&gt;", and its first character is
		/// not styled "k". Media are written only with the first piece and additions only with the
		/// last. Example: "a, b (c, d)" gives a line "a" and a second line whose separator is ", "
		/// and whose content is "b (c, d)", because the comma inside the parentheses is rejected.
		/// </summary>
		private string ToStringVSplit (bool vbOmitSfLin)
		{
			cVBits vSep = new cVBits(this.mSep);
			cVBitsInspector vInspCont = new cVBitsInspector(this.mCont);
			string vsText = vInspCont.msText;
			int vkBitStart = 0;
			StringBuilder vSB = new StringBuilder();
			do
			{
				int vkBitA = vkBitStart;
				gV.cInstrResult vInstrResult = null;
				cVBitsRange vSplitRange = null;
				do
				{
					//find a valid split sep
					vInstrResult = gV.FirstInstr(vkBitA, vsText, msSPLIT_SEPS);
					if (vInstrResult.Found) vkBitA = vInstrResult.NextChar;
					else
					{
						// Places the end of the current piece at the end of the text when no
						// further separator exists.
						vInstrResult = new gV.cInstrResult("", vsText.Length); //to make code validity checkers happy
						break;
					}
					cVBitsPos vSepPosA = vInspCont.VBitsPos(vInstrResult.mkStart);
					cVBitsPos vSepPosE = vInspCont.VBitsPos(vInstrResult.NextChar - 1);
					if (!vInspCont.RangeContainsGap(vSepPosA, vSepPosE) && !(gV.TagsEmbrace(vsText, vInstrResult.mkStart, "(", ")")) && !(gV.TagsEmbrace(vsText, vInstrResult.mkStart, "<", ">")) && vInspCont.StySCAt(vSepPosA) != "k")
					{
						vSplitRange = new cVBitsRange(vSepPosA, vSepPosE);
						break;
					}
				} while (vkBitA < vsText.Length);
				//get the portion up to the split sep as new line
				bool vbWriteVMeds_Q = (vkBitStart == 0);
				bool vbWriteVAdds_Q = (vInstrResult.NextChar >= vsText.Length);
				cVBitsRange vContRange = new cVBitsRange(vInspCont.VBitsPos(vkBitStart), vInspCont.VBitsPos(vInstrResult.mkStart - 1));
				vSB.Append(this.ToStringV(vSep, vContRange, vbWriteVMeds_Q, vbWriteVAdds_Q, vbOmitSfLin));
				// The first piece uses a copy of mSep, so disposing here leaves the line's own
				// separator untouched.
				vSep.Dispose();
				//prepare for next bit
				if (vSplitRange != null) vSep = new cVBits(this.mCont, vSplitRange);
				vkBitStart = vInstrResult.NextChar;
				//check if all text consumed
			} while (vkBitStart < vsText.Length);
			vInspCont.Dispose();
			return vSB.ToString();
		}

		/// <summary>
		/// Tags the line as "{@" for both comment types, "{*" for Form and "{+" for Normal; SupFill
		/// gets no tag and reports an unexpected case. A non-empty separator is followed by "{|". A
		/// null vContRange writes the whole content, with gap texts taken from mVGaps.
		/// </summary>
		private string ToStringV(cVBits vSep, cVBitsRange vContRange, bool vbWriteVMeds, bool vbWriteVAdds, bool vbOmitTagLin)
		{
			StringBuilder vSB = new StringBuilder();
			if (!vbOmitTagLin)
			{
				switch (meType)
				{
					case nType.Comment:
					case nType.GeneralComment:
						vSB.Append("{@");
						break;
					case nType.Form:
						vSB.Append("{*");
						break;
					case nType.Normal:
						vSB.Append("{+");
						break;
					default:
						gM.UnexpectedCase(); break;
				}
			}
			if (!vSep.IsEmpty)
			{
				vSB.Append(vSep.ToStringV(null));
				vSB.Append("{|");
			}
			vSB.Append(mCont.ToStringV(mVGaps, vContRange));
			if (vbWriteVMeds) vSB.Append(mVMeds.ToStringV());
			if (vbWriteVAdds) vSB.Append(mVAdds.ToStringV());
			return vSB.ToString();
		}

		/// <summary>
		/// Returns the last character of the content text, skipping trailing spaces; "" for empty
		/// text, and " " when the text consists only of spaces.
		/// </summary>
		private string LastCharInText ()
		{
			string vsText = mCont.TextSum(cVBits.nControlStyle.Ignore);
			if (string.IsNullOrEmpty(vsText)) return "";
			string vsLastChar = vsText[vsText.Length - 1].ToString();
			if (vsLastChar == " ") 
			{
				vsText = vsText.TrimEnd(' ');
				if (gV.StrHasContent(vsText)) vsLastChar = vsText[vsText.Length - 1].ToString();
			}
			return vsLastChar;
		}
		
		
		/// <summary>
		/// Comment lines skip Rig and Puz and then share the generic branch through goto default.
		/// For Rig and Puz, each computed result is added unless an element with the same
		/// serialized text exists; Puz results are added only while the type is still empty, so at
		/// most the first result lands there. Results not added are disposed, since added bits are
		/// owned by the addition type. Media auto-texts are added for the line and, except for Pho,
		/// for each Inf addition element as well.
		/// </summary>
		internal void AddAutoText(cAutoTexts vAutoTexts, cAutoText.nAutoType veAutoTextType, Sty.cStys vStys, bool vbOnlyIfExisting = false, Med.cMediaSources vMediaSources = null, gM.nHapiLang veHapiLang = gM.nHapiLang.None)
		{
			switch (meType)
			{
				case nType.Comment:
				case nType.GeneralComment:
					switch (veAutoTextType)
					{
						case cAutoText.nAutoType.Rig:
						case cAutoText.nAutoType.Puz:
							//not for Comment
							return;
						default: //do generic code below
							break;
					}
					goto default;
				case nType.Normal:
				case nType.Form:
				default:
					switch (veAutoTextType)
					{
						case cAutoText.nAutoType.Rig:
						case cAutoText.nAutoType.Puz:
							gM.nAddType veAddTypeAutoText = cAutoText.AddTypeOfAutoType(veAutoTextType);
							cVAddType vVAddType = mVAdds.Type(veAddTypeAutoText);
							cVBits[] vAutoTextResultBits = vAutoTexts.AutoText(IsPhr, veAutoTextType).ResultsRigOrPuz(mCont, vStys);
							if (vAutoTextResultBits != null && vAutoTextResultBits.Length > 0)
							{
								for (int vx = 0; vx < vAutoTextResultBits.Length; vx++)
								{
									cVBits vResultBits = vAutoTextResultBits[vx];
									if (veAddTypeAutoText != gM.nAddType.Puz || !vVAddType.HasElem)
									{
										// Duplicates are detected on the serialized form, so
										// results that differ only in markup are both kept.
										if (vVAddType.IndexOfElem(vResultBits.ToStringV(null)) == -1) //does not work via TextSum!?!
											vVAddType.AddElem(vResultBits, true);
										else vResultBits.Dispose();
									}
									else vResultBits.Dispose();
								}
							}
							break;
						case cAutoText.nAutoType.Aud:
						case cAutoText.nAutoType.Pho:
						case cAutoText.nAutoType.Pic:
						case cAutoText.nAutoType.Vid:
						case cAutoText.nAutoType.Txt:
							gM.nMT vMT = cAutoText.MedTypeOfAutoType(veAutoTextType);
							string vsAutoTextResult = vAutoTexts.AutoText(IsPhr, veAutoTextType).ResultMed(this, vStys);
							mVMeds.Type(vMT).AddAutoText(vsAutoTextResult, vbOnlyIfExisting, vMediaSources, veHapiLang);
							if (mVAdds.TypeInf.HasElem && vMT != gM.nMT.Pho) //Pho for Pho is taken from parent entry further up; cf. cVP.AutoRefillOrSpeak()
							{
								for (int vx = 0; vx < mVAdds.TypeInf.ElemCount; vx++)
								{
									cVAddElem vVAddElem = mVAdds.TypeInf.mElems[vx];
									vsAutoTextResult = vAutoTexts.AutoText(IsPhr, veAutoTextType).ResultMed(vVAddElem.mCont, vVAddElem.mVMeds, vStys);
									vVAddElem.mVMeds.Type(vMT).AddAutoText(vsAutoTextResult, vbOnlyIfExisting, vMediaSources, veHapiLang);
								}
							}
							break;
						default:
							gM.UnexpectedCase(); break;
					}
					//Inf is part of Rig - so do this here:
					if (veAutoTextType == cAutoText.nAutoType.Rig && mVAdds.HasInf)
					{
						cVAddType vInfType = mVAdds.TypeRig;
						cVAddType vRigType = mVAdds.TypeInf;
						for (int vx = 0; vx < vRigType.ElemCount; vx++)
						{
							cVBits vBits = vRigType.mElems[vx].mCont;
							if (vAutoTexts.meRigUseInf == cAutoTexts.nRigUseInf.All || (vAutoTexts.meRigUseInf == cAutoTexts.nRigUseInf.First && vx == 0))
							{
								//faster to call TextSum before IndexOfElem():
								if (vInfType.IndexOfElem(vBits.TextSum(cVBits.nControlStyle.Ignore)) < 0) vInfType.AddElem(new cVBits(vBits), true);
							}
							else
							{
								//auto-text inf-synonyms
								cRtf vRtf = new cRtf();
								vRtf.Clear();
								vRtf.FromVocFormat(vBits, 0, false, false, true, vStys);
								vRtf.Trim();
								string vsAutoRigResult = vRtf.msText;
								vRtf.Dispose();
								if (gV.StrBeginsWithB(vsAutoRigResult, "syn:"))
								{
									string[] vsSynonyms = vsAutoRigResult.Substring("syn:".Length).Split(',');
									if (vsSynonyms != null && vsSynonyms.Length > 0)
									{
										foreach (string vsSyn in vsSynonyms) 
										{
											string vsSynTrim = vsSyn.Trim();
											if (gV.StrHasContent(vsSynTrim)) if	(vInfType.IndexOfElem(vsSynTrim) < 0)
											{
												vInfType.AddElem(new cVBits(vsSynTrim, "0"), true);
											}
										}
									}
								}
							}
						}
					}
					break;
			}
		}

		/// <summary>
		/// Only Normal and Form lines are handled; comment lines fall through with no change. Rig
		/// and Puz results are recomputed and every addition element whose text equals any result
		/// is deleted; for media only the single element matching the result string is removed.
		/// </summary>
		internal void DelAutoText(cAutoTexts vAutoTexts, cAutoText.nAutoType veAutoTextType, Vok.Core.VEntry.Sty.cStys vStys)
		{
			switch (meType)
			{
				case nType.Normal:
				case nType.Form:
					switch (veAutoTextType)
					{
						case cAutoText.nAutoType.Rig:
						case cAutoText.nAutoType.Puz:
							gM.nAddType vAddTypeAutoText = cAutoText.AddTypeOfAutoType(veAutoTextType);
							cVAddType vVAddType = this.mVAdds.Type(vAddTypeAutoText);
							if (vVAddType.HasElem == false) return;
							cVBits[] vAutoTextResultBits = vAutoTexts.AutoText(IsPhr, veAutoTextType).ResultsRigOrPuz(this.mCont, vStys);
							if (vAutoTextResultBits == null) return;
							if (vAutoTextResultBits.Length == 0) return;
							string[] vsAutoTextResult = new string[vAutoTextResultBits.Length];
							for (int vi = 0; vi < vAutoTextResultBits.Length; vi++) vsAutoTextResult[vi] = vAutoTextResultBits[vi].TextSum(cVBits.nControlStyle.Ignore);
							for (int vj = 0; vj < vVAddType.mElems.Count; vj++)
							{
								string vsAdd = vVAddType.mElems[vj].mCont.TextSum(cVBits.nControlStyle.Ignore);
								for (int vi = 0; vi < vAutoTextResultBits.Length; vi++)
								{
									if (vsAdd == vsAutoTextResult[vi])
									{
										vVAddType.DelElem(vj);
										// DelElem shifts later elements down, so the index is
										// stepped back to examine the element that moved into this
										// slot.
										vj--;
										break;
									}
								}
							}
							gV.Confirm(false);
							break;
						case cAutoText.nAutoType.Aud:
						case cAutoText.nAutoType.Pho:
						case cAutoText.nAutoType.Pic:
						case cAutoText.nAutoType.Vid:
						case cAutoText.nAutoType.Txt:
							gM.nMT veMedType = cAutoText.MedTypeOfAutoType(veAutoTextType);
							cVMedType vVMedType = mVMeds.Type(veMedType);
							if (vVMedType.HasElem == false) return;
							string vsAutoTextResultMed = vAutoTexts.AutoText(IsPhr, veAutoTextType).ResultMed(this, vStys);
							if (string.IsNullOrEmpty(vsAutoTextResultMed)) return;
							int viElemIndex = vVMedType.IndexOfElem(vsAutoTextResultMed);
							if (viElemIndex >= 0)
							{
								vVMedType.DelElem(viElemIndex);
							}
							break;
						default:
							gM.UnexpectedCase(); break;
					}
					break;
			}
		}

		/// <summary>
		/// Clears additions on the line and in every gap, leaving the line's own media in place.
		/// </summary>
		internal void DelAdds()
		{
			mVAdds.Clear();
			foreach (cVGap VGap in mVGaps) VGap.DelAdds();
		}

		/// <summary>
		/// Removes media at all three levels: the line, its additions and each gap.
		/// </summary>
		internal void DelMeds()
		{
			mVMeds.Clear();
			mVAdds.DelMeds();
			foreach (cVGap VGap in mVGaps) VGap.DelMeds();
		}

		internal void DelMedType(gM.nMT veMedType, Dictionary<string, string> vTransformHomographs = null)
		{
			mVMeds.DelMedType(veMedType, vTransformHomographs);
			mVAdds.DelMedType(veMedType, vTransformHomographs);
			foreach (cVGap VGap in mVGaps) VGap.DelMedType(veMedType, vTransformHomographs);
		}

		/// <summary>
		/// A non-empty language name gets ", " appended before the label. The line number is
		/// appended for every type except GeneralComment; SupFill returns only the language prefix.
		/// </summary>
		public string Description (cUI vUI, string vsLang = "")
		{
			if (gV.StrHasContent(vsLang)) vsLang += ", ";
			if (IsWrd) 
				switch (meType)
				{
					case nType.Normal: return vsLang + vUI.Res(5763,"Wort") + " " + gV.CultStr(miNum); //normal
					case nType.Comment: return vsLang + vUI.Res(5764,"W{{ort}}-Anm{{erkung}}") + " " + gV.CultStr(miNum); //def comment
					case nType.GeneralComment: return vsLang + vUI.Res(5765,"W{{ort}}-Anm{{erkung}}"); //general comment
					case nType.Form: return vsLang + vUI.Res(5766,"Form") + " " + gV.CultStr(miNum); //Rig
					default: return vsLang;
				}
			else switch (meType)
				{
					case nType.Normal: return vsLang + vUI.Res(5767,"Satz{{max. 3-4 Buchstaben}}") + " " + gV.CultStr(miNum); //normal
					case nType.Comment: return vsLang + vUI.Res(5768,"S{{atz}}-Anm{{erkung}}") + " " + gV.CultStr(miNum); //def comment
					case nType.GeneralComment: return vsLang + vUI.Res(5769,"S{{atz}}-Anm{{erkung}}"); //general comment
					case nType.Form: return vsLang + vUI.Res(5770,"Übung") + " " + gV.CultStr(miNum); //Rig
					default: return vsLang;
				}
		}

		/// <summary>
		/// Returns null for the first line of the entry.
		/// </summary>
		public cVLin PreviousVLin
		{
			get
			{
				int viIndex = mParentEntry.IndexOf(this);
				if (viIndex - 1 < 0) return null;
				else return mParentEntry.mVLins[viIndex - 1];
			}
		}
		/// <summary>
		/// Returns null for the last line of the entry.
		/// </summary>
		public cVLin NextVLin
		{
			get 
			{
				int viIndex = mParentEntry.IndexOf(this);
				if (viIndex + 1 >= mParentEntry.LinCount) return null;
				else return mParentEntry.mVLins[viIndex + 1];
			}
		}

		/// <summary>
		/// Reconciles gap numbers in the new content with mVGaps. The first occurrence of an
		/// existing number reuses that gap; a number beyond the old count, or one already claimed,
		/// gets a fresh gap appended at index mVGaps.Count, copied from the old gap when the number
		/// was a duplicate. Example: with two old gaps and new content that uses gap 0 twice, the
		/// second run becomes gap 2, a copy of gap 0. Old gaps not referenced by the new content
		/// remain in mVGaps.
		/// </summary>
		public void SetNewText(cVBits vNewCont, cBoxedBoolean vNewGapsCreated = null)
		{
			if (!vNewCont.ContainsGaps) mCont = vNewCont;
			else
			{
				int nOld_mVGaps_Count = mVGaps.Count;
				List<bool>vNewGapUsed = new List<bool>(mVGaps.Count);
				foreach (cVGap VGap in mVGaps) vNewGapUsed.Add(false);
				for (int v = 0; v < vNewCont.BitCount; v++) if (vNewCont.GapBeginsAt(v))
				{
					int viGap = vNewCont.mVBits[v].mjGap;
					bool vbCreateNewGap = false;
					cVGap vOldGap = null;
					if (viGap >= nOld_mVGaps_Count) vbCreateNewGap = true;
					else 
					{
						if (vNewGapUsed[viGap])
						{
							vbCreateNewGap = true;
							vOldGap = mVGaps[viGap];
						}
						else vNewGapUsed[viGap] = true;
					}
					if (vbCreateNewGap)
					{
						if (vNewGapsCreated != null) vNewGapsCreated.mbValue = true;
						int vv = v;
						int vjGapNew = mVGaps.Count;
						// Rewrites the whole run of consecutive bits that carried the old number,
						// so a multi-bit gap is renumbered as a unit.
						do vNewCont.mVBits[vv++].mjGap = vjGapNew; while (vv < vNewCont.BitCount && vNewCont.mVBits[vv].mjGap == viGap);
						cVGap vNewVGap = null;
						vNewVGap = new cVGap(this, IsPhr, ParentEntry.mbBlankLines);
						if (vOldGap != null) vNewVGap.CopyFrom(vOldGap);
						mVGaps.Add(vNewVGap);
						// Keeps the claim list the same length as mVGaps so later indices still
						// line up.
						vNewGapUsed.Add(true);
					}
				}
				mCont = vNewCont;
			}
		}

		/// <summary>
		/// Assigns the new separator directly; the previous one is not disposed here.
		/// </summary>
		public void SetNewSep(cVBits vNewSep)
		{
			mSep = vNewSep;
		}

		/// <summary>
		/// Disposes the current media and reparents the replacement to this line.
		/// </summary>
		internal void SetNewVMeds(cVMeds vVMeds)
		{
			mVMeds.Dispose();
			mVMeds = vVMeds;
			mVMeds.SetParent(this);
		}

		/// <summary>
		/// Disposes the current additions and reparents the replacement to this line.
		/// </summary>
		internal void SetNewVAdds(cVAdds vVAdds)
		{
			mVAdds.Dispose();
			mVAdds = vVAdds;
			mVAdds.SetParent(this);
		}

		/// <summary>
		/// Key text made from the separator (controls rendered via ChrW) plus the content text.
		/// Only when the content has no text and the media hold something besides Pho are the media
		/// texts used instead: non-auto-text elements of media types 0 to 3 (index 4 is skipped),
		/// joined by single spaces.
		/// </summary>
		internal string HashText
		{
			get 
			{
				string vsHashText = mSep.TextSum(cVBits.nControlStyle.ChrW);
				string vsContText = mCont.TextSum(cVBits.nControlStyle.Ignore);
				if (gV.StrHasContent(vsContText) || !mVMeds.HasAnythingButPho)
				{
					return vsHashText + vsContText;
				}
				else
				{
					//Use VMeds instead of cont - but omit Pho!!
					StringBuilder vSB = new StringBuilder();
					for (int vi = 0; vi < 5; vi++)
					{
						if (vi != 4)
						{
							cVMedType vVMedType = mVMeds.mType[vi];
							if (vVMedType.HasElem)
							{
								foreach (cVMedElem vVMedElem in vVMedType.mElems)
								{
									if (!vVMedElem.mbIsAutoText)
									{
										if (vSB.Length > 0) vSB.Append(" ");
										vSB.Append(vVMedElem.msText);
									}
								}
							}
						}
					}
					return vsHashText + vSB;
				}
			}
		}

		internal string DefStySC
		{
			// The entry resolves the default style from whether this line is a word or phrase
			// line.
			get {return mParentEntry.DefStySC(this.DefStyContext, true);}
		}

		internal gM.nDefStyContext DefStyContext
		{
			get {return IsWrd ? gM.nDefStyContext.Wrd : gM.nDefStyContext.Phr;}
		}
		
		/// <summary>
		/// Makes the content bold after an optional leading keyword. Leading characters whose style
		/// has mbAutoRigDel are skipped; if nothing else remains the method returns false. The
		/// listed fixed phrases bypass keyword handling entirely. A keyword from
		/// vsAutoTextRigPrefix found as a whole word at the start is set to normal style and
		/// followed by a Sort mark, unless insertion is disallowed or a Sort mark exists.
		/// Afterwards every normal-style character from vkStart on becomes bold and, if anything
		/// changed, the content is rebuilt through SetNewText.
		/// </summary>
		internal bool StyBoldForKeyword (Sty.cStys vStys, string[] vsAutoTextRigPrefix, Sty.cStys.cStyIndInfo vStyIndInfo = null, 
			bool vbMayInsertSort = true)
		{
			if (vStyIndInfo == null) vStyIndInfo = new Sty.cStys.cStyIndInfo();
			vStyIndInfo.CalcIndices(vStys);
			cRtf vRtf = new cRtf();
			vRtf.FromVocFormat(mCont, 0, true, true, false, vStys);
			bool vbChanged = false;
			bool vbSortAlreadyExists = mCont.Contains(cVBit.nSpecial.Sort);
			if (vRtf.IsEmpty) 
			{
				vRtf.Dispose();
				return false;
			}

			//find first non-blank, i.e. first rig-mark - optional, but sometimes text doesn't start with rig-mark, e.g. "(sehr oft)"
			int vkStart = 0;
			for (; vkStart < vRtf.msText.Length && vStys.ValidSty(vRtf.GetStyle(vkStart)).mbAutoRigDel; vkStart++){}
			if (vkStart >= vRtf.msText.Length) 
			{
				vRtf.Dispose();
				return false;
			}

			bool vbUnderline = false;
			switch (vRtf.msText)
			{
				case "der hier": case "die hier": case "das hier":
				case "der da": case "die da": case "das da":
				case "der dort": case "die dort": case "das dort":
				case "le mieux adv": case "le matin adv": case "le soir adv": case "le plus souvent adv":
				case "el mismo adj": case "el otro día adv":
					vbUnderline = true;
					break;
				default:
					break;
			}
			if (!vbUnderline && vsAutoTextRigPrefix != null && vsAutoTextRigPrefix.Length > 0) foreach (string vsPrefix in vsAutoTextRigPrefix) if (gV.StrContainsAtB(vRtf.msText, vkStart, vsPrefix))
			{
				cAutoTextBit vAutoTextBit = new cAutoTextBit(vRtf, vkStart, vsPrefix.Length);
				if (vAutoTextBit.IsWholeWord(false))
				{
					//keyword found - remove bold at the beginning until rig-sep
					int vkKeywordStart = vkStart;
					vkStart = vAutoTextBit.StartOfNextBit;
					int vnLen = vkStart - vkKeywordStart;
					//Check if only blank left, i.e. text contains only keyword
					if (vkStart >= vRtf.Length) 
					{
						// With the keyword being all the text, vkStart is moved back so the
						// keyword itself is bolded by the final step.
						vkStart = vkKeywordStart; //do not delete bold directly following the keyword
						break;
					}
					//Check if keyword is followed by a grammar tag - this is the case f.ex. with auto-text "[$pl=]"  or "(à);" - no need to add Sort then!
					if (vRtf.GetStyle(vkStart, vRtf.Length-vkStart) == vStyIndInfo.miStyIndGrammarNormal) 
					{
						vkStart = vkKeywordStart; //do not delete bold directly following the keyword
						break;
					}
					if (vRtf.msSty.Substring(vkKeywordStart, vnLen) != new string((char)vStyIndInfo.miStyIndTextNormal, vnLen))
					{
						vRtf.SetStyle(vkKeywordStart, vnLen, vStyIndInfo.miStyIndTextNormal);
						vbChanged = true;
					}
					//add Sort if keyword at the beginning does not end which keyword
					if (!vbMayInsertSort || vbSortAlreadyExists) break;
					vRtf.InsertSort(vkStart, vStyIndInfo.miStyIndTextNormal);
					// Moves past the inserted Sort character so it is not restyled.
					vkStart += "°".Length;
					vbChanged = true;
					break;
				}
			}

			if (vRtf.msSty.IndexOf((char)vStyIndInfo.miStyIndTextNormal, vkStart) >= 0)
			{
				vRtf.msSty = vRtf.msSty.Substring(0, vkStart) + gV.SReplace(vRtf.msSty.Substring(vkStart), (char)vStyIndInfo.miStyIndTextNormal, (char)vStyIndInfo.miStyIndTextBold, false);
				vbChanged = true;
			}
			
			if (vbChanged) SetNewText(vRtf.ToVBits(vStys, true, false, null));
			vRtf.Dispose();
			return vbChanged;
		}

		/// <summary>
		/// Uses only the bits after the first Sort mark when one exists, runs the Puz auto-text on
		/// them, and takes the first result or, with no result, the plain text. Language-specific
		/// filler words are then stripped from that key.
		/// </summary>
		internal string LemmaCore(Vok.Core.VF.cVF vVF)
		{
			cVBits vLemmaCont = this.mCont;
			int vkSort = mCont.IndexOfFirst(cVBit.nSpecial.Sort);
			if (vkSort >= 0) vLemmaCont = new cVBits(vLemmaCont, vkSort + 1, vLemmaCont.BitCount - 1);
			cVBits[] vResults = vVF.AutoTexts(this.mParentEntry.miILang).AutoText(false, cAutoText.nAutoType.Puz).ResultsRigOrPuz(vLemmaCont, vVF.StysCommon);
			string vsIKey = null;
			if (vResults == null || vResults.Length == 0) vsIKey = vLemmaCont.TextSum(cVBits.nControlStyle.Ignore);
			else vsIKey = vResults[0].TextSum (cVBits.nControlStyle.Ignore);
			return LemmaCoreRemoveWords(vsIKey, vVF.Lang(this.mParentEntry.miILang).IsoLang);
		}

		/// <summary>
		/// Non-breaking spaces become ordinary spaces first so the space-based patterns below can
		/// match. Each language removes its list in a fixed order; dotted forms such as "etw." come
		/// before the bare form so the dot is not left behind. Languages not listed only get the
		/// space normalisation and Trim.
		/// </summary>
		internal static string LemmaCoreRemoveWords(string vsIKey, Lang.cIsoLang vIsoLang)
		{
			vsIKey = gV.SReplace(vsIKey, '\u00A0', ' ', false);
			if (vIsoLang.IsGerman)
			{
				vsIKey = gV.NoSuffixT(vsIKey, " sein");
				vsIKey = gV.NoSuffixT(vsIKey, " werden");
				vsIKey = gV.NoPrefixT(vsIKey, "sich ");
				vsIKey = gV.NoPrefixT(vsIKey, "der ");
				vsIKey = gV.NoPrefixT(vsIKey, "die ");
				vsIKey = gV.NoPrefixT(vsIKey, "das ");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "jd");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "j-m");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "j-n");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "j-s");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "etw.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "etw");
			}
			else if (vIsoLang.IsEnglish)
			{
				vsIKey = gV.NoPrefixT(vsIKey, "to be ");
				vsIKey = gV.NoPrefixT(vsIKey, "to ");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "sb.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "sb");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "sth.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "sth");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "s.th");
			}
			else if (vIsoLang.IsFrench)
			{
				vsIKey = gV.NoPrefixT(vsIKey, "être ");
				vsIKey = gV.NoPrefixT(vsIKey, "le ");
				vsIKey = gV.NoPrefixT(vsIKey, "la ");
				vsIKey = gV.NoPrefixT(vsIKey, "le/la ");
				vsIKey = gV.NoPrefixT(vsIKey, "l'");
				vsIKey = gV.NoPrefixT(vsIKey, "les ");
				vsIKey = gV.NoPrefixT(vsIKey, "las ");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qn.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qn");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qc.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qc");
			}
			else if (vIsoLang.IsItalian)
			{
				vsIKey = gV.NoPrefixT(vsIKey, "essere ");
				vsIKey = gV.NoPrefixT(vsIKey, "il ");
				vsIKey = gV.NoPrefixT(vsIKey, "la ");
				vsIKey = gV.NoPrefixT(vsIKey, "l'");
				vsIKey = gV.NoPrefixT(vsIKey, "lo ");
				vsIKey = gV.NoPrefixT(vsIKey, "le ");
				vsIKey = gV.NoPrefixT(vsIKey, "gli ");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qu.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qu");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qc.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "qc");
			}
			else if (vIsoLang.IsSpanish)
			{
				vsIKey = gV.NoPrefixT(vsIKey, "estar ");
				vsIKey = gV.NoPrefixT(vsIKey, "el ");
				vsIKey = gV.NoPrefixT(vsIKey, "la ");
				vsIKey = gV.NoPrefixT(vsIKey, "el/la ");
				vsIKey = gV.NoPrefixT(vsIKey, "los ");
				vsIKey = gV.NoPrefixT(vsIKey, "las ");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "alg.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "alg");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "ac.");
				vsIKey = LemmaCoreRemoveWord(vsIKey, "ac");
			}
			return vsIKey.Trim();
		}

		/// <summary>
		/// Removes the word only as a whole token: at the start followed by a space, between two
		/// spaces (collapsed to one space), or at the end after a space. A longer word that merely
		/// begins with the same letters, such as "etwas" for "etw", matches none of these patterns.
		/// </summary>
		private static string LemmaCoreRemoveWord(string vsIKey, string vsWord)
		{
			vsIKey = gV.NoPrefixT(vsIKey, vsWord + " ");
			vsIKey = gV.SReplace(vsIKey, " " + vsWord + " ", " ", false);
			vsIKey = gV.NoSuffixT(vsIKey, " " + vsWord);
			return vsIKey;
		}
		
		/// <summary>
		/// Half-open character range [mkWordB, mkWordE) of one word in the text being scanned.
		/// </summary>
		private class cWord
		{
			internal int mkWordB;
			internal int mkWordE;

			internal cWord (int vkWordB, int vkWordE)
			{
				mkWordB = vkWordB;
				mkWordE = vkWordE;
			}
			internal string GetSubstring (string vsText)
			{
				return vsText.Substring(mkWordB, mkWordE - mkWordB);
			}
		}
		
		/// <summary>
		/// Inserts gaps where a sort key occurs in a Normal or SupFill line that has content and no
		/// gaps yet. Pass 1 accepts only keys that match from a word start to a word end; pass 2
		/// also scores partial matches. Each match becomes its own gap and vMinScore keeps the
		/// lowest score. If neither pass finds anything, the spell-check fallback runs. The result
		/// line is filled at index Num for the entry's language; without vResultLine the method
		/// returns false even when gaps were inserted.
		/// </summary>
		internal bool GuessGaps (Vok.Core.VF.cVF vVF, Lang.cIsoLang vIsoLang, Training.cSpelling vSpelling, 
			double vdRequiredSpellCheckResult, string[] sKey, cGapGuessingStats vStats, cGapGuessingLine[] vResultLine = null)
		{
			switch (this.meType)
			{
				case nType.Comment:
				case nType.GeneralComment:
				case nType.Form:
					return false;
				default:
					//return value
					var vMinScore = new cBoxedSingle(float.MaxValue);

					//statistics
					if (vStats != null) vStats.miSentCount++;

					//do not guess gaps in sentences that already contain gaps
					if (mCont.IsEmpty) return false;
					if (mCont.ContainsGaps) return false;

					//create Rtf-original to cut text from - sty=grammar (to maintain the list of known words in a sentence)
					cRtf vRtf = new cRtf();
					vRtf.FromVocFormat(mCont, 0, true, true, false, vVF.StysCommon);
					bool vbValid = false;

					for (int vii = 1; vii <= 2; vii++) //pass 1: strictly observe the words within parentheses; pass 2: ignore parentheses for this word
					{
						vbValid = false;
						bool vbWordBegan = false;
						//find and mark words
						for (int vv = 0; vv < vRtf.msText.Length; ) 
						{
							if (!char.IsLetterOrDigit (vRtf.msText[vv])) 
							{
								vbWordBegan = false;
								vv++;
							}
							else if (vbWordBegan) vv++;
							else 
							{
								vbWordBegan = true;
								int vkWord = vv;

								//test if the entire Sort-Key is contained at this position
								bool vbKeyNotFound = true;
								foreach (string vsKey in sKey)
								{
									cBoxedInteger vPos = new cBoxedInteger();
									float vmScore = 0;
									int vkWordEnd = -1;

									if (gV.StrContainsAtT(vRtf.msText, vkWord, vsKey, vPos))
									{
										vkWordEnd = vkWord + vsKey.Length;
										// Skip further testing if the last letter of the Sort-Key forms the end of a word.
										if (vkWordEnd >= vRtf.msText.Length) vmScore = 100;
										else if (!char.IsLetterOrDigit(vRtf.msText[vkWordEnd])) 
											vmScore = 100;
										else
										{
											if (vii == 1) continue; // In pass 1 do not use result if Sort-Key only appears as partial word of larger words.
											//uterminate variable word and enter result
											while (vkWordEnd < vRtf.msText.Length && char.IsLetterOrDigit(vRtf.msText[vkWordEnd])) 
											{
												vkWordEnd++;
											}
											// Skip further testing if word length doesn't fit to key.
											if (vsKey.Length < Convert.ToInt32((vkWordEnd - vkWord) * 0.66)) continue;
											vmScore = ((float)vsKey.Length / (float)(vkWordEnd - vkWord)) * 100;
										}
									}
									else
									{
										if (vii == 1) continue; // In pass 1 do not use result if key does not match second word.
										// Skip further testing if the first word of the Sort-Key doesn't form the end of a word.
										if (vPos.miValue <= Convert.ToInt32(vsKey.Length * 0.66) ) continue;
										vmScore = ((float)vPos.miValue / (float)vsKey.Length) * 100;
										vkWordEnd = vkWord + vPos.miValue;
										while (vkWordEnd < vRtf.msText.Length && char.IsLetterOrDigit(vRtf.msText[vkWordEnd])) 
										{
											vkWordEnd++;
										}
									}

									// *** Create the gap ***
									cVGap vGap = new cVGap(this, true, false);
									int vjGap = this.AddVGap(vGap);

									vRtf.InsertGap(vkWord, vkWordEnd - vkWord, vRtf.GetStyle(vkWord), vjGap);
									// Skips past the inserted gap; the +2 accounts for the two
									// bracket characters InsertGap adds, the same offset the
									// spell-check path adds per gap.
									vv = vkWordEnd + 2;
									vMinScore.mfValue = Math.Min(vMinScore.mfValue, vmScore);

									// *** statistics ***
									if (!vbValid)
									{
										//Statistics
										vbValid = true;
										if (vStats != null ) vStats.miFoundCount++;
									}
									vbKeyNotFound = false;
									break;
								}
								if (vbKeyNotFound) vv++;
							}
						}
						// Pass 2 runs only when pass 1 inserted nothing, so it works on the
						// unmodified text.
						if (vbValid) break; //(Pass 1) if the word was found once in the whole sentence then exit, else try without parenthesized words
					}
					if (!vbValid) 
					{
						// Try with spell check.
						GuessGaps_UseSpellCheck (vRtf, sKey, vVF, vIsoLang, vMinScore, vSpelling, vStats, vdRequiredSpellCheckResult);
					}
					SetNewText(vRtf.ToVBits(vVF.StysCommon, true, false, null));

					// With no match and no spell-check score, the score reported is 0 instead of
					// float.MaxValue.
					if (vMinScore.mfValue == float.MaxValue) vMinScore.mfValue = 0;

					if (vResultLine == null) return false;
					if (vResultLine[this.Num] == null) vResultLine[this.Num] = new cGapGuessingLine();
					vResultLine[this.Num].msSent[mParentEntry.miILang] = mCont.TextSum(false, cVBits.nGapStyle.DispReplacements, cVBits.nControlStyle.Ignore);
					vResultLine[this.Num].mfScore[mParentEntry.miILang] = vMinScore.mfValue;
					return true;
			}
		}

		/// <summary>
		/// Splits the text into runs of letters and digits, then scores each word of each key
		/// against every sentence word with the spelling checker, the key word being the single
		/// right answer. The key with the highest average is chosen; if that average does not
		/// exceed vdRequiredSpellCheckResult, no gap is made and false is returned. Each key word
		/// whose best result exceeds 45 marks its best sentence word as a gap.
		/// </summary>
		private bool GuessGaps_UseSpellCheck (cRtf vRtf, string[] vsKey, VF.cVF vVF, Lang.cIsoLang vIsoLang, 
			cBoxedSingle vMinScore, Training.cSpelling vSpelling, cGapGuessingStats vStats, double vdRequiredSpellCheckResult)
		{
			// *** Find words. (A word could consist of letters, hyphens, digits. But not of spaces, commas, slashs.)
			var vWords = new List<cWord>();
			bool vbWordBegan = false;
			for (int vi = 0; vi < vRtf.msText.Length; vi++)
			{
				char vch = vRtf.msText [vi];
				if (!char.IsLetterOrDigit(vch))
				{
					vbWordBegan = false;
				}
				else if (vbWordBegan)
				{
					vWords [vWords.Count - 1].mkWordE = vi + 1;
				}
				else
				{
					vbWordBegan = true;
					vWords.Add(new cWord(vi, vi + 1));
				}
			}

			// *** Test all possibilities.
			//test if the entire Sort-Key is contained at this position
			var vsKeyWords = new cGapGuessingKey[vsKey.Length];
			for (int vjKey = 0; vjKey < vsKey.Length; vjKey++)
			{
				vsKeyWords [vjKey] = new cGapGuessingKey(vsKey [vjKey]);
			}

			// Starts below any possible average so the first key with words is always chosen as a
			// candidate.
			double vfScore = double.MinValue;
			cGapGuessingKey vGapGuessingKey = null;
			int vjRight = 0;
			for (int vjKey = 0; vjKey < vsKey.Length; vjKey++)
			{
				var vFillIn = new VP.cFillIn (mParentEntry.miILang, VP.cFillIn.nType.Input);
				var vsKeyWord =  vsKeyWords[vjKey];
				if (vsKeyWord.WordCount > 0)
				{
					vsKeyWord.ResetBestResult();
					for (int vi = 0; vi < vsKeyWord.WordCount; vi++)
					{
						cGapGuessingKey.cKeyWord vKeyWord = vsKeyWord.mKeyWords [vi];

						var vFillIns = new VP.cFillIns (null);
						vFillIns.AddFillRight (new VP.cFillRight (vKeyWord.msText, null, vjRight + 1, false), false, 0);
						vFillIn.mjRightMin = 0;
						vFillIn.mjRightMax = 0;
						for (int vj = 0; vj < vWords.Count; vj++)
						{
							string vsText = vWords [vj].GetSubstring (vRtf.msText);
							float vfScore2 = vSpelling.Check (vsText, vFillIns, vFillIn, vIsoLang, 
								0, vVF.StysCommon, true, false, false).mfScore;
							vKeyWord.EnterResult (vfScore2, vj);
						}
					}
					if (vsKeyWord.AverageResult > vfScore)
					{
						vfScore = vsKeyWord.AverageResult;
						vGapGuessingKey = vsKeyWord;
					}
				}
			}

			if (vfScore <= vdRequiredSpellCheckResult)
			{
				return false;
			}
			bool[] vbGap = new bool[vWords.Count];
			foreach (cGapGuessingKey.cKeyWord kw in vGapGuessingKey.mKeyWords)
			{
				// Every key word of the chosen key lowers the minimum score, including those below
				// the marking threshold.
				vMinScore.mfValue = Math.Min(vMinScore.mfValue, kw.mfBestResult);
				if (kw.mfBestResult > 45)
				{
					vbGap [kw.mjBestWordInSent] = true;
				}
			}

			// *** Create the gaps, or combine neighboring gaps ***
			var vWordCountCached = vWords.Count;
			var vWordsOffset = 0;
			int vjWord = -1;
			// Consecutive marked words merge into one gap running from the first word's start to
			// the last word's end, spaces included. Example: with words 2 and 3 marked, a single
			// gap covers both.
			while (vjWord + 1 < vWordCountCached)
			{
				vjWord++;
				if (vbGap [vjWord])
				{
					int vjWord2 = vjWord + 1;
					for (; vjWord2 < vWordCountCached && vbGap [vjWord2]; vjWord2++);
					vjWord2--;
					int viIndexB = vWords [vjWord].mkWordB + vWordsOffset;
					int viIndexE = vWords [vjWord2].mkWordE + vWordsOffset;

					// *** Create the gaps. ***
					cVGap vGap = new cVGap(this, true, false);
					int vjGap = this.AddVGap(vGap);
					vRtf.InsertGap(viIndexB, viIndexE - viIndexB, vRtf.GetStyle(viIndexB), vjGap);

					// Word offsets come from the text before any insertion, so each inserted gap
					// shifts later offsets by its two bracket characters.
					vWordsOffset += "[".Length + "]".Length;
					//no need to delete old gaps - as all sentences are currently new
					vjWord = vjWord2;
				}
			}

			if (vStats != null) 
			{
				vStats.miFoundCountSpellCheck++;
			}
			return true;
		}
		
			/// <summary>
			/// Any exception from the auto-text lookup yields an empty string.
			/// </summary>
			internal string AutoTextForMed(Vok.Core.VF.cVF vVF, gM.nMT veMT)
			{
				try
				{
					return vVF.AutoTexts(mParentEntry.miILang).AutoText(this.IsPhr, veMT).ResultMed(this, vVF.Stys);
				}
				catch
				{
					return "";
				}
			}
			
		internal int CharCount
		{
			get
			{
				int vnCharCount = 0;
				foreach (cVGap vVGap in mVGaps) vnCharCount += vVGap.CharCount;
				// Adds the lengths of all gaps to those of separator, content and additions; media
				// are not counted.
				return vnCharCount + mSep.CharCount + mCont.CharCount + mVAdds.CharCount;
			}
		}

		/// <summary>
		/// Rewrites each vsGapB…vsGapE pair as "{[" … "{]" and copies text between pairs unchanged.
		/// An opening mark with no closing mark stops the scan, copies the rest verbatim and sets
		/// vMissingGapE when given. Example: "a &lt;b&gt; c" with "&lt;" and "&gt;" gives "a {[b{]
		/// c"; "x &lt;y" comes back unchanged with the flag set.
		/// </summary>
		internal static string ReplaceDeviantGapMarks_DEV(string vsText, string vsGapB, string vsGapE, cBoxedBoolean vMissingGapE = null)
		{
			if (vMissingGapE != null) vMissingGapE.mbValue = false;
			var vSB = new StringBuilder();
			int vv = 0;
			while (true)
			{
				int viBracketB = vsText.IndexOf(vsGapB, vv, StringComparison.Ordinal);
				if (viBracketB < 0)
				{
					break;
				}
				else {
					int viTextB = viBracketB + vsGapB.Length;
					int viBracketE = vsText.IndexOf(vsGapE, viTextB, StringComparison.Ordinal);
					if (viBracketE < 0)
					{
						if (vMissingGapE != null)
						{
							vMissingGapE.mbValue = true;
							break;
						}
						else break;
					}
					else {
						int viTextE = viBracketE + vsGapE.Length;
						vSB.Append(vsText.Substring(vv, viBracketB - vv));
						vSB.Append("{[");
						vSB.Append(vsText.Substring(viTextB, viBracketE - viTextB));
						vSB.Append("{]");
						vv = viTextE;
					}
				}
			}
			if (vv < vsText.Length) vSB.Append(vsText.Substring(vv));
			return vSB.ToString();
		}

		/// <summary>
		/// No hanging indent for a missing separator or one containing a tab. Lines after the first
		/// qualify only if their separator starts with a line feed or paragraph bit; the separator
		/// text then decides.
		/// </summary>
		internal bool SepCreatesHangingIndent
		{
			get 
			{
				if (this.mSep == null) return false;
				if (this.mSep.Contains(cVBit.nSpecial.Tab)) return false;
				if (this.PreviousVLin != null && !mSep.BeginsWith(cVBit.nSpecial.Lf) && !mSep.BeginsWith(cVBit.nSpecial.Par)) return false;
				return cVLin.SepTextCreatesHangingIndent(mSep.TextSum(cVBits.nControlStyle.Ignore));
			}
		}
		/// <summary>
		/// Text must end with a space and contain something besides spaces. A lone bullet character
		/// from the list qualifies; otherwise the first matching suffix of ".)", "." or ")" is cut
		/// and a single remaining letter or digit qualifies. Examples: "a) " and "- " give true,
		/// "12. " gives false (two characters remain), "-" gives false (no trailing space).
		/// </summary>
		internal static bool SepTextCreatesHangingIndent (string vsText)
		{
			if (string.IsNullOrEmpty(vsText) || vsText[vsText.Length-1] != ' ') return false;
			string vsTrim = vsText.Trim();
			if (string.IsNullOrEmpty(vsTrim)) return false;
			if (vsTrim.Length == 1 && "-+*•□▪▫○◌●◦".IndexOf(vsTrim[0]) >= 0) return true;
			string[] vsPostFixes = new string[] {".)", ".", ")"};
			bool vbPostFixCut = false;
			foreach (string vsPostFixe in vsPostFixes)
			{
				if (gV.StrEndsWithB(vsTrim, vsPostFixe))
				{
					vsTrim = gV.NoSuffixB(vsTrim, vsPostFixe);
					vbPostFixCut = true;
					break;
				}
			}
			if (vbPostFixCut && vsTrim.Length == 1 && char.IsLetterOrDigit(vsTrim[0])) return true;
			return false;
		}
	}

}
