/*
 * Lets the user pick which parts of an entry an export shows, loading a cOutSimpleOpt into
 * checkboxes and combos of a modal dialog and copying them back on OK. The constructor fills the
 * combos and calls mU.New2. Show then calls mU.PrepareShow, loads vArgs.OptCur with FromOpt, sets
 * dependent visibility with ShowControls, and waits in the modal call until OK, Cancel, Esc or a
 * user close hides the form. OK writes the controls into mU.Result through ToOpt, while Cancel
 * leaves Result to mU.Cancel2. The flag mbInitializeDone gates the checkbox handler and is passed
 * along with every size change.
 */
#pragma warning disable IDE1006 // Naming Styles
   namespace Vok.GUI.Win.Export;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Diagnostics;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Export;
using Vok.Data.Win;
using Vok.Core.UI;
using Vok.Core.VP;
using Vok.Core.Info;
using Vok.Core.Settings;

/// <summary>
/// Modal dialog for the simple export options. Show loads a cOutSimpleOpt into the controls and
/// returns mU.Result once the dialog is hidden.
/// </summary>
internal class wOutSimple : Form {
    /// <summary>
    /// Passed to the session, cFormsWin and cUIWin calls so they can tell which form is meant.
    /// </summary>
    const nForm meForm = nForm.OutSimple;

    // Handling des Forms:
    uOutSimple mU;
    /// <summary>
    /// Starts out false, then takes cMonoProblemWin.EarlyInitializeDone after the designer setup
    /// and becomes true at the end of the constructor.
    /// </summary>
    bool mbInitializeDone;

    cSessionWin mSession;
    cUI mUI;
    // Handling der Controls:
    cControlsV7Win mControlsV7;

    private IContainer components;
    private ToolTip ToolTip1;
    private Button cmdOK;
    private Button cmdCancel;
    private CheckBox chkShowMed;
    private CheckBox chkShowAdd;
    private CheckBox chkShowSent;
    private CheckBox chkShowMean;
    private ComboBox cboMedStyle;
    private ComboBox cboGapStyle;
    private ComboBox cboGapCont;
    private CheckBox chkShowAddInf;
    private CheckBox chkShowAddWro;
    private CheckBox chkShowAddRig;
    private Panel pnlShowAdd;
    private ComboBox cboShowSent;
    private ComboBox cboShowMean;
    private PictureBox picHint;
    private Label lblTitle;
    private Label lblGapCont;
    private CheckBox chkShowPic;
    private CheckBox chkShowWrdPho;
    private CheckBox chkShowPhrPho;

