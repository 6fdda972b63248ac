namespace orma_db_converter
{
	partial class SelectDbForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label selectLabel;
		private System.Windows.Forms.CheckBox ur02CheckBox;
		private System.Windows.Forms.CheckBox ur03CheckBox;
		private System.Windows.Forms.CheckBox ur03v2CheckBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.selectLabel = new System.Windows.Forms.Label();
			this.ur02CheckBox = new System.Windows.Forms.CheckBox();
			this.ur03CheckBox = new System.Windows.Forms.CheckBox();
			this.ur03v2CheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// selectLabel
			// 
			this.selectLabel.AutoSize = true;
			this.selectLabel.Location = new System.Drawing.Point(12, 12);
			this.selectLabel.Name = "selectLabel";
			this.selectLabel.Size = new System.Drawing.Size(122, 13);
			this.selectLabel.TabIndex = 0;
			this.selectLabel.Text = "Выберите базы данных";
			// 
			// ur02CheckBox
			// 
			this.ur02CheckBox.AutoSize = true;
			this.ur02CheckBox.Location = new System.Drawing.Point(24, 36);
			this.ur02CheckBox.Name = "ur02CheckBox";
			this.ur02CheckBox.Size = new System.Drawing.Size(60, 17);
			this.ur02CheckBox.TabIndex = 1;
			this.ur02CheckBox.Text = "УР-02";
			this.ur02CheckBox.UseVisualStyleBackColor = true;
			// 
			// ur03CheckBox
			// 
			this.ur03CheckBox.AutoSize = true;
			this.ur03CheckBox.Location = new System.Drawing.Point(24, 59);
			this.ur03CheckBox.Name = "ur03CheckBox";
			this.ur03CheckBox.Size = new System.Drawing.Size(60, 17);
			this.ur03CheckBox.TabIndex = 2;
			this.ur03CheckBox.Text = "УР-03";
			this.ur03CheckBox.UseVisualStyleBackColor = true;
			// 
			// ur03v2CheckBox
			// 
			this.ur03v2CheckBox.AutoSize = true;
			this.ur03v2CheckBox.Location = new System.Drawing.Point(24, 82);
			this.ur03v2CheckBox.Name = "ur03v2CheckBox";
			this.ur03v2CheckBox.Size = new System.Drawing.Size(75, 17);
			this.ur03v2CheckBox.TabIndex = 3;
			this.ur03v2CheckBox.Text = "УР-03 v2";
			this.ur03v2CheckBox.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(44, 115);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(125, 115);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// SelectDbForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(212, 150);
			this.Controls.Add(this.selectLabel);
			this.Controls.Add(this.ur02CheckBox);
			this.Controls.Add(this.ur03CheckBox);
			this.Controls.Add(this.ur03v2CheckBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectDbForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Базы данных";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
