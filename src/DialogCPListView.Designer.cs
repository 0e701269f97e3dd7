namespace SView5
{
    partial class DialogCPListView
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
            this.listBoxCP = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelDesc = new System.Windows.Forms.Label();
            this.labelDescL = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNameL = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBoxCP
            // 
            this.listBoxCP.FormattingEnabled = true;
            this.listBoxCP.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.listBoxCP.Location = new System.Drawing.Point(10, 59);
            this.listBoxCP.Name = "listBoxCP";
            this.listBoxCP.Size = new System.Drawing.Size(506, 160);
            this.listBoxCP.TabIndex = 25;
            this.listBoxCP.SelectedValueChanged += new System.EventHandler(this.listBoxCP_SelectedValueChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(440, 232);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(76, 21);
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(365, 232);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(76, 21);
            this.buttonOK.TabIndex = 23;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(77, 32);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(27, 13);
            this.labelDesc.TabIndex = 22;
            this.labelDesc.Text = "N/A";
            // 
            // labelDescL
            // 
            this.labelDescL.AutoSize = true;
            this.labelDescL.Location = new System.Drawing.Point(6, 32);
            this.labelDescL.Name = "labelDescL";
            this.labelDescL.Size = new System.Drawing.Size(60, 13);
            this.labelDescL.TabIndex = 21;
            this.labelDescL.Text = "Description";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(77, 10);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(27, 13);
            this.labelName.TabIndex = 20;
            this.labelName.Text = "N/A";
            // 
            // labelNameL
            // 
            this.labelNameL.AutoSize = true;
            this.labelNameL.Location = new System.Drawing.Point(6, 10);
            this.labelNameL.Name = "labelNameL";
            this.labelNameL.Size = new System.Drawing.Size(35, 13);
            this.labelNameL.TabIndex = 19;
            this.labelNameL.Text = "Name";
            // 
            // DialogCPListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 265);
            this.Controls.Add(this.listBoxCP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.labelDescL);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelNameL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DialogCPListView";
            this.Text = "Select Value";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxCP;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Label labelDescL;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelNameL;
    }
}
