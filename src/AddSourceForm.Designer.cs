namespace VelveMex
{
    partial class AddSourceForm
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
            this.sourceNameTB = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.moreButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // sourceNameTB
            // 
            this.sourceNameTB.Location = new System.Drawing.Point(17, 17);
            this.sourceNameTB.Name = "sourceNameTB";
            this.sourceNameTB.Size = new System.Drawing.Size(258, 20);
            this.sourceNameTB.TabIndex = 0;
            this.sourceNameTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sourceNameTB_KeyDown);
            this.sourceNameTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sourceNameTB_KeyUp);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.BackgroundImage = global::VelveMex.Properties.Resources.button_OK;
            this.okButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderSize = 0;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.Location = new System.Drawing.Point(17, 55);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(107, 28);
            this.okButton.TabIndex = 1;
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // moreButton
            // 
            this.moreButton.BackColor = System.Drawing.Color.Transparent;
            this.moreButton.BackgroundImage = global::VelveMex.Properties.Resources.button_more;
            this.moreButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.moreButton.FlatAppearance.BorderSize = 0;
            this.moreButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.moreButton.Location = new System.Drawing.Point(168, 55);
            this.moreButton.Name = "moreButton";
            this.moreButton.Size = new System.Drawing.Size(107, 28);
            this.moreButton.TabIndex = 2;
            this.moreButton.UseVisualStyleBackColor = false;
            // 
            // AddSourceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 100);
            this.Controls.Add(this.moreButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.sourceNameTB);
            this.Name = "AddSourceForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox sourceNameTB;
        private System.Windows.Forms.Button okButton;
        public System.Windows.Forms.Button moreButton;
    }
}
