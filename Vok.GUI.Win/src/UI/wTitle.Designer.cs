using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.UI
{
    partial class wTitle : UserControl, IwFrameChildHideable
    {
		
        //UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)  
        {
	        if (disposing && components != null)
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
        }

        // Required by the Windows Form Designer

        private IContainer components;
        private ToolTip ToolTip1;
        private PictureBox picTitle;
        private Panel pnlUpgradeToV7;
        private System.Windows.Forms.Label lblUpgradeToV7Text1;
        private System.Windows.Forms.Label lblUpgradeToV7Title;
        private System.Windows.Forms.Label lblUpgradeToV7;
        private System.Windows.Forms.Label lblUpgradeToV7Text2;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picTitle = new PictureBox();
            this.pnlUpgradeToV7 = new Panel();
            this.lblUpgradeToV7Text2 = new System.Windows.Forms.Label();
            this.lblUpgradeToV7 = new System.Windows.Forms.Label();
            this.lblUpgradeToV7Text1 = new System.Windows.Forms.Label();
            this.lblUpgradeToV7Title = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.pnlUpgradeToV7.SuspendLayout();
            this.SuspendLayout();
            // 
            // picTitle
            // 
            this.picTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.picTitle.Location = new System.Drawing.Point(0, 0);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(840, 691);
            this.picTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTitle.TabIndex = 3;
            this.picTitle.TabStop = false;
            this.picTitle.Click += new System.EventHandler(this.imgTitle_Click);
            this.picTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.imgTitle_Paint);
            // 
            // pnlUpgradeToV7
            // 
            this.pnlUpgradeToV7.BackColor = System.Drawing.Color.White;
            this.pnlUpgradeToV7.Controls.Add(this.lblUpgradeToV7Text2);
            this.pnlUpgradeToV7.Controls.Add(this.lblUpgradeToV7);
            this.pnlUpgradeToV7.Controls.Add(this.lblUpgradeToV7Text1);
            this.pnlUpgradeToV7.Controls.Add(this.lblUpgradeToV7Title);
            this.pnlUpgradeToV7.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlUpgradeToV7.Location = new System.Drawing.Point(21, 22);
            this.pnlUpgradeToV7.Name = "pnlUpgradeToV7";
            this.pnlUpgradeToV7.Size = new System.Drawing.Size(320, 290);
            this.pnlUpgradeToV7.TabIndex = 4;
            this.pnlUpgradeToV7.Visible = false;
            // 
            // lblUpgradeToV7Text2
            // 
            this.lblUpgradeToV7Text2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.lblUpgradeToV7Text2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblUpgradeToV7Text2.ForeColor = System.Drawing.Color.Black;
            this.lblUpgradeToV7Text2.Location = new System.Drawing.Point(12, 226);
            this.lblUpgradeToV7Text2.Name = "lblUpgradeToV7Text2";
            this.lblUpgradeToV7Text2.Size = new System.Drawing.Size(297, 51);
            this.lblUpgradeToV7Text2.TabIndex = 9;
            this.lblUpgradeToV7Text2.Text = "#";
            // 
            // lblUpgradeToV7
            // 
            this.lblUpgradeToV7.AutoSize = true;
            this.lblUpgradeToV7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpgradeToV7.Font = new System.Drawing.Font("Arial", 12F, ((FontStyle)(FontStyle.Regular | FontStyle.Underline)));
            this.lblUpgradeToV7.ForeColor = System.Drawing.Color.Black;
            this.lblUpgradeToV7.Location = new System.Drawing.Point(28, 185);
            this.lblUpgradeToV7.Name = "lblUpgradeToV7";
            this.lblUpgradeToV7.Size = new System.Drawing.Size(17, 18);
            this.lblUpgradeToV7.TabIndex = 7;
            this.lblUpgradeToV7.Text = "#";
            this.lblUpgradeToV7.Click += new System.EventHandler(this.lblUpgradeToV7_Click);
            this.lblUpgradeToV7.MouseEnter += new System.EventHandler(this.lblUpgradeToV7_MouseEnter);
            this.lblUpgradeToV7.MouseLeave += new System.EventHandler(this.lblUpgradeToV7_MouseLeave);
            // 
            // lblUpgradeToV7Text1
            // 
            this.lblUpgradeToV7Text1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.lblUpgradeToV7Text1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblUpgradeToV7Text1.ForeColor = System.Drawing.Color.Black;
            this.lblUpgradeToV7Text1.Location = new System.Drawing.Point(12, 66);
            this.lblUpgradeToV7Text1.Name = "lblUpgradeToV7Text1";
            this.lblUpgradeToV7Text1.Size = new System.Drawing.Size(297, 119);
            this.lblUpgradeToV7Text1.TabIndex = 1;
            this.lblUpgradeToV7Text1.Text = "#";
            // 
            // lblUpgradeToV7Title
            // 
            this.lblUpgradeToV7Title.AutoSize = true;
            this.lblUpgradeToV7Title.Font = new System.Drawing.Font("Arial", 14F);
            this.lblUpgradeToV7Title.ForeColor = System.Drawing.Color.Black;
            this.lblUpgradeToV7Title.Location = new System.Drawing.Point(11, 28);
            this.lblUpgradeToV7Title.Name = "lblUpgradeToV7Title";
            this.lblUpgradeToV7Title.Size = new System.Drawing.Size(21, 22);
            this.lblUpgradeToV7Title.TabIndex = 0;
            this.lblUpgradeToV7Title.Text = "#";
            // 
            // wTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlUpgradeToV7);
            this.Controls.Add(this.picTitle);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(4, 23);
            this.Name = "wTitle";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(840, 691);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.pnlUpgradeToV7.ResumeLayout(false);
            this.pnlUpgradeToV7.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
