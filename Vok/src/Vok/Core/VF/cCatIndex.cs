using System;
using System.Collections.Generic;
using System.Text;
namespace Vok.Core.VF {
#region cCatIndex
	/// <summary> A dictionary that maps an item reference to the corresponding categorization item.
	/// As long as no reference bit leads to more than one item, lookups use an efficient simple dictionary,
	/// otherwise a dictionary of item lists is used. Range items are scanned linearly. </summary> 
	public class cCatIndex {
		Dictionary<string, cCatItem> mdicItemOfRef = new Dictionary<string, cCatItem>();
		Dictionary<string, List<cCatItem>> mdicItemsOfRef = new Dictionary<string, List<cCatItem>>();
		bool mbUseSimpleDic = true;
		List<cRange> mRanges = new List<cRange>();

		internal cCatIndex() { }
		internal cCatIndex(List<cCatItem> vItems) { foreach (cCatItem Item in vItems) Add(Item); }
		internal cCatIndex(cCatItem vItem) { Add(vItem); }

		internal void Clear() { mdicItemOfRef.Clear(); mdicItemsOfRef.Clear(); mRanges.Clear(); mbUseSimpleDic = true; }

		/// <summary> Returns false iff the index will have to compute a list of items when looking up a category bit. </summary>
		internal bool AllScopesLeadToDistinctItems { get { return mbUseSimpleDic && mRanges.Count == 0; } }

		/// <summary> Adds all reference bits of the scope of the given item. A range bit is stored
		/// as a range object that is scanned each time the index is queried. </summary>  
		internal void Add(cCatItem vItem) { 
			string[] vsScopeBits = vItem.ScopeBits;
			if (vsScopeBits == null) return;
			foreach (string BitExpr in vsScopeBits) {
				// A bit such as "3--7" becomes a range from "3" to "7". Any bit that contains "--"
				// is stored as a range and never as a dictionary key.
				int i = BitExpr.IndexOf("--"); 
				if (i >= 0) // it's a range
					mRanges.Add(new cRange(BitExpr.Remove(i), BitExpr.Substring(i+2), vItem));
				else if (mbUseSimpleDic) {
					if (!mdicItemOfRef.ContainsKey(BitExpr))
						mdicItemOfRef.Add(BitExpr, vItem);
					else {
						// This must run before the list lookup below, because it fills
						// mdicItemsOfRef from the simple dictionary and turns mbUseSimpleDic off
						// for all later bits.
						SwitchToComplexDictionary();
						// After the switch, the bit that caused the collision is present as a
						// one-element list, so the second item is appended to it and the key now
						// has two entries.
						mdicItemsOfRef[BitExpr].Add(vItem);
					}
				} else if (mdicItemsOfRef.ContainsKey(BitExpr))
					mdicItemsOfRef[BitExpr].Add(vItem); 
				else mdicItemsOfRef.Add(BitExpr, new List<cCatItem>(1) { vItem });
			}
		}

		/// <summary> We add an item, but found that a scope bit already leads to another item
		/// so we have to switch to the complex dictionary.
		/// The routine relys on the fact that mbUseSimpleDic is false immediately after this method returns </summary>  
		void SwitchToComplexDictionary() {
			mdicItemsOfRef.Clear();
			foreach (string sBit in mdicItemOfRef.Keys)
				mdicItemsOfRef.Add(sBit, new List<cCatItem>(1) { mdicItemOfRef[sBit] });
			// The simple dictionary is cleared only after the flag is turned off, so from here on
			// every lookup goes to the list dictionary.
			mbUseSimpleDic = false; mdicItemOfRef.Clear();
		} 

		/// <summary> In the complex dictionary, tests the number of items referenced by every entry. If there
		/// is no entry with more than one item, switches to the simple dictionary and returns true. </summary>  
		bool TestSwitchToSimpleDictionary() {
			if (mbUseSimpleDic) return true;
			// If any key still leads to two or more items the complex form has to stay. Otherwise
			// every list has exactly one element, which can be copied across.
			foreach (string BitExpr in mdicItemsOfRef.Keys) 
				if (mdicItemsOfRef[BitExpr].Count > 1) return false;
			mdicItemOfRef.Clear();
			foreach (string sBit in mdicItemsOfRef.Keys)
				mdicItemOfRef.Add(sBit, mdicItemsOfRef[sBit][0]);
			mbUseSimpleDic = true; mdicItemsOfRef.Clear();
			return true;
		} 

