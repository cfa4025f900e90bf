/*
 * Holds the state of a Windows Forms dialog class: three fixed constants, helper references for
 * session, UI, controls and progress, arrays for grouped controls, numeric text helpers, a few
 * bool flags, and the labels, text boxes, combo boxes, lists, panels and tab pages laid out on it.
 * Every field is private, and every field except the three constants starts at its type's default
 * until assigned: null for references and false for bools. Many controls come in numbered sets
 * that share a base name, so a change to one member of a set usually has counterparts with the
 * other suffixes.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.VF;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;

namespace Vok.GUI.Win.VF
{
	internal partial class wFileInfo : System.Windows.Forms.Form
	{

		#region Fixed Constants

		/// <summary>
		/// The f suffix is required, because a bare 0.4 literal is a double and cannot be assigned
		/// to a float constant without it.
		/// </summary>
		private const float mfLVW_STAT_COL_TEXT_WIDTH = 0.4f;
		/// <summary>
		/// As a private const this int is fixed at compile time and is substituted wherever it is
		/// used in this class, so changing it means rebuilding rather than setting it at run time.
		/// </summary>
		private const int miLVW_STAT_COL_NUM_COUNT = 6;
		/// <summary>
		/// A const of the enum type cForms.nForm fixed to FileInfo; being const, it is the same for
		/// every instance of this form.
		/// </summary>
		private const cForms.nForm meForm = cForms.nForm.FileInfo;
		#endregion
		#region Variables

		/// <summary>
		/// The explicit default gives the field the same value it would have without an
		/// initializer: null if uFileInfo is a class, or every member zeroed if it is a struct.
		/// </summary>
		private Vok.Core.VF.uFileInfo mU = default;

		/// <summary>
		/// Starts false, as any bool field does until code assigns it.
		/// </summary>
		private bool InstanceFieldsInitialized;
		/// <summary>
		/// Also starts false, independent of InstanceFieldsInitialized above; the two flags are
		/// separate fields and do not affect each other.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private cProgressUI mProgress;
		/// <summary>
		/// Null until an array is assigned. Seven CheckBox fields, chkCategory_0 through
		/// chkCategory_6, are declared below, and their declaration order there is 0, 2, 3, 5, 6,
		/// 4, 1 rather than numeric, so count by suffix, not by position.
		/// </summary>
		private CheckBox[] mchkCategories;
		/// <summary>
		/// Null until an array is assigned. Eight ComboBox fields, cboTrainCont_0 through
		/// cboTrainCont_7, are declared below; _0 appears well before the rest, which are listed
		/// from 7 down to 1.
		/// </summary>
		private ComboBox[] mcboTrainConts;

		/// <summary>
		/// These four cTxtNum helpers share their suffixes with the TextBox fields txtExpMin,
		/// txtExpMax, txtDeskSizeX and txtDeskSizeY declared near the end of this class, so a
		/// change to one of those names has a counterpart here.
		/// </summary>
		private cTxtNum mTxtExpMin;
		private cTxtNum mTxtExpMax;
		private cTxtNum mTxtDeskSizeX;
		private cTxtNum mTxtDeskSizeY;
		/// <summary>
		/// Null until assigned, like the other reference fields in this region.
		/// </summary>
		private cIsoLang mLastIsoLang;
		/// <summary>
		/// Starts false; it is the only bool in this region that is not about initialization.
		/// </summary>
		private bool mbChanging;
		#endregion

		#region Windows-Form-Designer-Unterstützung

		/// <summary>
		/// Null until a container is assigned. The control fields in this region have no
		/// initializers either, so each is null until it is created and stored.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;
		private Label lblLang;
		private Label lblSpecialChar;
		private Label lblDefStyWrd;
		private Label lblMainCharSet;
		private Label lblHapiLang;
		private Label lblMainCS;
		private Label lblAlignMirror;
		private Label lblImeSupport;
		/// <summary>
		/// Like many controls here, this text box has a partner with the same base name and the
		/// other suffix, in this case txtSpecialChar_2 on the next line.
		/// </summary>
		private TextBox txtSpecialChar_1;
		private TextBox txtSpecialChar_2;
		private ComboBox cboDefStyWrd_1;
		private ComboBox cboDefStyWrd_2;
		private ComboBox cboMainCS_1;
		private ComboBox cboMainCS_2;
		private ComboBox cboHapiLang_2;
		private ComboBox cboHapiLang_1;
		/// <summary>
		/// cboMainCS_0 extends the cboMainCS_1 and cboMainCS_2 pair declared above into a set of
		/// three, unlike most of the _1/_2 pairs in this region.
		/// </summary>
		private ComboBox cboMainCS_0;
		private Button cmdIndexCreate;
		private Label lblIndexStatus;
		private Label lblIndexTitle;
		private Panel pnlIndex;
		private ComboBox cboAlignMirror_2;
		private ComboBox cboAlignMirror_1;
		private ComboBox cboImeSupport_2;
		private ComboBox cboImeSupport_1;
		private ComboBox cboStyFile;
		private Label lblStyInfo;
		private Panel pnlSty;
		private Label lblTipp;
		private Label lblCatCreate;
		private Label lblCatInfo;
		private Label lblCreateCatInfo;
		private Label lblWarning;
		/// <summary>
		/// The seven category check boxes are declared out of numeric order, from chkCategory_0
		/// here to chkCategory_1 last.
		/// </summary>
		private CheckBox chkCategory_0;
		private CheckBox chkCategory_2;
		private CheckBox chkCategory_3;
		private CheckBox chkCategory_5;
		private CheckBox chkCategory_6;
		private CheckBox chkCategory_4;
		private CheckBox chkCategory_1;
		private Label lblDiryCapt;
		private Label lblMediaSourceInfo;
		private Label lblStandardFolderCapt;
		private Label lblInfoMedDiry;
		private TextBox txtDiry;
		private Label lblPhrCont1;
		private Label lblPhrCont0;
		private Label lblWrdCont1;
		private Label lblWrdCont0;
		private Label lblTrainCont;
		private Label lblTrainType;
		private Label lblWrdDictCont0;
		private Label lblWrdDictCont1;
		private Label lblPhrDictCont0;
		private Label lblPhrDictCont1;
		private Button cmdStopSuggestion;
		/// <summary>
		/// The first of the eight cboTrainCont combo boxes; the other seven are declared further
		/// down, from cboTrainCont_7 to cboTrainCont_1.
		/// </summary>
		private ComboBox cboTrainCont_0;
		private Panel pnlTrainCont;
		private PictureBox picStatus;
		private Button cmdSuggestion;
		private CheckedListBox lstTrainType;
		private Label lblSetSortCapt;
		private Label lblSortCapt;
		private Label lblSetSortTutCapt;
		private Label lblChapterCapt;
		private Label lblSetSortTut;
		private Label lblSetSort;
		private Label lblFilterSort;
		/// <summary>
		/// One of four cboTocField combo boxes numbered 0 to 3; cboTocField_3 is declared much
		/// further down, after the automatic-editing controls.
		/// </summary>
		private ComboBox cboTocField_0;
		private Button cmdSortTut;
		private Button cmdSort;
		private ComboBox cboTocField_1;
		private ComboBox cboTocField_2;
		private ComboBox cboFilterSort;
		private Label lblDateTime;
		private Label lblComm;
		private Label lblAbbrev;
		private Label lblContent;
		private Label lblCopyright;
		private Label lblAuthor;
		private TextBox txtComm;
		private TextBox txtContent;
		private TextBox txtCopyright;
		private TextBox txtAuthor;
		private CheckBox chkEnterAuthor;
		private Label lblStatCount;
		private TabControl tabInfo;
		private TabPage tpgLang;
		private TabPage tpgCat;
		private TabPage tpgMed;
		private TabPage tpgTrain;
		private TabPage tpgSort;
		private TabPage tpgInfo;
		private TabPage tpgStat;
		private TextBox txtFolder;
		private TextBox txtName;
		private RadioButton optLocationCommon;
		private RadioButton optLocationPrivate;
		private CheckBox chkForDemo;
		private Label lblFolder;
		private Label lblName;
		private Button cmdCancel;
		private Button cmdOK;
		private TabPage tpgAuto;
		private Label lblAutoRigAndPuz;
		private Label lblAutoAudAndPhoDelStyles;
		private Label lblAutoAudAndPhoDelBracks;
		private Label lblAutoAudAndPhoDelSuffix;
		private Label lblAutoAudAndPhoDelPrefix;
		private Label lblAutoRigAndPuzDelStyles;
		private Label lblAutoRigAndPuzDelBracks;
		private Label lblAutoRigAndPuzDelSuffix;
		private Label lblAutoRigAndPuzDelPrefix;
		private Label lblAutoAudAndPho;
		/// <summary>
		/// The Auto controls follow one naming scheme: a RigAndPuz or AudAndPho group, an action
		/// such as DelPrefix, DelSuffix, DelBracks, DelStyles or Replace, a Wrd or Phr check box or
		/// a text box, and a _1 or _2 suffix. A renamed or added option therefore touches several
		/// parallel fields.
		/// </summary>
		private TextBox txtAutoRigAndPuzDelBracks_1;
		private CheckBox chkAutoRigAndPuzDelBracksWrd_1;
		private TextBox txtAutoRigAndPuzDelSuffix_1;
		private CheckBox chkAutoRigAndPuzDelSuffixWrd_1;
		private TextBox txtAutoRigAndPuzDelPrefix_1;
		private CheckBox chkAutoRigAndPuzDelPrefixWrd_1;
		private Label lblAutoAudAndPhoLang2;
		private Label lblAutoAudAndPhoLang1;
		private Label lblAutoRigAndPuzLang2;
		private Label lblAutoRigAndPuzLang1;
		private Label lblAuto;
		private CheckBox chkAutoAudAndPhoDelBracksWrd_1;
		private TextBox txtAutoAudAndPhoDelSuffix_1;
		private CheckBox chkAutoAudAndPhoDelSuffixWrd_1;
		private TextBox txtAutoAudAndPhoDelPrefix_1;
		private CheckBox chkAutoAudAndPhoDelPrefixWrd_1;
		private TextBox txtAutoRigAndPuzDelStyles_2;
		private CheckBox chkAutoRigAndPuzDelStylesWrd_2;
		private TextBox txtAutoRigAndPuzDelBracks_2;
		private CheckBox chkAutoRigAndPuzDelBracksWrd_2;
		private TextBox txtAutoRigAndPuzDelSuffix_2;
		private CheckBox chkAutoRigAndPuzDelSuffixWrd_2;
		private TextBox txtAutoRigAndPuzDelPrefix_2;
		private CheckBox chkAutoRigAndPuzDelPrefixWrd_2;
		private TextBox txtAutoRigAndPuzDelStyles_1;
		private CheckBox chkAutoRigAndPuzDelStylesWrd_1;
		private TextBox txtAutoAudAndPhoDelStyles_2;
		private CheckBox chkAutoAudAndPhoDelStylesWrd_2;
		private TextBox txtAutoAudAndPhoDelBracks_2;
		private CheckBox chkAutoAudAndPhoDelBracksWrd_2;
		private TextBox txtAutoAudAndPhoDelSuffix_2;
		private CheckBox chkAutoAudAndPhoDelSuffixWrd_2;
		private TextBox txtAutoAudAndPhoDelPrefix_2;
		private CheckBox chkAutoAudAndPhoDelPrefixWrd_2;
		private TextBox txtAutoAudAndPhoDelStyles_1;
		private CheckBox chkAutoAudAndPhoDelStylesWrd_1;
		private TextBox txtAutoAudAndPhoDelBracks_1;
		private ComboBox cboTocField_3;
		/// <summary>
		/// lstMediaSource_1 and lstMediaSource_2 are each matched by Up, Down, Edit, Delete,
		/// AddColl, AddFolder and DestForNew buttons with the same suffix.
		/// </summary>
		private ListBox lstMediaSource_1;
		private Label lblMediaSourceLang_1;
		private ListBox lstMediaSource_2;
		private Button cmdMediaSourceAddColl_1;
		private Button cmdMediaSourceAddFolder_1;
		private Button cmdMediaSourceDown_2;
		private Button cmdMediaSourceDown_1;
		private Button cmdMediaSourceUp_2;
		private Button cmdMediaSourceUp_1;
		private Label lblMediaSourceLang_2;
		private Button cmdMediaSourceAddColl_2;
		private Button cmdMediaSourceAddFolder_2;
		private Button cmdMediaSourceDelete_2;
		private Button cmdMediaSourceDelete_1;
		private Button cmdMediaSourceEdit_2;
		private Button cmdMediaSourceEdit_1;
		private CheckBox chkAutoAudAndPhoDelStylesPhr_2;
		private CheckBox chkAutoAudAndPhoDelBracksPhr_2;
		private CheckBox chkAutoAudAndPhoDelSuffixPhr_2;
		private CheckBox chkAutoAudAndPhoDelPrefixPhr_2;
		private CheckBox chkAutoRigAndPuzDelStylesPhr_2;
		private CheckBox chkAutoRigAndPuzDelBracksPhr_2;
		private CheckBox chkAutoRigAndPuzDelSuffixPhr_2;
		private CheckBox chkAutoRigAndPuzDelPrefixPhr_2;
		private CheckBox chkAutoAudAndPhoDelStylesPhr_1;
		private CheckBox chkAutoAudAndPhoDelBracksPhr_1;
		private CheckBox chkAutoAudAndPhoDelSuffixPhr_1;
		private CheckBox chkAutoAudAndPhoDelPrefixPhr_1;
		private CheckBox chkAutoRigAndPuzDelStylesPhr_1;
		private CheckBox chkAutoRigAndPuzDelBracksPhr_1;
		private CheckBox chkAutoRigAndPuzDelSuffixPhr_1;
		private CheckBox chkAutoRigAndPuzDelPrefixPhr_1;
		private Label lblAutoTextInfo;
		private Button cmdMediaSourceDestForNew_1;
		private Button cmdMediaSourceDestForNew_2;
		private Label lblAutoAudAndPhoPhr2;
		private Label lblAutoAudAndPhoWrd2;
		private Label lblAutoAudAndPhoPhr1;
		private Label lblAutoAudAndPhoWrd1;
		private Label lblAutoRigAndPuzPhr2;
		private Label lblAutoRigAndPuzWrd2;
		private Label lblAutoRigAndPuzPhr1;
		private Label lblAutoRigAndPuzWrd1;
		private Label lblUseMediaCollsPho;
		/// <summary>
		/// The cboUseMediaColls combo boxes come in _1/_2 pairs for five kinds: Pho, Aud, Txt, Vid
		/// and Pic.
		/// </summary>
		private ComboBox cboUseMediaCollsPho_2;
		private ComboBox cboUseMediaCollsPho_1;
		private Label lblUseMediaCollsAud;
		private ComboBox cboUseMediaCollsAud_2;
		private ComboBox cboUseMediaCollsAud_1;
		private ComboBox cboTrainCont_7;
		private ComboBox cboTrainCont_6;
		private ComboBox cboTrainCont_5;
		private ComboBox cboTrainCont_4;
		private ComboBox cboTrainCont_3;
		private ComboBox cboTrainCont_2;
		private ComboBox cboTrainCont_1;
		private RadioButton optLocationInstalled;
		private Button cmdSetUnitOptModern;
		private Button cmdSetUnitOptAncient;
		private TextBox txtResultsFolderFile;
		private Label lblResultsFolderFile;
		private ComboBox cboAuthorType;
		private Button cmdSetUnitOptForms;
		private Button cmdSetUnitOptTranslation;
		private Label lblTargetGroupCapt;
		private ComboBox cboLang_2;
		private ComboBox cboLang_1;
		private ComboBox cboTargetGroup;
		private ComboBox cboStandardFolder;
		private ComboBox cboUseMediaCollsTxt_2;
		private ComboBox cboUseMediaCollsTxt_1;
		private Label lblUseMediaCollsTxt;
		private ComboBox cboUseMediaCollsVid_2;
		private ComboBox cboUseMediaCollsVid_1;
		private Label lblUseMediaCollsVid;
		private ComboBox cboUseMediaCollsPic_2;
		private ComboBox cboUseMediaCollsPic_1;
		private Label lblUseMediaCollsPic;
		private Label lblInputTitle;
		private Label Label4;
		private Label lblFurtherSettings;
		private CheckBox chkTableOrientationVertical;
		private Panel pnlInput;
		private Panel pnlMedia;
		private Panel pnlLangMain;
		private ComboBox cboAutoRigUseInf_2;
		private ComboBox cboAutoRigUseInf_1;
		private Label lblAutoRigUseInf;
		private TextBox txtLangCaption_2;
		private TextBox txtLangCaption_1;
		private Label Label1;
		private TabPage tpgInput;
		private Panel pnlDefSty;
		private Label lblDefStyTitle;
		private Label lblDefStyLang_2;
		private Label lblDefStyLang_1;
		private Label lblDefStyAddInf;
		private ComboBox cboDefStyAddInf_2;
		private ComboBox cboDefStyAddInf_1;
		private Label lblDefStyPhr;
		private ComboBox cboDefStyPhr_2;
		private ComboBox cboDefStyPhr_1;
		private Label lblInputLang2;
		private Label lblInputLang1;
		private ComboBox cboAddInfSymbol_2;
		private ComboBox cboAddInfSymbol_1;
		private Label lblAddInfSymbol;
		private Panel pnlVocCapt;
		private Label lblVocCaptLang1;
		private ComboBox cboVocCaptAddInf_2;
		private ComboBox cboVocCaptAddInf_1;
		private ComboBox cboVocCaptComment_2;
		private ComboBox cboVocCaptComment_1;
		private ComboBox cboVocCaptForm_2;
		private ComboBox cboVocCaptForm_1;
		private Label lblVocCaptAddInf;
		private Label lblVocCaptComment;
		private Label lblVocCaptTitle;
		private Label lblVocCaptLang2;
		private Label lblVocCaptForm;
		private Panel pnlCatTransfer;
		private Label lblCatTransfer;
		private Panel pnlCatCreate;
		private Label lblCatTransferName;
		private CheckedListBox lstCatTransferContent;
		private CheckedListBox lstCatTransferName;
		private Label lblCatTransferContent;
		private Button cmdCatTransferNameAll;
		private Button cmdCatTransferNameNone;
		private Button cmdCatTransferContentNone;
		private Button cmdCatTransferContentAll;
		private CheckBox chkShowEditMessage;
		private TextBox txtEditMessage;
		private ComboBox cboVocCaptPhr_2;
		private ComboBox cboVocCaptPhr_1;
		private Label lblVocCaptAddPhr;
		private TextBox txtAutoAudAndPhoReplace_2;
		private CheckBox chkAutoAudAndPhoReplacePhr_2;
		private CheckBox chkAutoAudAndPhoReplaceWrd_2;
		private TextBox txtAutoAudAndPhoReplace_1;
		private CheckBox chkAutoAudAndPhoReplacePhr_1;
		private CheckBox chkAutoAudAndPhoReplaceWrd_1;
		private Label lblAutoAudAndPhoReplace;
		private TextBox txtAutoRigAndPuzReplace_2;
		private CheckBox chkAutoRigAndPuzReplacePhr_2;
		private CheckBox chkAutoRigAndPuzReplaceWrd_2;
		private TextBox txtAutoRigAndPuzReplace_1;
		private CheckBox chkAutoRigAndPuzReplacePhr_1;
		private CheckBox chkAutoRigAndPuzReplaceWrd_1;
		private Label lblAutoRigAndPuzReplace;
		private Button cmdSetUnitOptSpeakForms;
		private Button cmdChangeResultsFile;
		/// <summary>
		/// This list view shares the LVW_STAT part of its name with the first two constants at the
		/// top of the class.
		/// </summary>
		private ListView lvwStat;
		private Panel pnlUpper;
		private Label lblAncientLangName;
		/// <summary>
		/// The grid's two text columns, dgvtbcAbbrev and dgvtbcMeaning, are declared as separate
		/// fields right after it.
		/// </summary>
		private DataGridView dgvAbbrevs;
		private DataGridViewTextBoxColumn dgvtbcAbbrev;
		private DataGridViewTextBoxColumn dgvtbcMeaning;
		private Button cmdSortAbbrevs;
		private Label lblEdit;
		private ComboBox cboPosQA;
		private ComboBox cboStyleQA;
		private Label lblDeskSizePx;
		/// <summary>
		/// txtDeskSizeY and txtDeskSizeX share their names with the cTxtNum fields mTxtDeskSizeY
		/// and mTxtDeskSizeX, and txtExpMin and txtExpMax below do the same with mTxtExpMin and
		/// mTxtExpMax.
		/// </summary>
		private TextBox txtDeskSizeY;
		private TextBox txtDeskSizeX;
		private Label lblDeskSize;
		private TextBox txtExpMin;
		private TextBox txtExpMax;
		private Label lblExpMax;
		private CheckBox chkDeskSize;
		private CheckBox chkExpMinMax;
		private CheckBox chkStyleQA;
		private CheckBox chkPosQA;
		private Label lblLayoutOverridesTitle;
		private Label lblSetUnitOptTitle;
		private Button cmdSetFileSpecificMedColls;

		#endregion
	}
}