    internal wOutSimple(cSessionWin vSession) {
        mSession = vSession;
        mUI = mSession.mUI;
        mU = new(mSession);
        // The designer's ClientSize assignment inside this call goes through the hiding ClientSize
        // setter below while mbInitializeDone is still false.
        InitializeComponent();
        cMonoProblemWin.InitializeComponent2(this);
        mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
        mControlsV7 = new(this, cmdOK);
        // _Language
        cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2669, "Ausgabeformat einstellen"));
        // _Colors
        mSession.W.ResolveColors(this, meForm);
        // _Init
        gF.CboFill(cboShowMean, mUI.Res(2670, "Alle {{Stichwörter anzeigen}}"), -2);
        gF.CboFill(cboShowSent, mUI.Res(2671, "Alle {{Sätze anzeigen}}"), -2);
        // These items follow the single entry added above, so item iN offers a limit of iN and
        // index 0 means all. The selected index is stored as the count.
        for(int iN = 1; iN <= 10; ++iN) {
            cboShowMean.Items.Add(gV.Tx(mUI.Res(2672, "Maximal ~1 {{Stichwörter anzeigen}}"), new string[]{gV.CultStr(iN)}));
            cboShowSent.Items.Add(gV.Tx(mUI.Res(2673, "Maximal ~1 {{Sätze anzeigen}}"), new string[]{gV.CultStr(iN)}));
        }
        // Both limits start at index 0, the all entry, until FromOpt sets the stored counts.
        gF.SetCbo(cboShowMean, 0);
        gF.SetCbo(cboShowSent, 0);
        // Indexes 0 and 1 of this combo are the two positions FromOpt and ToOpt map nGapCont to.
        gF.CboFill(cboGapCont, mUI.Res(2674, "{{Lücken anzeigen:}} Leer zum Ausfüllen#Text ganz eintragen"), 1);
        gF.CboFill(cboGapStyle, mUI.Res(2675, "{{Lücken anzeigen:}} Unmarkiert#Unterstrich#Rahmen#Grauer Block"), 0);
        // This combo's index is the nMedStyle value minus one for values above zero, as handled in
        // FromOpt and ToOpt.
        gF.CboFill(cboMedStyle, mUI.Res(2676, "{{Media-Verweise anzeigen:}} Als Symbole#Dateinamen#Dateinamen mit Kurzpfad"), 0);
        // Runs after every combo is filled and before the flag is set.
        mU.New2();
        // Done
        mbInitializeDone = true;
    }
    /// <summary>
    /// Size changes go through cFormsWin, along with the init flag, before the base size is set.
    /// </summary>
    public new Size Size {
        get {
            return base.Size;
        }
        set {
            // cFormsWin gets the new size and the init flag before base.Size changes the form.
            cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
            base.Size = value;
        }
    }
    /// <summary>
    /// This has the same pattern as Size, applied to the client area.
    /// </summary>
    public new Size ClientSize {
        get {
            return base.ClientSize;
        }
        set {
            cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
            base.ClientSize = value;
        }
    }

    internal cOutSimpleOpt Show(uOutSimple.cShowArgs vArgs) {
        // PrepareShow runs before any control is loaded from vArgs.OptCur.
        mU.PrepareShow(vArgs);
        // FromOpt must run before ShowControls so the visibility matches the loaded checkboxes.
        FromOpt(vArgs.OptCur);
        ShowControls();
        mSession.W.ShowModalForm(meForm, this);
        // ToOpt fills this on OK. On Cancel it holds whatever mU.Cancel2 left there.
        return mU.Result;
    }
    private void Form_Activated(System.Object sender, System.EventArgs e) {
        cFormsWin.FormActivated(this, meForm);
    }
    private void Form_Shown(System.Object sender, System.EventArgs e) {
        cFormsWin.FormShown(this, meForm);
        // The cursor is reset only once the dialog is visible.
        gM.OS.CursorSetDefault();
        mSession.SetHelpTopic(this, cHelp.nTopic.Export);
    }
    void ShowControls() {
        // These controls are hidden while their checkbox is off, but ToOpt still saves their
        // values.
        cboShowMean.Visible = chkShowMean.Checked;
        chkShowWrdPho.Visible = chkShowMean.Checked;
        cboShowSent.Visible = chkShowSent.Checked;
        chkShowPhrPho.Visible = chkShowSent.Checked;
        cboMedStyle.Visible = chkShowMed.Checked;
        pnlShowAdd.Visible = chkShowAdd.Checked;
    }
    /// <summary>
    /// Seven checkboxes share this handler, including the three inside pnlShowAdd, whose state does
    /// not change any visibility. When FromOpt sets Checked during Show, the flag is already true,
    /// so ShowControls can run several times before Show's own call.
    /// </summary>
    private void chkMISC_CheckStateChanged(System.Object sender, System.EventArgs e) {
        // Nothing happens until the constructor sets the flag. Show calls ShowControls itself
        // after loading.
        if(mbInitializeDone)
            ShowControls();
    }
    private void cmdCancel_Click(System.Object sender, System.EventArgs e) {
        this.Cancel();
    }
    private void cmdOK_Click(System.Object sender, System.EventArgs e) {
        this.OK();
    }
    private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
        // KeyPreview lets the form see Esc before the focused control does.
        if(e.KeyChar == (char)Keys.Escape) {
            this.Cancel();
            e.Handled = true;
        }
    }

    // Methodic
    private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
        // Handling des Closing
        if(gF.UserIsClosing(e)) {
            this.Cancel();
            // A user close becomes a hide, so the form object stays usable for the next Show.
            e.Cancel = true;
        }
    }
    private void Form_HelpButtonClicked(object sender, CancelEventArgs e) {
        mSession.mHelp.ShowHint(this.mSession);
        // This stops the standard help-cursor mode after the hint is shown.
        e.Cancel = true;
    }
    /// <summary>
    /// Each count goes straight into its combo as an index. For example, miNShowWrd 3 selects
    /// "maximal 3", and 0 selects all.
    /// </summary>
    void FromOpt(cOutSimpleOpt vOpt) {
        chkShowMean.Checked = vOpt.mbShowWrd;
        gF.SetCbo(cboShowMean, vOpt.miNShowWrd);
        chkShowSent.Checked = vOpt.mbShowPhr;
        gF.SetCbo(cboShowSent, vOpt.miNShowPhr);
        switch(vOpt.meGapCont) {
            case cVP.nGapCont.Empty:
                gF.SetCbo(cboGapCont, 0);
                break;
            // Current and Solution share index 1. Saving writes Solution back, so Current comes
            // back as Solution.
            case cVP.nGapCont.Current:
            case cVP.nGapCont.Solution:
                gF.SetCbo(cboGapCont, 1);
                break;
            default:
                // Any other value is reported, and the combo keeps its previous selection.
                gM.UnexpectedCase("");
                break;
        }
        // The combo index is the enum value, so the item order must match nGapStyle.
        gF.SetCbo(cboGapStyle, (int)vOpt.meGapStyle);
        // This checkbox is set before cboMedStyle is chosen, but the combo's visibility is settled
        // later by ShowControls.
        chkShowMed.Checked = vOpt.mbShowMed;
        // Media style values above zero sit one below their enum in the combo. For example, value
        // 1 selects index 0 and value 3 selects index 2.
        if(vOpt.meMedStyle <= 0)
            gF.SetCbo(cboMedStyle, (int)vOpt.meMedStyle);
        else
            gF.SetCbo(cboMedStyle, (int)vOpt.meMedStyle - 1);
        // These phonetic checkboxes are loaded even when hidden, so their values survive a round
        // trip.
        chkShowWrdPho.Checked = vOpt.mbShowWrdPho;
        chkShowPhrPho.Checked = vOpt.mbShowPhrPho;
        chkShowPic.Checked = vOpt.mbShowPic;
        chkShowAdd.Checked = vOpt.mbShowAdd;
        chkShowAddRig.Checked = vOpt.mbShowAddRig;
        chkShowAddWro.Checked = vOpt.mbShowAddWro;
        chkShowAddInf.Checked = vOpt.mbShowAddInf;
    }
    void ToOpt(cOutSimpleOpt vOpt) {
        vOpt.mbShowWrd = chkShowMean.Checked;
        // The index is stored as is, so the all entry saves 0 and the "maximal 5" entry saves 5.
        vOpt.miNShowWrd = cboShowMean.SelectedIndex;
        vOpt.mbShowPhr = chkShowSent.Checked;
        vOpt.miNShowPhr = cboShowSent.SelectedIndex;
        // Index 0 becomes Nothing. Any other index, including -1, becomes First1.
        vOpt.meGapCont = cboGapCont.SelectedIndex == 0 ? cVP.nGapCont.Empty : cVP.nGapCont.Solution;
        // The index is cast straight to nGapStyle, mirroring FromOpt.
        vOpt.meGapStyle = (cVP.nGapStyle)cboGapStyle.SelectedIndex;
        vOpt.mbShowMed = chkShowMed.Checked;
        // This is the inverse of FromOpt. Index 0 becomes 1 and index 2 becomes 3, while -1 (no
        // selection) stays -1.
        vOpt.meMedStyle = (cVP.nMedStyle)(cboMedStyle.SelectedIndex + (cboMedStyle.SelectedIndex >= 0 ? 1 : 0));
        vOpt.mbShowWrdPho = chkShowWrdPho.Checked;
        vOpt.mbShowPhrPho = chkShowPhrPho.Checked;
        vOpt.mbShowPic = chkShowPic.Checked;
        vOpt.mbShowAdd = chkShowAdd.Checked;
        vOpt.mbShowAddRig = chkShowAddRig.Checked;
        vOpt.mbShowAddWro = chkShowAddWro.Checked;
        vOpt.mbShowAddInf = chkShowAddInf.Checked;
    }
    void Cancel() {
        // The controls are not copied anywhere, so any edits made in the dialog are dropped.
        mU.Cancel2();
        this.HideForm();
    }
    void OK() {
        // The controls are copied into mU.Result before hiding, because the modal Show returns
        // that object.
        this.ToOpt(mU.Result);
        // The form is hidden rather than closed, and this is what ends the modal wait in Show.
        this.HideForm();
    }
    void HideForm() {
        // Hiding goes through the session with meForm instead of calling Hide directly.
        mSession.W.FormHide(this, meForm);
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
        // components owns ToolTip1, which is disposed with it.
        if(disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Controls are built with layout suspended, and the event handlers are attached only at the
    /// end. Because of this, the designer defaults (Stichwörter, Sätze and Lernhilfen checked, with
    /// cboMedStyle and pnlShowAdd hidden) do not trigger chkMISC_CheckStateChanged.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent() {
        this.components = new Container();
        this.ToolTip1 = new ToolTip(this.components);
        this.cmdOK = new Button();
        this.cmdCancel = new Button();
        this.chkShowMed = new CheckBox();
        this.chkShowAdd = new CheckBox();
        this.chkShowSent = new CheckBox();
        this.chkShowMean = new CheckBox();
        this.cboMedStyle = new ComboBox();
        this.cboGapStyle = new ComboBox();
        this.cboGapCont = new ComboBox();
        this.pnlShowAdd = new Panel();
        this.chkShowAddInf = new CheckBox();
        this.chkShowAddWro = new CheckBox();
        this.chkShowAddRig = new CheckBox();
        this.cboShowSent = new ComboBox();
        this.cboShowMean = new ComboBox();
        this.picHint = new PictureBox();
        this.lblTitle = new Label();
        this.lblGapCont = new Label();
        this.chkShowPic = new CheckBox();
        this.chkShowWrdPho = new CheckBox();
        this.chkShowPhrPho = new CheckBox();
        this.pnlShowAdd.SuspendLayout();
        ((ISupportInitialize)this.picHint).BeginInit();
        this.SuspendLayout();
        //
        // cmdOK
        //
        this.cmdOK.BackColor = SystemColors.Highlight;
        this.cmdOK.Cursor = Cursors.Default;
        this.cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cmdOK.ForeColor = SystemColors.HighlightText;
        this.cmdOK.Location = new Point(320, 244);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.RightToLeft = RightToLeft.No;
        this.cmdOK.Size = new Size(73, 24);
        this.cmdOK.TabIndex = 16;
        this.cmdOK.Text = "&OK§02657§";
        this.cmdOK.UseVisualStyleBackColor = false;
        //
        // cmdCancel
        //
        this.cmdCancel.BackColor = SystemColors.Highlight;
        this.cmdCancel.Cursor = Cursors.Default;
        this.cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cmdCancel.ForeColor = SystemColors.HighlightText;
        this.cmdCancel.Location = new Point(320, 216);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.RightToLeft = RightToLeft.No;
        this.cmdCancel.Size = new Size(73, 24);
        this.cmdCancel.TabIndex = 15;
        this.cmdCancel.Text = "&Abbrechen§02658§";
        this.cmdCancel.UseVisualStyleBackColor = false;
        //
        // chkShowMed
        //
        this.chkShowMed.AutoSize = true;
        this.chkShowMed.BackColor = SystemColors.Highlight;
        this.chkShowMed.Cursor = Cursors.Default;
        this.chkShowMed.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowMed.ForeColor = SystemColors.HighlightText;
        this.chkShowMed.Location = new Point(24, 168);
        this.chkShowMed.Name = "chkShowMed";
        this.chkShowMed.RightToLeft = RightToLeft.No;
        this.chkShowMed.Size = new Size(148, 18);
        this.chkShowMed.TabIndex = 10;
        this.chkShowMed.Text = "&Media-Verweise§06442§";
        this.chkShowMed.UseVisualStyleBackColor = false;
        //
        // chkShowAdd
        //
        this.chkShowAdd.AutoSize = true;
        this.chkShowAdd.BackColor = SystemColors.Highlight;
        this.chkShowAdd.Cursor = Cursors.Default;
        this.chkShowAdd.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowAdd.ForeColor = SystemColors.HighlightText;
        this.chkShowAdd.Location = new Point(24, 216);
        this.chkShowAdd.Name = "chkShowAdd";
        this.chkShowAdd.RightToLeft = RightToLeft.No;
        this.chkShowAdd.Size = new Size(129, 18);
        this.chkShowAdd.TabIndex = 13;
        this.chkShowAdd.Text = "&Zusatzinfos:§06443§";
        this.chkShowAdd.UseVisualStyleBackColor = false;
        //
        // chkShowSent
        //
        this.chkShowSent.AutoSize = true;
        this.chkShowSent.BackColor = SystemColors.Highlight;
        this.chkShowSent.Checked = true;
        this.chkShowSent.CheckState = CheckState.Checked;
        this.chkShowSent.Cursor = Cursors.Default;
        this.chkShowSent.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowSent.ForeColor = SystemColors.HighlightText;
        this.chkShowSent.Location = new Point(24, 96);
        this.chkShowSent.Name = "chkShowSent";
        this.chkShowSent.RightToLeft = RightToLeft.No;
        this.chkShowSent.Size = new Size(96, 18);
        this.chkShowSent.TabIndex = 4;
        this.chkShowSent.Text = "&Sätze§06444§";
        this.chkShowSent.UseVisualStyleBackColor = false;
        //
        // chkShowMean
        //
        this.chkShowMean.AutoSize = true;
        this.chkShowMean.BackColor = SystemColors.Highlight;
        this.chkShowMean.Checked = true;
        this.chkShowMean.CheckState = CheckState.Checked;
        this.chkShowMean.Cursor = Cursors.Default;
        this.chkShowMean.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowMean.ForeColor = SystemColors.HighlightText;
        this.chkShowMean.Location = new Point(24, 72);
        this.chkShowMean.Name = "chkShowMean";
        this.chkShowMean.RightToLeft = RightToLeft.No;
        this.chkShowMean.Size = new Size(125, 18);
        this.chkShowMean.TabIndex = 1;
        this.chkShowMean.Text = "Stich&wörter§06445§";
        this.chkShowMean.UseVisualStyleBackColor = false;
        //
        // cboMedStyle
        //
        this.cboMedStyle.BackColor = SystemColors.Window;
        this.cboMedStyle.Cursor = Cursors.Default;
        this.cboMedStyle.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboMedStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cboMedStyle.ForeColor = SystemColors.WindowText;
        this.cboMedStyle.Location = new Point(144, 166);
        this.cboMedStyle.Name = "cboMedStyle";
        this.cboMedStyle.RightToLeft = RightToLeft.No;
        this.cboMedStyle.Size = new Size(137, 22);
        this.cboMedStyle.TabIndex = 11;
        this.cboMedStyle.Visible = false;
        //
        // cboGapStyle
        //
        this.cboGapStyle.BackColor = SystemColors.Window;
        this.cboGapStyle.Cursor = Cursors.Default;
        this.cboGapStyle.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboGapStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cboGapStyle.ForeColor = SystemColors.WindowText;
        this.cboGapStyle.Location = new Point(144, 118);
        this.cboGapStyle.Name = "cboGapStyle";
        this.cboGapStyle.RightToLeft = RightToLeft.No;
        this.cboGapStyle.Size = new Size(136, 22);
        this.cboGapStyle.TabIndex = 8;
        //
        // cboGapCont
        //
        this.cboGapCont.BackColor = SystemColors.Window;
        this.cboGapCont.Cursor = Cursors.Default;
        this.cboGapCont.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboGapCont.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cboGapCont.ForeColor = SystemColors.WindowText;
        this.cboGapCont.Location = new Point(144, 142);
        this.cboGapCont.Name = "cboGapCont";
        this.cboGapCont.RightToLeft = RightToLeft.No;
        this.cboGapCont.Size = new Size(137, 22);
        this.cboGapCont.TabIndex = 9;
        //
        // pnlShowAdd
        //
        this.pnlShowAdd.BackColor = SystemColors.Highlight;
        this.pnlShowAdd.Controls.Add(this.chkShowAddInf);
        this.pnlShowAdd.Controls.Add(this.chkShowAddWro);
        this.pnlShowAdd.Controls.Add(this.chkShowAddRig);
        this.pnlShowAdd.Cursor = Cursors.Default;
        this.pnlShowAdd.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.pnlShowAdd.ForeColor = SystemColors.HighlightText;
        this.pnlShowAdd.Location = new Point(144, 208);
        this.pnlShowAdd.Name = "pnlShowAdd";
        this.pnlShowAdd.RightToLeft = RightToLeft.No;
        this.pnlShowAdd.Size = new Size(152, 65);
        this.pnlShowAdd.TabIndex = 14;
        this.pnlShowAdd.Visible = false;
        //
        // chkShowAddInf
        //
        this.chkShowAddInf.AutoSize = true;
        this.chkShowAddInf.BackColor = SystemColors.Highlight;
        this.chkShowAddInf.Checked = true;
        this.chkShowAddInf.CheckState = CheckState.Checked;
        this.chkShowAddInf.Cursor = Cursors.Default;
        this.chkShowAddInf.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowAddInf.ForeColor = SystemColors.HighlightText;
        this.chkShowAddInf.Location = new Point(0, 40);
        this.chkShowAddInf.Name = "chkShowAddInf";
        this.chkShowAddInf.RightToLeft = RightToLeft.No;
        this.chkShowAddInf.Size = new Size(116, 18);
        this.chkShowAddInf.TabIndex = 2;
        this.chkShowAddInf.Text = "Lern&hilfen§06446§";
        this.chkShowAddInf.UseVisualStyleBackColor = false;
        //
        // chkShowAddWro
        //
        this.chkShowAddWro.AutoSize = true;
        this.chkShowAddWro.BackColor = SystemColors.Highlight;
        this.chkShowAddWro.Cursor = Cursors.Default;
        this.chkShowAddWro.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowAddWro.ForeColor = SystemColors.HighlightText;
        this.chkShowAddWro.Location = new Point(0, 24);
        this.chkShowAddWro.Name = "chkShowAddWro";
        this.chkShowAddWro.RightToLeft = RightToLeft.No;
        this.chkShowAddWro.Size = new Size(167, 18);
        this.chkShowAddWro.TabIndex = 1;
        this.chkShowAddWro.Text = "&Falsche Alternativen§02664§";
        this.chkShowAddWro.UseVisualStyleBackColor = false;
        //
        // chkShowAddRig
        //
        this.chkShowAddRig.AutoSize = true;
        this.chkShowAddRig.BackColor = SystemColors.Highlight;
        this.chkShowAddRig.Cursor = Cursors.Default;
        this.chkShowAddRig.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowAddRig.ForeColor = SystemColors.HighlightText;
        this.chkShowAddRig.Location = new Point(0, 8);
        this.chkShowAddRig.Name = "chkShowAddRig";
        this.chkShowAddRig.RightToLeft = RightToLeft.No;
        this.chkShowAddRig.Size = new Size(167, 18);
        this.chkShowAddRig.TabIndex = 0;
        this.chkShowAddRig.Text = "&Richtige Alternativen§02665§";
        this.chkShowAddRig.UseVisualStyleBackColor = false;
        //
        // cboShowSent
        //
        this.cboShowSent.BackColor = SystemColors.Window;
        this.cboShowSent.Cursor = Cursors.Default;
        this.cboShowSent.DropDownHeight = 240;
        this.cboShowSent.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboShowSent.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cboShowSent.ForeColor = SystemColors.WindowText;
        this.cboShowSent.IntegralHeight = false;
        this.cboShowSent.Location = new Point(144, 94);
        this.cboShowSent.Name = "cboShowSent";
        this.cboShowSent.RightToLeft = RightToLeft.No;
        this.cboShowSent.Size = new Size(136, 22);
        this.cboShowSent.TabIndex = 5;
        //
        // cboShowMean
        //
        this.cboShowMean.BackColor = SystemColors.Window;
        this.cboShowMean.Cursor = Cursors.Default;
        this.cboShowMean.DropDownHeight = 240;
        this.cboShowMean.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboShowMean.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cboShowMean.ForeColor = SystemColors.WindowText;
        this.cboShowMean.IntegralHeight = false;
        this.cboShowMean.Location = new Point(144, 70);
        this.cboShowMean.Name = "cboShowMean";
        this.cboShowMean.RightToLeft = RightToLeft.No;
        this.cboShowMean.Size = new Size(136, 22);
        this.cboShowMean.TabIndex = 2;
        //
        // picHint
        //
        this.picHint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.picHint.Cursor = Cursors.Default;
        this.picHint.Location = new Point(394, 0);
        this.picHint.Name = "picHint";
        this.picHint.Size = new Size(16, 16);
        this.picHint.TabIndex = 18;
        this.picHint.TabStop = false;
        //
        // lblTitle
        //
        this.lblTitle.BackColor = SystemColors.Highlight;
        this.lblTitle.Cursor = Cursors.Default;
        this.lblTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.ForeColor = SystemColors.HighlightText;
        this.lblTitle.Location = new Point(24, 24);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.RightToLeft = RightToLeft.No;
        this.lblTitle.Size = new Size(352, 41);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = "Bitte geben Sie an, welche Teile des V+eintrags angezeigt bzw. gedruckt werden sollen!§06447§";
        //
        // lblGapCont
        //
        this.lblGapCont.AutoSize = true;
        this.lblGapCont.BackColor = SystemColors.Highlight;
        this.lblGapCont.Cursor = Cursors.Default;
        this.lblGapCont.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblGapCont.ForeColor = SystemColors.HighlightText;
        this.lblGapCont.Location = new Point(24, 120);
        this.lblGapCont.Name = "lblGapCont";
        this.lblGapCont.RightToLeft = RightToLeft.No;
        this.lblGapCont.Size = new Size(87, 14);
        this.lblGapCont.TabIndex = 7;
        this.lblGapCont.Text = "&Lücken:§06448§";
        //
        // chkShowPic
        //
        this.chkShowPic.AutoSize = true;
        this.chkShowPic.BackColor = SystemColors.Highlight;
        this.chkShowPic.Cursor = Cursors.Default;
        this.chkShowPic.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowPic.ForeColor = SystemColors.HighlightText;
        this.chkShowPic.Location = new Point(24, 192);
        this.chkShowPic.Name = "chkShowPic";
        this.chkShowPic.RightToLeft = RightToLeft.No;
        this.chkShowPic.Size = new Size(95, 18);
        this.chkShowPic.TabIndex = 12;
        this.chkShowPic.Text = "&Bilder§06449§";
        this.chkShowPic.UseVisualStyleBackColor = false;
        //
        // chkShowWrdPho
        //
        this.chkShowWrdPho.AutoSize = true;
        this.chkShowWrdPho.BackColor = SystemColors.Highlight;
        this.chkShowWrdPho.Cursor = Cursors.Default;
        this.chkShowWrdPho.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowWrdPho.ForeColor = SystemColors.HighlightText;
        this.chkShowWrdPho.Location = new Point(288, 72);
        this.chkShowWrdPho.Name = "chkShowWrdPho";
        this.chkShowWrdPho.RightToLeft = RightToLeft.No;
        this.chkShowWrdPho.Size = new Size(136, 18);
        this.chkShowWrdPho.TabIndex = 3;
        this.chkShowWrdPho.Text = "Mit Lautschrift§06450§";
        this.chkShowWrdPho.UseVisualStyleBackColor = false;
        //
        // chkShowPhrPho
        //
        this.chkShowPhrPho.AutoSize = true;
        this.chkShowPhrPho.BackColor = SystemColors.Highlight;
        this.chkShowPhrPho.Cursor = Cursors.Default;
        this.chkShowPhrPho.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkShowPhrPho.ForeColor = SystemColors.HighlightText;
        this.chkShowPhrPho.Location = new Point(288, 96);
        this.chkShowPhrPho.Name = "chkShowPhrPho";
        this.chkShowPhrPho.RightToLeft = RightToLeft.No;
        this.chkShowPhrPho.Size = new Size(136, 18);
        this.chkShowPhrPho.TabIndex = 6;
        this.chkShowPhrPho.Text = "Mit Lautschrift§06451§";
        this.chkShowPhrPho.UseVisualStyleBackColor = false;
        //
        // wOutSimple
        //
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = SystemColors.Highlight;
        this.ClientSize = new Size(409, 281);
        this.Controls.Add(this.pnlShowAdd);
        this.Controls.Add(this.chkShowPhrPho);
        this.Controls.Add(this.chkShowWrdPho);
        this.Controls.Add(this.cboMedStyle);
        this.Controls.Add(this.cboGapStyle);
        this.Controls.Add(this.cboGapCont);
        this.Controls.Add(this.cboShowSent);
        this.Controls.Add(this.cboShowMean);
        this.Controls.Add(this.chkShowPic);
        this.Controls.Add(this.cmdOK);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.chkShowMed);
        this.Controls.Add(this.chkShowAdd);
        this.Controls.Add(this.chkShowSent);
        this.Controls.Add(this.chkShowMean);
        this.Controls.Add(this.picHint);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.lblGapCont);
        this.Cursor = Cursors.Default;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.HelpButton = true;
        this.KeyPreview = true;
        this.Location = new Point(3, 22);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "wOutSimple";
        this.RightToLeft = RightToLeft.No;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "";
        this.pnlShowAdd.ResumeLayout(false);
        this.pnlShowAdd.PerformLayout();
        ((ISupportInitialize)this.picHint).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
        this.Activated += this.Form_Activated;
        this.Shown += this.Form_Shown;
        this.chkShowMean.CheckStateChanged += this.chkMISC_CheckStateChanged;
        this.chkShowSent.CheckStateChanged += this.chkMISC_CheckStateChanged;
        this.chkShowAdd.CheckStateChanged += this.chkMISC_CheckStateChanged;
        this.chkShowAddRig.CheckStateChanged += this.chkMISC_CheckStateChanged;
        this.chkShowAddWro.CheckStateChanged += this.chkMISC_CheckStateChanged;
        this.chkShowAddInf.CheckStateChanged += this.chkMISC_CheckStateChanged;
        this.chkShowMed.CheckStateChanged += this.chkMISC_CheckStateChanged;
        this.cmdCancel.Click += this.cmdCancel_Click;
        this.cmdOK.Click += this.cmdOK_Click;
        this.KeyPress += this.Form_KeyPress;
        this.FormClosing += this.Form_FormClosing;
        this.HelpButtonClicked += this.Form_HelpButtonClicked;
    }
}
#pragma warning restore IDE1006 // Naming Styles
