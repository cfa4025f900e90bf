/*
 * Lets the user add and delete extra categories, with mU.InfoText shown below the list. Show calls
 * mU.PrepareShow, loads the name suggestions into the combo box, empties its text and fills the
 * list from mU.CatNames. Add passes the trimmed name and both check boxes to mU.CmdAdd. Delete
 * passes the selected name to mU.CmdDelete. Either one reloads the list only when mU reports
 * success. OK, Escape and the close box all go through OK, which calls mU.OK2 and hides the form.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Info;

namespace Vok.GUI.Win.Editing
{
    /// <summary>
    /// Adds and deletes the extra categories of a vocabulary file. uEditCats saves each change at
    /// once, so the dialog has no Cancel: OK and the close box both end with OK2.
    /// </summary>
    internal class wEditCats : Form
    {
        const cForms.nForm meForm = cForms.nForm.EditCats;
        uEditCats mU;
        cSessionWin mSession;
        cUI mUI;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblCats;
        private ListBox lstCats;
        private Button cmdDelete;
        private Label lblName;
        private ComboBox cboName;
        private CheckBox chkShowNow;
        private CheckBox chkAllowToc;
        private Button cmdAdd;
        private Label lblInfo;
        private Button cmdOK;

        internal wEditCats(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uEditCats(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Zusatzkategorien");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
        }

        internal void Show(uEditCats.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            cboName.Items.Clear();
            cboName.Items.AddRange(mU.TableNameSuggestions);
            cboName.Text = "";
            lblInfo.Text = mU.InfoText;
            RefreshCats();
            mSession.W.ShowModalForm(meForm, this);
        }

        void RefreshCats()
        {
            lstCats.Items.Clear();
            lstCats.Items.AddRange(mU.CatNames());
            // Clearing the list drops any selection, so Delete stays disabled until an entry is
            // picked again (see lstCats_SelectedIndexChanged).
            cmdDelete.Enabled = false;
        }

        void lstCats_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmdDelete.Enabled = lstCats.SelectedIndex >= 0;
        }

        void cboName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters that a category name may not hold are swallowed.
            if (!mU.CharIsAllowedForName(e.KeyChar))
                e.Handled = true;
        }

        void cmdAdd_Click(object sender, EventArgs e)
        {
            // Because the name is trimmed first, "  Verbs " and "Verbs" reach mU.CmdAdd as the
            // same name. Added empties the field and reloads the list, FocusName only puts focus
            // back on the name, and any other result leaves the dialog unchanged.
            switch (mU.CmdAdd(cboName.Text.Trim(), chkShowNow.Checked, chkAllowToc.Checked))
            {
                case uEditCats.nAddResult.Added:
                    cboName.Text = "";
                    RefreshCats();
                    break;
                case uEditCats.nAddResult.FocusName:
                    gF.SecureSetFocus(cboName);
                    break;
            }
        }

        void cmdDelete_Click(object sender, EventArgs e)
        {
            // Without a selection SelectedItem would be null, so a click then does nothing.
            if (lstCats.SelectedIndex < 0) return;
            // The list is reloaded only when mU.CmdDelete returns true; otherwise it stays as
            // shown.
            if (mU.CmdDelete(lstCats.SelectedItem.ToString()))
                RefreshCats();
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            OK();
        }

        void OK()
        {
            mU.OK2();
            gM.OS.CursorSetDefault();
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
            mSession.SetHelpTopic(this, cHelp.nTopic.EditCategories);
            gF.SecureSetFocus(cboName);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape ends the dialog the same way the OK button does.
            if (e.KeyChar == 27)
            {
                OK();
                e.Handled = true;
            }
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                OK();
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
        /// Both check boxes start checked here, and Show never resets them, so their last state
        /// carries over to the next showing. Handlers are attached only after every property is
        /// set, so setup fires none of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lblCats = new Label();
            this.lstCats = new ListBox();
            this.cmdDelete = new Button();
            this.lblName = new Label();
            this.cboName = new ComboBox();
            this.chkShowNow = new CheckBox();
            this.chkAllowToc = new CheckBox();
            this.cmdAdd = new Button();
            this.lblInfo = new Label();
            this.cmdOK = new Button();
            this.SuspendLayout();
            //
            // lblCats
            //
            this.lblCats.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblCats.Location = new System.Drawing.Point(12, 12);
            this.lblCats.Name = "lblCats";
            this.lblCats.Size = new System.Drawing.Size(200, 18);
            this.lblCats.TabIndex = 0;
            this.lblCats.Text = "&Vorhandene Kategorien:";
            //
            // lstCats
            //
            this.lstCats.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lstCats.Location = new System.Drawing.Point(12, 32);
            this.lstCats.Name = "lstCats";
            this.lstCats.Size = new System.Drawing.Size(200, 160);
            this.lstCats.TabIndex = 1;
            //
            // cmdDelete
            //
            this.cmdDelete.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdDelete.Location = new System.Drawing.Point(12, 198);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(200, 25);
            this.cmdDelete.TabIndex = 2;
            this.cmdDelete.Text = "&Löschen";
            //
            // lblName
            //
            this.lblName.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblName.Location = new System.Drawing.Point(228, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(240, 18);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "&Name der neuen Kategorie:";
            //
            // cboName
            //
            this.cboName.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboName.Location = new System.Drawing.Point(228, 32);
            this.cboName.Name = "cboName";
            this.cboName.Size = new System.Drawing.Size(240, 21);
            this.cboName.TabIndex = 4;
            //
            // chkShowNow
            //
            this.chkShowNow.Checked = true;
            this.chkShowNow.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkShowNow.Location = new System.Drawing.Point(228, 60);
            this.chkShowNow.Name = "chkShowNow";
            this.chkShowNow.Size = new System.Drawing.Size(240, 20);
            this.chkShowNow.TabIndex = 5;
            this.chkShowNow.Text = "Sofort &anzeigen";
            //
            // chkAllowToc
            //
            this.chkAllowToc.Checked = true;
            this.chkAllowToc.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkAllowToc.Location = new System.Drawing.Point(228, 82);
            this.chkAllowToc.Name = "chkAllowToc";
            this.chkAllowToc.Size = new System.Drawing.Size(240, 20);
            this.chkAllowToc.TabIndex = 6;
            this.chkAllowToc.Text = "In der &Kapitelauswahl verwenden";
            //
            // cmdAdd
            //
            this.cmdAdd.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdAdd.Location = new System.Drawing.Point(228, 108);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(240, 25);
            this.cmdAdd.TabIndex = 7;
            this.cmdAdd.Text = "&Hinzufügen";
            //
            // lblInfo
            //
            this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblInfo.Location = new System.Drawing.Point(12, 232);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(456, 190);
            this.lblInfo.TabIndex = 8;
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(387, 428);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 9;
            this.cmdOK.Text = "&OK";
            //
            // wEditCats
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 465);
            this.Controls.Add(this.lblCats);
            this.Controls.Add(this.lstCats);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboName);
            this.Controls.Add(this.chkShowNow);
            this.Controls.Add(this.chkAllowToc);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wEditCats";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.lstCats.SelectedIndexChanged += new EventHandler(this.lstCats_SelectedIndexChanged);
            this.cboName.KeyPress += new KeyPressEventHandler(this.cboName_KeyPress);
            this.cmdAdd.Click += new EventHandler(this.cmdAdd_Click);
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
