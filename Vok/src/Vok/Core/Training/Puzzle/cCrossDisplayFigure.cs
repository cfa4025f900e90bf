/*
 * Keeps a figure as a list of lines in the order they were added.
 */
namespace Vok.Core.Training.Puzzle {
    using System.Collections.Generic;

    internal class cCrossDisplayFigure {
        internal List<cCrossDisplayLine> mLines = new List<cCrossDisplayLine>();

        internal void Add(cCrossDisplayLine vNewLine) {
            mLines.Add(vNewLine);
        }

        /// <summary>
        /// Zero for a new figure; each Add raises it by one.
        /// </summary>
        internal int LineCount => mLines.Count;
    }
}
