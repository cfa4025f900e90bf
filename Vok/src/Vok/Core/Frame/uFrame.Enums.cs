namespace Vok.Core.Frame
    {
    /// <summary>
    /// The enums of the frame logic, which the frame interfaces (IwFrame, IuTrainFrame) and the
    /// frame actions name.
    /// </summary>
    public partial class uFrame
        {
        #region enums
        /// <summary>
        /// The steps of the main menu, in order: S1_SelectLang to S4_ConfigUnit are compared as
        /// numbers. GenNothing is the state before any step.
        /// </summary>
        public enum nMenuStep
            {
            GenNothing = -1,
            S0_Login = 0,
            S1_SelectLang = 1,
            S2_SelectFile = 2,
            S3_SelectChapter = 3,
            S4_ConfigUnit = 4,
            S5_Train = 5,
            S6_Edit = 6
            }

        /// <summary>
        /// The branch of the menu: files with table of contents, filter and tutorial units, or the
        /// activities.
        /// </summary>
        public enum nBranch
            {
            TocFilterTutUnit = 0,
            Activity = 1
            }

        /// <summary>
        /// What a bookmark command does with the bookmark of the entry shown: flip it, set it or
        /// clear it.
        /// </summary>
        public enum nBookAction
            {
            Toggle,
            BookOn,
            BookOff
            }
        #endregion enums
        }
    }
