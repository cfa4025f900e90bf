/*
 * Schedules and tracks a vocabulary course over the words of the parent activity, under one of
 * three models: a plan toward an end date, a fixed daily quota, or Leitner boxes driven by each
 * word's next date. The end-date model keeps a day plan of intensities and target progress. All
 * models keep per-day statistics and a slot array (mToAsk) holding the words of the current unit
 * and, for the non-Leitner models, the words scheduled after it by relative position. A session
 * calls NextUnit to fill the unit, then WriteToAsk to move each answered word to a new box and a
 * new slot or next date. Before the next non-Leitner NextUnit, AdvanceTutPos must consume the
 * finished positions that WriteToAsk recorded. StateOfLeitner or StateOfNonLeitner then turn the
 * counts into UI state and messages. Save and Load write and read the same ordered binary layout,
 * and LoadVT2 imports a course from a cVFUserOptTut_VT2 record.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.Upgrade;
using Vok.Core.VF;
using System.Linq;
using System;

namespace Vok.Core.Tutorial
{
    /// <summary>Tutorial.</summary>
    public class cTutorial
    {
        /// <summary>
        /// Bounds on the length of an end-date plan in days. PlanOffset, EndDateMinInt and
        /// EndDateMaxInt keep the plan between these counts.
        /// </summary>
        private const int miDAY_COUNT_MIN = 2;
        internal const int miDAY_COUNT_MAX = 3653;
        /// <summary>
        /// Day intensity constant exposed to other classes of the assembly. A plan day with
        /// intensity 0 is a day without study everywhere in this class.
        /// </summary>
        internal const short mhDAY_INTENSITY_NORMAL = 3;
        /// <summary>
        /// Added to each day's intensity before weighting in PlanCalc, so even intensity 1 carries
        /// weight 5. For example, intensity 3 gives a factor of 7.
        /// </summary>
        private const short mhDAY_INTENSITY_OFFSET = 4;
        /// <summary>
        /// Scale of the fixed-point progress values in the VT2 import. For example, a stored 50000
        /// becomes 0.5.
        /// </summary>
        private const float mfPERC_FAC_VT2 = 100000f;
        /// <summary>
        /// Preferred daily bounds for new words in the Leitner model. LoadVT2 uses them as
        /// defaults, because the import has no such fields.
        /// </summary>
        public const int miNEW_VOCS_PER_DAY_MIN_PREF = 5;
        public const int miNEW_VOCS_PER_DAY_MAX_PREF = 25;
        /// <summary>
        /// Upper cap for the unit size offered to the user, applied in cStateNonLeitner.SetSelect.
        /// </summary>
        public const int miTUT_UNIT_SIZE_MAX = 1000;
        public const int miTUT_UNIT_SIZE_PREF = 30;
        /// <summary>
        /// Suggested starting values for a new course: unit size, system, quota and strictness list
        /// indices, and refuse band limits.
        /// </summary>
        internal const int miSUGGESTED_TUT_UNIT_SIZE = 30;
        public const int miSUGGESTED_TUT_SYS_INDEX = 9;
        public const int miSUGGESTED_VOCS_PER_DAY_INDEX = 2;
        public const int miSUGGESTED_STRICT_INDEX = 2;
        internal const short mhSUGGESTED_REFUSE_MIN = 0;
        internal const short mhSUGGESTED_REFUSE_MAX = 30;
        internal const bool mbSUGGESTED_TODAY_PLAN_KEEP = false;
        /// <summary>
        /// The three throw-back suggestions match what SuggestedThrowBack returns for each model.
        /// </summary>
        private const bool mbSUGGESTED_THROW_BACK_END_DATE = false;
        private const bool mbSUGGESTED_THROW_BACK_VOCS_PER_DAY = false;
        private const bool mbSUGGESTED_THROW_BACK_LEITNER = true;
        /// <summary>
        /// Default suggestion mode, which offers the needed unit size (due plus overdue) in
        /// SetSelect.
        /// </summary>
        public const nUnitSizeSuggestMode meDEFAULT_TUT_UNIT_SIZE_SUGGEST_MODE = nUnitSizeSuggestMode.DueAndOverdue;
        public const string msTUT_OWN_PIC_FILE_PREFIX = "$";

        /// <summary>
        /// Tells who sets a given course value under a model: the user, the automatic calculation,
        /// or nobody because the model does not use it.
        /// </summary>
        public enum nAgent
        {
            None,
            User,
            Auto
        }

        /// <summary>
        /// The end date is typed by the user only in the end-date model. The other models derive
        /// it. An unknown model is reported through gM.UnexpectedCase and yields None, the first
        /// enum member.
        /// </summary>
        public static nAgent EndDateAgent(nModel veModel)
        {
            switch (veModel)
            {
                case nModel.EndDate:
                    return nAgent.User;

                case nModel.VocsPerDay:
                    return nAgent.Auto;

                case nModel.Leitner:
                    return nAgent.Auto;
            }
            gM.UnexpectedCase(""); return default(nAgent);
        }

        /// <summary>
        /// The daily quota is the user's input only in the quota model. It is computed in the other
        /// two.
        /// </summary>
        public static nAgent VocsPerDayAgent(nModel veModel)
        {
            switch (veModel)
            {
                case nModel.EndDate:
                    return nAgent.Auto;

                case nModel.VocsPerDay:
                    return nAgent.User;

                case nModel.Leitner:
                    return nAgent.Auto;
            }
            gM.UnexpectedCase(""); return default(nAgent);
        }

        /// <summary>
        /// Delays always come from the tutor system, so every known model reports Auto.
        /// </summary>
        public static nAgent DelayAgent(nModel veModel)
        {
            switch (veModel)
            {
                case nModel.EndDate:
                    return nAgent.Auto;

                case nModel.VocsPerDay:
                    return nAgent.Auto;

                case nModel.Leitner:
                    return nAgent.Auto;
            }
            gM.UnexpectedCase(""); return default(nAgent);
        }

        /// <summary>
        /// Only the Leitner model lets the user choose how many new words to take in, as
        /// StateOfLeitner suggests.
        /// </summary>
        public static nAgent NewVocsAgent(nModel veModel)
        {
            switch (veModel)
            {
                case nModel.EndDate:
                    return nAgent.Auto;

                case nModel.VocsPerDay:
                    return nAgent.Auto;

                case nModel.Leitner:
                    return nAgent.User;
            }
            gM.UnexpectedCase(""); return default(nAgent);
        }

        /// <summary>
        /// Only the end-date model shows an editable calendar of study days. The other models have
        /// none.
        /// </summary>
        public static nAgent CalendarAgent(nModel veModel)
        {
            switch (veModel)
            {
                case nModel.EndDate:
                    return nAgent.User;

                case nModel.VocsPerDay:
                    return nAgent.None;

                case nModel.Leitner:
                    return nAgent.None;
            }
            gM.UnexpectedCase(""); return default(nAgent);
        }

        /// <summary>
        /// Scheduling model of the course. EndDate and VocsPerDay place words by relative slot
        /// position (TutPos). Leitner places them by each word's next date.
        /// </summary>
        public enum nModel
        {
            EndDate,
            VocsPerDay,
            Leitner
        }

        /// <summary>
        /// Which computed unit size cStateNonLeitner.SetSelect offers as default: the planned size,
        /// the needed size including backlog, or the user's last size.
        /// </summary>
        public enum nUnitSizeSuggestMode
        {
            DueToday,
            DueAndOverdue,
            LastSetting
        }

        /// <summary>
        /// Version stamp passed to the data writer in Save. It is the largest of the component
        /// version numbers listed.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30000, 30000, 30000, 30000, 30000, 30000 });

#pragma warning disable IDE0060
        internal static int miREQ_VERSION_UNIT = gV.MaxInt(new int[] { 30000, 30000 });
#pragma warning restore IDE0060

        /// <summary>
        /// One day of the end-date plan: its intensity (0 means no study that day) and its
        /// cumulative target progress in 0..1, which PlanCalc fills in. It is saved as an Int16
        /// followed by a Single, the order its reading constructor expects.
        /// </summary>
        private class cPlanDay
        {
            internal const int miREQ_VERSION = 30000;

            internal short mhIntensity;
            internal float mfProgress_1;

            internal cPlanDay()
            {
                mhIntensity = 0;
                mfProgress_1 = 0;
            }

            internal cPlanDay(short vhIntensity, float vfPerc)
            {
                mhIntensity = vhIntensity;
                mfProgress_1 = vfPerc;
            }

            internal cPlanDay(cPlanDay vModel)
            {
                mhIntensity = vModel.mhIntensity;
                mfProgress_1 = vModel.mfProgress_1;
            }

            internal cPlanDay(cDataReader vDrd)
            {
                mhIntensity = vDrd.ReadInt16();
                mfProgress_1 = vDrd.ReadSingle();
            }


            internal void Clear()
            {
                mfProgress_1 = 0;
                mhIntensity = 0;
            }


            internal void Save(cDataWriter vDwr)
            {
                vDwr.Write(mhIntensity);
                vDwr.Write(mfProgress_1);
            }

        }

        /// <summary>
        /// One recorded day since the start date: the progress reached and the running ask total
        /// miNAsk at the last refresh of that day. VocsLearnedOfDay turns the running totals into
        /// per-day counts.
        /// </summary>
        private class cStatDay
        {

            internal const int miREQ_VERSION = 30000;

            internal float mfProgress_1;
            internal int miAsk;

            internal cStatDay()
            {
                mfProgress_1 = 0;
                miAsk = 0;
            }

            internal cStatDay(float vfPerc, int viAsk)
            {
                mfProgress_1 = vfPerc;
                miAsk = viAsk;
            }

            internal cStatDay(cDataReader vDrd)
            {
                mfProgress_1 = vDrd.ReadSingle();
                miAsk = vDrd.ReadInt32();
            }

            internal cStatDay(cStatDay vModel)
            {
                mfProgress_1 = vModel.mfProgress_1;
                miAsk = vModel.miAsk;
            }

            internal void Save(cDataWriter vDwr)
            {
                vDwr.Write(mfProgress_1);
                vDwr.Write(miAsk);
            }
        }

        /// <summary>
        /// Owner that supplies the vocabulary file (mVF) and per-word results (mTutResults). Most
        /// unit methods dereference it, so those run only on an attached instance.
        /// </summary>
        private cAct mParentAct;

        /// <summary>
        /// Index 0 is the start date, so index i stands for day miStartDate + i.
        /// </summary>
        private List<cPlanDay> mPlanDays = new List<cPlanDay>();

        private nModel meModel;

        /// <summary>
        /// The user's daily quota. It also serves as the first unit size and as the base of the
        /// bounds in VocsPerDayFresh.
        /// </summary>
        private int miVocsPerDayStart;

        private int miNewVocsPerDayMin;
        private int miNewVocsPerDayMax;

        private gM.nTT meDefaultTrainType = gM.nTT.None;
        private gM.nTTVariant meDefaultTrainTypeVariant = gM.nTTVariant.None;
        private gM.nLearnMode meDefaultLearnMode = gM.nLearnMode.None;

        /// <summary>
        /// Box system of the course. Box 0 is the supply, boxes 1..miNBox hold words in repetition,
        /// and miNBox + 1 marks a learned word.
        /// </summary>
        private cSys mTutSys;

        /// <summary>
        /// Index i holds day miStartDate + i. RefreshStat grows the list up to today.
        /// </summary>
        private List<cStatDay> mStatDays = new List<cStatDay>();

        /// <summary>
        /// Minimum answer result that moves a word forward in WriteToAsk.
        /// </summary>
        private short mhAcceptValue;
        /// <summary>
        /// Refuse bands in percent. Index 0 applies to words taken from the supply, and index 1 to
        /// words already in a box.
        /// </summary>
        private int[] miRefuseMin = new int[2];
        private int[] miRefuseMax = new int[2];

        /// <summary>
        /// Trait switches. Only the first miTraitUsedCount entries are meaningful, and the array
        /// may be longer.
        /// </summary>
        private bool[] mbTraitOns;
        private int miTraitUsedCount;

        private string msPicFile;

        /// <summary>
        /// Passed to the system's wrong-answer box and delay lookups, and to EstimatedAskCount
        /// through VocsPerDayFresh.
        /// </summary>
        private bool mbThrowBack;
        private nUnitSizeSuggestMode meUnitSizeSuggestMode;
        private bool mbIncludeNewVocs;
        private bool mbFillWithLearnedVocs;
        private bool mbSetLearnSys;

        private int miVocsPerDayInd;
        private int miSysIndex;
        /// <summary>
        /// Zero-based index into cTutor.mStricts. It is stored one-based by Save and LoadVT2 reads
        /// it one-based.
        /// </summary>
        private int mjStrictInd;

        private bool mbTodayPlanKeep;
        /// <summary>
        /// Whether the course used a day plan. It now only serves to infer the model when a file
        /// has no model field.
        /// </summary>
        private bool mbUsePlan_OLD;
        /// <summary>
        /// Start and end dates as integer day numbers from gV.IntOfDtm. The plan spans
        /// miStartDate..miEndDate.
        /// </summary>
        private int miStartDate;
        private int miEndDate;
        /// <summary>
        /// Three difficulty values in 0..1 at the first, middle and last plan day. SetCurve writes
        /// them, and PlanCalc and PaintCurve fit a parabola through them.
        /// </summary>
        private float[] mfCurve = new float[3];
        private short mhUnitSizeInd_OLD;

        /// <summary>
        /// Unit size chosen by the user. It is offered by the LastSetting suggestion mode and as
        /// the due count past the plan end.
        /// </summary>
        private int miUsersUnitSize;


        /// <summary>
        /// Dates of the last settings changes. StateOfNonLeitner compares them with today, and
        /// InferLastActivity takes their maximum.
        /// </summary>
        private DateTime mtLastChangeTutSysNBox = new DateTime();
        private DateTime mtLastChangeTutSys = new DateTime();
        private DateTime mtLastChangeEndDate = new DateTime();
        private DateTime mtLastChangeDayIntensity = new DateTime();
        private DateTime mtLastChangeCurve = new DateTime();

        /// <summary>
        /// Time of import from the VT2 format, kept through saves and copies.
        /// </summary>
        private DateTime mtConversionFromVT2 = new DateTime();


        /// <summary>
        /// Last time the course was used. WriteToAsk, copying and the Init helpers set it to the
        /// current clock time.
        /// </summary>
        private DateTime mtLastActivity = new DateTime();

        /// <summary>
        /// Snapshot of the last learned day, planned target and reached progress, recomputed by
        /// RefreshStat and saved with the course.
        /// </summary>
        private int miLastDate;
        private float mfLastPlan;
        private float mfLastProgress_1;

        /// <summary>
        /// Next day on which study is planned or required, as integer days, with the target
        /// progress for the required day. 0 means unset. CheckCalendarCalcIntensity reads both
        /// dates.
        /// </summary>
        private int miNextRegDate;
        private int miNextNecDate;
        private float mfNextNecProgress_1;

        /// <summary>
        /// Word counts per box, rebuilt from the results by RefreshGraphState. Progress and
        /// VocCountSum read from it.
        /// </summary>
        private cGraphState mGraphState;

        /// <summary>
        /// Right and wrong counters per box, updated in WriteToAsk. EstimatedAskCount reads the
        /// success rates from it.
        /// </summary>
        private cTutorialBoxStat mTutBoxStat;
        private int miNPoint;      // Class-Points
        private int miNUnit;       // number of TutorialUnits learned
        /// <summary>
        /// Running total of asked words over the whole course. RefreshStat copies it into today's
        /// statistics day.
        /// </summary>
        private int miNAsk;


        /// <summary>
        /// Base position of the current unit. Slot j of mToAsk stands for the absolute position
        /// miTutPos + j that words carry in TutPos.
        /// </summary>
        private int miTutPos;

        /// <summary>
        /// Slots 1..miCurUnitSize form the current unit. Higher slots hold words already scheduled
        /// later.
        /// </summary>
        private int miCurUnitSize;
        /// <summary>
        /// Slot array. Index 0 is never a position, and miMToAsk is the highest valid index.
        /// </summary>
        private cTutorialToAsk[] mToAsk;
        private int miMToAsk;
        private int miSubUnitSel;      // number vocs in sub-unit

        /// <summary>
        /// Progress text of the current unit, built by NextUnitStat.
        /// </summary>
        internal string msTutProgressBoxText = "";

        /// <summary>
        /// Pixel offset and pixels per unit of progress in the status bar. StatusPaint sets them
        /// and StatusMove maps the mouse back with them.
        /// </summary>
        private int miPicStatusOffset;
        private float mfPicStatusFac;

        /// <summary>
        /// Last end-date state returned by StateOfNonLeitner, read back by StatusReset.
        /// </summary>
        private cStateNonLeitner mLastStateEndDate;
        /// <summary>
        /// Absolute positions of slots answered in the current unit. WriteToAsk records them and
        /// AdvanceTutPos consumes and clears them.
        /// </summary>
        private List<int> mTutPosDones = new List<int>();

        internal cTutorial(cAct vParentAct = null, cTutorial vSource = null)
        {

            // Slots and traits are allocated before CopyForTutStart, because copying writes into
            // them.
            mParentAct = vParentAct;
            mPlanDays.Clear();
            mStatDays.Clear();
            miMToAsk = 0;
            ReDimToAsk(1);

            // The trait array is sized to the currently known traits. A loaded file may enlarge
            // it.
            miTraitUsedCount = cTutor.mTraits.Count;
            RedimTraitOn(miTraitUsedCount);
            mGraphState = new cGraphState();
            // A fresh tutor-type system. CopyForTutStart or Load later overwrite its contents.
            mTutSys = new cSys(gM.nSysType.Tut);
            mTutBoxStat = new cTutorialBoxStat();

            mhUnitSizeInd_OLD = 0;

            // No default training type is set until Load or SetDefaultTrainType provides one.
            ClearDefaultTrainType();

            if (vSource != null)
            {
                CopyForTutStart(vSource);
            }
        }

        /// <summary>
        /// Drops the owner and releases the graph state and box statistics. Since most members then
        /// dereference null fields, the instance is not used afterwards.
        /// </summary>
        internal void Dispose()
        {
            mParentAct = null;
            mStatDays.Clear();
            mGraphState.Dispose();
            mGraphState = null;
            mTutBoxStat.Dispose();
            mTutBoxStat = null;
            mTutPosDones.Clear();
            mToAsk = null;
        }

        internal int DayCount { get { return mPlanDays.Count; } }
        public int VocsPerDayStart { get { return miVocsPerDayStart; } }
        public short AcceptValue { get { return mhAcceptValue; } }
        /// <summary>
        /// Both properties expose only the band for words already in a box (index 1). The supply
        /// band is internal.
        /// </summary>
        public int RefuseMin { get { return miRefuseMin[1]; } }
        public int RefuseMax { get { return miRefuseMax[1]; } }
        public int NewVocsPerDayMin { get { return miNewVocsPerDayMin; } }
        public int NewVocsPerDayMax { get { return miNewVocsPerDayMax; } }
        public bool TodayPlanKeep { get { return mbTodayPlanKeep; } }
        public nUnitSizeSuggestMode UnitSizeSuggestMode { get { return meUnitSizeSuggestMode; } }
        public bool IncludeNewVocs { get { return mbIncludeNewVocs; } }
        public bool SetLearnSys { get { return mbSetLearnSys; } }
        public bool FillWithLearnedVocs { get { return mbFillWithLearnedVocs; } }

        /// <summary>
        /// Sets only the quota, the unit size if unset, and the throw-back flag suggested for the
        /// model that is current at the time of the call.
        /// </summary>
        public void InitSimple(int viVocsPerDayStart)
        {
            miVocsPerDayStart = viVocsPerDayStart;

            // The user's unit size defaults to the daily quota only when none has been set yet.
            if (miUsersUnitSize <= 0)
                miUsersUnitSize = miVocsPerDayStart;

            mbThrowBack = SuggestedThrowBack(meModel);
        }

        /// <summary>
        /// Stores the system list index and copies the given system into this course's own system
        /// object.
        /// </summary>
        public void InitSys(int viSysIndex, cSys vTutSys, bool vbSetLearnSys)
        {
            miSysIndex = viSysIndex;
            mTutSys.CopyFrom(vTutSys);

            mbSetLearnSys = vbSetLearnSys;
        }

        /// <summary>
        /// Sets the quota, its list index and the new-word bounds. For example, min 25 and max 5
        /// are stored as 5 and 25.
        /// </summary>
        public void InitVocsPerDay(int viVocsPerDayStart, int viVocsPerDayInd, int viNewVocsPerDayMin, int viNewVocsPerDayMax)
        {
            miVocsPerDayStart = viVocsPerDayStart;
            miVocsPerDayInd = viVocsPerDayInd;
            miNewVocsPerDayMin = viNewVocsPerDayMin;
            miNewVocsPerDayMax = viNewVocsPerDayMax;

            // The minimum and maximum are swapped if given in reverse order, so that min is never
            // above max.
            if (miNewVocsPerDayMin > miNewVocsPerDayMax)
            {
                int iTemp = miNewVocsPerDayMin;
                miNewVocsPerDayMin = miNewVocsPerDayMax;
                miNewVocsPerDayMax = iTemp;
            }

            if (miUsersUnitSize <= 0)
                miUsersUnitSize = miVocsPerDayStart;
        }

        /// <summary>
        /// Sets strictness and both refuse bands. For example, with an index outside the preset
        /// list and a box band of 0..30, the supply band becomes 0..60. A band maximum of 60 gives
        /// a supply maximum of 100.
        /// </summary>
        public void InitStrictAndRefuse(int vjStrictInd, short vhAcceptValue, int viRefuseMin, int viRefuseMax, bool vbThrowBack)
        {
            mjStrictInd = vjStrictInd;
            mhAcceptValue = vhAcceptValue;
            miRefuseMin[1] = viRefuseMin;
            miRefuseMax[1] = viRefuseMax;

            // With a valid strictness preset, the first-asking refuse band comes from that preset.
            // Otherwise it is derived: the same minimum and twice the maximum, capped at 100.
            if (mjStrictInd >= 0 && mjStrictInd < cTutor.mStricts.Count)
            {
                miRefuseMin[0] = cTutor.mStricts[mjStrictInd].miRefuseMin[0];
                miRefuseMax[0] = cTutor.mStricts[mjStrictInd].miRefuseMax[0];
            }
            else
            {
                miRefuseMin[0] = miRefuseMin[1];
                miRefuseMax[0] = Math.Min(2 * miRefuseMax[1], 100);
            }

            mbThrowBack = vbThrowBack;
        }

        public void InitUnitOpt(nUnitSizeSuggestMode veUnitSizeSuggestMode, bool vbIncludeNewVocs, bool vbFillWithLearnedVocs)
        {
            meUnitSizeSuggestMode = veUnitSizeSuggestMode;
            mbIncludeNewVocs = vbIncludeNewVocs;
            mbFillWithLearnedVocs = vbFillWithLearnedVocs;
        }

        /// <summary>
        /// The index must lie within the trait array. No bounds check is made here.
        /// </summary>
        public void InitTrait(int vjTrait, bool vbActivated)
        {
            mbTraitOns[vjTrait] = vbActivated;
        }

        public void InitPlanKeep(bool vbTodayPlanKeep)
        {
            mbTodayPlanKeep = vbTodayPlanKeep;
        }


        /// <summary>
        /// Marks every plan setting as changed on the given day. The activity time takes the
        /// current clock time instead.
        /// </summary>
        internal void SetAllDateOfLastChange(DateTime vtToday)
        {
            mtLastChangeTutSysNBox = vtToday;
            mtLastChangeTutSys = vtToday;
            mtLastChangeEndDate = vtToday;
            mtLastChangeDayIntensity = vtToday;
            mtLastChangeCurve = vtToday;
            mtLastActivity = DateTime.Now;
        }


        /// <summary>
        /// Copies course settings, plan, statistics and counters from another course. It does not
        /// copy the unit slots, the position base, the finished positions, the user's unit size,
        /// the snapshot dates or the default training type. With vbSetDateOfLastChange, the change
        /// dates are stamped by comparing this course with the source before the copy overwrites
        /// it, so that comparison must come first.
        /// </summary>
        internal void CopyForTutStart(cTutorial vSource, bool vbSetDateOfLastChange = false, int viTodayDate = 0)
        {
            // A zero day means no day was given. The change dates then get the minimum date.
            DateTime dtmToday = viTodayDate == 0 ? gV.DtmMinValue : gV.DtmOfInt(viTodayDate);

            if (vbSetDateOfLastChange)
            {
                if (mTutSys.miNBox != vSource.mTutSys.miNBox) mtLastChangeTutSysNBox = dtmToday;
                if (!mTutSys.IsSimilarTo(vSource.mTutSys)) mtLastChangeTutSys = dtmToday;

                if (miEndDate != vSource.miEndDate)
                {
                    mtLastChangeEndDate = dtmToday;
                    mtLastChangeDayIntensity = dtmToday;
                }
                else
                {
                    // This compares days one by one under the same end date. It assumes the source
                    // plan has at least as many days as this one.
                    for (int i = 0; i < mPlanDays.Count; i++)
                    {
                        if (mPlanDays[i].mhIntensity != vSource.mPlanDays[i].mhIntensity)
                        {
                            mtLastChangeDayIntensity = dtmToday;
                            break;
                        }
                    }
                }

                if (mfCurve[0] != vSource.mfCurve[0] ||
                   mfCurve[1] != vSource.mfCurve[1] ||
                   mfCurve[2] != vSource.mfCurve[2])
                    mtLastChangeCurve = dtmToday;

            }

            mtLastActivity = DateTime.Now;
            // The import time and the model come from the source unchanged.
            mtConversionFromVT2 = vSource.mtConversionFromVT2;
            meModel = vSource.meModel;
            mTutSys.CopyFrom(vSource.mTutSys);
            miSysIndex = vSource.miSysIndex;
            miVocsPerDayStart = vSource.miVocsPerDayStart;
            miVocsPerDayInd = vSource.miVocsPerDayInd;
            miNewVocsPerDayMin = vSource.miNewVocsPerDayMin;
            miNewVocsPerDayMax = vSource.miNewVocsPerDayMax;
            mjStrictInd = vSource.mjStrictInd;
            mhAcceptValue = vSource.mhAcceptValue;

            for (int i = 0; i <= 1; i++)
            {
                miRefuseMin[i] = vSource.miRefuseMin[i];
                miRefuseMax[i] = vSource.miRefuseMax[i];
            }

            // The trait array grows to the larger of the two sizes, and the source entries are
            // copied. Entries beyond the source count stay off.
            miTraitUsedCount = Math.Max(miTraitUsedCount, vSource.miTraitUsedCount);
            RedimTraitOn(miTraitUsedCount);

            ClearTrait();
            for (int i = 0; i < Math.Min(miTraitUsedCount, vSource.miTraitUsedCount); i++)
                mbTraitOns[i] = vSource.mbTraitOns[i];

            msPicFile = vSource.msPicFile;

            mbTodayPlanKeep = vSource.mbTodayPlanKeep;

            mbThrowBack = vSource.mbThrowBack;
            meUnitSizeSuggestMode = vSource.meUnitSizeSuggestMode;
            mbIncludeNewVocs = vSource.mbIncludeNewVocs;
            mbFillWithLearnedVocs = vSource.mbFillWithLearnedVocs;
            mbSetLearnSys = vSource.mbSetLearnSys;

            mTutBoxStat.CopyFrom(vSource.mTutBoxStat);

            miNPoint = vSource.miNPoint;
            miNUnit = vSource.miNUnit;
            miNAsk = vSource.miNAsk;

            mbUsePlan_OLD = vSource.mbUsePlan_OLD;
            miStartDate = vSource.miStartDate;
            miEndDate = vSource.miEndDate;

            // Each plan and statistics day is copied into a new object, so later edits to one
            // course do not reach the other.
            mPlanDays.Clear();
            foreach (cPlanDay item in vSource.mPlanDays)
                mPlanDays.Add(new cPlanDay(item));

            mStatDays.Clear();
            foreach (cStatDay item in vSource.mStatDays)
                mStatDays.Add(new cStatDay(item));

            // The three curve points are copied by value.
            for (short i = 0; i <= 2; i++)
                mfCurve[i] = vSource.mfCurve[i];

            // The status-bar mapping is copied, so StatusMove can work before this copy is first
            // painted.
            miPicStatusOffset = vSource.miPicStatusOffset;
            mfPicStatusFac = vSource.mfPicStatusFac;

            miSubUnitSel = vSource.miSubUnitSel;
        }

        /// <summary>
        /// Recounts the box counts from the owner's results. Without an owner, vocabulary file or
        /// results, the previous counts stay.
        /// </summary>
        private void RefreshGraphState()
        {
            if (mParentAct != null && mParentAct.mVF != null && mParentAct.mTutResults != null)
                mGraphState.FromTutBox(mParentAct.mVF, mParentAct, mTutSys, false, null);
        }

        /// <summary>
        /// Updates the progress snapshot, records today's progress and ask total, and recomputes
        /// the next regular and necessary dates for the model. Save calls it before writing, so the
        /// stored snapshot is current.
        /// </summary>
        private void RefreshStat()
        {
            // The statistics day index is the number of days since the start date. A negative
            // value means the course has not started yet.
            int viToday = IntOfNow;
            int viStatDayInd = viToday - miStartDate;
            float vfProgress_1 = (float)mGraphState.Progress(mTutSys);

            mfLastProgress_1 = vfProgress_1;
            mfLastPlan = 0;
            // The plan index is clamped, so before the start day 0 is used and after the end the
            // last day is used.
            if (mPlanDays.Count > 0)
                mfLastPlan = mPlanDays[gV.MinMaxInt(viStatDayInd, 0, mPlanDays.Count - 1)].mfProgress_1;

            if (viStatDayInd >= 0)
            {
                // The statistics list is grown up to today's index. Skipped days stay at zero
                // progress and zero asks.
                while (viStatDayInd >= mStatDays.Count)
                    mStatDays.Add(new cStatDay());

                mStatDays[viStatDayInd].mfProgress_1 = mfLastProgress_1;
                mStatDays[viStatDayInd].miAsk = miNAsk;
            }

            RefreshLastDate();

            miNextRegDate = 0;
            miNextNecDate = 0;

            // Both next dates start at 0 (unset), and each model branch sets them.
            switch (meModel)
            {
                case nModel.Leitner:

                    // In Leitner mode the next regular date is today if no progress has been
                    // recorded for today, otherwise tomorrow.
                    if (viStatDayInd >= mStatDays.Count || viStatDayInd < 0 || mStatDays[viStatDayInd].mfProgress_1 == 0)
                    {
                        miNextRegDate = IntOfNow;
                    }
                    else
                        miNextRegDate = IntOfNow + 1;

                    // Without an owner or vocabulary file, the Leitner branch leaves the necessary
                    // date at 0.
                    if (mParentAct == null || mParentAct.mVF == null) return;

                    int viTutNextDate = int.MaxValue;

                    if (mParentAct.mTutResults != null)
                        foreach (cVoc vVoc in mParentAct.mVF.Vocs)
                        {
                            cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                            if (vVocResult != null)
                                if (!vVocResult.IsNewOutOnSupplyOrLearned)
                                    if (vVocResult.TutBox <= mTutSys.miNBox)
                                    {
                                        // The earliest next date among the words still in boxes
                                        // becomes the next necessary date. A date of 0 or below
                                        // counts as unset.
                                        int viVarNextDate = (int)Math.Floor(vVocResult.TutNextDate);
                                        if (viVarNextDate > 0)
                                            if (viVarNextDate < viTutNextDate)
                                                viTutNextDate = viVarNextDate;
                                    }
                        }

                    // If no boxed word has a next date, the necessary date falls back to the
                    // regular date.
                    if (viTutNextDate < int.MaxValue)
                    {
                        miNextNecDate = viTutNextDate;
                        mfNextNecProgress_1 = 0;
                    }
                    else
                    {
                        miNextNecDate = miNextRegDate;
                    }
                    break;

                // End-date and quota models. Nothing is set without a plan or before the start
                // day.
                default:
                    if (mPlanDays.Count == 0)
                        break;

                    if (viStatDayInd < 0)
                        break;

                    // At or past the last plan day, studying is always necessary today and the
                    // target is full progress.
                    if (viStatDayInd + 1 >= mPlanDays.Count)
                    {
                        miNextNecDate = IntOfNow;
                        mfNextNecProgress_1 = 1;
                        break;
                    }

                    // The next regular date is the first later day with intensity above 0. If
                    // there is none, it stays 0.
                    for (int i = viStatDayInd + 1; i < mPlanDays.Count; i++)
                    {
                        if (mPlanDays[i].mhIntensity > 0)
                        {
                            miNextRegDate = miStartDate + i;
                            break;
                        }
                    }

                    // The next necessary date is the first plan day from today whose target is
                    // above the current progress.
                    for (int i = viStatDayInd; i < mPlanDays.Count; i++)
                    {
                        cPlanDay oPlanDay = mPlanDays[i];
                        if (oPlanDay.mfProgress_1 > vfProgress_1)
                        {
                            miNextNecDate = miStartDate + i;
                            mfNextNecProgress_1 = oPlanDay.mfProgress_1;
                            break;
                        }
                    }

                    // In quota mode no plan target is ever above the progress, so today counts as
                    // necessary until the quota is met. After that it falls back to the next
                    // regular day, or tomorrow.
                    if (meModel == nModel.VocsPerDay && miNextNecDate == 0)
                    {
                        // The quota is capped by the number of words still to repeat. For example,
                        // a quota of 30 with 12 words left requires 12.
                        int vnAllowed = mGraphState.VocCountSum(mTutSys, false);
                        int viVocsPerDayStart = Math.Min(miVocsPerDayStart, vnAllowed);
                        // For example, with a quota of 30, 12 words asked today and intensity
                        // above 0, today stays necessary.
                        if (viStatDayInd < mPlanDays.Count && mPlanDays[viStatDayInd].mhIntensity > 0 && VocsLearnedOfDay(viStatDayInd) < viVocsPerDayStart)
                        {
                            miNextNecDate = miStartDate + viStatDayInd;
                        }
                        else if (miNextRegDate > 0)
                        {
                            miNextNecDate = miNextRegDate;
                        }
                        else
                        {
                            miNextNecDate = miStartDate + viStatDayInd + 1;
                        }
                    }
                    break;
            }

        }
        /// <summary>
        /// Sets miLastDate to the last statistics day with progress above 0, or 0 if no such day
        /// exists.
        /// </summary>
        private void RefreshLastDate()
        {
            miLastDate = 0;
            float vfLastProgress_1 = 0;
            for (int i = 0; i < mStatDays.Count; i++)
            {
                cStatDay oStatDay = mStatDays[i];
                // vfLastProgress_1 is never updated, so this keeps the last day with any recorded
                // progress above zero.
                if (oStatDay.mfProgress_1 > 0 && oStatDay.mfProgress_1 != vfLastProgress_1)
                    miLastDate = miStartDate + i;
            }
        }

        /// <summary>
        /// Imports a course from a VT2 record. It returns 0 on success, or -1 after reporting the
        /// exception, in which case fields read before the failure stay changed. The plan,
        /// statistics and trait lists are replaced, not merged.
        /// </summary>
        internal int LoadVT2(cVFUserOptTut_VT2 vOptTut_VT2)
        {
            try
            {
                int miNVoc = vOptTut_VT2.miNVoc;
                int viDayCnt = vOptTut_VT2.mhNDay;

                // The plan and statistics lists are replaced with new lists sized to the stored
                // day count.
                mPlanDays = new List<cPlanDay>(viDayCnt);
                mStatDays = new List<cStatDay>(viDayCnt);

                miNextRegDate = vOptTut_VT2.miNextRegDate;
                miNextNecDate = vOptTut_VT2.miNextNecDate;

                miStartDate = vOptTut_VT2.miStartDate;
                miEndDate = vOptTut_VT2.miEndDate;
                miTraitUsedCount = vOptTut_VT2.mhNTrait;

                miLastDate = vOptTut_VT2.miLastDate;
                mfLastProgress_1 = vOptTut_VT2.miLastDone / mfPERC_FAC_VT2;
                mfLastPlan = vOptTut_VT2.miLastPlan / mfPERC_FAC_VT2;

                string lsRemainingTraitOns = vOptTut_VT2.msTraitOn;

                // Trait flags are slash-separated. Only traits known now are read, and stored
                // entries beyond that count are not consumed.
                gV.cSplit oTraitOns = new gV.cSplit(lsRemainingTraitOns, '/');
                RedimTraitOn(cTutor.mTraits.Count);
                for (int i = 0; i < miTraitUsedCount; i++)
                {
                    if (i < cTutor.mTraits.Count)
                        mbTraitOns[i] = gV2.BlnOfStrVT2(oTraitOns.NextStr());
                }

                // unused traits are switched off:
                if (miTraitUsedCount < cTutor.mTraits.Count)
                {
                    for (int i = miTraitUsedCount; i < cTutor.mTraits.Count; i++)
                        mbTraitOns[i] = false;
                }
                // After the import the trait count always equals the number of known traits.
                miTraitUsedCount = cTutor.mTraits.Count;

                msPicFile = vOptTut_VT2.msPicFile;

                mfCurve[0] = vOptTut_VT2.mfCurve0;
                mfCurve[1] = vOptTut_VT2.mfCurve1;
                mfCurve[2] = vOptTut_VT2.mfCurve2;

                // Day intensities are read one after another from a shared boxed string, so each
                // call consumes the next value.
                cBoxedString lsDayIntensity = new cBoxedString(vOptTut_VT2.msDayIntensity);
                string lsDayPlan = vOptTut_VT2.msDayPlan;
                string lsDayDone = vOptTut_VT2.msDayDone;

                if (viDayCnt > 0)
                {
                    for (int i = 0; i < viDayCnt; i++)
                    {
                        var value = gV2.NextValShoVT2(lsDayIntensity);

                        // VT2 stores each day's target as a 5-character fixed-width number scaled
                        // by 100000, offset by one.
                        float vfPerc = (float)((gV2.ValIntVT2(lsDayPlan.Substring(i * 5, 5)) + 1) / mfPERC_FAC_VT2);
                        mPlanDays.Add(new cPlanDay(value, vfPerc));

                        float vfPerc_done = (float)((gV2.ValIntVT2(lsDayDone.Substring(i * 5, 5)) + 1) / mfPERC_FAC_VT2);
                        // The VT2 data has no ask totals per day, so every imported statistics day
                        // starts with 0 asks.
                        mStatDays.Add(new cStatDay(vfPerc_done, 0));
                    }
                }

                miVocsPerDayInd = vOptTut_VT2.mhVocsPerDayInd;
                // VT2 stores the strictness index one-based. It is kept zero-based here and
                // written one-based again on save.
                mjStrictInd = vOptTut_VT2.mhStrictInd - 1;
                mhAcceptValue = vOptTut_VT2.mhAccept;
                for (short i = 0; i <= 1; i++)
                {
                    miRefuseMin[i] = vOptTut_VT2.mhRefuseMin[i];
                    miRefuseMax[i] = vOptTut_VT2.mhRefuseMax[i];
                }

                miTutPos = vOptTut_VT2.miTutPos;
                miVocsPerDayStart = vOptTut_VT2.miVocsPerDay;
                // The new-word bounds take the preferred defaults, since VT2 has no such fields.
                miNewVocsPerDayMin = miNEW_VOCS_PER_DAY_MIN_PREF;
                miNewVocsPerDayMax = miNEW_VOCS_PER_DAY_MAX_PREF;

                miNUnit = vOptTut_VT2.miNUnit;
                miNPoint = vOptTut_VT2.miNPoint;

                miSysIndex = vOptTut_VT2.miSysIndex;

                // The system comes from its VT2 string form. The system list index is kept as
                // stored.
                mTutSys.FromStringVT2(vOptTut_VT2.msSysNew);

                // The finished-position list is stored as a count followed by that many positions.
                cBoxedString lsTutPosDone = new cBoxedString(vOptTut_VT2.msTutPosDone);
                int vaiTutPosDone = gV2.NextValIntVT2(lsTutPosDone);
                mTutPosDones.Clear();
                for (int i = 0; i < vaiTutPosDone; i++)
                    mTutPosDones.Add(gV2.NextValIntVT2(lsTutPosDone));

                mbTodayPlanKeep = true;

                // A VT2 course with plan days becomes an end-date course. Without plan days it
                // becomes a quota course.
                mbUsePlan_OLD = mPlanDays.Count > 0;

                meModel = mbUsePlan_OLD ? nModel.EndDate : nModel.VocsPerDay;

                // Every change date is set to the start date, so a change is not detected today
                // just because of the import.
                DateTime dtmStart = gV.DtmOfInt(miStartDate);

                mtLastChangeTutSysNBox = dtmStart;
                mtLastChangeTutSys = dtmStart;
                mtLastChangeEndDate = dtmStart;
                mtLastChangeDayIntensity = dtmStart;
                mtLastChangeCurve = dtmStart;

                mtConversionFromVT2 = DateTime.Now;

                // Box counts, box statistics and the ask total start empty. Later refreshes
                // rebuild the counts from the results.
                mGraphState.Clear();
                mTutBoxStat.Clear();
                miNAsk = 0;

                mhUnitSizeInd_OLD = 0;
                miUsersUnitSize = miVocsPerDayStart;
                mbThrowBack = false;

                // Runs after the change dates and statistics days are set, because it derives the
                // activity time from both.
                mtLastActivity = InferLastActivity();

                // With null, SetPrefsUnitOpt reports an unexpected case and takes the default unit
                // options.
                SetPrefsUnitOpt(null);

                return 0;
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, "", "");
                return -1;
            }
        }

        /// <summary>
        /// Writes the course through cSecureSave to its save path. An exception is handed to the
        /// save object, the writer is closed in all cases, and FinishAndDispose then completes or
        /// abandons the save. The graph state and statistics are refreshed first, so the snapshot
        /// fields written below are current.
        /// </summary>
        internal void Save(string vsPth, cUI vUI)
        {

            cSecureSave oSave = new cSecureSave(vsPth);
            cDataWriter oDwr = null;

            try
            {
                RefreshGraphState();
                RefreshStat();
                // The count written here is read back in Load only to keep the stream aligned.
                int vnVocs = mGraphState.VocCountSum(mTutSys, true);

                // The field order here must match Load exactly. New fields go only at the end,
                // behind a file-version check in Load.
                oDwr = gM.Data.CreateDataWriter(oSave.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                // The quota is the first field. Load reads it first as well.
                oDwr.Write(miVocsPerDayStart);

                mTutSys.Save(oDwr);

                oDwr.Write(mhAcceptValue);
                for (int i = 0; i <= 1; i++)
                {
                    oDwr.Write(miRefuseMin[i]);
                    oDwr.Write(miRefuseMax[i]);
                }

                // The trait count is written before the flags, so Load knows how many flags to
                // read.
                oDwr.Write(miTraitUsedCount);
                if (miTraitUsedCount > 0)
                    for (int i = 0; i < miTraitUsedCount; i++)
                        oDwr.Write(mbTraitOns[i]);

                oDwr.Write(msPicFile);

                oDwr.Write(miVocsPerDayInd);
                oDwr.Write(miSysIndex);
                // Stored one-based. Load subtracts one again.
                oDwr.Write(mjStrictInd + 1);
                oDwr.Write(mbTodayPlanKeep);

                oDwr.Write(mbUsePlan_OLD);
                oDwr.Write(miStartDate);
                oDwr.Write(miEndDate);

                for (int i = 0; i <= 2; i++)
                    oDwr.Write(mfCurve[i]);

                // Both day counts are written here, but the day records themselves come only after
                // the finished positions near the end.
                oDwr.Write(mPlanDays.Count);
                oDwr.Write(mStatDays.Count);

                // The old unit size index is kept in the layout so that the fields after it stay
                // aligned.
                oDwr.Write(mhUnitSizeInd_OLD);
                oDwr.Write(miUsersUnitSize);

                oDwr.Write(mtLastChangeTutSysNBox);
                oDwr.Write(mtLastChangeTutSys);
                oDwr.Write(mtLastChangeEndDate);
                oDwr.Write(mtLastChangeDayIntensity);
                oDwr.Write(mtLastChangeCurve);
                oDwr.Write(mtConversionFromVT2);

                oDwr.Write(miLastDate);
                oDwr.Write(mfLastPlan);
                oDwr.Write(mfLastProgress_1);

                oDwr.Write(miNextRegDate);
                oDwr.Write(miNextNecDate);
                oDwr.Write(mfNextNecProgress_1);


                // Graph-state counts and box statistics write their own layouts. Load calls the
                // matching readers at the same point.
                mGraphState.SaveVocCount(oDwr);
                mTutBoxStat.Save(oDwr);
                oDwr.Write(miNPoint);      // Class-Points
                oDwr.Write(miNUnit);       // number of TutUnits worked out
                oDwr.Write(miNAsk);

                oDwr.Write(vnVocs);

                // The position base and the finished positions let a reloaded course continue the
                // unit sequence.
                oDwr.Write(miTutPos);

                oDwr.Write(mTutPosDones.Count);
                foreach (int item in mTutPosDones)
                    oDwr.Write(item);

                foreach (cPlanDay arrayitem in mPlanDays)
                    arrayitem.Save(oDwr);

                foreach (cStatDay arrayitem in mStatDays)
                    arrayitem.Save(oDwr);

                // From here on, the fields are the later additions that Load reads only when the
                // file version is high enough: the model group from 30011, activity from 40127,
                // training type from 40130 and unit options from 40131.
                oDwr.Write((int)meModel);
                oDwr.Write(miNewVocsPerDayMin);
                oDwr.Write(miNewVocsPerDayMax);
                oDwr.Write(mbThrowBack);

                oDwr.Write(mtLastActivity);

                oDwr.Write((int)meDefaultTrainType);
                oDwr.Write((int)meDefaultTrainTypeVariant);
                oDwr.Write((int)meDefaultLearnMode);

                oDwr.Write((int)meUnitSizeSuggestMode);
                oDwr.Write(mbIncludeNewVocs);
                oDwr.Write(mbFillWithLearnedVocs);
                oDwr.Write(mbSetLearnSys);
            }
            catch (Exception ex)
            {
                oSave.Exception(ex);
            }
            finally
            {
                cData.SecureClose(oDwr);
            }
            oSave.FinishAndDispose(vUI, false);
        }

        /// <summary>
        /// Reads a course written by Save. It returns -1 for V1 or V2, a missing file, a version
        /// error or any read exception, and 0 otherwise. The fields are read in exactly the order
        /// Save writes them, so fields read before a failure stay changed.
        /// </summary>
        internal int Load(gM.nVersion veVersion, string vsPth, cWinOptTutUnitOpt vTutUnitOpt, cUI vUI)
        {

            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return -1;
            }

            if (!gIO.FileExists(vsPth))
                return -1;

            int viRetVal = 0;
            cDataReader oDrd = null;

            try
            {
                // The format is inferred from the caller's version. VersionError shows its own
                // message through vUI.
                oDrd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                if (oDrd.VersionError(true, vUI))
                    return -1;

                miVocsPerDayStart = oDrd.ReadInt32();

                mTutSys.Load(oDrd);

                mhAcceptValue = oDrd.ReadInt16();
                for (int i = 0; i <= 1; i++)
                {
                    miRefuseMin[i] = oDrd.ReadInt32();
                    miRefuseMax[i] = oDrd.ReadInt32();
                }

                // All flags are cleared first, so positions beyond the stored count read as off.
                ClearTrait();
                int viTraitUsedCount = oDrd.ReadInt32();
                if (viTraitUsedCount > 0)
                {
                    // The trait array only grows to fit a larger stored count. Positions beyond
                    // the stored count stay cleared by ClearTrait.
                    if (viTraitUsedCount > miTraitUsedCount)
                    {
                        RedimTraitOn(viTraitUsedCount);
                        miTraitUsedCount = viTraitUsedCount;
                    }

                    for (int i = 0; i < viTraitUsedCount; i++)
                        mbTraitOns[i] = oDrd.ReadBool();
                }

                msPicFile = oDrd.ReadString();

                miVocsPerDayInd = oDrd.ReadInt32();
                miSysIndex = oDrd.ReadInt32();
                // Back to zero-based. A stored 0 gives -1, which InitStrictAndRefuse treats as no
                // preset.
                mjStrictInd = oDrd.ReadInt32() - 1;
                mbTodayPlanKeep = oDrd.ReadBool();
                mbUsePlan_OLD = oDrd.ReadBool();
                miStartDate = oDrd.ReadInt32();
                miEndDate = oDrd.ReadInt32();


                for (int i = 0; i <= 2; i++)
                    mfCurve[i] = oDrd.ReadSingle();

                int viStatDayCnt;
                int viPlanDayCnt;

                // Plan count first, then statistics count, matching the order in Save.
                viPlanDayCnt = oDrd.ReadInt32();
                viStatDayCnt = oDrd.ReadInt32();

                mhUnitSizeInd_OLD = oDrd.ReadInt16();
                miUsersUnitSize = oDrd.ReadInt32();

                mtLastChangeTutSysNBox = oDrd.ReadDtm();
                mtLastChangeTutSys = oDrd.ReadDtm();
                mtLastChangeEndDate = oDrd.ReadDtm();
                mtLastChangeDayIntensity = oDrd.ReadDtm();
                mtLastChangeCurve = oDrd.ReadDtm();
                mtConversionFromVT2 = oDrd.ReadDtm();
                miLastDate = oDrd.ReadInt32();
                mfLastPlan = oDrd.ReadSingle();
                mfLastProgress_1 = oDrd.ReadSingle();
                miNextRegDate = oDrd.ReadInt32();
                miNextNecDate = oDrd.ReadInt32();
                // This value is read and dropped. It keeps the stream position for the field that
                // Save writes from mfNextNecProgress_1.
                int vi_NextClassDate = oDrd.ReadInt32();
                // Graph-state counts and box statistics read their own layouts, version-aware.
                mGraphState.LoadVocCount(veVersion, oDrd);
                mTutBoxStat.Load(veVersion, oDrd);
                miNPoint = oDrd.ReadInt32();      // Class-Points
                miNUnit = oDrd.ReadInt32();      // number of TutorialUnits learned
                miNAsk = oDrd.ReadInt32();
                // The word count is read only to keep the stream in step with Save.
                int viVocs = oDrd.ReadInt32();
                miTutPos = oDrd.ReadInt32();

                // The finished positions are stored as a count followed by the positions.
                int vaiTutPosDone = oDrd.ReadInt32();
                mTutPosDones.Clear();
                for (int i = 0; i < vaiTutPosDone; i++)
                    mTutPosDones.Add(oDrd.ReadInt32());

                // The day records follow the finished positions, with plan days first, as Save
                // writes them.
                mPlanDays = new List<cPlanDay>(viPlanDayCnt);
                if (viPlanDayCnt > 0)
                    for (int i = 0; i < viPlanDayCnt; i++)
                        mPlanDays.Add(new cPlanDay(oDrd));

                mStatDays = new List<cStatDay>(viStatDayCnt);
                if (viStatDayCnt > 0)
                    for (int i = 0; i < viStatDayCnt; i++)
                        mStatDays.Add(new cStatDay(oDrd));

                // Files older than version 30011 have no model field. The model is inferred from
                // whether a plan was used, and the quota limits and throw-back take their
                // defaults.
                if (oDrd.FileVersion < 30011)
                {
                    meModel = mbUsePlan_OLD ? nModel.EndDate : nModel.VocsPerDay;
                    // The bounds take the same values as the preferred constants.
                    miNewVocsPerDayMin = 5;
                    miNewVocsPerDayMax = 25;
                    mbThrowBack = false;
                }
                else
                {
                    // An unreadable model value falls back to the model inferred from plan use.
                    try
                    {
                        meModel = (nModel)oDrd.ReadInt32();
                    }
                    catch
                    {
                        meModel = mbUsePlan_OLD ? nModel.EndDate : nModel.VocsPerDay;
                    }

                    miNewVocsPerDayMin = oDrd.ReadInt32();
                    miNewVocsPerDayMax = oDrd.ReadInt32();
                    mbThrowBack = oDrd.ReadBool();
                }

                // Files older than 40127 have no activity field, so the time is derived from
                // statistics and change dates.
                if (oDrd.FileVersion < 40127)
                {
                    mtLastActivity = InferLastActivity();
                }
                else
                    mtLastActivity = oDrd.ReadDtm();


                // Before 40130 there is no default training type. A failed read also falls back to
                // none.
                if (oDrd.FileVersion < 40130)
                {
                    ClearDefaultTrainType();
                }
                else
                {
                    try
                    {
                        meDefaultTrainType = (gM.nTT)oDrd.ReadInt32();
                        meDefaultTrainTypeVariant = (gM.nTTVariant)oDrd.ReadInt32();
                        meDefaultLearnMode = (gM.nLearnMode)oDrd.ReadInt32();
                    }
                    catch
                    {
                        ClearDefaultTrainType();
                    }
                }

                // Files older than version 40131 have no unit options, so they are taken from the
                // options window.
                if (oDrd.FileVersion < 40131)
                {
                    SetPrefsUnitOpt(vTutUnitOpt);
                }
                else
                {
                    try
                    {
                        meUnitSizeSuggestMode = (nUnitSizeSuggestMode)oDrd.ReadInt32();
                    }
                    catch
                    {
                        // An unreadable mode falls back to the same default as
                        // meDEFAULT_TUT_UNIT_SIZE_SUGGEST_MODE.
                        meUnitSizeSuggestMode = nUnitSizeSuggestMode.DueAndOverdue;
                    }

                    mbIncludeNewVocs = oDrd.ReadBool();
                    mbFillWithLearnedVocs = oDrd.ReadBool();
                    mbSetLearnSys = oDrd.ReadBool();
                }

                viRetVal = 0;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
                viRetVal = -1;
            }
            finally
            {
                cData.SecureClose(oDrd);
            }
            return viRetVal;
        }

        /// <summary>
        /// Returns the later of the last learned day (or the start date when there is none) and the
        /// latest settings change. For example, a last learned day of 10 March and a curve change
        /// on 12 March give 12 March.
        /// </summary>
        private DateTime InferLastActivity()
        {
            RefreshLastDate();

            DateTime tLast;
            tLast = gV.DtmOfInt(miLastDate == 0 ? miStartDate : miLastDate);

            DateTime tChange = mtLastChangeTutSysNBox;
            tChange = gV.MaxDtm(tChange, mtLastChangeTutSys);
            tChange = gV.MaxDtm(tChange, mtLastChangeEndDate);
            tChange = gV.MaxDtm(tChange, mtLastChangeDayIntensity);
            tChange = gV.MaxDtm(tChange, mtLastChangeCurve);

            return gV.MaxDtm(tLast, tChange);
        }

        /// <summary>
        /// Integer day number of the shifted clock, so the day changes at 4 a.m.
        /// </summary>
        internal static int IntOfNow { get { return gV.IntOfDtm(Now); } }
        /// <summary>
        /// The day is taken to change four hours after midnight, so late-night study still counts
        /// for the previous day.
        /// </summary>
        public static DateTime Now { get { return DateTime.Now.AddHours(-4); } }

        /// <summary>
        /// Counts statistics days that set a new progress high. For example, progress values 0.1,
        /// 0.1, 0.3, 0.2, 0.4 give 3 days.
        /// </summary>
        public int DaysLearned
        {
            get
            {
                int pvnDays = 0;
                float vfProgress = 0;
                foreach (cStatDay eaStatDay in mStatDays)
                {
                    // Only days that raise progress above its previous maximum are counted, so
                    // repeated or falling values do not count as learned days.
                    if (eaStatDay.mfProgress_1 > vfProgress)
                    {
                        pvnDays++;
                        vfProgress = eaStatDay.mfProgress_1;
                    }
                }
                return pvnDays;

            }
        }

        /// <summary>
        /// Returns the day quota, the remaining active days and the estimated ask count. In the
        /// quota and Leitner models, and when no active day remains, the quota is the start value
        /// and the remaining days are 0. The ask estimate is computed in every case.
        /// </summary>
        internal cVocsPerDayResult VocsPerDayFresh(bool vbUseMinMax, bool vbThrowBack)
        {
            RefreshGraphState();

            int viVocsPerDay = miVocsPerDayStart;
            // The estimate simulates the remaining repetitions from the fresh box counts, as set
            // out in EstimatedAskCount.
            int viEstimatedAskCount = EstimatedAskCount(mGraphState, vbThrowBack);

            int viRemainingLearnDays = 0;

            if (meModel == nModel.EndDate)
            {
                viRemainingLearnDays = RemainingLearnDays(IntOfNow);
                if (viRemainingLearnDays > 0)
                {
                    // The estimated asks are spread evenly over the remaining active days. With
                    // the limits turned on, the result is kept within a third to three times the
                    // start quota. For example, with a start of 30, 900 asks over 10 days give 90.
                    // With no remaining days the start quota is returned unchanged.
                    viVocsPerDay = gV.DivRound(viEstimatedAskCount, viRemainingLearnDays);
                    if (vbUseMinMax)
                        viVocsPerDay = gV.MinMaxInt(viVocsPerDay, gV.DivFloor(miVocsPerDayStart, 3), miVocsPerDayStart * 3);
                }
            }
            return new cVocsPerDayResult(viVocsPerDay, viRemainingLearnDays, viEstimatedAskCount);
        }

        /// <summary>
        /// Applies the answers of a unit. For each word still in the unit it picks a direction
        /// (forward, back or stay), looks up the new box and delay in the system, and writes the
        /// new slot or next date. With vbPreview it only stores the would-be boxes in each
        /// evaluation's mhNewTutBox and restores the unit slots afterwards. Without an individual
        /// move, every word takes viMoveDirec.
        /// </summary>
        internal void WriteToAsk(cAbfEvals vAbfEvals, bool vbIndividualMove, int viMoveDirec, bool vbPreview)
        {
            int[] aBorder = new int[2];
            int[] bBorder = new int[2];

            // The quota is needed only by the position models, where a delay in days becomes a
            // distance in slots.
            int viNVocsPerDay = 0;
            if (meModel != nModel.Leitner)
            {
                viNVocsPerDay = VocsPerDayFresh(true, mbThrowBack).miVocsPerDay;
            }

            cTutorialToAsk[] pvbStory = null; // unit state before the preview

            // In a preview the unit slots are snapshotted because the loop below frees them. They
            // are restored at the end.
            if (vbPreview)
            {
                if (meModel != nModel.Leitner)
                {
                    pvbStory = new cTutorialToAsk[miCurUnitSize + 1];
                    for (int i = 1; i <= miCurUnitSize; i++)
                        pvbStory[i] = new cTutorialToAsk(mToAsk[i]);
                }

                // Every evaluation is preset to box 100. Evaluations that the loop below reaches
                // get their real box.
                foreach (cAbfEval item in vAbfEvals.mAbfEvals)
                    item.mhNewTutBox = 100;
            }

            if (meModel != nModel.Leitner)
            {
                // Rebuilds the slots beyond the current unit from each word's TutPos, so the
                // free-slot search in WriteToAskNewPos sees where words are already scheduled.
                for (int i = miCurUnitSize + 1; i <= miMToAsk; i++)
                    mToAsk[i] = new cTutorialToAsk();

                foreach (cVoc vVoc in mParentAct.mVF.Vocs)
                {
                    cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                    if (vVocResult != null && !vVocResult.IsNewOutOnSupplyOrLearned)
                    {
                        int vhTutBox = vVocResult.TutBox;
                        int vnTutPosDif = vVocResult.TutPos - miTutPos;

                        // Only boxed words scheduled beyond the current unit are placed. The array
                        // grows with 200 spare places if a position lies past its end.
                        if (vhTutBox <= mTutSys.miNBox && vnTutPosDif > miCurUnitSize)
                        {
                            if (vnTutPosDif > miMToAsk)
                                ReDimToAsk(vnTutPosDif + 200);
                            mToAsk[vnTutPosDif] = new cTutorialToAsk(vVoc.ID, vhTutBox);
                        }
                    }
                }
            }

            // Indices into vAbfEvals of the words that are still part of the unit. viVocCnt counts
            // them.
            int[] viInUnit = new int[vAbfEvals.Count];
            int viVocCnt = 0;

            for (int i = 0; i < vAbfEvals.Count; i++)
            {
                int vnVocID = vAbfEvals.mAbfEvals[i].VocID;
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vnVocID, true);

                // In the Leitner model every word that is not out stays in the unit. The position
                // models require a matching unit slot.
                if (meModel == nModel.Leitner)
                {
                    if (!vVocResult.IsOut)
                    {
                        viInUnit[viVocCnt] = i;
                        viVocCnt++;
                    }
                }
                else
                {
                    for (int j = 1; j <= miCurUnitSize; j++)
                    {
                        cTutorialToAsk tta = mToAsk[j];
                        if (tta != null && tta.miVocID > 0 && tta.miVocID == vnVocID)
                        {
                            // A slot whose word is past the last box, or out, is freed and left
                            // out of the ranking.
                            if (tta.miBox <= mTutSys.miNBox && !vVocResult.IsOut)
                            {
                                viInUnit[viVocCnt] = i;
                                viVocCnt++;
                            }
                            else
                                tta.Clear();

                            // The absolute position is recorded once, outside previews, so
                            // AdvanceTutPos can close the gap later.
                            if (!vbPreview)
                            {
                                int viTutPosDone = miTutPos + j;
                                if (!mTutPosDones.Contains(viTutPosDone))
                                    mTutPosDones.Add(viTutPosDone);
                            }
                            break;
                        }
                    }
                }
            }

            if (vbIndividualMove)
            {
                cSort<cAbfEval>.Sort(viInUnit, 0, vAbfEvals.mAbfEvals, new cAbfEval.cCompareByResult(), false, (cBackgroundWorkerStatusUI)null, 0, 100);
                for (int k = 0; k <= 1; k++)
                {
                    // The refuse percentages turn into rank borders. For example, 20 words with
                    // miRefuseMin 10 and miRefuseMax 30 give aBorder 2 and bBorder 6. The lowest
                    // ranks up to aBorder are always sent back, and ranks above bBorder always
                    // move forward. Index 0 applies to words taken from the supply, index 1 to
                    // words already in a box.
                    aBorder[k] = gV.DivRound(viVocCnt * miRefuseMin[k], 100);
                    // A lower border equal to the whole unit would send back every word, so one
                    // word is always spared.
                    if (aBorder[k] == viVocCnt)
                        aBorder[k]--;
                    bBorder[k] = gV.DivRound(viVocCnt * miRefuseMax[k], 100);
                }
            }

            // Ranks run from 1 in the order of viInUnit, which the individual-move sort has
            // rearranged.
            int viExistingID = 0;
            for (int viRank = 1; viRank <= viVocCnt; viRank++)
            {
                int i = viInUnit[viRank - 1];
                int vnVocID = vAbfEvals.mAbfEvals[i].VocID;
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vnVocID, true);

                int viNewTutBox = 0;
                if (meModel == nModel.Leitner)
                {
                    // Learned Leitner words are skipped on a real run. A preview shows them as
                    // moved to the repetition box.
                    if (vVocResult.IsLearned)
                    {
                        if (!vbPreview)
                            continue;
                        // moved to repetition:
                        vAbfEvals.mAbfEvals[i].mhNewTutBox = (short)(mTutSys.miNBox + 1);
                        continue;
                    }
                    viNewTutBox = vVocResult.TutBox;
                }
                else
                {
                    // Finds the word's unit slot. Blocked slots, which WriteToAskNewPos has
                    // already filled in this run, are not matched, and a word without a slot is
                    // skipped.
                    viExistingID = 0;
                    for (int j = 1; j <= miCurUnitSize; j++)
                    {
                        cTutorialToAsk tta = mToAsk[j];

                        if (tta != null && tta.miVocID > 0 && !tta.IsBlocked && tta.miVocID == vnVocID)
                        {
                            viExistingID = j;
                            break;
                        }
                    }
                    if (viExistingID == 0)
                        continue;

                    viNewTutBox = mToAsk[viExistingID].miBox;
                }

                int viOldTutBox = viNewTutBox;
                int viMoveExtraInd = 0;
                // A supply word (box 0) moves as if it were in box 1 and uses refuse band 0. A
                // boxed word uses band 1.
                if (viNewTutBox == 0)
                {
                    viNewTutBox = 1;
                    viMoveExtraInd = 0; // 0=supply, 1=box
                }
                else
                    viMoveExtraInd = 1;

                int viMoveDirecVoc = 0;
                bool vbAsked = true;
                // Without an individual move, every word takes the given direction. Unasked words
                // stay in their box with the wrong-answer delay.
                if (!vbIndividualMove)
                    viMoveDirecVoc = viMoveDirec;
                else if (!vAbfEvals.mAbfEvals[i].IsLearned)
                {
                    vbAsked = false;
                    viMoveDirecVoc = 0;
                }
                else
                {
                    // The answer result moves the word forward when it reaches the accept value.
                    // The rank borders can override this in either direction.
                    viMoveDirecVoc = vAbfEvals.mAbfEvals[i].mhResult >= mhAcceptValue ? 1 : -1;

                    // The rank borders override the answer result. For example, with aBorder 2 and
                    // bBorder 6, rank 2 moves back and rank 7 moves forward whatever the result.
                    if (viRank <= aBorder[viMoveExtraInd])
                        viMoveDirecVoc = -1;
                    if (viRank > bBorder[viMoveExtraInd])
                        viMoveDirecVoc = 1;
                }

                int viDTxt = 0;
                float vfDelay = 0;
                switch (viMoveDirecVoc)
                {
                    case -1:
                        // The wrong-answer box is clamped to 1..miNBox + 1, so a word never
                        // returns to the supply.
                        viDTxt = gV.MinMaxInt(mTutSys.WBox(viNewTutBox, mbThrowBack), 1, mTutSys.miNBox + 1);
                        // Moving past the last box means the word is learned, so no delay applies.
                        if (viDTxt == mTutSys.miNBox + 1)
                            vfDelay = 0;
                        else
                            vfDelay = mTutSys.WDelay(viNewTutBox, mbThrowBack);
                        break;

                    // A word that stays keeps its box and gets the wrong-answer delay.
                    case 0:
                        viDTxt = viNewTutBox;
                        vfDelay = mTutSys.WDelay(viNewTutBox, mbThrowBack);
                        break;

                    case 1:
                        // The right-answer box is clamped in the same way. miNBox + 1 means
                        // learned.
                        viDTxt = gV.MinMaxInt(mTutSys.RBox(viNewTutBox), 1, mTutSys.miNBox + 1);
                        if (viDTxt == mTutSys.miNBox + 1)
                            vfDelay = 0;
                        else
                            vfDelay = mTutSys.RDelay(viNewTutBox);
                        break;
                }


                if (vbPreview)
                {
                    vAbfEvals.mAbfEvals[i].mhNewTutBox = (short)viDTxt;
                }
                else
                {
                    // The new slot is the old slot plus the delay converted into positions at
                    // today's daily quota. For example, a delay of 2 at 30 words a day moves the
                    // word 60 places ahead.
                    int viNewPos = meModel == nModel.Leitner ? 0 : viExistingID + Convert.ToInt32(vfDelay * viNVocsPerDay);
                    WriteToAskNewPos(vnVocID, viNewPos, viDTxt, vfDelay);

                    // Only words that were asked count toward the running ask total.
                    if (vbAsked)
                        miNAsk++;
                    // Box statistics count moves by the box the word came from, as a right move or
                    // a wrong move. Words that stay are not counted.
                    if (viMoveDirecVoc != 0)
                        mTutBoxStat.IncrCounter(viOldTutBox, viMoveDirecVoc == 1);
                }

                // Frees this unit slot after the word has been written to its new position.
                if (meModel != nModel.Leitner)
                    mToAsk[viExistingID] = new cTutorialToAsk();
            }

            // A preview puts the snapshotted unit slots back, so it leaves the unit unchanged.
            if (vbPreview)
            {
                if (meModel != nModel.Leitner)
                    for (int i = 1; i <= miCurUnitSize; i++)
                        mToAsk[i] = new cTutorialToAsk(pvbStory[i]);
            }
            else
            {
                RefreshGraphState();
                // The counters and graph state are updated only on a real run, never in a preview.
                miNUnit++;
                mtLastActivity = DateTime.Now;
            }
        }

        /// <summary>returns 0 if vocabulary has been learned</summary>
        private int WriteToAskNewPos(int viIVocID, int viNewPos, int viNewBox, float vfDelay_d)
        {
            if (viNewBox <= mTutSys.miNBox)
            {
                // if meModel = nModel.Leitner, there is no need for mToAsk at all

                if (meModel != nModel.Leitner)
                {
                    // The target is never inside the current unit. For example, with a unit of 30
                    // a target of 12 starts at 31.
                    int viPos_o = Math.Max(viNewPos, miCurUnitSize + 1);
                    int viPos_u = viPos_o + 1;


                    // this is an algorithm that ensures that there is at least one empty 'place' between two
                    // Vocs due-to-repeat.
                    while (true)
                        if (viPos_o > miMToAsk)
                        {
                            // A probe beyond the array end grows it by 50 spare places, and that
                            // probe position is taken.
                            ReDimToAsk(viPos_o + 50);
                            viNewPos = viPos_o;
                            break;
                        }
                        else if (mToAsk[viPos_o].IsFree)
                        {
                            viNewPos = viPos_o;
                            break;
                        }
                        else if (viPos_u > miMToAsk)
                        {
                            ReDimToAsk(viPos_u + 50);
                            viNewPos = viPos_u;
                            break;
                        }
                        else if (mToAsk[viPos_u].IsFree)
                        {
                            viNewPos = viPos_u;
                            break;
                        }
                        else
                        {
                            viPos_o = Math.Max(viPos_o - 1, miCurUnitSize + 1);
                            viPos_u++;
                        }
                    // Blocking the slot keeps later words in the same unit from landing here.
                    // NextUnit clears blocked entries again.
                    mToAsk[viNewPos].BlockEntry();
                }

                cTutResult oVocResult = mParentAct.mTutResults.ItemOfVocID(viIVocID, true);

                oVocResult.TutBox = (short)viNewBox;

                // Today's calendar date without the time, and without the 4 a.m. shift of the Now
                // property.
                var now = DateTime.Now;
                now = now.Date;

                // The next date is today's date plus the delay in days, rounded to a whole OLE
                // date. For example, a delay of 2.5 added to day 45000 gives 45002 under banker's
                // rounding.
                oVocResult.TutNextDate = Convert.ToInt32((now.ToOADate()
                    + vfDelay_d));
            }
            else
                mParentAct.mTutResults.ItemOfVocID(viIVocID, true).SetLearned();

            if (meModel == nModel.Leitner)
                return 0;

            // TutPos is absolute: the unit base miTutPos plus the relative slot.
            mParentAct.mTutResults.ItemOfVocID(viIVocID, true).TutPos = miTutPos + viNewPos;
            return viNewPos;
        }

        /// <summary>
        /// Reads a VT2 unit: the size, then that many slots from position 1. The array only grows,
        /// so higher slots keep their contents.
        /// </summary>
        internal void LoadVT2Unit(cInput vInput)
        {
            if (!gM.AssertTrue(true))
                return;
            miCurUnitSize = vInput.ReadInt();
            ReDimToAsk(miCurUnitSize);

            if (miCurUnitSize > 0)
                for (int i = 1; i <= miCurUnitSize; i++)
                {
                    mToAsk[i] = new cTutorialToAsk();
                    mToAsk[i].LoadVT2(vInput);
                }
        }

        /// <summary>
        /// Reads a unit written by SaveUnit. Versions before V3 are rejected through an assertion.
        /// </summary>
        internal void LoadUnit(gM.nVersion veVersion, cDataReader vDrd)
        {
            if (!gM.AssertTrue(veVersion >= gM.nVersion.V3))
                return;
            miCurUnitSize = vDrd.ReadInt32();
            ReDimToAsk(miCurUnitSize);

            if (miCurUnitSize > 0)
                for (int i = 1; i <= miCurUnitSize; i++)
                {
                    mToAsk[i] = new cTutorialToAsk(veVersion, vDrd);
                }
        }

        /// <summary>
        /// Writes the unit size, then slots 1..size, the layout LoadUnit reads.
        /// </summary>
        internal void SaveUnit(cDataWriter vDwr)
        {
            vDwr.Write(miCurUnitSize);
            if (miCurUnitSize > 0)
                for (int i = 1; i <= miCurUnitSize; i++)
                {
                    mToAsk[i].Save(vDwr);
                }
        }

        /// <summary>
        /// Grows the slot array and fills the new places with empty entries. Array.Resize keeps the
        /// existing entries, and a smaller size does nothing.
        /// </summary>
        internal void ReDimToAsk(int viNewDim)
        {
            if (viNewDim > miMToAsk)
            {
                // Slot 0 is not used as a position. The array has viNewDim + 1 places so positions
                // run from 1 to viNewDim.
                Array.Resize(ref mToAsk, viNewDim + 1);
                for (int i = miMToAsk + 1; i <= viNewDim; i++)
                    mToAsk[i] = new cTutorialToAsk();

                miMToAsk = viNewDim;
            }
        }

        /// <summary>
        /// Rebuilds the plan from scratch for viDayCount days from today, each with the given
        /// intensity. For example, with offset 0, today 100 and 10 days, the start becomes 100, the
        /// end 109, and the plan holds 10 days.
        /// </summary>
        internal void PlanInitialize(int viTodayDate, int viDayCount, int viPlanOffset, short vhNewDayIntensity)
        {
            mPlanDays.Clear();

            // A zero offset means the plan begins today, so the start date is reset to today.
            if (viPlanOffset == 0)
                miStartDate = viTodayDate;

            PlanSetEndDate(viTodayDate + viDayCount - 1, viTodayDate, viPlanOffset, vhNewDayIntensity);
        }

        /// <summary>
        /// Default difficulty curve: 0.6 at the first plan day, 0.7 at the middle and 0.4 at the
        /// last.
        /// </summary>
        internal void SetPrefsCurve()
        {
            mfCurve[0] = 0.6f;
            mfCurve[1] = 0.7f;
            mfCurve[2] = 0.4f;
        }

        /// <summary>
        /// Returns today's plan index. For example, start 100 with a stored end of 90 is clamped to
        /// 2 days, so the end becomes 101.
        /// </summary>
        internal int PlanOffset(int viTodayDate)
        {
            // Resizes the plan to match the stored start and end dates, clamped to 2..3653 days.
            // The end date is realigned to fit.
            int viTutDays = gV.MinMaxInt(miEndDate - miStartDate + 1, miDAY_COUNT_MIN, miDAY_COUNT_MAX);

            while (mPlanDays.Count < viTutDays)
                mPlanDays.Add(new cPlanDay());

            if (mPlanDays.Count > viTutDays)
                mPlanDays.RemoveRange(viTutDays, mPlanDays.Count - viTutDays);

            miEndDate = miStartDate + viTutDays - 1;

            return viTodayDate - miStartDate;
        }

        /// <summary>
        /// True when no day from the offset on has intensity above 0. An offset past the plan end
        /// also gives true.
        /// </summary>
        internal bool PlanIsEmpty(int viPlanOffset)
        {
            for (int i = viPlanOffset; i < mPlanDays.Count; i++)
            {
                if (mPlanDays[i].mhIntensity > 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the target progress of every plan day from viPlanOffset on. Days before the offset
        /// keep their targets. Each active day gets the weight (intensity + 4) × (0.5 + curve
        /// value), and each day's target is the starting progress plus the remaining share in
        /// proportion to the cumulative weight. For example, a two-day plan with intensities 3 and
        /// 3 and start 0 gives weights 7 and 7, and targets 0.5 and 1.0.
        /// </summary>
        internal void PlanCalc(bool vbTodayPlanKeep, int viPlanOffset)
        {
            #region Set three points x: 1, m, n of dif
            float vfX_1 = 1;
            float vfX_n = mPlanDays.Count;
            float vfX_m = (vfX_1 + vfX_n) / 2;

            // In the code below, vfB multiplies x squared, vfC multiplies x, and vfA is the
            // constant, as the weight sum uses them.
            float vfA = 0;
            float vfB = 0;
            float vfC = 0;

            // With fewer than three plan days the three sample points collapse and the divisions
            // below would be by zero, so a flat weight is used instead.
            if (Math.Abs(vfX_m - vfX_1) < 1 || Math.Abs(vfX_n - vfX_m) < 1)
            {
                vfB = 0;
                vfC = 0;
                vfA = 0.5f;
            }
            else
            {
                float vfDif_1 = mfCurve[0];
                float vfDif_m = mfCurve[1];
                float vfDif_n = mfCurve[2];

                // solve parabola (y = a*x*x + b*x + c) for three equations (vfDif_1 := y_1 = a*1*1 + b*1 + c etc.):
                vfB = (((vfDif_1 - vfDif_m) / (vfX_1 - vfX_m)) - ((vfDif_m - vfDif_n) / (vfX_m - vfX_n))) / (((vfX_1 * vfX_1 - vfX_m * vfX_m) / (vfX_1 - vfX_m)) - ((vfX_m * vfX_m - vfX_n * vfX_n) / (vfX_m - vfX_n)));
                vfC = (vfDif_1 - vfDif_m - vfB * (vfX_1 * vfX_1 - vfX_m * vfX_m)) / (vfX_1 - vfX_m);
                vfA = vfDif_1 - vfB * vfX_1 * vfX_1 - vfC * vfX_1;
            }
            #endregion

            #region calc all correlations in mPlanDay
            float vfDifSum = 0;

            // The curve x-coordinate starts at the plan offset and then runs as the day index plus
            // one.
            float vnX = viPlanOffset;

            // vmDifSum[k] is the cumulative weight up to day k. vfDifSum ends as the total from
            // the offset on.
            float[] vmDifSum = new float[mPlanDays.Count];
            for (int viStatK = viPlanOffset; viStatK < mPlanDays.Count; viStatK++)
            {
                cPlanDay oPlanDay = mPlanDays[viStatK];

                if (oPlanDay.mhIntensity > 0)
                    vfDifSum += (float)((oPlanDay.mhIntensity + mhDAY_INTENSITY_OFFSET) * (0.5 + vfB * vnX * vnX + vfC * vnX + vfA));

                vmDifSum[viStatK] = vfDifSum;
                vnX = viStatK + 1;
            }
            #endregion

            #region calc progress start
            RefreshGraphState();
            float vfProgress;
            // When today's plan is kept, planning starts from yesterday's planned value. Otherwise
            // it starts from the real progress, so all remaining work is spread from where the
            // learner actually stands.
            if (vbTodayPlanKeep)
            {
                // Offset 0 starts from 0. An offset past the plan starts from 1, so no remaining
                // work is spread. Otherwise the start is yesterday's target clamped to 0..1.
                if (viPlanOffset == 0)
                    vfProgress = 0;
                else if (viPlanOffset > mPlanDays.Count)
                    vfProgress = 1;
                else
                    vfProgress = gV.MinMaxSng(mPlanDays[viPlanOffset - 1].mfProgress_1, 0, 1);
            }
            else
                vfProgress = (float)mGraphState.Progress(mTutSys);
            #endregion

            #region calc planned progress per day
            for (int viStatK = viPlanOffset; viStatK < mPlanDays.Count; viStatK++)
            {
                cPlanDay oPlanDay = mPlanDays[viStatK];
                // The running sum over the total sum gives the share of the remaining work due by
                // this day. If every day from the offset on has intensity 0, vfDifSum stays 0 and
                // this yields NaN.
                float vfDif_1 = vmDifSum[viStatK] / vfDifSum;
                // For example, a start of 0.4 and a cumulative share of 0.5 give 0.4 + 0.6 × 0.5 =
                // 0.7.
                oPlanDay.mfProgress_1 = gV.MinMaxSng(vfProgress + (1 - vfProgress) * vfDif_1, 0, 1);
            }
            #endregion

        }

        /// <summary>
        /// Draws the difficulty parabola across the client width. The y values are inverted, since
        /// screen y grows downwards, so a higher curve value draws higher. The curve is drawn as
        /// one-pixel line segments, and the pen is disposed at the end.
        /// </summary>
        public void PaintCurve(cColors vColors, Graphics g, int iClientWidth, int iClientHeight, Color voBackColor)
        {
            float vfX_1 = 0;
            float vfX_m = (iClientWidth - 1) / 2f;
            float vfX_n = iClientWidth - 1;
            float vfY_1 = iClientHeight * (1 - mfCurve[0]);
            float vfY_m = iClientHeight * (1 - mfCurve[1]);
            float vfY_n = iClientHeight * (1 - mfCurve[2]);

            // parabola through the three curve points:
            float vfB = (((vfY_1 - vfY_m) / (vfX_1 - vfX_m)) - ((vfY_m - vfY_n) / (vfX_m - vfX_n))) / (((vfX_1 * vfX_1 - vfX_m * vfX_m) / (vfX_1 - vfX_m)) - ((vfX_m * vfX_m - vfX_n * vfX_n) / (vfX_m - vfX_n)));
            float vfC = (vfY_1 - vfY_m - vfB * (vfX_1 * vfX_1 - vfX_m * vfX_m)) / (vfX_1 - vfX_m);
            float vfA = vfY_1 - vfB * vfX_1 * vfX_1 - vfC * vfX_1;

            g.Clear(voBackColor);
            Pen oPen = new Pen(vColors.Col(cColors.nType.SystemWindowText));
            float vfXPrev = vfX_1;
            float vfYPrev = vfY_1;
            for (float vfX = 0; vfX < iClientWidth; vfX++)
            {
                float vfY = vfB * vfX * vfX + vfC * vfX + vfA;
                g.DrawLine(oPen, vfXPrev, vfYPrev, vfX, vfY);
                vfXPrev = vfX;
                vfYPrev = vfY;
            }
            oPen.Dispose();
        }

        /// <summary>
        /// Index and value are both clamped. For example, (5, 1.3) sets the last point to 1.
        /// </summary>
        internal void SetCurve(int viITutCurve, float vfY)
        {
            mfCurve[gV.MinMaxInt(viITutCurve, 0, 2)] = gV.MinMaxSng(vfY, 0, 1);
        }

        /// <summary>
        /// Sets the clamped end date and resizes the plan to match, keeping the intensities and
        /// targets of the days that remain. For example, offset 3 with an end 6 days after today
        /// gives 3 + 6 + 1 = 10 days. Shrinking returns at once, and growing appends days with
        /// vhNewDayIntensity.
        /// </summary>
        internal void PlanSetEndDate(int viEndDate, int viTodayDate, int viPlanOffset, short vhNewDayIntensity)
        {
            int viDayCnt0 = mPlanDays.Count;

            // The end date is clamped to start + 1 .. start + 3652, which keeps the plan between 2
            // and 3653 days long.
            miEndDate = gV.MinMaxInt(viEndDate, EndDateMinInt, EndDateMaxInt);
            // viPlanOffset is today's index in the plan, so the list covers the days already
            // passed plus today through to the end date.
            int viTutDays = viPlanOffset + (miEndDate - viTodayDate) + 1;

            if (viTutDays < mPlanDays.Count)
            {
                mPlanDays.RemoveRange(viTutDays, mPlanDays.Count - viTutDays);
                return;
            }

            while (viTutDays > mPlanDays.Count)
            {
                // Newly added days start with zero planned progress until PlanCalc fills them in.
                mPlanDays.Add(new cPlanDay(vhNewDayIntensity, 0));
            }
        }



        /// <summary>
        /// Resets the settings to fixed defaults: system list index 9, quota index 3, new-word
        /// bounds 5..25, strictness preset 2 with its accept value and supply band, box band 0..30,
        /// all traits off and no plan keep. The model argument only picks the throw-back flag, and
        /// meModel is not changed.
        /// </summary>
        internal void SetPrefs(nModel veModel, cSystems vTutSystems, cWinOptTutUnitOpt vTutUnitOpt)
        {
            miSysIndex = 9;
            mTutSys.CopyFrom(vTutSystems.mSys[cSysList.SysOfListIndex(gM.nSysType.Tut, miSysIndex)]);

            miVocsPerDayInd = 3;
            miNewVocsPerDayMin = 5;
            miNewVocsPerDayMax = 25;

            mjStrictInd = 2;
            cTutorStrict vStrict = cTutor.mStricts[mjStrictInd];

            mhAcceptValue = vStrict.mhAccept;
            miRefuseMin[0] = vStrict.miRefuseMin[0];
            miRefuseMax[0] = vStrict.miRefuseMax[0];
            miRefuseMin[1] = 0;
            miRefuseMax[1] = 30;

            mbThrowBack = SuggestedThrowBack(veModel);

            for (int i = 0; i < miTraitUsedCount; i++)
                mbTraitOns[i] = false;

            mbTodayPlanKeep = false;
            SetPrefsUnitOpt(vTutUnitOpt);
        }

        /// <summary>
        /// Copies the four unit options from the options window. A null window is reported as
        /// unexpected and replaced by default options.
        /// </summary>
        private void SetPrefsUnitOpt(cWinOptTutUnitOpt vTutUnitOpt)
        {
            if (vTutUnitOpt == null)
            {
                gM.UnexpectedCase("");
                vTutUnitOpt = new cWinOptTutUnitOpt();
                vTutUnitOpt.SetPrefs();
            }
            meUnitSizeSuggestMode = vTutUnitOpt.meUnitSizeSuggestMode;
            mbIncludeNewVocs = vTutUnitOpt.mbIncludeNewVocs;
            mbFillWithLearnedVocs = vTutUnitOpt.mbFillWithLearnedVocs;
            mbSetLearnSys = vTutUnitOpt.mbSetLearnSys;
        }

        /// <summary>
        /// Throw-back is suggested only for the Leitner model.
        /// </summary>
        internal static bool SuggestedThrowBack(nModel veModel)
        {
            switch (veModel)
            {
                case nModel.EndDate:
                    return false;

                case nModel.VocsPerDay:
                    return false;

                case nModel.Leitner:
                    return true;

                default:
                    return false;
            }
        }




        #region Tut Unit
        // ----------------------------------------------------------

        internal void ClearTutPosAndStat()
        {
            miTutPos = 0;
            mTutPosDones.Clear();
            mTutBoxStat.Clear();
            miNPoint = 0;
            miNUnit = 0;
        }

        /// <summary>
        /// Clears only the used part of the trait array.
        /// </summary>
        internal void ClearTrait()
        {
            for (int i = 0; i < miTraitUsedCount; i++)
                mbTraitOns[i] = false;
        }

        public string TutPic
        {
            get { return msPicFile; }
            set { msPicFile = value; }
        }

        /// <summary>
        /// Closes the gaps left by the finished positions of the last unit. Every boxed word at or
        /// before the highest finished position is moved up by the number of finished positions at
        /// or after it, and so is the base. Returns false when there is nothing to do or in the
        /// Leitner model. For example, finished positions 5 and 7 with base 4 move the base to 6
        /// and a word at 6 to 7.
        /// </summary>
        internal bool AdvanceTutPos()
        {
            // Leitner mode does not use positions, so there is nothing to advance.
            if (mTutPosDones.Count == 0)
                return false;

            if (meModel == nModel.Leitner)
                return false;

            int viMax = 0;
            foreach (int item in mTutPosDones)
            {
                if (item > viMax)
                    viMax = item;
            }

            // Every word behind the highest finished position moves forward by the number of
            // finished positions at or after it. miTutPos moves forward in the same way, which
            // keeps relative slots consistent.
            foreach (cVoc vVoc in mParentAct.mVF.Vocs)
            {
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                if (vVocResult != null && !vVocResult.IsNewOutOnSupplyOrLearned)
                    if (vVocResult.TutBox <= mTutSys.miNBox)
                        if (vVocResult.TutPos > 0 && vVocResult.TutPos <= viMax)
                        {
                            int viDif = 0;
                            foreach (int item in mTutPosDones)
                            {
                                if (vVocResult.TutPos <= item)
                                    viDif++;
                            }
                            vVocResult.TutPos += viDif;
                        }
            }

            int viAdd = 0;
            foreach (int item in mTutPosDones)
            {
                if (miTutPos <= item)
                    viAdd++;
            }
            miTutPos += viAdd;

            mTutPosDones.Clear();
            return true;
        }

        /// <summary>
        /// Builds a Leitner unit. It takes supply words ordered by their supply position, then
        /// boxed words sorted by next date and cut to viRepeatVocs. If repetition slots remain
        /// unfilled, learned words are added at random when mbFillWithLearnedVocs is set. Words
        /// found past the last box are marked learned on the way. The result is empty when neither
        /// the supply nor any box holds a word.
        /// </summary>
        internal cNextUnitResult NextUnit(cSession vSession, int viNewVocs, int viRepeatVocs, int viTutUnitCont)
        {
            // The assertion only reports a wrong model. The method continues in any case.
            gM.AssertTrue(meModel == nModel.Leitner);

            NextUnitIncludeNewVocs();

            RefreshGraphState();

            // Both flags start true and are cleared when a supply word or a boxed word is seen, so
            // true means none of that kind was seen.
            bool pvbIsOnSupplyFound = true;
            bool pvbIsInRepetitionFound = true;

            cTutorialSupply vSupply = new cTutorialSupply(viNewVocs);

            cSelection vRepetitions = new cSelection();
            foreach (cVoc vVoc in mParentAct.mVF.Vocs)
            {
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);

                if (vVocResult != null)
                    if (!vVocResult.IsNewOutOrLearned)
                    {
                        if (vVocResult.IsOnSupply)
                        {
                            pvbIsOnSupplyFound = false;
                            // A supply word counts as found even when no new words are requested,
                            // but it is added to the unit only if some are.
                            if (viNewVocs > 0)
                            {
                                vSupply.AddElem(vVoc.ID, vVocResult.TutPos);
                            }
                        }
                        else
                        if (vVocResult.TutBox > mTutSys.miNBox)
                        {
                            vVocResult.SetLearned();
                        }
                        else
                        {
                            pvbIsInRepetitionFound = false;
                            vRepetitions.Add(vVoc);
                        }

                    }
            }

            #region no vocs in repetition or on supply
            if (pvbIsOnSupplyFound && pvbIsInRepetitionFound)
            {
                return new cNextUnitResult(false);
            }
            #endregion

            vRepetitions.SortByTutNextDate(mParentAct, false);
            vRepetitions.ReduceByCount(viRepeatVocs);
            // These are the slots left unfilled after the due repetitions. They can be filled with
            // randomly chosen learned words, entered with box miNBox + 1.
            int viRemainingSlots = viRepeatVocs <= vRepetitions.Count ? 0 : viRepeatVocs - vRepetitions.Count;

            // The array is rebuilt at exactly the size of supply plus repetitions. Slot 0 stays
            // empty.
            int vnMToAsk = vRepetitions.Count + vSupply.Count;
            miMToAsk = vnMToAsk;
            // In Leitner mode the slot array is rebuilt to exact size for each unit. Supply words
            // come first, then repetitions by next date.
            mToAsk = new cTutorialToAsk[miMToAsk + 1];
            for (int i = 0; i <= miMToAsk; i++)
                mToAsk[i] = new cTutorialToAsk();

            int viInd = 0;

            #region Supply
            while (true)
            {
                // Takes supply words one by one by lowest supply position until the supply returns
                // a negative ID.
                int vaiVocID = vSupply.VocIDAtLowestElemPos(true);
                if (vaiVocID < 0)
                    break;

                viInd++;
                mToAsk[viInd] = new cTutorialToAsk(vaiVocID, mParentAct.mTutResults.ItemOfVocID(vaiVocID, true).TutBox);
            }
            vSupply.Dispose();
            vSupply = null;

            #endregion

            #region Repetitions
            foreach (cSelection.cItem ea in vRepetitions.mItems)
            {
                int viVocID = ea.miVocID;
                viInd++;

                mToAsk[viInd] = new cTutorialToAsk(viVocID, mParentAct.mTutResults.ItemOfVocID(viVocID, true).TutBox);

            }
            vRepetitions.Dispose();
            #endregion

            // If new and repeat words were both requested and none were found, the result reports
            // an empty unit.
            if (viInd == 0 && viNewVocs > 0 && viRepeatVocs > 0)
                return new cNextUnitResult(false);

            #region remaining slots
            if (viRemainingSlots > 0 && mbFillWithLearnedVocs)
            {
                cSelection vLearned = new cSelection();

                foreach (cVoc vVoc in mParentAct.mVF.Vocs)
                {
                    cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                    if (vVocResult != null && vVocResult.IsLearned)
                    {
                        vLearned.Add(vVoc);
                    }
                }
                if (!vLearned.IsEmpty)
                {
                    vLearned.SortByRandom(false);
                    vLearned.ReduceByCount(viRemainingSlots);

                    // The array grows to hold the learned words. They enter with box miNBox + 1,
                    // which NextUnitStat labels as the learned area.
                    ReDimToAsk(viInd + vLearned.mItems.Count);
                    foreach (cSelection.cItem ea in vLearned.mItems)
                    {
                        viInd++;
                        mToAsk[viInd] = new cTutorialToAsk(ea.miVocID, mTutSys.miNBox + 1);
                    }

                }
            }


            // The unit size equals the number of filled slots.
            vnMToAsk = viInd;
            miCurUnitSize = vnMToAsk;
            return NextUnitStat(vSession, vnMToAsk, viTutUnitCont);
            #endregion
        }

        /// <summary>
        /// Builds a unit of viUnitSize slots at the base miTutPos for the position models. Words
        /// whose relative position falls in the unit keep their slot, and free slots take supply
        /// words, then optionally random learned words. Words from later slots then shift left into
        /// any remaining gaps. If the unit ends up holding nothing usable, the base advances by a
        /// whole unit and the pass repeats.
        /// </summary>
        internal cNextUnitResult NextUnit(cSession vSession, int viUnitSize, int viTutUnitCont)
        {
            gM.AssertTrue(meModel != nModel.Leitner);
            // AdvanceTutPos must have consumed the finished positions before a new unit is built.
            gM.AssertTrue(mTutPosDones.Count == 0);

            // This duplicate-position check runs only when gV.Confirm(false) is true. It stops at
            // the first clash it finds.
            if (gV.Confirm(false))
            {
                Dictionary<int, int> vPosVocID = new Dictionary<int, int>();
                foreach (cVoc vVoc in mParentAct.mVF.Vocs)
                {
                    var vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                    if (vVocResult != null && !vVocResult.IsNewOutOnSupplyOrLearned)
                    {
                        int viTutPos = vVocResult.TutPos;
                        if (vPosVocID.ContainsKey(viTutPos))
                        {
                            cUI.MsgBoxNoTitle(gV.Tx(cUI.NoRes("Fehler: Die Vokabeleinträge ~1 ~2 und ~3 verweisen auf dieselbe TutPos ~4!"),
                                cUI.FallbackUI.msIdCaptDot, gV.CultStr(vPosVocID[viTutPos], true), gV.CultStr(vVoc.ID, true), gV.CultStr(viTutPos, true)),
                                cOS.MessageBoxIcon.None);
                            break;
                        }
                        else
                            vPosVocID.Add(viTutPos, vVoc.ID);
                    }
                }
            }

            NextUnitIncludeNewVocs();

            RefreshGraphState();

            // The array grows to at least the unit size. miCurUnitSize is set before filling,
            // since the slot indices below depend on it.
            ReDimToAsk(viUnitSize);

            miCurUnitSize = viUnitSize;

            bool pvbNotEmpty = false;

            do
            {
                // Every pass starts with empty slots, because the base may have moved in the
                // previous pass.
                for (int i = 0; i <= miMToAsk; i++)
                    mToAsk[i] = new cTutorialToAsk();

                // Tracks the highest relative slot any boxed word occupies. It bounds the left
                // shift below.
                int viCStat__hardMax = viUnitSize;
                cTutorialSupply vSupply = new cTutorialSupply(viUnitSize);
                pvbNotEmpty = false;

                foreach (cVoc vVoc in mParentAct.mVF.Vocs)
                {
                    cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                    if (vVocResult != null && !vVocResult.IsNewOutOrLearned)
                    {
                        if (vVocResult.IsOnSupply)
                        {
                            pvbNotEmpty = true;
                            vSupply.AddElem(vVoc.ID, vVocResult.TutPos);
                        }
                        else
                        if (vVocResult.TutBox > mTutSys.miNBox || vVocResult.TutPos <= miTutPos)
                        {
                            vVocResult.SetLearned();
                        }
                        else
                        {
                            int viTutPosDif = vVocResult.TutPos - miTutPos;
                            pvbNotEmpty = true;
                            // Slots are indexed relative to miTutPos. The array grows with 200
                            // spare places, so repeated large positions do not resize it every
                            // time.
                            if (viTutPosDif > miMToAsk)
                                ReDimToAsk(viTutPosDif + 200);
                            if (viTutPosDif > viCStat__hardMax)
                                viCStat__hardMax = viTutPosDif;
                            mToAsk[viTutPosDif] = new cTutorialToAsk(vVoc.ID, (int)vVocResult.TutBox);
                        }

                    }
                }

                if (!pvbNotEmpty)
                {
                    vSupply.Dispose();
                    return new cNextUnitResult(false);
                }

                int viUnfilled = 0;
                // Free slots inside the unit take supply words in order of their lowest supply
                // position. Box 0 marks a word that comes from the supply.
                for (int i = 1; i <= viUnitSize; i++)
                {
                    cTutorialToAsk oToAsk = mToAsk[i];

                    if (oToAsk.IsFree)
                    {
                        int viVocIDbSupply = vSupply.VocIDAtLowestElemPos(true);
                        if (viVocIDbSupply != -1)
                            oToAsk.miVocID = viVocIDbSupply;
                        else
                            viUnfilled++;
                        // A filled free slot gets box 0 as a supply word. An unfilled one is left
                        // free with box 0.
                        oToAsk.miBox = 0;
                    }
                }

                vSupply.Dispose();
                vSupply = null;

                if (viUnfilled > 0 && mbFillWithLearnedVocs)
                {
                    List<int> vLearned = new List<int>();

                    foreach (cVoc vVoc in mParentAct.mVF.Vocs)
                    {
                        cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);

                        // Candidates for filling are words already learned or beyond the last box.
                        // Each one is taken at most once, by swapping it with the last entry and
                        // removing it.
                        if (vVocResult != null && !vVocResult.IsNewOutOrOnSupply)
                            if (vVocResult.IsLearned || vVocResult.TutBox > mTutSys.miNBox)
                                vLearned.Add(vVoc.ID);
                    }
                    for (int i = 1; i <= viUnitSize; i++)
                    {
                        if (vLearned.Count > 0 && mToAsk[i].IsFree)
                        {
                            // Picks a random candidate, then overwrites it with the last entry and
                            // drops the last entry, so no word is used twice.
                            var ind = gV.RndInt(0, vLearned.Count - 1);

                            mToAsk[i] = new cTutorialToAsk(vLearned[ind], mTutSys.miNBox + 1);
                            vLearned[ind] = vLearned[vLearned.Count - 1];
                            vLearned.RemoveAt(vLearned.Count - 1);
                            viUnfilled--;
                        }
                    }
                }


                // shifting left for empty places:
                if (viUnfilled > 0 && viUnfilled < viUnitSize)
                {
                    int viMoveSource = viUnitSize;
                    for (int viMoveTarget = 1; viMoveTarget <= viUnitSize; viMoveTarget++)
                    {
                        if (viMoveSource > viCStat__hardMax)
                        {
                            break;
                        }

                        if (!mToAsk[viMoveTarget].IsFree)
                        {
                            continue;
                        }
                        // The source index only moves forward from the end of the unit, so each
                        // later word moves at most once.
                        while (viMoveSource < viCStat__hardMax)
                        {
                            viMoveSource++;
                            if (mToAsk[viMoveSource].miVocID > 0)
                            {
                                mToAsk[viMoveTarget] = mToAsk[viMoveSource];
                                mToAsk[viMoveSource] = new cTutorialToAsk();

                                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(mToAsk[viMoveTarget].miVocID, true);
                                // The moved word's stored box and position are updated, because
                                // its old slot is freed.
                                vVocResult.TutBox = (short)mToAsk[viMoveTarget].miBox;
                                vVocResult.TutPos = miTutPos + viMoveTarget;

                                viUnfilled--;
                                break;
                            }
                        }
                    }
                }

                // remove blocked entries:
                pvbNotEmpty = false;
                // Blocked entries from a previous WriteToAsk are cleared. Only the remaining real
                // words decide whether the unit holds anything.
                for (int i = 1; i <= viUnitSize; i++)
                {
                    cTutorialToAsk oToAsk = mToAsk[i];
                    if (oToAsk.IsBlocked)
                    {
                        oToAsk.Clear();
                    }
                    else if (!oToAsk.IsFree)
                        pvbNotEmpty = true;
                }
                // If nothing usable remains in the unit, the base advances by a whole unit and the
                // loop tries again. The loop stops only once a unit holds at least one word, or
                // returns early above when no candidate exists.
                if (pvbNotEmpty == false)
                    miTutPos += viUnitSize;

            } while (!pvbNotEmpty);


            return NextUnitStat(vSession, viUnitSize, viTutUnitCont);
        }

        /// <summary>
        /// With mbIncludeNewVocs, every new word is put on the supply under its own ID. The result
        /// lookup creates missing entries.
        /// </summary>
        private void NextUnitIncludeNewVocs()
        {
            // put new vocabulary on the supply:
            if (!mbIncludeNewVocs)
                return;
            foreach (cVoc vVoc in mParentAct.mVF.Vocs)
            {
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, true);

                if (vVocResult.IsNew)
                    vVocResult.SetToSupply(vVoc.ID);
            }
        }


        /// <summary>
        /// Summarises the unit slots 1..viUnitSize. It counts words per box, picks the sub-unit box
        /// range from viTutUnitCont, and selects words in that range by making their IDs positive
        /// (the others get negative IDs). It then adds the selected words to the graph-state mark
        /// counts and builds the progress text. Returns a found result with the lesson number and
        /// title.
        /// </summary>
        private cNextUnitResult NextUnitStat(cSession vSession, int viUnitSize, int viTutUnitCont)
        {
            cUI vUI = vSession.mUI;
            // Box counts are clamped to 0..17, so any box number above 17 is counted in slot 17.
            int[] vaiVocNums = new int[18];
            int viTutMinBox;
            int viTutMaxBox;

            for (int i = 0; i <= 17; i++)
                vaiVocNums[i] = 0;

            viTutMinBox = 17;
            viTutMaxBox = -1;

            // The minimum and maximum box start outside the range, so the first word sets both.
            for (int viAnsU = 1; viAnsU <= viUnitSize; viAnsU++)
            {
                if (!mToAsk[viAnsU].IsFree)
                {
                    int viAnsBox = gV.MinMaxInt(mToAsk[viAnsU].miBox, 0, 17);

                    vaiVocNums[viAnsBox]++;
                    if (viAnsBox < viTutMinBox)
                        viTutMinBox = viAnsBox;
                    if (viAnsBox > viTutMaxBox)
                        viTutMaxBox = viAnsBox;
                }
            }

            string vsSubUnitNumber = "";

            // viTutUnitCont splits the unit into sub-lessons. With 1, supply words form sub-unit
            // A. With 2, boxes 0 and 1 form A. With 3, only the lowest box is selected and its
            // letter is A plus the box number. Any other value keeps the whole range.
            switch (viTutUnitCont)
            {
                case 1:
                    if (viTutMinBox == 0)
                    {
                        viTutMaxBox = 0;
                        vsSubUnitNumber = "A";
                    }
                    else
                        vsSubUnitNumber = "B";
                    break;

                case 2:
                    if (viTutMinBox <= 1)
                    {
                        viTutMaxBox = 1;
                        vsSubUnitNumber = "A";
                    }
                    else
                        vsSubUnitNumber = "B";
                    break;

                case 3:
                    viTutMaxBox = viTutMinBox;
                    // The character code 65 + box gives the sub-unit letter: box 0 is 'A', box 1
                    // is 'B', and so on.
                    vsSubUnitNumber = ((char)(65 + viTutMinBox)).ToString();
                    break;
            }

            miSubUnitSel = 0;

            int viInUnit = 0;

            for (int viAnsU = 1; viAnsU <= viUnitSize; viAnsU++)
            {
                cTutorialToAsk oToAsk = mToAsk[viAnsU];
                if (!oToAsk.IsFree)
                {
                    // A negative ID marks a word in the unit that lies outside the selected
                    // sub-unit. SetFilterToUnit and the mark counts below skip it.
                    if (oToAsk.miBox < viTutMinBox || oToAsk.miBox > viTutMaxBox)
                        oToAsk.miVocID = -Math.Abs(oToAsk.miVocID);
                    else
                    {
                        oToAsk.miVocID = Math.Abs(oToAsk.miVocID);
                        miSubUnitSel++;
                    }
                    viInUnit++;
                }
            }

            int viMaxShoInd = viTutMinBox;
            if (viTutMinBox <= viTutMaxBox)
            {
                for (int i = viTutMaxBox; i >= viTutMinBox; i--)
                {
                    if (vaiVocNums[i] > vaiVocNums[viMaxShoInd])
                        viMaxShoInd = i;
                }
            }
            else
                viMaxShoInd = 1;

            viMaxShoInd = gV.MinMaxInt(viMaxShoInd, 1, mTutSys.miNBox);

            // Only selected words (positive IDs) add to the per-box mark counts.
            for (int i = 1; i <= viUnitSize; i++)
            {
                cTutorialToAsk oToAsk = mToAsk[i];
                if (oToAsk.miVocID > 0)
                {
                    int vn_Grp = gV.MinMaxInt(oToAsk.miBox, 0, 17);

                    mGraphState.miVocMarkCount[vn_Grp]++;
                }
            }

            #region TutUnitCnt

            // The lesson number is the unit number with the lowercased sub-unit letter. For
            // example, unit 4 with sub-unit A gives "4a".
            string vsLessonNumber = gV.CultStr(TutUnit, true) + vsSubUnitNumber.ToLower();

            string vsTutUnitNumber = "";

            if (vSession.mShow.TutUnit_UnitNumber)
                vsTutUnitNumber = gV.Tx(vUI.Res(5674, "Tutoriums-Lektion ~1"), vsLessonNumber);

            System.Text.StringBuilder vsTll = new System.Text.StringBuilder();
            // The text lists the unit size, then one group per box with its count.
            vsTll.AppendLine(" " + NextUnitVocNum(viInUnit, vUI).Trim() + ": ");
            bool actual_is_written = false;
            for (int i = 0; i <= 17; i++)
            {
                if (vaiVocNums[i] > 0)
                {
                    string resu;
                    // Box 0 is labelled as the supply, box miNBox + 1 as the learned area, and
                    // other boxes by number. Spaces become non-breaking spaces.
                    if (i == 0)
                        resu = gV.SReplace(vUI.Res(5675, "vom Vorrat"), ' ', '\u00A0', false);
                    else
                    if (i == mTutSys.miNBox + 1)
                        resu = gV.SReplace(vUI.Res(5676, "von Fläche 'Gelernt'"), ' ', '\u00A0', false);
                    else
                        resu = gV.SReplace(gV.Tx(vUI.Res(5677, "von Fläche ~1"), gV.CultStr(i)), ' ', '\u00A0', false);

                    // The group label repeats the split above. For example, with value 2, boxes 0
                    // and 1 are marked (A) and higher boxes (B).
                    string vs5 = "";
                    switch (viTutUnitCont)
                    {
                        case -1:
                        case 0:
                            vs5 = "";
                            break;

                        case 1:
                            vs5 = i == 0 ? "(A)" : "(B)";
                            break;

                        case 2:
                            vs5 = i <= 1 ? "(A)" : "(B)";
                            break;

                        case 3:
                            vs5 = "(" + ((char)(65 + i)).ToString() + ")";
                            break;
                    }

                    if (actual_is_written)
                        vsTll.AppendLine(",");

                    // When a single box holds the whole unit, the list is restarted so that it
                    // shows only that one group.
                    if (vaiVocNums[i] == viInUnit)
                    {
                        vsTll = new System.Text.StringBuilder();
                        vsTll.Append(vs5 + "\u00A0" + NextUnitVocNum(vaiVocNums[i], vUI) + "\u00A0" + resu);
                    }
                    else
                        vsTll.Append(vs5 + "\u00A0" + gV.CultStr(vaiVocNums[i]) + "\u00A0" + resu);

                    actual_is_written = true;
                }
            }

            vsTll.Append(".");

            #region sub unit
            if (gV.StrHasContent(vsSubUnitNumber))
            {
                string vsT = gV.Tx(vUI.Res(5678, "Unterlektion ~1:"), vsSubUnitNumber) + " " + NextUnitVocNum(miSubUnitSel, vUI).Trim();

                vsTll.AppendLine();
                vsTll.Append(vsT + ".");
            }
            #endregion

            if (gM.Skin.V4To6)
            {
                vsTll.AppendLine();
                vsTll.AppendLine();
                vsTll.Append(gV.Tx(vUI.Res(5680, "Insgesamt werden in diesem Tutorium ~1 V+einträge mit dem Tutorsystem '~2' behandelt."),
                                            gV.CultStr(mGraphState.VocCountSum(mTutSys, true), true), mTutSys.NameTranslated(vUI)));
                vsTll.Append(" ").Append(gV.Tx(vUI.Res(5681, "Sie haben bisher ~1 Punkte{{points}} gesammelt."),
                                                     gV.CultStr(Points, true)));
            }

            vsTll.AppendLine();
            vsTll.AppendLine();
            vsTll.Append("(");
            vsTll.Append(gV.Tx(vUI.Res(10318, "Stand des Tutorsystems: ~1."),
                                                                                    gV.CultStr(mtLastChangeTutSys, false)));
            if (gM.Skin.V4To6)
                vsTll.Append(" ").Append(vUI.Res(10319, "Bitte verwenden Sie die Schaltfläche 'Tutor und Zeitplan', wenn Sie das Tutorsystem aktualisieren oder ein anderes auswählen möchten."));
            else
                vsTll.Append(" ").Append(vUI.Res(10320, "Bitte klicken Sie im Aktivitätsplan auf das Zahnrad-Symbol, wenn Sie das Tutorsystem aktualisieren oder ein anderes auswählen möchten."));
            vsTll.Append(")");

            // The finished text goes to msTutProgressBoxText, behind a resource caption.
            msTutProgressBoxText = vUI.Res(5679, "Lernstoff für diese Lektion:") + " " + vsTll.ToString();

            return new cNextUnitResult(true, vsLessonNumber, vsTutUnitNumber);

            #endregion
        }


        #endregion


        /// <summary>
        /// Formats a count with the singular or plural word, joined by a non-breaking space.
        /// </summary>
        private static string NextUnitVocNum(int viNumOfVocs, cUI vUI)
        {
            return gV.CultStr(viNumOfVocs, true) + "\u00A0" +
                gV.SingOrPl(vUI.Res(5683, "V+eintrag"), vUI.Res(5684, "V+einträge"), viNumOfVocs);
        }



        /// <summary>
        /// Clears all filters, then filters every word whose result is neither new nor out. Returns
        /// the number filtered.
        /// </summary>
        internal int SetFilterToAllVocsInTutorial(cVocIDItems<cFilterSort> vFilterSorts, cVocIDItems<cTutResult> vTutResults, cVF vVF)
        {
            int vnCount = 0;

            cFilterSort.ClearAllFilters(vFilterSorts);
            foreach (cVoc vVoc in vVF.Vocs)
            {
                cTutResult vVocResult = vTutResults.ItemOfVocID(vVoc.ID, false);
                if (vVocResult != null && !vVocResult.IsNewOrOut)
                {
                    vFilterSorts.ItemOfVocID(vVoc.ID, true).Filter = true;
                    vnCount++;
                }
            }
            return vnCount;
        }

        /// <summary>
        /// Filters only the selected words of the current unit (positive IDs) and returns their
        /// count. SkipUnit relies on this filter.
        /// </summary>
        internal int SetFilterToUnit(cVocIDItems<cFilterSort> vFilterSorts)
        {
            cFilterSort.ClearAllFilters(vFilterSorts);

            int viUnitEint = 0;
            for (int viToAsk = 1; viToAsk <= miCurUnitSize; viToAsk++)
            {
                cTutorialToAsk oToAsk = mToAsk[viToAsk];
                if (oToAsk.miVocID > 0)
                {
                    vFilterSorts.ItemOfVocID(oToAsk.miVocID, true).Filter = true;
                    viUnitEint++;
                }
            }
            return viUnitEint;
        }

        /// <summary>
        /// Asks made on a given statistics day. It returns 0 for an index outside the list or a day
        /// without asks. For example, totals of 40, 0 and 65 on days 0 to 2 give 65 − 40 = 25 for
        /// day 2.
        /// </summary>
        private int VocsLearnedOfDay(int vjDay)
        {
            if (vjDay < 0 || vjDay >= mStatDays.Count)
                return 0;

            int viDayVocs = mStatDays[vjDay].miAsk;
            if (viDayVocs <= 0)
                return 0;

            // The asks of a day are the running total minus that of the last earlier day with a
            // smaller positive total. If no such day exists, the whole total counts.
            if (vjDay > 0)
            {
                for (int viDayInd = vjDay - 1; viDayInd >= 0; viDayInd--)
                {
                    int viDayAsked = mStatDays[viDayInd].miAsk;
                    if (viDayAsked > 0 && viDayAsked <= viDayVocs)
                        return viDayVocs - viDayAsked;
                }
            }

            return viDayVocs;

        }

        /// <summary>
        /// Builds the Leitner state. It counts boxed words due today and overdue by comparing the
        /// date part of each next date with today's calendar date, then sets the message, the
        /// colour (red with overdue words, yellow with only due words, window colour otherwise) and
        /// the suggested new and repetition counts.
        /// </summary>
        public cStateLeitner StateOfLeitner(cSession vSession)
        {
            gM.AssertTrue(meModel == nModel.Leitner);

            cUI vUI = vSession.mUI;

            cStateLeitner vState = new cStateLeitner();

            DateTime date = DateTime.Now;
            date = date.Date;
            double vtToday = date.ToOADate();

            int viCountNextDate_NOW = 0;
            int viCountNextDate_overdue = 0;

            foreach (cVoc oVoc in mParentAct.mVF.Vocs)
            {
                cTutResult oVocResult = mParentAct.mTutResults.ItemOfVocID(oVoc.ID, false);
                if (oVocResult != null && !oVocResult.IsNewOutOnSupplyOrLearned && oVocResult.TutBox <= mTutSys.miNBox)
                {
                    // Only the date part counts: a next date before today is overdue, and one
                    // equal to today is due.
                    int viRepetitionDateDif = gV.NumComp(Math.Floor(oVocResult.TutNextDate), vtToday);
                    if (viRepetitionDateDif < 0)
                        viCountNextDate_overdue++;
                    else if (viRepetitionDateDif == 0)
                        viCountNextDate_NOW++;
                }
            }


            float vfProgress = (float)mGraphState.Progress(mTutSys);
            int viVocCntSum = mGraphState.VocCountSum(mTutSys, true);

            // Today's statistics index uses the 4 a.m. shifted day, while the due counts above use
            // the calendar date.
            int viStatDayInd = IntOfNow - miStartDate;

            vState.mfProgress_100 = vfProgress * 100;

            int viLearnedOfDay = VocsLearnedOfDay(viStatDayInd);
            vState.miEntriesTrainedToday = viLearnedOfDay;

            int viVocCntDue = viCountNextDate_overdue + viCountNextDate_NOW;
            string vsMessage = null;
            #region vsMessage

            if (viVocCntDue > 0)
            {
                if (viCountNextDate_overdue > 0)
                {
                    vsMessage = gV.Tx(vUI.Res(5685, "Heute stehen ~1 V+einträge zur Wiederholung an (davon sind ~2 V+einträge überfällig)."), gV.CultStr(viVocCntDue, true), gV.CultStr(viCountNextDate_overdue, true));

                    vState.moProgressBackColor = vSession.mColors.Col(cColors.nType.TutUnitRed);
                }
                else
                {
                    vsMessage = gV.Tx(vUI.Res(5686, "Heute stehen ~1 V+einträge zur Wiederholung an."), gV.CultStr(viVocCntDue, true));
                    vState.moProgressBackColor = vSession.mColors.Col(cColors.nType.TutUnitYellow);
                }
                vsMessage += " " + vUI.Res(5687, "Zusätzlich können Sie angeben, wie viele neue V+einträge Sie ins Tutorsystem aufnehmen möchten.");
            }
            else
            {
                vsMessage = vUI.Res(5688, "Wiederholungs-V+einträge stehen heute nicht (bzw. nicht mehr) an.");
                vsMessage += " " + vUI.Res(5689, "Sie können angeben, wie viele neue V+einträge Sie ins Tutorsystem aufnehmen möchten.");
                vState.moProgressBackColor = vSession.mColors.Col(cColors.nType.SystemWindow);
            }

            if (gM.Skin.V4To6 && miNUnit < 5 && viLearnedOfDay == 0)
            {
                if (vSession.mShow.TrainTypeCount == 1)
                    vsMessage += " " + gV.Tx(vUI.Res(8450, "Klicken Sie rechts auf '~1' um die ausgewählten V+einträge zu trainieren."), vSession.mShow.TrainTypeName(vUI));
                else
                    vsMessage += " " + vUI.Res(5690, "Bitte wählen Sie anschließend einen Trainingstyp für die ausgewählten V+einträge.");
            }


            #endregion

            vState.msInfo = vsMessage;

            // New words fill up to the daily maximum minus the repetitions due today, but never
            // fewer than the daily minimum. For example, max 25 with 30 due gives the minimum of
            // 5.
            vState.miNewVocs = Math.Max(miNewVocsPerDayMax - viVocCntDue, miNewVocsPerDayMin);
            vState.miRepeatVocsDueToday = viCountNextDate_NOW;
            vState.miRepeatVocsOverdue = viCountNextDate_overdue;
            vState.miRepeatVocsSum = viVocCntDue;


            // The entries due today are the suggested new words plus all due and overdue
            // repetitions.
            vState.miEntriesDueToday = vState.miNewVocs + vState.miRepeatVocsSum;




            return vState;
        }

        /// <summary>
        /// Builds the state for the position models. The quota model, or an end-date course without
        /// plan days, gets a quota message. The end-date model compares progress with the planned
        /// targets of yesterday, today and the next higher day, and derives the planned and needed
        /// counts, the message, and the colours of the today and next-day bars.
        /// </summary>
        public cStateNonLeitner StateOfNonLeitner(cSession vSession)
        {
            gM.AssertTrue(meModel != nModel.Leitner);

            cUI vUI = vSession.mUI;
            cColors vColors = vSession.mColors;
            cStateNonLeitner vState = new cStateNonLeitner();

            // All three suggested sizes start at the user's unit size. LastSetting keeps it, and
            // the other two are replaced below where they can be computed.
            int viUsersUnitSize = miUsersUnitSize;

            int viUnitSizePlan = viUsersUnitSize;
            int viUnitSizeNec = viUsersUnitSize;
            int viUnitSizeLast = viUsersUnitSize;

            cVocsPerDayResult vRes = VocsPerDayFresh(true, mbThrowBack);
            int viNewVocsPerDay = vRes.miVocsPerDay;

            float vfProgress = (float)mGraphState.Progress(mTutSys);
            int viVocCntSum = mGraphState.VocCountSum(mTutSys, true);
            int viVocCntRep = mGraphState.VocCountSum(mTutSys, false);

            vState.mfProgress_100 = vfProgress * 100;

            int viToday = System.Convert.ToInt32(IntOfNow);
            int viStatDayInd = viToday - miStartDate;
            int viLearnedOfDay = VocsLearnedOfDay(viStatDayInd);
            vState.miEntriesTrainedToday = viLearnedOfDay;

            if (meModel == nModel.VocsPerDay || mPlanDays.Count == 0)
            {
                // The quota is capped by the number of words still to repeat, so a nearly finished
                // course does not ask for more words than it has.
                int viVocsPerDayStart = Math.Min(miVocsPerDayStart, viVocCntRep);

                vState.miEntriesDueToday = viVocsPerDayStart;
                viUnitSizePlan = miVocsPerDayStart;

                if (viLearnedOfDay > viVocsPerDayStart)
                {
                    vState.msInfo = gV.Tx(vUI.Res(5691, "Sie haben heute bereits ~1 V+einträge trainiert und damit das Tagespensum von ~2 V+einträgen übertroffen."), gV.CultStr(viLearnedOfDay, true), gV.CultStr(viVocsPerDayStart, true));
                    viUnitSizeNec = viVocsPerDayStart;
                }
                else if (viLearnedOfDay == viVocsPerDayStart)
                {
                    vState.msInfo = gV.Tx(vUI.Res(5692, "Sie haben das Tagespensum von ~1 V+einträgen heute genau erfüllt."), gV.CultStr(viVocsPerDayStart, true));
                    viUnitSizeNec = viVocsPerDayStart;
                }
                else if (viLearnedOfDay > 0)
                {
                    vState.msInfo = gV.Tx(vUI.Res(5693, "Als Tagespensum sind ~1 V+einträge vorgesehen; Sie haben heute bisher ~2 V+einträge trainiert."), gV.CultStr(viVocsPerDayStart, true), gV.CultStr(viLearnedOfDay, true));
                    // For example, a quota of 30 with 12 asked today suggests 18.
                    viUnitSizeNec = viVocsPerDayStart - viLearnedOfDay;
                }
                else
                {
                    string vs = gV.Tx(vUI.Res(5694, "Als Tagespensum sind ~1 V+einträge vorgesehen."), gV.CultStr(viVocsPerDayStart, true));

                    if (gM.Skin.V4To6 && miNUnit < 5)
                    {
                        if (vSession.mShow.TrainTypeCount == 1)
                            vs += " " + gV.Tx(vUI.Res(8451, "Klicken Sie rechts auf '~1' um die ausgewählten V+einträge zu trainieren."), vSession.mShow.TrainTypeName(vUI));
                        else
                            vs += " " + vUI.Res(5695, "Bitte wählen Sie einen Trainingstyp, mit dem Sie die ausgewählten V+einträge trainieren möchten, und bestimmen Sie ggf. das Lernsystem für die Lektion.");
                    }

                    vState.msInfo = vs;
                    viUnitSizeNec = viVocsPerDayStart;
                }

                vState.moProgressBackColor = vSession.mColors.Col(cColors.nType.SystemWindow);
                vState.SetSelect(meUnitSizeSuggestMode, viUnitSizePlan, viUnitSizeNec, viUnitSizeLast, viVocCntRep);
                vState.mbShowTodayAndNextDay = false;
                return vState;
            }

            // from here it is nModel.EndDate
            #region nModel.EndDate

            DateTime vtStart = gV.DtmOfInt(viToday);
            // A plan change made today hides the planned-versus-backlog breakdown, because
            // yesterday's targets no longer apply.
            bool vbIsLastDayChange = vtStart == mtLastChangeCurve.Date || vtStart == mtLastChangeDayIntensity.Date || vtStart == mtLastChangeEndDate.Date || vtStart == mtLastChangeTutSys.Date || vtStart == mtLastChangeTutSysNBox.Date;


            string vsMessage = "";
            float vfFrameProgress = 0; // planned progress for today

            float vfProgressTop = 0;

            int viProgressDayIndBottom = -1;
            float vfProgressBottom_1 = 0;

            // Before the start day no count is due, shown as -1.
            if (viStatDayInd < 0)
            {
                vState.miEntriesDueToday = -1;
                vfFrameProgress = 0;
                vfProgressBottom_1 = 0;
            }
            else if (viStatDayInd >= mPlanDays.Count)
            {
                // Past the plan end the due count is the user's unit size and both targets are
                // full progress.
                vState.miEntriesDueToday = viUsersUnitSize;
                vfFrameProgress = 1;
                vfProgressBottom_1 = 1;
                viProgressDayIndBottom = viStatDayInd;

                vsMessage = vUI.Res(5696, "Sie haben den geplanten Zeitrahmen des Tutoriums überschritten.");
                if (gM.Skin.V4To6) vsMessage += " " + vUI.Res(5697, "Klicken Sie auf 'Einstellungen', um einen neuen Zeitplan aufzustellen.");
                else vsMessage += " " + vUI.Res(10321, "Klicken Sie im Aktivitätsplan auf das Zahnrad-Symbol, um einen neuen Zeitplan aufzustellen.");
                vsMessage += " " + gV.Tx(vUI.Res(5698, "Insgesamt sind in diesem Tutorium noch ca. ~1 Abfragen vorgesehen."), gV.CultStr(vRes.miEstimatedAskCount, true));
            }
            else
            {
                vfFrameProgress = mPlanDays[viStatDayInd].mfProgress_1;

                // On the last plan day, the next-day target is full progress.
                if (viStatDayInd + 1 >= mPlanDays.Count)
                {
                    viProgressDayIndBottom = viStatDayInd + 1;
                    vfProgressBottom_1 = 1;
                }
                else
                {
                    // The next-day target is the first later day whose target is above today's. If
                    // none is higher, today's index is kept.
                    viProgressDayIndBottom = viStatDayInd;
                    for (int i = viStatDayInd + 1; i < mPlanDays.Count; i++)
                        if (mPlanDays[i].mfProgress_1 > vfFrameProgress)
                        {
                            viProgressDayIndBottom = i;
                            break;
                        }
                    vfProgressBottom_1 = mPlanDays[viProgressDayIndBottom].mfProgress_1;
                }

                int viProgressDayIndTop = -1;
                float vfProgressTop_1 = 0;
                // The earlier target is yesterday's, capped at today's. On the first day it is 0.
                if (viStatDayInd <= 0)
                {
                    viProgressDayIndTop = -1;
                    vfProgressTop_1 = 0;
                }
                else
                {
                    viProgressDayIndTop = viStatDayInd - 1;
                    vfProgressTop_1 = mPlanDays[viProgressDayIndTop].mfProgress_1;
                }
                if (vfProgressTop_1 > vfFrameProgress)
                    vfProgressTop_1 = vfFrameProgress;

                if (viStatDayInd <= 0)
                    vfProgressTop = 0;
                else
                {
                    int viActProgressDayInd = viStatDayInd;
                    // Steps back from tomorrow to the latest day whose target lies below today's.
                    // That day's target becomes the red threshold.
                    for (int i = Math.Min(viStatDayInd + 1, mPlanDays.Count - 1); i >= 0; i--)
                    {
                        cPlanDay oPlanDay = mPlanDays[i];
                        if (oPlanDay.mfProgress_1 > 0 && oPlanDay.mfProgress_1 < vfFrameProgress)
                        {
                            viActProgressDayInd = i;
                            break;
                        }
                        else if (i == 0)
                        {
                            viActProgressDayInd = i;
                            break;
                        }
                    }
                    vfProgressTop = mPlanDays[viActProgressDayInd].mfProgress_1;
                }
                if (vfProgressTop > vfFrameProgress)
                    vfProgressTop = vfFrameProgress;

                #region Vocs to Learn Today

                float vfMyPartsRest = 1 - vfProgress;
                int vnEntriesRelevantForToday = 0;
                int viEntriesRelevantForToday_Bottom = 0;

                if (vfMyPartsRest > 0)
                {
                    // Converts a share of the plan into asks. The estimated asks cover what
                    // remains, 1 - progress. So today's plan share is the step from yesterday's
                    // target to today's, and the needed count is the step from the current
                    // progress to today's target. For example, 600 asks left at progress 0.4, with
                    // targets 0.5 and 0.45, give 600*0.05/0.6 = 50 planned and 600*0.1/0.6 = 100
                    // needed.
                    vnEntriesRelevantForToday = Convert.ToInt32(vRes.miEstimatedAskCount * (vfFrameProgress - vfProgressTop_1) / vfMyPartsRest);
                    viEntriesRelevantForToday_Bottom = Convert.ToInt32(vRes.miEstimatedAskCount * (vfFrameProgress - vfProgress) / vfMyPartsRest);

                    vnEntriesRelevantForToday = Math.Min(vnEntriesRelevantForToday, viVocCntRep);
                    viEntriesRelevantForToday_Bottom = Math.Min(viEntriesRelevantForToday_Bottom, viVocCntRep);

                    viUnitSizePlan = vnEntriesRelevantForToday;
                    viUnitSizeNec = viEntriesRelevantForToday_Bottom;
                }
                else
                {
                    vnEntriesRelevantForToday = 0;
                    viEntriesRelevantForToday_Bottom = 0;
                }

                vState.miEntriesDueToday = 0;

                // At or ahead of today's target nothing more is due. The message names the day
                // reached or the lead in asks.
                if (vfProgress >= vfFrameProgress)
                {
                    // Any lead shows as a positive value: today's target minus the progress is
                    // negative when the learner is ahead.
                    int viCountTutorialDif = -viEntriesRelevantForToday_Bottom;

                    int viClosestPlanDayInd = viStatDayInd;
                    float vfClosestProgress = mPlanDays[viStatDayInd].mfProgress_1;
                    // Finds the furthest plan day whose target the progress has already passed, so
                    // the message can name the day the learner has reached.
                    for (int i = Math.Min(viStatDayInd + 1, mPlanDays.Count - 1); i < mPlanDays.Count; i++)
                    {
                        cPlanDay oDay = mPlanDays[i];
                        if (vfProgress <= oDay.mfProgress_1)
                            break;
                        else
                        if (oDay.mfProgress_1 > vfClosestProgress)
                        {
                            viClosestPlanDayInd = i;
                            vfClosestProgress = oDay.mfProgress_1;
                        }
                    }

                    if (viClosestPlanDayInd > viStatDayInd)
                    {
                        int viDay = miStartDate + viClosestPlanDayInd;
                        string vsNextDay = gV.CultStr((gV.DtmOfInt(viDay)).Day) + ".\u00A0" + gV.CultStr(gV.DtmOfInt(viDay).Month) + ".";
                        vsMessage = gV.Tx(vUI.Res(5699, "Sie haben so weit gelernt{{-}}, wie es für den ~1 vorgesehen war; Ihr Vorsprung beträgt ca. ~2 Abfragen!"), vsNextDay, gV.CultStr(viCountTutorialDif, true));
                    }
                    else if (viCountTutorialDif > 0)
                    {
                        vsMessage = gV.Tx(vUI.Res(5700, "Sie liegen im Zeitplan und haben einen kleinen Vorsprung von ca. ~1 Abfragen."), gV.CultStr(viCountTutorialDif, true));
                    }
                    else
                        vsMessage = vUI.Res(5701, "Sie liegen genau im Zeitplan.");
                }
                else
                {
                    // Behind today's target, the needed count is due and the message may split it
                    // into planned work and backlog.
                    if (viEntriesRelevantForToday_Bottom > 0)
                    {
                        vState.miEntriesDueToday = viEntriesRelevantForToday_Bottom;

                        // When the planned and needed counts are equal, or a plan setting changed
                        // today, or the plan difference is not to be shown, only the plain count
                        // is given. Note the non-short-circuit '|'.
                        if (viEntriesRelevantForToday_Bottom == vnEntriesRelevantForToday | vbIsLastDayChange || !vSession.mWinOpt.mTutUnitOpt.mbShowPlanDif)
                            vsMessage = gV.Tx(vUI.Res(5702, "Um im Zeitplan zu bleiben, trainieren Sie heute noch ca. ~1!"), ShowStateVocSingOrPl(viEntriesRelevantForToday_Bottom, vUI));
                        else if (viEntriesRelevantForToday_Bottom > vnEntriesRelevantForToday)
                            vsMessage = gV.Tx(vUI.Res(5703, "Um im Zeitplan zu bleiben, trainieren Sie heute noch ca. ~1 (~2 planmäßig + ~3 Rückstand)!"), ShowStateVocSingOrPl(viEntriesRelevantForToday_Bottom, vUI)
                                                    , ShowStateVocSingOrPl(vnEntriesRelevantForToday, vUI)
                                                    , ShowStateVocSingOrPl(viEntriesRelevantForToday_Bottom - vnEntriesRelevantForToday, vUI));
                        else
                            vsMessage = gV.Tx(vUI.Res(5704, "Um im Zeitplan zu bleiben, trainieren Sie heute noch ca. ~1 (insgesamt waren für heute ~2 geplant)!"), ShowStateVocSingOrPl(viEntriesRelevantForToday_Bottom, vUI), ShowStateVocSingOrPl(vnEntriesRelevantForToday, vUI));
                    }
                }

                // Appends the remaining-days sentence only when both display options allow it. On
                // the last plan day a separate sentence is used.
                if (vSession.mWinOpt.mTutUnitOpt.mbShowRemainingDays && vSession.mShow.TutUnit_RemainingDays)
                {
                    if (viStatDayInd + 1 == mPlanDays.Count)
                        vsMessage += " " + vUI.Res(5705, "Heute ist der letzte Tag des Tutoriums.");
                    else
                        vsMessage += " " + gV.Tx(vUI.Res(5706, "Bis zum Ende des Tutoriums sind noch ~1 Lerntage eingeplant, an denen Sie durchschnittlich etwa ~2 V+einträge trainieren."), gV.CultStr(vRes.miRemainingLearnDays, true), gV.CultStr(vRes.miVocsPerDay, true));
                }

                #endregion


            }

            #endregion

            vState.msInfo = vsMessage;

            vState.mfProgressDueToday_100 = vfFrameProgress * 100;

            // Red means progress is behind the earlier target, yellow means it is behind today's
            // target, and green means today's target is met.
            if (vfProgress < vfProgressTop)
            {
                vState.moProgressBackColor = vColors.Col(cColors.nType.TutUnitRed);
                vState.moProgressDueTodayBackColor = vColors.Col(cColors.nType.TutUnitRed);
            }
            else if (vfProgress < vfFrameProgress)
            {
                vState.moProgressBackColor = vColors.Col(cColors.nType.TutUnitYellow);
                vState.moProgressDueTodayBackColor = vColors.Col(cColors.nType.TutUnitYellow);
            }
            else
            {
                vState.moProgressBackColor = vColors.Col(cColors.nType.TutUnitGreen);
                vState.moProgressDueTodayBackColor = vColors.Col(cColors.nType.TutUnitGreen);
            }

            // The next-day bar turns green once its target is reached.
            if (vfProgress >= vfProgressBottom_1)
            {
                vState.moProgressDueNextDayBackColor = vColors.Col(cColors.nType.TutUnitGreen);
            }
            else
            {
                vState.moProgressDueNextDayBackColor = vColors.Col(cColors.nType.SystemWindow);
            }

            vState.mfProgressDueNextDay_100 = vfProgressBottom_1 * 100;

            vState.msNextDayCaption = DayCaption(miStartDate + viProgressDayIndBottom, vUI);

            // Kept so that StatusReset can restore the next-day caption and colour after the mouse
            // peek ends.
            mLastStateEndDate = vState;
            vState.SetSelect(meUnitSizeSuggestMode, viUnitSizePlan, viUnitSizeNec, viUnitSizeLast, viVocCntRep);
            vState.mbShowTodayAndNextDay = true;
            return vState;
        }

        private string DayCaption(int viDate, cUI vUI)
        {
            int vnDif = viDate - IntOfNow;
            // Dates more than six days ahead get a full date. Closer dates get today, tomorrow,
            // the day after, or a weekday name. Past dates also reach the weekday switch.
            if (vnDif > 6) return gV.Tx(vUI.Res(5717, "Soll für den ~1:"), gV.CultStr(gV.DtmOfInt(viDate), false));

            // For example, a past date, or one three to six days ahead, falls through to the
            // weekday switch. Day number 45004 gives 45004 % 7 = 1.
            switch (vnDif)
            {
                case 0: return vUI.Res(5707, "Soll für heute:");
                case 1: return vUI.Res(5708, "Soll für morgen:");
                case 2: return vUI.Res(5709, "Soll für übermorgen:");
                default:
                    // The weekday is taken from the day number modulo 7. Day numbers here follow
                    // the OLE-date count, where 0 falls on a Saturday.
                    switch (viDate % 7)
                    {
                        case 0: return vUI.Res(5710, "Soll für Sonnabend:");
                        case 1: return vUI.Res(5711, "Soll für Sonntag:");
                        case 2: return vUI.Res(5712, "Soll für Montag:");
                        case 3: return vUI.Res(5713, "Soll für Dienstag:");
                        case 4: return vUI.Res(5714, "Soll für Mittwoch:");
                        case 5: return vUI.Res(5715, "Soll für Donnerstag:");
                        case 6: return vUI.Res(5716, "Soll für Freitag:");
                        default: gM.UnexpectedCase(""); return "";
                    }
            }
        }

        /// <summary>
        /// Exactly one word uses the singular resource. Every other count, 0 included, uses the
        /// plural.
        /// </summary>
        private static string ShowStateVocSingOrPl(int viNVoc, cUI vUI)
        {
            if (viNVoc == 1)
                return vUI.Res(5718, "1 V+eintrag");
            else return gV.Tx(vUI.Res(5719, "~1 V+einträge"), gV.CultStr(viNVoc, true));
        }


        /// <summary>
        /// Paints the status bar for end-date courses: the progress fill, then one vertical tick
        /// per plan target. Today's tick is drawn with the current-day brush and a taller height.
        /// It also stores the offset and factor that StatusMove uses to map the mouse back.
        /// </summary>
        internal void StatusPaint(cColors vColors, System.Drawing.Graphics g, System.Drawing.Size vsizClientSize)
        {
            if (meModel != nModel.EndDate || mPlanDays.Count == 0)
                return;

            int viClientWidth = vsizClientSize.Width;
            int viClientHeight = vsizClientSize.Height;

            // This is a one-based day index, so the plan line at index viI is today when viI + 1
            // equals it.
            int viStatDayInd = IntOfNow - miStartDate + 1;

            g.Clear(vColors.Col(cColors.nType.TutUnitProgressDesk));
            miPicStatusOffset = 1;
            // The width less the borders maps progress 0..1 to pixels. StatusMove reads the offset
            // and factor stored here, and returns null until a paint has set them.
            mfPicStatusFac = viClientWidth - 3;

            // own tutorial progress:

            SolidBrush oBrush = new SolidBrush(vColors.Col(cColors.nType.TutUnitProgressBar));
            // For example, a width of 103 gives a factor of 100, and progress 0.5 gives a fill
            // width of 1 + 50 = 51 pixels from x 1.
            g.FillRectangle(oBrush, miPicStatusOffset, 1, Convert.ToInt32(miPicStatusOffset + mfPicStatusFac * mGraphState.Progress(mTutSys)), viClientHeight - 2);
            oBrush.Dispose();

            #region plan lines

            float vfMaxProg_1 = 1;
            SolidBrush oBrush2 = new SolidBrush(vColors.Col(cColors.nType.TutUnitProgressLine));
            SolidBrush oBrush3 = new SolidBrush(vColors.Col(cColors.nType.TutUnitProgressLineCur));
            // Going from the last day backwards, a line is drawn only when its target is not above
            // the one already drawn. Falling and zero targets are skipped, so the lines step down
            // monotonically.
            for (int viI = mPlanDays.Count - 1; viI >= 0; viI--)
            {
                cPlanDay oPlanDay = mPlanDays[viI];
                if (oPlanDay.mfProgress_1 > vfMaxProg_1 || oPlanDay.mfProgress_1 <= 0)
                    continue;

                vfMaxProg_1 = oPlanDay.mfProgress_1;

                float vfLineHeightFac;
                // For example, with a height of 20, today's tick starts at y 4 and is 10 high.
                // Other ticks start at y 8 and are 2 high.
                if (viI + 1 == viStatDayInd)
                {
                    oBrush = oBrush3;
                    vfLineHeightFac = 0.25f;
                }
                else
                {
                    oBrush = oBrush2;
                    vfLineHeightFac = 0.44f;
                }

                int viLineX = Convert.ToInt32(miPicStatusOffset + mfPicStatusFac * oPlanDay.mfProgress_1);
                int viLineY = Convert.ToInt32(vfLineHeightFac * viClientHeight - 1);
                int viLineWidth = 1;
                int viLineHeight = Convert.ToInt32((1 - 2 * vfLineHeightFac) * viClientHeight);

                g.FillRectangle(oBrush, viLineX, viLineY, viLineWidth, viLineHeight);
            }

            #endregion

            oBrush3.Dispose();
            oBrush2.Dispose();

        }


        /// <summary>
        /// Maps a mouse x position back to progress and picks the nearest plan tick, using the same
        /// backward filter as StatusPaint. It fills a peek state with that day's date, target and
        /// optional hint text. Before the first paint it returns null, and on an exception it
        /// returns StatusReset.
        /// </summary>
        public cStatusPeek StatusMove(cSession vSession, int viX_px, int viY_px, string vsDoneText, string vsDoTodayText)
        {
            // is called only if meModel = nModel.EndDate

            cStatusPeek oState = new cStatusPeek();
            try
            {
                if (mfPicStatusFac == 0)
                    return null;
                // If no tick qualifies, the last plan day is used.
                int viProgressDayIndNext = mPlanDays.Count;

                float vfProgressMinDif_1 = 1;
                // For example, offset 1 and factor 100 map x 51 to progress 0.5.
                float vfProgress_1 = (float)(viX_px - miPicStatusOffset) / mfPicStatusFac;
                float vfPrevProgress_1 = 1;
                // Finds the plan line nearest the mouse position, walking backwards with the same
                // monotonic filter as StatusPaint. On a tie the earlier day wins.
                for (int i = mPlanDays.Count - 1; i >= 0; i--)
                {
                    float vfProgress = mPlanDays[i].mfProgress_1;
                    if (vfProgress <= vfPrevProgress_1 && vfProgress > 0)
                    {
                        vfPrevProgress_1 = vfProgress;
                        float vfDif_1 = Math.Abs(vfProgress - vfProgress_1);
                        if (vfDif_1 <= vfProgressMinDif_1)
                        {
                            viProgressDayIndNext = i + 1;
                            vfProgressMinDif_1 = vfDif_1;
                        }
                    }
                }

                cUI vUI = vSession.mUI;
                string vsDate = gV.CultStr(gV.DtmOfInt(miStartDate + viProgressDayIndNext - 1), false);

                oState.moProgressDuePeekDayBackColor = vSession.mColors.Col(cColors.nType.SystemWindow);

                oState.msPeekDayCaption = gV.Tx(vUI.Res(5720, "Soll für den ~1:"), vsDate);
                oState.mfProgressDuePeekDay_100 = mPlanDays[viProgressDayIndNext - 1].mfProgress_1 * 100;

                if (vSession.mShow.TutUnit_Target)
                    oState.msTarget = null;
                else
                {

                    System.Text.StringBuilder vsb = new System.Text.StringBuilder();

                    if (!vSession.mShow.TutUnit_ProgressPerc)
                        vsb.Append(gV.Tx(vUI.Res(8452, "Bisher bearbeitet (blauer Balken): ~1"), vsDoneText) + "\r\n");

                    vsb.Append(gV.Tx(vUI.Res(8453, "Soll für heute (rote Markierung): ~1"), vsDoTodayText));

                    // The line for the peeked day is added only when that day is not today's date.
                    if (gV.DtmOfInt(miStartDate + viProgressDayIndNext - 1).Date != DateTime.Now.Date)
                        vsb.Append("\r\n" + gV.Tx(vUI.Res(8454, "Soll für den ~1 (Mausposition): ~2"), vsDate, gV.CultStr(oState.mfProgressDuePeekDay_100, 2, false, false) + " %"));

                    oState.msTarget = vsb.ToString();
                }
            }
            catch
            {
                oState = StatusReset();
            }
            return oState;
        }


        /// <summary>
        /// Returns the next-day caption, target and colour of the last end-date state, so the bar
        /// shows its normal target once the mouse leaves. Without such a state only an empty peek
        /// is returned.
        /// </summary>
        public cStatusPeek StatusReset()
        {
            cStatusPeek oState = new cStatusPeek();
            if (mLastStateEndDate != null)
            {
                oState.mfProgressDuePeekDay_100 = mLastStateEndDate.mfProgressDueNextDay_100;
                oState.msPeekDayCaption = mLastStateEndDate.msNextDayCaption;
                oState.moProgressDuePeekDayBackColor = mLastStateEndDate.moProgressDueNextDayBackColor;
            }

            oState.msTarget = null;

            return oState;
        }

        /// <summary>
        /// Only refreshes the box counts from the current results.
        /// </summary>
        internal void EvaluateEnd()
        {
            RefreshGraphState();
        }

        public int Points { get { return miNPoint; } set { miNPoint = value; } }
        public DateTime LastActivity
        {
            get { return mtLastActivity; }
            set { mtLastActivity = value; }
        }


        public gM.nTT DefaultTrainType { get { return meDefaultTrainType; } }
        public gM.nTTVariant DefaultTrainTypeVariant { get { return meDefaultTrainTypeVariant; } }
        public gM.nLearnMode DefaultLearnMode { get { return meDefaultLearnMode; } }
        private void ClearDefaultTrainType()
        {
            meDefaultTrainType = gM.nTT.None;
            meDefaultTrainTypeVariant = gM.nTTVariant.None;
            meDefaultLearnMode = gM.nLearnMode.None;
        }

        internal void SetDefaultTrainType(gM.nTT veTrainType, gM.nTTVariant veTrainTypeVariant, gM.nLearnMode veLearnMode)
        {
            meDefaultTrainType = veTrainType;
            meDefaultTrainTypeVariant = veTrainTypeVariant;
            meDefaultLearnMode = veLearnMode;
        }

        /// <summary>
        /// Percent progress, from freshly recounted boxes.
        /// </summary>
        public float Progress()
        {
            RefreshGraphState();
            return (float)(mGraphState.Progress(mTutSys) * 100);
        }

        /// <summary>
        /// Only a progress of exactly 100 counts as finished. For example, 99.999 is reported as
        /// aborted at that percentage.
        /// </summary>
        public string TutEndInfo(cUI vUI)
        {
            float vfProgress_100 = Progress();
            // Exactly 100 is reported as a finished course. Anything below it counts as aborted.
            if (vfProgress_100 == 100)
                return vUI.Res(3558, "Sie haben das Tutorium erfolgreich beendet!");     // successful end
            else
                return gV.Tx(vUI.Res(3559, "Sie haben das Tutorium bei ~1% abgebrochen."), gV.CultStr(vfProgress_100, 3, false, false));             // aborted
        }

        public string TutEndPointsInfo(cUI vUI)
        {
            return gV.Tx(vUI.Res(3560, "Sie haben in diesem Tutorium ~1 Punkte{{points}} gesammelt."), gV.CultStr(Points, true));
        }

        /// <summary>
        /// Number of the next unit, one more than the units finished.
        /// </summary>
        internal int TutUnit { get { return miNUnit + 1; } }

        /// <summary>
        /// Calendar days from today to the end, inclusive, never below 0. For example, end 110 and
        /// today 105 give 6.
        /// </summary>
        internal int RemainingDays_UNUSED(int viTodayDate)
        {
            return Math.Max(miEndDate - viTodayDate + 1, 0);
        }

        /// <summary>
        /// Counts the plan days with intensity above 0 from today (or from the start, if today is
        /// earlier) to the end date. For example, start 100, end 104, today 102 and intensities 1,
        /// 0, 2, 0, 3 give 2.
        /// </summary>
        internal int RemainingLearnDays(int viTodayDate)
        {
            int pvnDays = 0;
            if (viTodayDate <= miEndDate)
                for (int i = Math.Max(viTodayDate - miStartDate, 0); i <= miEndDate - miStartDate; i++)
                {
                    // Assumes mPlanDays covers every index up to miEndDate - miStartDate.
                    if (mPlanDays[i].mhIntensity > 0)
                        pvnDays++;
                }
            return pvnDays;
        }

        /// <summary>
        /// The index is a plan day index from the start, not a date.
        /// </summary>
        internal short GetDayIntensity(int vjDay)
        {
            return mPlanDays[vjDay].mhIntensity;
        }

        internal void SetDayIntensity(int vjDay, short vhValue)
        {
            mPlanDays[vjDay].mhIntensity = vhValue;
        }

        internal DateTime StartDate { get { return gV.DtmOfInt(miStartDate); } }
        internal DateTime LastDate { get { return gV.DtmOfInt(miLastDate); } }
        internal float LastProgress_100 { get { return mfLastProgress_1 * 100; } }
        internal DateTime NextRegularDate { get { return gV.DtmOfInt(miNextRegDate); } }
        internal DateTime NextNecessaryDate { get { return gV.DtmOfInt(miNextNecDate); } }
        internal int StartDateInt { get { return miStartDate; } }

        public DateTime EndDate { get { return gV.DtmOfInt(miEndDate); } }
        public int EndDateInt { get { return miEndDate; } }
        public DateTime EndDateMin { get { return gV.DtmOfInt(EndDateMinInt); } }
        /// <summary>
        /// The end date lies between start + 1 and start + 3652, giving 2 to 3653 plan days.
        /// </summary>
        internal int EndDateMinInt { get { return miStartDate + miDAY_COUNT_MIN - 1; } }
        public DateTime EndDateMax { get { return gV.DtmOfInt(EndDateMaxInt); } }
        internal int EndDateMaxInt { get { return miStartDate + miDAY_COUNT_MAX - 1; } }

        internal int UnitSelCount { get { return miSubUnitSel; } }

        /// <summary>
        /// Array.Resize keeps the existing flags, and new places start as false.
        /// </summary>
        private void RedimTraitOn(int viNewDim)
        {

            // The array is only ever enlarged, never shrunk. GetUpperBound is the last index, so a
            // request equal to the current length also resizes, which leaves the length unchanged.
            if (mbTraitOns == null || viNewDim > mbTraitOns.GetUpperBound(0))
            {
                Array.Resize(ref mbTraitOns, viNewDim);
            }
        }

        internal cGraphState GraphState { get { return mGraphState; } }
        /// <summary>
        /// Uses the current box counts without refreshing them first.
        /// </summary>
        public bool IsNewTut { get { return mGraphState.Progress(mTutSys) == 0; } }
        internal cSys TutSys { get { return mTutSys; } }

        /// <summary>
        /// Counts words that have left the supply: results that are neither new, out nor on the
        /// supply.
        /// </summary>
        public int VocsAsked
        {
            get
            {
                int vnAsked = 0;
                foreach (cVoc oVoc in mParentAct.mVF.Vocs)
                {
                    cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(oVoc.ID, false);
                    if (vVocResult != null && !vVocResult.IsNewOutOrOnSupply)
                        vnAsked++;
                }
                return vnAsked;
            }
        }

        /// <summary>
        /// Counts words that have left the supply and are learned or past the last box.
        /// </summary>
        public int VocsLearned
        {
            get
            {
                int viLearned = 0;
                foreach (cVoc oVoc in mParentAct.mVF.Vocs)
                {
                    cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(oVoc.ID, false);
                    if (vVocResult != null && !vVocResult.IsNewOutOrOnSupply)
                        if (vVocResult.IsLearned || vVocResult.TutBox > mTutSys.miNBox)
                            viLearned++;
                }
                return viLearned;
            }
        }

        public bool ThrowBack { get { return mbThrowBack; } }
        internal void SetTutSys(cSys vSourceSys)
        {
            mTutSys.CopyFrom(vSourceSys);
        }

        private int EstimatedAskCount_UNUSED(bool vbThrowBack)
        {
            RefreshGraphState();
            return EstimatedAskCount(mGraphState, vbThrowBack);
        }

        /// <summary>
        /// Estimates how many asks remain until every word is learned. It simulates rounds on a new
        /// cGraphState filled by CopyVocCount. In each round every non-empty box is asked once, and
        /// its words split into the right-answer box and the wrong-answer box by an estimated
        /// success rate. Since boxes are visited in rising order, words moved forward can be asked
        /// again in the same round.
        /// </summary>
        internal int EstimatedAskCount(cGraphState vGraphState, bool vbThrowBack)
        {

            cGraphState graphState = new cGraphState();
            graphState.CopyVocCount(vGraphState, mTutSys);

            // One place per box from the supply to miNBox. The place after that is not filled.
            float[] bProb = new float[mTutSys.miNBox + 2];

            for (int viBoxPas = 0; viBoxPas <= mTutSys.miNBox; viBoxPas++)
            {
                // The supply (box 0) uses refuse band 0, and every other box uses band 1.
                int vaiRef = viBoxPas == 0 ? 0 : 1;
                bool viRecIndenotexisd = false;
                if (mTutBoxStat != null)
                {
                    bProb[viBoxPas] = mTutBoxStat.ProbRight(viBoxPas);
                    // A negative rate from the box statistics means no recorded data.
                    viRecIndenotexisd = bProb[viBoxPas] >= 0;
                }
                // When a box has no recorded statistics, the chance of a right answer is taken as
                // the midpoint of the refuse band. The result is then capped so that the estimate
                // never refuses more than miRefuseMax. For example, refuse values 0 and 30 give
                // 0.85, with a floor of 0.7.
                if (!viRecIndenotexisd)
                    bProb[viBoxPas] = 1 - (((float)miRefuseMin[vaiRef] + (float)miRefuseMax[vaiRef]) / 2 / 100);

                // but never causes further refuse:
                bProb[viBoxPas] = Math.Max(bProb[viBoxPas], 1 - ((float)miRefuseMax[vaiRef] / 100));
            }

            int viAskCount = 0;
            // This simulates rounds in which every word in a box is asked once and split between
            // the right box and the wrong box. At least one word per box always counts as right,
            // so every round makes progress.
            while (!graphState.EverythingLearned(mTutSys))
            {
                for (int viBoxPas = 0; viBoxPas <= mTutSys.miNBox; viBoxPas++)
                {
                    int viVocCountForBuf = graphState.miVocCount[viBoxPas];

                    if (viVocCountForBuf > 0)
                    {
                        viAskCount = viAskCount + viVocCountForBuf;

                        // Forcing at least one right answer per box keeps a box with a low success
                        // rate from trapping words forever, which would make the loop endless.
                        int vnRig = Math.Max(Convert.ToInt32(viVocCountForBuf * bProb[viBoxPas]), 1);
                        int vnWri = viVocCountForBuf - vnRig;

                        // Supply words move as if in box 1. A system without boxes sends every
                        // word to box 1.
                        int viBoxRig = mTutSys.miNBox == 0 ? 1 : mTutSys.RBox(viBoxPas == 0 ? 1 : viBoxPas);
                        int viBoxWri = mTutSys.miNBox == 0 ? 1 : mTutSys.WBox(viBoxPas == 0 ? 1 : viBoxPas, vbThrowBack);

                        graphState.miVocCount[viBoxPas] = 0;
                        graphState.miVocCount[viBoxRig] += vnRig;
                        graphState.miVocCount[viBoxWri] += vnWri;
                    }
                }
            }

            return viAskCount;
        }

        public int TraitUsedCount { get { return miTraitUsedCount; } }
        /// <summary>
        /// An index outside the used range reads as off.
        /// </summary>
        public bool TraitOn(int vjITrait)
        {
            return vjITrait >= 0 && vjITrait < miTraitUsedCount && mbTraitOns[vjITrait];
        }




        internal bool HasTrait
        {
            get
            {
                for (int i = 0; i < miTraitUsedCount; i++)
                {
                    if (mbTraitOns[i])
                        return true;
                }
                return false;

            }
        }

        internal int CurUnitSize
        {
            get { return miCurUnitSize; }
        }

        internal int UsersUnitSize
        {
            get { return miUsersUnitSize; }
            set { miUsersUnitSize = value; }
        }

        /// <summary>
        /// For example, with today 100, a regular date of 99 and a necessary date of 100, the
        /// result is Fast. A necessary date of 98 gives VeryFast. Unset dates (0) never trigger.
        /// </summary>
        internal cTutorBlink.nIntensity CheckCalendarCalcIntensity(int viTodayDate)
        {
            cTutorBlink.nIntensity vIntensity = cTutorBlink.nIntensity.None;
            // The reminder blinks slowly on a regular day, fast when today is the necessary day,
            // and very fast when the necessary day is overdue. Necessary dates take precedence.
            if (miNextRegDate > 0)
                if (miNextRegDate <= viTodayDate)
                    vIntensity = cTutorBlink.nIntensity.Slow;
            if (miNextNecDate > 0)
                if (miNextNecDate <= viTodayDate)
                {
                    if (miNextNecDate == viTodayDate)
                        vIntensity = cTutorBlink.nIntensity.Fast;
                    else
                        vIntensity = cTutorBlink.nIntensity.VeryFast;
                }
            return vIntensity;
        }

        internal float[] CheckCalendarCalcVar(int viTodayDate)
        {
            float[] vTemp = new float[31];


            // Builds a calendar value table with 31 fixed slots. Slots 18 to 22 hold counts of
            // active plan days up to the last learned, next regular, next necessary and today's
            // dates. Slots 19 to 21 then turn those into differences from today.
            vTemp[0] = miStartDate;
            // Slots 0 to 17 hold dates, day counts and percentages. Slot 2 is the one-based day
            // number of the last learned day, and slot 11 that of today.
            vTemp[1] = miLastDate;
            vTemp[2] = miLastDate - miStartDate + 1;
            vTemp[3] = mfLastPlan * 100;
            vTemp[4] = mfLastProgress_1 * 100;
            vTemp[5] = viTodayDate - miLastDate;
            vTemp[6] = miNextRegDate;
            vTemp[7] = viTodayDate - miNextRegDate;
            vTemp[8] = miNextNecDate;
            vTemp[9] = viTodayDate - miNextNecDate;
            vTemp[10] = viTodayDate;
            vTemp[11] = viTodayDate - miStartDate + 1;
            vTemp[12] = mfLastProgress_1 * 100;

            // The plan index is clamped to the plan range. The plan must not be empty here, or the
            // index becomes -1.
            vTemp[13] = mPlanDays[gV.MinMaxInt(Convert.ToInt32(vTemp[11]) - 1, 0, mPlanDays.Count - 1)].mfProgress_1 * 100;


            vTemp[14] = miEndDate;
            vTemp[15] = mPlanDays.Count;
            vTemp[16] = 100;
            vTemp[17] = miEndDate - viTodayDate;

            int viNPlanDays = 0;
            // One-based plan day numbers of the next regular and necessary dates. If a date is
            // unset or outside the plan, no day matches and its slot stays 0 before the
            // differences below.
            int viNnext = miNextRegDate - miStartDate + 1;
            int viNnext2 = miNextNecDate - miStartDate + 1;

            for (int miDayInd = 0; miDayInd < mPlanDays.Count; miDayInd++)
            {
                if (mPlanDays[miDayInd].mhIntensity > 0)
                    viNPlanDays++;

                if (miDayInd + 1 == vTemp[2])     // last learning day
                    vTemp[18] = viNPlanDays;

                if (miDayInd + 1 == viNnext)  // next regular date
                    vTemp[20] = viNPlanDays;

                if (miDayInd + 1 == viNnext2)  // next necessary date
                    vTemp[21] = viNPlanDays;

                if (miDayInd + 1 == vTemp[11])         // today
                    vTemp[22] = viNPlanDays;

            }


            vTemp[19] = vTemp[22] - vTemp[18];
            vTemp[20] = vTemp[22] - vTemp[20];
            vTemp[21] = vTemp[22] - vTemp[21];
            vTemp[23] = viNPlanDays;
            vTemp[24] = (float)vTemp[23] - vTemp[22];

            // Today's target percent minus the progress percent, plus one.
            vTemp[25] = vTemp[13] - vTemp[12] + 1;
            vTemp[26] = mPlanDays[gV.MinMaxInt(Convert.ToInt32(vTemp[11]) - 1, 0, mPlanDays.Count - 1)].mfProgress_1 * 100 - vTemp[12] + 1;
            vTemp[27] = 1;

            return vTemp;
        }

        /// <summary>
        /// The model is readable by anyone but set only inside the assembly. Switching between
        /// position and date models uses the conversion methods below.
        /// </summary>
        public nModel Model
        {
            get { return meModel; }
            internal set { meModel = value; }
        }

        /// <summary>
        /// Shifts the next date of every boxed Leitner word by viDays. For example, +2 moves day
        /// 45000 to 45002. Words without a next date are left alone.
        /// </summary>
        internal void MoveRepetition(int viDays)
        {
            if (!gM.AssertTrue(meModel == nModel.Leitner))
                return;
            if (viDays == 0)
                return;

            foreach (cVoc vVoc in mParentAct.mVF.Vocs)
            {
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                if (vVocResult != null)
                    if (!vVocResult.IsNewOutOnSupplyOrLearned)
                        if (vVocResult.TutNextDate > 0)
                            vVocResult.TutNextDate += viDays;
            }
        }

        /// <summary>
        /// Converts next dates into slot positions when switching to a position model. The words
        /// are sorted by next date and spaced by the raw quota from the earlier of today and the
        /// earliest next date. For example, with a quota of 30 and base 0, two words due on that
        /// first day get positions 1 and 2, and a word due two days later gets 60. The
        /// finished-position list is cleared.
        /// </summary>
        internal void ConvertNextDateToTutPos(bool vbNewModelThrowBack)
        {
            // The raw quota is used here without the min and max limits, so the position spacing
            // matches the estimated workload.
            int viVocsPerDay = VocsPerDayFresh(false, vbNewModelThrowBack).miVocsPerDay; // NOT with MinMax!!!
            if (viVocsPerDay == 0)
            {
                gM.UnexpectedCase("");
                viVocsPerDay = 30;
            }

            cSelection vSorted = new cSelection();
            foreach (cVoc vVoc in mParentAct.mVF.Vocs)
            {
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                if (vVocResult != null)
                    if (!vVocResult.IsNewOutOnSupplyOrLearned)
                        vSorted.Add(vVoc);
            }

            if (vSorted.IsEmpty)
                return;

            vSorted.SortByTutNextDate(mParentAct, false);

            int viTutPos = miTutPos;
            int viTutNextDate0 = (int)Math.Floor(mParentAct.mTutResults.ItemOfVocID(vSorted.mItems[0].miVocID, true).TutNextDate);

            // Uses the unshifted clock day, not IntOfNow.
            viTutNextDate0 = Math.Min(gV.IntOfDtm(DateTime.Now), viTutNextDate0);

            foreach (cSelection.cItem ea in vSorted.mItems)
            {
                int viVocID = ea.miVocID;
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(viVocID, true);

                // Positions follow next dates at today's quota. Counting starts from the earlier
                // of today and the earliest next date, and positions always rise by at least one,
                // so no two words share a slot.
                viTutPos = Math.Max(((int)Math.Floor(vVocResult.TutNextDate) - viTutNextDate0) * viVocsPerDay, viTutPos + 1);
                vVocResult.TutPos = viTutPos;
            }

            mTutPosDones.Clear();
        }

        /// <summary>
        /// Converts positions back into next dates, as today plus the whole days of quota between
        /// the base and the position. For example, a word 65 slots past the base at a quota of 30
        /// is due in 2 days. Words with position 0 keep their date.
        /// </summary>
        internal void ConvertTutPosToNextDate()
        {
            int viVocsPerDay = miVocsPerDayStart;
            if (viVocsPerDay == 0)
            {
                gM.UnexpectedCase("");
                viVocsPerDay = 30;
            }

            int viTodayDate = gV.IntOfDtm(DateTime.Now);
            foreach (cVoc vVoc in mParentAct.mVF.Vocs)
            {
                cTutResult vVocResult = mParentAct.mTutResults.ItemOfVocID(vVoc.ID, false);
                if (vVocResult != null)
                    if (!vVocResult.IsNewOutOnSupplyOrLearned)
                        if (vVocResult.TutPos > 0)
                            vVocResult.TutNextDate = viTodayDate + gV.DivFloor(vVocResult.TutPos - miTutPos, viVocsPerDay);
            }
        }


        /// <summary>
        /// Combines the tutor system with the given learn systems in a new group.
        /// </summary>
        internal cSysGroup SysGroup(cSystems vLearnSystems)
        {
            return new cSysGroup(mTutSys, vLearnSystems);
        }





        /// <summary>
        /// Asks a yes/no question with No as the default button. Only Yes confirms.
        /// </summary>
        internal static bool ConfirmTutEnd(cUI vUI)
        {
            string vsMess = vUI.Res(3819, "Warnung: Mit dieser Funktion wird das Tutorium endgültig abgeschlossen und ausgewertet.") + " "
                + vUI.Res(3820, "Es kann später nicht mehr fortgesetzt werden!") + "\r\n\r\n"
                + vUI.Res(3821, "Möchten Sie das Tutorium wirklich aufgeben?");
            return gM.OS.MsgBox(vsMess
                        , vUI.Res(3822, "Tutorium aufgeben")
                        , cOS.MessageBoxButtons.YesNo
                        , cOS.MessageBoxIcon.Question
                        , cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes;
        }

        /// <summary>
        /// Asks with Yes, No and Cancel. Only Yes returns true, so Cancel acts like No.
        /// </summary>
        internal static bool ConfirmSkipUnit(cUI vUI)
        {
            string vsMess = vUI.Res(3823, "Wenn Sie eine Lektion überspringen, geht der Tutor davon aus, dass Sie alle V+einträge dieser Lektion gut beherrschen, und rückt diese V+einträge im Tutorsystem jeweils ein Feld weiter.") + "\r\n\r\n";
            vsMess += vUI.Res(3824, "Sind Sie sicher, dass Sie die anstehende Tutoriums-Lektion überspringen möchten?");
            return gM.OS.MsgBox(vsMess
                        , vUI.Res(3825, "Lektion überspringen")
                        , cOS.MessageBoxButtons.YesNoCancel
                        , cOS.MessageBoxIcon.None
                        , cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes;
        }

        /// <summary>
        /// Treats the current unit as answered right: the selected words are collected through the
        /// unit filter and moved forward one step by a real WriteToAsk run. SetFilterToUnit must
        /// run first, because the collection reads its filter.
        /// </summary>
        internal void SkipUnit(cVF vVF, cVocIDItems<cFilterSort> vFilterSorts)
        {
            SetFilterToUnit(vFilterSorts);
            cAbfEvals pvasVocUnitSizeUpdate = new cAbfEvals();
            foreach (cVoc vVoc in vVF.Vocs)   // i.e. the items affected by "SetFilterToUnit"
            {
                cFilterSort vFilterSort = vFilterSorts.ItemOfVocID(vVoc.ID, false);
                if (vFilterSort != null)
                    if (vFilterSort.Filter)
                    {
                        pvasVocUnitSizeUpdate.Add(vVoc.ID);
                    }
            }

            // Skipping asks the unit with every word moved forward one step, the same as all
            // answers being right.
            WriteToAsk(pvasVocUnitSizeUpdate, false, 1, false);
        }

        /// <summary>
        /// Counts slots of the current unit that hold a word with box 0, which marks a word taken
        /// from the supply.
        /// </summary>
        internal int CurUnitVocsFromSupplyCount
        {
            get
            {
                // Returns 0 if the slot array is too short for the unit, instead of reading past
                // its end.
                if (mToAsk == null || miCurUnitSize >= mToAsk.Length)
                    return 0;
                int viCount = 0;
                for (int i = 1; i <= miCurUnitSize; i++)
                {
                    cTutorialToAsk oToAsk = mToAsk[i];
                    if (oToAsk != null && oToAsk.HasVocID && oToAsk.miBox == 0)
                        viCount++;
                }
                return viCount;
            }
        }

        /// <summary>
        /// Result of VocsPerDayFresh: the quota, the remaining active days and the estimated ask
        /// count.
        /// </summary>
        internal class cVocsPerDayResult
        {
            internal int miVocsPerDay;
            internal int miRemainingLearnDays;
            internal int miEstimatedAskCount;

            internal cVocsPerDayResult(int viVocsPerDay, int viRemainingLearnDays, int viEstimatedAskCount)
            {
                miVocsPerDay = viVocsPerDay;
                miRemainingLearnDays = viRemainingLearnDays;
                miEstimatedAskCount = viEstimatedAskCount;
            }
        }

        /// <summary>
        /// Outcome of NextUnit. IsEmpty is the inverse of the found flag. The lesson number and
        /// title are empty for an empty result.
        /// </summary>
        public class cNextUnitResult
        {
            public bool IsEmpty { get; private set; }
            public string UnitNumber { get; private set; }
            public string Title { get; private set; }

            internal cNextUnitResult(bool vbFound, string vsUnitNumber = "", string vsTitle = "")
            {
                IsEmpty = !vbFound;
                UnitNumber = vsUnitNumber;
                Title = vsTitle;
            }
        }

        /// <summary>
        /// UI state shared by both models: progress in percent, its colour, a message, and the
        /// entries trained and due today.
        /// </summary>
        public class cState
        {
            public float mfProgress_100;
            public Color moProgressBackColor;
            public string msInfo;
            public int miEntriesTrainedToday;
            public int miEntriesDueToday;

            /// <summary>
            /// Formats a percentage with two decimals followed by " %".
            /// </summary>
            internal static string CaptionOfProgress(float vfProgress_100)
            {
                return gV.CultStr(vfProgress_100, 2, false, false) + " %";
            }

            public string ProgressCaption { get { return CaptionOfProgress(mfProgress_100); } }
        }

        /// <summary>
        /// End-date and quota state with the today and next-day bars and the unit size suggestions.
        /// mbShowTodayAndNextDay is true only for the end-date model.
        /// </summary>
        public class cStateNonLeitner : cState
        {
            public float mfProgressDueToday_100;
            public Color moProgressDueTodayBackColor;
            public float mfProgressDueNextDay_100;
            public Color moProgressDueNextDayBackColor;
            public string msNextDayCaption;
            public bool mbShowTodayAndNextDay;

            private int miSelectMax;
            private int miSelectDefault;

            public string ProgressDueTodayCaption { get { return CaptionOfProgress(mfProgressDueToday_100); } }
            public string ProgressDueNextDayCaption { get { return CaptionOfProgress(mfProgressDueNextDay_100); } }
            public int SelectDefault { get { return miSelectDefault; } }
            public int SelectMax { get { return miSelectMax; } }

            /// <summary>
            /// Picks the default unit size for the suggestion mode and caps the maximum. For
            /// example, DueAndOverdue with a needed size of 18 and 1200 words left gives default 18
            /// and maximum 1000.
            /// </summary>
            internal void SetSelect(nUnitSizeSuggestMode veUnitSizeSuggestMode, int viUnitSizePlan, int viUnitSizeNec, int viUnitSizeLast, int viUnitSizeMax)
            {
                switch (veUnitSizeSuggestMode)
                {
                    case nUnitSizeSuggestMode.DueToday:
                        miSelectDefault = viUnitSizePlan;
                        break;

                    case nUnitSizeSuggestMode.DueAndOverdue:
                        miSelectDefault = viUnitSizeNec;
                        break;

                    case nUnitSizeSuggestMode.LastSetting:
                        miSelectDefault = viUnitSizeLast;
                        break;
                }
                // The suggested maximum is the number of words still to repeat, capped at
                // miTUT_UNIT_SIZE_MAX.
                miSelectMax = Math.Min(viUnitSizeMax, miTUT_UNIT_SIZE_MAX);
            }
        }

        /// <summary>
        /// Leitner state: suggested new words and the split of repetitions into due today and
        /// overdue.
        /// </summary>
        public class cStateLeitner : cState
        {
            public int miNewVocs;
            public int miRepeatVocsDueToday;
            public int miRepeatVocsOverdue;
            public int miRepeatVocsSum;
        }

        /// <summary>
        /// Peek state of the status bar, with the day under the mouse, its target, colour and
        /// optional hint text.
        /// </summary>
        public class cStatusPeek
        {
            public float mfProgressDuePeekDay_100;
            public Color moProgressDuePeekDayBackColor;
            public string msPeekDayCaption;
            public string msTarget;

            public string ProgressDuePeekDayCaption { get { return cState.CaptionOfProgress(mfProgressDuePeekDay_100); } }
        }

    }
}
