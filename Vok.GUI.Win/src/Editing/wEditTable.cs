/*
 * Collects table options from the controls into a cEditTableOpt and keeps a preview in step with
 * them. The constructor wraps picPreview and vscPreview in a cVDispWin for mU.New2, so mU draws
 * the preview, and paint and scroll events are forwarded to it. Show writes default options into
 * the controls, refreshes the preview once and shows the form; after that returns, it calls
 * mU.EndShow and returns mU.Result. Every option control feeds Opt_Changed, which rebuilds the
 * options and redraws; mbChanging silences it while ShowOpt writes the controls.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Info;
using Vok.GUI.Win.VP;

namespace Vok.GUI.Win.Editing
{
    /// <summary>
    /// Options for a table to insert into an entry: rows, columns, optional row and column headers
    /// (given as one semicolon-separated text each) and the line types, with a preview that
    /// uEditTable draws. Show returns the options, or null after Cancel.
    /// </summary>
    internal class wEditTable : Form
    {
        const cForms.nForm meForm = cForms.nForm.EditTable;
        uEditTable mU;
        cSessionWin mSession;
        cUI mUI;
        /// <summary>
        /// This is true while ShowOpt sets the controls. Opt_Changed then returns at once, so the
        /// preview is not rebuilt for each half-set option.
        /// </summary>
        bool mbChanging;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblRows;
        private NumericUpDown nudRows;
        private Label lblCols;
        private NumericUpDown nudCols;
        private CheckBox chkRowHeaders;
        private TextBox txtRowHeaders;
        private CheckBox chkColHeaders;
        private TextBox txtColHeaders;
        private CheckBox chkVLinTypeForm;
        private CheckBox chkVLinForHeaders;
        private PictureBox picPreview;
        private VScrollBar vscPreview;
        private Button cmdOK;
        private Button cmdCancel;

        internal wEditTable(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uEditTable(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Tabelle einfügen");
            mSession.W.ResolveColors(this, meForm);
            // This must follow InitializeComponent, which creates picPreview and vscPreview.
            mU.New2(new cVDispWin(mSession, picPreview, vscPreview));
        }

        internal cEditTableOpt Show(uEditTable.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            // Each showing starts from a new cEditTableOpt rather than the last options. Because
            // ShowOpt suppresses Opt_Changed, the preview is refreshed explicitly on the next
            // line.
            ShowOpt(new cEditTableOpt());
            mU.RefreshView2(OptGet());
            mSession.W.ShowModalForm(meForm, this);
            mU.EndShow();
            return mU.Result;
        }

        void ShowOpt(cEditTableOpt vOpt)
        {
            mbChanging = true;
            // NumericUpDown.Value throws for values outside Minimum..Maximum, so counts are
            // clamped to 1..99 first. For example, miRows 0 becomes 1 and 150 becomes 99.
            nudRows.Value = Math.Max(nudRows.Minimum, Math.Min(nudRows.Maximum, vOpt.miRows));
            nudCols.Value = Math.Max(nudCols.Minimum, Math.Min(nudCols.Maximum, vOpt.miCols));
            chkRowHeaders.Checked = vOpt.mbRowHeaders;
            txtRowHeaders.Text = vOpt.msRowHeaders;
            chkColHeaders.Checked = vOpt.mbColHeaders;
            txtColHeaders.Text = vOpt.msColHeaders;
            chkVLinTypeForm.Checked = vOpt.mbVLinTypeForm;
            chkVLinForHeaders.Checked = vOpt.mbVLinForHeaders;
            // A header text box is enabled only while its check box is ticked. This is set here
            // too because Opt_Changed is suppressed.
            txtRowHeaders.Enabled = chkRowHeaders.Checked;
            txtColHeaders.Enabled = chkColHeaders.Checked;
            mbChanging = false;
        }

        cEditTableOpt OptGet()
        {
            // Each call returns a new object read straight from the controls, so later edits do
            // not alter options already handed to mU.
            cEditTableOpt oOpt = new cEditTableOpt();
            oOpt.miRows = (int)nudRows.Value;
            oOpt.miCols = (int)nudCols.Value;
            oOpt.mbRowHeaders = chkRowHeaders.Checked;
            oOpt.msRowHeaders = txtRowHeaders.Text;
            oOpt.mbColHeaders = chkColHeaders.Checked;
            oOpt.msColHeaders = txtColHeaders.Text;
            oOpt.mbVLinTypeForm = chkVLinTypeForm.Checked;
            oOpt.mbVLinForHeaders = chkVLinForHeaders.Checked;
            return oOpt;
        }

        void Opt_Changed(object sender, EventArgs e)
        {
            if (mbChanging) return;
            // Any option change, including each keystroke in a header box, redraws the preview
            // with the current options.
            txtRowHeaders.Enabled = chkRowHeaders.Checked;
            txtColHeaders.Enabled = chkColHeaders.Checked;
            mU.RefreshView2(OptGet());
        }

        void picPreview_Paint(object sender, PaintEventArgs e)
        {
            mU.PicPreview_Paint(new cGraphicsWin(e.Graphics));
        }

        void vscPreview_ValueChanged(object sender, EventArgs e)
        {
            mU.VscView_ValueChanged();
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            // The options are read from the controls before the form is hidden.
            mU.OK2(OptGet());
            mSession.W.FormHide(this, meForm, true);
        }

        void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        void Cancel()
        {
            // The Cancel button, Escape and the close box all end here.
            mU.Cancel2();
            mSession.W.FormHide(this, meForm, true);
        }

        void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.EditTable);
            gF.SecureSetFocus(nudRows);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Cancel();
                e.Handled = true;
            }
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are attached last, after EndInit, so setting Minimum, Maximum and other
        /// properties during setup never reaches Opt_Changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lblRows = new Label();
            this.nudRows = new NumericUpDown();
            this.lblCols = new Label();
            this.nudCols = new NumericUpDown();
            this.chkRowHeaders = new CheckBox();
            this.txtRowHeaders = new TextBox();
            this.chkColHeaders = new CheckBox();
            this.txtColHeaders = new TextBox();
            this.chkVLinTypeForm = new CheckBox();
            this.chkVLinForHeaders = new CheckBox();
            this.picPreview = new PictureBox();
            this.vscPreview = new VScrollBar();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            //
            // lblRows
            //
            this.lblRows.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblRows.Location = new System.Drawing.Point(12, 14);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(80, 18);
            this.lblRows.TabIndex = 0;
            this.lblRows.Text = "&Zeilen:";
            //
            // nudRows
            //
            this.nudRows.Font = new System.Drawing.Font("Arial", 8.25F);
            this.nudRows.Location = new System.Drawing.Point(96, 12);
            this.nudRows.Minimum = 1;
            this.nudRows.Maximum = 99;
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(56, 20);
            this.nudRows.TabIndex = 1;
            //
            // lblCols
            //
            this.lblCols.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblCols.Location = new System.Drawing.Point(170, 14);
            this.lblCols.Name = "lblCols";
            this.lblCols.Size = new System.Drawing.Size(80, 18);
            this.lblCols.TabIndex = 2;
            this.lblCols.Text = "&Spalten:";
            //
            // nudCols
            //
            this.nudCols.Font = new System.Drawing.Font("Arial", 8.25F);
            this.nudCols.Location = new System.Drawing.Point(254, 12);
            this.nudCols.Minimum = 1;
            this.nudCols.Maximum = 99;
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(56, 20);
            this.nudCols.TabIndex = 3;
            //
            // chkRowHeaders
            //
            this.chkRowHeaders.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkRowHeaders.Location = new System.Drawing.Point(12, 42);
            this.chkRowHeaders.Name = "chkRowHeaders";
            this.chkRowHeaders.Size = new System.Drawing.Size(160, 20);
            this.chkRowHeaders.TabIndex = 4;
            this.chkRowHeaders.Text = "Zeilen&überschriften:";
            //
            // txtRowHeaders
            //
            this.txtRowHeaders.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtRowHeaders.Location = new System.Drawing.Point(176, 42);
            this.txtRowHeaders.Name = "txtRowHeaders";
            this.txtRowHeaders.Size = new System.Drawing.Size(280, 20);
            this.txtRowHeaders.TabIndex = 5;
            //
            // chkColHeaders
            //
            this.chkColHeaders.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkColHeaders.Location = new System.Drawing.Point(12, 68);
            this.chkColHeaders.Name = "chkColHeaders";
            this.chkColHeaders.Size = new System.Drawing.Size(160, 20);
            this.chkColHeaders.TabIndex = 6;
            this.chkColHeaders.Text = "Spaltenü&berschriften:";
            //
            // txtColHeaders
            //
            this.txtColHeaders.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtColHeaders.Location = new System.Drawing.Point(176, 68);
            this.txtColHeaders.Name = "txtColHeaders";
            this.txtColHeaders.Size = new System.Drawing.Size(280, 20);
            this.txtColHeaders.TabIndex = 7;
            //
            // chkVLinTypeForm
            //
            this.chkVLinTypeForm.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkVLinTypeForm.Location = new System.Drawing.Point(12, 96);
            this.chkVLinTypeForm.Name = "chkVLinTypeForm";
            this.chkVLinTypeForm.Size = new System.Drawing.Size(444, 20);
            this.chkVLinTypeForm.TabIndex = 8;
            this.chkVLinTypeForm.Text = "Zellen als &Formen abfragen";
            //
            // chkVLinForHeaders
            //
            this.chkVLinForHeaders.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkVLinForHeaders.Location = new System.Drawing.Point(12, 118);
            this.chkVLinForHeaders.Name = "chkVLinForHeaders";
            this.chkVLinForHeaders.Size = new System.Drawing.Size(444, 20);
            this.chkVLinForHeaders.TabIndex = 9;
            this.chkVLinForHeaders.Text = "Jede Zelle und Überschrift in einer eigenen &Zeile";
            //
            // picPreview
            //
            this.picPreview.BackColor = System.Drawing.Color.White;
            this.picPreview.BorderStyle = BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(12, 146);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(427, 200);
            this.picPreview.TabIndex = 10;
            this.picPreview.TabStop = false;
            //
            // vscPreview
            //
            this.vscPreview.Location = new System.Drawing.Point(439, 146);
            this.vscPreview.Name = "vscPreview";
            this.vscPreview.Size = new System.Drawing.Size(17, 200);
            this.vscPreview.TabIndex = 11;
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(288, 356);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 12;
            this.cmdOK.Text = "&OK";
            //
            // cmdCancel
            //
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdCancel.Location = new System.Drawing.Point(375, 356);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 25);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "Abbrechen";
            //
            // wEditTable
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(468, 393);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.nudRows);
            this.Controls.Add(this.lblCols);
            this.Controls.Add(this.nudCols);
            this.Controls.Add(this.chkRowHeaders);
            this.Controls.Add(this.txtRowHeaders);
            this.Controls.Add(this.chkColHeaders);
            this.Controls.Add(this.txtColHeaders);
            this.Controls.Add(this.chkVLinTypeForm);
            this.Controls.Add(this.chkVLinForHeaders);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.vscPreview);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wEditTable";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.nudRows.ValueChanged += new EventHandler(this.Opt_Changed);
            this.nudCols.ValueChanged += new EventHandler(this.Opt_Changed);
            this.chkRowHeaders.CheckedChanged += new EventHandler(this.Opt_Changed);
            this.txtRowHeaders.TextChanged += new EventHandler(this.Opt_Changed);
            this.chkColHeaders.CheckedChanged += new EventHandler(this.Opt_Changed);
            this.txtColHeaders.TextChanged += new EventHandler(this.Opt_Changed);
            this.chkVLinTypeForm.CheckedChanged += new EventHandler(this.Opt_Changed);
            this.chkVLinForHeaders.CheckedChanged += new EventHandler(this.Opt_Changed);
            this.picPreview.Paint += new PaintEventHandler(this.picPreview_Paint);
            this.vscPreview.ValueChanged += new EventHandler(this.vscPreview_ValueChanged);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
