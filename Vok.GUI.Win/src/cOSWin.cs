/*
 * Implements the cOS operating-system layer on top of Windows Forms, System.Drawing and the Visual
 * Basic runtime. Most members pass their arguments straight to the matching framework call,
 * converting cOS enums to the Windows Forms ones by numeric value. The common dialogs are static
 * and shared by every instance, so a setting one call does not overwrite keeps what the previous
 * call left. Per-instance state is limited to a stack of saved cursors and a lazily created
 * RichTextBox used for RTF conversion. DrawText takes its vertical offset from
 * cPreciseTextRendering and switches to point scaling when the target Graphics has empty visible
 * bounds.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VP;
using Vok.Core.Upgrade;
using Vok.GUI.Win.Upgrade;

namespace Vok.GUI.Win;
internal class cOSWin : cOS
{
    private static System.Windows.Forms.TextFormatFlags meTEXT_FORMAT_SINGLE_LINE = TextFormatFlags.SingleLine;
    /// <summary>
    /// NoPadding drops the extra space TextRenderer adds at the left and right of text, so sizes
    /// measured and drawn with this set cover the bare text only.
    /// </summary>
    private static System.Windows.Forms.TextFormatFlags meTEXT_FORMAT_NO_CLIP_NO_PAD = TextFormatFlags.NoClipping | TextFormatFlags.NoPadding;

    /// <summary>
    /// One dialog of each kind is created once and reused by every call and every instance, so
    /// properties set by one call stay until a later call changes them.
    /// </summary>
    private static ColorDialog mdlgColor = new();
    private static FolderBrowserDialog mdlgFolder = new();
    private static OpenFileDialog mdlgOpen = new();
    private static SaveFileDialog mdlgSave = new();
    private static FontDialog mdlgFont = new();
    private static PrintDialog mdlgPrint = new();
    
    /// <summary>
    /// Only the listed reasons pump the message queue, and any other reason is reported as unexpected. A
    /// background task pumps too: the waits for a recording end only when its Forms timer ticks.
    /// </summary>
    public override void DoEvents(cOS.nDoEventsReason veReason)
    {
        switch (veReason)
        {
            case cOS.nDoEventsReason.RefreshScreen
            or cOS.nDoEventsReason.FormHide
            or cOS.nDoEventsReason.LongLoopGetCancel
            or cOS.nDoEventsReason.LongLoopInCDev
            or cOS.nDoEventsReason.CancelRunningProgress
            or cOS.nDoEventsReason.SetFocus
            or cOS.nDoEventsReason.SendKeys
            or cOS.nDoEventsReason.BackgroundTask:
                // Muss man von Zeit zu Zeit aufrufen, da sonst Anzeigeprobleme und sonstige seltsame
                // Effekte auftreten.
                Application.DoEvents();
                break;
            default:
                gM.UnexpectedCase("");
                break;
        }
    }

    /// <summary>
    /// Holds cursors saved by CursorToStack; the depth returned by each push is the ID that
    /// CursorFromStack later takes.
    /// </summary>
    private Stack<Cursor> mCursorStack = new Stack<Cursor>();
    
    /// <summary>
    /// Returns the depth after the push, e.g. 1 for the first save and 2 for a nested one.
    /// </summary>
    public override int CursorToStack()
    {
        mCursorStack.Push(CursorCurrent);
        return mCursorStack.Count;
    }
    
    /// <summary>
    /// Restores the cursor saved under viID and discards every cursor saved after it. With saves
    /// that returned 1, 2 and 3, CursorFromStack(2) pops entry 3, then pops entry 2 and makes it
    /// current, leaving a depth of 1. An ID above the depth, or an empty stack, calls
    /// gM.UnexpectedCase and changes nothing.
    /// </summary>
    public override void CursorFromStack(int viID)
    {
        if (mCursorStack.Count == 0 || viID > mCursorStack.Count)
        {
            gM.UnexpectedCase("");
            return;
        }
        // Entries pushed after viID are dropped without being applied, so restoring an outer save
        // also closes any nested save that was never restored.
        while (viID < mCursorStack.Count)
        {
            mCursorStack.Pop();
        }
        CursorCurrent = mCursorStack.Pop();
    }

    public override void CursorSetDefault()
    {
        CursorCurrent = Cursors.Default;
    }

    public override void CursorSetHourglass()
    {
        CursorCurrent = Cursors.WaitCursor;
    }

    /// <summary>
    /// Reads and writes the process-wide Cursor.Current of Windows Forms, not the cursor of one
    /// control.
    /// </summary>
    private Cursor CursorCurrent
    {
        get { return System.Windows.Forms.Cursor.Current; }
        set { System.Windows.Forms.Cursor.Current = value; }
    }

    /// <summary>
    /// Blocks the calling thread without pumping messages; Convert.ToInt32 rounds to the nearest
    /// millisecond, so 0.0004 s becomes Sleep(0).
    /// </summary>
    public override void WaitFor(double vdSeconds)
    {
        System.Threading.Thread.Sleep(Convert.ToInt32(vdSeconds * 1000));
    }

    /// <summary>
    /// Each enum is converted to its Windows Forms counterpart by numeric value, so the values
    /// passed in must follow the Windows Forms numbering; the title goes through
    /// cMonoProblem.FRM_Text before display.
    /// </summary>
    public override DialogResult MsgBox(string vsPrompt, string vsTitle, MessageBoxButtons veButtons = MessageBoxButtons.OK, MessageBoxIcon veIcon = MessageBoxIcon.None, MessageBoxDefaultButton veDefaultButton = MessageBoxDefaultButton.Button1)
    {
        System.Windows.Forms.MessageBoxButtons eButtons = (System.Windows.Forms.MessageBoxButtons)veButtons;
        System.Windows.Forms.MessageBoxIcon ieIcon = (System.Windows.Forms.MessageBoxIcon)veIcon;
        System.Windows.Forms.MessageBoxDefaultButton eDefaultButton = (System.Windows.Forms.MessageBoxDefaultButton)veDefaultButton;
        return (DialogResult)MessageBox.Show(vsPrompt, cMonoProblem.FRM_Text(vsTitle), eButtons, ieIcon, eDefaultButton);
    }

    public override string InputBox(string vsPrompt, string vsTitle, string vsDefaultResponse, int viXPos = -1, int viYPos = -1)
    {
        return Interaction.InputBox(vsPrompt, vsTitle, vsDefaultResponse, viXPos, viYPos);
    }

    protected override void ClipboardClear()
    {
        Clipboard.Clear();
    }

    public override void ClipboardSetText(string vsText)
    {
        Clipboard.SetText(vsText);
    }

    protected override string ClipboardGetText()
    {
        return Clipboard.GetText();
    }

    /// <summary>
    /// The TextDataFormat overloads cast the cOS format by number, so its values must line up with
    /// System.Windows.Forms.TextDataFormat.
    /// </summary>
    protected override string ClipboardGetText(cOS.TextDataFormat veTextDataFormat)
    {
        return Clipboard.GetText((System.Windows.Forms.TextDataFormat)veTextDataFormat);
    }

    protected override void ClipboardSetText(string vsText, cOS.TextDataFormat veTextDataFormat)
    {
        Clipboard.SetText(vsText, (System.Windows.Forms.TextDataFormat)veTextDataFormat);
    }

    protected override bool ClipboardContainsText(cOS.TextDataFormat veTextDataFormat)
    {
        return Clipboard.ContainsText((System.Windows.Forms.TextDataFormat)veTextDataFormat);
    }

    /// <summary>
    /// Renders each character alone in 100-point Arial and counts those measuring exactly 164
    /// pixels wide. The result is true only while that count stays below gV.DivFloor(length, 5), so
    /// a larger share of such characters gives false.
    /// </summary>
    protected override bool SupportsChars(string vsChars)
    {
        Font fntArial_100 = new Font("Arial", 100, FontStyle.Regular, GraphicsUnit.Point, 0);
        int indNI = 0;
        foreach (char chrChar in vsChars)
        {
            if (TextRenderer.MeasureText(chrChar.ToString(), fntArial_100).Width == 164)
            {
                indNI = indNI + 1;
            }
        }
        // The font is created anew on each call and disposed here once every character has been
        // measured.
        fntArial_100.Dispose();
        return indNI < gV.DivFloor(vsChars.Length, 5);
    }

    protected override System.Drawing.Size MeasureText(string vsText, Font vfntFont)
    {
        // Mono's TextRenderer leaves trailing spaces out of the width (e.g. "the " before a gap);
        // a closing "." keeps them in and its own width is taken off again.
        if (cMonoProblem.IsRunningInMono && vsText != null && vsText.EndsWith(" "))
            return TextRenderer.MeasureText(vsText + ".", vfntFont) - new System.Drawing.Size(TextRenderer.MeasureText(".", vfntFont, System.Drawing.Size.Empty, TextFormatFlags.NoPadding).Width, 0);
        // Uses the default TextRenderer flags, so the size includes TextRenderer's horizontal
        // padding, unlike the overload that takes a proposed size.
        return TextRenderer.MeasureText(vsText, vfntFont);
    }

    /// <summary>
    /// Measures with NoClipping and NoPadding, the same flags DrawText uses for multi-line text, so
    /// a size taken here matches text drawn that way.
    /// </summary>
    protected override System.Drawing.Size MeasureText(string vsText, Font vfntFont, System.Drawing.Size vsizProposedSize)
    {
        return TextRenderer.MeasureText(vsText, vfntFont, vsizProposedSize, meTEXT_FORMAT_NO_CLIP_NO_PAD);
    }

    protected override void DrawText(System.Drawing.Graphics g, string vsText, Font vfntFont, Rectangle vrecBounds, Color voFore, bool vbSingleLine)
    {
        // Shifts the text down by the regular ascent minus the styled ascent; if a bold dot's
        // lowest row is 14 and the regular one's is 15, the rectangle moves down by 1 so both
        // bottoms land on the same row.
        int iiCorrection = cPreciseTextRendering.GetYCorrection(vfntFont);
        if (iiCorrection != 0)
        {
            vrecBounds = new Rectangle(vrecBounds.X, vrecBounds.Y + iiCorrection, vrecBounds.Width, vrecBounds.Height);
        }
        // Single-line text gets SingleLine alone, which keeps TextRenderer's default padding and
        // clipping; other text is drawn unpadded and unclipped.
        TextFormatFlags eFlags = vbSingleLine ? meTEXT_FORMAT_SINGLE_LINE : meTEXT_FORMAT_NO_CLIP_NO_PAD;
        // Mono's printer page has no visible bounds and places text in points whatever its page
        // unit, a little wider than the screen measured it; there the text, which comes in printer
        // pixels as on Windows, is scaled from points to printer pixels and not clipped to its
        // measured rectangle.
        GraphicsState oState = g.VisibleClipBounds.IsEmpty ? g.Save() : null;
        if (oState != null)
        {
            // Scales by 72/DPI: on a 600-dpi printer a rectangle at x = 600 printer pixels is
            // drawn at 72, which Mono then places as 72 points, one inch.
            g.ScaleTransform(72f / g.DpiX, 72f / g.DpiY);
            eFlags |= TextFormatFlags.NoClipping;
        }
        TextRenderer.DrawText(g, vsText, vfntFont, vrecBounds, voFore, eFlags);
        // Restores the saved state so later drawing on the same Graphics is no longer scaled.
        if (oState != null) g.Restore(oState);
    }

    protected override cGraphicsUI WrapGraphics(Graphics g)
    {
        return new cGraphicsWin(g);
    }

    /// <summary>
    /// Hidden RichTextBox created on first use and reused for every later conversion.
    /// </summary>
    private RichTextBox mrtfTemp;
    
    /// <summary>
    /// Converts by loading the RTF into the box and reading back its Text; null or empty input
    /// returns an empty string without creating the box.
    /// </summary>
    protected override string PlainTextFromRichText(string vsRichText)
    {
        if (string.IsNullOrEmpty(vsRichText))
        {
            return "";
        }
        try
        {
            if (mrtfTemp == null)
            {
                mrtfTemp = new RichTextBox();
            }
            cMonoProblemWin.RTF_Rtf_set(mrtfTemp, vsRichText);
            return mrtfTemp.Text;
        }
        catch
        {
            gM.UnexpectedCase("");
            // If loading fails, input that starts with the RTF header yields an empty string, and
            // any other input is returned unchanged as if it were already plain text.
            return gV.StrBeginsWithB(vsRichText, @"{\rtf1\") ? "" : vsRichText;
        }
    }

    protected override System.Drawing.Image ImageOfLogo()
    {
        return cResources.Logo();
    }

    protected override System.Drawing.Image ImageAudForCrossword
    {
        get
        {
            return cResources.ImageAudForCrossword;
        }
    }

    protected override System.Drawing.Image ImageOfMedType(gM.nMTView veMTView)
    {
        return cResources.MedType(veMTView);
    }

    protected override System.Drawing.Image ImageOfAddInf(cVP.nAddInfSymbol veAddInfSymbol)
    {
        return cResources.MedTypeInf(veAddInfSymbol);
    }

    protected override System.Drawing.Image ImageOfPhr()
    {
        return cResources.MedTypePhr();
    }

    protected override System.Drawing.Image ImageOfSmallFlag(string vsIsoLang)
    {
        return cResources.SmallFlag(vsIsoLang);
    }

    protected override cInput CreateInput(string vsPth)
    {
        return new cInputWin(vsPth);
    }

    /// <summary>
    /// Visual Basic's Like operator with binary comparison, so matching is case-sensitive by
    /// character code.
    /// </summary>
    protected override bool StrLike(string vsSource, string vsPattern)
    {
        return StringType.StrLike(vsSource, vsPattern, CompareMethod.Binary);
    }

    /// <summary>
    /// Asc and Chr, unlike AscW and ChrW, map characters outside ASCII through the current ANSI
    /// code page.
    /// </summary>
    protected override int AscO(char vaChar)
    {
        return Strings.Asc(vaChar);
    }

    protected override char ChrO(int viCharCode)
    {
        return Strings.Chr(viCharCode);
    }

    /// <summary>
    /// Opens with voColor selected; a cancel returns a result carrying only the false flag.
    /// </summary>
    public override cOS.cColorDialogResult ShowColorDialog(Color voColor, bool vbAllowFullOpen = true, bool vbFullOpen = false, bool vbAnyColor = false, bool vbSolidColorOnly = false)
    {
        mdlgColor.Color = voColor;
        mdlgColor.AllowFullOpen = vbAllowFullOpen;
        mdlgColor.FullOpen = vbFullOpen;
        mdlgColor.AnyColor = vbAnyColor;
        mdlgColor.SolidColorOnly = vbSolidColorOnly;
        if (mdlgColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            return new cColorDialogResult(true, mdlgColor.Color);
        }
        else
        {
            return new cColorDialogResult(false);
        }
    }

    protected override cOS.cFolderBrowserDialogResult ShowFolderBrowserDialog(string vsSelectedDiry, bool vbShowNewFolderButton = true, string vsDescription = null)
    {
        // SelectedPath is overwritten on every call, but Description only when given, so a null
        // keeps the text from the previous call.
        mdlgFolder.SelectedPath = vsSelectedDiry;
        mdlgFolder.ShowNewFolderButton = vbShowNewFolderButton;
        if (vsDescription != null)
        {
            mdlgFolder.Description = vsDescription;
        }
        if (mdlgFolder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            return new cFolderBrowserDialogResult(true, mdlgFolder.SelectedPath);
        }
        else
        {
            return new cFolderBrowserDialogResult(false, null);
        }
    }

    /// <summary>
    /// A null initial directory or file name leaves whatever the shared dialog last held. With
    /// vbMultiselect the result carries FileNames, otherwise the single FileName.
    /// </summary>
    protected override cOS.cOpenFileDialogResult ShowOpenFileDialog(string vsTitle, string vsInitialDirectory, string vsFileName, string vsDefaultExt, string vsFilter, int viFilterIndex, bool vbCheckFileExists = true, bool vbCheckDiryExists = true, bool vbMultiselect = false)
    {
        mdlgOpen.Title = vsTitle;
        if (vsInitialDirectory != null)
        {
            mdlgOpen.InitialDirectory = vsInitialDirectory;
        }
        if (vsFileName != null)
        {
            mdlgOpen.FileName = vsFileName;
        }
        mdlgOpen.DefaultExt = vsDefaultExt;
        mdlgOpen.Filter = vsFilter;
        mdlgOpen.FilterIndex = viFilterIndex;
        mdlgOpen.CheckFileExists = vbCheckFileExists;
        mdlgOpen.CheckPathExists = vbCheckDiryExists;
        mdlgOpen.Multiselect = vbMultiselect;
        if (mdlgOpen.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
            return new cOpenFileDialogResult(false);
        }
        else if (vbMultiselect == true)
        {
            return new cOpenFileDialogResult(true, mdlgOpen.FileNames);
        }
        else
        {
            return new cOpenFileDialogResult(true, mdlgOpen.FileName);
        }
    }

    /// <summary>
    /// Directory and file name follow the same null rule as ShowOpenFileDialog; a cancel returns an
    /// empty file name rather than null.
    /// </summary>
    protected override cOS.cSaveDialogResult ShowSaveDialog(string vsTitle, string vsInitialDirectory, string vsFileName, string vsDefaultExt, string vsFilter, int viFilterIndex, bool vbAddExtension = true, bool vbCheckFileExists = false, bool vbOverwritePrompt = true)
    {
        mdlgSave.Title = vsTitle;
        if (vsInitialDirectory != null)
        {
            mdlgSave.InitialDirectory = vsInitialDirectory;
        }
        if (vsFileName != null)
        {
            mdlgSave.FileName = vsFileName;
        }
        mdlgSave.DefaultExt = vsDefaultExt;
        mdlgSave.Filter = vsFilter;
        mdlgSave.FilterIndex = viFilterIndex;
        mdlgSave.AddExtension = vbAddExtension;
        mdlgSave.CheckFileExists = vbCheckFileExists;
        mdlgSave.OverwritePrompt = vbOverwritePrompt;
        if (mdlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            return new cSaveDialogResult(true, mdlgSave.FileName);
        }
        else
        {
            return new cSaveDialogResult(false, "");
        }
    }

    /// <summary>
    /// OK returns the dialog's Font; a cancel returns a null font.
    /// </summary>
    protected override cOS.cFontDialogResult ShowFontDialog(Font vfntFont, bool vbFontMustExist = false)
    {
        mdlgFont.Font = vfntFont;
        mdlgFont.FontMustExist = vbFontMustExist;
        if (mdlgFont.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            return new cFontDialogResult(true, mdlgFont.Font);
        }
        else
        {
            return new cFontDialogResult(false, null);
        }
    }

    /// <summary>
    /// OK returns the dialog's PrinterSettings; a cancel returns null.
    /// </summary>
    protected override cOS.cPrintDialogResult ShowPrintDialog(PrinterSettings vPrinterSettings)
    {
        mdlgPrint.PrinterSettings = vPrinterSettings;
        if (mdlgPrint.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            return new cPrintDialogResult(true, mdlgPrint.PrinterSettings);
        }
        else
        {
            return new cPrintDialogResult(false, null);
        }
    }

    /// <summary>
    /// The delegate draws into a buffer allocated from the shared BufferedGraphicsManager context
    /// over the bitmap's Graphics. Render then copies the buffer onto the bitmap, so it must run
    /// before Dispose or the bitmap stays blank. The caller receives and owns the bitmap.
    /// </summary>
    public override Bitmap PaintToBitmap(int viWidth, int viHeight, cOS.PaintDelegate vdelPaint)
    {
        Bitmap bmp = new Bitmap(viWidth, viHeight);
        Graphics gBmp = Graphics.FromImage(bmp);
        BufferedGraphicsContext bgContext = BufferedGraphicsManager.Current;
        BufferedGraphics bg = bgContext.Allocate(gBmp, new Rectangle(0, 0, viWidth, viHeight));
        vdelPaint(bg.Graphics);
        bg.Render();
        bg.Dispose();
        return bmp;
    }
}
