/*
 * Connects the auto-text settings of the cAutoTextUI base to WinForms controls passed in by the
 * caller. Each bool setting reads and writes a check box's Checked state, and each string setting
 * reads and writes a text box's Text, so the controls themselves hold the state. The constructor
 * stores the controls before it subscribes to them. Only the prefix, suffix and bracket check
 * boxes forward CheckedChanged to the base; toggling styles or replace never calls it. The
 * read-only methods let the base lock text boxes and set their back color.
 */
using System.Windows.Forms;
using System.Drawing;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.GUI.Win.VEntry;

class cAutoTextWin 
    : cAutoTextUI
{
    private CheckBox mchkDelPrefix;
    private TextBox mtxtDelPrefix;
    private CheckBox mchkDelSuffix;
    private TextBox mtxtDelSuffix;
    private CheckBox mchkDelBracks;
    private TextBox mtxtDelBracks;
    private CheckBox mchkDelStyles;
    private TextBox mtxtDelStyles;
    private CheckBox mchkReplace;
    private TextBox mtxtReplace;

    /// <summary>
    /// The base constructor runs before this body assigns the fields, so anything it does through
    /// the overridden properties would find null controls.
    /// </summary>
    internal cAutoTextWin(cFileInfoLangUI vParentLangUI, int viLang, bool vbForPhr, CheckBox vchkDelPrefix, TextBox vtxtDelPrefix, 
        CheckBox vchkDelSuffix, TextBox vtxtDelSuffix, CheckBox vchkDelBracks, TextBox vtxtDelBracks, 
        CheckBox vchkDelStyles, TextBox vtxtDelStyles, CheckBox vchkReplace, TextBox vtxtReplace) :
        base(vParentLangUI, viLang, vbForPhr)
    {
        mchkDelPrefix = vchkDelPrefix;
        mtxtDelPrefix = vtxtDelPrefix;
        mchkDelSuffix = vchkDelSuffix;
        mtxtDelSuffix = vtxtDelSuffix;
        mchkDelBracks = vchkDelBracks;
        mtxtDelBracks = vtxtDelBracks;
        mchkDelStyles = vchkDelStyles;
        mtxtDelStyles = vtxtDelStyles;
        mchkReplace = vchkReplace;
        mtxtReplace = vtxtReplace;
        // Writing DelPrefix, DelSuffix or DelBracks through the properties also reaches
        // CheckedChanged here, but only when the value really changes, because the setters write
        // Checked directly.
        mchkDelPrefix.CheckedChanged += delegate { CheckedChanged(); };
        mchkDelSuffix.CheckedChanged += delegate { CheckedChanged(); };
        mchkDelBracks.CheckedChanged += delegate { CheckedChanged(); };
    }

    #region Settings

    /// <summary>
    /// These settings have no backing fields: every read and write goes straight to a control, so
    /// what the form shows is the setting.
    /// </summary>
    protected override bool DelPrefix
    {
        get => mchkDelPrefix.Checked;
        set => mchkDelPrefix.Checked = value;
    }

    protected override bool DelSuffix
    {
        get => mchkDelSuffix.Checked;
        set => mchkDelSuffix.Checked = value;
    }

    protected override bool DelBracks
    {
        get => mchkDelBracks.Checked;
        set => mchkDelBracks.Checked = value;
    }

    protected override bool DelStyles
    {
        get => mchkDelStyles.Checked;
        set => mchkDelStyles.Checked = value;
    }

    protected override bool Replace
    {
        get => mchkReplace.Checked;
        set => mchkReplace.Checked = value;
    }

    protected override string Prefix
    {
        get => mtxtDelPrefix.Text;
        set => mtxtDelPrefix.Text = value;
    }

    protected override string Suffix
    {
        get => mtxtDelSuffix.Text;
        set => mtxtDelSuffix.Text = value;
    }

    protected override string Bracks
    {
        get => mtxtDelBracks.Text;
        set => mtxtDelBracks.Text = value;
    }

    protected override string Styles
    {
        get => mtxtDelStyles.Text;
        set => mtxtDelStyles.Text = value;
    }

    protected override string ReplaceText
    {
        get => mtxtReplace.Text;
        set => mtxtReplace.Text = value;
    }

    #endregion

    #region UI

    protected override void SetReadOnlyPrefix(bool vbReadOnly, Color voBackColor)
    {
        mtxtDelPrefix.ReadOnly = vbReadOnly;
        mtxtDelBracks.BackColor = voBackColor; // this control is readonyl always!
    }

    protected override void SetReadOnlySuffix(bool vbReadOnly, Color voBackColor)
    {
        mtxtDelSuffix.ReadOnly = vbReadOnly;
        mtxtDelBracks.BackColor = voBackColor; // this control is readonyl always!
    }

    protected override void SetReadOnlyBracks(bool vbReadOnly, Color voBackColor)
    {
        mtxtDelBracks.ReadOnly = vbReadOnly;
        mtxtDelBracks.BackColor = voBackColor;
    }
    
    #endregion
}
