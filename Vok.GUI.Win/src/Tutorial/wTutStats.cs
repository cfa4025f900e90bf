/*
 * Edits the sizes of the next tutorial unit in a modal dialog and returns them from Show. The
 * three text boxes are wrapped in cTxtNumWin number fields, which Show fills from the arguments
 * before blocking in the modal show. OK runs the form's control validation, builds a cTutUnitArgs
 * from the three values and hides the form. Cancel, Escape and a user close only hide it, so Show
 * returns null for them. Enter reaches OK through AcceptButton, which is why the key handler looks
 * only at Escape.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Tutorial;
using Vok.Core.UI;

namespace Vok.GUI.Win.Tutorial
{
    /// <summary>
    /// The sizes of the next tutorial unit: the selection of a non-Leitner tutorial and the new and
    /// repeated entries of a Leitner unit. OK hands the edited sizes back; Cancel gives null.
    /// </summary>
    internal class wTutStats : Form
    {
        private const cForms.nForm meForm = cForms.nForm.TutStats;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// Reset to null at the start of every Show and set only by OK, so a result left over from
        /// an earlier Show is never returned.
        /// </summary>
        private cTutUnitArgs mResult;

        private cTxtNum mTxtSel;
        private cTxtNum mTxtNewVocs;
        private cTxtNum mTxtRepeatVocs;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblSel;
        private TextBox txtSel;
        private Label lblNewVocs;
        private TextBox txtNewVocs;
        private Label lblRepeatVocs;
        private TextBox txtRepeatVocs;
        private Button cmdOK;
        private Button cmdCancel;

        internal wTutStats(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // The same ranges as the unit sizes of wTutUnit.
            mTxtSel = new cTxtNumWin(txtSel, true, false, false, 1, 1000, 1, 10, 30, false, "", "");
            mTxtNewVocs = new cTxtNumWin(txtNewVocs, true, false, false, 0, 1000, 1, 10, 5, false, "", "");
            mTxtRepeatVocs = new cTxtNumWin(txtRepeatVocs, true, false, false, 0, 1000, 1, 10, 0, false, "", "");
            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mbInitializeDone = true;
        }

        internal cTutUnitArgs Show(uTutStats.cShowArgs vArgs)
        {
            mResult = null;
            mTxtSel.IntValue = vArgs.miUnitSize;
            mTxtNewVocs.IntValue = vArgs.miLeitnerNewVocs;
            mTxtRepeatVocs.IntValue = vArgs.miLeitnerRepeatVocs;
            mSession.W.ShowModalForm(meForm, this);
            return mResult;
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            gF.ValidateControls(this);
            // The three values are taken only after the validation call on the form has run. They
            // are passed in the same order as the fields: selection, new entries, repeated
            // entries.
            mResult = new cTutUnitArgs(mTxtSel.IntValue, mTxtNewVocs.IntValue, mTxtRepeatVocs.IntValue);
            HideForm();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is not handled here, because AcceptButton already sends it to cmdOK_Click.
            if (e.KeyChar == (char)Keys.Escape)
            {
                HideForm();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                HideForm();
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
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.TutUnitSettings);
            gF.SecureSetFocus(txtSel);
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
        /// Label i and text box i share a row 28 pixels below the previous one, with the box 4
        /// pixels higher than its label. For example, row 1 has the label at y 44 and the box at y
        /// 40.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            lblSel = new Label();
            txtSel = new TextBox();
            lblNewVocs = new Label();
            txtNewVocs = new TextBox();
            lblRepeatVocs = new Label();
            txtRepeatVocs = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            Label[] aLabels = { lblSel, lblNewVocs, lblRepeatVocs };
            TextBox[] aTexts = { txtSel, txtNewVocs, txtRepeatVocs };
            string[] asCaptions = { "Auswahl für die Tutoriums-Lektion:§03813§", "Neuaufnahme vom Vorrat:§03809§", "Wiederholung:§03812§" };
            for (int i = 0; i < aLabels.Length; i++)
            {
                aLabels[i].Font = new Font("Arial", 8.25F);
                aLabels[i].Location = new Point(12, 16 + i * 28);
                aLabels[i].Size = new Size(220, 18);
                aLabels[i].Text = asCaptions[i];
                aTexts[i].Font = new Font("Arial", 8.25F);
                aTexts[i].Location = new Point(240, 12 + i * 28);
                aTexts[i].Size = new Size(56, 20);
                Controls.Add(aLabels[i]);
                Controls.Add(aTexts[i]);
            }
            txtSel.Name = "txtSel";
            txtNewVocs.Name = "txtNewVocs";
            txtRepeatVocs.Name = "txtRepeatVocs";
            cmdOK.Font = new Font("Arial", 8.25F);
            cmdOK.Location = new Point(128, 100);
            cmdOK.Size = new Size(81, 25);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "&OK§02718§";
            cmdOK.Click += cmdOK_Click;
            cmdCancel.Font = new Font("Arial", 8.25F);
            cmdCancel.Location = new Point(216, 100);
            cmdCancel.Size = new Size(81, 25);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "Abbrechen§01641§";
            cmdCancel.Click += cmdCancel_Click;
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(312, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wTutStats";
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
