/*
 * Drives the train-type selection frame. PrepareShow stores the show arguments, which say whether
 * a tutorial unit is shown. The Default properties then return the tutorial's defaults or the
 * fixed Train, oral and learn defaults. CmdContinue either tells the user that the chosen type is
 * not available for the active file, or hands the choice to the frame stored in the show
 * arguments. Visibility and selectability are asked of the session's show settings and active
 * file. mUI is taken from the session at construction and taken again in UIChanged2.
 */
using Vok.Core.Frame;

using gM = Vok.Core.gM;

// Part of program design concept:
// - All program actions that are triggered directly by the user are requested by SubM objects.
// - If the program has reached such a point the SubM object will be created and starts an action.
// - Other objects that require other activities then will call the services of this object.

namespace Vok.Core.Training {
    public class uTrainType: IuFrameChild {
        private cSession mSession;
        private cUI mUI;
        private cShowArgs mShowArgs;

        public uTrainType(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() {
        }

        public void PrepareShow(cShowArgs vArgs) {
            mShowArgs = vArgs;
        }

        public bool IsTutUnit {
            get {
                // Returns false until PrepareShow has stored arguments.
                return mShowArgs != null && mShowArgs.mbTutUnit;
            }
        }

        public gM.nTT DefaultTrainType {
            get {
                return IsTutUnit ? mSession.Act.mTutorial.DefaultTrainType : gM.nTT.Train;
            }
        }

        public gM.nTTVariant DefaultTrainTypeVariant {
            get {
                return IsTutUnit ? mSession.Act.mTutorial.DefaultTrainTypeVariant : gM.nTTVariant.Train_Oral;
            }
        }

        public gM.nLearnMode DefaultLearnMode {
            get {
                return IsTutUnit ? mSession.Act.mTutorial.DefaultLearnMode : gM.nLearnMode.Learn;
            }
        }

        public string Title {
            get {
                return "";
            }
        }

        public void UIChanged2() {
            mUI = mSession.mUI;
        }

        public void CmdContinue(bool vbActive, gM.nTT veTT, gM.nTTVariant veTTVariant, gM.nLearnMode veLearnMode) {
            if (! vbActive) {
                // The train type's display name and the active file name without suffix fill the
                // ~1 and ~2 placeholders of resource text 10068. Text 10069 is added after a blank
                // line.
                mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(10068, "Der Trainingstyp '~1' steht für die V+datei ~2 nicht zur Auswahl{{-}}!"), new string[] {
                            mUI.NameOfTrainType(veTT, veTTVariant, veLearnMode, false),
                            mSession.Act.FileWithoutSuffix(true)
                        }) + "\r\n\r\n" + mUI.Res(10069, "Ändern Sie ggf. die Einstellungen unter 'Bearbeiten / Einstellungen', Registerkarte 'Trainingstypen'!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            else {
                // Needs PrepareShow to have run first, because the frame and the tutorial flag
                // come from mShowArgs.
                mShowArgs.muFrame.TrainTypeClicked(veTT, veTTVariant, veLearnMode, mShowArgs.mbTutUnit);
            }
        }

        public bool TrainTypeVisible(gM.nTT veTT) {
            return mSession.mShow.TrainType(veTT);
        }

        public bool CanTrainTypeBeSelected(gM.nTT veTT, gM.nTTVariant veTrainTypeVariant, gM.nLearnMode veLearnMode) {
            return mSession.ActVF.AllowsTrainType(veTT, veTrainTypeVariant);
        }

        // v7
        public class cShowArgs : cShowArgsFrameChildV7 {
            internal bool mbTutUnit;

            internal cShowArgs(IuV7Frame vuFrame, bool vbTutUnit) : base(vuFrame) {
                mbTutUnit = vbTutUnit;
            }
        }
    }
}
