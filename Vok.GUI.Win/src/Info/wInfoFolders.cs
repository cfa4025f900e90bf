/*
 * Builds five caption and link rows in code and fills them from the show arguments before the
 * modal display. Show writes each path into its link's text and tooltip, and a click hands that
 * text to uInfoFolders.OpenDiry, so the link text is the path itself. OK, Enter, Escape and the
 * close box all end in HideForm.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;

namespace Vok.GUI.Win.Info
{
    /// <summary>
    /// Lists the program's folders (program data, redirected data, common files, users, licence);
    /// a click on a path opens that folder. The licence row is shown only where uInfoFolders says
    /// it differs from the user folder.
    /// </summary>
    internal class wInfoFolders : Form
    {
        const cForms.nForm meForm = cForms.nForm.InfoFolders;
        uInfoFolders mU;
        cSessionWin mSession;
        cUI mUI;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        /// <summary>
        /// Row slots by index: 0 program data, 1 redirected, 2 common, 3 users, 4 licence, the same
        /// order as sDirys in Show.
        /// </summary>
        private Label[] mlblCaption = new Label[5];
        private LinkLabel[] mlnkDiry = new LinkLabel[5];
        private Button cmdOK;

        internal wInfoFolders(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uInfoFolders(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Ordner");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
        }

        internal void Show(uInfoFolders.cShowArgs vArgs)
        {
            mU.Show(vArgs);
            // Must keep the order of sCaptions in InitializeComponent, or a path lands beside the
            // wrong caption.
            string[] sDirys = { vArgs.AppDiryLocal, vArgs.AppDiryRedirected, vArgs.CommonDiry, vArgs.UserDiry, vArgs.LicenceDiry };
            for (int i = 0; i < 5; i++)
            {
                mlnkDiry[i].Text = sDirys[i];
                // The links cut long paths with an ellipsis, so the tooltip carries the full path.
                ToolTip1.SetToolTip(mlnkDiry[i], sDirys[i]);
            }
            // Row 4 is the licence row, and it is the only row that can be hidden.
            mlblCaption[4].Visible = vArgs.LicenceDiryVisible;
            mlnkDiry[4].Visible = vArgs.LicenceDiryVisible;
            mSession.W.ShowModalForm(meForm, this);
        }

        void lnkDiry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            uInfoFolders.OpenDiry(((LinkLabel)sender).Text);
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
            mSession.SetHelpTopic(this, cHelp.nTopic.InfoFolders);
            gF.SecureSetFocus(cmdOK);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is Escape; KeyPreview lets the form see both keys before the focused control
            // does.
            if (e.KeyChar == '\r' || e.KeyChar == 27)
            {
                HideForm();
                e.Handled = true;
            }
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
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

        /// <summary>
        /// Row i sits at y = 12 + i * 26, so row 4 is at 116. Labels get tab index 2i and links 2i
        /// + 1, so cmdOK takes 10, after the last link's 9.
        /// </summary>
        private void InitializeComponent()
        {
            string[] sCaptions = { "Programmdaten:", "Umgeleitete Programmdaten:", "Gemeinsame Dateien:", "Anwender:", "Lizenzen:" };
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdOK = new Button();
            this.SuspendLayout();
            for (int i = 0; i < 5; i++)
            {
                //
                // lblCaption_i, lnkDiry_i
                //
                mlblCaption[i] = new Label();
                mlblCaption[i].Font = new System.Drawing.Font("Arial", 8.25F);
                mlblCaption[i].Location = new System.Drawing.Point(12, 12 + i * 26);
                mlblCaption[i].Name = "lblCaption_" + i;
                mlblCaption[i].Size = new System.Drawing.Size(160, 20);
                mlblCaption[i].TabIndex = 2 * i;
                mlblCaption[i].Text = sCaptions[i];
                mlnkDiry[i] = new LinkLabel();
                mlnkDiry[i].AutoEllipsis = true;
                mlnkDiry[i].Font = new System.Drawing.Font("Arial", 8.25F);
                mlnkDiry[i].Location = new System.Drawing.Point(176, 12 + i * 26);
                mlnkDiry[i].Name = "lnkDiry_" + i;
                mlnkDiry[i].Size = new System.Drawing.Size(400, 20);
                mlnkDiry[i].TabIndex = 2 * i + 1;
                mlnkDiry[i].LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDiry_LinkClicked);
                this.Controls.Add(mlblCaption[i]);
                this.Controls.Add(mlnkDiry[i]);
            }
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(495, 146);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 10;
            this.cmdOK.Text = "&OK";
            //
            // wInfoFolders
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(588, 183);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wInfoFolders";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
