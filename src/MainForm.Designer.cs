namespace orma_db_converter
{
	partial class MainForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage backupDbTabPage;
		private System.Windows.Forms.TabPage restoreDbTabPage;
		private System.Windows.Forms.TabPage convertDbTabPage;
        private System.Windows.Forms.TextBox pathToBackupDirTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button selectBackupDirButton;
        private System.Windows.Forms.ListBox backupConsoleListBox;
        private System.Windows.Forms.Button backupDbButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.Button restoreDbButton;
        private System.Windows.Forms.ListBox restoreConsoleListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button selectRestoreDirButton;
        private System.Windows.Forms.TextBox pathToRestoreDirTextBox;
        private System.Windows.Forms.Button convertButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox convertConsoleListBox;
        private System.Windows.Forms.ToolStripStatusLabel copyrightLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.TabPage updateDbTabPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button updateDbButton;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(orma_db_converter.MainForm));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.backupDbTabPage = new System.Windows.Forms.TabPage();
			this.backupDbButton = new System.Windows.Forms.Button();
			this.backupConsoleListBox = new System.Windows.Forms.ListBox();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.selectBackupDirButton = new System.Windows.Forms.Button();
			this.pathToBackupDirTextBox = new System.Windows.Forms.TextBox();
			this.restoreDbTabPage = new System.Windows.Forms.TabPage();
			this.restoreDbButton = new System.Windows.Forms.Button();
			this.restoreConsoleListBox = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.selectRestoreDirButton = new System.Windows.Forms.Button();
			this.pathToRestoreDirTextBox = new System.Windows.Forms.TextBox();
			this.convertDbTabPage = new System.Windows.Forms.TabPage();
			this.convertConsoleListBox = new System.Windows.Forms.ListBox();
			this.convertButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.updateDbTabPage = new System.Windows.Forms.TabPage();
			this.updateDbButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.copyrightLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tabControl.SuspendLayout();
			this.backupDbTabPage.SuspendLayout();
			this.contextMenu.SuspendLayout();
			this.restoreDbTabPage.SuspendLayout();
			this.convertDbTabPage.SuspendLayout();
			this.updateDbTabPage.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.backupDbTabPage);
			this.tabControl.Controls.Add(this.restoreDbTabPage);
			this.tabControl.Controls.Add(this.convertDbTabPage);
			this.tabControl.Controls.Add(this.updateDbTabPage);
			this.tabControl.ItemSize = new System.Drawing.Size(141, 21);
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(623, 439);
			this.tabControl.TabIndex = 0;
			// 
			// backupDbTabPage
			// 
			this.backupDbTabPage.Controls.Add(this.backupDbButton);
			this.backupDbTabPage.Controls.Add(this.backupConsoleListBox);
			this.backupDbTabPage.Controls.Add(this.label1);
			this.backupDbTabPage.Controls.Add(this.selectBackupDirButton);
			this.backupDbTabPage.Controls.Add(this.pathToBackupDirTextBox);
			this.backupDbTabPage.Location = new System.Drawing.Point(4, 25);
			this.backupDbTabPage.Name = "backupDbTabPage";
			this.backupDbTabPage.Size = new System.Drawing.Size(615, 410);
			this.backupDbTabPage.TabIndex = 0;
			this.backupDbTabPage.Text = "Сохранение базы данных";
			this.backupDbTabPage.UseVisualStyleBackColor = true;
			// 
			// backupDbButton
			// 
			this.backupDbButton.Location = new System.Drawing.Point(8, 43);
			this.backupDbButton.Name = "backupDbButton";
			this.backupDbButton.Size = new System.Drawing.Size(122, 23);
			this.backupDbButton.TabIndex = 4;
			this.backupDbButton.Text = "&Сохранить";
			this.backupDbButton.UseVisualStyleBackColor = true;
			this.backupDbButton.Click += new System.EventHandler(this.backupDbButton_Click);
			// 
			// backupConsoleListBox
			// 
			this.backupConsoleListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.backupConsoleListBox.ContextMenuStrip = this.contextMenu;
			this.backupConsoleListBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.backupConsoleListBox.FormattingEnabled = true;
			this.backupConsoleListBox.HorizontalExtent = 2000;
			this.backupConsoleListBox.HorizontalScrollbar = true;
            this.backupConsoleListBox.ItemHeight = 18;
			this.backupConsoleListBox.Location = new System.Drawing.Point(0, 79);
			this.backupConsoleListBox.Name = "backupConsoleListBox";
			this.backupConsoleListBox.ScrollAlwaysVisible = true;
			this.backupConsoleListBox.Size = new System.Drawing.Size(615, 328);
			this.backupConsoleListBox.TabIndex = 3;
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.copyMenuItem,
			this.saveMenuItem});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.contextMenu.Size = new System.Drawing.Size(230, 48);
			// 
			// copyMenuItem
			// 
			this.copyMenuItem.Name = "copyMenuItem";
			this.copyMenuItem.Size = new System.Drawing.Size(229, 22);
			this.copyMenuItem.Text = "&Копировать в буфер обмена";
			this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.Size = new System.Drawing.Size(229, 22);
			this.saveMenuItem.Text = "&Сохранить в файл";
			this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Сохранить в каталог";
			// 
			// selectBackupDirButton
			// 
			this.selectBackupDirButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.selectBackupDirButton.Location = new System.Drawing.Point(577, 11);
			this.selectBackupDirButton.Name = "selectBackupDirButton";
			this.selectBackupDirButton.Size = new System.Drawing.Size(26, 21);
			this.selectBackupDirButton.TabIndex = 1;
			this.selectBackupDirButton.Text = "...";
			this.selectBackupDirButton.UseVisualStyleBackColor = true;
			this.selectBackupDirButton.Click += new System.EventHandler(this.selectBackupDirButton_Click);
			// 
			// pathToBackupDirTextBox
			// 
			this.pathToBackupDirTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pathToBackupDirTextBox.Location = new System.Drawing.Point(158, 12);
			this.pathToBackupDirTextBox.Name = "pathToBackupDirTextBox";
			this.pathToBackupDirTextBox.Size = new System.Drawing.Size(413, 20);
			this.pathToBackupDirTextBox.TabIndex = 0;
			// 
			// restoreDbTabPage
			// 
			this.restoreDbTabPage.Controls.Add(this.restoreDbButton);
			this.restoreDbTabPage.Controls.Add(this.restoreConsoleListBox);
			this.restoreDbTabPage.Controls.Add(this.label2);
			this.restoreDbTabPage.Controls.Add(this.selectRestoreDirButton);
			this.restoreDbTabPage.Controls.Add(this.pathToRestoreDirTextBox);
			this.restoreDbTabPage.Location = new System.Drawing.Point(4, 25);
			this.restoreDbTabPage.Name = "restoreDbTabPage";
			this.restoreDbTabPage.Size = new System.Drawing.Size(615, 410);
			this.restoreDbTabPage.TabIndex = 1;
			this.restoreDbTabPage.Text = "Восстановление базы данных";
			this.restoreDbTabPage.UseVisualStyleBackColor = true;
			// 
			// restoreDbButton
			// 
			this.restoreDbButton.Location = new System.Drawing.Point(8, 43);
			this.restoreDbButton.Name = "restoreDbButton";
			this.restoreDbButton.Size = new System.Drawing.Size(122, 23);
			this.restoreDbButton.TabIndex = 9;
			this.restoreDbButton.Text = "&Восстановить";
			this.restoreDbButton.UseVisualStyleBackColor = true;
			this.restoreDbButton.Click += new System.EventHandler(this.restoreDbButton_Click);
			// 
			// restoreConsoleListBox
			// 
			this.restoreConsoleListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.restoreConsoleListBox.ContextMenuStrip = this.contextMenu;
			this.restoreConsoleListBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.restoreConsoleListBox.FormattingEnabled = true;
			this.restoreConsoleListBox.HorizontalExtent = 2000;
			this.restoreConsoleListBox.HorizontalScrollbar = true;
            this.restoreConsoleListBox.ItemHeight = 18;
			this.restoreConsoleListBox.Location = new System.Drawing.Point(0, 79);
			this.restoreConsoleListBox.Name = "restoreConsoleListBox";
			this.restoreConsoleListBox.ScrollAlwaysVisible = true;
			this.restoreConsoleListBox.Size = new System.Drawing.Size(615, 328);
			this.restoreConsoleListBox.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(142, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Восстановить из каталога";
			// 
			// selectRestoreDirButton
			// 
			this.selectRestoreDirButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.selectRestoreDirButton.Location = new System.Drawing.Point(577, 11);
			this.selectRestoreDirButton.Name = "selectRestoreDirButton";
			this.selectRestoreDirButton.Size = new System.Drawing.Size(26, 21);
			this.selectRestoreDirButton.TabIndex = 6;
			this.selectRestoreDirButton.Text = "...";
			this.selectRestoreDirButton.UseVisualStyleBackColor = true;
			this.selectRestoreDirButton.Click += new System.EventHandler(this.selectRestoreDirButton_Click);
			// 
			// pathToRestoreDirTextBox
			// 
			this.pathToRestoreDirTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pathToRestoreDirTextBox.Location = new System.Drawing.Point(158, 12);
			this.pathToRestoreDirTextBox.Name = "pathToRestoreDirTextBox";
			this.pathToRestoreDirTextBox.Size = new System.Drawing.Size(413, 20);
			this.pathToRestoreDirTextBox.TabIndex = 5;
			// 
			// convertDbTabPage
			// 
			this.convertDbTabPage.Controls.Add(this.convertConsoleListBox);
			this.convertDbTabPage.Controls.Add(this.convertButton);
			this.convertDbTabPage.Controls.Add(this.label3);
			this.convertDbTabPage.Location = new System.Drawing.Point(4, 25);
			this.convertDbTabPage.Name = "convertDbTabPage";
			this.convertDbTabPage.Size = new System.Drawing.Size(615, 410);
			this.convertDbTabPage.TabIndex = 2;
			this.convertDbTabPage.Text = "Конвертирование базы данных";
			this.convertDbTabPage.UseVisualStyleBackColor = true;
			// 
			// convertConsoleListBox
			// 
			this.convertConsoleListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.convertConsoleListBox.ContextMenuStrip = this.contextMenu;
			this.convertConsoleListBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.convertConsoleListBox.FormattingEnabled = true;
			this.convertConsoleListBox.HorizontalExtent = 2000;
			this.convertConsoleListBox.HorizontalScrollbar = true;
            this.convertConsoleListBox.ItemHeight = 18;
			this.convertConsoleListBox.Location = new System.Drawing.Point(0, 99);
			this.convertConsoleListBox.Name = "convertConsoleListBox";
			this.convertConsoleListBox.ScrollAlwaysVisible = true;
			this.convertConsoleListBox.Size = new System.Drawing.Size(615, 310);
			this.convertConsoleListBox.TabIndex = 11;
			// 
			// convertButton
			// 
			this.convertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.convertButton.Location = new System.Drawing.Point(246, 70);
			this.convertButton.Name = "convertButton";
			this.convertButton.Size = new System.Drawing.Size(122, 23);
			this.convertButton.TabIndex = 10;
			this.convertButton.Text = "&Конвертировать";
			this.convertButton.UseVisualStyleBackColor = true;
			this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(8, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(599, 64);
			this.label3.TabIndex = 0;
			this.label3.Text = resources.GetString("label3.Text");
			// 
			// updateDbTabPage
			// 
			this.updateDbTabPage.Controls.Add(this.updateDbButton);
			this.updateDbTabPage.Controls.Add(this.label4);
			this.updateDbTabPage.Location = new System.Drawing.Point(4, 25);
			this.updateDbTabPage.Name = "updateDbTabPage";
			this.updateDbTabPage.Size = new System.Drawing.Size(615, 410);
			this.updateDbTabPage.TabIndex = 3;
			this.updateDbTabPage.Text = "Обновление базы данных";
			this.updateDbTabPage.UseVisualStyleBackColor = true;
			// 
			// updateDbButton
			// 
			this.updateDbButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.updateDbButton.Location = new System.Drawing.Point(246, 70);
			this.updateDbButton.Name = "updateDbButton";
			this.updateDbButton.Size = new System.Drawing.Size(122, 23);
			this.updateDbButton.TabIndex = 11;
			this.updateDbButton.Text = "&Обновить";
			this.updateDbButton.UseVisualStyleBackColor = true;
			this.updateDbButton.Click += new System.EventHandler(this.updateDbButton_Click);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(8, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(599, 64);
			this.label4.TabIndex = 1;
			this.label4.Text = "Обновление базы данных PostgreSQL 9.0.2 до PostgreSQL 9.0.2 Update 1 (калибровочные таблицы для датчика топлива). Подробнее см. инструкцию.";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLabel,
			this.progressBar,
			this.copyrightLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 439);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(623, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusLabel
			// 
			this.statusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(System.Windows.Forms.ToolStripStatusLabelBorderSides.Right));
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(66, 17);
			this.statusLabel.Text = "statusLabel";
			// 
			// progressBar
			// 
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(150, 18);
			this.progressBar.Visible = false;
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.Name = "copyrightLabel";
			this.copyrightLabel.Size = new System.Drawing.Size(200, 17);
			this.copyrightLabel.Text = "© 2014 Пример системы безопасности";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(623, 461);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.tabControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(414, 291);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "АРМ ОРМА-2 rev.5 Конвертер базы данных";
			this.tabControl.ResumeLayout(false);
			this.backupDbTabPage.ResumeLayout(false);
			this.backupDbTabPage.PerformLayout();
			this.contextMenu.ResumeLayout(false);
			this.restoreDbTabPage.ResumeLayout(false);
			this.restoreDbTabPage.PerformLayout();
			this.convertDbTabPage.ResumeLayout(false);
			this.updateDbTabPage.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
