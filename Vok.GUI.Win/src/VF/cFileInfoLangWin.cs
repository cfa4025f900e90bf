/*
 * Connects a language-settings panel made of WinForms controls to the cFileInfoLangUI base class.
 * The constructor wraps six combo boxes in cIsoLangSelWin and passes them to the base, and keeps
 * the remaining controls in fields. The base class drives the panel through these overrides: Init*
 * methods fill a combo box with items, index properties get and set the selected position, and
 * text properties get and set the caption and special characters. A combo box's Init* call must
 * come before its index is set, because InitCbo clears the items and with them any selection
 * already made.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.VF;
using Vok.GUI.Win;
using Vok.Core.Lang;
using Vok.GUI.Win.Lang;
using System.Drawing;

namespace Vok.GUI.Win.VF
{
    /// <summary>
    /// Each override works on exactly one control, so adding a setting takes a field, a constructor
    /// parameter and the matching override.
    /// </summary>
    internal class cFileInfoLangWin :
        cFileInfoLangUI
    {
        
        private TextBox mtxtLangCaption;

        private ComboBox mcboHapiLang;

        private ComboBox mcboDefStyWrd;
        private ComboBox mcboDefStyPhr;
        private ComboBox mcboDefStyAddInf;

        private ComboBox mcboMainCS;
        private ComboBox mcboCommonCS;

        private TextBox mtxtSpecialChar;

        private ComboBox mcboImeSupport;
        private ComboBox mcboAlignMirror;
        private ComboBox mcboAddInfSymbol;

        private ComboBox mcboVocCaptForm;
        private ComboBox mcboVocCaptComment;
        private ComboBox mcboVocCaptAddInf;
        private ComboBox mcboVocCaptPhr;

        private ComboBox mcboAutoRigUseInf;

        /// <summary>
        /// The language combo box and the five media-collection combo boxes go only to the base
        /// through cIsoLangSelWin wrappers and are not stored here. Every other control is stored
        /// in a field for the overrides below.
        /// </summary>
        internal cFileInfoLangWin(
            ComboBox vcboLang,
            TextBox vtxtLangCaption,
            ComboBox vcboUseMediaCollsAud,
            ComboBox vcboUseMediaCollsPic,
            ComboBox vcboUseMediaCollsVid,
            ComboBox vcboUseMediaCollsTxt,
            ComboBox vcboUseMediaCollsPho,

            ComboBox vcboHapiLang,

            ComboBox vcboDefStyWrd,
            ComboBox vcboDefStyPhr,
            ComboBox vcboDefStyAddInf,

            ComboBox vcboMainCS,
            ComboBox vcboCommonCS,

            TextBox vtxtSpecialChar,

            ComboBox vcboImeSupport,
            ComboBox vcboAlignMirror,
            ComboBox vcboAddInfSymbol,

            ComboBox vcboVocCaptForm,
            ComboBox vcboVocCaptComment,
            ComboBox vcboVocCaptAddInf,
            ComboBox vcboVocCaptPhr,

            ComboBox vcboAutoRigUseInf
        ) :
            base(
            new cIsoLangSelWin(vcboLang),
            new cIsoLangSelWin(vcboUseMediaCollsAud),
            new cIsoLangSelWin(vcboUseMediaCollsPic),
            new cIsoLangSelWin(vcboUseMediaCollsVid),
            new cIsoLangSelWin(vcboUseMediaCollsTxt),
            new cIsoLangSelWin(vcboUseMediaCollsPho)
            )
        {

            mtxtLangCaption = vtxtLangCaption;

            mcboHapiLang = vcboHapiLang;

            mcboDefStyWrd = vcboDefStyWrd;
            mcboDefStyPhr = vcboDefStyPhr;
            mcboDefStyAddInf = vcboDefStyAddInf;

            mcboMainCS = vcboMainCS;
            mcboCommonCS = vcboCommonCS;

            mtxtSpecialChar = vtxtSpecialChar;

            mcboImeSupport = vcboImeSupport;
            mcboAlignMirror = vcboAlignMirror;
            mcboAddInfSymbol = vcboAddInfSymbol;

            mcboVocCaptForm = vcboVocCaptForm;
            mcboVocCaptComment = vcboVocCaptComment;
            mcboVocCaptAddInf = vcboVocCaptAddInf;
            mcboVocCaptPhr = vcboVocCaptPhr;

            mcboAutoRigUseInf = vcboAutoRigUseInf;
        }

        /// <summary>
        /// This is write-only, so the base can hide or show the combo box but never read its
        /// visibility back.
        /// </summary>
        protected override bool HapiLangVisible
        {
            set
            {
                mcboHapiLang.Visible = value;
            }
        }

        /// <summary>
        /// Each Init* override passes its item list to InitCbo for its own combo box. The position
        /// of a string in vsItems becomes the index that the matching index property reads and
        /// writes.
        /// </summary>
        protected override void InitHapiLang(string[] vsItems)
        {
            InitCbo(mcboHapiLang, vsItems);
        }

        protected override void InitImeSupport(string[] vsItems)
        {
            InitCbo(mcboImeSupport, vsItems);
        }

        protected override void InitAlignMirror(string[] vsItems)
        {
            InitCbo(mcboAlignMirror, vsItems);
        }

        protected override void InitAddInfSymbol(string[] vsItems)
        {
            InitCbo(mcboAddInfSymbol, vsItems);
        }

        protected override void InitVocCaptComment(string[] vsItems)
        {
            InitCbo(mcboVocCaptComment, vsItems);
        }

        protected override void InitVocCaptAddInf(string[] vsItems)
        {
            InitCbo(mcboVocCaptAddInf, vsItems);
        }

        protected override void InitVocCaptForm(string[] vsItems)
        {
            InitCbo(mcboVocCaptForm, vsItems);
        }

        protected override void InitVocCaptPhr(string[] vsItems)
        {
            InitCbo(mcboVocCaptPhr, vsItems);
        }

        protected override void InitAutoRigUseInf(string[] vsItems)
        {
            InitCbo(mcboAutoRigUseInf, vsItems);
        }



        protected override void InitMainCS(string[] vsItems)
        {
            InitCbo(mcboMainCS, vsItems);
        }

        protected override void InitCommonCS(string[] vsItems)
        {
            InitCbo(mcboCommonCS, vsItems);
        }

        protected override void InitDefaultStyWrd(string[] vsItems)
        {
            InitCbo(mcboDefStyWrd, vsItems);
        }

        protected override void InitDefaultStyPhr(string[] vsItems)
        {
            InitCbo(mcboDefStyPhr, vsItems);
        }

        protected override void InitDefaultStyAddInf(string[] vsItems)
        {
            InitCbo(mcboDefStyAddInf, vsItems);
        }

        /// <summary>
        /// Items are cleared before the new range is added, so a second call replaces the list and
        /// does not append to it. For example, calling this twice with three strings leaves three
        /// items, not six. Clearing also drops the current selection, so any index set earlier must
        /// be set again.
        /// </summary>
        private void InitCbo(ComboBox vcbo, string[] vsItems)
        {
            vcbo.Items.Clear();
            vcbo.Items.AddRange(vsItems);
        }

        #region cbo-Indices - styles
        /// <summary>
        /// Every index property follows this pattern: the getter returns SelectedIndex, which is -1
        /// while nothing is selected, and the setter goes through gF.SetCbo rather than assigning
        /// SelectedIndex directly. A value is only meaningful as a position in the list that the
        /// matching Init* call loaded.
        /// </summary>
        protected override int DefaultStyWrd
        {
            get { return mcboDefStyWrd.SelectedIndex; }
            set { gF.SetCbo(mcboDefStyWrd, value); }
        }

        protected override int DefaultStyPhr
        {
            get { return mcboDefStyPhr.SelectedIndex; }
            set { gF.SetCbo(mcboDefStyPhr, value); }
        }

        protected override int DefaultStyAddInf
        {
            get { return mcboDefStyAddInf.SelectedIndex; }
            set { gF.SetCbo(mcboDefStyAddInf, value); }
        }

        protected override int MainCSIndex
        {
            get { return mcboMainCS.SelectedIndex; }
            set { gF.SetCbo(mcboMainCS, value); }
        }

        protected override int CommonCSIndex
        {
            get { return mcboCommonCS.SelectedIndex; }
            set { gF.SetCbo(mcboCommonCS, value); }
        }

        /// <summary>
        /// The text box holds the special characters as a plain string, with no parsing or
        /// validation here. SetSpecialCharFont below controls the font they are shown in.
        /// </summary>
        protected override string SpecialChars
        {
            get { return mtxtSpecialChar.Text; }
            set { mtxtSpecialChar.Text = value; }
        }

        protected override int ImeSupportIndex
        {
            get { return mcboImeSupport.SelectedIndex; }
            set { gF.SetCbo(mcboImeSupport, value); }
        }

        protected override int AlignMirrorIndex
        {
            get { return mcboAlignMirror.SelectedIndex; }
            set { gF.SetCbo(mcboAlignMirror, value); }
        }

        protected override int AddInfSymbolIndex
        {
            get { return mcboAddInfSymbol.SelectedIndex; }
            set { gF.SetCbo(mcboAddInfSymbol, value); }
        }


        protected override int VocCaptFormIndex
        {
            get { return mcboVocCaptForm.SelectedIndex; }
            set { gF.SetCbo(mcboVocCaptForm, value); }
        }

        protected override int VocCaptCommentIndex
        {
            get { return mcboVocCaptComment.SelectedIndex; }
            set { gF.SetCbo(mcboVocCaptComment, value); }
        }

        protected override int VocCaptAddInfIndex
        {
            get { return mcboVocCaptAddInf.SelectedIndex; }
            set { gF.SetCbo(mcboVocCaptAddInf, value); }
        }

        protected override int VocCaptPhrIndex
        {
            get { return mcboVocCaptPhr.SelectedIndex; }
            set { gF.SetCbo(mcboVocCaptPhr, value); }
        }
        #endregion


        /// <summary>
        /// Unlike most of its neighbours, this property has no Index suffix, but it still gets and
        /// sets a combo-box position through the same pattern.
        /// </summary>
        protected override int AutoRigUseInf
        {
            get { return mcboAutoRigUseInf.SelectedIndex; }
            set { gF.SetCbo(mcboAutoRigUseInf, value); }
        }

        /// <summary>
        /// This index refers to the list loaded by InitHapiLang. It can be read or set even while
        /// HapiLangVisible has hidden the control.
        /// </summary>
        protected override int HapiLangIndex
        {
            get { return mcboHapiLang.SelectedIndex; }
            set { gF.SetCbo(mcboHapiLang, value); }
        }


        /// <summary>
        /// This is the text box's current text, passed through unchanged in both directions.
        /// </summary>
        protected override string LangCaption
        {
            get { return mtxtLangCaption.Text; }
            set { mtxtLangCaption.Text = value; }
        }

        /// <summary>
        /// Only the font name and the character set vhCharSet change. The size and style are copied
        /// from the text box's current font and passed to gV.NewSecureFont with GraphicsUnit.Point.
        /// </summary>
        protected override void SetSpecialCharFont(string vsName, Int16 vhCharSet)
        {
            // The text is saved here and cleared before the font is swapped. It is then put back,
            // so the same characters are shown again under the new font.
            string Text = mtxtSpecialChar.Text;
            mtxtSpecialChar.Text = "";
            mtxtSpecialChar.Font = gV.NewSecureFont(vsName, mtxtSpecialChar.Font.Size,
                          mtxtSpecialChar.Font.Style,
                          System.Drawing.GraphicsUnit.Point, vhCharSet);
            mtxtSpecialChar.Text = Text;
        }
    }
}
