/*
 * Backs the dialog that asks which earlier program version to convert data from. The constructor
 * fixes the lowest offered version, and New2 fixes the highest and picks a default source by
 * looking for an installed version. OK2 or Cancel2 then turns the user's choice into an nResult,
 * which the caller reads through Result.
 */
using System;

namespace Vok.Core.Upgrade {
    public class uAskConvert {
        private cSession mSession;
        private cUI mUI;

        private int miVersionMin;
        private int miVersionMax;
        private int miDefaultSource;

        private nResult meResult;

        public uAskConvert(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
            // The lowest offered version is 2 when gV.Confirm(true) returns true, and otherwise 3.
            if (gV.Confirm(true)) {
                miVersionMin = 2;
            } else {
                miVersionMin = 3;
            }
        }

        /// <summary>
        /// Must run before MaxVersion or DefaultSourceVersion are read. It scans from version 5
        /// down to the minimum and takes the highest version whose standard install directory holds
        /// an installation. If none is found, version 5 becomes the default.
        /// </summary>
        public void New2() {
            miVersionMax = 5;
            miDefaultSource = -1;
            for (int v = miVersionMax; v >= miVersionMin; v--) {
                gM.nVersion veVersion = (gM.nVersion)v;
                cInstallInfo xInfo = new cInstallInfo(cInstallInfo.StandardInstallDiry(veVersion), true, veVersion, false, false, true, "");
                if (xInfo.IsInstallation()) {
                    miDefaultSource = v;
                    break;
                }
            }
            if (miDefaultSource < 0) {
                miDefaultSource = miVersionMax;
            }
        }

        public void PrepareShow(cShowArgs vArgs) {

        }

        public nResult Result { get { return meResult; } }
        public int MinVersion { get { return miVersionMin; } }
        public int MaxVersion { get { return miVersionMax; } }
        public int DefaultSourceVersion { get { return miDefaultSource; } }

        public void UserIsClosingForm() {
            // Only Yes ends the process. No and Cancel, with Cancel as the default button, return
            // without changing anything.
            if (mUI.MsgBoxWithProgramTitle(mUI.Res(78, "Wollen Sie das Programm wirklich beenden?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes) {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// The selected index counts from the lowest offered version: with a minimum of 3, index 1
        /// means version 4 and yields wConvertVT4. Any version outside 2 to 6 is reported and falls
        /// back to wNewUser.
        /// </summary>
        public void OK2(int viSelectedIndex) {
            switch (miVersionMin + viSelectedIndex) {
                case 2:
                    meResult = nResult.wConvertVT2;
                    break;
                case 3:
                    meResult = nResult.wConvertVT3;
                    break;
                case 4:
                    meResult = nResult.wConvertVT4;
                    break;
                case 5:
                    meResult = nResult.wConvertVT5;
                    break;
                case 6:
                    meResult = nResult.wConvertVT6;
                    break;
                default:
                    gM.UnexpectedCase("");
                    meResult = nResult.wNewUser;
                    break;
            }
        }

        public void Cancel2() {
            meResult = nResult.wNewUser;
        }

        public enum nResult {
            wNewUser,
            wConvertVT2,
            wConvertVT3,
            wConvertVT4,
            wConvertVT5,
            wConvertVT6,
        }

        public class cShowArgs {
            internal cShowArgs() { }
        }

    }

}
