using System.Windows.Forms;

namespace Vok.GUI.Win.Training
{
	partial class wTrainType : UserControl
	{

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblLinAction;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Label lblLearn;
        private System.Windows.Forms.Button cmdDictExam;
        private System.Windows.Forms.Button cmdConnectExam;
        private System.Windows.Forms.Button cmdMChoiceExam;
        private System.Windows.Forms.Button cmdWrittenExam;
        private System.Windows.Forms.Button cmdMemo;
        private System.Windows.Forms.Button cmdSearch;
        private System.Windows.Forms.Button cmdCross;
        private System.Windows.Forms.Button cmdSuper;
        private System.Windows.Forms.Button cmdView;
        private System.Windows.Forms.Button cmdSpeak;
        private System.Windows.Forms.Button cmdDict;
        private System.Windows.Forms.Button cmdConnect;
        private System.Windows.Forms.Button cmdMChoice;
        private System.Windows.Forms.Button cmdWritten;
        private System.Windows.Forms.Button cmdOral;
        private System.Windows.Forms.Label lblExam;

		//WICHTIG: Für die Designerunterstützung ist die folgende Prozedur erforderlich.
//Kann mit dem Designer modifiziert werden.
//Nehmen Sie keine Änderungen an ddieser Prozedur mit dem Code-Editor vor.
[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblExam = new System.Windows.Forms.Label();
            this.lblLearn = new System.Windows.Forms.Label();
            this.cmdDictExam = new System.Windows.Forms.Button();
            this.cmdConnectExam = new System.Windows.Forms.Button();
            this.cmdMChoiceExam = new System.Windows.Forms.Button();
            this.cmdWrittenExam = new System.Windows.Forms.Button();
            this.cmdMemo = new System.Windows.Forms.Button();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.cmdCross = new System.Windows.Forms.Button();
            this.cmdSuper = new System.Windows.Forms.Button();
            this.cmdView = new System.Windows.Forms.Button();
            this.cmdSpeak = new System.Windows.Forms.Button();
            this.cmdDict = new System.Windows.Forms.Button();
            this.cmdConnect = new System.Windows.Forms.Button();
            this.cmdMChoice = new System.Windows.Forms.Button();
            this.cmdWritten = new System.Windows.Forms.Button();
            this.cmdOral = new System.Windows.Forms.Button();
            this.lblLinAction = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblExam);
            this.pnlContent.Controls.Add(this.lblLearn);
            this.pnlContent.Controls.Add(this.cmdDictExam);
            this.pnlContent.Controls.Add(this.cmdConnectExam);
            this.pnlContent.Controls.Add(this.cmdMChoiceExam);
            this.pnlContent.Controls.Add(this.cmdWrittenExam);
            this.pnlContent.Controls.Add(this.cmdMemo);
            this.pnlContent.Controls.Add(this.cmdSearch);
            this.pnlContent.Controls.Add(this.cmdCross);
            this.pnlContent.Controls.Add(this.cmdSuper);
            this.pnlContent.Controls.Add(this.cmdView);
            this.pnlContent.Controls.Add(this.cmdSpeak);
            this.pnlContent.Controls.Add(this.cmdDict);
            this.pnlContent.Controls.Add(this.cmdConnect);
            this.pnlContent.Controls.Add(this.cmdMChoice);
            this.pnlContent.Controls.Add(this.cmdWritten);
            this.pnlContent.Controls.Add(this.cmdOral);
            this.pnlContent.Controls.Add(this.lblLinAction);
            this.pnlContent.Controls.Add(this.lblAction);
            this.pnlContent.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlContent.Location = new System.Drawing.Point(4, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(832, 691);
            this.pnlContent.TabIndex = 8;
            this.pnlContent.Layout += new System.Windows.Forms.LayoutEventHandler(this.pnlContent_Layout);
            // 
            // lblExam
            // 
            this.lblExam.AutoSize = true;
            this.lblExam.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblExam.Location = new System.Drawing.Point(19, 395);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new System.Drawing.Size(132, 19);
            this.lblExam.TabIndex = 24;
            this.lblExam.Text = "V+test starten§10165§";
            // 
            // lblLearn
            // 
            this.lblLearn.AutoSize = true;
            this.lblLearn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblLearn.Location = new System.Drawing.Point(16, 115);
            this.lblLearn.Name = "lblLearn";
            this.lblLearn.Size = new System.Drawing.Size(190, 19);
            this.lblLearn.TabIndex = 23;
            this.lblLearn.Text = "Trainingsform starten§10166§";
            // 
            // cmdDictExam
            // 
            this.cmdDictExam.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdDictExam.Location = new System.Drawing.Point(488, 429);
            this.cmdDictExam.Name = "cmdDictExam";
            this.cmdDictExam.Size = new System.Drawing.Size(150, 60);
            this.cmdDictExam.TabIndex = 22;
            this.cmdDictExam.UseMnemonic = false;
            this.cmdDictExam.UseVisualStyleBackColor = true;
            // 
            // cmdConnectExam
            // 
            this.cmdConnectExam.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdConnectExam.Location = new System.Drawing.Point(332, 429);
            this.cmdConnectExam.Name = "cmdConnectExam";
            this.cmdConnectExam.Size = new System.Drawing.Size(150, 60);
            this.cmdConnectExam.TabIndex = 21;
            this.cmdConnectExam.UseMnemonic = false;
            this.cmdConnectExam.UseVisualStyleBackColor = true;
            // 
            // cmdMChoiceExam
            // 
            this.cmdMChoiceExam.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdMChoiceExam.Location = new System.Drawing.Point(176, 429);
            this.cmdMChoiceExam.Name = "cmdMChoiceExam";
            this.cmdMChoiceExam.Size = new System.Drawing.Size(150, 60);
            this.cmdMChoiceExam.TabIndex = 20;
            this.cmdMChoiceExam.UseMnemonic = false;
            this.cmdMChoiceExam.UseVisualStyleBackColor = true;
            // 
            // cmdWrittenExam
            // 
            this.cmdWrittenExam.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdWrittenExam.Location = new System.Drawing.Point(20, 429);
            this.cmdWrittenExam.Name = "cmdWrittenExam";
            this.cmdWrittenExam.Size = new System.Drawing.Size(150, 60);
            this.cmdWrittenExam.TabIndex = 19;
            this.cmdWrittenExam.UseMnemonic = false;
            this.cmdWrittenExam.UseVisualStyleBackColor = true;
            // 
            // cmdMemo
            // 
            this.cmdMemo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdMemo.Location = new System.Drawing.Point(332, 289);
            this.cmdMemo.Name = "cmdMemo";
            this.cmdMemo.Size = new System.Drawing.Size(150, 60);
            this.cmdMemo.TabIndex = 17;
            this.cmdMemo.UseMnemonic = false;
            this.cmdMemo.UseVisualStyleBackColor = true;
            // 
            // cmdSearch
            // 
            this.cmdSearch.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdSearch.Location = new System.Drawing.Point(176, 289);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(150, 60);
            this.cmdSearch.TabIndex = 16;
            this.cmdSearch.UseMnemonic = false;
            this.cmdSearch.UseVisualStyleBackColor = true;
            // 
            // cmdCross
            // 
            this.cmdCross.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdCross.Location = new System.Drawing.Point(20, 289);
            this.cmdCross.Name = "cmdCross";
            this.cmdCross.Size = new System.Drawing.Size(150, 60);
            this.cmdCross.TabIndex = 15;
            this.cmdCross.UseMnemonic = false;
            this.cmdCross.UseVisualStyleBackColor = true;
            // 
            // cmdSuper
            // 
            this.cmdSuper.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdSuper.Location = new System.Drawing.Point(488, 219);
            this.cmdSuper.Name = "cmdSuper";
            this.cmdSuper.Size = new System.Drawing.Size(150, 60);
            this.cmdSuper.TabIndex = 14;
            this.cmdSuper.UseMnemonic = false;
            this.cmdSuper.UseVisualStyleBackColor = true;
            // 
            // cmdView
            // 
            this.cmdView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdView.Location = new System.Drawing.Point(332, 219);
            this.cmdView.Name = "cmdView";
            this.cmdView.Size = new System.Drawing.Size(150, 60);
            this.cmdView.TabIndex = 13;
            this.cmdView.UseMnemonic = false;
            this.cmdView.UseVisualStyleBackColor = true;
            // 
            // cmdSpeak
            // 
            this.cmdSpeak.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdSpeak.Location = new System.Drawing.Point(176, 219);
            this.cmdSpeak.Name = "cmdSpeak";
            this.cmdSpeak.Size = new System.Drawing.Size(150, 60);
            this.cmdSpeak.TabIndex = 12;
            this.cmdSpeak.UseMnemonic = false;
            this.cmdSpeak.UseVisualStyleBackColor = true;
            // 
            // cmdDict
            // 
            this.cmdDict.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdDict.Location = new System.Drawing.Point(20, 219);
            this.cmdDict.Name = "cmdDict";
            this.cmdDict.Size = new System.Drawing.Size(150, 60);
            this.cmdDict.TabIndex = 11;
            this.cmdDict.UseMnemonic = false;
            this.cmdDict.UseVisualStyleBackColor = true;
            // 
            // cmdConnect
            // 
            this.cmdConnect.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdConnect.Location = new System.Drawing.Point(488, 149);
            this.cmdConnect.Name = "cmdConnect";
            this.cmdConnect.Size = new System.Drawing.Size(150, 60);
            this.cmdConnect.TabIndex = 10;
            this.cmdConnect.UseMnemonic = false;
            this.cmdConnect.UseVisualStyleBackColor = true;
            // 
            // cmdMChoice
            // 
            this.cmdMChoice.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdMChoice.Location = new System.Drawing.Point(332, 149);
            this.cmdMChoice.Name = "cmdMChoice";
            this.cmdMChoice.Size = new System.Drawing.Size(150, 60);
            this.cmdMChoice.TabIndex = 9;
            this.cmdMChoice.UseMnemonic = false;
            this.cmdMChoice.UseVisualStyleBackColor = true;
            // 
            // cmdWritten
            // 
            this.cmdWritten.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdWritten.Location = new System.Drawing.Point(176, 149);
            this.cmdWritten.Name = "cmdWritten";
            this.cmdWritten.Size = new System.Drawing.Size(150, 60);
            this.cmdWritten.TabIndex = 8;
            this.cmdWritten.UseMnemonic = false;
            this.cmdWritten.UseVisualStyleBackColor = true;
            // 
            // cmdOral
            // 
            this.cmdOral.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdOral.Location = new System.Drawing.Point(20, 149);
            this.cmdOral.Name = "cmdOral";
            this.cmdOral.Size = new System.Drawing.Size(150, 60);
            this.cmdOral.TabIndex = 7;
            this.cmdOral.UseMnemonic = false;
            this.cmdOral.UseVisualStyleBackColor = true;
            // 
            // lblLinAction
            // 
            this.lblLinAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLinAction.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLinAction.Location = new System.Drawing.Point(20, 60);
            this.lblLinAction.Name = "lblLinAction";
            this.lblLinAction.Size = new System.Drawing.Size(790, 1);
            this.lblLinAction.TabIndex = 4;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAction.BackColor = System.Drawing.Color.Transparent;
            this.lblAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblAction.Location = new System.Drawing.Point(20, 28);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(790, 24);
            this.lblAction.TabIndex = 3;
            this.lblAction.Text = "Wählen Sie eine Trainingsform§10167§";
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // wTrainType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlContent);
            this.Name = "wTrainType";
            this.Size = new System.Drawing.Size(840, 691);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
