/*
 * Drives the user-level selection step. Availability and visibility of each level come from
 * gM.mAccess, and DefaultUserLevel preselects the only allowed level. OK or Cancel2 set Result for
 * the caller, and OK also stores the chosen level on the session user.
 */
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.User;

namespace Vok.Core.Access
{
    public class uUserLevel
    {
        public enum nResult
        {
            MenuStep_1,
            EndProgram
        }

        public class cShowArgs
        {
            internal cShowArgs() { }
        }

        private cSession mSession;
        private cUI mUI;

        /// <summary>
        /// Holds MenuStep_1, the enum's first value, until OK or Cancel2 changes it.
        /// </summary>
        private nResult meResult;

        public uUserLevel(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {
        }

        public void PrepareShow(cShowArgs vArgs)
        {
        }

        public bool UserLevelEnabled(int vjUserLevel)
        {
            return gM.mAccess.UserLevel_Allow((cShow.nLevel)vjUserLevel);
        }

        public bool UserLevelVisible(int vjUserLevel)
        {
            return gM.mAccess.UserLevel_Show((cShow.nLevel)vjUserLevel);
        }

        /// <summary>
        /// Returns -1 when zero or several levels are allowed, meaning no preselection. OK treats
        /// -1 as no choice made.
        /// </summary>
        public int DefaultUserLevel
        {
            get
            {
                if (gM.mAccess.UserLevel_AllowCount() == 1)
                {
                    return (int)gM.mAccess.HighestAvailableUserLevel();
                }
                else
                {
                    return -1;
                }
            }
        }

        public nResult Result
        {
            get
            {
                return meResult;
            }
        }

        public void Cancel2()
        {
            meResult = nResult.EndProgram;
        }

        public void OK(int viCurUserLevel)
        {
            // With -1, OK only shows a prompt and returns, leaving Result and the user's level
            // unchanged.
            if (viCurUserLevel == -1)
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(7484, @"Bitte wählen Sie einen Anwendermodus aus!"));
                return;
            }

            // The chosen level is stored only after passing through AllowedUserLevel.
            mSession.mUser.meProgramLevel = Vok.Core.User.cUser.AllowedUserLevel((cShow.nLevel)viCurUserLevel);

            meResult = nResult.MenuStep_1;

            mSession.mHelp.ShowHintForFirstLogin(mSession);
        }
    }
}