		/// <summary> We simply remove everytime we find an item, so that we can use the same
		/// method for updating the item as for removing it. </summary>  
		internal void Update(cCatItem vItem) { 
			// Remove is called with the switch allowed before Add, so a scope bit that no longer
			// collides can drop back to the simple dictionary. If Add then finds a collision
			// again, it switches back.
			Remove(vItem, true); Add(vItem); 
		}

		internal void Remove(cCatItem vItem, bool vbMaySwitchToSimpleDictionary) { 
			if (mbUseSimpleDic) {
				bool bRepeat; 
				do {
					bRepeat = false; 
					foreach (string sBit in mdicItemOfRef.Keys) 
						if (mdicItemOfRef[sBit] == vItem) { 
							// Leaving the foreach right after Remove is required, since continuing
							// the enumeration of a modified dictionary throws. The do-while then
							// rescans until no key maps to the item.
							mdicItemOfRef.Remove(sBit); bRepeat = true; break; // crucial
						}
				} while (bRepeat);
			} else {
				bool bRepeat; 
				do {
					bRepeat = false;
					foreach (string sBit in mdicItemsOfRef.Keys) {
						List<cCatItem> L = mdicItemsOfRef[sBit];
						if (L.Contains(vItem)) {
							if (L.Count > 1) L.Remove(vItem);
							else { 
								// Removing the emptied key changes the key collection
								// mid-enumeration, so the loop breaks and restarts. Lists that
								// still hold other items only lose this one and stay keyed.
								mdicItemsOfRef.Remove(sBit); bRepeat = true; break; //TRICKY modifying the foreach
							}
						}
					}
				} while (bRepeat);
				// A caller that removes several items in a row can pass false to avoid converting
				// back and forth after every single removal.
				if (vbMaySwitchToSimpleDictionary) TestSwitchToSimpleDictionary();
			}
			// Ranges are searched backwards so that RemoveAt does not shift entries that have not
			// been checked yet.
			for (int i=mRanges.Count-1; i>=0; --i)
				if (mRanges[i].mItem == vItem)
					mRanges.RemoveAt(i); 
		}

		/// <summary> Return the indices of all items in the given list of category references. </summary>  
		internal int[] GetItemIndicesOf(cCatRef vRef, bool vbSortResult, out int riInvalidRefBitCount) {
			riInvalidRefBitCount = 0;
			// GetItemNameListOf has no such check and dereferences vRef directly.
			if (vRef == null) return null;
			List<cCatItem> vItems = GetItemsOf(vRef, vbSortResult, out riInvalidRefBitCount);
			int[] viItemIndices = new int[vItems.Count];
			for (int i = 0; i < vItems.Count; ++i) {
				viItemIndices[i] = vItems[i].IndexInCat;
			}
			return viItemIndices;
		}

		/// <summary> Return a string that lists the name of all items in the given list of category references. </summary>  
		internal string GetItemNameListOf(cCatRef vRef, bool vbSortResult, string vsSeparator, bool vbCompressSubChapters,
			int viMaxLength=-1) {
			int viInvalidRefBitCount;
			List<cCatItem> Items = GetItemsOf(vRef, vbSortResult, out viInvalidRefBitCount);
			StringBuilder SB = new StringBuilder(); string sPrevious = "";
			foreach (cCatItem Item in Items) {
				string sName = Item.Name;
				if (SB.Length > 0) SB.Append(vsSeparator);
				if (vbCompressSubChapters) {
					bool bMatched = false;
					int iMinLen = Math.Min(sName.Length, sPrevious.Length);
					// The search goes through the backslashes of the previous name, longest prefix
					// first. For "A\B\C" following "A\B\" the common "A\B\" is written as "...",
					// giving "...\C".
					for (int L = sPrevious.LastIndexOf('\\', iMinLen-1); L >= 0; 
						L = sPrevious.LastIndexOf('\\', L-1))
						if (gV.StrBeginsWithB(sPrevious, sName.Substring(0, L+1))) {
							SB.Append("...").Append(sName.Substring(L));
							bMatched = true;
							break;
						}
					if (!bMatched) SB.Append(sName);
					// The trailing backslash allows a name that is a complete parent chapter to
					// count as a prefix of the next name.
					sPrevious = sName + @"\";
				}
				else SB.Append(sName);
				if (viMaxLength > 0 && SB.Length > viMaxLength) {
					// The text is cut to exactly viMaxLength characters, which can split a name or
					// a separator in the middle.
					SB.Remove(viMaxLength, SB.Length-viMaxLength); break;
				}
			}
			return SB.ToString();
		}
		
