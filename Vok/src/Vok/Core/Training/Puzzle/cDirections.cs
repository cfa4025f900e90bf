namespace Vok.Core.Training.Puzzle
{
    /// <summary>
    /// The four word systems of the crossword field, in the order of cCrossField.mSys and mbDirec:
    /// left to right, down to up, and the two diagonals (used by hexagon and octagon fields).
    /// </summary>
    internal enum cDirections
    {
        LeftRight = 0,
        DownUp = 1,
        DUR = 2,
        UDR = 3
    }
}
