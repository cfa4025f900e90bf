using Vok.Core.VF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Vok.Core.VEntry {
	/*
	! ab 13.9.13 aufgeteilt in mVMeds, mVAdds
	* cVGap handles the data as well as the data manipulation code of a gap, whereas cVGap_Render handles gap related rendering
	* It is a component of cVLin, because a cVLin constitutes of a multitude of gaps
	* For API-functions, see the list provided in class cVLin
	* gaps are 0-based indices and are addressed from the phrase's start to end
	*/
	/// <summary>
	/// cVGap logically represents a gap between two letters in one of the 0-*n* phrases that are placed vertically to each other.
	/// </summary>
	/// <remarks>
	/// This class is the component in <see cref="cVLin"/>, because a single phrase consists of a multitude of gaps.<br/>
	/// Index is based from the phrase's start to its end.
	/// </remarks>
	public class cVGap {

		private cVLin mParentLin;
		public cVMeds mVMeds;
		public cVAdds mVAdds;

		public cVLin ParentLin => mParentLin;
		/// <summary>
		/// Looked up each time through the parent line, so the index follows insertions and
		/// removals in that line; it needs a parent that is not null.
		/// </summary>
		public int IndexInLin => mParentLin.IndexOfGap(this);

		internal int CharCount => mVAdds.CharCount;
		internal string ToStringV() => mVMeds.ToStringV() + mVAdds.ToStringV();

		cVGap() {
		}
		internal cVGap(cVLin vParentLin, bool vbForPhr, bool vbBlankLines) {
			mParentLin = vParentLin;
			mVMeds = new cVMeds(this);
			mVAdds = new cVAdds(this, vbBlankLines, vbForPhr);
		}
		internal cVGap(cVLin vParentLin, cVGap vModel) {
			mParentLin = vParentLin;
			CopyFrom(vModel);
		}
		internal void CopyFrom(cVGap vModel) {
			mVMeds = new cVMeds(this, vModel.mVMeds);
			mVAdds = new cVAdds(this, vModel.mVAdds);
		}
		/// <summary>
		/// After this the gap has no parent, markup or added text, so any later member call fails.
		/// </summary>
		internal void Dispose() {
			mParentLin = null;
			mVMeds.Dispose(); mVMeds = null;
			mVAdds.Dispose(); mVAdds = null;
		}

		// delete all gaps in a phrase (calls only come from from cVPhr.DelGaps())
		internal void DelAdds() => mVAdds.Clear();
		/// <summary>
		/// Markup can also sit inside the added text, so both parts are cleared.
		/// </summary>
		internal void DelMeds() {
			mVMeds.Clear();
			mVAdds.DelMeds();
		}

		// delete language dependent markup, possibly holding language dependent text
		internal void DelMedType(gM.nMT veMedType, Dictionary<string, string> vTransformHomographs = null) {
			mVMeds.DelMedType(veMedType, vTransformHomographs);
			mVAdds.DelMedType(veMedType, vTransformHomographs);
		}

		/// <summary>
		/// Built from the parent line's content on each access, using this gap's current index.
		/// </summary>
		internal cVBits Cont => mParentLin.mCont.ToGapCont(IndexInLin);

		internal string AutoTextForMed(cVF vVF, gM.nMT veMT) {
			try {
				// Always passed as false to the auto text lookup.
				bool lbC = false;
				cVLin lVLin = ParentLin;
				// Any failure while building the text, such as a missing parent, yields an empty
				// string instead of an exception.
				return vVF.AutoTexts(lVLin.ParentEntry.miILang)
					.AutoText(lbC, veMT).ResultMed(Cont, mVMeds, vVF.Stys);
			}
			catch { return ""; }
		}



	} // cVGap
} // Vok.Core.VEntry
