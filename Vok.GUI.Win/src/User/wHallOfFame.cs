/*
 * Shows a ranking of users in six tabs, one per discipline, each with a place, name and score
 * column. Show first asks uHallOfFame to prepare and stops there if that fails. Otherwise it
 * refills each tab's list from mU.Discipline(j), sets the score column header from that
 * discipline's unit caption, and then opens the form modally. OK, Enter, Escape and a user close
 * all just hide the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.User;

namespace Vok.GUI.Win.User
{
    /// <summary>
    /// Ranking of all users of this installation, one tab per discipline in the order of
    /// uHallOfFame's six disciplines; each list shows place, name and score.
    /// </summary>
    internal class wHallOfFame : Form
    {
        const cForms.nForm meForm = cForms.nForm.HallOfFame;
        /// <summary>
        /// Sizes both control arrays and the caption list in InitializeComponent; Show calls
        /// Discipline(j) for j from 0 to 5.
        /// </summary>
        const int miDISCIPLINE_COUNT = 6;
        uHallOfFame mU;
        cSessionWin mSession;
        cUI mUI;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private TabControl tabDisciplines;
        /// <summary>
        /// Index j in this array and in mlvwDiscipline belongs to the same discipline as
        /// mU.Discipline(j).
        /// </summary>
        private TabPage[] mtpgDiscipline = new TabPage[miDISCIPLINE_COUNT];
        private ListView[] mlvwDiscipline = new ListView[miDISCIPLINE_COUNT];
        private Button cmdOK;

        internal wHallOfFame(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uHallOfFame(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Hall of Fame");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
        }

        internal void Show(uHallOfFame.cShowArgs vArgs)
        {
            // Without a user folder there is nothing to rank.
            if (!mU.PrepareShow(vArgs)) return;
            for (int j = 0; j < miDISCIPLINE_COUNT; j++)
            {
                cHallOfFameDiscipline oDiscipline = mU.Discipline(j);
                ListView lvw = mlvwDiscipline[j];
                // Cleared first so that a repeated Show does not append to the previous ranking.
                lvw.Items.Clear();
                // Column 2 is the score column, which InitializeComponent adds with an empty
                // header.
                lvw.Columns[2].Text = oDiscipline.UnitCaption(mUI);
                // ToList gives null when nobody was ranked.
                List<cHallOfFameDiscipline.cListItem> oItems = oDiscipline.ToList(mUI);
                if (oItems != null)
                    foreach (cHallOfFameDiscipline.cListItem oItem in oItems)
                        lvw.Items.Add(new ListViewItem(oItem.ToStringArray()));
            }
            mSession.W.ShowModalForm(meForm, this);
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
            mSession.SetHelpTopic(this, cHelp.nTopic.HallOfFame);
            gF.SecureSetFocus(cmdOK);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Escape both close the form, since there is nothing to confirm.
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
                // Stopping the close keeps the form undisposed; HideForm ends the modal show
                // instead.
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
        /// Builds one tab page per discipline, each holding a docked details list with place, name
        /// and an unnamed score column.
        /// </summary>
        private void InitializeComponent()
        {
            string[] sCaptions = { "Punkte", "Lernzeit", "Abgefragte V+einträge", "Gelernte V+einträge", "Lernwert", "Eingegebene V+einträge" };
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.tabDisciplines = new TabControl();
            this.cmdOK = new Button();
            this.SuspendLayout();
            //
            // tabDisciplines
            //
            this.tabDisciplines.Font = new System.Drawing.Font("Arial", 8.25F);
            this.tabDisciplines.Location = new System.Drawing.Point(12, 12);
            this.tabDisciplines.Name = "tabDisciplines";
            this.tabDisciplines.Size = new System.Drawing.Size(460, 300);
            this.tabDisciplines.TabIndex = 0;
            for (int j = 0; j < miDISCIPLINE_COUNT; j++)
            {
                //
                // tpgDiscipline_j, lvwDiscipline_j
                //
                mtpgDiscipline[j] = new TabPage();
                mtpgDiscipline[j].Name = "tpgDiscipline_" + j;
                mtpgDiscipline[j].Text = sCaptions[j];
                mlvwDiscipline[j] = new ListView();
                mlvwDiscipline[j].Dock = DockStyle.Fill;
                mlvwDiscipline[j].FullRowSelect = true;
                mlvwDiscipline[j].Name = "lvwDiscipline_" + j;
                mlvwDiscipline[j].View = View.Details;
                mlvwDiscipline[j].Columns.Add("Platz", 60);
                mlvwDiscipline[j].Columns.Add("Name", 250);
                mlvwDiscipline[j].Columns.Add("", 120, HorizontalAlignment.Right);
                mtpgDiscipline[j].Controls.Add(mlvwDiscipline[j]);
                this.tabDisciplines.TabPages.Add(mtpgDiscipline[j]);
            }
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(391, 320);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            //
            // wHallOfFame
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 357);
            this.Controls.Add(this.tabDisciplines);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wHallOfFame";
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
