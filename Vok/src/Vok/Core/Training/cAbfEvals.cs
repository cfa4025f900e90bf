using System.Collections.Generic;

namespace Vok.Core.Training
{
    /// <summary>
    /// First goal: Obtain an sorted array (or collection, or list) of cAbfEval.
    /// 
    /// Exam results are stored in Abfs.
    /// Abfs contain vocID and group assigment.
    /// This class sums all results for a group into an instance of cAbfEval, please.
    /// 
    /// We know the min and max boxno of the group from cSys*.
    /// For each group the box count is
    ///   max-min + 1
    /// 
    /// For exam groups with more than one cVoc this must be divideb by group size.
    /// 
    /// </summary>
    class cAbfEvals {
        //.....................................................
        // public members

        internal List<cAbfEval> mAbfEvals = new List<cAbfEval>();

        //.....................................................
        // implementation


        internal int Count { get { return mAbfEvals.Count; } }


        internal void Add(int viVocID) {
            mAbfEvals.Add(new cAbfEval(viVocID));
        }


        /// <summary>
        /// - Sums Abf results into mAbfEvals.
        /// - Resizes if needed.
        /// </summary>
        /// <param name="vAbfs"></param>
        /// <param name="vSysGroup"></param>
        internal void GetFromAbf(cAbfs vAbfs, Sys.cSysGroup vSysGroup) {
            // Indexed by group number, so the array is sized by the highest group plus 1.
            cAbfEval[] FD = new cAbfEval[vAbfs.GroupCount];
            for(int jAbf = 1; jAbf <= vAbfs.Count; jAbf++) {
                cAbf abf = vAbfs.mAbf[jAbf];
                int jGrp = abf.mjGroup;
                // Questions with no group, i.e. negative group values, are left out.
                if(jGrp < 0) {
                    continue;
                }
                // A group gets an entry even if none of its questions is learned. The entry is
                // made with the voc ID of the first question found in that group.
                if(FD[jGrp] == null) {
                    FD[jGrp] = new cAbfEval(abf.miVocID);
                }
                if(abf.IsLearned(vSysGroup)) {
                    FD[jGrp].Add(abf);
                }
            } // jAbf
            mAbfEvals.Clear();

            // The result is in group order, and group numbers with no questions leave no entry.
            for(int j = 0; j < vAbfs.GroupCount; j++) {
                if(FD[j] != null) {
                    mAbfEvals.Add(FD[j]);
                }
            } // j
        }
    }
}
