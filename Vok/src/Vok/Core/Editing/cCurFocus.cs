/*
 * Tracks which part of a vocabulary entry currently has the editing focus: the line, its add
 * collection and add element, and its media collection and media element. Each Cur* setter takes
 * the element it is given and fills in the containers above it from that element's parents. A
 * selected child element is dropped only when its container really changes. The focus kind in Type
 * is stored apart from these setters and changes only through Type or Clear.
 */
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Editing
{
    public class cCurFocus
    {
        public enum nType { None = -1, WrdSep, Wrd, PhrSep, Phr, AddSep, Add, Med }
        /// <summary>
        /// Only the Type setter and Clear change this; the Cur* setters never update it, so callers
        /// set Type themselves.
        /// </summary>
        nType meType;
        cVLin mVLin;
        cVAdds mVAdds;
        cVAddElem mVAddElem;
        cVMeds mVMeds;
        cVMedElem mVMedElem;

        //Werte, die bestehen bleiben, auch wenn focus wechselt.
        public cVAdds CurAdds { get { return mVAdds; } }
        public cVMeds CurMeds { get { return mVMeds; } }

        /// <summary>Alle Felder auf null setzen</summary>
        public void Clear()
        { meType = nType.None; mVLin = null; mVAdds = null; mVAddElem = null; mVMeds = null; mVMedElem = null; }

        /// <summary>
        /// Null clears the whole focus, Type included. Setting the same line again keeps the
        /// selected add and media elements, because each is reset only when the line's container
        /// differs from the current one.
        /// </summary>
        public cVLin CurLin {
            get { return mVLin; }
            set {
                if (value == null) { Clear(); return; }
                mVLin = value;
                if (mVAdds != mVLin.mVAdds) { mVAdds = mVLin.mVAdds; mVAddElem = null; }
                if (mVMeds != mVLin.mVMeds) { mVMeds = mVLin.mVMeds; mVMedElem = null; }
            }
        }
        /// <summary>
        /// Write-only: the line becomes the gap's parent line, and the adds and meds switch to the
        /// gap's own collections.
        /// </summary>
        public cVGap CurGap {
            set {
                if (value == null) { Clear(); return; }
                cVGap vVGap = value; mVLin = vVGap.ParentLin;
                if (mVAdds != vVGap.mVAdds) {
                    mVAdds = vVGap.mVAdds; mVAddElem = null;
                }
                if (mVMeds != vVGap.mVMeds) { mVMeds = vVGap.mVMeds; mVMedElem = null; }
            }
        }
        /// <summary>
        /// Null clears only the media focus; the line, the adds and Type stay. A non-null element
        /// pulls its line and adds from its parents, and keeps the media element only while the
        /// element's meds match the current ones.
        /// </summary>
        public cVAddElem CurAddElem {
            get { return mVAddElem; }
            set {
                mVAddElem = value;
                if (mVAddElem == null) { mVMeds = null; mVMedElem = null; return; }
                mVLin = mVAddElem.ParentLin; mVAdds = mVAddElem.ParentAdds;
                if (mVMeds != mVAddElem.mVMeds) { mVMeds = mVAddElem.mVMeds; mVMedElem = null; }
            }
        }
        /// <summary>
        /// Null clears just the media element and keeps its collection. Otherwise the code walks up
        /// from the meds' owner (an add element, a gap, or the line itself) to find which adds now
        /// apply.
        /// </summary>
        public cVMedElem CurMedElem {
            get { return mVMedElem; }
            set {
                mVMedElem = value;
                if (mVMedElem == null) { return; }
                mVMeds = mVMedElem.ParentMeds; mVLin = mVMeds.ParentLin;
                if (mVMeds.BelongsToAddElem) {
                    mVAdds = mVMeds.ParentAdds; mVAddElem = mVMeds.ParentAddElem;
                } else if (mVMeds.BelongsToGap) {
                    if (mVAdds != mVMeds.ParentGap.mVAdds) {
                        mVAdds = mVMeds.ParentGap.mVAdds; mVAddElem = null;
                    }
                } else {
                    if (mVAdds != mVLin.mVAdds) { mVAdds = mVLin.mVAdds; mVAddElem = null; }
                }
            }
        }
        public bool IsOnSep { get { switch (meType) { case nType.WrdSep: case nType.PhrSep: case nType.AddSep: return true; default: return false; } } }
        public bool IsOnWrdOrPhr {
            get { nType t = meType; if (t == nType.Wrd || t == nType.Phr) { return true; } return false; }
        }
        public bool IsOnAdd { get { return meType == nType.Add; } }

        /// <summary>Enum für den Typ des aktuellen Fokus.</summary>
        public nType Type { get { return meType; } set { meType = value; } }
        /// <summary>
        /// Has the same effect as Clear.
        /// </summary>
        internal void Lost() { Clear(); }
    }

}
