/*
 * Keeps the state of a save-a-copy dialog that asks where to store a V-file. PrepareShow stores
 * the arguments and resets the result. OK chooses the personal or common location, and Cancel
 * resets the result again. The title depends on whether the dialog adopts a file from another
 * version.
 */
using System;
using System.Windows.Forms;

namespace Vok.Core.VF {
    public class uSaveAs {
        private cSession mSession;
        private cUI mUI;

        private cShowArgs mShowArgs;

        private nResult meResult;

        public uSaveAs(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() {
        }

        //API
        public void PrepareShow(cShowArgs vArgs) {
            mShowArgs = vArgs;
            // Reset so that closing the dialog without OK gives Cancel.
            meResult = nResult.Cancel;
        }

        public string Title {
            get {
                // Reads mShowArgs, so this is valid only between PrepareShow and EndShow; EndShow
                // sets it to null.
                if (mShowArgs.ForAdopt) {
                    return gV.Tx(mUI.Res(3028, "V+datei aus Version ~1 importieren"), gV.CultStr(6, true));
                } else {
                    return mUI.Res(3031, "Kopie speichern");
                }
            }
        }

        public void EndShow() {
            mShowArgs = null;
        }

        public nResult Result {
            get { return meResult; }
        }

        public void Cancel() {
            meResult = nResult.Cancel;
        }
        public void OK(bool vbPrivate) {
            // True maps to LocationPersonal and false to LocationCommon.
            meResult = vbPrivate ? nResult.LocationPersonal : nResult.LocationCommon;
        }

        //===  data types  ====

        public class cShowArgs {
            internal cAct mAct { get; private set; }
            public bool ForAdopt { get; private set; }

            internal cShowArgs(cAct vAct, bool vbForAdopt) {
                this.mAct = vAct;
                ForAdopt = vbForAdopt;
            }
            /// <summary>
            /// True when there is no act or the act is personal; an act in the common location
            /// gives false.
            /// </summary>
            public bool Private { get { return mAct == null || mAct.meLocation == cFile.nLocation.Personal; } }
        }

        public enum nResult {
            Cancel,
            LocationPersonal,
            LocationCommon,
        }
    }
}
