namespace SView5
{
    partial class DialogCPBool
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelDesc = new System.Windows.Forms.Label();
            this.labelDescL = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNameL = new System.Windows.Forms.Label();
            this.checkBoxSwitch = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(229, 85);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(76, 21);
            this.buttonCancel.TabIndex = 32;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(154, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(76, 21);
            this.buttonOK.TabIndex = 31;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(87, 32);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(27, 13);
            this.labelDesc.TabIndex = 28;
            this.labelDesc.Text = "N/A";
            // 
            // labelDescL
            // 
            this.labelDescL.AutoSize = true;
            this.labelDescL.Location = new System.Drawing.Point(16, 32);
            this.labelDescL.Name = "labelDescL";
            this.labelDescL.Size = new System.Drawing.Size(60, 13);
            this.labelDescL.TabIndex = 27;
            this.labelDescL.Text = "Description";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(87, 10);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(27, 13);
            this.labelName.TabIndex = 26;
            this.labelName.Text = "N/A";
            // 
            // labelNameL
            // 
            this.labelNameL.AutoSize = true;
            this.labelNameL.Location = new System.Drawing.Point(16, 10);
            this.labelNameL.Name = "labelNameL";
            this.labelNameL.Size = new System.Drawing.Size(35, 13);
            this.labelNameL.TabIndex = 25;
            this.labelNameL.Text = "Name";
            // 
            // checkBoxSwitch
            // 
            this.checkBoxSwitch.AutoSize = true;
            this.checkBoxSwitch.Location = new System.Drawing.Point(20, 61);
            this.checkBoxSwitch.Name = "checkBoxSwitch";
            this.checkBoxSwitch.Size = new System.Drawing.Size(105, 17);
            this.checkBoxSwitch.TabIndex = 33;
            this.checkBoxSwitch.Text = "Switch Selection";
            this.checkBoxSwitch.UseVisualStyleBackColor = true;
            this.checkBoxSwitch.Click += new System.EventHandler(this.checkBoxSwitch_Click);
            // 
            // DialogCPBool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 112);
            this.Controls.Add(this.checkBoxSwitch);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.labelDescL);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelNameL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DialogCPBool";
            this.Text = "Select Value";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Label labelDescL;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelNameL;
        private System.Windows.Forms.CheckBox checkBoxSwitch;
    }
}
