/*
 * Keeps the groups and tasks of one task panel and maps mouse positions, selection and enabled
 * state onto them for painting and tooltips. Groups and tasks are kept in fixed arrays indexed by
 * their enum values, filled through NewGroup and SetTask. Groups are also kept in mGroups. The hit
 * tests scan those arrays by vertical range. MouseMove and MouseLeave update the hovered task and
 * group, push tooltip text through the optional delegates, and call the subclass's PicInvalidate
 * to repaint. The panel kind given to the constructor fixes the colour types and which task
 * subclass the casts expect.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace Vok.Core.Frame {
    public abstract class cTasks {
        /// <summary>
        /// Used by GroupHeadersVisible: a group counts once it has at least this many visible
        /// tasks, so with 1 a single visible task is enough.
        /// </summary>
        protected const int miTASK_COUNT_TO_SHOW_HEADER = 1;
        protected cTasks.nType meType;
        public enum nType { Frame,
                            NewCont,
                            Output };
        //.........................................................
        private gM.GetToolTip mdelGetToolTip;
        private gM.SetToolTip mdelSetToolTip;
        protected UI.cColors.nType meColTypeBackground;
        protected UI.cColors.nType meColTypeGroupText;
        protected UI.cColors.nType meColTypeGroupTextMove;
        protected cTask mSelectedTask;
        protected cTask mMouseMoveTask;
        protected cTaskGroup mMouseMoveGroup;
        protected List<cTaskGroup> mGroups = new List<cTaskGroup>();
        /// <summary>
        /// Slots are indexed by enum values cast to int, and slot 0 is never scanned, so the loops
        /// cover 1..20 for tasks and 1..4 for groups. An enum value at or beyond the array length
        /// makes SetTask, Group or AddGroup throw IndexOutOfRangeException.
        /// </summary>
        protected cTask[] mTaskOfType = new cTask[21]; //1 .. n
        protected cTask[] mTaskOfTrainType = new cTask[10]; //1 .. n
        protected cTaskGroup[] mGroupOfType = new cTaskGroup[5]; //1 .. n
        /// <summary>
        /// Subclasses repaint the panel here; it is called after each change of selection or hover
        /// state.
        /// </summary>
        protected abstract void PicInvalidate();
        //.........................................................
        protected internal cTasks(nType veType, gM.GetToolTip vdelGetToolTip = null, gM.SetToolTip vdelSetToolTip = null) {
            meType = veType;
            mdelGetToolTip = vdelGetToolTip;
            mdelSetToolTip = vdelSetToolTip;
            // The panel kind picks the colour types. Output is the only kind whose group text
            // colour type differs while hovered; the other two set the same type for both.
            switch (meType) {
                case nType.Frame:
                    meColTypeBackground = UI.cColors.nType.FramePicTrain;
                    meColTypeGroupText = UI.cColors.nType.FrameTaskGroupText;
                    meColTypeGroupTextMove = UI.cColors.nType.FrameTaskGroupText; //no change
                    break;
                case nType.NewCont:
                    meColTypeBackground = UI.cColors.nType.FramePicFile;
                    meColTypeGroupText = UI.cColors.nType.FrameTaskGroupText;
                    meColTypeGroupTextMove = UI.cColors.nType.FrameTaskGroupText; //no change
                    break;
                case nType.Output:
                    meColTypeBackground = UI.cColors.nType.FramePicFile;
                    meColTypeGroupText = UI.cColors.nType.FrameTaskTextNorm;
                    meColTypeGroupTextMove = UI.cColors.nType.FrameTaskTextMove;
                    break;
                default: gM.UnexpectedCase(""); break;
            }
        }
        //.........................................................
        //Groups
        //.........................................................
        public cTaskGroup NewGroup(cTaskGroup.nTypeFrame veType, string vsText) { return AddGroup(new cTaskGroup(this, veType, vsText), (int)veType); }
        public cTaskGroup NewGroup(cTaskGroup.nTypeOutput veType, string vsText) { return AddGroup(new cTaskGroup(this, veType, vsText), (int)veType); }
        public cTaskGroup NewGroup(cTaskGroup.nTypeNewCont veType, string vsText) { return AddGroup(new cTaskGroup(this, veType, vsText), (int)veType); }
        /// <summary>
        /// A second group with the same type value replaces the array slot but stays in mGroups.
        /// Lookups by type then see only the newer group, while the header and emptiness checks
        /// still count both.
        /// </summary>
        private cTaskGroup AddGroup(cTaskGroup vNewGroup, int viType) {
            mGroups.Add(vNewGroup);
            mGroupOfType[viType] = vNewGroup;
            return vNewGroup;
        }
        public cTaskGroup Group(cTaskGroup.nTypeFrame veType) { return mGroupOfType[(int)veType]; }
        internal cTaskGroup Group_UNUSED(cTaskGroup.nTypeOutput veType) { return mGroupOfType[(int)veType]; }
        internal cTaskGroup GroupOfMousePos(int viX, int viY) {
            cTaskGroup lGroup = null;
            // Returns the first group, in type order, whose inclusive miYMin..miYMax range
            // contains viY, and ignores X. Overlapping ranges resolve to the lower type number,
            // and null comes back when nothing matches.
            for (int liGroup = 1; liGroup <= 4; liGroup++) {
                cTaskGroup lTempGroup = mGroupOfType[liGroup];
                if (lTempGroup != null) {
                    if (lTempGroup.miYMin <= viY && lTempGroup.miYMax >= viY) {
                        lGroup = lTempGroup;
                        break;
                    }
                }
            }
            return lGroup;
        }
        //.........................................................
        //Tasks
        //.........................................................
        public cTaskFrame Task(cTaskFrame.nType veType) { return (cTaskFrame)mTaskOfType[(int)veType]; }
        public cTaskOutput Task(cTaskOutput.nType veType) { return (cTaskOutput)mTaskOfType[(int)veType]; }
        public cTaskNewCont Task(cTaskNewCont.nType veType) { return (cTaskNewCont)mTaskOfType[(int)veType]; }
        /// <summary>
        /// None returns null instead of indexing slot 0 of the array.
        /// </summary>
        internal cTaskFrame TaskOfTrainType(gM.nTT veTT) { if (veTT == gM.nTT.None) { return null; } else { return (cTaskFrame)mTaskOfTrainType[(int)veTT]; } }
        internal cTaskFrame TaskFrameOfMousePos(int viX, int viY) {
            cTask lTask = TaskOfMousePos(viX, viY);
            if (lTask == null) { return null; }
            // If the task at that position is a different subclass, the call goes to
            // gM.UnexpectedCase and null is returned instead of throwing on the cast.
            if (lTask is cTaskFrame) { return (cTaskFrame)lTask; } else { gM.UnexpectedCase(""); return null; }
        }
        internal cTaskOutput TaskOutputOfMousePos(int viX, int viY) {
            cTask lTask = TaskOfMousePos(viX, viY);
            if (lTask == null) { return null; }
            if (lTask is cTaskOutput) { return (cTaskOutput)lTask; } else { gM.UnexpectedCase(""); return null; }
        }
        internal cTaskNewCont TaskNewContOfMousePos(int viX, int viY) {
            cTask lTask = TaskOfMousePos(viX, viY);
            if (lTask == null) { return null; }
            if (lTask is cTaskNewCont) { return (cTaskNewCont)lTask; } else { gM.UnexpectedCase(""); return null; }
        }
        internal cTask TaskOfMousePos(int viX, int viY) {
            cTask lTask = null;
            // Returns the first task in slots 1..20 whose inclusive Y range contains viY. For
            // example, with tasks spanning 0–19 and 20–39, viY = 20 picks the second task, and viY
            // = 40 gives null.
            for (int liTask = 1; liTask <= 20; liTask++) {
                cTask lTempTask = mTaskOfType[liTask];
                if (lTempTask != null) {
                    if (lTempTask.miYMin <= viY && lTempTask.miYMax >= viY) {
                        lTask = lTempTask;
                        break;
                    }
                }
            }
            return lTask;
        }
        /// <summary>
        /// Empty slots are skipped, so only tasks already registered with SetTask are changed.
        /// </summary>
        public void EnableAll(bool vbValue) { for (int liType = 1; liType <= 20; liType++) { if (mTaskOfType[liType] != null) { mTaskOfType[liType].mbEnabled = vbValue; } } }
        public void SelectTask(cTask vTask) { mSelectedTask = vTask; PicInvalidate(); }
        internal void SetTask(cTaskFrame.nType veType, cTaskFrame vValue) { mTaskOfType[(int)veType] = vValue; }
        internal void SetTask(cTaskOutput.nType veType, cTaskOutput vValue) { mTaskOfType[(int)veType] = vValue; }
        internal void SetTask(cTaskNewCont.nType veType, cTaskNewCont vValue) { mTaskOfType[(int)veType] = vValue; }
        internal void SetTaskOfTrainType(gM.nTT veTT, cTaskFrame vValue) { mTaskOfTrainType[(int)veTT] = vValue; }
        //.........................................................
        //.........................................................
        internal void MouseLeave() {
            // Hover state is cleared before the repaint so no task or group stays highlighted. The
            // tooltip is set to an empty string only if a setter delegate exists.
            mMouseMoveTask = null;
            mMouseMoveGroup = null;
            if (mdelSetToolTip != null) {
                mdelSetToolTip("");
            }
            PicInvalidate();
        }
        /// <summary>
        /// The cast follows the panel kind, so the tasks stored must match meType or an
        /// InvalidCastException is thrown. Output panels always return an empty tooltip.
        /// </summary>
        protected string ToolTipOfTask(cTask vTask, cUI vUI) {
            if (vTask == null) { return ""; }
            switch (meType) {
                case nType.Frame: return ((cTaskFrame)vTask).ToolTipText(vUI);
                case nType.NewCont: return ((cTaskNewCont)vTask).ToolTipText(vUI);
                case nType.Output: return "";
                default: gM.UnexpectedCase(""); return "";
            }
        }
        internal void MouseMove(int viX, int viY, cUI vUI) {
            // The hovered task and the hovered group are found independently from the same Y, so
            // either one can be null while the other is set.
            mMouseMoveTask = TaskOfMousePos(viX, viY); mMouseMoveGroup = GroupOfMousePos(viX, viY);
            string lsToolTip = ToolTipOfTask(mMouseMoveTask, vUI);
            // The tooltip is only touched when both delegates are present. Comparing with the
            // current text avoids clearing and resetting it on every mouse move over the same
            // task.
            if (mdelGetToolTip != null) {
                if (mdelSetToolTip != null) {
                    if (lsToolTip != mdelGetToolTip()) { //remove tooltip first - a hack to make tooltips appear instantly
                        mdelSetToolTip(""); mdelSetToolTip(lsToolTip);
                    }
                }
            }
            PicInvalidate();
        }
        internal void HighlightGroup_UNUSED(cTaskGroup vGroup) { mMouseMoveGroup = vGroup; PicInvalidate(); }
//.........................................................
        protected Color GroupTextColor(UI.cColors vColors) { 
            // With the V7 skin the configured colour type is ignored and a fixed skin colour is
            // used.
            if (gM.Skin.V7) { return UI.cSkin.moGRAY_TEXT; }
            else { return vColors.Col(meColTypeGroupText); }
        }
        protected Color TextColor(cTask vTask, UI.cColors vColors) {
            // Colours are chosen in priority order: disabled, then painted-as-selected, then
            // hovered, then normal. A disabled task therefore never shows as selected or hovered.
            if (gM.Skin.V7) {
                if (!vTask.mbEnabled) { return UI.cSkin.moINACTIVE_TEXT; }
                if (PaintAsSelectedTask(vTask)) { return UI.cSkin.moWHITE_TEXT; }
                else if (vTask == mMouseMoveTask) { return UI.cSkin.moGRAY_TEXT_MOUSE_OVER; }
                else { return UI.cSkin.moGRAY_TEXT; }
            } else {
                if (!vTask.mbEnabled) { return vColors.Col(UI.cColors.nType.FrameTaskTextInactive); }
                if (PaintAsSelectedTask(vTask)) { return vColors.Col(UI.cColors.nType.FrameTaskTextSel); }
                else if (vTask == mMouseMoveTask) { return vColors.Col(UI.cColors.nType.FrameTaskTextMove); }
                else { return vColors.Col(UI.cColors.nType.FrameTaskTextNorm); }
            }
        }
        /// <summary>
        /// Besides the selected task itself, in Frame panels every task whose type is Traz is also
        /// painted as selected while the selected task's learn mode is Traz. This branch casts both
        /// tasks to cTaskFrame, which holds only for Frame panels.
        /// </summary>
        protected bool PaintAsSelectedTask(cTask vTask) { 
            if (vTask == mSelectedTask) { return true; }
            else if (mSelectedTask == null) { return false; }
            else if (meType != nType.Frame) { return false; }
            else if (((cTaskFrame)mSelectedTask).meLearnMode != gM.nLearnMode.Traz) { return false; }
            else { return ((cTaskFrame)vTask).meType == cTaskFrame.nType.Traz; }
        }
        protected bool GroupHeadersVisible(cSession vSession) { 
            if (gM.Skin.V7 && meType == nType.NewCont) { return false; } //we don't want "Ny kontingent" to be shown when there is only one item e.g. for Morsesignaler
            // Each group counts its visible tasks under the session's mShow and Act filter, and
            // headers appear if any group reaches the threshold.
            var lGroups = mGroups.Where(x => x.VisibleTasks(vSession.mShow, vSession.Act) >= miTASK_COUNT_TO_SHOW_HEADER);
            return lGroups.Any();
        }
        //.........................................................
        //TrainTyp
        //.........................................................
        public UI.cCheckedList<cTaskFrame> ToTrainTypeList_UNUSED() {
            var lvList = new UI.cCheckedList<cTaskFrame>(-1);
            if (meType != nType.Frame) { gM.UnexpectedCase(""); return lvList; }
            foreach (cTaskGroup loGroup in mGroups) {
                foreach (cTaskFrame loTask in loGroup.mTasks) {
                    if (loTask.meTrainType != gM.nTT.None) {
                        if (loTask.meLearnMode != gM.nLearnMode.Traz) {
                            lvList.AddItem(loTask, false);
                        }
                    }
                }
            }
            lvList.DefaultSelectedIndex = -1;
            return lvList;
        }
        private bool SelectedTaskIsTrazTrainType_UNUSED() {
            if (meType == nType.Frame && mSelectedTask != null) { return ((cTaskFrame)mSelectedTask).meLearnMode == gM.nLearnMode.Traz; } else { return false; }
        }
        public bool IsEmpty(cSession vSession) {
            // The panel is empty when no group has a visible task under the session filter. With
            // no groups at all it returns true.
            foreach (cTaskGroup loGroup in mGroups) { if (loGroup.VisibleTasks(vSession.mShow, vSession.Act) > 0) { return false; } }
            return true;
        }
    }
}
