using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export;
using Vok.Core.Export.Voc;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.VF;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Export.Voc
{
    /// <summary>
    /// Output frame panel that exports the selected entries into a new vocabulary file or into
    /// existing ones of the folder, with the options of cExportVFOpt. Start checks the input with
    /// uExportVF.CanStart and runs the export in wExportVFInfo.
    /// </summary>
    internal class wExportVF : UserControl, IwExport
    {
        private const cForms.nForm meForm = cForms.nForm.ExportVF;
        private uExportVF mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private IwOutputFrame mwOutputFrame;
        private uExportVF.cShowArgs mShowArgs;
        private cExportVFOpt mOpt = new cExportVFOpt();

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private CheckBox chkNewFile;
        private TextBox txtNewFile;
        private CheckBox chkPrivate;
        private CheckBox chkVFile;
        private CheckedListBox lstVFile;
        private Label lblStyle;
        private ComboBox cboStyle;
        private Label lblCat;
        private ComboBox cboCat;
        private CheckBox chkNoDoubleCat;
        private CheckBox chkNoDoubleVoc;
        private CheckBox chkExportFilterSorts;
        private CheckBox chkExportTutResults;
        private CheckBox chkSplitSentences;
        private Button cmdStandard;

        internal wExportVF(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uExportVF(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // The item order follows cExportVFOpt.nhStyle and nhCat.
            gF.CboFill(cboStyle, cUI.NoRes("Keine Stile#Stile übernehmen#Stile ergänzen#Alle Stile"));
            gF.CboFill(cboCat, cUI.NoRes("Keine Kategorien#Alle Kategorien#Nur gefilterte Kategorien"));
            mControlsV7 = new cControlsV7Win(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm);
            mSession.W.ResolveColors(this, meForm);
            if (gM.Skin.V7)
            {
                BackColor = cSkinWin.moOUTPUT_CONTENT_BACK;
            }
            mU.New2();
            mbInitializeDone = true;
        }

        public void Show(IwOutputFrame vwOutputFrame, uExportVF.cShowArgs vArgs)
        {
            mwOutputFrame = vwOutputFrame;
            mShowArgs = vArgs;
            vArgs.mFileList.Initialize(mSession, cFileList.nType.ExportVoc, FileListLoad, FileListSave);
            mU.PrepareShow(vArgs);
            gF.LstFromStringArray(lstVFile, mSession.Dir.FilesToStringArray(vArgs.Act, cDirFile.nType.Voc, true, gM.mInstallInfo), true);
            mU.InitOptions(mOpt);
            FromOpt(mOpt);
            mSession.W.ShowExportForm(meForm, this, mU, this);
        }

        public void FormShown()
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.Export);
        }

        private void FromOpt(cExportVFOpt vOpt)
        {
            chkNewFile.Checked = vOpt.mbNewFile;
            chkPrivate.Checked = vOpt.mbPrivate;
            chkVFile.Checked = vOpt.mbVFile;
            chkNoDoubleCat.Checked = vOpt.mbNoDoubleCat;
            chkNoDoubleVoc.Checked = vOpt.mbNoDoubleVoc;
            chkExportFilterSorts.Checked = vOpt.mbExportFilterSorts;
            chkExportTutResults.Checked = vOpt.mbExportTutResults;
            chkSplitSentences.Checked = vOpt.mbSplitSentences;
            gF.SetCbo(cboStyle, vOpt.mhStyle);
            gF.SetCbo(cboCat, vOpt.mhCat);
            ShowControls();
        }

        private void ToOpt(cExportVFOpt vOpt)
        {
            vOpt.mbNewFile = chkNewFile.Checked;
            vOpt.mbPrivate = chkPrivate.Checked;
            vOpt.mbVFile = chkVFile.Checked;
            vOpt.mbNoDoubleCat = chkNoDoubleCat.Checked;
            vOpt.mbNoDoubleVoc = chkNoDoubleVoc.Checked;
            vOpt.mbExportFilterSorts = chkExportFilterSorts.Checked;
            vOpt.mbExportTutResults = chkExportTutResults.Checked;
            vOpt.mbSplitSentences = chkSplitSentences.Checked;
            vOpt.mhStyle = (short)Math.Max(cboStyle.SelectedIndex, 0);
            vOpt.mhCat = (short)Math.Max(cboCat.SelectedIndex, 0);
            vOpt.msFileDescription = mShowArgs.FileDescription;
        }

        private void ShowControls()
        {
            txtNewFile.Enabled = chkNewFile.Checked;
            chkPrivate.Enabled = chkNewFile.Checked;
            lstVFile.Enabled = chkVFile.Checked;
        }

        private void chkMISC_CheckedChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                ShowControls();
            }
        }

        private void cmdStandard_Click(object sender, EventArgs e)
        {
            mU.LoadStandardOrSetPrefs(mOpt);
            FromOpt(mOpt);
        }

        private void OptionsGet()
        {
            ToOpt(mOpt);
            mU.StoreOptionsToPrefs(mOpt);
        }

        public void Start(cSelection vSelection, cOutputFrame.nCmd veCmd)
        {
            OptionsGet();
            string sNewFile = txtNewFile.Text.Trim();
            string[] asVFiles = gF.LstCheckedArray(lstVFile);
            switch (mU.CanStart(mOpt, sNewFile, asVFiles))
            {
                case uExportVF.nCanStartResult.FocusNewFile:
                    gF.SecureSetFocus(mOpt.mbNewFile ? (Control)txtNewFile : chkNewFile);
                    return;
                case uExportVF.nCanStartResult.FocusVFile:
                    gF.SecureSetFocus(lstVFile);
                    return;
                case uExportVF.nCanStartResult.NoAccess:
                    return;
            }
            var oExportVF = new cExportVF(mSession, mShowArgs.Act, vSelection, mOpt, mOpt.mbNewFile ? sNewFile : "", mOpt.mbVFile ? asVFiles : null);
            mSession.W.WExportVFInfo.Show(mU.WExportVFInfoShowArgs(oExportVF));
            mwOutputFrame.RefreshStatus();
        }

        public void ShowPreview(cSelection vSelection)
        {
            gM.UnexpectedCase("");
        }

        public void SelectionChanged()
        {
        }

        public void SortChanged()
        {
        }

        public void HideUserControl()
        {
            OptionsGet();
            mU.EndShow();
            mSession.W.FormHide(this, meForm, true);
        }

        private cFileList.cLoadSettingsResult FileListLoad(string vsPth)
        {
            int eError = mOpt.Load(vsPth, mUI);
            FromOpt(mOpt);
            return new cFileList.cLoadSettingsResult(eError, mOpt.msFileDescription);
        }

        private int FileListSave(string vsPth)
        {
            ToOpt(mOpt);
            return mOpt.Save(vsPth, mUI);
        }

        internal void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (mwOutputFrame != null)
            {
                mwOutputFrame.GenKeyPress(e, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            chkNewFile = new CheckBox();
            txtNewFile = new TextBox();
            chkPrivate = new CheckBox();
            chkVFile = new CheckBox();
            lstVFile = new CheckedListBox();
            lblStyle = new Label();
            cboStyle = new ComboBox();
            lblCat = new Label();
            cboCat = new ComboBox();
            chkNoDoubleCat = new CheckBox();
            chkNoDoubleVoc = new CheckBox();
            chkExportFilterSorts = new CheckBox();
            chkExportTutResults = new CheckBox();
            chkSplitSentences = new CheckBox();
            cmdStandard = new Button();
            SuspendLayout();
            chkNewFile.Font = new Font("Arial", 8.25F);
            chkNewFile.Location = new Point(12, 12);
            chkNewFile.Size = new Size(180, 18);
            chkNewFile.Text = "Neue V+datei erstellen§10221§";
            chkNewFile.CheckedChanged += chkMISC_CheckedChanged;
            txtNewFile.Font = new Font("Arial", 8.25F);
            txtNewFile.Location = new Point(200, 10);
            txtNewFile.Size = new Size(200, 20);
            txtNewFile.Name = "txtNewFile";
            chkPrivate.Font = new Font("Arial", 8.25F);
            chkPrivate.Location = new Point(200, 34);
            chkPrivate.Size = new Size(200, 18);
            chkPrivate.Text = cUI.NoRes("Persönliche V+datei");
            chkVFile.Font = new Font("Arial", 8.25F);
            chkVFile.Location = new Point(12, 60);
            chkVFile.Size = new Size(180, 18);
            chkVFile.Text = cUI.NoRes("In vorhandene V+dateien");
            chkVFile.CheckedChanged += chkMISC_CheckedChanged;
            lstVFile.Font = new Font("Arial", 8.25F);
            lstVFile.Location = new Point(200, 60);
            lstVFile.Size = new Size(200, 100);
            lstVFile.CheckOnClick = true;
            lstVFile.Name = "lstVFile";
            lblStyle.Font = new Font("Arial", 8.25F);
            lblStyle.Location = new Point(12, 172);
            lblStyle.Size = new Size(180, 18);
            lblStyle.Text = cUI.NoRes("Stile:");
            cboStyle.Font = new Font("Arial", 8.25F);
            cboStyle.Location = new Point(200, 168);
            cboStyle.Size = new Size(200, 21);
            cboStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            lblCat.Font = new Font("Arial", 8.25F);
            lblCat.Location = new Point(12, 198);
            lblCat.Size = new Size(180, 18);
            lblCat.Text = "Kategorien§00636§";
            cboCat.Font = new Font("Arial", 8.25F);
            cboCat.Location = new Point(200, 194);
            cboCat.Size = new Size(200, 21);
            cboCat.DropDownStyle = ComboBoxStyle.DropDownList;
            CheckBox[] aChecks = { chkNoDoubleCat, chkNoDoubleVoc, chkExportFilterSorts, chkExportTutResults, chkSplitSentences };
            string[] asChecks = { cUI.NoRes("Doppelte Kategorien überspringen"), cUI.NoRes("Doppelte V+einträge überspringen"), cUI.NoRes("Filter und Sortierung übernehmen"), cUI.NoRes("Tutoriumsergebnisse übernehmen"), cUI.NoRes("Sätze aufteilen") };
            for (int i = 0; i < aChecks.Length; i++)
            {
                aChecks[i].Font = new Font("Arial", 8.25F);
                aChecks[i].Location = new Point(12, 226 + i * 22);
                aChecks[i].Size = new Size(388, 18);
                aChecks[i].Text = asChecks[i];
                Controls.Add(aChecks[i]);
            }
            cmdStandard.Font = new Font("Arial", 8.25F);
            cmdStandard.Location = new Point(300, 340);
            cmdStandard.Size = new Size(100, 25);
            cmdStandard.Text = "Zurücksetzen§07372§";
            cmdStandard.Click += cmdStandard_Click;
            Controls.AddRange(new Control[] { chkNewFile, txtNewFile, chkPrivate, chkVFile, lstVFile, lblStyle, cboStyle, lblCat, cboCat, cmdStandard });
            Name = "wExportVF";
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Size = new Size(420, 376);
            KeyPress += Form_KeyPress;
            ResumeLayout(false);
        }
    }
}
