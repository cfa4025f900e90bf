/*
 * Lists the operations a caller uses on the training form. These cover menus, game creation,
 * recording, layout and refresh, the exam and super timers, the rich-text input box, picture
 * dragging, focus, and the percentage status display.
 */
using System.Drawing;
using Vok.Core.Editing;
using Vok.Core.Access;
using Vok.Core.Training.Hapi;
using Vok.Core.Frame;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Training
{
    public interface IwTraining
    {
        void InitMenus();
        void InitStyleMenu(string[] vsMmuStyleText);
        Training.BreakOut.cGame CreateNewGame(string vsUserName, BreakOut.cGame.AskNextVoc vdelAskNextVoc);
        void StartRecording_HAPI(Vok.Core.Training.Hapi.cHapiNet vHapiNet);
        void HideForm(bool vbClose);
        void PicBoxShowIfNoMediaVisible(bool vbVisible);
        void FrmLayout();
        void FrmRefresh();
        void FrmSuspendLayout();
        void FrmResumeLayout();
        bool FrmVisible { get; }
        /// <summary>
        /// Both timers expose readable and writable Enabled flags but set-only Interval values.
        /// </summary>
        bool TmrExamEnabled { get; set; }
        int TmrExamInterval { set; }
        string LblAnswerLinesText { set; }
        void FocusPicTextQU();
        void FocusRtfInput();
        void MmuTutRemoveShowAndEnable(bool vbShowMmuTut, bool vbEnableTutRemove);
        /// <summary>
        /// Input box members: a visibility change notice, accessibility and moved flags, a move to
        /// the translation spot, and set-only selected RTF, bounds and back colour.
        /// </summary>
        void RtfInputVisibleChanged(bool vbNewValue);
        bool RtfInputIsAccessible { get; }
        bool RtfInputWasMoved { get; }
        void RtfInputMoveToTrans();
        bool RtfTransLocationIsInvalid { get; }
        string RtfInputSelectedRtf { set; }
        System.Drawing.Rectangle RtfInputBounds { set; }
        System.Drawing.Color RtfInputBackColor { set; }
        bool TmrSuperEnabled { get; set; }
        int TmrSuperInterval { set; }
        bool PicHapiUserVisible { set; }
        /// <summary>
        /// Takes the whole layout in one call: visibility flags for each area, input height in
        /// pixels, vhPosQA, grid counts, desk size, a Traz flag, unit statistics and the control
        /// block.
        /// </summary>
        void Positions2(bool vbHasCont0, bool vbShowRtf, bool vbShowAN, bool vbShowTR, bool vbShowMC, bool vbShowGivenHapi, bool vbShowUserHapi, bool vbShowControls, bool vbShowBox, bool vbShowInfo, int viRtfInputHeight_Px, short vhPosQA, int viCountX, int viCountY, int viDeskSizeX, int viDeskSizeY, bool vbIsTraz, cUnitStat vUnitStat, cControlBlock vControlBlock);
        void HideMediaControls();
        /// <summary>
        /// PicDragShow starts a drag with a drag object, PicDragMove takes pixel coordinates, and
        /// PicDragVisible reads or sets visibility.
        /// </summary>
        void PicDragShow(cTrainingPicDrag vPicDrag);
        void PicDragMove(int viX_px, int viY_px);
        bool PicDragVisible { get; set; }
        void PrepareOptionsSet();
        bool CmdExamEvalVisible { set; }
        void FillInFocus2(bool vbShowSelStyle, bool vbShowSpecialChar);
        void ClearStatPerCent2();
        /// <summary>
        /// Both colours default to cColors.nType.None when omitted.
        /// </summary>
        void ShowStatPerCent(string vsText, string vsToolTipAppend, Vok.Core.UI.cColors.nType veBackColor = Vok.Core.UI.cColors.nType.None, Vok.Core.UI.cColors.nType veForeColor = Vok.Core.UI.cColors.nType.None);
        void PerCentVisibleChanged(bool vbPerCentVisible);
        void CmdSuperPauseOrResume();
    }
}
