/*
 * Edits the session's media options (recording behaviour, microphone, noise gate and waveform
 * display) in a dialog that is shown modally, hidden when done and reused on the next Show. Show
 * loads the stored cWinOptMediaOpt into the controls through FromWinOpt; OK copies them back
 * through ToWinOpt, while Cancel and closing only hide the form, so unsaved edits are dropped when
 * Show reloads. The quick-setting combo and the detailed recording controls stay in step both
 * ways. Picking a preset sets the detail controls through SetAudioOptPrefs2, and any detail change
 * works out the matching preset again in ShowAudioOptControls. mbInitializeDone and
 * mbChangingCboAudioOptQuick keep these handlers from running during setup or feeding back into
 * each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.Med.Wav;

using static Vok.Core.gV;
using static Vok.Core.gM;
using static Vok.Core.cForms;
namespace Vok.GUI.Win.Editing;

internal partial class wMediaOpt : Form
{
	/// <summary>
	/// Until the last line, mbInitializeDone holds whatever cMonoProblemWin.EarlyInitializeDone
	/// returned, so handlers that check it may or may not run while the combos are filled and New2
	/// runs.
	/// </summary>
	internal wMediaOpt(cSessionWin vSession)
	{
		// Das ist erforderlich für den Windows Form-Designer
		mSession = vSession;
		mUI = mSession.mUI;
		mU = new(mSession);
		InitializeComponent();
		cMonoProblemWin.InitializeComponent2((Form)this);
		mbInitializeDone = cMonoProblemWin.EarlyInitializeDone; // Zu beachten sind die Anweisungen in „InitializeComponent“

		// Hinzufügungen nach dem Aufruf von InitializeComponent()
		mTxtNoise = new cTxtNumWin(txtNoise, true, true, true, 0.001F, 0.1F, 0.001, 0.01, 0.01F, false, "", "", true, 3, false);
		// The three numeric wrappers are kept as cTxtNum, and the rest of the form reads and
		// writes their TextBoxes only through SngValue.
		mTxtGateCloseWidth = new cTxtNumWin(txtGateWidth, true, true, true, 0.1, 1.0, 0.01, 0.1, 0.3, false, "", "", true, 3, false);
		mTxtStreetNoiseFreq = new cTxtNumWin(txtStreetNoiseFreq, true, true, true, 10.0, 120.0, 1.0, 10.0, 80.0, false, "", "", false, -1, false);
		mControlsV7 = new cControlsV7Win(this, cmdOK);
		cUIWin.Res(mSession, this, ToolTip1, nForm.MediaOpt, mUI.Res(9642, "Einstellungen zur Audio-Aufnahme"), cUI.nResolveMode.FirstTimeStoreIDs, null);
		mSession.W.ResolveColors(this, nForm.MediaOpt);

		// Items are separated by '#'. Item 0 of the quick-setting list is a prompt rather than a
		// preset; ShowAudioOptControls selects it whenever the detail controls match none of
		// presets 1 to 3.
		gF.CboFill(cboAudioOptQuick, mUI.Res(2272, "(Bitte Kurzeinstellung wählen:)#Alles manuell (= Automatik deaktivieren)#Alles automatisch, ohne Weiterschaltung#Alles automatisch, mit Aufnahme-Serie"));
		gF.CboFill(cboRecordEnd, mUI.Res(9643, "{{Ende der Aufnahme:}} Bei erneutem Mausklick aufs Mikrofon-Symbol#Bei Loslassen der linken Maustaste#Automatisch Sprechpause erkennen"), 2);
		gF.CboFill(cboRecordCut, mUI.Res(2275, "{{Aufnahme schneiden:}} (Deaktiviert)#Vorschlag markieren#Sofort nach der Aufnahme"), 2);
		gF.CboFill(cboRecordNormalize, mUI.Res(2276, "{{Lautstärke normalisieren:}} (Deaktiviert)#Sofort nach der Aufnahme"), 1);
		gF.CboFill(cboRecordingFormat, mUI.Res(2277, "{{Aufnahme speichern als:}} WAV-Datei (= unkomprimiert)#MP3-Datei (ID3-Tags: nur Titel)#MP3-Datei (ID3-Tags: Titel, Autor, Album, Jahr)"), 2);
		gF.CboFill(cboWavFilePaintStyle, mUI.Res(10484, "{{Darstellung von Sprachaufnahmen:}} Als Kurve (Wellenform)#Als Fläche (Wellenform)#Als Wolken (Frequenzanalyse)#Als Wolken und Kurve"));
		lblWavRecInfo1.Text = mUI.Res(9644, "Das Ende einer Audio-Aufnahme kann (zum Schneiden und für Aufnahme-Serien) automatisch bestimmt werden. Dazu muss das Programm die Lautstärke der Hintergrundgeräusche (Rauschpegel) messen.");
		lblWavRecInfo2.Text = mUI.Res(9645, "Hinweis: Ein zu hoch eingestellter Rauschpegel kann dazu führen, dass Teile der Sprachaufnahme (z.B. Wortendungen) abgeschnitten werden; ein zu niedrig eingestellter Rauschpegel kann dazu führen, dass die Aufnahme nicht automatisch beendet wird.");


		// chkPlayBackOld starts hidden in the designer and is shown only here; ToWinOpt stores its
		// Checked value either way.
		if (Confirm(false))
		{
			chkPlayBackOld.Visible = true;
		}

		mU.New2();

		mbInitializeDone = true;
	}


    /// <summary>
    /// Order matters: the microphone list is refilled before FromWinOpt sets cboMicrophone.Text,
    /// and ShowAudioOptControls runs after the publisher visibility changes, just before the modal
    /// display.
    /// </summary>
    internal void Show(uMediaOpt.cShowArgs vArgs)
    {
        mU.PrepareShow(vArgs);

        cboMicrophone.Items.Clear();
        cboMicrophone.Items.AddRange(gM.AudioVideo.MicrophonesToStringArray(mUI));

        bool bShowOscStyle = mSession.mShow.Media_AudioOscStyle;
        pnlAudioOscStyle.Visible = bShowOscStyle;
        if (bShowOscStyle)
        {
            lblOscStyle.Text = mUI.Res(8369, "Darstellung der Aufnahme und Sonstiges");
            // pnlAudioMisc takes the slot of the hidden display panel when the oscillogram options
            // are off. With the designer layout (top 291, height 73), it sits at 364 when the
            // panel is shown and at 291 when it is hidden.
            pnlAudioMisc.Top = pnlAudioOscStyle.Bottom;
        }
        else
        {
            lblOscStyle.Text = mUI.Res(8370, "Sonstiges");
            pnlAudioMisc.Top = pnlAudioOscStyle.Top;
        }

        FromWinOpt(mSession.mWinOpt.mMediaOpt);
        ShowControls();

        // In publisher mode these controls are only hidden; OK still writes their loaded values
        // back through ToWinOpt.
        bool bNotForPublisher = !vArgs.RecordForPublisher;
        cboRecordCut.Visible = bNotForPublisher;
        cboRecordNormalize.Visible = bNotForPublisher;
        cboRecordingFormat.Visible = bNotForPublisher;
        lblNoise.Visible = bNotForPublisher;
        txtNoise.Visible = bNotForPublisher;
        cmdRecordNoise.Visible = bNotForPublisher;
        lblGateWidth.Visible = bNotForPublisher;
        txtGateWidth.Visible = bNotForPublisher;
        lblGateWidthUnit.Visible = bNotForPublisher;

        ShowAudioOptControls();
        mSession.W.ShowModalForm(nForm.MediaOpt, this);
    }

    #region "private fields"
    // -----------------
    private const nForm meForm = nForm.MediaOpt;
    private uMediaOpt mU;
    private bool mbInitializeDone;

    // -------------
    private cSessionWin mSession;
    private cUI mUI;
    private cControlsV7Win mControlsV7;

    // ----
    private cTxtNum mTxtNoise;
    private cTxtNum mTxtGateCloseWidth;
    private DateTime mtNoiseRecorded;
    private cTxtNum mTxtStreetNoiseFreq;

    // -----
    private bool mbChangingCboAudioOptQuick;
    #endregion


    #region "public properties"
    /// <summary>
    /// Being declared with new, this property runs only through references typed as wMediaOpt. The
    /// setter hands the size and the init state to cFormsWin before the base assignment.
    /// </summary>
    public new Size Size
    {

        get
        {
            return base.Size;
        }

        set
        {
            cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.MediaOpt, false);
            base.Size = value;
        }
    }

    public new Size ClientSize
    {

        get
        {
            return base.ClientSize;
        }

        set
        {
            cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.MediaOpt, false);
            base.ClientSize = value;
        }
    }

    #endregion


    #region "EventHandlers"
    private void Form_Activated(object sender, EventArgs e)
    {
        // --
        cFormsWin.FormActivated(this, nForm.MediaOpt);
    }


    private void Form_Shown(object sender, EventArgs e)
    {
        // --
        cFormsWin.FormShown(this, nForm.MediaOpt);
        gM.OS.CursorSetDefault();
        mSession.SetHelpTopic(this, cHelp.nTopic.MediaOpt);
    }


    /// <summary>
    /// KeyPreview is on, so ESC reaches the form even when a child control has focus. It cancels
    /// only while cmdCancel is clickable.
    /// </summary>
    private void Form_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 27) // ESC
        {
            if (gF.IsClickable(cmdCancel))
            {
                Cancel();
                e.Handled = true;
            }
        } // ESC
    }


    private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Ruft den Eingabefokus ab und zeigt den richtigen Hilfe-Hinweis
        mSession.mHelp.ShowHint(mSession, false);
        // Cancelling the event stops the standard help-cursor mode after the hint is shown.
        e.Cancel = true;
    }


    /// <summary>
    /// A close started by the user becomes Cancel or a plain hide, and e.Cancel keeps the instance
    /// alive for the next Show. Other close reasons are let through.
    /// </summary>
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (gF.UserIsClosing(e))
        {
            if (gF.IsClickable(cmdCancel))
            {
                Cancel();
            } // Alles beim Alten, Formular bleibt erhalten
            else
            {
                HideForm();
            }
            e.Cancel = true;
        }
    }


    private void cmdCancel_Click(object sender, EventArgs e)
    {
        // -
        Cancel();
    }


    private void cmdOK_Click(object sender, EventArgs e)
    {
        // -
        OK();
    }


    // ----------------------------------------
    private void HideForm()
    {
        mSession.W.FormHide(this, nForm.MediaOpt, false);
    }


    /// <summary>
    /// Only indices 1 to 3 apply a preset; the prompt at 0 does nothing. The flag check ignores the
    /// index that ShowAudioOptControls sets itself.
    /// </summary>
    private void cboAudioOptQuick_SelectedIndexChanged(object sender, EventArgs e)
    {
        // -
        if (!mbInitializeDone || mbChangingCboAudioOptQuick)
        {
            return;
        }

        switch (cboAudioOptQuick.SelectedIndex)
        {
            case 1:
                {
                    SetAudioOptPrefs2(1, 1, 0, true, false, false);
                    break;
                }

            case 2:
                {
                    SetAudioOptPrefs2(2, 2, 1, true, false, false);
                    break;
                }

            case 3:
                {
                    SetAudioOptPrefs2(2, 2, 1, true, true, true);
                    break;
                }
        }
    }


    /// <summary>
    /// Each assignment that changes a control fires ctrMISCELLANEOUS_CHANGED, which works out the
    /// quick index again. The guard flag keeps those intermediate results from re-entering the
    /// preset handler. After the last line the result matches the preset; for example, case 3 (2,
    /// 2, 1, true, true, true) maps back to index 3.
    /// </summary>
    private void SetAudioOptPrefs2(int viRecordEnd, int viRecordCut, int viRecordNormalize, bool vbPlayBackRecording, bool vbMoveMarkAfterRecord, bool vbAutoStartRecording)
    {
        // -
        gF.SetCbo(cboRecordEnd, viRecordEnd);
        gF.SetCbo(cboRecordCut, viRecordCut);
        gF.SetCbo(cboRecordNormalize, viRecordNormalize);
        chkPlayBackRecording.Checked = vbPlayBackRecording;
        chkMoveMarkAfterRecord.Checked = vbMoveMarkAfterRecord;
        chkAutoStartRecording.Checked = vbAutoStartRecording;
    }
    #endregion


    #region "Controls-EventHandlers"
    /// <summary>
    /// chkShowManual is also wired here, although it does not affect the derived quick index.
    /// </summary>
    private void ctrMISCELLANEOUS_CHANGED(System.Object sender, System.EventArgs e)
    {
        // Handles ChkShowManual.CheckedChanged, ChkPlayBackRecording.CheckedChanged, ChkMoveMarkAfterRecord.CheckedChanged, ChkAutoStartRecording.CheckedChanged, CboRecordEnd.SelectedIndexChanged, CboRecordCut.SelectedIndexChanged, CboRecordNormalize.SelectedIndexChanged
        if (mbInitializeDone)
        {
            ShowAudioOptControls();
        }
    }


    private void cmdRecordNoise_Click(object sender, EventArgs e)
    {
        // The current level and microphone name are passed in. A negative result means nothing was
        // measured, so the value and timestamp are left unchanged.
        float nNoise = mU.CmdRecordNoise(mTxtNoise.SngValue, cboMicrophone.Text);
        if (nNoise >= 0)
        {
            mTxtNoise.SngValue = nNoise;
            mtNoiseRecorded = DateTime.Now;
        } // Rauschpegel wurde neu gemessen
    }
    #endregion


    private void chkDeclineStreetNoise_CheckedChanged(System.Object sender, System.EventArgs e)
    {
        // Handles ChkDeclineStreetNoise.CheckedChanged
        ShowControls();
    }


    /// <summary>
    /// Ties the visibility of the cutoff-frequency label, box and unit to chkDeclineStreetNoise. It
    /// is called on load and on every toggle.
    /// </summary>
    internal void ShowControls()
    {
        bool bChecked = chkDeclineStreetNoise.Checked;

        lblStreetNoiseFreq.Visible = bChecked;
        txtStreetNoiseFreq.Visible = bChecked;
        lblStreetNoiseFreqUnit.Visible = bChecked;
    }


    /// <summary>
    /// The assignments can fire change handlers one by one, so the final ShowAudioOptControls call
    /// sets the quick index from the complete loaded state.
    /// </summary>
    internal void FromWinOpt(cWinOptMediaOpt vOpt)
    {

        gF.SetCbo(cboRecordEnd, vOpt.miRecordEnd);
        gF.SetCbo(cboRecordCut, vOpt.miRecordCut);
        gF.SetCbo(cboRecordNormalize, vOpt.miRecordNormalize);
        gF.SetCbo(cboRecordingFormat, vOpt.miRecordingFormat);
        chkPlayBackRecording.Checked = vOpt.mbPlayBackRecording;
        chkMoveMarkAfterRecord.Checked = vOpt.mbMoveMarkAfterRecord;
        chkAutoStartRecording.Checked = vOpt.mbAutoStartRecording;
        chkPlayBackOld.Checked = vOpt.mbPlayBackOld;
        cboMicrophone.Text = vOpt.msMicrophone;
        mTxtNoise.SngValue = vOpt.mfNoise;
        mtNoiseRecorded = vOpt.mtNoiseRecorded;
        mTxtGateCloseWidth.SngValue = vOpt.mfGateCloseWidth;
        chkDeclineStreetNoise.Checked = vOpt.mbDeclineStreetNoise;
        mTxtStreetNoiseFreq.SngValue = vOpt.mfStreetNoiseFreq;
        gF.SetCbo(cboWavFilePaintStyle, (int)vOpt.meWavFilePaintStyle);
        chkShowXAxis.Checked = vOpt.mbShowXAxis;
        chkShowDuration.Checked = vOpt.mbShowDuration;
        chkShowManual.Checked = vOpt.mbShowManual;
        chkSoundFromFil.Checked = vOpt.mbSoundFromFil;

        ShowAudioOptControls();
    }


    /// <summary>
    /// Writes straight into the object passed in, which OK gives as the session's live options; a
    /// combo with no selection is stored as index -1.
    /// </summary>
    private void ToWinOpt(cWinOptMediaOpt vOpt)
    {
        vOpt.miRecordEnd = cboRecordEnd.SelectedIndex;
        vOpt.miRecordCut = cboRecordCut.SelectedIndex;
        vOpt.miRecordNormalize = cboRecordNormalize.SelectedIndex;
        vOpt.miRecordingFormat = cboRecordingFormat.SelectedIndex;
        vOpt.mbPlayBackRecording = chkPlayBackRecording.Checked;
        vOpt.mbMoveMarkAfterRecord = chkMoveMarkAfterRecord.Checked;
        vOpt.mbAutoStartRecording = chkAutoStartRecording.Checked;
        vOpt.mbPlayBackOld = chkPlayBackOld.Checked;
        vOpt.mfNoise = mTxtNoise.SngValue;
        vOpt.mfGateCloseWidth = mTxtGateCloseWidth.SngValue;
        vOpt.mtNoiseRecorded = mtNoiseRecorded;
        vOpt.msMicrophone = cboMicrophone.Text;
        vOpt.mbDeclineStreetNoise = chkDeclineStreetNoise.Checked;
        vOpt.mfStreetNoiseFreq = mTxtStreetNoiseFreq.SngValue;
        try
        {
            // If this cast throws, the catch stores WaveCurve instead.
            vOpt.meWavFilePaintStyle = (cWavFile.nPaintStyle)cboWavFilePaintStyle.SelectedIndex;
        }
        catch
        {
            vOpt.meWavFilePaintStyle = cWavFile.nPaintStyle.WaveCurve;
        }
        vOpt.mbShowXAxis = chkShowXAxis.Checked;
        vOpt.mbShowDuration = chkShowDuration.Checked;
        vOpt.mbShowManual = chkShowManual.Checked;
        vOpt.mbSoundFromFil = chkSoundFromFil.Checked;
    }


    /// <summary>
    /// Works out which preset the detail controls match. For example, end 2, cut 2, normalize 1,
    /// playback on, move-mark off and auto-start off gives 2; the same values with move-mark and
    /// auto-start on give 3; any other mix gives 0.
    /// </summary>
    private void ShowAudioOptControls()
    {
        if (!mbInitializeDone)
        {
            return;
        }

        // Auto-start is offered only together with jumping to the next text part, but a hidden
        // checked box still counts in the match below.
        chkAutoStartRecording.Visible = chkMoveMarkAfterRecord.Checked;

        int iInd = 0;
        if (cboRecordEnd.SelectedIndex == 1 && cboRecordCut.SelectedIndex == 1 && cboRecordNormalize.SelectedIndex == 0)
        {
            if (chkPlayBackRecording.Checked && !chkMoveMarkAfterRecord.Checked && !chkAutoStartRecording.Checked)
            {
                iInd = 1;
            }
        }
        else if (cboRecordEnd.SelectedIndex == 2 && cboRecordCut.SelectedIndex == 2 && cboRecordNormalize.SelectedIndex == 1)
        {
            if (chkPlayBackRecording.Checked && !chkMoveMarkAfterRecord.Checked && !chkAutoStartRecording.Checked)
            {
                iInd = 2;
            }
            else if (chkPlayBackRecording.Checked && chkMoveMarkAfterRecord.Checked && chkAutoStartRecording.Checked)
            {
                iInd = 3;
            }
        }

        // The flag brackets the assignment so the SelectedIndexChanged it raises does not apply a
        // preset back onto the detail controls.
        mbChangingCboAudioOptQuick = true;
        cboAudioOptQuick.SelectedIndex = iInd;
        mbChangingCboAudioOptQuick = false;
    }


    private void Cancel()
    {
        HideForm();
    }


    /// <summary>
    /// Only this path saves. Cancel skips ToWinOpt, and the next Show reloads the stored values.
    /// </summary>
    private void OK()
    {
        ToWinOpt(mSession.mWinOpt.mMediaOpt);
        HideForm();
    }
}
