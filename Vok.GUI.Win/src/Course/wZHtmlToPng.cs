/*
 * Renders a series of HTML source pages in an embedded WebBrowser and saves each one as an image
 * file by copying the browser's area straight from the screen. Show hands the arguments to the
 * uZHtmlToPng object and opens the form modally. The Form_Shown handler then loops over the files:
 * it navigates, waits while pumping messages, captures the screen, optionally crops white margins,
 * and records each destination path through mU.AddToResult. Afterwards it blanks the page and
 * hides the form, which lets Show return mU.Result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.Course;
using static Vok.Core.cForms;

namespace Vok.GUI.Win.Course
{
    internal class wZHtmlToPng : Form
    {

        /// <summary>
        /// Identifies this form to the shared helpers (resources, colors, scaling, show/hide) that
        /// are called throughout the class.
        /// </summary>
        const nForm meForm = nForm.ZHtmlToPng;

        // Standardinstanzen von Windows-Formularen überschreiben den Erstellungscode für den Dispose-Vorgang, um zu ausführen, zu bereinigen.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Für den Windows Form-Designer ist die folgende Prozedur erforderlich.
        // Sie kann mit dem Windows Form-Designer geändert werden. Ändern Sie sie nicht mit dem Code-Editor.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed to cUIWin.Res in the constructor together with the form, so resource texts for
        /// tooltips can be attached.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip1;
        /// <summary>
        /// Stays false while InitializeComponent runs, so the Size and ClientSize setters can tell
        /// designer sizing apart from later changes. It is set to true at the end of the
        /// constructor.
        /// </summary>
        private bool mbInitializeDone;

        /// <summary>
        /// TopMost and the fixed tool-window border matter here, because the capture reads real
        /// screen pixels: any window overlapping the browser area would end up in the saved image.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(1024, 768);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MinimizeBox = false;
            Name = "wZHtmlToPng";
            Text = "HtmlToPng - ACHTUNG, während der Berechnung darf nichts über diesem Fenster liegen!";
            Shown += new System.EventHandler(Form_Shown);
            TopMost = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// Holds the non-visual side of the dialog: it prepares the run, receives each written path
        /// and supplies the final Result array.
        /// </summary>
        private uZHtmlToPng mU;
        private readonly cSessionWin mSession;
        private readonly cUI mUI;
        private readonly cControlsV7Win mControlsV7;

        private System.Windows.Forms.WebBrowser wbrBrowser;

        /// <summary>
        /// The order matters. mU is created before InitializeComponent, and mU.New2 is called only
        /// after the controls, resources and colors are set up.
        /// </summary>
        internal wZHtmlToPng(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uZHtmlToPng(mSession);

            InitializeComponent();

            // die WebBrowser-Anzeige im Form erstellen:
            wbrBrowser = new WebBrowser();
            // Docking fills the 1024x768 client area, so every capture has the browser's full
            // client size unless it is cropped.
            wbrBrowser.Dock = DockStyle.Fill;
            wbrBrowser.Location = new System.Drawing.Point(0, 0);
            wbrBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            wbrBrowser.Name = "wbrBrowser";
            wbrBrowser.ScriptErrorsSuppressed = true; // keine Script-Error-Meldungen anzeigen, das sollte klappen, sonst erhalten wir unschöne Screenshots!
            wbrBrowser.ScrollBarsEnabled = false; // keine Scrollbars anzeigen, das sollte klappen, sonst erhalten wir unschöne Screenshots!
            wbrBrowser.Size = new System.Drawing.Size(1024, 768);
            wbrBrowser.TabIndex = 0;
            wbrBrowser.WebBrowserShortcutsEnabled = false; // Da unerwünschte Tastenfolgen im Browser den Screenshot-Prozess stoeren würden, werden alle Tastatur-Bedienelemente des WebBrowsers deaktiviert (z. B. Alt + Pfeiltaste links, Backspace, Strg + '+' / '-').
            Controls.Add(wbrBrowser);

            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            mControlsV7 = new cControlsV7Win(this);

            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);

            mU.New2();

            mbInitializeDone = true;
        }

        /// <summary>
        /// Blocks in ShowModalForm while Form_Shown processes every file. mShowArgs has to be
        /// stored first, because Form_Shown reads it.
        /// </summary>
        internal string[] Show(uZHtmlToPng.cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mU.PrepareShow(vArgs);

            mSession.W.ShowModalForm(meForm, this);

            mU.EndShow();
            return mU.Result;
        }

        public new System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // The helper receives the init flag and the form id before the base size changes,
                // so it can adjust auto-scaling for the new value.
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }
        public new System.Drawing.Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }

        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        private uZHtmlToPng.cShowArgs mShowArgs;

        /// <summary>
        /// All conversion work runs here, inside the Shown event, so the window is already visible
        /// on screen when the first capture is taken.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e)
        {

            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();

            mSession.SetHelpTopic(this, cHelp.nTopic.Unknown);

            // With FileCount 0 the loop body never runs, and the form blanks the browser and
            // closes at once with an empty run.
            for (int I = 0, loopTo = mShowArgs.FileCount - 1; I <= loopTo; I++)
            {
                // Quellseite nachladen:
                string sSource = mShowArgs.SourcePth(I);
                // The URL setter returns before the page has loaded. Only the Wait call that
                // follows gives the browser time to render.
                wbrBrowser.Url = new Uri(sSource);
                // und warten
                Wait(mShowArgs.Wait_s);

                // Screenshot von der reinen Browseranzeige erstellen
                string sDest = mShowArgs.DestPth(I);
                SaveScreenshot(mShowArgs.DestFormat, mShowArgs.CutWhiteRims, sDest);

                // In den Datensatz die Zieldatei eintragen, den Rest erledigt das Programm:
                mU.AddToResult(I, sDest);
            }

            // Seite entladen:
            wbrBrowser.Url = new Uri("about:blank");

            // Form beenden:
            OK();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close request made by the user is turned into a hide through OK, and the real
            // close is cancelled, so the form object stays usable for the caller.
            if (gF.UserIsClosing(e))
            {
                gF.ValidateControls(this);
                OK();
                e.Cancel = true;
            }
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            e.Cancel = true;
        }

        /// <summary>
        /// Polls the clock every 50 ms and calls Application.DoEvents between checks, so the
        /// browser can load and paint while this handler is still running. A wait of 0 or less
        /// returns immediately without pumping any messages. For example, 2.0 s gives about 40
        /// iterations.
        /// </summary>
        private void Wait(double vdWait_s)
        {
            var dt = System.DateTime.Now;
            while (System.DateTime.Now.Subtract(dt).TotalSeconds < vdWait_s)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private void SaveScreenshot(ImageFormat veFormat, bool vbCutWhiteRims, string vsDestPth)
        {

            // Makes sure the target directory exists before the bitmap is saved.
            gIO.CreateDiryForPth(vsDestPth);

            // Screenshot vom Browser-Anzeigebereich (ohne Rahmen) erstellen (die Tastaturbefehle wurden per Eigenschaft deaktiviert)
            var pnt = wbrBrowser.PointToScreen(new System.Drawing.Point(0, 0));
            // The captured rectangle starts at the browser's top-left screen point and has the
            // browser's client size, so the form border is not included.
            var siz = wbrBrowser.ClientSize;
            var bmp = new System.Drawing.Bitmap(siz.Width, siz.Height);
            var gpx = System.Drawing.Graphics.FromImage(bmp);
            gpx.CopyFromScreen(pnt.X, pnt.Y, 0, 0, siz);

            // alle weissen Seitenränder abschneiden, falls das Auto-Cut aktiv ist:
            if (vbCutWhiteRims)
            {
                // Each scan limits the next one. Bottom searches only below top, left searches
                // only the rows top..bottom, and right searches only right of left.
                int iFirstContentLineAtTop = FirstContentLineAtTop(bmp);
                int iFirstContentLineAtBottom = FirstContentLineAtBottom(bmp, iFirstContentLineAtTop);
                int iFirstContentLineLeft = FirstContentLineLeft(bmp, iFirstContentLineAtTop, iFirstContentLineAtBottom);
                int iFirstContentLineRight = FirstContentLineRight(bmp, iFirstContentLineAtTop, iFirstContentLineAtBottom, iFirstContentLineLeft);
                int iWid = iFirstContentLineRight + 1 - iFirstContentLineLeft;
                int iHgt = iFirstContentLineAtBottom + 1 - iFirstContentLineAtTop;
                // On a page that is all white, top returns Height and bottom returns Height-1, so
                // iHgt is 0 and the full capture is kept. With content in rows 100..599 and
                // columns 50..899, the result is an 850x500 image.
                if (iWid > 0 && iHgt > 0)
                {
                    bmp.Dispose();
                    bmp = new System.Drawing.Bitmap(iWid, iHgt);
                    gpx = System.Drawing.Graphics.FromImage(bmp);
                    // Copies again from the screen rather than from bmp, offset by the crop
                    // origin. Anything beyond the smaller bitmap is clipped.
                    gpx.CopyFromScreen(pnt.X + iFirstContentLineLeft, pnt.Y + iFirstContentLineAtTop, 0, 0, siz);
                }
            }

            // Screenshot als Datei abspeichern 
            bmp.Save(vsDestPth, veFormat);
        }

        /// <summary>
        /// Returns the index of the first row, scanning downward, that holds a pixel
        /// ColorIsNotWhite accepts. If no such row exists, it returns Height.
        /// </summary>
        private int FirstContentLineAtTop(System.Drawing.Bitmap bmpScreenShot)
        {
            int i = 0;
            for (i = 0; i < bmpScreenShot.Height; i++)
            {
                for (int j = 0; j < bmpScreenShot.Width; j++)
                {
                    if (uZHtmlToPng.ColorIsNotWhite(bmpScreenShot.GetPixel(j, i)))
                        return i;
                }
            }
            return i;
        }

        /// <summary>
        /// Scans upward from the last row, stopping above the top index. If nothing is found, it
        /// returns the top index itself, so bottom is never less than top when top is below Height.
        /// </summary>
        private int FirstContentLineAtBottom(System.Drawing.Bitmap bmpScreenShot, int viFirstContentLineAtTop)
        {
            int i = bmpScreenShot.Height - 1;
            while (i > viFirstContentLineAtTop)
            {
                for (int j = 0; j < bmpScreenShot.Width; j++)
                {
                    if (uZHtmlToPng.ColorIsNotWhite(bmpScreenShot.GetPixel(j, i)))
                        return i;
                }
                i -= 1;
            }
            return i;
        }

        /// <summary>
        /// Scans columns from the left, checking only rows top..bottom. If no column qualifies, it
        /// returns Width.
        /// </summary>
        private int FirstContentLineLeft(System.Drawing.Bitmap bmpScreenShot, int viFirstContentLineAtTop, int viFirstContentLineAtBottom)
        {
            int i = 0;
            for (i = 0; i < bmpScreenShot.Width; i++)
            {
                for (int j = viFirstContentLineAtTop; j <= viFirstContentLineAtBottom; j++)
                {
                    if (uZHtmlToPng.ColorIsNotWhite(bmpScreenShot.GetPixel(i, j)))
                        return i;
                }
            }
            return i;
        }

        /// <summary>
        /// Mirrors FirstContentLineAtBottom for columns, scanning leftward and stopping at the left
        /// index.
        /// </summary>
        private int FirstContentLineRight(System.Drawing.Bitmap bmpScreenShot, int viFirstContentLineAtTop, int viFirstContentLineAtBottom, int viFirstContentLineLeft)
        {
            int i = bmpScreenShot.Width - 1;
            while (i > viFirstContentLineLeft)
            {
                for (int j = viFirstContentLineAtTop; j <= viFirstContentLineAtBottom; j++)
                {
                    if (uZHtmlToPng.ColorIsNotWhite(bmpScreenShot.GetPixel(i, j)))
                        return i;
                }
                i -= 1;
            }
            return i;
        }


        /// <summary>
        /// Hiding the form is how the modal ShowModalForm call in Show is released.
        /// </summary>
        private void OK()
        {
            // Dlg beenden, ohne die Änderungen zu übernehmen:
            HideForm();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm);
        }

    }
}
