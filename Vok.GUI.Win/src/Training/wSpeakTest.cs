/*
 * Lets the user pick an entry from a list of wave files, see it drawn and hear it played, with
 * optional smoothing and pitch steps applied first. The form keeps no data of its own: uSpeakTest
 * loads, processes, draws and plays. The form passes it the list selection, button clicks and
 * paint calls, then invalidates picWav_1 so the next Paint redraws from uSpeakTest's state. All
 * three check boxes start checked, so by default choosing an entry smooths it with both pitch
 * steps before it is drawn and played.
 */
#region UsedNamespaces

using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

#endregion
namespace Vok.GUI.Win.Training
{

    /// <summary>
    /// Speech test dialog. Selecting a recording loads it, then either smooths it or draws and
    /// plays it as it is.
    /// </summary>
    internal class wSpeakTest : Form
    {
        // Form wSpeakTest

        const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.SpeakTest;
        /// <summary>
        /// Source of all drawing data; Paint passes only the Graphics, the back colour and the
        /// size.
        /// </summary>
        Vok.Core.Training.uSpeakTest mU;

        /// <summary>
        /// False during InitializeComponent and New2; the selection handler checks it.
        /// </summary>
        bool mbInitializeDone;
        cSessionWin mSession;

        Vok.Core.cUI mUI;

        private System.ComponentModel.IContainer components;
        private Button cmdPitchSmoothenCurve;
        private CheckBox chkPitchSmoothenCurve;
        private Button cmdPitchSmoothe;
        private CheckBox chkPitchSmoothe;
        private CheckBox chkSmoothenImmed;
        private Button cmdSmoothen;
        private ListBox lstWav;
        private PictureBox picWav_1;
        private ToolTip ToolTip1;


        internal wSpeakTest(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new Vok.Core.Training.uSpeakTest(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            // Unlike wPause, this form has no Size members that hide the base ones, so the flag
            // matters only to lstWav_SelectedIndexChanged.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mU.New2();
            mbInitializeDone = true;
        }

        /// <summary>
        /// Order matters: PrepareShow runs before LstWavItems is read to fill the list, and the
        /// list is filled before the modal show.
        /// </summary>
        internal void Show_UNUSED(Vok.Core.Training.uSpeakTest.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            gF.InitLst(lstWav, mU.LstWavItems);
            mSession.W.ShowModalForm(meForm, this);
        }

        void Form_Activated(System.Object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        void Form_Shown(System.Object sender, System.EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            Vok.Core.gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.Speak);
        }

        void lstWav_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selection changes raised before the constructor finishes are ignored.
            if (!mbInitializeDone)
            {
                return;
            }
            // When the selection is cleared, SelectedItem is null and there is nothing to load.
            if (lstWav.SelectedItem == null)
            {
                return;
            }
            // The selected item's text is passed as is; uSpeakTest loads the entry by that text.
            mU.LstWav_SelectedIndexChanged(lstWav.SelectedItem.ToString());

            // With "Sofort glätten" checked (the default), CmdSmoothen does the redraw and
            // playback. If CanSmoothen is false there, nothing is drawn or played.
            if (chkSmoothenImmed.Checked)
            {
                CmdSmoothen();
            }
            else
            {
                PicWav1Invalidate();
                // Invalidate only queues a repaint, so the waveform is drawn after control returns
                // to the message loop, which is after PlayWavFile has been called.
                mU.PlayWavFile();
            }
        }

        void picWav_1_Paint(System.Object sender, PaintEventArgs e)
        {
            // The current client size is passed on every paint, because the box is anchored left
            // and right and widens with the form.
            mU.PicWav_1_Paint(e.Graphics, picWav_1.BackColor, picWav_1.ClientSize);
        }

        void cmdSmoothen_Click(System.Object sender, System.EventArgs e)
        {
            CmdSmoothen();
        }
        void CmdSmoothen()
        {
            // This guard covers both the Glätten button and the immediate-smoothing path from the
            // list.
            if (!mU.CanSmoothen)
            {
                return;
            }
            // The two check boxes pick which pitch steps run with the smoothing. The returned
            // string becomes the window title.
            string strtitle = mU.CmdSmoothen(chkPitchSmoothe.Checked, chkPitchSmoothenCurve.Checked);
            cFormsWin.SetFrmTitle(this, meForm, strtitle);
            PicWav1Invalidate();
            mU.PlayWavFile();
        }

        void cmdPitchSmoothe_Click(System.Object sender, System.EventArgs e)
        {
            // Unlike CmdSmoothen, this only redraws and does not play.
            mU.CmdPitchSmoothe();
            PicWav1Invalidate();
        }

        void cmdPitchSmoothenCurve_Click(System.Object sender, System.EventArgs e)
        {
            // Like cmdPitchSmoothe, this only redraws and does not play.
            mU.CmdPitchSmoothenCurve();
            PicWav1Invalidate();
        }


        internal void HideForm()
        {
            // Passes the same form value as meForm, written out, with false where wPause passes
            // true.
            mSession.W.FormHide(this, Vok.Core.cForms.nForm.SpeakTest, false);
        }

