using System.ComponentModel;
using System.Windows.Forms;

//*******************************************************************************
namespace Bitmap2Gcode
{
    public partial class SetForm : Form
    {
        //_______________________________________________________________
        private IContainer components = null;
        private DataGridView gridSet;
        private DataGridViewTextBoxColumn colKey;
        private DataGridViewTextBoxColumn colInfo;
        private DataGridViewTextBoxColumn colValue;
        private Button buOK;
        private Button buCancel;

        protected override void Dispose(bool disposing)
        { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }
        //_____________________________________________________________________
        private void InitializeComponent()
        {
            this.gridSet = new System.Windows.Forms.DataGridView();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buOK = new System.Windows.Forms.Button();
            this.buCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridSet)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSet
            // 
            this.gridSet.AllowUserToAddRows = false;
            this.gridSet.AllowUserToDeleteRows = false;
            this.gridSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKey,
            this.colInfo,
            this.colValue});
            this.gridSet.Location = new System.Drawing.Point(12, 12);
            this.gridSet.Name = "gridSet";
            this.gridSet.RowHeadersVisible = false;
            this.gridSet.Size = new System.Drawing.Size(360, 380);
            this.gridSet.TabIndex = 0;
            // 
            // colKey
            // 
            this.colKey.HeaderText = "参数";
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.Width = 60;
            // 
            // colInfo
            // 
            this.colInfo.HeaderText = "说明";
            this.colInfo.Name = "colInfo";
            this.colInfo.ReadOnly = true;
            this.colInfo.Width = 180;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "值";
            this.colValue.Name = "colValue";
            this.colValue.Width = 100;
            // 
            // buOK
            // 
            this.buOK.Location = new System.Drawing.Point(196, 404);
            this.buOK.Name = "buOK";
            this.buOK.Size = new System.Drawing.Size(85, 23);
            this.buOK.TabIndex = 1;
            this.buOK.Text = "确定";
            this.buOK.UseVisualStyleBackColor = true;
            this.buOK.Click += new System.EventHandler(this.buOK_Click);
            // 
            // buCancel
            // 
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(287, 404);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(85, 23);
            this.buCancel.TabIndex = 2;
            this.buCancel.Text = "取消";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // SetForm
            // 
            this.AcceptButton = this.buOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(384, 439);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOK);
            this.Controls.Add(this.gridSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GRBL";
            ((System.ComponentModel.ISupportInitialize)(this.gridSet)).EndInit();
            this.ResumeLayout(false);

        }//init
    }//public partial class SetForm : Form
}//namespace Bitmap2Gcode