		/// <summary> Returns true if the given category reference bit is contained in this 
		/// index.</summary>  
		internal bool Contains(cCatRefBit vBit) {
			if (mbUseSimpleDic) { if (mdicItemOfRef.ContainsKey(vBit.msRef)) return true; }
			else { if (mdicItemsOfRef.ContainsKey(vBit.msRef)) return true; }
			foreach (cRange Range in mRanges) if (Range.Contains(vBit)) return true;
			return false;
		}

		/// <summary> Returns true if the given category reference bit is contained in the explicit list
		/// of references. Note that at this point, the optimized indexing method (with a simple dictionary)
		/// may be used. </summary>  
		internal bool ContainsBitIgnoringRanges(string vsBit) { 
			return mbUseSimpleDic ? mdicItemOfRef.ContainsKey(vsBit) : mdicItemsOfRef.ContainsKey(vsBit); 
		}

		/// <summary> Returns the list of items referenced by this index. </summary>  
		internal List<cCatItem> GetItemsOf(cCatRef vRef, bool vbSortResult, out int riInvalidRefBitCount) {
			riInvalidRefBitCount = 0;
			List<cCatItem> Result = new List<cCatItem>();
			List<cCatRefBit> RefBits = vRef.RefBits;
			if (RefBits == null) return Result;
			foreach (cCatRefBit Bit in RefBits) 
				if (!ListItemsTo(Result, Bit)) ++riInvalidRefBitCount;
			if (vbSortResult && Result.Count > 1) 
				Result.Sort(new cCatItem.cSortByIndex());
			return Result;
		}
		internal List<cCatItem> GetItemsOf(cCatRefBit vBit, bool vbSortResult) {
			List<cCatItem> Result = new List<cCatItem>();
			ListItemsTo(Result, vBit);
			if (vbSortResult && Result.Count > 1) 
				Result.Sort(new cCatItem.cSortByIndex());
			return Result;
		}

		/// <summary> Returns the first item that is referenced by this index. </summary>  
		internal cCatItem GetFirstItemOf(cCatRef vRef) {
			List<cCatRefBit> RefBits = vRef.RefBits;
			if (RefBits == null) return null;
			foreach (cCatRefBit Bit in RefBits) {
				cCatItem Item = GetFirstItemOf(Bit);
				if (Item != null) return Item;
			}
			return null;
		}
		internal cCatItem GetFirstItemOf(cCatRefBit vBit) {
			if (mbUseSimpleDic) {
				cCatItem Item;
				if (mdicItemOfRef.TryGetValue(vBit.msRef, out Item)) return Item;
			} else {
				List<cCatItem> List;
				// In the complex form every stored list has at least one element, because emptied
				// keys are removed, so [0] is always valid.
				if (mdicItemsOfRef.TryGetValue(vBit.msRef, out List)) return List[0];
			}
			foreach (cRange Range in mRanges) 
				if (Range.Contains(vBit)) return Range.mItem;
			return null;
		}

		bool ListItemsTo(List<cCatItem> vDestList, cCatRefBit vBit) {
			bool bResult = false;
			if (mbUseSimpleDic) {
				cCatItem Item;
				if (mdicItemOfRef.TryGetValue(vBit.msRef, out Item)) {
					bResult = true;
					if (!vDestList.Contains(Item)) vDestList.Add(Item);
				}
			} else {
				List<cCatItem> List;
				if (mdicItemsOfRef.TryGetValue(vBit.msRef, out List)) {
					bResult = true;
					foreach (cCatItem Item in List) 
						if (!vDestList.Contains(Item)) vDestList.Add(Item);
				}
			}
			foreach (cRange Range in mRanges)
				if (Range.Contains(vBit)) {
					bResult = true;
					if (!vDestList.Contains(Range.mItem)) vDestList.Add(Range.mItem);
				}
			return bResult;
		} 

