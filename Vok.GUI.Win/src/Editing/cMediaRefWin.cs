/*
 * Connects the platform-neutral cMediaRefUI base class to concrete Windows Forms controls handed
 * in by the caller. The constructor stores each control and routes combo selection, the restore
 * and add-source clicks, and entering the new-key box to the base class's handlers. The overridden
 * properties map the base class's state (option checks, key and source texts, tool tips, enabled
 * and visible flags) straight onto control properties. The only logic of its own is the
 * mbChangingCboNewSource flag, which CboNewSourceFill and the selection handler share to mark
 * refills.
 */
namespace Vok.GUI.Win.Editing
{
    using System.Windows.Forms;
    using Vok.Core.Editing;
    using Vok.Core;
    using Vok;
    using Vok.GUI.Win;

    /// <summary>
    /// Windows Forms binding for the media-source choice: none, keep old, new with a source list,
    /// or reference.
    /// </summary>
    internal class cMediaRefWin : cMediaRefUI
    {
        private RadioButton moptNone;
        private RadioButton moptOld;
        private RadioButton moptNew;
        private RadioButton moptRef;
        private TextBox mtxtOldKey;
        private Label mlblOldSource;
        private TextBox mtxtOldSource;
        private TextBox mtxtNewKey;
        private ComboBox mcboNewSource;
        private TextBox mtxtRefKey;
        private Label mlblRefSource;
        private TextBox mtxtRefSource;
        private Button mcmdRestore;
        private Button mcmdAddSource;
        private ToolTip mToolTip;

        /// <summary>
        /// True only while CboNewSourceFill runs; the SelectedIndexChanged handler passes its
        /// negation to the base class, so any selection change outside a refill counts as a user
        /// pick.
        /// </summary>
        private bool mbChangingCboNewSource;

        /// <summary>
        /// The media type goes to the base constructor. Each control is kept by reference, so the
        /// caller's form and this object act on the same instances.
        /// </summary>
        internal cMediaRefWin(gM.nMT veMedType,
        RadioButton voptNone, RadioButton voptOld, RadioButton voptNew,  RadioButton voptRef,
        TextBox vtxtOldKey,
        Label vlblOldSource,  TextBox vtxtOldSource,
        TextBox vtxtNewKey,  Label vlblNewSource,  ComboBox vcboNewSource,
        TextBox vtxtRefKey,  Label vlblRefSource,  TextBox vtxtRefSource,
        Button vcmdRestore,  Button vcmdAddSource,  ToolTip vToolTip) : base(veMedType)
        {
            moptNone = voptNone;
            moptOld = voptOld;
            moptNew = voptNew;
            moptRef = voptRef;

            mtxtOldKey = vtxtOldKey;
            mlblOldSource = vlblOldSource;
            mtxtOldSource = vtxtOldSource;

            mtxtNewKey = vtxtNewKey;
            mcboNewSource = vcboNewSource;

            mtxtRefKey = vtxtRefKey;
            mlblRefSource = vlblRefSource;
            mtxtRefSource = vtxtRefSource;

            mcmdRestore = vcmdRestore;
            mcmdAddSource = vcmdAddSource;
            mToolTip = vToolTip;

            // Selection changes made while the list is refilled pass false, so the base class can
            // tell them from user picks.
            mcboNewSource.SelectedIndexChanged += (sender, e) => { CboNewSource_SelectedIndexChanged(!mbChangingCboNewSource); };
            mcmdRestore.Click += (sender, e) => { CmdRestore_Click(); };
            mcmdAddSource.Click += (sender, e) => { CmdAddSource_Click(); };
            // Typing in the new key box selects the "new" option.
            mtxtNewKey.Enter += (sender, e) =>
            {
                // gF.TxtEnter gets the original sender and event arguments first. Only then is the
                // new option checked, which on a RadioButton also unchecks its group siblings.
                gF.TxtEnter(sender, e);
                OptNewChecked = true;
            };
        }//New

        protected override bool OptNoneChecked
        {
            get { return moptNone.Checked; }
            set { moptNone.Checked = value; }
        }//OptNoneChecked

