/*
 * Translates the visible texts and tooltips of WinForms forms, user controls, context menus and
 * menus by passing each current string through cUI.GetCode and then the UI object's Res. The
 * public Res overloads choose the menus and the UI object. The private Res then walks classic menu
 * items at every depth, menu strip items to three levels and every non-Form descendant control,
 * deciding per control type whether its text, its tooltip or neither is translated. In
 * FirstTimeStoreIDs mode the found codes are written into a cControlTag in each Tag, and
 * RefreshFromTag mode reads them back through ResolveReadTag instead of parsing the current
 * strings. When gV.Confirm() holds, the same pass also checks fonts and scaling mode and gathers
 * findings in one static buffer shared by all calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using Vok.Core;

namespace Vok.GUI.Win
{
    internal class cUIWin
    {
        /// <summary>
        /// Holds the text and tooltip codes read back from a tag; 0 in either field means no code
        /// was stored, and every caller then leaves that string as it is.
        /// </summary>
        private class cTag
        {
            internal int miCodeText;
            internal int miCodeToolTip;

            internal cTag(int viCodeText, int viCodeToolTip)
            {
                miCodeText = viCodeText;
                miCodeToolTip = viCodeToolTip;
            }
        }

        /// <summary>
        /// Shared by every call and created lazily on the first checked call, with no code here
        /// that clears it. Each report placed on the clipboard therefore holds the findings of all
        /// forms checked so far, not only the current one.
        /// </summary>
        private static StringBuilder msbFontError_DEV = null;

        #region Resolve

        /// <summary>
        /// Resolves a context menu strip to three levels: top items, their drop-down items and
        /// those items' drop-downs. Deeper levels and items that are not ToolStripMenuItem, such as
        /// separators, stay untouched. Each level has its own try/catch, so an exception on one
        /// item is reported through gM.ErrorMsgDev and the loop continues with the next sibling.
        /// </summary>
        internal static void Res(cSession vSession, ContextMenuStrip cms, ToolTip ttp,
            cUI.nResolveMode veMode = cUI.nResolveMode.FirstTime)
        {
            // This overload has no UI parameter, so the session's UI object is always used here.
            cUI       oUI = vSession.mUI;

            foreach (object item in cms.Items)
            {
                try
                {
                    if (item is ToolStripMenuItem)
                    {
                        var mnsMenuItem1 = (ToolStripMenuItem)item;
                        ResolveToolStripMenuItem(mnsMenuItem1, veMode, oUI);

                        foreach (object by in mnsMenuItem1.DropDownItems)
                        {
                            try
                            {
                                if (by is ToolStripMenuItem)
                                {
                                    var mnsMenuItem2 = (ToolStripMenuItem)by;
                                    ResolveToolStripMenuItem(mnsMenuItem2, veMode, oUI);

                                    foreach (object eb in mnsMenuItem2.DropDownItems)
                                    {
                                        try
                                        {
                                            //'Dropdownitems als zweites folgt!
                                            if (eb is ToolStripMenuItem)
                                            {
                                                ResolveToolStripMenuItem((ToolStripMenuItem)eb, veMode, oUI);
                                            }
                                        }
                                        catch (System.Exception ex) { gM.ErrorMsgDev(ex); }
                                    }
                                }
                            }
                            catch (System.Exception ex) { gM.ErrorMsgDev(ex); }
                        }
                    }
                }
                catch (System.Exception ex) { gM.ErrorMsgDev(ex); }
            }
        }

        /// <summary>
        /// Resolves a user control tree through the private Res, and a passed vUI takes precedence
        /// over the session's UI object. Only direct children are searched for the MenuStrip, so a
        /// strip nested deeper is met only in the control walk, where its branch translates
        /// nothing.
        /// </summary>
        internal static void Res(cSessionWin vSession, UserControl uct, ToolTip ttp, cForms.nForm veForm,
            cUI.nResolveMode veMode = cUI.nResolveMode.FirstTime, cUI vUI = null)
        {
            cUI oUI = vUI ?? vSession.mUI;
            // A UserControl has no classic Menu, so null is passed and only the MenuStrip it holds
            // (which the frame merges into its own) is resolved.
            Res(vSession, oUI, uct, null, System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<MenuStrip>(uct.Controls)), ttp, veForm, veMode);
        }

        /// <summary>
        /// Sets the window title first when vsTitle has content. The form itself is then the root
        /// of the control list with text treatment on, so whatever title is set here also passes
        /// through cUI.GetCode and Res. frm.Menu is the classic menu and MainMenuStrip the strip
        /// menu; either may be null.
        /// </summary>
        internal static void Res(cSessionWin vSession, Form frm, ToolTip ttp, cForms.nForm veForm, 
            string vsTitle, 
            cUI.nResolveMode veMode = cUI.nResolveMode.FirstTime, cUI vUI = null)
        {
            if (vsTitle.StrHasContent()) cMonoProblemWin.FRM_Text_set(frm, vsTitle);
            cUI oUI = vUI ?? vSession.mUI;
            Res(vSession, oUI, frm, frm.Menu, frm.MainMenuStrip, ttp, veForm, veMode);
        }

        /// <summary>
        /// Does the work of every overload for one Control tree, in a fixed order: mark the form as
        /// resolved, classic menu, menu strip, every control, then the font report. Everything
        /// after the developer setup shares one try, so the first exception ends the pass for all
        /// remaining items and skips the report.
        /// </summary>
        private static void Res(cSessionWin vSession, cUI vUI, 
            Control frm, Menu vMenu, MenuStrip mnsMain, ToolTip ttp, 
            cForms.nForm veForm, cUI.nResolveMode veMode = cUI.nResolveMode.FirstTime)
        {
            // Called before the try, so the form counts as resolved even when a later step throws.
            vSession.W.SetUIResolved(veForm);

            bool     bFontError_DEV = false;
            if (gV.Confirm()) //  Im Designer ist TopLevel=False, so dass hier keine Auswirkung des Tests
            {
                // The buffer and its heading line are created only once; later calls append
                // beneath the same heading.
                if (msbFontError_DEV is null)
                {
                    msbFontError_DEV = new StringBuilder();
                    msbFontError_DEV.Append(cUI.NoRes("Folgende Steuerelementen beziehen ihre Font-Einstellung noch vom Form:") + "\r\n");
                }
                bFontError_DEV = false;
            }
            // OK: eine Röhre benutzen, dann gibt's für alle Formulare das gleiche Der Test findet hier auch statt, weil die Röhren von Anfang an da sind.

            try
            {
                if (vMenu != null && vMenu.MenuItems.Count > 0)
                {
                    //'Hier MenuItems einsammeln. Die Untermenüs von Systemmenüs liegen direkt im Item und SubItems werden nicht gefüllt!
                    var liAll = new List<MenuItem>(vMenu.MenuItems.Count);

                    foreach (MenuItem mi in vMenu.MenuItems)
                    {
                        liAll.Add(mi);
                    }

                    // The loop bound is read again on each pass, so children appended here are
                    // visited in turn and every depth is reached. Example: top items File and
                    // Edit, with File holding Open and Save, give [File, Edit], then [File, Edit,
                    // Open, Save] after i = 0. The passes i = 1 to 3 add nothing, and all four
                    // items are resolved.
                    for (int i = 0; i < liAll.Count; i++)
                    {
                        foreach (MenuItem item in liAll[i].MenuItems)
                        {
                            liAll.Add(item);
                        }
                    }
                    foreach (MenuItem mmu in liAll)
                    {
                        ResolveMenuItem(mmu, veMode, vUI);
                    }
                }

                // Menu strips are resolved to three levels like the context menu, but without
                // per-item try/catch. The top level is cast directly to ToolStripMenuItem by the
                // foreach, so any other item type there throws and ends the pass through the outer
                // catch; the lower levels filter with is.
                if (mnsMain != null)
                {
                    foreach (ToolStripMenuItem mnsMenuItem1 in mnsMain.Items)
                    {
                        ResolveToolStripMenuItem(mnsMenuItem1, veMode, vUI);

                        foreach (object by in mnsMenuItem1.DropDownItems)
                        {
                            if (by is ToolStripMenuItem)
                            {
                                var mnsMenuItem2 = (ToolStripMenuItem)by;
                                ResolveToolStripMenuItem(mnsMenuItem2, veMode, vUI);

                                foreach (object eb in mnsMenuItem2.DropDownItems)
                                {
                                    //'Dropdownitems als zweites folgt!
                                    if (eb is ToolStripMenuItem)
                                    {
                                        ResolveToolStripMenuItem((ToolStripMenuItem)eb, veMode, vUI);
                                    }
                                }
                            }
                        }
                    }
                }

                // Liste aller enthaltenen Steuerelemente
                var liControls = new List<Control>();

                // The root goes first, then the list grows breadth-first, scanned by index like
                // the menu list, so each child's own children are appended after it.
                liControls.Add(frm);
                for (int i = 0; i < liControls.Count; i++)
                {
                    // A child Form and its whole subtree never enter the list, while the root is
                    // kept even when it is a Form.
                    foreach (Control ac in liControls[i].Controls)
                    {
                        // Hier keine Rekursion über Forms!
                        if (!(ac is Form)) liControls.Add(ac);
                    }
                }

                foreach (Control ctrl in liControls)
                {
                    // These flags decide what ResControl touches. bRemoveAmp starts false and only
                    // the second branch can set it.
                    bool bTreatText, bTreatToolTip, bRemoveAmp = false;
                    if (ctrl is Form || ctrl is UserControl)
                    {
                        bTreatText = true;
                        bTreatToolTip = false; // Für Form von Fenster-Kopf bzw. bei UserControl von anderer Stelle. Für Forms ide Beschriftung der Maximieren-Knöpfe (von anderer Stelle).
                        bRemoveAmp = false;
                    }
                    else if (ctrl is Label || ctrl is TextBox || ctrl is ButtonBase || ctrl is UpDownBase || 
                        ctrl is Panel || ctrl is TabPage || ctrl is GroupBox)
                    {
                        // Panel also covers TabPage and the two panels of a SplitContainer, which
                        // derive from Panel, so their Text is translated as well.
                        bTreatText = true;
                        bTreatToolTip = true;
                        bRemoveAmp = ctrl is TabPage; // bei Register-Seiten kein "&" im Text wegen WordWrap
                    }
                    else if (ctrl is ListControl || ctrl is ListView || ctrl is PictureBox || ctrl is RichTextBox // RichTextBox bekommt kein Tastaur-Acc bei Labels
                        )
                    {
                        // RichTextBox derives from TextBoxBase rather than TextBox, so it reaches
                        // this branch and only its tooltip is translated.
                        bTreatText = false;
                        bTreatToolTip = true;
                    }
                    else if (ctrl is TabControl || ctrl is ScrollBar
                        || ctrl is MenuStrip || ctrl is ToolStrip // Menü und Toolstrip vorher explizit, weil die von Form getrennt zu behandeln sind
                        || ctrl is DataGridView || ctrl is PrintPreviewControl || ctrl is WebBrowser || ctrl is SplitContainer)
                    {
                        // Nothing of these controls is translated. A form's main menu strip was
                        // handled above, and StatusStrip also lands here because it derives from
                        // ToolStrip.
                        bTreatText = false;
                        bTreatToolTip = false;
                    }
                    else
                    {
                        // Weitere mit Text?
                        if (ctrl.Name.StrHasContent()) gM.UnexpectedCase(ctrl.Name);
                        // Unlisted types are reported through gM.UnexpectedCase only when they
                        // have a Name, and are then left untouched; unnamed ones pass silently.
                        bTreatText = false;
                        bTreatToolTip = false;
                    }

                    // Every control reaches ResControl, even with both flags false. In
                    // FirstTimeStoreIDs mode such a call still reaches SetTag with zero codes,
                    // which creates an empty cControlTag when Tag is null. In both tag modes any
                    // non-null Tag in the tree must be a cControlTag, or the cast throws and the
                    // pass ends.
                    ResControl(ctrl, ttp, bTreatText, bTreatToolTip, bRemoveAmp, veMode, vUI); // Text und den Tooltip des Steuerelements übersetzen

                    // Teste ob der Font in Ordnung ist
                    if (gV.Confirm())
                    {
                        if (ctrl is Form || ctrl is UserControl)
                        {
                            // Forms and UserControls must still carry the designer default font,
                            // so that child controls inherit it and scale; any other name means
                            // the designer set this.Font explicitly. The requested name is compared:
                            // Mono substitutes fonts it lacks, and Name then tells the substitute.
                            bool bFFontMSSansSerif_DEV = ctrl.Font.OriginalFontName == "Microsoft Sans Serif"; // immer noch auf der Original-Schrift im Designer?

                            // Form and UserControl both derive from ContainerControl, so this cast
                            // always holds in this branch.
                            bool bFNeededAutoScaleModeDpi_DEV = ((ContainerControl)ctrl).AutoScaleMode == AutoScaleMode.Dpi;
                            bool bFOK_DEV = bFFontMSSansSerif_DEV && bFNeededAutoScaleModeDpi_DEV;

                            // A failing form first gets one line per cause, then the two general
                            // advice lines, then one search hint per cause.
                            if (!bFOK_DEV)
                            {
                                if (!bFFontMSSansSerif_DEV)
                                {
                                    msbFontError_DEV.AppendLine(frm.Name + ": " + ctrl.Font.Name + " [Zeile im Designer muss GELÖSCHT werden, so dass this.Font gar nicht festgelegt wird!]");
                                }

                                if (!bFNeededAutoScaleModeDpi_DEV)
                                {
                                    msbFontError_DEV.AppendLine(frm.Name + ": .AutoScaleMode = " + ((ContainerControl)ctrl).AutoScaleMode.ToString() + " [muss .Dpi sein!]");
                                }

                                bFontError_DEV = true;
                                msbFontError_DEV.AppendLine(cUI.NoRes("   ACHTUNG: Für Forms und UserControls darf im Designer kein Font eingestellt werden, und .AutoScaleMode muss .Dpi sein!"));
                                msbFontError_DEV.AppendLine(cUI.NoRes("   Sonst funktioniert die Skalierung nicht, z.B. unter Windows 7 mit 125% oder 150% Vergrößerung (in 'Systemsteuerung - Anzeige')."));
                                if (!bFFontMSSansSerif_DEV)
                                {
                                    msbFontError_DEV.AppendLine(cUI.NoRes("   Hinweis: Suche nach 'this.Font = new System.Drawing.Font(' liefert alle Fehler: im Designer darf this.Font nicht gesetzt werden!"));
                                }

                                if (!bFNeededAutoScaleModeDpi_DEV)
                                {
                                    msbFontError_DEV.AppendLine(cUI.NoRes("   Hinweis: Suche nach 'Forms.AutoScaleMode.Font' bzw. 'Forms.AutoScaleMode.None' liefert alle Fehler: im Designer .AutoScaleMode = .Dpi gesetzt werden!"));
                                }
                            }
                        }
                        else if (!(ctrl is PictureBox || ctrl is ScrollBar || ctrl is DataGridView || ctrl is WebBrowser)
                            && !(ctrl.Font.OriginalFontName == "Arial"
                            || ctrl.Font.OriginalFontName == "Courier New"
                            || ctrl.Font.OriginalFontName == "Tahoma"
                            || ctrl.Font.OriginalFontName == "Segoe UI"
                            || ctrl.Font.OriginalFontName == "Times New Roman"
                            || (ctrl is ToolStrip && ctrl.Font.IsSystemFont))) // the system menu font, which Mono does not name "Segoe UI"
                        {
                            // Sind diese okay?
                            // Test DPI-Override: Test ComboBox mit längerem Text

                            if (ctrl.Name.StrHasContent() && !(vSession.W.WFrame.PnlClientIs(ctrl) || vSession.W.WOutputFrame.PnlClientIs(ctrl)))
                            {
                                // Only named controls are reported, and the client panels of the
                                // frame and output frame are exempt. PictureBox, ScrollBar,
                                // DataGridView and WebBrowser are never checked, and a ToolStrip
                                // may use the system font.
                                bFontError_DEV = true;
                                msbFontError_DEV.AppendLine(frm.Name + "." + ctrl.Name + ": " + ctrl.Font.Name);
                            }
                        }
                    }
                }

                // bFontError_DEV covers only this call, so the message box appears only when this
                // form added findings. The clipboard, however, receives the whole accumulated
                // buffer, including earlier forms.
                if (gV.Confirm() && bFontError_DEV)
                {
                    //'Im Designer ist TopLevel=False.
                    vUI.MsgBoxWithProgramTitle(cUI.NoRes("Font bei einigen Steuerelementen nicht gesetzt (siehe Zwischenablage)!"));
                    Clipboard.Clear();
                    // SetText rejects an empty string, which cannot occur here because the buffer
                    // always holds at least its heading.
                    Clipboard.SetText(msbFontError_DEV.ToString());
                }
            }
            catch (System.Exception ex) { gM.ErrorMsgDev(ex); }
        }

        /// <summary>
        /// Translates one control's Text and tooltip under the given flags. The first-time modes
        /// parse the current strings into codes and replace the text with whatever Res returns.
        /// Refresh mode works only from codes in the tag and changes nothing when a code is 0 or
        /// the resolved string is empty, so a control without stored codes keeps its current text.
        /// </summary>
        private static void ResControl(Control vctrControl, 
             ToolTip ttp, bool vbTreatText, bool vbTreatToolTip, bool vbRemoveAmp,
             cUI.nResolveMode veMode, cUI vUI)
        {
            // Text und den Tooltip des Steuerelements übersetzen

            if (veMode == cUI.nResolveMode.RefreshFromTag)
            {
                // ?  bzw. BeforeResCodeTag
                cTag oTag = ResolveReadTag(vctrControl.Tag);

                // An untagged control reads as code 0 from ResolveReadTag, so it is skipped here.
                if (vbTreatText && oTag.miCodeText > 0)
                {
                    string sRes = vUI.Res(oTag.miCodeText);
                    if (sRes.StrHasContent())
                    {
                        // Gefundene Übersetzung wird eingetragen
                        if (vbRemoveAmp)
                        {
                            // Remove Amp for TabPages (wrap)
                            vctrControl.Text = sRes.SReplace("&", "");
                        }
                        else
                        {
                            vctrControl.Text = sRes;
                        }
                    }
                }

                // An empty resolution keeps the old tooltip in place instead of clearing it.
                if (vbTreatToolTip && oTag.miCodeToolTip > 0)
                {
                    string sRes = vUI.Res(oTag.miCodeToolTip);
                    if (sRes.StrHasContent())
                    {
                        ttp.SetToolTip(vctrControl, sRes);
                    }
                }
            }
            else
            {
                // Stays 0 when the text is not treated, and SetTag ignores 0, so no text code is
                // stored for such controls.
                int iCodeText = 0;

                if (vbTreatText)
                {
                    // Unlike the refresh path, the result of Res is written here without a content
                    // check.
                    cUI.cCode oCodeText = cUI.GetCode(vctrControl.Text);

                    if (vbRemoveAmp)
                    {
                        // Remove Amp for TabPages (wrap)
                        vctrControl.Text = vUI.Res(oCodeText).SReplace("&", "");
                    }
                    else
                    {
                        vctrControl.Text = vUI.Res(oCodeText);
                    }

                    iCodeText = oCodeText.miCode;
                }

                int iCodeToolTip = 0;

                if (vbTreatToolTip)
                {
                    // Only a tooltip that is already set gets translated; a control without one
                    // keeps none and records code 0.
                    string sToolTip = ttp.GetToolTip(vctrControl);
                    if (sToolTip.StrHasContent())
                    {
                        cUI.cCode oCodeToolTip = cUI.GetCode(sToolTip);
                        ttp.SetToolTip(vctrControl, vUI.Res(oCodeToolTip));
                        iCodeToolTip = oCodeToolTip.miCode;
                    }
                }

                // Only this mode records codes. Plain FirstTime translates without touching Tag,
                // so a later RefreshFromTag finds no codes for those controls and leaves them
                // unchanged.
                if (veMode == cUI.nResolveMode.FirstTimeStoreIDs)
                {
                    // Save both to Tag for use in BeforeResCodeTag
                    SetTag(vctrControl, iCodeText, iCodeToolTip);
                }
            }
        }

        /// <summary>
        /// Stores the text and tooltip codes in the control's cControlTag, creating one when Tag is
        /// null; a Tag of any other type makes the cast throw. Zero codes are skipped, so a value
        /// stored earlier under that key survives. Example: codes (12, 0) set the Text key to 12
        /// and leave any ToolTipText value already present.
        /// </summary>
        private static void SetTag(Control vctrControl, int viCodeText, int viCodeToolTip)
        {
            Vok.Core.UI.cControlTag oTag = null;

            if ((vctrControl.Tag == null))
            {
                oTag = new Vok.Core.UI.cControlTag();
                vctrControl.Tag = oTag;
            }
            else
            {
                oTag = (Vok.Core.UI.cControlTag)vctrControl.Tag;
            }

            if (viCodeText > 0)
            {
                oTag.SetValue(Vok.Core.UI.cControlTag.nKeyInt.Text, viCodeText);
            }

            if (viCodeToolTip > 0)
            {
                oTag.SetValue(Vok.Core.UI.cControlTag.nKeyInt.ToolTipText, viCodeToolTip);
            }
        }

        /// <summary>
        /// Follows the same rules as the Control overload; it is separate because MenuItem is not a
        /// Control. Its only caller, ResolveMenuItem, always passes tooltip code 0.
        /// </summary>
        private static void SetTag(MenuItem vmmuMenuItem, int viCodeText, int viCodeToolTip)
        {
            Vok.Core.UI.cControlTag oTag = null;

            if ((vmmuMenuItem.Tag == null))
            {
                oTag = new Vok.Core.UI.cControlTag();
                vmmuMenuItem.Tag = oTag;
            }
            else
            {
                oTag = (Vok.Core.UI.cControlTag)vmmuMenuItem.Tag;
            }

            if (viCodeText > 0)
            {
                oTag.SetValue(Vok.Core.UI.cControlTag.nKeyInt.Text, viCodeText);
            }

            if (viCodeToolTip > 0)
            {
                oTag.SetValue(Vok.Core.UI.cControlTag.nKeyInt.ToolTipText, viCodeToolTip);
            }
        }

        /// <summary>
        /// Follows the same rules again, for strip menu items, which can carry both a text code and
        /// a tooltip code.
        /// </summary>
        private static void SetTag(ToolStripMenuItem vmmuMenuItem, int viCodeText, int viCodeToolTip)
        {
            Vok.Core.UI.cControlTag oTag = null;

            if ((vmmuMenuItem.Tag == null))
            {
                oTag = new Vok.Core.UI.cControlTag();
                vmmuMenuItem.Tag = oTag;
            }
            else
            {
                oTag = (Vok.Core.UI.cControlTag)vmmuMenuItem.Tag;
            }

            if (viCodeText > 0)
            {
                oTag.SetValue(Vok.Core.UI.cControlTag.nKeyInt.Text, viCodeText);
            }

            if (viCodeToolTip > 0)
            {
                oTag.SetValue(Vok.Core.UI.cControlTag.nKeyInt.ToolTipText, viCodeToolTip);
            }
        }

        /// <summary>
        /// A classic MenuItem has no tooltip, so only its text is translated, and refresh reads
        /// only the text code.
        /// </summary>
        private static void ResolveMenuItem(MenuItem vmmuItem, cUI.nResolveMode veMode, cUI vUI)
        {
            // Text und Tooltip des Menü übersetzen

            if (veMode == cUI.nResolveMode.RefreshFromTag)
            {
                // ?  bzw. BeforeResCodeTag
                cTag otTag = ResolveReadTag(vmmuItem.Tag);
                if (otTag.miCodeText > 0)
                {
                    string sRes = vUI.Res(otTag.miCodeText);

                    if (sRes.StrHasContent())
                    {
                        vmmuItem.Text = sRes;
                    }
                }
            }
            else
            {
                cUI.cCode oCode = cUI.GetCode(vmmuItem.Text);
                // Written without a content check, whereas on refresh an empty result keeps the
                // old text.
                vmmuItem.Text = vUI.Res(oCode);

                if (veMode == cUI.nResolveMode.FirstTimeStoreIDs)
                {
                    // Save to Tag for use in BeforeResCodeTag
                    SetTag(vmmuItem, oCode.miCode, 0);
                }
            }
        }

        /// <summary>
        /// Translates both Text and ToolTipText of a strip menu item, following the same mode rules
        /// as ResControl.
        /// </summary>
        private static void ResolveToolStripMenuItem(ToolStripMenuItem vmmuItem, cUI.nResolveMode veMode, cUI vUI)
        {
            // Text und Tooltip des Menü übersetzen

            if (veMode == cUI.nResolveMode.RefreshFromTag)
            {
                // ?  bzw. BeforeResCodeTag
                cTag otTag = ResolveReadTag(vmmuItem.Tag);
                if (otTag.miCodeText > 0)
                {
                    string sRes = vUI.Res(otTag.miCodeText);
                    if (sRes.StrHasContent())
                    {
                        vmmuItem.Text = sRes;
                    }
                }
                if (otTag.miCodeToolTip > 0)
                {
                    string sRes = vUI.Res(otTag.miCodeToolTip);
                    if (sRes.StrHasContent())
                    {
                        vmmuItem.ToolTipText = sRes;
                    }
                }
            }
            else
            {
                cUI.cCode oCodeText = cUI.GetCode(vmmuItem.Text);
                vmmuItem.Text = vUI.Res(oCodeText);
                int iCodeText = oCodeText.miCode;

                int iCodeToolTip = 0;
                // An empty or null tooltip is not parsed and records code 0, so refresh later
                // leaves it alone.
                if (string.IsNullOrEmpty(vmmuItem.ToolTipText))
                {
                    iCodeToolTip = 0;
                }
                else
                {
                    cUI.cCode oCodeToolTip = cUI.GetCode(vmmuItem.ToolTipText);
                    vmmuItem.ToolTipText = vUI.Res(oCodeToolTip);
                    iCodeToolTip = oCodeToolTip.miCode;
                }

                if (veMode == cUI.nResolveMode.FirstTimeStoreIDs)
                {
                    // Save both to Tag for use in BeforeResCodeTag
                    SetTag(vmmuItem, iCodeText, iCodeToolTip);
                }
            }
        }

        /// <summary>
        /// Converts a Tag into a cTag. A null Tag yields codes (0, 0), which every caller treats as
        /// nothing stored; any other value must be a cControlTag, or the cast throws.
        /// </summary>
        private static cTag ResolveReadTag(object vobjTag)
        {
            if ((vobjTag == null))
            {
                return new cTag(0, 0);
            }
            else
            {
                var oTag = (Vok.Core.UI.cControlTag)vobjTag;
                return new cTag(oTag.GetValue(Vok.Core.UI.cControlTag.nKeyInt.Text), oTag.GetValue(Vok.Core.UI.cControlTag.nKeyInt.ToolTipText));
            }
        }

        #endregion
    }
}