		/// <summary> Returns true if the explicit list of category references contains the given reference. </summary>  
		internal bool ContainsKey(string vsExplicitRef) { 
			return mbUseSimpleDic ? mdicItemOfRef.ContainsKey(vsExplicitRef) 
				: mdicItemsOfRef.ContainsKey(vsExplicitRef); 
		}

		internal void Dispose() { this.Clear(); }

		/// <summary> Get a category reference that is not yet used and will be unique when an item with 
		/// viCurItemCount existing items will be inserted into the category. </summary>  
		internal string GetFreeScope(int viCurItemCount) {
			int iCandidate = viCurItemCount; 
 			string Result;
			do {
				// Counting starts at viCurItemCount+1 and moves up past used numbers. Ranges are
				// not consulted, so a number inside a stored range can still be returned.
				++iCandidate; Result = iCandidate.ToString();
			} while (ContainsBitIgnoringRanges(Result));
			return Result;
		}
		#region Ranges
		/// <summary> A range object references a number of category bits. Numeric ranges are compared
		/// numerically, all others are compared as text (e.g. the range ["A"--"M"]). 
		/// The class has no public interface, only internal methods are provided. </summary>  
		private class cRange {
			/// <summary> Sometimes one will expect text matching to be case sensitive, sometimes not. 
			/// For simplicity, we just decide that it is always ignored (which is the behaviour we
			/// get from string.Compare with ignoreCase == true); </summary>  
			private const bool mbTEXT_RANGE_IGNORES_CASE = true;
			string msMin, msMax; //intended primarily for text bits
			double mdMin, mdMax; //intended for numeric bits which is the important case
			bool mbIsNumeric;
			internal cCatItem mItem;

			internal cRange(string vsMin, string vsMax, cCatItem vItem) {
				msMin = vsMin; msMax = vsMax;
				// The range is numeric only when both ends parse. "1--x" is compared as text at
				// both ends.
				mbIsNumeric = cCatRef.TryParse(msMin, out mdMin) && cCatRef.TryParse(msMax, out mdMax);
				mItem = vItem;
			}

			internal bool Contains(cCatRefBit vBit) {
				// A numeric bit is compared numerically only against a numeric range. In every
				// other case the ends are compared as text, ignoring case, so "10" sorts below "9"
				// there.
				if (mbIsNumeric && vBit is cCatRefBitNumeric) { 
					double d = ((cCatRefBitNumeric)vBit).mdNum;
					return d >= mdMin && d <= mdMax; 
				}
				return string.Compare(msMin, vBit.msRef, true) <= 0
					&& string.Compare(msMax, vBit.msRef, true) >= 0;
			} 
		}
		#endregion
	}
	#endregion
#region cCatRefBit
	/// <summary> A category reference is a sequence of reference bits, separated by commas 
	/// and whitspace. This class represents a single reference bit. Note that a reference
	/// bit can denote a numeric or non-numeric value, which is thus generally a string.
	/// This class has no public interface (only internal methods). </summary> 
	internal class cCatRefBit {
		internal string msRef;
		internal static cCatRefBit FromString(string vsRefBit) { 
			double d;
			// cCatRef.TryParse decides whether a bit is numeric, and that decides whether numeric
			// ranges can match it.
			return cCatRef.TryParse(vsRefBit, out d) ? new cCatRefBitNumeric(vsRefBit, d) 
				: new cCatRefBit(vsRefBit);
		}

		protected cCatRefBit(string vsRef) { msRef = vsRef; }
	}
	#endregion
#region cCatRefBitNumeric
	/// <summary> A numeric reference bit represents a number. I.e.,  
	/// it can be parsed into a double variable. </summary> 
	internal class cCatRefBitNumeric : cCatRefBit { 
		internal double mdNum;
		internal cCatRefBitNumeric(string vsRef, double vdNum) : base(vsRef) { mdNum = vdNum; }
	}
	#endregion
}