        public override bool OptOldChecked
        {
            get { return moptOld.Checked; }
            set { moptOld.Checked = value; }
        }//OptOldChecked

        public override bool OptNewChecked
        {
            get { return moptNew.Checked; }
            set { moptNew.Checked = value; }
        }//OptNewChecked

        public override bool OptRefChecked
        {
            get { return moptRef.Checked; }
            set { moptRef.Checked = value; }
        }//OptRefChecked

        /// <summary>
        /// Write-only setters like this one let the base class push values it never reads back
        /// through this class.
        /// </summary>
        protected override string OptOldText
        { set { moptOld.Text = value; } }

        protected override string TxtOldKeyText
        {
            get { return mtxtOldKey.Text; }
            set { mtxtOldKey.Text = value; }
        }//TxtOldKeyText

        protected override string TxtNewKeyText
        {
            get { return mtxtNewKey.Text; }
            set { mtxtNewKey.Text = value; }
        }//TxtNewKeyText


        protected override string TxtRefKeyText
        { set { mtxtRefKey.Text = value; } }

        protected override string TxtOldSourceText
        { set { mtxtOldSource.Text = value; } }

        /// <summary>
        /// SetToolTip replaces any tip already set on the same control.
        /// </summary>
        protected override string TxtOldSourceToolTip
        { set { mToolTip.SetToolTip(mtxtOldSource, value); } }

        protected override string TxtRefSourceText
        {
            get { return mtxtRefSource.Text; }
            set { mtxtRefSource.Text = value; }
        }//TxtRefSourceText

        /// <summary>
        /// Setting SelectionStart to Text.Length puts the caret after the last character; with
        /// empty text it goes to 0.
        /// </summary>
        protected override void TxtRefSourceSelectEnd()
        { mtxtRefSource.SelectionStart = mtxtRefSource.Text.Length; }


        /// <summary>
        /// A single flag switches the old option together with its key box, source label and source
        /// box, so these four cannot drift out of step.
        /// </summary>
        protected override bool OldControlsEnabled
        {
            set
            {
                moptOld.Enabled = value;
                mtxtOldKey.Enabled = value;
                mlblOldSource.Enabled = value;
                mtxtOldSource.Enabled = value;
            }
        }//OldControlsEnabled

        /// <summary>
        /// The reference group is shown or hidden as a whole rather than disabled.
        /// </summary>
        protected override bool RefControlsVisible
        {
            set
            {
                moptRef.Visible = value;
                mtxtRefKey.Visible = value;
                mlblRefSource.Visible = value;
                mtxtRefSource.Visible = value;
            }
        }//RefControlsVisible


        protected override bool CmdRestoreVisible
        { set { mcmdRestore.Visible = value; } }

        protected override bool CmdAddSourceEnabled
        { set { mcmdAddSource.Enabled = value; } }

        /// <summary>
        /// The flag stays set across Clear, AddRange and selection, because each of them can raise
        /// SelectedIndexChanged.
        /// </summary>
        protected override void CboNewSourceFill(string[] vsItems, int vjIndex)
        {
            mbChangingCboNewSource = true;

            mcboNewSource.Items.Clear();
            mcboNewSource.Items.AddRange(vsItems);
            gF.SetCbo(mcboNewSource, vjIndex);

            mbChangingCboNewSource = false;
        }//CboNewSourceFill

        protected override int CboNewSourceItemsCount
        { get { return mcboNewSource.Items.Count; } }

        protected override int CboNewSourceSelectedIndex
        { get { return mcboNewSource.SelectedIndex; } }

        /// <summary>
        /// This setter does not raise mbChangingCboNewSource. If gF.SetCbo changes the selection,
        /// the base class receives true, just as for a user pick.
        /// </summary>
        protected override string CboNewSourceSelectedItem
        { set { gF.SetCbo(mcboNewSource, value, true); } }

        /// <summary>
        /// This is the combo's current text, read separately from the selected index above.
        /// </summary>
        protected override string CboNewSourceText
        { get { return mcboNewSource.Text; } }

        protected override string CboNewSourceToolTip
        { set { mToolTip.SetToolTip(mcboNewSource, value); } }


    }//cMediaRefWin
}
