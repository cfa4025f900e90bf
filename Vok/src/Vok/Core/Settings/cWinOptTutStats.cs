/*
 * Holds the options for the tutorial statistics view; SetPrefs restores the defaults, which set
 * all three flags to true and miTocOpen to 3.
 */
namespace Vok.Core.Settings
{
    public class cWinOptTutStats
    {

        public bool mbOnlyTutUnit;
        public bool mbGroupByTutBox;
        public bool mbGroupByChapters;

        public int miTocOpen;

        public void SetPrefs()
        {
            mbOnlyTutUnit = true;
            mbGroupByTutBox = true;
            mbGroupByChapters = true;
            miTocOpen = 3;
        }
    }
}