        private void PicWav1Invalidate()
        {
            // Single place that asks for a redraw; the resulting Paint calls mU.PicWav_1_Paint.
            picWav_1.Invalidate();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally makes sure base.Dispose runs even if disposing the components throws.
            try
            {
                if (disposing && components != null)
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
        /// lstWav is anchored top, bottom and left, so it grows only in height. picWav_1 grows only
        /// in width. Any selection event raised during this method is ignored, because
        /// mbInitializeDone is still false.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdPitchSmoothenCurve = new Button();
            this.chkPitchSmoothenCurve = new CheckBox();
            this.cmdPitchSmoothe = new Button();
            this.chkPitchSmoothe = new CheckBox();
            this.chkSmoothenImmed = new CheckBox();
            this.cmdSmoothen = new Button();
            this.lstWav = new ListBox();
            this.picWav_1 = new PictureBox();
            this.ToolTip1 = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picWav_1)).BeginInit();
            this.SuspendLayout();
            //
            // cmdPitchSmoothenCurve
            //
            this.cmdPitchSmoothenCurve.Location = new Point(232, 376);
            this.cmdPitchSmoothenCurve.Name = "cmdPitchSmoothenCurve";
            this.cmdPitchSmoothenCurve.Size = new Size(160, 24);
            this.cmdPitchSmoothenCurve.TabIndex = 16;
            this.cmdPitchSmoothenCurve.Text = "Frequenzkurve glätten§§§§";
            this.cmdPitchSmoothenCurve.UseVisualStyleBackColor = true;
            this.cmdPitchSmoothenCurve.Click += new System.EventHandler(this.cmdPitchSmoothenCurve_Click);
            //
            // chkPitchSmoothenCurve
            //
            this.chkPitchSmoothenCurve.AutoSize = true;
            this.chkPitchSmoothenCurve.Checked = true;
            this.chkPitchSmoothenCurve.CheckState = CheckState.Checked;
            this.chkPitchSmoothenCurve.Location = new Point(232, 408);
            this.chkPitchSmoothenCurve.Name = "chkPitchSmoothenCurve";
            this.chkPitchSmoothenCurve.Size = new Size(185, 17);
            this.chkPitchSmoothenCurve.TabIndex = 15;
            this.chkPitchSmoothenCurve.Text = "Frequenzkurve sofort glätten§§§§";
            this.chkPitchSmoothenCurve.UseVisualStyleBackColor = true;
            //
            // cmdPitchSmoothe
            //
            this.cmdPitchSmoothe.Location = new Point(232, 320);
            this.cmdPitchSmoothe.Name = "cmdPitchSmoothe";
            this.cmdPitchSmoothe.Size = new Size(160, 24);
            this.cmdPitchSmoothe.TabIndex = 14;
            this.cmdPitchSmoothe.Text = "Sprünge reduzieren§§§§";
            this.cmdPitchSmoothe.UseVisualStyleBackColor = true;
            this.cmdPitchSmoothe.Click += new System.EventHandler(this.cmdPitchSmoothe_Click);
            //
            // chkPitchSmoothe
            //
            this.chkPitchSmoothe.AutoSize = true;
            this.chkPitchSmoothe.Checked = true;
            this.chkPitchSmoothe.CheckState = CheckState.Checked;
            this.chkPitchSmoothe.Location = new Point(232, 352);
            this.chkPitchSmoothe.Name = "chkPitchSmoothe";
            this.chkPitchSmoothe.Size = new Size(171, 17);
            this.chkPitchSmoothe.TabIndex = 13;
            this.chkPitchSmoothe.Text = "Sprünge sofort reduzieren§§§§";
            this.chkPitchSmoothe.UseVisualStyleBackColor = true;
            //
            // chkSmoothenImmed
            //
            this.chkSmoothenImmed.AutoSize = true;
            this.chkSmoothenImmed.Checked = true;
            this.chkSmoothenImmed.CheckState = CheckState.Checked;
            this.chkSmoothenImmed.Location = new Point(232, 288);
            this.chkSmoothenImmed.Name = "chkSmoothenImmed";
            this.chkSmoothenImmed.Size = new Size(113, 17);
            this.chkSmoothenImmed.TabIndex = 12;
            this.chkSmoothenImmed.Text = "Sofort glätten§§§§";
            this.chkSmoothenImmed.UseVisualStyleBackColor = true;
            //
            // cmdSmoothen
            //
            this.cmdSmoothen.Location = new Point(232, 256);
            this.cmdSmoothen.Name = "cmdSmoothen";
            this.cmdSmoothen.Size = new Size(160, 24);
            this.cmdSmoothen.TabIndex = 11;
            this.cmdSmoothen.Text = "Glätten§§§§";
            this.cmdSmoothen.UseVisualStyleBackColor = true;
            this.cmdSmoothen.Click += new System.EventHandler(this.cmdSmoothen_Click);
            //
            // lstWav
            //
            this.lstWav.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lstWav.FormattingEnabled = true;
            this.lstWav.Location = new Point(40, 256);
            this.lstWav.Name = "lstWav";
            this.lstWav.Size = new Size(184, 264);
            this.lstWav.TabIndex = 10;
            this.lstWav.SelectedIndexChanged += new System.EventHandler(this.lstWav_SelectedIndexChanged);
            //
            // picWav_1
            //
            this.picWav_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.picWav_1.BorderStyle = BorderStyle.FixedSingle;
            this.picWav_1.Location = new Point(16, 16);
            this.picWav_1.Name = "picWav_1";
            this.picWav_1.Size = new Size(754, 232);
            this.picWav_1.TabIndex = 9;
            this.picWav_1.TabStop = false;
            this.picWav_1.Paint += new PaintEventHandler(this.picWav_1_Paint);
            //
            // wSpeakTest
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(784, 530);
            this.Controls.Add(this.cmdPitchSmoothenCurve);
            this.Controls.Add(this.chkPitchSmoothenCurve);
            this.Controls.Add(this.cmdPitchSmoothe);
            this.Controls.Add(this.chkPitchSmoothe);
            this.Controls.Add(this.chkSmoothenImmed);
            this.Controls.Add(this.cmdSmoothen);
            this.Controls.Add(this.lstWav);
            this.Controls.Add(this.picWav_1);
            this.Name = "wSpeakTest";
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picWav_1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
