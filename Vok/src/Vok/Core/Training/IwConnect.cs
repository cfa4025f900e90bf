/*
 * Declares two training view contracts. IExam gives a task count plus a progress and a mark for
 * each task index. IwConnect lists the form operations a caller uses: control setup, picture
 * layout and display, drawing dots and links on a supplied Graphics, mouse-position state and hit
 * tests, timers, and several set-only switches.
 */
using Vok.Core.Editing;
using Vok.Core.Access;
using Vok.Core.Training.Hapi;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Export;
using Vok.Core.Frame;
using Vok.Core.Training;
using Vok.Core.VP;
using Vok.Core.Med.Play;
using Vok.Core.Online;

namespace Vok.Core.Training
{
    /// <summary>
    /// Internal interface; both methods take a task index and return an int.
    /// </summary>
    interface IExam
    {
        int TaskCount { get; }

        int TaskProgress(int vjTask);
        int TaskMark(int vjTask);
    }

    public interface IwConnect
    {
        /// <summary>
        /// InitControls is overloaded. This one takes a picture count and returns display UI
        /// objects, while the other takes a train type and returns nothing.
        /// </summary>
        cVDispUI[] InitControls(int viNConPic);
        BreakOut.cGame CreateNewGame(string vsUserName, BreakOut.cGame.AskNextVoc vdelAskNextVoc);
        void InitControls(gM.nTT veTrainType);
        void Show2(bool vbShowExamEval, bool vbShowMixWords, bool vbEnableExamTimer);
        void StartRecording_HAPI(Vok.Core.Training.Hapi.cHapiNet vHapiNet);
        void HideForm(bool vbClose);
        System.Drawing.Color PicConnectBackColor { get; }
        void PicConnectInvalidate();
        void PicTextSetToolTip(int vjIPic, string vsText);
        /// <summary>
        /// Set-only members like this one let callers push state without reading it back.
        /// </summary>
        bool CmdHintEnabled { set; }
        bool CmdHintVisible { set; }
        bool ChkShowCorrLinkVisible { set; }
        void AskNextVocShowPicBox(bool vbShowBox);
        void AskNextVocShowPics(int viNConQu, int viThisConQu, int viNConAn, int viThisConAn, int viPicAnOffset, gM.nTT veTrainType);
        void ValidateControls();
        bool TmrExamEnabled { get; set; }
        int TmrExamInterval { set; }
        bool TmrHapiErrorEnabled { set; }
        void HidePics();
        void FrmRefresh();
        void FrmSuspendLayout();
        void FrmResumeLayout();
        bool FrmVisible { get; }
        void Positions(gM.nTT veTrainType, int viPicAnOffset, cControlBlock vControlBlock, cVF vVF);
        /// <summary>
        /// Drawing members receive the Graphics to paint on from the caller, together with colours,
        /// positions and the answer-picture offset.
        /// </summary>
        void ConnectDrawDot2(System.Drawing.Graphics g, System.Drawing.Color voCol, System.Drawing.Point vpntDotMid);
        void ConnectDrawError(System.Drawing.Graphics g, int vjDotPos, int viPicAnOffset);
        /// <summary>
        /// Returns the centre Point for a dot index, dot position and answer-picture offset.
        /// </summary>
        System.Drawing.Point ConnectCalcDotMid(int viIDot, int vjDotPos, int viPicAnOffset);
        void ConnectDrawLink(System.Drawing.Graphics g, int vjLinkLeft, int vjLinkRight, System.Drawing.Color voLinkCol, int viPicAnOffset);
        void ConnectDrawMouseLink(System.Drawing.Graphics g);
        void ViewShowControls(cHalfConnect vHalf);
        /// <summary>
        /// Mouse position state is queried here and changed through reset, explicit coordinates, or
        /// a dot index.
        /// </summary>
        bool ConnectHasMousePos { get; }
        void ConnectMousePosReset();
        void ConnectMousePosSet(int viX, int viY);
        void ConnectMousePosFromDotMid(int viDot);
        void SetFocusAwayFromCmd();
        void HideMedPicVidTxt();
        bool ChkShowCorrLinkChecked { get; }
        bool CmdExamEvalVisible { set; }
        void PnlControlsToFront();
        /// <summary>
        /// Hit tests take pixel coordinates plus one or more picture indexes or edges and return a
        /// bool.
        /// </summary>
        bool MousePosIsOverPic(int viX_px, int viY_px, int vjIPic);
        bool MousePosIsNextToPic(int viX_px, int viY_px, int vjIPic);
        bool MousePosIsNextToPics(int viX_px, int viY_px, int vjPicTop1, int vjPicTop2, int vjPicBottom1, int vjPicBottom2);
        bool MousePosIsBetweenPics(int viX_px, int viY_px, int vjIPic1, int vjIPic2);
        bool MousePosIsOverOrBetweenPics(int viX_px, int viY_px, int vjIPic1, int vjIPic2);
        /// <summary>
        /// Takes two columns, each given as an offset and a count, and returns an int for the
        /// picture under the point.
        /// </summary>
        int PicOfMousePos(int viX_px, int viY_px, int viCol1Offset, int viCol1Count, int viCol2Offset, int viCol2Count);
        cMediaForm MediaForm { get; }
        void MmuTutRemoveShowAndEnable(bool vbShowMmuTut, bool vbEnableTutRemove);
    }
}
