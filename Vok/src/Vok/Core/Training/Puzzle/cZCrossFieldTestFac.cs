/*
 * Holds one factor's name and values in a 1-based array with a current index, which
 * cZCrossFieldTest advances and reads. Save and Load store only the value count and values, not
 * the name.
 */
using Vok.Core.UI;

namespace Vok.Core.Training.Puzzle
{
    /// <summary>
    /// Dient zur Koordination des Tests verschiedener Einflußgrößen
    /// </summary>
    internal class cZCrossFieldTestFac
    {
        internal cZCrossFieldTestFac(cDataReader vDrd)
        {
            Load(vDrd);
        }

        internal cZCrossFieldTestFac(string vsName, int[] viValue)
        {
            msName = vsName;
            miNValue = viValue.Length;
            // Slot 0 is unused; input value k lands in slot k+1.
            miValue = new int[miNValue+1]; // 1-orientiert
            for (int i = 1; i <= viValue.Length; i++) { miValue[i] = viValue[i-1]; }
        }

        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(miNValue);
            for (int i = 1; i <= miNValue; i++) vDwr.Write(miValue[i]);
        }

        private void Load(cDataReader vDrd)
        {
            miNValue = vDrd.ReadInt32();
            miValue = new int[miNValue+1];
            for (int i = 1; i <= miNValue; i++) miValue[i] = vDrd.ReadInt32();
        }

        /// <summary>
        /// A new factor's index starts at 0, so CurValue returns -1 until this is called.
        /// </summary>
        internal void ResetCounter() { miCurValueInd = 1; }

        internal int CurValue
        {
            get
            {
                if (miCurValueInd < 1 || miCurValueInd > miNValue) { gM.UnexpectedCase(); return -1; }
                return miValue[miCurValueInd];
            }
        }

		internal int CurValueIndex
		{
			get { return miCurValueInd; }
		}

        /// <summary>
        /// Selektiert die nächste Kombination zum aktuellen Faktor;
	    /// liefert true wenn kein Übertrag erfolgte, ansonsten false
        /// </summary>
        internal bool NextCombination()
        {
            // Example with 3 values: index 3 becomes 4, exceeds the count, wraps to 1 and returns
            // false to signal the carry.
            if (++miCurValueInd <= miNValue) return true;
            miCurValueInd = 1;
            return false;
        }

        internal string Name { get { return msName; } }

        private string msName;
        private int miNValue;
        private int miCurValueInd;
        /// <summary>
        /// Both constructors replace this default array.
        /// </summary>
        private int[] miValue = new int[21];
    }
}
