/*
 * Holds the state of one connect-exam screen: four read/write positions for questions and answers,
 * a range of half-extension indices, summary strings for links, pictures and correct links, and
 * short progress and mark values. Instances come from the field constructor, from an older cInput
 * stream through LoadVT2, or from a cDataReader through Load. Save writes the layout that Load
 * reads. The bounds of the half-extension range are stored plus one, so the empty value -1 is
 * written as 0.
 */
using Vok.Core.Upgrade;
using Vok.Core.VF;

namespace Vok.Core.Training
{
    /// <summary>
    /// This one manages up to 4 phrs of cConExam.Cons.
    /// Screen and record size are both fixed now!
    /// </summary>
    class cConnScreen {
        public const int miREQ_VERSION = 30000;

        /// <summary>
        /// index after wXQu, PXQu ...
        /// </summary>
        public int miConQuR;

        /// <summary>
        /// index after wYQu, PYQu ...
        /// </summary>
        public int miConQuW;

        /// <summary>
        /// index for next correct link to choose
        /// </summary>
        public int miConAnR;

        /// <summary>
        /// index of last choice
        /// </summary>
        public int miConAnW;
        //-----------------------------------------------------

        public short mhProgress;
        public short mhMark;

        /// <summary>
        /// -1 = empty, only lrs as for LedWordMx
        /// </summary>
        public int mjHalfExtMin = -1;

        /// <summary>
        /// -1 = empty, only lrs as for LedWordMx
        /// </summary>
        public int mjHalfExtMax = -1;

        /// <summary>
        /// from cCon
        /// &lt;L>a&lt;/L>&lt;R>b&lt;/R> and so on for up to 4 exam-rows
        /// </summary>        
        public string msLinkLrSum = "";

        /// <summary>
        /// from cCon
        /// '0', '1'
        /// </summary>        
        public string msPicOfHalfSum = "";

        public string msCorrectLinkSum = "";
        //-----------------------------------------------------


        public cConnScreen() { }

        /// <summary>
        /// Starts with empty link and correct-link summaries and zero progress and mark; only the
        /// positions, the bounds and the picture summary come from the caller.
        /// </summary>
        public cConnScreen(
              int viConQuR
            , int viConQuW
            , int viConAnR
            , int viConAnW
            , int vjHalfExtMin
            , int vjHalfExtMax
            , string vsPicOfHalfSum
            ) {
            miConQuR = viConQuR;
            miConQuW = viConQuW;
            miConAnR = viConAnR;
            miConAnW = viConAnW;
            mjHalfExtMin = vjHalfExtMin;
            mjHalfExtMax = vjHalfExtMax;
            msLinkLrSum = "";
            msPicOfHalfSum = vsPicOfHalfSum;
            msCorrectLinkSum = "";
            mhProgress = 0;
            mhMark = 0;
        }

        /// <summary>
        /// The version argument only decides whether the correct-link summary is present in the
        /// stream.
        /// </summary>
        public cConnScreen(cInput vInput, int viDataVersionDummy) {
            LoadVT2(vInput, viDataVersionDummy);
        }

        public cConnScreen(cDataReader vDrd) {
            Load(vDrd);
        }

        public void Save(cDataWriter vDwr) {
            // The positions must fit in 16 bits, since they are written as short and Load reads
            // them back with ReadInt16.
            vDwr.Write((short)miConQuR);
            vDwr.Write((short)miConQuW);
            vDwr.Write((short)miConAnR);
            vDwr.Write((short)miConAnW);
            // Written plus one so the -1 empty value is stored as 0; both loaders subtract one.
            vDwr.Write(mjHalfExtMin + 1);
            vDwr.Write(mjHalfExtMax + 1);
            vDwr.Write(msLinkLrSum);
            vDwr.Write(msPicOfHalfSum);
            vDwr.Write(msCorrectLinkSum);
            vDwr.Write(mhProgress);
            vDwr.Write(mhMark);
        }

        //.....................................................
        #region "Load two variants"

        public void LoadVT2(cInput vInput, int viDataVersionDummy) {
            if(!gM.AssertTrue(true)) {
                return;
            }
            miConQuR = vInput.ReadInt();
            miConQuW = vInput.ReadInt();
            miConAnR = vInput.ReadInt();
            miConAnW = vInput.ReadInt();
            mjHalfExtMin = vInput.ReadInt() - 1;
            mjHalfExtMax = vInput.ReadInt() - 1;
            msLinkLrSum = vInput.ReadStrAndRestore();
            msPicOfHalfSum = vInput.ReadStrAndRestore();
            // Streams older than 20029 lack this field, so msCorrectLinkSum keeps its initial
            // empty string.
            if(viDataVersionDummy >= 20029) {
                msCorrectLinkSum = vInput.ReadStrAndRestore();
            } 
            mhProgress = vInput.ReadSho();
            mhMark = vInput.ReadSho();
        }


        /// <summary>
        /// Reached only through the cDataReader constructor; it reads every field in Save's order
        /// without version checks.
        /// </summary>
        private void Load(cDataReader vDrd) {
            miConQuR = vDrd.ReadInt16();
            miConQuW = vDrd.ReadInt16();
            miConAnR = vDrd.ReadInt16();
            miConAnW = vDrd.ReadInt16();
            mjHalfExtMin = vDrd.ReadInt32() - 1;
            mjHalfExtMax = vDrd.ReadInt32() - 1;
            msLinkLrSum = vDrd.ReadString();
            msPicOfHalfSum = vDrd.ReadString();
            msCorrectLinkSum = vDrd.ReadString();
            mhProgress = vDrd.ReadInt16();
            mhMark = vDrd.ReadInt16();
        }

        #endregion

        //.....................................................
        // implementation for public properties

        internal int HalfExtCount { get { return mjHalfExtMax + 1 - mjHalfExtMin; } }
    }
}
