/*
 * Groups a caption code with a list of conditional remarks for a tutorial trait. Each Add wraps a
 * condition string and one or two UI codes in a cRemark. A cRemark turns its codes into text
 * through the cUI passed to Remark at call time, joining the two resolved texts with a single
 * space when a second code exists.
 */
using System.Collections.Generic;

namespace Vok.Core.Tutorial
{
    public class cTutorTrait
    {
        public cUI.cCode mCaption;
        internal List<cRemark> mRemarks = null;

        internal cTutorTrait(
                cUI.cCode vCaption,
                int viExpectedRemarkCount)
        {
            mCaption = vCaption;
            // The expected count only sets the list's initial capacity, so more remarks than that
            // can still be added.
            mRemarks = new List<cRemark>(viExpectedRemarkCount);
        }

        internal void Add(
                    // Condition of remark itself.
                    string vsCondition,
                    cUI.cCode vRemark1,
                    cUI.cCode vRemark2 = null)
        {
            mRemarks.Add(new cRemark(vsCondition, vRemark1, vRemark2));
        }

        internal class cRemark
        {
            internal string msCondition;
            cUI.cCode mRemark1;
            cUI.cCode mRemark2;

            internal cRemark(
                        // Condition of remark itself.
                        string vsCondition,
                        cUI.cCode vRemark1,
                        cUI.cCode vRemark2)
            {
                msCondition = vsCondition;
                mRemark1 = vRemark1;
                mRemark2 = vRemark2;
            }

            /// <summary>
            /// With no second code, only the first resolved text is returned, with no trailing
            /// space.
            /// </summary>
            internal string Remark(cUI vUI)
            {
                if (mRemark2 != null)
                    return vUI.Res(mRemark1) + " " + vUI.Res(mRemark2);
                else
                    return vUI.Res(mRemark1);
            }

            internal string Condition
            {
                get { return msCondition; }
            }
        };
    };
}
