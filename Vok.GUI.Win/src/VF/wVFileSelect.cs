/*
 * Runs a modal WinForms dialog over uVFileSelect (mU), where the user picks a folder and then
 * creates a new file in it or opens an existing one from its list. The constructor builds the
 * controls and calls mU.New2. Show passes the arguments to mU.PrepareShow, fills the folder combo,
 * shows the form through ShowModalForm and then returns mU.Result. Choosing a folder fills the
 * file list from mU.VFList, and selecting an entry enables the open button. Each button, a
 * double-click or Escape reports the choice to mU and hides the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.VF;
using Vok.Core.Info;

namespace Vok.GUI.Win.VF;

partial class wVFileSelect
{
    private const cForms.nForm meForm = cForms.nForm.VFileSelect;

    private uVFileSelect mU;
    /// <summary>
    /// Stays false during construction, so cboFolder_SelectedIndexChanged and the Size and
    /// ClientSize setters can tell layout-time calls apart; it starts from
    /// cMonoProblemWin.EarlyInitializeDone and is set true at the end of the constructor.
    /// </summary>
    private bool mbInitializeDone = false;
    private cSessionWin mSession;
    private cUI mUI;

    private cControlsV7Win mControlsV7;

    internal wVFileSelect(cSessionWin vSession)
    {
        mSession = vSession;
        mUI = mSession.mUI;
        mU = new uVFileSelect(mSession);
        InitializeComponent();
        cMonoProblemWin.InitializeComponent2(this);
        mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
        mControlsV7 = new cControlsV7Win(this);
        cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(8174, "V+datei auswählen"));
        mSession.W.ResolveColors(this, meForm);

        mU.New2();

        mbInitializeDone = true;
    }

    internal cAct Show(uVFileSelect.cShowArgs vArgs)
    {
        mU.PrepareShow(vArgs);
        
        lblTitle.Text = vArgs.Title;
        InitCboFolder(mU.VFList.GetFolderArray(), vArgs.DefaultFolder);
        
        mSession.W.ShowModalForm(meForm, this);

        return mU.Result;
    }

    /// <summary>
    /// Both lists are cleared before the new folders go in, so nothing from an earlier Show
    /// remains; when vsDefaultFolder has no content, no folder is selected and the file list stays
    /// empty until one is chosen.
    /// </summary>
    private void InitCboFolder(string[] vsFolders, string vsDefaultFolder = null)
    {
        lstVFile.Items.Clear();
        cboFolder.Items.Clear(); // Hier ist es notwendig, dass cbo leer ist!
        cboFolder.Items.AddRange(vsFolders); // Auch Root: Auch wichtig hier!
        if (gV.StrHasContent(vsDefaultFolder))
        {
            gF.SetCbo(cboFolder, vsDefaultFolder, true);
        }
    }

    new public System.Drawing.Size Size
    {
        get =>
            // muss Property-Eigenschaft sein, damit Set möglich!
            base.Size;
        set
        {
            // this can help to avoid undesired scaling problems, especially when using auto scaling:
            cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
            base.Size = value;
        }
    }

    new public System.Drawing.Size ClientSize
    {
        get =>
            // muss Property-Eigenschaft sein, damit Set möglich!
            base.ClientSize;
        set
        {
            // this can help to avoid undesired scaling problems, especially when using auto scaling:
            cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
            base.ClientSize = value;
        }
    }

    private void Form_Activated(object sender, System.EventArgs e)
    {
        cFormsWin.FormActivated(this, meForm);
    }

    private void Form_Shown(object sender, System.EventArgs e)
    {
        cFormsWin.FormShown(this, meForm);
        gM.OS.CursorSetDefault();
        mSession.SetHelpTopic(this, cHelp.nTopic.VFileSelect);
    }

    private void Form_KeyPress(object sender, KeyPressEventArgs e)
    {
        // KeyPreview is on, so Escape (27) arrives here from any control; it cancels only while
        // the cancel button is clickable.
        var lwKeyAscii = (int)e.KeyChar;
        if (lwKeyAscii == 27)
        {
            if (gF.IsClickable(cmdCancel))
            {
                Cancel();
                e.Handled = true; // Avoid: Windows-System sound!
            }
            return;
        }
    }

    private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
    {
        mSession.mHelp.ShowHint(mSession);
        // Setting Cancel stops WinForms from entering its own question-mark help mode after the
        // hint is shown.
        e.Cancel = true;
    }

    private void cmdCancel_Click(System.Object sender, System.EventArgs e)
    {
        Cancel();
    }

    private void Cancel()
    {
        mU.Cancel2();
        HideForm();
    }

    private void HideForm()
    {
        mSession.W.FormHide(this, meForm);
    }

    private void cboFolder_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Calls made during construction are ignored. After that, each change rebuilds lstVFile
        // for the folder in cboFolder.Text, and the list stays empty if VFList or its result is
        // null.
        if (!mbInitializeDone)
        {
            return;
        }

        lstVFile.Items.Clear();
        if (mU.VFList is not null)
        {
            var lVFiles = mU.VFList.ToVFileArray(cboFolder.Text);
            if (lVFiles is not null)
                lstVFile.Items.AddRange(lVFiles);
        }

        EnableControls();
    }



    private void lstVFile_DoubleClick(System.Object sender, System.EventArgs e)
    {
        mU.CmdExistingFile(LstVFileSelectedItem);
        HideForm();
    }

    private void cmdNewVFile_Click(object sender, EventArgs e)
    {
        // The new file goes to the folder in cboFolder.Text, which is empty when no folder is
        // selected.
        mU.CmdNewVFile(cboFolder.Text);
        HideForm();
    }

    private void cmdExistingFile_Click(object sender, EventArgs e)
    {
        mU.CmdExistingFile(LstVFileSelectedItem);
        HideForm();
    }

    private cVFListItem LstVFileSelectedItem
    {
        get
        {
            if (lstVFile.SelectedItem is not null)
            {
                return (cVFListItem)lstVFile.SelectedItem;
            }
            else
            {
                return null;
            }
        }
    }

    private void lstVFile_SelectedIndexChanged(object sender, EventArgs e)
    {
        EnableControls();
    }

    private void EnableControls()
    {
        cmdExistingFile.Enabled = lstVFile.SelectedIndex >= 0;
    }
}
