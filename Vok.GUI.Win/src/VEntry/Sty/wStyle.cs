/*
 * A modal Windows Forms dialog for editing text styles: it owns only the controls, and it hands
 * every user change to a uStyle object (mU), which holds the style collections and the current
 * selection. The constructor builds control arrays and numeric text-box wrappers and fills the
 * fixed lists; Show then has mU prepare, binds the settings file list to
 * LoadSettings/SaveSettings, loads the form, and blocks in ShowModalForm. When a style is picked,
 * ShowStyle reads mU's current style back into the controls. A set of mbChanging* flags is raised
 * around code-driven control updates so that the matching change handlers return early instead of
 * passing those updates back to mU.
 */
#region Imports
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;
using Vok.Core;
using nForm = Vok.Core.cForms.nForm;
using Vok.Core.Info;
using Vok.GUI.Win;
using Vok.GUI.Win.Settings;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VEntry.Sty;
#endregion

namespace Vok.GUI.Win.VEntry.Sty
{
internal partial class wStyle : Form
{
	private const nForm meForm = nForm.Style;
	
#region Field variables
	/// <summary>
	/// Holds the style data and the current selection; the handlers below forward edits to it and
	/// read CurSty, CurStys and the IsCurSty* flags back from it.
	/// </summary>
	private uStyle mU;
    /// <summary>
    /// Stays false until the end of the constructor, so events raised while InitializeComponent
    /// runs and the lists are filled return early; it is also passed to the Size and ClientSize
    /// setters.
    /// </summary>
    private bool mbInitializeDone;
	private cSessionWin mSession;
	private cUI mUI;
    private cControlsV7Win mControlsV7;
	private cTxtNum mTxtParaFactEdit;
	private cTxtNum mTxtParaFactAbf;
	private cTxtNum mTxtParaFactConn;
	private cTxtNum mTxtParaFactMemo;
	private cTxtNum mTxtParaFactPCard;
	private cTxtNum mTxtParaFactPList;
	private cTxtNum mTxtParaFactPCross;
	private cTxtNum mTxtParaFactSmartMobile;
	private cTxtNum mTxtSize;
	/// <summary>
	/// The positions in these four arrays are fixed by the constructor; ShowStyle relies on
	/// chkStyle having 8 entries and chkFixStyle having 11.
	/// </summary>
	private Label[] lblPicStyle;
	private Button[] cmdChangePicStyle;
	private CheckBox[] chkStyle;
	private CheckBox[] chkFixStyle;
	private cFileList mFileList;
	/// <summary>
	/// Each of these flags is set true only around a code-driven change to one control, so that
	/// control's change handler ignores it; mbChanging spans the whole of ShowStyle.
	/// </summary>
	private bool mbChanging;
	private bool mbChangingLstStyle;
	private bool mbChangingTxtSize;
	private bool mbChangingFontName;
	private bool mbChangingLstSize;
	private bool mbChangingPrivate;
	private bool mbChangingCboColorType;
#endregion
	
#region Controls
	private IContainer components;
	private ToolTip ToolTip1;
	private ListBox lstSizeRel;
	private TextBox txtSizeRel;
	private TextBox txtSize;
	private TextBox txtName;
	private TextBox txtStyle;
	private TextBox txtShortcut;
	private CheckBox chkFixStyle_2;
	private CheckBox chkFixStyle_1;
	private CheckBox chkFixStyle_0;
	private CheckBox chkFixStyle_9;
	private CheckBox chkFixStyle_10;
	private CheckBox chkFixStyle_8;
	private CheckBox chkFixStyle_7;
	private CheckBox chkStyle_7;
	private CheckBox chkStyle_6;
	private CheckBox chkStyle_5;
	private CheckBox chkStyle_4;
	private CheckBox chkStyle_3;
	private CheckBox chkStyle_2;
	private CheckBox chkStyle_1;
	private CheckBox chkStyle_0;
	private CheckBox chkFixStyle_6;
	private CheckBox chkFixStyle_5;
	private CheckBox chkFixStyle_4;
	private CheckBox chkFixStyle_3;
	private Panel pnlStyle;
	private ListBox lstFonts;
	private ListBox lstSize;
	private Button cmdColor;
	private PictureBox picPreview;
	private Label lblColorSample;
	private Label lblStyleProperties;
	private Label lblShortcut;
	private Label lblStyle;
	private Label lblColor;
	private Label lblFontName;
	private Label lblSize;
	private Label lblPreview;
	private Label lblParInfo;
	private TextBox txtParaFactEdit;
	private Label lblParaFactPCross;
	private Label lblParaFactPList;
	private Label lblParaFactPCard;
	private Label lblParaFactMemo;
	private Label lblParaFactConn;
	private Label lblParaFactAbf;
	private Label lblParaFactUnitEdit;
	private Label lblParaFactEdit;
	private Label lblParaFactPrinter;
	private Label lblParaFactScreen;
	private Button cmdSettingsStandard;
	private ListBox lstSettings;
	private TextBox txtSettingsDescription;
	private TextBox txtSettingsFile;
	private Button cmdLoadSettings;
	private Button cmdSaveSettings;
	private Label lblSettings;
	private Label lblStyFile;
	private Label lblSettingsFile;
	private TabControl tabStyle;
	private RadioButton optEditPrivate;
	private RadioButton optEditCommon;
	private Button cmdLoadPrefs;
	private Button cmdDelete;
	private Button cmdAdd;
	private ListBox lstStyle;
	private TabPage tpgStyle_0;
	private TabPage tpgStyle_1;
	private TabPage tpgStyle_2;
	private Button cmdCancel;
	private Button cmdOK;
	private CheckBox chkAutoAudAndPhoDelStyle;
	private CheckBox chkAutoRigAndPuzDelStyle;
	private Label lblUsedCapt;
	private TextBox txtParaFactPCross;
	private Label lblParaFactUnitPCross;
	private TextBox txtParaFactPList;
	private Label lblParaFactUnitPList;
	private TextBox txtParaFactPCard;
	private Label lblParaFactUnitPCard;
	private TextBox txtParaFactMemo;
	private Label lblParaFactUnitMemo;
	private TextBox txtParaFactConn;
	private Label lblParaFactUnitConn;
	private TextBox txtParaFactAbf;
	private Label lblParaFactUnitAbf;
	private ComboBox cboColorType;
	private TabPage tpgPic1;
	private Label lblPicStylePrintCross;
	private Label lblPicStylePrintList;
	private Label lblPicStylePrintCard;
	private Label lblPicStyleMemoCross;
	private Label lblPicStyleConnect;
	private Label lblPicStyleTraining;
	private Label lblPicStyleTypePrintCross;
	private Label lblPicStyleTypePrintList;
	private Label lblPicStyleTypePrintCard;
	private Label lblPicStyleTypeMemoCross;
	private Label lblPicStyleTypeConnect;
	private Label lblPicStyleTypeTraining;
	private Label lblPicStyleEdit;
	private Label lblPicStyleTypeEdit;
	private Label lblPicStyleTitlePrinter;
	private Label lblPicStyleTitleScreen;
	private Button cmdChangePicStylePrintCross;
	private Button cmdChangePicStylePrintList;
	private Button cmdChangePicStylePrintCard;
	private Button cmdChangePicStyleMemoCross;
	private Button cmdChangePicStyleConnect;
	private Button cmdChangePicStyleTraining;
	private Button cmdChangePicStyleEdit;
	private Label Label1;
	private CheckBox chkRightToLeft;
	private Panel pnlComposeFormat;
	private ComboBox cboComposeFormatWrd;
	private Label lblComposeFormat;
	private Label lblComposeFormatPhr;
	private Label lblComposeFormatWrd;
	private ComboBox cboComposeFormatPhr;
	private Label lblPicStyleSmartMobile;
	private Button cmdChangePicStyleSmartMobile;
	private Label lblPicStyleTypeSmartMobile;
	private TextBox txtParaFactSmartMobile;
	private Label lblParaFactUnitSmartMobile;
	private Label lblParaFactSmartMobile;
	private TabPage tpgPic2;
	private Label Label2;
	private Panel pnlAutoText;
#endregion
	
