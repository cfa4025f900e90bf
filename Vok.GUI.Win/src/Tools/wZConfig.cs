/*
 * Builds a fixed-size dialog, centred on screen and kept out of the taskbar, with five command
 * buttons, an info label and a status label. The constructor only runs InitializeComponent, which
 * creates and places the controls. Dispose releases the component container before the base form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Tools;

namespace Vok.GUI.Win.Tools
{
    class wZConfig : Form
    {
        private const cForms.nForm meForm = cForms.nForm.ZConfig;

        Vok.Core.Tools.uZConfig mU;
        private bool InstanceFieldsInitialized = false;
    private System.ComponentModel.IContainer components;
    private ToolTip ToolTip1;
    private Button cmdEnd;
    private Label lblInfo;

    private bool mbInitializeDone = false;
    private Button cmdStart;
    private Button cmdCollectSetupV7Files;
    private Button cmdCollectSetupV7MediaColls;
    /// <summary>
    /// Starts hidden with the placeholder text "#" and sizes itself to its text.
    /// </summary>
    private Label lblStatus;
    private Button cmdCollectSetupV7VFs;

        cSessionWin mSession;
        cControlsV7Win mControlsV7;

        internal wZConfig(cSessionWin vSession)
        {
            InitializeComponent();
        } // new

        /// <summary>
        /// components owns ToolTip1, so disposing it releases the tooltip.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Positions and sizes are in pixels at 96 DPI. AutoScaleMode.Dpi scales them on other
        /// screen settings.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdEnd = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cmdStart = new System.Windows.Forms.Button();
            this.cmdCollectSetupV7Files = new System.Windows.Forms.Button();
            this.cmdCollectSetupV7MediaColls = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmdCollectSetupV7VFs = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdEnd
            // 
            this.cmdEnd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEnd.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEnd.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdEnd.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdEnd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdEnd.Location = new System.Drawing.Point(171, 247);
            this.cmdEnd.Name = "cmdEnd";
            this.cmdEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEnd.Size = new System.Drawing.Size(137, 25);
            this.cmdEnd.TabIndex = 0;
            this.cmdEnd.Text = "Programm be&enden§§§§";
            this.cmdEnd.UseVisualStyleBackColor = false;
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo.Location = new System.Drawing.Point(12, 44);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo.Size = new System.Drawing.Size(296, 33);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Hinweis: Alle Konfigurationsdateien sind seit dem 3.10.2001 für normale Anwender " +
                "read-only.§§§§";
            // 
            // cmdStart
            // 
            this.cmdStart.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStart.Location = new System.Drawing.Point(15, 12);
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStart.Size = new System.Drawing.Size(293, 25);
            this.cmdStart.TabIndex = 2;
            this.cmdStart.Text = "Konfigurationsdateien im Installationsordner erstellen§§§§";
            this.cmdStart.UseVisualStyleBackColor = false;
            // 
            // cmdCollectSetupV7Files
            // 
            this.cmdCollectSetupV7Files.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCollectSetupV7Files.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCollectSetupV7Files.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdCollectSetupV7Files.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCollectSetupV7Files.Location = new System.Drawing.Point(15, 167);
            this.cmdCollectSetupV7Files.Name = "cmdCollectSetupV7Files";
            this.cmdCollectSetupV7Files.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCollectSetupV7Files.Size = new System.Drawing.Size(293, 25);
            this.cmdCollectSetupV7Files.TabIndex = 3;
            this.cmdCollectSetupV7Files.Text = "Übrige Dateien für Version 7 zusammenstellen§§§§";
            this.cmdCollectSetupV7Files.UseVisualStyleBackColor = false;
            // 
            // cmdCollectSetupV7MediaColls
            // 
            this.cmdCollectSetupV7MediaColls.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCollectSetupV7MediaColls.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCollectSetupV7MediaColls.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdCollectSetupV7MediaColls.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCollectSetupV7MediaColls.Location = new System.Drawing.Point(15, 136);
            this.cmdCollectSetupV7MediaColls.Name = "cmdCollectSetupV7MediaColls";
            this.cmdCollectSetupV7MediaColls.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCollectSetupV7MediaColls.Size = new System.Drawing.Size(293, 25);
            this.cmdCollectSetupV7MediaColls.TabIndex = 4;
            this.cmdCollectSetupV7MediaColls.Text = "Media-Sammlungen für Version 7 zusammenstellen§§§§";
            this.cmdCollectSetupV7MediaColls.UseVisualStyleBackColor = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Location = new System.Drawing.Point(12, 199);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus.Size = new System.Drawing.Size(13, 14);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "#";
            this.lblStatus.Visible = false;
            // 
            // cmdCollectSetupV7VFs
            // 
            this.cmdCollectSetupV7VFs.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCollectSetupV7VFs.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCollectSetupV7VFs.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdCollectSetupV7VFs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCollectSetupV7VFs.Location = new System.Drawing.Point(15, 105);
            this.cmdCollectSetupV7VFs.Name = "cmdCollectSetupV7VFs";
            this.cmdCollectSetupV7VFs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCollectSetupV7VFs.Size = new System.Drawing.Size(293, 25);
            this.cmdCollectSetupV7VFs.TabIndex = 6;
            this.cmdCollectSetupV7VFs.Text = "Vokabeldateien für Version 7 zusammenstellen§§§§";
            this.cmdCollectSetupV7VFs.UseVisualStyleBackColor = false;
            // 
            // wZConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(320, 284);
            this.Controls.Add(this.cmdCollectSetupV7VFs);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cmdCollectSetupV7MediaColls);
            this.Controls.Add(this.cmdCollectSetupV7Files);
            this.Controls.Add(this.cmdStart);
            this.Controls.Add(this.cmdEnd);
            this.Controls.Add(this.lblInfo);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wZConfig";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
} // Namespace
