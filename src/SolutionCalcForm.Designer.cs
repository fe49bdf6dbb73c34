namespace VelveMex
{
    partial class SolutionCalcForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.solutionsDataGridView = new System.Windows.Forms.DataGridView();
            this.sampleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dilutionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newDilutionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.solutionsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // solutionsDataGridView
            // 
            this.solutionsDataGridView.AllowUserToAddRows = false;
            this.solutionsDataGridView.AllowUserToDeleteRows = false;
            this.solutionsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.solutionsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.solutionsDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.solutionsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(225)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(35)))), ((int)(((byte)(38)))));
            this.solutionsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.solutionsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.solutionsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sampleColumn,
            this.dilutionColumn,
            this.deltaColumn,
            this.newDilutionColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(35)))), ((int)(((byte)(38)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(191)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(35)))), ((int)(((byte)(38)))));
            this.solutionsDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.solutionsDataGridView.EnableHeadersVisualStyles = false;
            this.solutionsDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(117)))), ((int)(((byte)(128)))));
            this.solutionsDataGridView.Location = new System.Drawing.Point(12, 12);
            this.solutionsDataGridView.Name = "solutionsDataGridView";
            this.solutionsDataGridView.ReadOnly = true;
            this.solutionsDataGridView.RowHeadersVisible = false;
            this.solutionsDataGridView.Size = new System.Drawing.Size(560, 200);
            this.solutionsDataGridView.TabIndex = 0;
            // 
            // sampleColumn
            // 
            this.sampleColumn.HeaderText = "Образец";
            this.sampleColumn.Name = "sampleColumn";
            this.sampleColumn.ReadOnly = true;
            // 
            // dilutionColumn
            // 
            this.dilutionColumn.HeaderText = "Разведение";
            this.dilutionColumn.Name = "dilutionColumn";
            this.dilutionColumn.ReadOnly = true;
            // 
            // deltaColumn
            // 
            this.deltaColumn.HeaderText = "Ctc-Ct(ПКО)";
            this.deltaColumn.Name = "deltaColumn";
            this.deltaColumn.ReadOnly = true;
            // 
            // newDilutionColumn
            // 
            this.newDilutionColumn.HeaderText = "Новое разведение";
            this.newDilutionColumn.Name = "newDilutionColumn";
            this.newDilutionColumn.ReadOnly = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.BackgroundImage = global::VelveMex.Properties.Resources.button_OK;
            this.okButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderSize = 0;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.Location = new System.Drawing.Point(12, 222);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(107, 28);
            this.okButton.TabIndex = 1;
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // SolutionCalcForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 262);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.solutionsDataGridView);
            this.Name = "SolutionCalcForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Расчёт разведений";
            ((System.ComponentModel.ISupportInitialize)(this.solutionsDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView solutionsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn sampleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dilutionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deltaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn newDilutionColumn;
        private System.Windows.Forms.Button okButton;
    }
}
