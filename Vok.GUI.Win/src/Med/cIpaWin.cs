/*
 * Colors IPA text in rich text boxes and adapts WinForms list controls to the app's media lists.
 * The IPA routine hands a marker string from cIpa to a shared scratch RichTextBox, builds colored
 * runs there, and copies its RTF back. The media-collection list adapters all fill through the
 * base Fill method and pass selections as display strings, so a selection can be restored by text
 * after a refill. cMediaSourcesWin gives cMediaSourcesUI a ListBox and its buttons: the base class
 * reads and reorders items through the overrides and turns buttons on and off through the setters.
 */
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.Med;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Vok.GUI.Win.Med
{
    internal class cIpaWin
    {
        /// <summary>
        /// One scratch control shared by every call; it is emptied at the start of each build and
        /// only its Rtf is kept.
        /// </summary>
        private static RichTextBox mrtfTemp = new RichTextBox();

        /// <summary>
        /// Returns the marker text from CorrectPho_UNUSED and rewrites rtf so runs marked in it
        /// show in the wrong-text color and the rest in the phonetic color. Positions in the marker
        /// text index straight into rtf.Text, so the marker text must not be longer than that text.
        /// </summary>
        internal static string CorrectRtf_UNUSED(RichTextBox rtf, cIpa.nLang veLang, cColors vColors)
        {
            string ipa = rtf.Text;
            // The selection is saved here because replacing the Rtf below resets it.
            int istart = rtf.SelectionStart;
            int ilen = rtf.SelectionLength;

            string red = cIpa.CorrectPho_UNUSED(veLang, ipa).msRedText;
            mrtfTemp.Text = "";
            mrtfTemp.Font = gV.NewSecureFont("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);

            int j = -1;
            do
            {
                // The caret goes to the end before each run so the color set next applies to the
                // text appended after it.
                mrtfTemp.SelectionStart = mrtfTemp.Text.Length;

                j = j + 1;
                if (j >= red.Length)
                    break;
                int k = -1;
                // Example: with marker text "ab  x" and text "abcde", "ab" comes out phonetic,
                // "cd" (from a space up to the next 'x') wrong, and "e" phonetic. The last run
                // goes to the end because no space follows it.
                if (gV.StrContainsAtB(red, j, " "))
                {
                    cMonoProblemWin.RTF_SelectionColor_set(mrtfTemp, vColors.Col(cColors.nType.TextWrong));
                    k = red.IndexOf('x', j);
                }
                else
                {
                    cMonoProblemWin.RTF_SelectionColor_set(mrtfTemp, vColors.Col(cColors.nType.IpaExamplesTextPhon));
                    k = red.IndexOf(' ', j);
                }
                // No further delimiter means the run goes to the end of the marker text.
                if (k < 0)
                    k = red.Length;

                // The characters are copied from the original text, not from the marker text, so
                // only colors change.
                cMonoProblemWin.RTF_SelectedText_set(mrtfTemp, ipa.Substring(j, k - j));
                // Set one short because the loop adds one before it reads again, so the next run
                // starts at k.
                j = k - 1;
            }
            while (!(j + 1 >= red.Length));

            cMonoProblemWin.RTF_Rtf_set(rtf, mrtfTemp.Rtf);
            // Restores the caret and selection saved before the rewrite.
            rtf.SelectionStart = istart;
            rtf.SelectionLength = Math.Max(ilen, 0);
            return red;
        }
    }

    // ---------------------------------------------------------------------------------
    // ---------------------------------------------------------------------------------
    // Classes for typed listboxes
    // ---------------------------------------------------------------------------------
    // ---------------------------------------------------------------------------------

    internal abstract class cMediaCollListBaseWin
    {
        internal abstract void Clear();
        internal abstract void Add(cMediaCollInfo vItem);

        internal abstract cMediaCollInfo SelectedItem { get; }
        internal abstract List<string> Selection { get; set; }

        /// <summary>
        /// Rebuilds the list from vItems. With vbKeepSelection, the selection is read as display
        /// strings before Clear and set again by text after the items are added.
        /// </summary>
        internal void Fill(List<cMediaCollInfo> vItems, bool vbKeepSelection = false)
        {
            // Must be read before Clear, which drops the control's selection.
            List<string> selection = vbKeepSelection ? Selection : null;
            Clear();
            foreach (cMediaCollInfo item in vItems)
                Add(item);
            if (vbKeepSelection)
                Selection = selection;
        }
    }

    internal class cMediaCollListComboBoxWin : cMediaCollListBaseWin
    {
        private ComboBox mcbo;
        internal cMediaCollListComboBoxWin(ComboBox vcbo)
        {
            mcbo = vcbo;
        }
        override internal void Clear()
        { mcbo.Items.Clear(); }
        override internal void Add(cMediaCollInfo vItem)
        { mcbo.Items.Add(vItem); }

        override internal cMediaCollInfo SelectedItem
        {
            get
            {
                if (mcbo.SelectedItem != null)
                    return (cMediaCollInfo)mcbo.SelectedItem;
                return null;
            }
        }
        /// <summary>
        /// Holds at most one entry: the ToString of the selected item, or nothing.
        /// </summary>
        override internal List<string> Selection
        {
            get
            {
                List<string> result = new List<string>();
                if (mcbo.SelectedItem != null)
                    result.Add(mcbo.SelectedItem.ToString());
                return result;
            }
            set
            {
                // Only the first entry is used. A null or empty list leaves the current selection
                // unchanged.
                if (!(value == null || value.Count == 0))
                {
                    gF.SetCbo(mcbo, value[0], true);
                }
            }
        }
    }


    internal class cMediaCollListListBoxWin : cMediaCollListBaseWin
    {
        protected ListBox mlst;
        internal cMediaCollListListBoxWin(ListBox vlst)
        {
            mlst = vlst;
        }
        override internal void Clear()
        { mlst.Items.Clear(); }
        override internal void Add(cMediaCollInfo vItem)
        { mlst.Items.Add(vItem); }

        override internal cMediaCollInfo SelectedItem
        {
            get
            {
                if (mlst.SelectedItem != null)
                    return (cMediaCollInfo)mlst.SelectedItem;
                return null;
            }
        }
        override internal List<string> Selection
        {
            get
            {
                List<string> result = new List<string>();
                if (mlst.SelectedItem != null)
                    result.Add(mlst.SelectedItem.ToString());
                return result;
            }
            set
            {
                if (!(value == null || value.Count == 0))
                {
                    gF.SetLst(mlst, value[0], true);
                }
            }
        }
    }

    /// <summary>
    /// The checked items are the selection here; SelectedItem is only the highlighted row, which
    /// may be unchecked.
    /// </summary>
    internal class cMediaCollListCheckedWin : cMediaCollListBaseWin
    {
        private CheckedListBox mclst;
        internal cMediaCollListCheckedWin(CheckedListBox vclst)
        {
            mclst = vclst;
        }
        override internal void Clear()
        { mclst.Items.Clear(); }
        override internal void Add(cMediaCollInfo vItem)
        { mclst.Items.Add(vItem); }

        override internal cMediaCollInfo SelectedItem
        {
            get
            {
                if (mclst.SelectedItem != null)
                    return (cMediaCollInfo)mclst.SelectedItem;
                return null;
            }
        }
        override internal List<string> Selection
        {
            get
            {
                List<string> result = new List<string>();
                if (mclst.CheckedItems != null)
                {
                    foreach (object z in mclst.CheckedItems)
                        result.Add(z.ToString());
                }
                return result;
            }
            set
            {
                // Each item is checked exactly when its text is in value, so items not listed are
                // unchecked. A null or empty value leaves all checks as they are.
                if (!(value == null || value.Count == 0))
                {
                    for (int j = 0, loopTo = mclst.Items.Count - 1; j <= loopTo; j++)
                        mclst.SetItemChecked(j, value.Contains(mclst.Items[j].ToString()));
                }
            }
        }
        /// <summary>
        /// Returns the checked items themselves, not their display strings as Selection does.
        /// </summary>
        internal List<cMediaCollInfo> CheckedItems
        {
            get
            {
                List<cMediaCollInfo> result = new List<cMediaCollInfo>();
                if (mclst.CheckedItems != null)
                {
                    foreach (object lItem in mclst.CheckedItems)
                        result.Add((cMediaCollInfo)lItem);
                }
                return result;
            }
        }

        internal void CheckAll()
        {
            gF.LstCheck(mclst, true);
        }
        internal void CheckNone()
        {
            gF.LstCheck(mclst, false);
        }


    }

    // ---------------------------------------------------------------------------------
    // ---------------------------------------------------------------------------------
    // MedSourcesWin
    // ---------------------------------------------------------------------------------
    // ---------------------------------------------------------------------------------
    internal class cMediaSourcesWin : cMediaSourcesUI
    {

        private ListBox mlst;
        private Button mcmdMoveUp;
        private Button mcmdMoveDown;
        private Button mcmdAddFolder;
        private Button mcmdAddColl;
        private Button mcmdEdit;
        private Button mcmdDelete;
        private Button mcmdDestForNew;
        private ToolTip mToolTip;


        /// <summary>
        /// Stores the controls and routes their events to the handler methods. The event sender and
        /// args are dropped.
        /// </summary>
        internal cMediaSourcesWin(cSession vSession, GetCurIsoLang vdelGetCurIsoLang, cSession.ShowMediaSelect vdelShowMediaSelect, bool vbAllowInstalledMedColls, bool vbOnlyUserGeneratedMedColls,
                                                  ListBox vlst, Button cmdMoveUp, Button cmdMoveDown, Button cmdAddFolder, Button cmdAddColl, Button cmdEdit, Button cmdDelete,
                                                  Button cmdDestForNew, ToolTip vToolTip = null) : base(vSession, vdelGetCurIsoLang,
            vdelShowMediaSelect, vbAllowInstalledMedColls, vbOnlyUserGeneratedMedColls)
        {
            mlst = vlst;
            mcmdMoveUp = cmdMoveUp;
            mcmdMoveDown = cmdMoveDown;
            mcmdAddFolder = cmdAddFolder;
            mcmdAddColl = cmdAddColl;
            mcmdEdit = cmdEdit;
            mcmdDelete = cmdDelete;
            mcmdDestForNew = cmdDestForNew;
            mToolTip = vToolTip;

            mlst.SelectedIndexChanged += (sender, e) => Lst_SelectedIndexChanged();
            mcmdMoveUp.Click += (sender, e) => CmdMoveUp_Click();
            mcmdMoveDown.Click += (sender, e) => CmdMoveDown_Click();
            mcmdAddFolder.Click += (sender, e) => CmdAddFolder_Click();
            mcmdAddColl.Click += (sender, e) => CmdAddColl_Click();
            mcmdEdit.Click += (sender, e) => CmdEdit_Click();
            mcmdDelete.Click += (sender, e) => CmdDelete_Click();
            mcmdDestForNew.Click += (sender, e) => CmdDestForNew_Click();
        }



        /// <summary>
        /// Replaces all items at once; the previous selection is not restored.
        /// </summary>
        protected override void FillList(cMediaTypeSourceItem[] vItems)
        {
            mlst.Items.Clear();
            mlst.Items.AddRange(vItems);
        }
        protected override int ItemsCount
        {
            get { return mlst.Items.Count; }
        }
        protected override int SelectedIndex
        {
            get { return mlst.SelectedIndex; }
            set { gF.SetLst(mlst, value); }
        }
        protected override cMediaTypeSourceItem Item(int vjIndex)
        {
            return (cMediaTypeSourceItem)mlst.Items[vjIndex];
        }
        protected override cMediaTypeSourceItem SelectedItem
        {
            get { return (cMediaTypeSourceItem)mlst.SelectedItem; }
        }
        protected override bool SelectedItemCanMoveUp
        {
            get { return mlst.SelectedIndex > 0; }
        }
        /// <summary>
        /// Example: with 3 items and index 2 selected, 2 + 1 &lt; 3 fails, so the item cannot move
        /// down.
        /// </summary>
        protected override bool SelectedItemCanMoveDown
        {
            // Also false when nothing is selected, that is when SelectedIndex is -1.
            get { return mlst.SelectedIndex >= 0 && mlst.SelectedIndex + 1 < mlst.Items.Count; }
        }
        /// <summary>
        /// Requires SelectedItemCanMoveUp. Swaps the item with the one above it and selects the new
        /// index so the selection follows the item; index 2 swaps with 1, and then 1 is selected.
        /// </summary>
        protected override void SelectedItemMoveUp()
        {
            int j = mlst.SelectedIndex;
            object z = mlst.Items[j];
            mlst.Items[j] = mlst.Items[j - 1];
            mlst.Items[j - 1] = z;
            gF.SetLst(mlst, j - 1);
        }
        /// <summary>
        /// Requires SelectedItemCanMoveDown. Same swap with the item below, then the selection
        /// moves to j + 1.
        /// </summary>
        protected override void SelectedItemMoveDown()
        {
            int j = mlst.SelectedIndex;
            object z = mlst.Items[j];
            mlst.Items[j] = mlst.Items[j + 1];
            mlst.Items[j + 1] = z;
            gF.SetLst(mlst, j + 1);
        }
        protected override void RedrawItem(int vjItem)
        {
            // Putting the same object back makes the ListBox redisplay it, so a changed ToString
            // shows up.
            mlst.Items[vjItem] = mlst.Items[vjItem];
        }

        protected override string ToolTip
        {
            set
            {
                // Without a ToolTip passed to the constructor, the setter does nothing.
                if (mToolTip != null)
                {
                    mToolTip.SetToolTip(mlst, value);
                }
            }
        }
        /// <summary>
        /// Both buttons are shown when either direction is possible and hidden when neither is.
        /// Example: with the top item selected, up is false and down is true, so both show and only
        /// down is enabled.
        /// </summary>
        protected override void EnableCmdMove(bool vbUp, bool vbDown)
        {
            bool bUpOrDown = vbUp || vbDown;
            mcmdMoveUp.Enabled = vbUp;
            mcmdMoveUp.Visible = bUpOrDown;
            mcmdMoveDown.Enabled = vbDown;
            mcmdMoveDown.Visible = bUpOrDown;
        }
        protected override bool CmdAddCollEnabled
        {
            set { mcmdAddColl.Enabled = value; }
        }
        protected override bool CmdAddFolderEnabled
        {
            set { mcmdAddFolder.Enabled = value; }
        }
        protected override bool CmdEditEnabled
        {
            set { mcmdEdit.Enabled = value; }
        }
        protected override bool CmdDeleteEnabled
        {
            set { mcmdDelete.Enabled = value; }
        }
        protected override bool CmdDestForNewEnabled
        {
            set { mcmdDestForNew.Enabled = value; }
        }


    }
}
