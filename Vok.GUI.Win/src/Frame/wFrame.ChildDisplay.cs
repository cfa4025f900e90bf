/*
 * Part of the main frame form: it opens the dictionary and output-frame dialogs, letting the
 * current child view in mwChild prepare for and react to each one, sends clicks on four navigation
 * pictures to one shared symbol command, and disposes designer components. Before each hook, the
 * child is tested against its role interfaces. When the child is null or matches none of them, the
 * dialogs still open, just without hooks.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.VF;
using Vok.GUI.Win.VF;

namespace Vok.GUI.Win.Frame {
    internal partial class wFrame : Form, IwFrame {
        #region Display wDict, wOutputFrame, wChild
        public void ShowOutputFrame2(cTaskOutput.nType veTask) {
            // Both selections start empty. A choice child fills the meaning selection, a train
            // child fills the association selection, and both go into the output-frame arguments
            // whether filled or not.
            cSelection wSelectionMeaning_AN = new cSelection();
            cSelection wSelectionAssoc = new cSelection();
            if (mwChild != null) {
                if (mwChild is IwFrameChildChoice) {
                    ((IwFrameChildChoice)mwChild).PreOutputFrame(wSelectionMeaning_AN);
                } else if (mwChild is IwFrameChildTrain) {
                    ((IwFrameChildTrain)mwChild).PreOutputFrame(wSelectionAssoc);
                }
            }
            mSession.W.WOutputFrame.Show(mU.WOutputFrameShowArgs(veTask, wSelectionMeaning_AN, wSelectionAssoc));
            // Only a train child gets a hook after the output frame closes.
            if (mwChild != null) {
                if (mwChild is IwFrameChildChoice) {
                } else if (mwChild is IwFrameChildTrain) {
                    ((IwFrameChildTrain)mwChild).PostOutputFrame();
                }
            }
            mU.TaskDeselect(false);
        }

        public void EditPrepareDict() {
            cForms.nForm wFormOld = mU.ChildForm;
            if (mwChild != null) {
                if (mwChild is IwFrameChildEdit) {
                    ((IwFrameChildEdit)mwChild).DictPre();
                }
            }
            mSession.W.WDict.Show(mU.WDictShowArgs());
            // An edit child gets DictPost after the dictionary closes. For any other child, or no
            // child, a GenNothing menu step is set again.
            if (mwChild != null && mwChild is IwFrameChildEdit) {
                ((IwFrameChildEdit)mwChild).DictPost();
            } else if (mU.MenuStep == uFrame.nMenuStep.GenNothing) {
                mU.SetMenuStep(uFrame.nMenuStep.GenNothing, uFrame.nMenuStep.GenNothing);
            }
            // Returns focus to the frame once the dictionary dialog has closed.
            ResetFocus();
        }

        public void EditOK() {
            if (mwChild != null) {
                // If no edit child is active, EditOK does nothing.
                if (mwChild is IwFrameChildEdit) {
                    ((IwFrameChildEdit)mwChild).OK();
                }
            }
        }
        #endregion park

        /// <summary>
        /// The four mouse-up handlers differ only in the nGen value they pass.
        /// </summary>
        private void picNavTextQU_MouseUp(object sender, MouseEventArgs e) {
            mU.CmdGenOrMmuGenSymbol_Click(cFrame.nGen.TextQU);
        }

        private void picNavTextAN_MouseUp(object sender, MouseEventArgs e) {
            mU.CmdGenOrMmuGenSymbol_Click(cFrame.nGen.TextAN);
        }

        private void picNavIpaQU_MouseUp(object sender, MouseEventArgs e) {
            mU.CmdGenOrMmuGenSymbol_Click(cFrame.nGen.IpaQU);
        }

        private void picNavIpaAN_MouseUp(object sender, MouseEventArgs e) {
            mU.CmdGenOrMmuGenSymbol_Click(cFrame.nGen.IpaAN);
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            // Designer components are released only on explicit disposal; the base form is
            // disposed in every case.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
