/*
 * Lets the user set up to three sort keys, each a field with an ascending or descending flag, in
 * three rows of label, list and check box. Show fills every row's list with the same items from
 * uSort.CalcSortItems, selects the current sort through ShowSortFields, and opens the form
 * modally. When the form closes, Show returns uSort's Result. The preset button reloads the rows
 * from uSort's preferred fields. OK passes each row's selected item and flag to uSort, while
 * Escape, Cancel and a user close call uSort.Cancel; both paths then hide the form.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.VF;

namespace Vok.GUI.Win.VF
{
    /// <summary>
    /// Choice of up to three sort fields, each ascending or descending. The lists hold the fields
    /// and divider texts that uSort offers; OK hands the three slots to uSort, Cancel keeps the
    /// current sort, and Show returns uSort's result in both cases.
    /// </summary>
    internal class wSort : Form
    {
        const cForms.nForm meForm = cForms.nForm.Sort;
        /// <summary>
        /// Fixes the number of rows; the arrays, the caption list and the tab order in
        /// InitializeComponent all depend on it.
        /// </summary>
        const int miSLOT_COUNT = 3;
        uSort mU;
        cSessionWin mSession;
        cUI mUI;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label[] mlblSort = new Label[miSLOT_COUNT];
        private ComboBox[] mcboSort = new ComboBox[miSLOT_COUNT];
        private CheckBox[] mchkDesc = new CheckBox[miSLOT_COUNT];
        private Button cmdPref;
        private Button cmdOK;
        private Button cmdCancel;

        internal wSort(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uSort(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Sortieren");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
        }

        internal uSort.cResult Show(uSort.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            // Converted once and added to all three lists, so the same item objects appear in
            // each.
            object[] oItems = mU.CalcSortItems().ToArray();
            for (int i = 0; i < miSLOT_COUNT; i++)
            {
                mcboSort[i].Items.Clear();
                mcboSort[i].Items.AddRange(oItems);
            }
            ShowSortFields(mU.CurSortFields);
            mSession.W.ShowModalForm(meForm, this);
            return mU.Result;
        }

        /// <summary>
        /// Selects each field of the list in its slot by caption; empty slots show the divider.
        /// </summary>
        void ShowSortFields(cSortFields vFields)
        {
            for (int i = 0; i < miSLOT_COUNT; i++)
            {
                // Reset first, so that a slot beyond the field list, or a field whose caption is
                // not found, falls back below.
                mcboSort[i].SelectedIndex = -1;
                mchkDesc[i].Checked = false;
                if (i < vFields.mFields.Count)
                {
                    // Matching is by ToString text, so a field whose text differs from every item
                    // stays unmatched.
                    string sCaption = vFields.mFields[i].ToString();
                    for (int j = 0; j < mcboSort[i].Items.Count; j++)
                    {
                        if (mcboSort[i].Items[j].ToString() == sCaption)
                        {
                            mcboSort[i].SelectedIndex = j;
                            break;
                        }
                    }
                    // The descending flag is taken from the field even when its caption was not
                    // found.
                    mchkDesc[i].Checked = vFields.mFields[i].Descending;
                }
                // Unmatched and unused slots fall back to item 0; with one sort field, for
                // example, slots 1 and 2 both show item 0.
                if (mcboSort[i].SelectedIndex < 0 && mcboSort[i].Items.Count > 0)
                    mcboSort[i].SelectedIndex = 0;
            }
        }

        void cmdPref_Click(object sender, EventArgs e)
        {
            ShowSortFields(mU.PrefSortFields);
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            object[] oSortItems = new object[miSLOT_COUNT];
            bool[] bDescs = new bool[miSLOT_COUNT];
            for (int i = 0; i < miSLOT_COUNT; i++)
            {
                // SelectedItem is null when a list has no items, and uSort receives the slot as it
                // is.
                oSortItems[i] = mcboSort[i].SelectedItem;
                bDescs[i] = mchkDesc[i].Checked;
            }
            // uSort receives the item objects from CalcSortItems, not their text.
            mU.OK(oSortItems, bDescs);
            mSession.W.FormHide(this, meForm, true);
        }

        void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        void Cancel()
        {
            mU.Cancel();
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
            mSession.SetHelpTopic(this, cHelp.nTopic.Sort);
            gF.SecureSetFocus(mcboSort[0]);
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
        /// Row i sits 52 pixels below row i-1 and takes tab indices 3i to 3i+2; row 2, for example,
        /// has its label at y 116, its list at y 135 and tabs 6 to 8, so the buttons start at tab
        /// 9.
        /// </summary>
        private void InitializeComponent()
        {
            string[] sCaptions = { "Sortieren &nach:", "&Dann nach:", "D&ann nach:" };
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdPref = new Button();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            for (int i = 0; i < miSLOT_COUNT; i++)
            {
                //
                // lblSort_i, cboSort_i, chkDesc_i
                //
                mlblSort[i] = new Label();
                mlblSort[i].Font = new System.Drawing.Font("Arial", 8.25F);
                mlblSort[i].Location = new System.Drawing.Point(12, 12 + i * 52);
                mlblSort[i].Name = "lblSort_" + i;
                mlblSort[i].Size = new System.Drawing.Size(300, 18);
                mlblSort[i].TabIndex = 3 * i;
                mlblSort[i].Text = sCaptions[i];
                mcboSort[i] = new ComboBox();
                mcboSort[i].DropDownStyle = ComboBoxStyle.DropDownList;
                mcboSort[i].Font = new System.Drawing.Font("Arial", 8.25F);
                mcboSort[i].Location = new System.Drawing.Point(12, 31 + i * 52);
                mcboSort[i].Name = "cboSort_" + i;
                mcboSort[i].Size = new System.Drawing.Size(240, 21);
                mcboSort[i].TabIndex = 3 * i + 1;
                mchkDesc[i] = new CheckBox();
                mchkDesc[i].Font = new System.Drawing.Font("Arial", 8.25F);
                mchkDesc[i].Location = new System.Drawing.Point(262, 31 + i * 52);
                mchkDesc[i].Name = "chkDesc_" + i;
                mchkDesc[i].Size = new System.Drawing.Size(90, 21);
                mchkDesc[i].TabIndex = 3 * i + 2;
                mchkDesc[i].Text = "abwärts";
                this.Controls.Add(mlblSort[i]);
                this.Controls.Add(mcboSort[i]);
                this.Controls.Add(mchkDesc[i]);
            }
            //
            // cmdPref
            //
            this.cmdPref.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdPref.Location = new System.Drawing.Point(12, 168);
            this.cmdPref.Name = "cmdPref";
            this.cmdPref.Size = new System.Drawing.Size(110, 25);
            this.cmdPref.TabIndex = 9;
            this.cmdPref.Text = "&Voreinstellung";
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(184, 168);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 10;
            this.cmdOK.Text = "&OK";
            //
            // cmdCancel
            //
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdCancel.Location = new System.Drawing.Point(271, 168);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 25);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Abbrechen";
            //
            // wSort
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(364, 205);
            this.Controls.Add(this.cmdPref);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wSort";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.cmdPref.Click += new EventHandler(this.cmdPref_Click);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
