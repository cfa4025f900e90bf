namespace Vok.Core.Training.Puzzle
{
    /// <summary>
    /// How the field borders of a crossword are fitted to the preview.
    /// </summary>
    internal class cCrosswordData
    {
        internal enum nFormat
        {
            NoFormat = 0,
            OwnSize = 1,
            FormatToFit = 2,
            RetainFormatMoveRight = 3
        }
    }
}
