/*
 * A modal Windows Forms dialog for editing a list of URL configurations, each holding a name, a
 * display name, remarks and its own list of links. The left list picks a config and the inner list
 * picks a link; selecting an item copies the model into the controls, and change handlers copy
 * control values back into the selected object and rebuild its list entry so the caption updates.
 * Guard flags suppress that write-back while the code itself is filling controls or swapping list
 * items, which would otherwise loop or overwrite stored values. The uZUrlConfig instance owns the
 * data and the OK, Cancel, save and open-in-browser actions. The constructor builds everything
 * once, and each Show call fills the list, blocks while the dialog is open, then empties the lists
 * again.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.GUI.Win;
using Vok.Core.Online;
using Vok.GUI.Win.Online;
using Vok.Core.Tools.Homepage;

namespace Vok.GUI.Win.Tools.Homepage
{
    /// <summary>
    /// The form is hidden rather than closed between uses, so one instance can be shown many times.
    /// </summary>
    internal class wZUrlConfig : Form
    {


        /// <summary>
        /// Passed to every cFormsWin, cUIWin and session helper so they can tell which form they
        /// are working on.
        /// </summary>
        private const nForm meForm = nForm.ZUrlConfig;

        /// <summary>
        /// Holds the dialog's state and actions; the form only mirrors it into controls and
        /// forwards clicks to it.
        /// </summary>
        private uZUrlConfig mU;
        /// <summary>
        /// Makes sure mU is created once, before InitializeComponent runs.
        /// </summary>
        private bool InstanceFieldsInitialized;
        /// <summary>
        /// Passed to the Size and ClientSize setters so scaling helpers can tell designer-time
        /// resizing from later resizing. It becomes true only at the end of the constructor.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// Wraps lstUrlConfigs and adds, deletes and fills config entries in it; created in the
        /// constructor once the list box exists.
        /// </summary>
        private cUrlConfigsList mUrlConfigsList;
        /// <summary>
        /// Same role for lstLinks, including finding and reselecting a given link.
        /// </summary>
        private cUrlConfigList mUrlConfigList;
        /// <summary>
        /// Set while the selected list item is being replaced, so the SelectedIndexChanged that
        /// follows does not reload the panel from the model.
        /// </summary>
        private bool mbChangingLstUrlConfigs;
        /// <summary>
        /// Set while the selected link entry is being replaced, so lstLinks_SelectedIndexChanged
        /// does not reload pnlLink from the model.
        /// </summary>
        private bool mbChangingLstLinks;
        /// <summary>
        /// Set while FromUrlConfig or a config add or delete changes controls. While it is set,
        /// TextChanged handlers do not write back into the model and do not stamp mtDateChanged.
        /// </summary>
        private bool mbChangingUrlConfig;
        /// <summary>
        /// Same rule for link fields: while set, control changes are not copied into the current
        /// cUrlConfigLink.
        /// </summary>
        private bool mbChangingUrlConfigLink;

        /// <summary>
        /// Owns ToolTip1 and is released in Dispose.
        /// </summary>
        private IContainer? components;
        private ToolTip? ToolTip1;
        private Button? cmdCancel;
        private Button? cmdOK;
        private Label? lblUrlConfigs;
        private ListBox? lstUrlConfigs;
        private Button? cmdAddUrlConfig;
        private Button? cmdDeleteUrlConfig;
        private Label? lblInternalName;
        private TextBox? txtInternalName;
        private TextBox? txtShopName;
        private Label? lblShopName;
        private TextBox? txtRemarks;
        private Label? lblRemarks;
        private Label? lblDateCreatedCapt;
        private Label? lblDateCreated;
        private Label? lblLinks;
        private ListBox? lstLinks;
        private Button? cmdDeleteLink;
        private Button? cmdAddLink;
        private Label? lblLinkType;
        private CheckBox? chkLinkActive;
        private ComboBox? cboLinkType;
        private TextBox? txtLinkTextIfPlain;
        private Label? lblLinkTextIfPlain;
        private TextBox? txtLinkVar1;
        private Label? lblLinkVar1;
        private TextBox? txtLinkVar2;
        private TextBox? txtLinkVar3;
        private TextBox? txtLinkUrl;
        private Label? lblLinkUrl;
        private TextBox? txtLinkRedirectPageBase;
        private Label? lblLinkRedirectPageBase;
        private Button? cmdLinkRedirectPageBase;
        private Button? cmdLinkUrl;
        private CheckBox? chkUseForPremiumDownload;
        private Label? lblUrlConfig;
        private Button? cmdSave;
        private Panel? pnlLink;
        private Panel? pnlConfig;
        private Label? Label1;
        private Button? cmdSendInfoToDeveloper;


        /// <summary>
        /// Construction order matters: mU is created before InitializeComponent, the list wrappers
        /// and combo items need the controls that method creates, and mbInitializeDone is set true
        /// only at the very end.
        /// </summary>
        internal wZUrlConfig(cSessionWin vSession) : base()
        {
            mSession = vSession;
            mUI = mSession.mUI;
            if (!InstanceFieldsInitialized)
            {
                mU = new uZUrlConfig(mSession);
                InstanceFieldsInitialized = true;
            }
            InitializeComponent();
            // Must run after InitializeComponent, because it works on the controls that method
            // creates.
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // The null-forgiving operators rely on InitializeComponent having just created these
            // list boxes.
            mUrlConfigsList = new cUrlConfigsList(lstUrlConfigs!);
            mUrlConfigList = new cUrlConfigList(lstLinks!);
            // An empty button array is passed, so the helper receives no buttons from this form.
            mControlsV7 = new cControlsV7Win(this, null, new Button[0]);
            // Sets the form's texts and tooltips through the resource lookup, with the given
            // German caption as the fallback text for resource 9135.
            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(9135, "URL-Konfigurationen für Setup-Pakete erstellen"));
            mSession.W.ResolveColors(this, meForm, cColors.nResolveMode.FirstTime);
            // The combo index is cast straight to cUrlConfigLink.nTextType, so the items must stay
            // in the order TypesToStringArray returns them.
            cboLinkType!.Items.Clear();
            cboLinkType.Items.AddRange(cUrlConfigLink.TypesToStringArray(mUI));
            mU.New2();
            mbInitializeDone = true;
        }



        /// <summary>
        /// The scaling helper runs before base.Size is set, so it sees the old size alongside the
        /// new value.
        /// </summary>
        public new Size Size { get { return base.Size; } set { cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false); base.Size = value; } }
        public new Size ClientSize { get { return base.ClientSize; } set { cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false); base.ClientSize = value; } }

        /// <summary>
        /// Blocks until the modal form is hidden. The lists are emptied afterwards so the next Show
        /// starts from a fresh FillLst instead of leftover items.
        /// </summary>
        internal void Show(uZUrlConfig.cShowArgs vShowArgs)
        {
            // PrepareShow runs before FillLst so the list is filled from the configs prepared for
            // these arguments.
            mU.PrepareShow(vShowArgs);
            mUrlConfigsList.FillLst(mU.Configs, mUI);
            mSession.W.ShowModalForm(meForm, this);
            ClearControls();
            // EndShow is called only after the controls are cleared, whether the dialog ended
            // through OK or Cancel.
            mU.EndShow();
        }

        /// <summary>
        /// Both panels are hidden, so the next Show starts with an empty right side until a config
        /// is selected.
        /// </summary>
        private void ClearControls()
        {
            lstLinks!.Items.Clear();
            lstUrlConfigs!.Items.Clear();
            pnlConfig!.Visible = false;
            pnlLink!.Visible = false;
        }

        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        /// <summary>
        /// Each time the form appears the wait cursor is reset and the help topic is set to the
        /// generic value.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.Unknown);
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This works only because KeyPreview is true, so the form gets Escape before the
            // focused control. Cancel is skipped when cmdCancel cannot be clicked.
            if (e.KeyChar == (char)Keys.Escape && gF.IsClickable(cmdCancel))
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            // Suppresses the default help pointer that Windows Forms would show after the
            // title-bar help button.
            e.Cancel = true;
        }

        /// <summary>
        /// A user close, such as the title-bar X, is cancelled and routed through Cancel or
        /// HideForm, so the form is hidden rather than disposed and can be shown again.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                // The same clickable check as for Escape decides between a confirmed cancel and a
                // plain hide.
                if (gF.IsClickable(this.cmdCancel)) Cancel();
                else HideForm();
                e.Cancel = true;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The model is committed before hiding, so Show's ClearControls and EndShow run after
            // OK2.
            mU.OK2();
            HideForm();
        }



        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, false);
        }


        /// <summary>
        /// When the selection becomes empty, FromUrlConfig returns at once and only the panel is
        /// hidden, so the controls keep the old values while invisible.
        /// </summary>
        private void lstUrlConfigs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbChangingLstUrlConfigs) return;
            cUrlConfig? vOpt = this.CurUrlConfig;
            this.FromUrlConfig(vOpt);
            this.pnlConfig!.Visible = (vOpt is not null);
        }
        /// <summary>
        /// Each of the three config text fields writes the whole config back, not only its own
        /// field.
        /// </summary>
        private void txtInternalName_TextChanged(object sender, EventArgs e)
        {
            this.RefreshCurUrlConfig();
        }
        private void txtShopName_TextChanged(object sender, EventArgs e)
        {
            this.RefreshCurUrlConfig();
        }
        private void txtRemarks_TextChanged(object sender, EventArgs e)
        {
            this.RefreshCurUrlConfig();
        }
        /// <summary>
        /// Copies the internal name into an empty display name when the field loses focus. This is
        /// skipped while the fields are being loaded from a config.
        /// </summary>
        private void txtInternalName_Validating(object sender, CancelEventArgs e)
        {
            if (!mbChangingUrlConfig && string.IsNullOrEmpty(txtShopName!.Text) && gV.StrHasContent(txtInternalName!.Text))
                txtShopName.Text = txtInternalName.Text;
        }
        /// <summary>
        /// If the link list gets a new selection while FromUrlConfig reloads it, this handler is
        /// what fills pnlLink, because FromUrlConfig sets only mbChangingUrlConfig and not
        /// mbChangingLstLinks.
        /// </summary>
        private void lstLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbChangingLstLinks) return;
            cUrlConfigLink? vOpt = this.CurUrlConfigLink;
            this.FromUrlConfigLink(vOpt);
            this.pnlLink!.Visible = (vOpt is not null);
        }
        /// <summary>
        /// Both check boxes write the whole link back through the same path as the text fields.
        /// </summary>
        private void chkLinkActive_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshCurLink();
        }
        private void chkUseForPremiumDownload_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshCurLink();
        }

        /// <summary>
        /// RefreshCurLink stores the new type first, so SuggestedRedirectPageBase and
        /// IsSuggestedForPremiumDownload are read for that type. Setting those two controls fires
        /// their own handlers, which write them back into the link.
        /// </summary>
        private void cboLinkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores index changes made by FromUrlConfigLink, so loading a link does not
            // overwrite its stored redirect page and premium flag with suggestions.
            if (mbChangingUrlConfigLink) return;
            this.RefreshCurLink();
            cUrlConfigLink? vOpt = this.CurUrlConfigLink;
            if (vOpt is null) return;
            txtLinkRedirectPageBase!.Text = vOpt.SuggestedRedirectPageBase;
            chkUseForPremiumDownload!.Checked = vOpt.IsSuggestedForPremiumDownload;
            // A type change can show or hide the plain-text field, so visibility is recomputed
            // here.
            this.ShowLinkControls();
        }
        private void txtLinkTextIfPlain_TextChanged(object sender, EventArgs e)
        {
            // The text can add or remove placeholders, so placeholder box visibility is recomputed
            // after each keystroke.
            this.RefreshCurLink();
            this.ShowLinkControls();
        }
        private void txtLinkVarMISC_TextChanged(object sender, EventArgs e)
        {
            this.RefreshCurLink();
        }
        /// <summary>
        /// The button visibility and tooltip are updated even while a link is being loaded, so they
        /// always match the loaded text; only the write-back inside RefreshCurLink is suppressed
        /// then.
        /// </summary>
        private void txtLinkRedirectPageBase_TextChanged(object sender, EventArgs e)
        {
            cmdLinkRedirectPageBase!.Visible = gV.StrHasContent(txtLinkRedirectPageBase!.Text);
            // The tooltip shows the full redirect page built from the typed base and the current
            // program version.
            ToolTip1!.SetToolTip(cmdLinkRedirectPageBase, gV.Tx(mUI.Res(9138, "Redirect-Seite '~1' im Browser öffnen"), cUrl.RedirectPage(txtLinkRedirectPageBase.Text, gM.meCUR_VERSION)));
            this.RefreshCurLink();
        }
        /// <summary>
        /// The open button appears only when the URL field has content.
        /// </summary>
        private void txtLinkUrl_TextChanged(object sender, EventArgs e)
        {
            cmdLinkUrl!.Visible = gV.StrHasContent(txtLinkUrl!.Text);
            this.RefreshCurLink();
        }

        private void cmdLinkRedirectPageBase_Click(object sender, EventArgs e)
        {
            mU.CmdLinkRedirectPageBase(txtLinkRedirectPageBase!.Text);
        }

        private void cmdLinkUrl_Click(object sender, EventArgs e)
        {
            mU.CmdLinkUrl(txtLinkUrl!.Text);
        }

        /// <summary>
        /// Without a selected config there is nothing to add a link to, so only an error sound is
        /// played.
        /// </summary>
        private void cmdAddLink_Click(object sender, EventArgs e)
        {
            cUrlConfig? opt = this.CurUrlConfig;
            if (opt is null)
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return;
            }
            // Blocks write-back of link controls while the list is refilled and the new link is
            // selected. RefreshCurUrlConfig then updates the config's list entry.
            mbChangingUrlConfigLink = true;
            mUrlConfigList.AddLink(opt, mUI);
            mbChangingUrlConfigLink = false;
            // This also stamps mtDateChanged on the config, because RefreshCurUrlConfig goes
            // through ToUrlConfig.
            this.RefreshCurUrlConfig();
            gF.SecureSetFocus(this.cboLinkType);
        }
        /// <summary>
        /// Both a config and a link must be selected; otherwise only an error sound is played.
        /// </summary>
        private void cmdDeleteLink_Click(object sender, EventArgs e)
        {
            cUrlConfig? opt = this.CurUrlConfig;
            cUrlConfigLink? link = this.CurUrlConfigLink;
            if ((opt is null) || (link is null))
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return;
            }
            mbChangingUrlConfigLink = true;
            mUrlConfigList.DeleteLink(opt, link);
            mbChangingUrlConfigLink = false;
            // As with adding, the config's date and list caption are refreshed after the link list
            // changes.
            this.RefreshCurUrlConfig();
        }
        /// <summary>
        /// Unlike adding a link, no RefreshCurUrlConfig follows, so the new config is not stamped
        /// with a change date here.
        /// </summary>
        private void cmdAddUrlConfig_Click(object sender, EventArgs e)
        {
            // Keeps the config fields from being written into a config while the new entry is
            // added and selected.
            mbChangingUrlConfig = true;
            mUrlConfigsList.AddConfig(mU.Configs, mUI);
            mbChangingUrlConfig = false;
            // Focus moves to the internal name so the new entry can be named at once.
            gF.SecureSetFocus(txtInternalName);
        }
        /// <summary>
        /// Requires a selected config; with none, only an error sound is played.
        /// </summary>
        private void cmdDeleteUrlConfig_Click(object sender, EventArgs e)
        {
            cUrlConfig? opt = this.CurUrlConfig;
            if (opt is null)
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return;
            }
            mbChangingUrlConfig = true;
            mUrlConfigsList.DeleteConfig(mU.Configs, opt);
            mbChangingUrlConfig = false;
        }
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // CurUrlConfig is null when nothing is selected; that case is handled inside CmdSave.
            mU.CmdSave(CurUrlConfig);
        }

        private void cmdSendInfoToDeveloper_Click(object sender, EventArgs e)
        {
            mU.CmdSendInfoToDeveloper();
        }

        /// <summary>
        /// A null config leaves the controls unchanged; the caller hides the panel instead. The
        /// link that was selected before is selected again if it is still in the list; otherwise
        /// the first link is selected. With no links the link panel is hidden.
        /// </summary>
        private void FromUrlConfig(cUrlConfig? vOpt)
        {
            if (vOpt is null) return;
            // Keeps the TextChanged handlers of the name and remarks fields from writing the
            // values back and stamping a new change date during loading.
            mbChangingUrlConfig = true;
            txtInternalName!.Text = vOpt.msInternalName;
            txtShopName!.Text = vOpt.msShopName;
            lblDateCreated!.Text = gV.CultStr(vOpt.mtDateCreated, true);
            txtRemarks!.Text = vOpt.msInternalRemarks;
            cUrlConfigLink? curLink = null;
            // Read before Items.Clear, which drops the selection.
            if (lstLinks!.SelectedItem is not null) curLink = ((cUrlConfigLinkItem)lstLinks.SelectedItem).UrlConfigLink;
            lstLinks.Items.Clear();
            if (vOpt.mLinks.Count == 0) pnlLink!.Visible = false;
            else foreach (cUrlConfigLink opt2 in vOpt.mLinks)
                    lstLinks.Items.Add(new cUrlConfigLinkItem(opt2, mUI));
            // Example: with link X selected in config A, switching to config B fails to find X
            // there, so index 0 is selected if B has any links; switching back to A finds X again.
            if (curLink is null || !mUrlConfigList.SetLinkAsSelectedItem(curLink))
            {
                if (lstLinks.Items.Count > 0) gF.SetLst(lstLinks, 0);
            }
            // The flag is cleared only here, so any Validating or TextChanged that fires during
            // loading is treated as loading.
            mbChangingUrlConfig = false;
        }

        /// <summary>
        /// Every edit of name, shop name or remarks also sets mtDateChanged to now.
        /// </summary>
        private void ToUrlConfig(cUrlConfig? vOpt)
        {
            // RefreshCurUrlConfig, the only caller, passes a config it has already checked for
            // null.
            if (mbChangingUrlConfig) return;
            vOpt!.msInternalName = txtInternalName!.Text;
            vOpt.msShopName = txtShopName!.Text;
            vOpt.mtDateChanged = DateTime.Now;
            vOpt.msInternalRemarks = txtRemarks!.Text;
        }

        private void FromUrlConfigLink(cUrlConfigLink? vOpt)
        {
            if (vOpt is null) return;
            // Each control assignment below fires its change handler; the flag makes those
            // handlers skip write-back, and makes cboLinkType skip applying the type's
            // suggestions.
            mbChangingUrlConfigLink = true;
            // The enum value is used directly as the combo index, which relies on the item order
            // set up in the constructor.
            gF.SetCbo(cboLinkType!, (int)vOpt.meTextType);
            txtLinkTextIfPlain!.Text = vOpt.msTextIfPlain;
            txtLinkVar1!.Text = vOpt.msTxVar1;
            txtLinkVar2!.Text = vOpt.msTxVar2;
            txtLinkVar3!.Text = vOpt.msTxVar3;
            txtLinkRedirectPageBase!.Text = vOpt.msRedirectPageBase;
            chkLinkActive!.Checked = vOpt.mbActive;
            txtLinkUrl!.Text = vOpt.msUrl;
            chkUseForPremiumDownload!.Checked = vOpt.UseForPremiumDownload;
            // CurUrlConfigLink is read inside ShowLinkControls, so this works only while the link
            // being loaded is the selected one.
            this.ShowLinkControls();
            mbChangingUrlConfigLink = false;
        }

        /// <summary>
        /// A combo index of -1, meaning no selection, keeps the stored type instead of casting -1
        /// into the enum.
        /// </summary>
        private void ToUrlConfigLink(cUrlConfigLink? vOpt)
        {
            // RefreshCurLink, the only caller, passes a non-null link.
            if (mbChangingUrlConfigLink) return;
            if (cboLinkType!.SelectedIndex >= 0) vOpt!.meTextType = (cUrlConfigLink.nTextType)cboLinkType.SelectedIndex;
            vOpt!.msTextIfPlain = txtLinkTextIfPlain!.Text;
            vOpt.msTxVar1 = txtLinkVar1!.Text;
            vOpt.msTxVar2 = txtLinkVar2!.Text;
            vOpt.msTxVar3 = txtLinkVar3!.Text;
            vOpt.msRedirectPageBase = txtLinkRedirectPageBase!.Text;
            vOpt.mbActive = chkLinkActive!.Checked;
            vOpt.msUrl = txtLinkUrl!.Text;
            vOpt.UseForPremiumDownload = chkUseForPremiumDownload!.Checked;
        }

        /// <summary>
        /// The cast requires every item in lstUrlConfigs to be a cUrlConfigItem, which is what
        /// LstUrlConfigsCurItem puts in.
        /// </summary>
        private cUrlConfig? CurUrlConfig
        {
            get
            {
                if (lstUrlConfigs!.SelectedItem is not null) return ((cUrlConfigItem)lstUrlConfigs.SelectedItem).UrlConfig;
                return null;
            }
        }


        /// <summary>
        /// Same rule for lstLinks: every item must be a cUrlConfigLinkItem.
        /// </summary>
        private cUrlConfigLink? CurUrlConfigLink
        {
            get
            {
                if (lstLinks!.SelectedItem is not null) return ((cUrlConfigLinkItem)lstLinks.SelectedItem).UrlConfigLink;
                return null;
            }
        }


        /// <summary>
        /// A new item with the config's current caption goes into its slot, so renames show at
        /// once. The guard stops this from reloading the panel.
        /// </summary>
        private cUrlConfig? LstUrlConfigsCurItem
        {
            set
            {
                // With no selection there is no slot to refresh, so nothing happens.
                if (lstUrlConfigs!.SelectedIndex < 0) return;
                mbChangingLstUrlConfigs = true;
                lstUrlConfigs.Items[lstUrlConfigs.SelectedIndex] = new cUrlConfigItem(value, mUI);
                mbChangingLstUrlConfigs = false;
            }
        }


        /// <summary>
        /// Replaces the selected link entry with a freshly built one so edits show in the list at
        /// once, under the mbChangingLstLinks guard.
        /// </summary>
        private cUrlConfigLink? LstLinksCurItem
        {
            set
            {
                if (lstLinks!.SelectedIndex < 0) return;
                mbChangingLstLinks = true;
                lstLinks.Items[lstLinks.SelectedIndex] = new cUrlConfigLinkItem(value, mUI);
                mbChangingLstLinks = false;
            }
        }


        /// <summary>
        /// Pushes control values into the selected config, then refreshes its list text. When
        /// nothing is selected, edits are not stored anywhere.
        /// </summary>
        private void RefreshCurUrlConfig()
        {
            // Checked here as well as in ToUrlConfig, so the list entry is not rebuilt during
            // loading either.
            if (mbChangingUrlConfig) return;
            cUrlConfig? opt = this.CurUrlConfig;
            if (opt is not null)
            {
                this.ToUrlConfig(opt);
                this.LstUrlConfigsCurItem = opt;
            }
        }

        /// <summary>
        /// Same pattern for the selected link. Without a selected link, control edits are lost.
        /// </summary>
        private void RefreshCurLink()
        {
            // Without this early return, loading a link would rebuild its list entry on every
            // control change.
            if (mbChangingUrlConfigLink) return;
            cUrlConfigLink? link = this.CurUrlConfigLink;
            if (link is not null)
            {
                this.ToUrlConfigLink(link);
                this.LstLinksCurItem = link;
            }
        }


        /// <summary>
        /// Shows the plain-text field only for the Plain type, and each placeholder box only when
        /// the link's text uses that placeholder. The shared placeholder label stays visible if any
        /// one box is visible.
        /// </summary>
        private void ShowLinkControls()
        {
            // With no selected link the visibility of the fields stays as it was.
            cUrlConfigLink? vOpt = this.CurUrlConfigLink;
            if (vOpt is null) return;
            bool bTextIfPlain = vOpt.meTextType == cUrlConfigLink.nTextType.Plain;
            bool bUseVar1 = vOpt.IsPlaceholderUsed(1, mUI);
            bool bUseVar2 = vOpt.IsPlaceholderUsed(2, mUI);
            bool bUseVar3 = vOpt.IsPlaceholderUsed(3, mUI);
            lblLinkTextIfPlain!.Visible = bTextIfPlain;
            txtLinkTextIfPlain!.Visible = bTextIfPlain;
            txtLinkVar1!.Visible = bUseVar1;
            txtLinkVar2!.Visible = bUseVar2;
            txtLinkVar3!.Visible = bUseVar3;
            lblLinkVar1!.Visible = bUseVar1 || bUseVar2 || bUseVar3;
        }

        /// <summary>
        /// Used by the Cancel button, Escape and the title-bar close.
        /// </summary>
        private void Cancel()
        {
            // The form stays open when ConfirmCancel returns false.
            if (mU.ConfirmCancel()) HideForm();
        }
        #region "Windows-Desigenr"

        /// <summary>
        /// Disposes the component container, which owns the tooltip, before the base form cleans
        /// up.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// All properties are set before any event handler is attached at the end, so building the
        /// controls fires none of this form's handlers; both panels start hidden, and KeyPreview
        /// lets Form_KeyPress see Escape.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdLinkRedirectPageBase = new System.Windows.Forms.Button();
            this.cmdLinkUrl = new System.Windows.Forms.Button();
            this.txtInternalName = new System.Windows.Forms.TextBox();
            this.txtShopName = new System.Windows.Forms.TextBox();
            this.txtLinkTextIfPlain = new System.Windows.Forms.TextBox();
            this.txtLinkVar1 = new System.Windows.Forms.TextBox();
            this.txtLinkVar2 = new System.Windows.Forms.TextBox();
            this.txtLinkVar3 = new System.Windows.Forms.TextBox();
            this.txtLinkUrl = new System.Windows.Forms.TextBox();
            this.txtLinkRedirectPageBase = new System.Windows.Forms.TextBox();
            this.chkUseForPremiumDownload = new System.Windows.Forms.CheckBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.lblUrlConfigs = new System.Windows.Forms.Label();
            this.lstUrlConfigs = new System.Windows.Forms.ListBox();
            this.cmdAddUrlConfig = new System.Windows.Forms.Button();
            this.cmdDeleteUrlConfig = new System.Windows.Forms.Button();
            this.lblInternalName = new System.Windows.Forms.Label();
            this.lblShopName = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblDateCreatedCapt = new System.Windows.Forms.Label();
            this.lblDateCreated = new System.Windows.Forms.Label();
            this.lblLinks = new System.Windows.Forms.Label();
            this.lstLinks = new System.Windows.Forms.ListBox();
            this.cmdDeleteLink = new System.Windows.Forms.Button();
            this.cmdAddLink = new System.Windows.Forms.Button();
            this.lblLinkType = new System.Windows.Forms.Label();
            this.chkLinkActive = new System.Windows.Forms.CheckBox();
            this.cboLinkType = new System.Windows.Forms.ComboBox();
            this.lblLinkTextIfPlain = new System.Windows.Forms.Label();
            this.lblLinkVar1 = new System.Windows.Forms.Label();
            this.lblLinkUrl = new System.Windows.Forms.Label();
            this.lblLinkRedirectPageBase = new System.Windows.Forms.Label();
            this.lblUrlConfig = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.pnlLink = new System.Windows.Forms.Panel();
            this.Label1 = new System.Windows.Forms.Label();
            this.pnlConfig = new System.Windows.Forms.Panel();
            this.cmdSendInfoToDeveloper = new System.Windows.Forms.Button();
            this.pnlLink.SuspendLayout();
            this.pnlConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdLinkRedirectPageBase
            // 
            this.cmdLinkRedirectPageBase.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cmdLinkRedirectPageBase.Location = new System.Drawing.Point(430, 128);
            this.cmdLinkRedirectPageBase.Name = "cmdLinkRedirectPageBase";
            this.cmdLinkRedirectPageBase.Size = new System.Drawing.Size(35, 23);
            this.cmdLinkRedirectPageBase.TabIndex = 11;
            this.cmdLinkRedirectPageBase.Text = "...";
            this.ToolTip1.SetToolTip(this.cmdLinkRedirectPageBase, "Redirect-Seite im Browser öffnen§09102§");
            this.cmdLinkRedirectPageBase.UseVisualStyleBackColor = false;
            // 
            // cmdLinkUrl
            // 
            this.cmdLinkUrl.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cmdLinkUrl.Location = new System.Drawing.Point(430, 152);
            this.cmdLinkUrl.Name = "cmdLinkUrl";
            this.cmdLinkUrl.Size = new System.Drawing.Size(35, 23);
            this.cmdLinkUrl.TabIndex = 14;
            this.cmdLinkUrl.Text = "...";
            this.ToolTip1.SetToolTip(this.cmdLinkUrl, "Ziel-URL im Browser öffnen§09103§");
            this.cmdLinkUrl.UseVisualStyleBackColor = false;
            // 
            // txtInternalName
            // 
            this.txtInternalName.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            this.txtInternalName.Location = new System.Drawing.Point(144, 29);
            this.txtInternalName.Name = "txtInternalName";
            this.txtInternalName.Size = new System.Drawing.Size(144, 20);
            this.txtInternalName.TabIndex = 2;
            this.ToolTip1.SetToolTip(this.txtInternalName, "Eine beliebige interne Bezeichnung für diesen Download-Shop§09104§");
            // 
            // txtShopName
            // 
            this.txtShopName.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtShopName.Location = new System.Drawing.Point(144, 53);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(144, 20);
            this.txtShopName.TabIndex = 4;
            this.ToolTip1.SetToolTip(this.txtShopName, "Der für den Anwender sichtbare Name des Download-Shops, zu dem verlinkt werden so" +
        "ll§09105§");
            // 
            // txtLinkTextIfPlain
            // 
            this.txtLinkTextIfPlain.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtLinkTextIfPlain.Location = new System.Drawing.Point(110, 81);
            this.txtLinkTextIfPlain.Name = "txtLinkTextIfPlain";
            this.txtLinkTextIfPlain.Size = new System.Drawing.Size(355, 20);
            this.txtLinkTextIfPlain.TabIndex = 4;
            this.ToolTip1.SetToolTip(this.txtLinkTextIfPlain, "Der Text, unter dem dieser Link im Menü \'Online\' erscheinen soll§09106§");
            // 
            // txtLinkVar1
            // 
            this.txtLinkVar1.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtLinkVar1.Location = new System.Drawing.Point(110, 105);
            this.txtLinkVar1.Name = "txtLinkVar1";
            this.txtLinkVar1.Size = new System.Drawing.Size(112, 20);
            this.txtLinkVar1.TabIndex = 6;
            this.ToolTip1.SetToolTip(this.txtLinkVar1, "Der Text, der für den Platzhalter 1 eingesetzt wird§09107§");
            // 
            // txtLinkVar2
            // 
            this.txtLinkVar2.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtLinkVar2.Location = new System.Drawing.Point(228, 105);
            this.txtLinkVar2.Name = "txtLinkVar2";
            this.txtLinkVar2.Size = new System.Drawing.Size(112, 20);
            this.txtLinkVar2.TabIndex = 7;
            this.ToolTip1.SetToolTip(this.txtLinkVar2, "Der Text, der für den Platzhalter 2 eingesetzt wird§09108§");
            // 
            // txtLinkVar3
            // 
            this.txtLinkVar3.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtLinkVar3.Location = new System.Drawing.Point(346, 105);
            this.txtLinkVar3.Name = "txtLinkVar3";
            this.txtLinkVar3.Size = new System.Drawing.Size(112, 20);
            this.txtLinkVar3.TabIndex = 8;
            this.ToolTip1.SetToolTip(this.txtLinkVar3, "Der Text, der für den Platzhalter 3 eingesetzt wird§09109§");
            // 
            // txtLinkUrl
            // 
            this.txtLinkUrl.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtLinkUrl.Location = new System.Drawing.Point(110, 153);
            this.txtLinkUrl.Name = "txtLinkUrl";
            this.txtLinkUrl.Size = new System.Drawing.Size(314, 20);
            this.txtLinkUrl.TabIndex = 13;
            this.ToolTip1.SetToolTip(this.txtLinkUrl, "Die vollständige URL im Download-Shop, auf die verlinkt werden soll§09110§");
            // 
            // txtLinkRedirectPageBase
            // 
            this.txtLinkRedirectPageBase.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtLinkRedirectPageBase.Location = new System.Drawing.Point(110, 129);
            this.txtLinkRedirectPageBase.Name = "txtLinkRedirectPageBase";
            this.txtLinkRedirectPageBase.Size = new System.Drawing.Size(314, 20);
            this.txtLinkRedirectPageBase.TabIndex = 10;
            this.ToolTip1.SetToolTip(this.txtLinkRedirectPageBase, "Der Name der Redirect-Seite, z.B. \'example_dictionaries\' oder \'exampleshop_" +
        "content\'§09111§");
            // 
            // chkUseForPremiumDownload
            // 
            this.chkUseForPremiumDownload.AutoSize = true;
            this.chkUseForPremiumDownload.Font = new System.Drawing.Font("Arial", 8.25f);
            this.chkUseForPremiumDownload.Location = new System.Drawing.Point(27, 179);
            this.chkUseForPremiumDownload.Name = "chkUseForPremiumDownload";
            this.chkUseForPremiumDownload.Size = new System.Drawing.Size(451, 18);
            this.chkUseForPremiumDownload.TabIndex = 15;
            this.chkUseForPremiumDownload.Text = "Diesen Link auch für \'Lerninhalte hinzufügen -> Premium-Download\' verwenden§09112§" +
        "";
            this.ToolTip1.SetToolTip(this.chkUseForPremiumDownload, "Aktivieren Sie diese Option, wenn der aktuelle Link für den \'Premium-Download\'-Bu" +
        "tton mitverwendet werden soll§09113§");
            this.chkUseForPremiumDownload.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCancel.Location = new System.Drawing.Point(678, 506);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(96, 25);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "&Abbrechen§09114§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOK.Location = new System.Drawing.Point(576, 506);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(96, 25);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "&OK§09115§";
            this.cmdOK.UseVisualStyleBackColor = false;
            // 
            // lblUrlConfigs
            // 
            this.lblUrlConfigs.AutoSize = true;
            this.lblUrlConfigs.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblUrlConfigs.Location = new System.Drawing.Point(16, 16);
            this.lblUrlConfigs.Name = "lblUrlConfigs";
            this.lblUrlConfigs.Size = new System.Drawing.Size(193, 14);
            this.lblUrlConfigs.TabIndex = 0;
            this.lblUrlConfigs.Text = "Verfügbare Download-Shops:§09116§";
            // 
            // lstUrlConfigs
            // 
            this.lstUrlConfigs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstUrlConfigs.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lstUrlConfigs.FormattingEnabled = true;
            this.lstUrlConfigs.IntegralHeight = false;
            this.lstUrlConfigs.ItemHeight = 14;
            this.lstUrlConfigs.Location = new System.Drawing.Point(19, 40);
            this.lstUrlConfigs.Name = "lstUrlConfigs";
            this.lstUrlConfigs.Size = new System.Drawing.Size(170, 458);
            this.lstUrlConfigs.TabIndex = 1;
            // 
            // cmdAddUrlConfig
            // 
            this.cmdAddUrlConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddUrlConfig.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cmdAddUrlConfig.Location = new System.Drawing.Point(19, 506);
            this.cmdAddUrlConfig.Name = "cmdAddUrlConfig";
            this.cmdAddUrlConfig.Size = new System.Drawing.Size(80, 24);
            this.cmdAddUrlConfig.TabIndex = 2;
            this.cmdAddUrlConfig.Text = "Hinzufügen§09117§";
            this.cmdAddUrlConfig.UseVisualStyleBackColor = false;
            // 
            // cmdDeleteUrlConfig
            // 
            this.cmdDeleteUrlConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDeleteUrlConfig.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cmdDeleteUrlConfig.Location = new System.Drawing.Point(105, 506);
            this.cmdDeleteUrlConfig.Name = "cmdDeleteUrlConfig";
            this.cmdDeleteUrlConfig.Size = new System.Drawing.Size(84, 24);
            this.cmdDeleteUrlConfig.TabIndex = 3;
            this.cmdDeleteUrlConfig.Text = "Löschen§09118§";
            this.cmdDeleteUrlConfig.UseVisualStyleBackColor = false;
            // 
            // lblInternalName
            // 
            this.lblInternalName.AutoSize = true;
            this.lblInternalName.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblInternalName.Location = new System.Drawing.Point(8, 32);
            this.lblInternalName.Name = "lblInternalName";
            this.lblInternalName.Size = new System.Drawing.Size(147, 14);
            this.lblInternalName.TabIndex = 1;
            this.lblInternalName.Text = "Interner Shop-Name:§09119§";
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblShopName.Location = new System.Drawing.Point(8, 56);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.Size = new System.Drawing.Size(170, 14);
            this.lblShopName.TabIndex = 3;
            this.lblShopName.Text = "Angezeigter Shop-Name:§09120§";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemarks.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtRemarks.Location = new System.Drawing.Point(11, 436);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(551, 54);
            this.txtRemarks.TabIndex = 13;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblRemarks.Location = new System.Drawing.Point(8, 415);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(204, 14);
            this.lblRemarks.TabIndex = 12;
            this.lblRemarks.Text = "Interne Notizen zu diesem Shop:§09121§";
            // 
            // lblDateCreatedCapt
            // 
            this.lblDateCreatedCapt.AutoSize = true;
            this.lblDateCreatedCapt.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblDateCreatedCapt.Location = new System.Drawing.Point(8, 80);
            this.lblDateCreatedCapt.Name = "lblDateCreatedCapt";
            this.lblDateCreatedCapt.Size = new System.Drawing.Size(151, 14);
            this.lblDateCreatedCapt.TabIndex = 5;
            this.lblDateCreatedCapt.Text = "Shop-Info erstellt am:§09122§";
            // 
            // lblDateCreated
            // 
            this.lblDateCreated.AutoSize = true;
            this.lblDateCreated.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblDateCreated.Location = new System.Drawing.Point(141, 80);
            this.lblDateCreated.Name = "lblDateCreated";
            this.lblDateCreated.Size = new System.Drawing.Size(22, 14);
            this.lblDateCreated.TabIndex = 6;
            this.lblDateCreated.Text = "     ";
            // 
            // lblLinks
            // 
            this.lblLinks.AutoSize = true;
            this.lblLinks.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblLinks.Location = new System.Drawing.Point(8, 116);
            this.lblLinks.Name = "lblLinks";
            this.lblLinks.Size = new System.Drawing.Size(156, 14);
            this.lblLinks.TabIndex = 7;
            this.lblLinks.Text = "Links im Menü \'Online\':§09123§";
            // 
            // lstLinks
            // 
            this.lstLinks.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lstLinks.FormattingEnabled = true;
            this.lstLinks.ItemHeight = 14;
            this.lstLinks.Location = new System.Drawing.Point(11, 136);
            this.lstLinks.Name = "lstLinks";
            this.lstLinks.Size = new System.Drawing.Size(465, 60);
            this.lstLinks.TabIndex = 8;
            // 
            // cmdDeleteLink
            // 
            this.cmdDeleteLink.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cmdDeleteLink.Location = new System.Drawing.Point(482, 166);
            this.cmdDeleteLink.Name = "cmdDeleteLink";
            this.cmdDeleteLink.Size = new System.Drawing.Size(80, 24);
            this.cmdDeleteLink.TabIndex = 10;
            this.cmdDeleteLink.Text = "Löschen§09124§";
            this.cmdDeleteLink.UseVisualStyleBackColor = false;
            // 
            // cmdAddLink
            // 
            this.cmdAddLink.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cmdAddLink.Location = new System.Drawing.Point(482, 136);
            this.cmdAddLink.Name = "cmdAddLink";
            this.cmdAddLink.Size = new System.Drawing.Size(80, 24);
            this.cmdAddLink.TabIndex = 9;
            this.cmdAddLink.Text = "Hinzufügen§09125§";
            this.cmdAddLink.UseVisualStyleBackColor = false;
            // 
            // lblLinkType
            // 
            this.lblLinkType.AutoSize = true;
            this.lblLinkType.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblLinkType.Location = new System.Drawing.Point(24, 60);
            this.lblLinkType.Name = "lblLinkType";
            this.lblLinkType.Size = new System.Drawing.Size(69, 14);
            this.lblLinkType.TabIndex = 1;
            this.lblLinkType.Text = "Typ:§09126§";
            // 
            // chkLinkActive
            // 
            this.chkLinkActive.AutoSize = true;
            this.chkLinkActive.Font = new System.Drawing.Font("Arial", 8.25f);
            this.chkLinkActive.Location = new System.Drawing.Point(27, 33);
            this.chkLinkActive.Name = "chkLinkActive";
            this.chkLinkActive.Size = new System.Drawing.Size(249, 18);
            this.chkLinkActive.TabIndex = 0;
            this.chkLinkActive.Text = "Diesen Link im Menü \'Online\' anzeigen§09127§";
            this.chkLinkActive.UseVisualStyleBackColor = true;
            // 
            // cboLinkType
            // 
            this.cboLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinkType.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cboLinkType.FormattingEnabled = true;
            this.cboLinkType.Location = new System.Drawing.Point(110, 57);
            this.cboLinkType.Name = "cboLinkType";
            this.cboLinkType.Size = new System.Drawing.Size(355, 22);
            this.cboLinkType.TabIndex = 2;
            // 
            // lblLinkTextIfPlain
            // 
            this.lblLinkTextIfPlain.AutoSize = true;
            this.lblLinkTextIfPlain.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblLinkTextIfPlain.Location = new System.Drawing.Point(24, 84);
            this.lblLinkTextIfPlain.Name = "lblLinkTextIfPlain";
            this.lblLinkTextIfPlain.Size = new System.Drawing.Size(72, 14);
            this.lblLinkTextIfPlain.TabIndex = 3;
            this.lblLinkTextIfPlain.Text = "Text:§09128§";
            // 
            // lblLinkVar1
            // 
            this.lblLinkVar1.AutoSize = true;
            this.lblLinkVar1.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblLinkVar1.Location = new System.Drawing.Point(24, 108);
            this.lblLinkVar1.Name = "lblLinkVar1";
            this.lblLinkVar1.Size = new System.Drawing.Size(102, 14);
            this.lblLinkVar1.TabIndex = 5;
            this.lblLinkVar1.Text = "Platzhalter:§09129§";
            // 
            // lblLinkUrl
            // 
            this.lblLinkUrl.AutoSize = true;
            this.lblLinkUrl.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblLinkUrl.Location = new System.Drawing.Point(24, 156);
            this.lblLinkUrl.Name = "lblLinkUrl";
            this.lblLinkUrl.Size = new System.Drawing.Size(93, 14);
            this.lblLinkUrl.TabIndex = 12;
            this.lblLinkUrl.Text = "Ziel-URL:§09130§";
            // 
            // lblLinkRedirectPageBase
            // 
            this.lblLinkRedirectPageBase.AutoSize = true;
            this.lblLinkRedirectPageBase.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblLinkRedirectPageBase.Location = new System.Drawing.Point(24, 132);
            this.lblLinkRedirectPageBase.Name = "lblLinkRedirectPageBase";
            this.lblLinkRedirectPageBase.Size = new System.Drawing.Size(120, 14);
            this.lblLinkRedirectPageBase.TabIndex = 9;
            this.lblLinkRedirectPageBase.Text = "Redirect-Seite:§09131§";
            // 
            // lblUrlConfig
            // 
            this.lblUrlConfig.AutoSize = true;
            this.lblUrlConfig.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            this.lblUrlConfig.Location = new System.Drawing.Point(8, 8);
            this.lblUrlConfig.Name = "lblUrlConfig";
            this.lblUrlConfig.Size = new System.Drawing.Size(259, 14);
            this.lblUrlConfig.TabIndex = 0;
            this.lblUrlConfig.Text = "Aktuell ausgewählter Download-Shop:§09132§";
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSave.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            this.cmdSave.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdSave.Location = new System.Drawing.Point(304, 9);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSave.Size = new System.Drawing.Size(258, 46);
            this.cmdSave.TabIndex = 14;
            this.cmdSave.Text = "Setup-Konfigurationsdatei für diesen Download-Shop speichern ...§09133§";
            this.cmdSave.UseVisualStyleBackColor = false;
            // 
            // pnlLink
            // 
            this.pnlLink.Controls.Add(this.txtLinkUrl);
            this.pnlLink.Controls.Add(this.txtLinkRedirectPageBase);
            this.pnlLink.Controls.Add(this.txtLinkVar1);
            this.pnlLink.Controls.Add(this.txtLinkTextIfPlain);
            this.pnlLink.Controls.Add(this.cboLinkType);
            this.pnlLink.Controls.Add(this.Label1);
            this.pnlLink.Controls.Add(this.chkLinkActive);
            this.pnlLink.Controls.Add(this.lblLinkType);
            this.pnlLink.Controls.Add(this.lblLinkTextIfPlain);
            this.pnlLink.Controls.Add(this.lblLinkVar1);
            this.pnlLink.Controls.Add(this.cmdLinkUrl);
            this.pnlLink.Controls.Add(this.lblLinkRedirectPageBase);
            this.pnlLink.Controls.Add(this.cmdLinkRedirectPageBase);
            this.pnlLink.Controls.Add(this.lblLinkUrl);
            this.pnlLink.Controls.Add(this.chkUseForPremiumDownload);
            this.pnlLink.Controls.Add(this.txtLinkVar3);
            this.pnlLink.Controls.Add(this.txtLinkVar2);
            this.pnlLink.Font = new System.Drawing.Font("Arial", 8.25f);
            this.pnlLink.Location = new System.Drawing.Point(11, 202);
            this.pnlLink.Name = "pnlLink";
            this.pnlLink.Size = new System.Drawing.Size(551, 202);
            this.pnlLink.TabIndex = 11;
            this.pnlLink.Visible = false;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            this.Label1.Location = new System.Drawing.Point(24, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(197, 14);
            this.Label1.TabIndex = 16;
            this.Label1.Text = "Aktuell ausgewählter Link:§09134§";
            // 
            // pnlConfig
            // 
            this.pnlConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConfig.Controls.Add(this.lblDateCreated);
            this.pnlConfig.Controls.Add(this.txtShopName);
            this.pnlConfig.Controls.Add(this.txtInternalName);
            this.pnlConfig.Controls.Add(this.lblUrlConfig);
            this.pnlConfig.Controls.Add(this.pnlLink);
            this.pnlConfig.Controls.Add(this.lblInternalName);
            this.pnlConfig.Controls.Add(this.lblShopName);
            this.pnlConfig.Controls.Add(this.lblRemarks);
            this.pnlConfig.Controls.Add(this.txtRemarks);
            this.pnlConfig.Controls.Add(this.cmdSave);
            this.pnlConfig.Controls.Add(this.lblDateCreatedCapt);
            this.pnlConfig.Controls.Add(this.lblLinks);
            this.pnlConfig.Controls.Add(this.cmdDeleteLink);
            this.pnlConfig.Controls.Add(this.lstLinks);
            this.pnlConfig.Controls.Add(this.cmdAddLink);
            this.pnlConfig.Font = new System.Drawing.Font("Arial", 8.25f);
            this.pnlConfig.Location = new System.Drawing.Point(200, 8);
            this.pnlConfig.Name = "pnlConfig";
            this.pnlConfig.Size = new System.Drawing.Size(576, 497);
            this.pnlConfig.TabIndex = 4;
            this.pnlConfig.Visible = false;
            // 
            // cmdSendInfoToDeveloper
            // 
            this.cmdSendInfoToDeveloper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSendInfoToDeveloper.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cmdSendInfoToDeveloper.Location = new System.Drawing.Point(361, 506);
            this.cmdSendInfoToDeveloper.Name = "cmdSendInfoToDeveloper";
            this.cmdSendInfoToDeveloper.Size = new System.Drawing.Size(207, 24);
            this.cmdSendInfoToDeveloper.TabIndex = 5;
            this.cmdSendInfoToDeveloper.Text = "URLs an Entwickler weiterleiten§09171§";
            this.cmdSendInfoToDeveloper.UseVisualStyleBackColor = false;
            // 
            // wZUrlConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(794, 540);
            this.Controls.Add(this.cmdSendInfoToDeveloper);
            this.Controls.Add(this.pnlConfig);
            this.Controls.Add(this.cmdDeleteUrlConfig);
            this.Controls.Add(this.cmdAddUrlConfig);
            this.Controls.Add(this.lstUrlConfigs);
            this.Controls.Add(this.lblUrlConfigs);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wZUrlConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlLink.ResumeLayout(false);
            this.pnlLink.PerformLayout();
            this.pnlConfig.ResumeLayout(false);
            this.pnlConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            this.lstUrlConfigs.SelectedIndexChanged += new System.EventHandler(this.lstUrlConfigs_SelectedIndexChanged);
            this.txtInternalName.TextChanged += new System.EventHandler(this.txtInternalName_TextChanged);
            this.txtInternalName.Validating += new System.ComponentModel.CancelEventHandler(this.txtInternalName_Validating);
            this.txtShopName.TextChanged += new System.EventHandler(this.txtShopName_TextChanged);
            this.txtRemarks.TextChanged += new System.EventHandler(this.txtRemarks_TextChanged);
            this.lstLinks.SelectedIndexChanged += new System.EventHandler(this.lstLinks_SelectedIndexChanged);
            this.chkLinkActive.CheckedChanged += new System.EventHandler(this.chkLinkActive_CheckedChanged);
            this.chkUseForPremiumDownload.CheckedChanged += new System.EventHandler(this.chkUseForPremiumDownload_CheckedChanged);
            this.cboLinkType.SelectedIndexChanged += new System.EventHandler(this.cboLinkType_SelectedIndexChanged);
            this.txtLinkTextIfPlain.TextChanged += new System.EventHandler(this.txtLinkTextIfPlain_TextChanged);
            this.txtLinkVar1.TextChanged += new System.EventHandler(this.txtLinkVarMISC_TextChanged);
            this.txtLinkVar2.TextChanged += new System.EventHandler(this.txtLinkVarMISC_TextChanged);
            this.txtLinkVar3.TextChanged += new System.EventHandler(this.txtLinkVarMISC_TextChanged);
            this.txtLinkRedirectPageBase.TextChanged += new System.EventHandler(this.txtLinkRedirectPageBase_TextChanged);
            this.txtLinkUrl.TextChanged += new System.EventHandler(this.txtLinkUrl_TextChanged);
            this.cmdLinkRedirectPageBase.Click += new System.EventHandler(this.cmdLinkRedirectPageBase_Click);
            this.cmdLinkUrl.Click += new System.EventHandler(this.cmdLinkUrl_Click);
            this.cmdAddLink.Click += new System.EventHandler(this.cmdAddLink_Click);
            this.cmdDeleteLink.Click += new System.EventHandler(this.cmdDeleteLink_Click);
            this.cmdAddUrlConfig.Click += new System.EventHandler(this.cmdAddUrlConfig_Click);
            this.cmdDeleteUrlConfig.Click += new System.EventHandler(this.cmdDeleteUrlConfig_Click);
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            this.cmdSendInfoToDeveloper.Click += new System.EventHandler(this.cmdSendInfoToDeveloper_Click);
        }

        #endregion
    }
}
