using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
//*********** dot.net 4.0


//*******************************************************************************
namespace Bitmap2Gcode
{
    public partial class ActivationF : Form
    {
        //_______________________________________________________________
        private IContainer components = null;
        private TextBox textKey;
        private TextBox textCode;
        private Button buCopy;
        private Button buActivation;
        private Label label1;
        private Label label2;
        private Button buGetCode;
        private Timer timerMess;
        private Label labelMess;



       [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }
        //_____________________________________________________________________
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textKey = new System.Windows.Forms.TextBox();
            this.textCode = new System.Windows.Forms.TextBox();
            this.buCopy = new System.Windows.Forms.Button();
            this.buActivation = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buGetCode = new System.Windows.Forms.Button();
            this.timerMess = new System.Windows.Forms.Timer(this.components);
            this.labelMess = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textKey
            // 
            this.textKey.Location = new System.Drawing.Point(125, 50);
            this.textKey.Name = "textKey";
            this.textKey.Size = new System.Drawing.Size(183, 21);
            this.textKey.TabIndex = 0;
            this.textKey.Click += new System.EventHandler(this.textKey_Click);
            // 
            // textCode
            // 
            this.textCode.Location = new System.Drawing.Point(125, 95);
            this.textCode.Name = "textCode";
            this.textCode.Size = new System.Drawing.Size(264, 21);
            this.textCode.TabIndex = 1;
            // 
            // buCopy
            // 
            this.buCopy.Location = new System.Drawing.Point(314, 49);
            this.buCopy.Name = "buCopy";
            this.buCopy.Size = new System.Drawing.Size(75, 23);
            this.buCopy.TabIndex = 2;
            this.buCopy.Text = "Kopiuj";
            this.buCopy.UseVisualStyleBackColor = true;
            this.buCopy.Click += new System.EventHandler(this.buCopy_Click);
            // 
            // buActivation
            // 
            this.buActivation.Location = new System.Drawing.Point(145, 158);
            this.buActivation.Name = "buActivation";
            this.buActivation.Size = new System.Drawing.Size(91, 23);
            this.buActivation.TabIndex = 2;
            this.buActivation.Text = "Aktywuj";
            this.buActivation.UseVisualStyleBackColor = true;
            this.buActivation.Click += new System.EventHandler(this.buActivation_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Twój Key";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(68, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Kod aktyw";
            // 
            // buGetCode
            // 
            this.buGetCode.Location = new System.Drawing.Point(245, 158);
            this.buGetCode.Name = "buGetCode";
            this.buGetCode.Size = new System.Drawing.Size(91, 23);
            this.buGetCode.TabIndex = 2;
            this.buGetCode.Text = "Pobierz kod";
            this.buGetCode.UseVisualStyleBackColor = true;
            this.buGetCode.Click += new System.EventHandler(this.buGetCode_Click);
            // 
            // timerMess
            // 
            this.timerMess.Enabled = true;
            this.timerMess.Interval = 1000;
            this.timerMess.Tick += new System.EventHandler(this.timerMess_Tick);
            // 
            // labelMess
            // 
            this.labelMess.AutoSize = true;
            this.labelMess.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMess.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelMess.Location = new System.Drawing.Point(187, 198);
            this.labelMess.Name = "labelMess";
            this.labelMess.Size = new System.Drawing.Size(0, 16);
            this.labelMess.TabIndex = 3;
           // 
            // ActivationF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 262);
            this.Controls.Add(this.labelMess);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buGetCode);
            this.Controls.Add(this.buActivation);
            this.Controls.Add(this.buCopy);
            this.Controls.Add(this.textCode);
            this.Controls.Add(this.textKey);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rejestracja";
            this.Load += new System.EventHandler(this.ActivationF_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }//init
    }//public partial class ActivationF : Form
}//namespace Bitmap2Gcode
