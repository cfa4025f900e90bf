/*
 * Lets the user pick a saved lesson to resume from a modal list and returns that choice from Show.
 * Show has uContUnit prepare and builds the rows from its Files. It then blocks in the modal show,
 * reads Result and calls EndShow, in that order. Every selection change is reported to uContUnit
 * by index and enables or disables OK and Delete. OK and Cancel tell uContUnit which way the
 * dialog ended before the form is hidden.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;

namespace Vok.GUI.Win.Training
{
    /// <summary>
    /// The saved lessons of the file that can be resumed: the chosen one is returned by Show, an
    /// empty string means none. Delete removes the selected saved lesson.
    /// </summary>
    internal class wContUnit : Form
    {
        private const cForms.nForm meForm = cForms.nForm.ContUnit;
        private uContUnit mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private ListView lvwCont;
        private Button cmdOK;
        private Button cmdDelete;
        private Button cmdCancel;

        internal wContUnit(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uContUnit(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal string Show(uContUnit.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            FillList();
            mSession.W.ShowModalForm(meForm, this);
            // Result is read only after the modal show has returned, once OK or Cancel has hidden
            // the form, and before EndShow runs.
            string sResult = mU.Result;
            mU.EndShow();
            return sResult;
        }

        /// <summary>
        /// Rebuilds the list; the first saved lesson is selected.
        /// </summary>
        private void FillList()
        {
            // CreateContList runs on every fill, so after a delete the rows come from a rebuilt
            // list. Each row is built with its position i, starting at 0 for the first file.
            mU.CreateContList();
            lvwCont.BeginUpdate();
            lvwCont.Items.Clear();
            int i = 0;
            foreach (cContUnitFile oFile in mU.Files)
            {
                lvwCont.Items.Add(new ListViewItem(oFile.ToStringArray(mUI, i)));
                i++;
            }
            lvwCont.EndUpdate();
            if (lvwCont.Items.Count > 0)
            {
                lvwCont.Items[0].Selected = true;
            }
            // With an empty list nothing gets selected, so this call is what leaves OK and Delete
            // disabled.
            EnableControls();
        }

        private int CurIndex
        {
            // Gives -1 when no row is selected. MultiSelect is off, so at most one index is
            // present.
            get { return lvwCont.SelectedIndices.Count > 0 ? lvwCont.SelectedIndices[0] : -1; }
        }

        private void EnableControls()
        {
            cmdOK.Enabled = CurIndex >= 0;
            cmdDelete.Enabled = CurIndex >= 0;
        }

        private void lvwCont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index passed here can be -1 while the selection is cleared.
            mU.LvwCont_SelectedIndexChanged(CurIndex);
            EnableControls();
        }

        private void OK()
        {
            // Enter and a double click reach this method even while cmdOK is disabled, so the
            // missing selection has to be checked here as well.
            if (CurIndex < 0)
            {
                return;
            }
            mU.OK2();
            HideForm();
        }

        private void Cancel()
        {
            mU.Cancel2();
            HideForm();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            OK();
        }

        private void lvwCont_DoubleClick(object sender, EventArgs e)
        {
            OK();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // The list is rebuilt only when CmdDelete returns true. The rebuild selects the first
            // row again.
            if (mU.CmdDelete(CurIndex))
            {
                FillList();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                Cancel();
                e.Handled = true;
            }
            else if (e.KeyChar == '\r')
            {
                OK();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }

        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.ContUnit);
            gF.SecureSetFocus(lvwCont);
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only four column widths are given, so cContUnitFile.miINFO_COLUMNS_COUNT must not exceed
        /// four, or the loop indexes past aiWidths. The three buttons are spaced 88 pixels apart,
        /// at x 212, 300 and 388.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            lvwCont = new ListView();
            cmdOK = new Button();
            cmdDelete = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            lvwCont.Font = new Font("Arial", 8.25F);
            lvwCont.Location = new Point(12, 12);
            lvwCont.Size = new Size(456, 180);
            lvwCont.Name = "lvwCont";
            lvwCont.View = View.Details;
            lvwCont.FullRowSelect = true;
            lvwCont.HideSelection = false;
            lvwCont.MultiSelect = false;
            lvwCont.HeaderStyle = ColumnHeaderStyle.None;
            // The columns of cContUnitFile.ToStringArray: index, training type, progress, time.
            int[] aiWidths = { 40, 220, 60, 130 };
            for (int i = 0; i < cContUnitFile.miINFO_COLUMNS_COUNT; i++)
            {
                lvwCont.Columns.Add("", aiWidths[i]);
            }
            lvwCont.SelectedIndexChanged += lvwCont_SelectedIndexChanged;
            lvwCont.DoubleClick += lvwCont_DoubleClick;
            Button[] aButtons = { cmdOK, cmdDelete, cmdCancel };
            string[] asTexts = { "&Fortsetzen§10195§", "&Löschen§03225§", "Abbrechen§01641§" };
            for (int i = 0; i < aButtons.Length; i++)
            {
                aButtons[i].Font = new Font("Arial", 8.25F);
                aButtons[i].Location = new Point(212 + i * 88, 200);
                aButtons[i].Size = new Size(81, 25);
                aButtons[i].Text = asTexts[i];
                Controls.Add(aButtons[i]);
            }
            cmdOK.Name = "cmdOK";
            cmdDelete.Name = "cmdDelete";
            cmdCancel.Name = "cmdCancel";
            cmdOK.Click += cmdOK_Click;
            cmdDelete.Click += cmdDelete_Click;
            cmdCancel.Click += cmdCancel_Click;
            Controls.Add(lvwCont);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(480, 236);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wContUnit";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Activated += Form_Activated;
            Shown += Form_Shown;
            KeyPress += Form_KeyPress;
            FormClosing += Form_FormClosing;
            ResumeLayout(false);
        }
    }
}
