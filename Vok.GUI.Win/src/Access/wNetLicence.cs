/*
 * Lists network licence counts per language and lets the user unlock more by entering a customer
 * number and a password. The constructor builds the controls, hands them to cUIWin.Res and
 * ResolveColors, then calls mU.New2. Show calls mU.PrepareShow, clears both fields and fills the
 * list from mU.TableItems before showing the form. Activation passes both texts to
 * mU.ActivateNewLicence2 and acts on the result type. OK, Escape and the close box all hide the
 * form instead of closing it.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Info;

namespace Vok.GUI.Win.Access
{
    /// <summary>
    /// Shows the network licences per language and unlocks new ones from a customer number and a
    /// password; uNetLicence checks the entry and gives the message to show.
    /// </summary>
    internal class wNetLicence : Form
    {
        const cForms.nForm meForm = cForms.nForm.NetLicence;
        uNetLicence mU;
        cSessionWin mSession;
        cUI mUI;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private ListView lvwLicences;
        private Label lblCustomerID;
        private TextBox txtCustomerID;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button cmdActivate;
        private Button cmdOK;

        internal wNetLicence(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uNetLicence(mSession);
            // InitializeComponent must run before Res and ResolveColors, which work on the
            // controls it creates.
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Netzwerk-Lizenz");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
        }

        internal void Show(uNetLicence.cShowArgs vArgs)
        {
            // PrepareShow comes first because RefreshTable reads mU.TableItems. Both fields are
            // cleared because closing only hides this form, so text from an earlier showing would
            // otherwise still be there.
            mU.PrepareShow(vArgs);
            txtCustomerID.Text = "";
            txtPassword.Text = "";
            RefreshTable();
            mSession.W.ShowModalForm(meForm, this);
        }

        void RefreshTable()
        {
            // The list is rebuilt from scratch, so calling this again after an activation leaves
            // no stale rows.
            lvwLicences.Items.Clear();
            foreach (uNetLicence.cItem oItem in mU.TableItems())
            {
                ListViewItem lvi = new ListViewItem(new string[] { oItem.Language, gV.CultStr(oItem.Count) });
                // The sum row is set off in bold.
                if (oItem.IsSum)
                    lvi.Font = new System.Drawing.Font(lvwLicences.Font, System.Drawing.FontStyle.Bold);
                lvwLicences.Items.Add(lvi);
            }
        }

        void cmdActivate_Click(object sender, EventArgs e)
        {
            uNetLicence.cNewLicenceResult oResult = mU.ActivateNewLicence2(txtCustomerID.Text, txtPassword.Text);
            // An empty message shows no box at all; only Success gets the information icon, and
            // every other type gets a warning.
            if (!string.IsNullOrEmpty(oResult.Message))
                mUI.MsgBoxWithProgramTitle(oResult.Message, oResult.Type == uNetLicence.nNewLicenceResult.Success ? cOS.MessageBoxIcon.Information : cOS.MessageBoxIcon.Warning);
            // Focus moves to the field the user has to correct; result types not listed here leave
            // focus where it is.
            switch (oResult.Type)
            {
                case uNetLicence.nNewLicenceResult.EnterCustomerID:
                    gF.SecureSetFocus(txtCustomerID);
                    break;
                case uNetLicence.nNewLicenceResult.EnterPassword:
                case uNetLicence.nNewLicenceResult.InvalidEntry:
                    gF.SecureSetFocus(txtPassword);
                    break;
                case uNetLicence.nNewLicenceResult.Success:
                    txtCustomerID.Text = "";
                    txtPassword.Text = "";
                    // After a successful activation the table is reloaded so the new counts, sum
                    // row included, appear at once.
                    RefreshTable();
                    break;
            }
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        void HideForm()
        {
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
            mSession.SetHelpTopic(this, cHelp.nTopic.NetLicence);
            gF.SecureSetFocus(txtCustomerID);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Escape character; KeyPreview is set in InitializeComponent, so the form
            // receives it before the focused control does.
            if (e.KeyChar == 27)
            {
                HideForm();
                e.Handled = true;
            }
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user closes the window, closing is cancelled and the form is only hidden,
            // so this instance and its uNetLicence remain for the next Show.
            if (gF.UserIsClosing(e))
            {
                HideForm();
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lvwLicences = new ListView();
            this.lblCustomerID = new Label();
            this.txtCustomerID = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.cmdActivate = new Button();
            this.cmdOK = new Button();
            this.SuspendLayout();
            //
            // lvwLicences
            //
            this.lvwLicences.FullRowSelect = true;
            this.lvwLicences.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lvwLicences.Location = new System.Drawing.Point(12, 12);
            this.lvwLicences.Name = "lvwLicences";
            this.lvwLicences.Size = new System.Drawing.Size(360, 200);
            this.lvwLicences.TabIndex = 0;
            this.lvwLicences.View = View.Details;
            this.lvwLicences.Columns.Add("Sprache", 250);
            this.lvwLicences.Columns.Add("Lizenzen", 90, HorizontalAlignment.Right);
            //
            // lblCustomerID
            //
            this.lblCustomerID.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblCustomerID.Location = new System.Drawing.Point(12, 224);
            this.lblCustomerID.Name = "lblCustomerID";
            this.lblCustomerID.Size = new System.Drawing.Size(120, 20);
            this.lblCustomerID.TabIndex = 1;
            this.lblCustomerID.Text = "&Kundennummer:";
            //
            // txtCustomerID
            //
            this.txtCustomerID.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtCustomerID.Location = new System.Drawing.Point(136, 221);
            this.txtCustomerID.Name = "txtCustomerID";
            this.txtCustomerID.Size = new System.Drawing.Size(236, 20);
            this.txtCustomerID.TabIndex = 2;
            //
            // lblPassword
            //
            this.lblPassword.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPassword.Location = new System.Drawing.Point(12, 250);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(120, 20);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "&Passwort:";
            //
            // txtPassword
            //
            this.txtPassword.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtPassword.Location = new System.Drawing.Point(136, 247);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(236, 20);
            this.txtPassword.TabIndex = 4;
            //
            // cmdActivate
            //
            this.cmdActivate.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdActivate.Location = new System.Drawing.Point(136, 280);
            this.cmdActivate.Name = "cmdActivate";
            this.cmdActivate.Size = new System.Drawing.Size(149, 25);
            this.cmdActivate.TabIndex = 5;
            this.cmdActivate.Text = "&Freischalten";
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(291, 280);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "&OK";
            //
            // wNetLicence
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(384, 317);
            this.Controls.Add(this.lvwLicences);
            this.Controls.Add(this.lblCustomerID);
            this.Controls.Add(this.txtCustomerID);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cmdActivate);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wNetLicence";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.cmdActivate.Click += new EventHandler(this.cmdActivate_Click);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