	/// <summary>
	/// Wires the controls and helper objects in a set order, and only then sets mbInitializeDone,
	/// so no handler passes anything to mU while setup runs.
	/// </summary>
	internal wStyle(cSessionWin vSession)
	{
        int i;
		mSession = vSession;
		mUI = mSession.mUI;
		mU = new uStyle( mSession );
		
		InitializeComponent();
        cMonoProblemWin.InitializeComponent2( this );
		
		// The asserts keep the array sizes in step with ShowStyle, which loops chkFixStyle over
		// indexes 0 to 10 and sets chkStyle[0] to chkStyle[7].
		chkStyle = new CheckBox[]{ chkStyle_0, chkStyle_1, chkStyle_2, chkStyle_3, chkStyle_4, chkStyle_5, chkStyle_6, chkStyle_7 };
		gM.AssertTrue( chkStyle.Length == 8 );
		chkFixStyle = new CheckBox[]{ chkFixStyle_0, chkFixStyle_1, chkFixStyle_2, chkFixStyle_3, chkFixStyle_4, chkFixStyle_5, chkFixStyle_6, chkFixStyle_7, chkFixStyle_8, chkFixStyle_9, chkFixStyle_10 };
		gM.AssertTrue( chkFixStyle.Length == 11 );
		// lblPicStyle and cmdChangePicStyle use the same order (Edit, Training, Connect,
		// MemoCross, PrintCard, PrintList, PrintCross, SmartMobile), so one index picks the label
		// and the button for the same target.
		lblPicStyle = new Label[ 8 ];
		lblPicStyle[ 0 ] = lblPicStyleEdit;
		lblPicStyle[ 1 ] = lblPicStyleTraining;
		lblPicStyle[ 2 ] = lblPicStyleConnect;
		lblPicStyle[ 3 ] = lblPicStyleMemoCross;
		lblPicStyle[ 4 ] = lblPicStylePrintCard;
		lblPicStyle[ 5 ] = lblPicStylePrintList;
		lblPicStyle[ 6 ] = lblPicStylePrintCross;
		lblPicStyle[ 7 ] = lblPicStyleSmartMobile;
		cmdChangePicStyle = new Button[ 8 ];
		cmdChangePicStyle[ 0 ] = cmdChangePicStyleEdit;
		cmdChangePicStyle[ 1 ] = cmdChangePicStyleTraining;
		cmdChangePicStyle[ 2 ] = cmdChangePicStyleConnect;
		cmdChangePicStyle[ 3 ] = cmdChangePicStyleMemoCross;
		cmdChangePicStyle[ 4 ] = cmdChangePicStylePrintCard;
		cmdChangePicStyle[ 5 ] = cmdChangePicStylePrintList;
		cmdChangePicStyle[ 6 ] = cmdChangePicStylePrintCross;
		cmdChangePicStyle[ 7 ] = cmdChangePicStyleSmartMobile;
		
		// All eight paragraph-factor wrappers are built with an identical argument list; change
		// them together to keep the boxes consistent.
		mTxtParaFactEdit = new cTxtNumWin( ( Control ) txtParaFactEdit, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		mTxtParaFactAbf = new cTxtNumWin( ( Control ) txtParaFactAbf, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		mTxtParaFactConn = new cTxtNumWin( ( Control ) txtParaFactConn, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		mTxtParaFactMemo = new cTxtNumWin( ( Control ) txtParaFactMemo, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		mTxtParaFactPCard = new cTxtNumWin( ( Control ) txtParaFactPCard, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		mTxtParaFactPList = new cTxtNumWin( ( Control ) txtParaFactPList, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		mTxtParaFactPCross = new cTxtNumWin( ( Control ) txtParaFactPCross, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		mTxtParaFactSmartMobile = new cTxtNumWin( ( Control ) txtParaFactSmartMobile, true, true, false, 0, 10, 0.1, 1, 1, false, "", "", false, -1, false );
		// Unlike the paragraph factors, the size box takes its bounds from gM.mFontSizes SizeMin
		// and SizeMax.
		mTxtSize = new cTxtNumWin( ( Control ) txtSize, true, true, true, Convert.ToDouble( gM.mFontSizes.SizeMin ), Convert.ToDouble( gM.mFontSizes.SizeMax ), 1, 3, 12, true, "", "", false, -1, false );
		
		// The file list gets the settings controls here, but its load and save callbacks are bound
		// only in Show.
		mFileList = new cFileListWin( mSession.W.ShowWSaveSettings, this.ToolTip1, this.lstSettings, this.cmdSettingsStandard, this.cmdLoadSettings, this.cmdSaveSettings, this.txtSettingsFile, this.txtSettingsDescription );
        mControlsV7 = new cControlsV7Win( this, null, new Button[ 0 ] );
		
		// Each text is fetched from the UI resources by number, with the German text as fallback.
		cUIWin.Res( mSession, this, this.ToolTip1, nForm.Style, mUI.Res( 3229, "Schriftstile bearbeiten" ) );
		ToolTip1.SetToolTip( this.txtShortcut, mUI.Res( 3231, "Geben Sie hier ein Zeichen (a-z, A-Z, 1-9) ein, mit dem Sie diesen Schriftstil bei der V+eingabe aus dem Menü 'Schriftstil' auswählen können." ) );
		this.lblParInfo.Text = mUI.Res( 3232, "Bitte geben Sie hier ein, wie groß Absätze innerhalb eines V+eintrags (z.B. zwischen Wort und Beispielsatz) dargestellt werden sollen." );
		// Each of these resource texts holds four choices separated by '#'.
		gF.CboFill( this.cboComposeFormatWrd, mUI.Res( 8311, "In Klammern#In Klammern, nächste Zeile#Ohne Klammern#Ohne Klammern, nächste Zeile" ), -1 );
		gF.CboFill( this.cboComposeFormatPhr, mUI.Res( 8312, "In Klammern#In Klammern, nächste Zeile#Ohne Klammern#Ohne Klammern, nächste Zeile" ), -1 );
		
		this.cboColorType.Items.Clear();
		this.cboColorType.Items.AddRange( cSty.GetColorTypeStringArray( mUI ) );
		
		mSession.W.ResolveColors( this, nForm.Style );
		
		// mbChanging is raised around the first tab selection.
		mbChanging = true;
		gF.SetTab( tabStyle, 0 );
		mbChanging = false;
		gF.LstFromStringArray( lstSize, gM.mFontSizes.ToStringArray( false ), true );
		
		lstSizeRel.Items.Clear();
		// Adds 21 captions for the offsets -10 to 10, so index 0 is -10 and index 10 is 0;
		// ShowStyle selects in this list by caption text, not by index.
		for( i = Convert.ToInt32( -10 ); i <= 10; i++ )
		{
			lstSizeRel.Items.Add( mU.SizeRelCapt( i ) );
		}
		
		// Runs after every control is filled but before mbInitializeDone is set.
		mU.New2();
		
		this.mbInitializeDone = true;
	}
	
	
#region Show
	
	/// <summary>
	/// mU must be prepared before the form is loaded, and the file list is initialized on each Show
	/// and deinitialized only after ShowModalForm returns.
	/// </summary>
	internal void Show( uStyle.cShowArgs vArgs )
	{
		this.mU.PrepareShow( vArgs );
		this.mFileList.Initialize( this.mSession, cFileList.nType.Style, new cFileList.LoadSettings( this.LoadSettings ), new cFileList.SaveSettings( this.SaveSettings ) );
		
		// load data
		
		this.mbChangingPrivate = true;
		if ( vArgs.DefaultPrivate )
		{
			optEditPrivate.Checked = true;
		}
		else
		{
			optEditCommon.Checked = true;
		}
		// When only private styles may be shown, the common option cannot be chosen, and the
		// private button is checked whenever DefaultPrivate is set.
		optEditCommon.Enabled = ! vArgs.OnlyShowPrivate;
		this.mbChangingPrivate = false;
		
		// The font list is emptied before RefreshForm(0) runs, and RefreshLstFonts is called only
		// after the title and preview colours are set.
		this.lstFonts.Items.Clear();
		RefreshForm( 0 );
		ShowControls();
		
		// show form
		
		cFormsWin.SetFrmTitle( this, nForm.Style, vArgs.Title( this.mUI ) );
		// The preview uses the session's system window colours, not the form's colours.
		this.picPreview.BackColor = this.mSession.mColors.Col( cColors.nType.SystemWindow );
		this.picPreview.ForeColor = this.mSession.mColors.Col( cColors.nType.SystemWindowText );
		RefreshLstFonts();
		this.mSession.W.ShowModalForm( nForm.Style, this );
		
		// deinitialize
		
		this.mFileList.Deinitialize();
	}
	
#endregion
	
	/// <summary>
	/// Hides the base Size so that setting it through a wStyle reference first goes through
	/// SetAutoScaleModeOfSize with mbInitializeDone.
	/// </summary>
	public new Size Size
	{
		get
		{
			return base.Size;
		}
		set
		{
			cFormsWin.SetAutoScaleModeOfSize( this, value, this.mbInitializeDone, nForm.Style );
			base.Size = value;
		}
	}
	
	/// <summary>
	/// Same as Size, for ClientSize.
	/// </summary>
	public new Size ClientSize
	{
		get
		{
			return base.ClientSize;
		}
		set
		{
			cFormsWin.SetAutoScaleModeOfClientSize( this, value, this.mbInitializeDone, nForm.Style );
			base.ClientSize = value;
		}
	}
	
#region Events
	
	private void Form_Activated( Object sender, EventArgs e )
	{
		cFormsWin.FormActivated( this, nForm.Style );
	}
	
	/// <summary>
	/// Once the form is shown, resets the cursor, sets the Styles help topic and puts focus on the
	/// style list.
	/// </summary>
	private void Form_Shown( Object sender, EventArgs e )
	{
		cFormsWin.FormShown( this, nForm.Style );
		
		gM.OS.CursorSetDefault();
		this.mSession.SetHelpTopic( this, cHelp.nTopic.Styles );
		
		gF.SecureSetFocus( this.lstStyle );
	}
	
	/// <summary>
	/// Finds which fix checkbox raised the event by its position in chkFixStyle, passes that index
	/// and the new state to mU, then calls FixEnable with mU's current style.
	/// </summary>
	private void chkFixStyle_CheckStateChanged( Object sender, System.EventArgs e )
	{
		if ( ! mbInitializeDone || mbChanging ) return;
		int i;
		
		i = Array.IndexOf( this.chkFixStyle, sender );
		
		this.mU.ChkFixStyle_CheckStateChanged( i, this.chkFixStyle[ i ].Checked );
		
		FixEnable( this.mU.CurSty, this.mU.IsCurStyStyAdd );
	}
	
	/// <summary>
	/// The index passed to mU follows the chkStyle order used in ShowStyle: 0 bold up to 7 reverse.
	/// </summary>
	private void chkStyle_CheckStateChanged( Object sender, EventArgs e )
	{
		if ( ! mbInitializeDone || mbChanging ) return;
		int i;
		
		i = Array.IndexOf( this.chkStyle, sender );
		
		mU.ChkStyle_CheckStateChanged( i, chkStyle[ i ].Checked );
		
		this.PicPreviewInvalidate();
	}
	
	/// <summary>
	/// A null result means mU added nothing. Otherwise the name is inserted at the index mU chose
	/// and selected, which raises lstStyle_SelectedIndexChanged and so shows the new style.
	/// </summary>
	private void cmdAdd_Click( Object sender, EventArgs e )
	{
		uStyle.cAddResult oR;
		
		oR = mU.CmdAdd();
		
		if ( oR != null )
		{
			this.lstStyle.Items.Insert( oR.NewIndex, oR.StyleName );
			gF.SetLst( this.lstStyle, oR.NewIndex );
			
			gF.SecureSetFocus( this.txtStyle );
		}
	}
	
	/// <summary>
	/// A negative result means nothing was deleted. The removal runs under mbChangingLstStyle so
	/// the selection change is not passed to mU; selecting the same index again then picks the item
	/// that moved up, for example deleting item 3 of 6 selects the former item 4.
	/// </summary>
	private void cmdDelete_Click( Object sender, EventArgs e )
	{
		int iIS;
		
		iIS = mU.CmdDelete();
		
		if ( iIS < 0 ) return;
		
		mbChangingLstStyle = true;
		this.lstStyle.Items.RemoveAt( iIS );
		mbChangingLstStyle = false;
		gF.SetLst( this.lstStyle, iIS );
		
		this.lstStyle.Refresh();
		
		gF.SecureSetFocus( this.lstStyle );
	}
	
	private void cmdColor_Click( Object sender, EventArgs e )
	{
		CmdColor();
	}
	
	/// <summary>
	/// A negative result means nothing was loaded; otherwise the form is refreshed using the index
	/// mU returns.
	/// </summary>
	private void cmdLoadPrefs_Click( Object sender, EventArgs e )
	{
		int mbRefreshStylesAndFontsOld;
		mbRefreshStylesAndFontsOld = this.mU.CmdLoadPrefs( this.lstStyle.SelectedIndex );
		
		if ( mbRefreshStylesAndFontsOld >= 0 )
		{
			this.RefreshForm( mbRefreshStylesAndFontsOld );
		}
	}
	
	private void cmdSettingsStandard_Click( Object sender, EventArgs e )
	{
		this.mU.CmdSettingsStandard();
	}

    
	
	/// <summary>
	/// Enter (13) runs OK and Escape (27) runs Cancel; Handled stops the key from being processed
	/// further.
	/// </summary>
	private void Form_KeyPress( Object sender, System.Windows.Forms.KeyPressEventArgs e )
	{
		if ( e.KeyChar == 13 )
		{
			OK();
			e.Handled = true;
		}
		else if ( e.KeyChar == 27 )
		{
			Cancel();
			e.Handled = true;
		}
	}
	
	private void lblColorSample_Click( Object sender, EventArgs e )
	{
		CmdColor();
	}
	
	/// <summary>
	/// Shared by the colour button and the colour sample; the dialog opens with the current style's
	/// text colour.
	/// </summary>
	private void CmdColor()
	{
		try
		{
			cOS.cColorDialogResult oR;
			
			oR = gM.OS.ShowColorDialog( mU.CurStyTextColor, true, false, false, false );
			// A cancelled dialog leaves the style unchanged.
			if ( ! oR.OK ) return;
			
			this.lblColorSample.BackColor = oR.Color;
			// Choosing a colour switches the colour type to Absolute; the flag keeps the combo's
			// own handler from acting on this change.
			mbChangingCboColorType = true;
			gF.SetCbo( this.cboColorType, ( Int32 ) cSty.nColorType.Absolute );
			mbChangingCboColorType = false;
			mU.CmdColor( oR.Color );
			PicPreviewInvalidate();
		}
		catch ( Exception ex )
		{
			// Errors are reported through gM.ErrorMsgDev instead of being thrown out of the click
			// handler.
			gM.ErrorMsgDev( ex );
		}
	}

	
	/// <summary>
	/// An empty or whitespace selection empties the font list and rebuilds the form; a real name
	/// goes to mU and is copied into txtName under mbChangingFontName, so txtName_TextChanged does
	/// not search the list again.
	/// </summary>
	private void lstFonts_SelectedIndexChanged( Object sender, System.EventArgs e )
	{
		if ( ! mbInitializeDone || mbChanging || mbChangingFontName || mbChangingLstStyle ) return;
        string s;
        
        s = gV.ObjStr( this.lstFonts.SelectedItem );
        if ( s == null || s.Trim() == "" )
        {
			this.lstFonts.Items.Clear();
			RefreshForm( 0 );
			this.RefreshLstFonts();
        }
        else
        {
			this.mU.FontNameChanged( s );
			mbChangingFontName = true;
			this.txtName.Text = s;
			mbChangingFontName = false;
			PicPreviewInvalidate();
		}
	}
	
	/// <summary>
	/// Any key in the font list marks the styles as unsaved.
	/// </summary>
	private void lstFonts_KeyPress( Object sender, System.Windows.Forms.KeyPressEventArgs e )
	{
		mU.SetUnsaved();
	}
	
	/// <summary>
	/// The item text is parsed with gV.CultSng, and the size box is updated under mbChangingTxtSize
	/// before mU gets the absolute size.
	/// </summary>
	private void lstSize_SelectedIndexChanged( Object sender, System.EventArgs e )
	{
		if ( ! mbInitializeDone || mbChanging || mbChangingLstSize ) return;
		float fS;
		
		fS = gV.CultSng( gV.ObjStr( lstSize.SelectedItem ) );
		mbChangingTxtSize = true;
		mTxtSize.SngValue = fS;
		mbChangingTxtSize = false;
		mU.AbsoluteFontSizeChanged( fS );
		
		this.PicPreviewInvalidate();
	}
	
	/// <summary>
	/// mU receives the caption text itself, not the list index.
	/// </summary>
	private void lstSizeRel_SelectedIndexChanged( Object sender, EventArgs e )
	{
		if ( ! mbInitializeDone || mbChanging || mbChangingLstSize ) return;
		string sRel;
		
		sRel = gV.ObjStr( lstSizeRel.SelectedItem );
		mbChangingTxtSize = true;
		this.txtSizeRel.Text = sRel;
		mbChangingTxtSize = false;
		mU.RelativeFontSizeChanged( sRel );
		
		this.PicPreviewInvalidate();
	}
	
	/// <summary>
	/// Pressing Up onto a separator skips it: with item 5 selected and item 4 a separator, item 3
	/// is selected and the default move is suppressed.
	/// </summary>
	private void lstStyle_KeyDown( Object sender, System.Windows.Forms.KeyEventArgs e )
	{
		if ( e.KeyCode == Keys.Up && this.mU.LstStyleItemIsSeparator( this.lstStyle.SelectedIndex - 1 ) )
		{
			//select 2 above the selected index
			gF.SetLst( lstStyle, this.lstStyle.SelectedIndex - 2 );
			
			e.Handled = true;
		}
	}
	
	/// <summary>
	/// When a separator is selected, the item below it is selected instead, which raises this
	/// handler again for that item; only a non-separator item reaches mU and ShowStyle.
	/// </summary>
	private void lstStyle_SelectedIndexChanged( Object sender, EventArgs e )
	{
		if ( ! mbInitializeDone || mbChangingLstStyle ) return;
		
		if ( this.mU.LstStyleItemIsSeparator( this.lstStyle.SelectedIndex ) )
		{
			gF.SetLst( this.lstStyle, this.lstStyle.SelectedIndex + 1 );
		}
		else
		{
			this.mU.LstStyle_SelectedIndexChanged( this.lstStyle.SelectedIndex );
			
			this.PicPreviewInvalidate();
			ShowStyle();
		}
	}
	
	/// <summary>
	/// Copies mU's current style into the controls; mbChanging is held for the whole method, so the
	/// checkbox and list handlers ignore these updates.
	/// </summary>
	private void ShowStyle()
	{
		cStys oStys = this.mU.CurStys;
		cSty oSty = this.mU.CurSty;
		bool bCurStyDefaultSty = this.mU.IsCurStyDefaultSty;
		bool bCurStyStyAdd = this.mU.IsCurStyStyAdd;
		
		mbChanging = true;
		
		this.txtStyle.Text = this.mU.CurStyNameTranslated;
		this.txtShortcut.Text = oSty.msShortcut;
		
		// The font-name flag is restored to its previous value rather than cleared, so a caller
		// that already holds it keeps it.
		bool bSavedChangingFn = mbChangingFontName;
		mbChangingFontName = true;
		
		this.txtName.Text = oSty.msFontName;
		gF.SetLstCaseInsensitive( this.lstFonts, oSty.msFontName );
		
		mbChangingFontName = bSavedChangingFn;
		
		// Added styles show the eleven fix checkboxes; every other style shows the used caption,
		// the auto-delete boxes and right-to-left instead.
		for ( int i = 0; i <= 10; i++ )
		{
			this.chkFixStyle[ i ].Visible = bCurStyStyAdd;
		}
		this.lblUsedCapt.Visible = ! bCurStyStyAdd;
		this.chkAutoAudAndPhoDelStyle.Visible = ! bCurStyStyAdd;
		this.chkAutoRigAndPuzDelStyle.Visible = ! bCurStyStyAdd;
		this.chkRightToLeft.Visible = ! bCurStyStyAdd;
		
		// Added Inf and Ipa styles show the compose-format panel with their own word and phrase
		// formats from the collection; every other style shows the auto-text panel.
		if ( mU.IsCurStyStyAddInf )
		{
			gF.SetCbo( cboComposeFormatWrd, ( Int32 ) oStys.meComposeFormatWrdInf );
			gF.SetCbo( cboComposeFormatPhr, ( Int32 ) oStys.meComposeFormatPhrInf );
			gF.SetCtrVisible( pnlComposeFormat, true );
			gF.SetCtrVisible( pnlAutoText, false );
		}
		else if ( mU.IsCurStyStyAddIpa )
		{
			gF.SetCbo( cboComposeFormatWrd, ( Int32 ) oStys.meComposeFormatWrdIpa );
			gF.SetCbo( cboComposeFormatPhr, ( Int32 ) oStys.meComposeFormatPhrIpa );
			gF.SetCtrVisible( pnlComposeFormat, true );
			gF.SetCtrVisible( pnlAutoText, false );
		}
		else
		{
			gF.SetCtrVisible( pnlComposeFormat, false );
			gF.SetCtrVisible( pnlAutoText, true );
		}
		
		// The default style is edited by absolute size. Other styles show mfSize as a relative
		// caption, selected in lstSizeRel by text under mbChangingLstSize.
		this.txtSize.Visible = bCurStyDefaultSty;
		this.lstSize.Visible = bCurStyDefaultSty;
		this.txtSizeRel.Visible = ! bCurStyDefaultSty;
		this.lstSizeRel.Visible = ! bCurStyDefaultSty;
		if ( bCurStyDefaultSty )
		{
			mTxtSize.SngValue = oSty.mfSize;
		}
		else
		{
			string sRel = mU.SizeRelCapt( oSty.mfSize );
			this.txtSizeRel.Text = sRel;
			mbChangingLstSize = true;
			gF.SetLst( this.lstSizeRel, sRel, true );
			mbChangingLstSize = false;
		}
		
		// This order has to match the indexes passed to mU in chkStyle_CheckStateChanged.
		this.chkStyle[ 0 ].Checked = oSty.mbBold;
		this.chkStyle[ 1 ].Checked = oSty.mbItalic;
		this.chkStyle[ 2 ].Checked = oSty.mbUnderline;
		this.chkStyle[ 3 ].Checked = oSty.mbStrikeOut;
		this.chkStyle[ 4 ].Checked = oSty.mbSuperScript;
		this.chkStyle[ 5 ].Checked = oSty.mbSubScript;
		this.chkStyle[ 6 ].Checked = oSty.mbHidden;
		this.chkStyle[ 7 ].Checked = oSty.mbReverse;
		
		this.chkAutoAudAndPhoDelStyle.Checked = oSty.mbAutoAudDel;
		this.chkAutoRigAndPuzDelStyle.Checked = oSty.mbAutoRigDel;
		this.chkRightToLeft.Checked = oSty.mbRightToLeft;
		
		mbChangingCboColorType = true;
		gF.SetCbo( this.cboColorType, ( Int32 ) oSty.meColorType );
		mbChangingCboColorType = false;
		
		FixEnable( oSty, bCurStyStyAdd );
		
		ShowControls();
		
		mbChanging = false;
	}
	
	/// <summary>
	/// Both radio buttons share this handler, and CheckedChanged also fires for the button being
	/// unchecked, so only the checked one acts; true is passed when Common was chosen, and the form
	/// is refreshed at the current style index.
	/// </summary>
	private void optEditMISC_CheckedChanged( Object sender, EventArgs e )
	{
		if ( ! mbInitializeDone || mbChangingPrivate || ! ( ( RadioButton ) sender ).Checked ) return;
		
		this.mU.OptEditMISC_CheckedChanged( sender == this.optEditCommon );
		
		RefreshForm( this.lstStyle.SelectedIndex );
		ShowControls();
	}
	
	/// <summary>
	/// Moves the font list to the first entry that does not sort before the typed text (ordinal,
	/// ignoring case), stopping at the last entry. With Arial, Courier, Verdana, typing "Co"
	/// selects Courier and typing "Z" selects Verdana. mU then gets the selected list entry, not
	/// the typed text.
	/// </summary>
	private void txtName_TextChanged( Object sender, System.EventArgs e )
	{
		if ( ! mbInitializeDone || this.mbChangingLstStyle || mbChangingFontName ) return;
		int i;
		
		mbChangingFontName = true;
		i = 0;
		while ( i + 1 < this.lstFonts.Items.Count && 
			String.Compare( gV.ObjStr( this.lstFonts.Items[ i ] ), this.txtName.Text, StringComparison.OrdinalIgnoreCase ) < 0 ) i++;
		
		gF.SetLst( this.lstFonts, i );
		mbChangingFontName = false;
		
		string s = gV.ObjStr( this.lstFonts.SelectedItem );
		this.mU.FontNameChanged( s );
		this.PicPreviewInvalidate();
	}
	
	private void txtName_Enter( Object sender, EventArgs e )
	{
		gF.TxtEnter( sender, e );
	}
	
	private void txtName_KeyPress( Object sender, System.Windows.Forms.KeyPressEventArgs e )
	{
		mU.SetUnsaved();
	}
	
	private void txtParaFact_KeyPress( Object sender, System.Windows.Forms.KeyPressEventArgs e )
	{
		mU.SetUnsaved();
	}
	
	/// <summary>
	/// Each Validating handler lets its wrapper validate first, then passes SngValue to mU under
	/// its own paragraph type; the Abf box maps to Training. None of them sets e.Cancel.
	/// </summary>
	private void txtParaFactEdit_Validating( Object sender, CancelEventArgs e )
	{
		this.mTxtParaFactEdit.Validating();
		mU.TxtParaFact_Validating( cStys.nParaFactType.Edit, mTxtParaFactEdit.SngValue );
	}
	
	private void txtParaFactAbf_Validating( Object sender, CancelEventArgs e )
	{
		this.mTxtParaFactAbf.Validating();
		mU.TxtParaFact_Validating( cStys.nParaFactType.Training, mTxtParaFactAbf.SngValue );
	}
	
	private void txtParaFactConn_Validating( Object sender, CancelEventArgs e )
	{
		this.mTxtParaFactConn.Validating();
		mU.TxtParaFact_Validating( cStys.nParaFactType.Connect, mTxtParaFactConn.SngValue );
	}
	
	private void txtParaFactMemo_Validating( Object sender, CancelEventArgs e )
	{
		this.mTxtParaFactMemo.Validating();
		mU.TxtParaFact_Validating( cStys.nParaFactType.MemoCross, mTxtParaFactMemo.SngValue );
	}
	
	private void txtParaFactPCard_Validating( Object sender, CancelEventArgs e )
	{
		this.mTxtParaFactPCard.Validating();
		mU.TxtParaFact_Validating( cStys.nParaFactType.PrintCard, mTxtParaFactPCard.SngValue );
	}
	
	private void txtParaFactPList_Validating( Object sender, CancelEventArgs e )
	{
		this.mTxtParaFactPList.Validating();
		mU.TxtParaFact_Validating( cStys.nParaFactType.PrintList, mTxtParaFactPList.SngValue );
	}
	
	/// <summary>
	/// The PrintCross box follows the same pattern as the other paragraph-factor boxes.
	/// </summary>
	private void txtParaFactPCross_Validating( Object sender, CancelEventArgs e )
	{
		this.mTxtParaFactPCross.Validating();
		mU.TxtParaFact_Validating( cStys.nParaFactType.PrintCross, mTxtParaFactPCross.SngValue );
	}
	
#endregion
}
}
