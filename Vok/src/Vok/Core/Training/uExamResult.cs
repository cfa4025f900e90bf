/*
 * Carries the data for the exam result screen: the file, the unit options, the exam and a numeric
 * mark. Its properties read progress, points and task count from those objects, and MarkCaption
 * turns the mark into a grade caption. PrepareShow does nothing with its arguments.
 */
using System;
using Vok.Core.VF;

#region --------------------------------------------------------------------------------
// User control exam result
#endregion --------------------------------------------------------------------------------

namespace Vok.Core.Training
{
    public class uExamResult
    {
        //= main
        private cSession mSession;
        private readonly cUI mUI;

        public uExamResult(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() { }


        public void PrepareShow(cShowArgs vArgs)
        {
        }

        //= public classes

        public class cShowArgs
        {
            internal cAct mAct { get; private set; }
            internal cUnitOpt mUnitOpt { get; private set; }
            public int ExamMark { get; private set; }
            internal IExam muExam { get; private set; }

            internal cShowArgs(cAct vAct, cUnitOpt vUnitOpt, int viExamMark, IExam vuExam)
            {
                mAct = vAct;
                mUnitOpt = vUnitOpt;
                ExamMark = viExamMark;
                muExam = vuExam;
            }

            public float Progress
            {
                get
                {
                    return mUnitOpt.mfProgress;
                }
            }

            public int Points
            {
                get
                {
                    return mUnitOpt.miPoints;
                }
            }

            public int TaskCount { get { return muExam.TaskCount; } }

            /// <summary>
            /// Grades come from a slash-separated resource list, best grade first. A mark of 95 or
            /// more takes the first entry, and 45 or less takes the last.
            /// </summary>
            public string MarkCaption(cUI vUI)
            {
                string[] vsMarks = vUI.Res(1210, "1/1-/1-2/2+/2/2-/2-3/3+/3/3-/3-4/4+/4/4-/4-5/5+/5/5-/6/").Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (vsMarks == null || vsMarks.Length == 0) { return ""; }

                int niMarkCount = vsMarks.Length;
                int iMarkIndex = -1;
                if (ExamMark >= 95)
                {
                    iMarkIndex = 0;
                }
                else if (ExamMark <= 45)
                {
                    iMarkIndex = niMarkCount - 1;
                }
                else
                {
                    // Marks in between are spread over the inner entries and clamped to
                    // 1..count-2. With the 19 default entries and a mark of 70, (17*25)/50 = 8.5
                    // floors to 8, and index 17-8 = 9 gives "3-".
                    iMarkIndex = gV.DivFloor(((niMarkCount - 2) * (ExamMark - 45)), (95 - 45));
                    iMarkIndex = gV.MinMaxInt(niMarkCount - 2 - iMarkIndex, 1, niMarkCount - 2);
                }

                return vsMarks[iMarkIndex];
            }
        }
    }
}
