/*
 * Turns a list of cWavSect sample ranges into cWavExportSect ranges for export. One constructor
 * copies the sections and fills the gaps between them. The other trims sections so neighbours
 * overlap and adds blend ranges that pair the tail of one section with the head of the next. Every
 * range goes through Add, which keeps miNewSampleCount as the sum of the first-range sample
 * counts. ReTrimWavFile compares the first and last ranges with the source end and the gate
 * offsets to tell whether trimming should run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;

namespace Vok.Core.Med.Wav {
    internal class cWavExportSects {
        int miOverlapSampleCount; //: Exactly the same number of samples at both ends of each cWavSect
        /// <summary>
        /// Last sample index of the source file, kept for ReTrimWavFile.
        /// </summary>
        internal int miOldSampleMax;
        internal int miNewSampleCount;
        internal System.Collections.Generic.List<cWavExportSect> mExportSects = new System.Collections.Generic.List<cWavExportSect>();

        /// <summary>
        /// Copies each section unchanged. Where a gap of at least one sample lies between a section
        /// and the next, that gap is added as its own range with the subtract flag set to true.
        /// </summary>
        internal cWavExportSects(cWavFile vWavFile, cWavSects vWavSects) {
            miOldSampleMax = vWavFile.miSampleMax;
            for (int i = 0;i < vWavSects.mSects.Count; i++) {
                cWavSect xSect = vWavSects.mSects[i];
                Add(new cWavExportSect(xSect.miSampleMin, xSect.miSampleMax, false));
                if (i + 1 < vWavSects.mSects.Count) {
                    cWavSect xSectNext = vWavSects.mSects[i+1];
                    if (xSect.miSampleMax + 1 < xSectNext.miSampleMin) {
                        Add(new cWavExportSect(xSect.miSampleMax + 1, xSectNext.miSampleMin - 1, true));
                    }
                }
            }
        }
        internal cWavExportSects(float vfOVERLAP_s, cWavFile vWavFile, cWavSects vWavSects) {

            miOldSampleMax = vWavFile.miSampleMax;

            // Build new ExportSects
            bool[] xRemove = new bool[vWavSects.mSects.Count];
            // Overlap length in samples; 0.01 s at 44100 samples per second gives 441. When this
            // is 0 or less, no section is removed.
            miOverlapSampleCount = Convert.ToInt32(vfOVERLAP_s * vWavFile.miSamplesPerSec);
            if (miOverlapSampleCount > 0) {
                if (vWavSects.mSects.Count > 0) {
                    // Remove to short sections, which ever on can be removed
                    bool bSectNextChanged = false;
                    for (int i = 0;i < vWavSects.mSects.Count; i++) {
                        cWavSect xSect = vWavSects.mSects[i];
                        // bSectNextChanged tells whether the previous kept section overlaps into
                        // this one, so this section loses the overlap at one or both ends. With
                        // 441 samples, a section trimmed at both ends needs at least 882. A
                        // removed section leaves bSectNextChanged unchanged, so the next one takes
                        // over the pending start trim.
                        int iOverlapCount = (bSectNextChanged ? 1 : 0) + (xSect.mbOverlapWithNext ? 1 : 0);
                        if (iOverlapCount > 0 && xSect.SampleCount < (iOverlapCount * miOverlapSampleCount)) {
                            xRemove[i] = true;
                        } else {
                            bSectNextChanged = xSect.mbOverlapWithNext;
                        }
                    }
                }
            }
            // Build new ExportSects, each ExportSect may merge two sections

            int iSect = -1;
            bool bLastEndWasOverlapped = false;
            while (iSect + 1 < vWavSects.mSects.Count) {
                iSect++;
                if (!xRemove[iSect]) {
                    cWavSect xSect = vWavSects.mSects[iSect];

                    // Look for next Sect, that is not already removed
                    int iSectNext = iSect;
                    // Skips removed sections, so the blend pairs this section with the next kept
                    // one, or with none after the last.
                    do {
                        iSectNext++;
                    } while (iSectNext < vWavSects.mSects.Count && xRemove[iSectNext]);
                    cWavSect xSectNext = (iSectNext < vWavSects.mSects.Count ? vWavSects.mSects[iSectNext] : null);
                    // Update the base section
                    int iSampleMin = xSect.miSampleMin;
                    if (bLastEndWasOverlapped) {
                        iSampleMin += miOverlapSampleCount;
                    }
                    int iSampleMax = xSect.miSampleMax;
                    if (xSect.mbOverlapWithNext && xSectNext != null) {
                        iSampleMax -= miOverlapSampleCount;
                    }

                    // The core part is only added when trimming leaves at least one sample.
                    if (iSampleMin <= iSampleMax) {
                        Add(new cWavExportSect(iSampleMin, iSampleMax, xSect.mbSubtractSharpenedCurve));
                    }

                    if (xSectNext != null) {
                        // Overlap with next sect
                        iSampleMin = iSampleMax + 1;
                        iSampleMax = xSect.miSampleMax;
                        Add(new cWavExportSect(iSampleMin, iSampleMax, xSect.mbSubtractSharpenedCurve, xSectNext.miSampleMin,
                            xSectNext.miSampleMin + miOverlapSampleCount - 1, xSectNext.mbSubtractSharpenedCurve)); // Blending
                    }
                    bLastEndWasOverlapped = xSect.mbOverlapWithNext;
                }
            }
        }

        internal int NewSampleCount { get { return miNewSampleCount; } }

        /// <summary>
        /// Only path that adds ranges, so miNewSampleCount stays the sum of their first-range
        /// counts.
        /// </summary>
        private void Add(cWavExportSect vSect) {
            mExportSects.Add(vSect);
            miNewSampleCount += vSect.SampleCount;
        }

        /// <summary>
        /// Returns true while audio is left to trim at either end. That is when the first range
        /// starts after sample 0 or ends before the negated gate open begin, or the last range ends
        /// before miOldSampleMax or starts within miCloseEnd_smp of it. An empty list returns
        /// false, so callers that repeat while true stop.
        /// </summary>
        internal bool ReTrimWavFile(cWavNoiseGate vGate) {
            if (mExportSects.Count == 0) {
                // cannot be re-trimmed, return false to avoid loops
                return false;
            }
            // First sample, which is 0 in vast majority of cases
            cWavExportSect xFirstSect = mExportSects[0];
            if (xFirstSect.miSampleMin1 > 0) {
                return true;
            }
            if (xFirstSect.miSampleMax1 < 0 - vGate.miOpenBegin_smp) {
                // less start noise is in, go on to remove it
                return true;
            }
            // Last sample
            cWavExportSect xLastSect = mExportSects[mExportSects.Count - 1];
            if (xLastSect.miSampleMax1 < miOldSampleMax) {
                return true;
            }
            if (xLastSect.miSampleMin1 > (miOldSampleMax - vGate.miCloseEnd_smp)) {
                return true;
            }

            return false;
        }
    }
    internal class cWavExportSect {
        // Small Class. public members are ok.
        internal int miSampleMin1;
        internal int miSampleMax1;
        internal bool mbSubtractSharpenedCurve1;
        internal int miSampleMin2;
        internal int miSampleMax2;
        internal bool mbSubtractSharpenedCurve2;

        internal cWavExportSect(int viSampleMin, int viSampleMax, bool vbSubtractSharpenedCurve1) {
            miSampleMin1 = viSampleMin;
            miSampleMax1 = viSampleMax;
            mbSubtractSharpenedCurve1 = vbSubtractSharpenedCurve1;
            // -1 marks a range without a second part, which MergesTwoSects checks.
            miSampleMin2 = -1;
            miSampleMax2 = -1;
            mbSubtractSharpenedCurve2 = false;
        }

        internal cWavExportSect(int viSampleMin1, int viSampleMax1, bool vbSubtractSharpenedCurve1, int viSampleMin2, int viSampleMax2, bool vbSubtractSharpenedCurve2) {
            miSampleMin1 = viSampleMin1;
            miSampleMax1 = viSampleMax1;
            mbSubtractSharpenedCurve1 = vbSubtractSharpenedCurve1;
            miSampleMin2 = viSampleMin2;
            miSampleMax2 = viSampleMax2;
            mbSubtractSharpenedCurve2 = vbSubtractSharpenedCurve2;
        }
        /// <summary>
        /// Counts the first range only, inclusive at both ends; 10 to 19 gives 10.
        /// </summary>
        internal int SampleCount {
            get {
                return miSampleMax1 - miSampleMin1 + 1;
            }
        }
        internal bool MergesTwoSects { get { return miSampleMin2 >= 0; } }
    }
}
