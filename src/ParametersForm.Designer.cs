namespace VelveMex
{
    partial class ParametersForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.roxKLabel = new System.Windows.Forms.Label();
            this.roxKTB = new System.Windows.Forms.TextBox();
            this.roxKBack = new System.Windows.Forms.PictureBox();
            this.famKLabel = new System.Windows.Forms.Label();
            this.famKTB = new System.Windows.Forms.TextBox();
            this.famKBack = new System.Windows.Forms.PictureBox();
            this.g12cLabel = new System.Windows.Forms.Label();
            this.g12cTB = new System.Windows.Forms.TextBox();
            this.g12cBack = new System.Windows.Forms.PictureBox();
            this.g12sLabel = new System.Windows.Forms.Label();
            this.g12sTB = new System.Windows.Forms.TextBox();
            this.g12sBack = new System.Windows.Forms.PictureBox();
            this.g12rLabel = new System.Windows.Forms.Label();
            this.g12rTB = new System.Windows.Forms.TextBox();
            this.g12rBack = new System.Windows.Forms.PictureBox();
            this.g12vLabel = new System.Windows.Forms.Label();
            this.g12vTB = new System.Windows.Forms.TextBox();
            this.g12vBack = new System.Windows.Forms.PictureBox();
            this.g12dLabel = new System.Windows.Forms.Label();
            this.g12dTB = new System.Windows.Forms.TextBox();
            this.g12dBack = new System.Windows.Forms.PictureBox();
            this.g12aLabel = new System.Windows.Forms.Label();
            this.g12aTB = new System.Windows.Forms.TextBox();
            this.g12aBack = new System.Windows.Forms.PictureBox();
            this.g13dLabel = new System.Windows.Forms.Label();
            this.g13dTB = new System.Windows.Forms.TextBox();
            this.g13dBack = new System.Windows.Forms.PictureBox();
            this.saveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.roxKBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.famKBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12cBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12sBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12rBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12vBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12dBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12aBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g13dBack)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Пределы контроля качества";
            // 
            // roxKLabel
            // 
            this.roxKLabel.AutoSize = true;
            this.roxKLabel.Location = new System.Drawing.Point(17, 50);
            this.roxKLabel.Name = "roxKLabel";
            this.roxKLabel.Size = new System.Drawing.Size(150, 13);
            this.roxKLabel.TabIndex = 10;
            this.roxKLabel.Text = "ОКО: Ct ROX не более";
            // 
            // roxKTB
            // 
            this.roxKTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.roxKTB.Location = new System.Drawing.Point(218, 50);
            this.roxKTB.Name = "roxKTB";
            this.roxKTB.Size = new System.Drawing.Size(68, 16);
            this.roxKTB.TabIndex = 0;
            // 
            // roxKBack
            // 
            this.roxKBack.BackColor = System.Drawing.Color.Transparent;
            this.roxKBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.roxKBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.roxKBack.Location = new System.Drawing.Point(212, 45);
            this.roxKBack.Name = "roxKBack";
            this.roxKBack.Size = new System.Drawing.Size(80, 26);
            this.roxKBack.TabIndex = 11;
            this.roxKBack.TabStop = false;
            // 
            // famKLabel
            // 
            this.famKLabel.AutoSize = true;
            this.famKLabel.Location = new System.Drawing.Point(17, 82);
            this.famKLabel.Name = "famKLabel";
            this.famKLabel.Size = new System.Drawing.Size(150, 13);
            this.famKLabel.TabIndex = 12;
            this.famKLabel.Text = "ПКО: Ct FAM не более";
            // 
            // famKTB
            // 
            this.famKTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.famKTB.Location = new System.Drawing.Point(218, 82);
            this.famKTB.Name = "famKTB";
            this.famKTB.Size = new System.Drawing.Size(68, 16);
            this.famKTB.TabIndex = 1;
            // 
            // famKBack
            // 
            this.famKBack.BackColor = System.Drawing.Color.Transparent;
            this.famKBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.famKBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.famKBack.Location = new System.Drawing.Point(212, 77);
            this.famKBack.Name = "famKBack";
            this.famKBack.Size = new System.Drawing.Size(80, 26);
            this.famKBack.TabIndex = 13;
            this.famKBack.TabStop = false;
            // 
            // g12cLabel
            // 
            this.g12cLabel.AutoSize = true;
            this.g12cLabel.Location = new System.Drawing.Point(17, 114);
            this.g12cLabel.Name = "g12cLabel";
            this.g12cLabel.Size = new System.Drawing.Size(150, 13);
            this.g12cLabel.TabIndex = 14;
            this.g12cLabel.Text = "ПКО G12C: Ct FAM не более";
            // 
            // g12cTB
            // 
            this.g12cTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g12cTB.Location = new System.Drawing.Point(218, 114);
            this.g12cTB.Name = "g12cTB";
            this.g12cTB.Size = new System.Drawing.Size(68, 16);
            this.g12cTB.TabIndex = 2;
            // 
            // g12cBack
            // 
            this.g12cBack.BackColor = System.Drawing.Color.Transparent;
            this.g12cBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.g12cBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.g12cBack.Location = new System.Drawing.Point(212, 109);
            this.g12cBack.Name = "g12cBack";
            this.g12cBack.Size = new System.Drawing.Size(80, 26);
            this.g12cBack.TabIndex = 15;
            this.g12cBack.TabStop = false;
            // 
            // g12sLabel
            // 
            this.g12sLabel.AutoSize = true;
            this.g12sLabel.Location = new System.Drawing.Point(17, 146);
            this.g12sLabel.Name = "g12sLabel";
            this.g12sLabel.Size = new System.Drawing.Size(150, 13);
            this.g12sLabel.TabIndex = 16;
            this.g12sLabel.Text = "ПКО G12S: Ct FAM не более";
            // 
            // g12sTB
            // 
            this.g12sTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g12sTB.Location = new System.Drawing.Point(218, 146);
            this.g12sTB.Name = "g12sTB";
            this.g12sTB.Size = new System.Drawing.Size(68, 16);
            this.g12sTB.TabIndex = 3;
            // 
            // g12sBack
            // 
            this.g12sBack.BackColor = System.Drawing.Color.Transparent;
            this.g12sBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.g12sBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.g12sBack.Location = new System.Drawing.Point(212, 141);
            this.g12sBack.Name = "g12sBack";
            this.g12sBack.Size = new System.Drawing.Size(80, 26);
            this.g12sBack.TabIndex = 17;
            this.g12sBack.TabStop = false;
            // 
            // g12rLabel
            // 
            this.g12rLabel.AutoSize = true;
            this.g12rLabel.Location = new System.Drawing.Point(17, 178);
            this.g12rLabel.Name = "g12rLabel";
            this.g12rLabel.Size = new System.Drawing.Size(150, 13);
            this.g12rLabel.TabIndex = 18;
            this.g12rLabel.Text = "ПКО G12R: Ct FAM не более";
            // 
            // g12rTB
            // 
            this.g12rTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g12rTB.Location = new System.Drawing.Point(218, 178);
            this.g12rTB.Name = "g12rTB";
            this.g12rTB.Size = new System.Drawing.Size(68, 16);
            this.g12rTB.TabIndex = 4;
            // 
            // g12rBack
            // 
            this.g12rBack.BackColor = System.Drawing.Color.Transparent;
            this.g12rBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.g12rBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.g12rBack.Location = new System.Drawing.Point(212, 173);
            this.g12rBack.Name = "g12rBack";
            this.g12rBack.Size = new System.Drawing.Size(80, 26);
            this.g12rBack.TabIndex = 19;
            this.g12rBack.TabStop = false;
            // 
            // g12vLabel
            // 
            this.g12vLabel.AutoSize = true;
            this.g12vLabel.Location = new System.Drawing.Point(17, 210);
            this.g12vLabel.Name = "g12vLabel";
            this.g12vLabel.Size = new System.Drawing.Size(150, 13);
            this.g12vLabel.TabIndex = 20;
            this.g12vLabel.Text = "ПКО G12V: Ct FAM не более";
            // 
            // g12vTB
            // 
            this.g12vTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g12vTB.Location = new System.Drawing.Point(218, 210);
            this.g12vTB.Name = "g12vTB";
            this.g12vTB.Size = new System.Drawing.Size(68, 16);
            this.g12vTB.TabIndex = 5;
            // 
            // g12vBack
            // 
            this.g12vBack.BackColor = System.Drawing.Color.Transparent;
            this.g12vBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.g12vBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.g12vBack.Location = new System.Drawing.Point(212, 205);
            this.g12vBack.Name = "g12vBack";
            this.g12vBack.Size = new System.Drawing.Size(80, 26);
            this.g12vBack.TabIndex = 21;
            this.g12vBack.TabStop = false;
            // 
            // g12dLabel
            // 
            this.g12dLabel.AutoSize = true;
            this.g12dLabel.Location = new System.Drawing.Point(17, 242);
            this.g12dLabel.Name = "g12dLabel";
            this.g12dLabel.Size = new System.Drawing.Size(150, 13);
            this.g12dLabel.TabIndex = 22;
            this.g12dLabel.Text = "ПКО G12D: Ct FAM не более";
            // 
            // g12dTB
            // 
            this.g12dTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g12dTB.Location = new System.Drawing.Point(218, 242);
            this.g12dTB.Name = "g12dTB";
            this.g12dTB.Size = new System.Drawing.Size(68, 16);
            this.g12dTB.TabIndex = 6;
            // 
            // g12dBack
            // 
            this.g12dBack.BackColor = System.Drawing.Color.Transparent;
            this.g12dBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.g12dBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.g12dBack.Location = new System.Drawing.Point(212, 237);
            this.g12dBack.Name = "g12dBack";
            this.g12dBack.Size = new System.Drawing.Size(80, 26);
            this.g12dBack.TabIndex = 23;
            this.g12dBack.TabStop = false;
            // 
            // g12aLabel
            // 
            this.g12aLabel.AutoSize = true;
            this.g12aLabel.Location = new System.Drawing.Point(17, 274);
            this.g12aLabel.Name = "g12aLabel";
            this.g12aLabel.Size = new System.Drawing.Size(150, 13);
            this.g12aLabel.TabIndex = 24;
            this.g12aLabel.Text = "ПКО G12A: Ct FAM не более";
            // 
            // g12aTB
            // 
            this.g12aTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g12aTB.Location = new System.Drawing.Point(218, 274);
            this.g12aTB.Name = "g12aTB";
            this.g12aTB.Size = new System.Drawing.Size(68, 16);
            this.g12aTB.TabIndex = 7;
            // 
            // g12aBack
            // 
            this.g12aBack.BackColor = System.Drawing.Color.Transparent;
            this.g12aBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.g12aBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.g12aBack.Location = new System.Drawing.Point(212, 269);
            this.g12aBack.Name = "g12aBack";
            this.g12aBack.Size = new System.Drawing.Size(80, 26);
            this.g12aBack.TabIndex = 25;
            this.g12aBack.TabStop = false;
            // 
            // g13dLabel
            // 
            this.g13dLabel.AutoSize = true;
            this.g13dLabel.Location = new System.Drawing.Point(17, 306);
            this.g13dLabel.Name = "g13dLabel";
            this.g13dLabel.Size = new System.Drawing.Size(150, 13);
            this.g13dLabel.TabIndex = 26;
            this.g13dLabel.Text = "ПКО G13D: Ct FAM не более";
            // 
            // g13dTB
            // 
            this.g13dTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g13dTB.Location = new System.Drawing.Point(218, 306);
            this.g13dTB.Name = "g13dTB";
            this.g13dTB.Size = new System.Drawing.Size(68, 16);
            this.g13dTB.TabIndex = 8;
            // 
            // g13dBack
            // 
            this.g13dBack.BackColor = System.Drawing.Color.Transparent;
            this.g13dBack.BackgroundImage = global::VelveMex.Properties.Resources.params_TB_back;
            this.g13dBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.g13dBack.Location = new System.Drawing.Point(212, 301);
            this.g13dBack.Name = "g13dBack";
            this.g13dBack.Size = new System.Drawing.Size(80, 26);
            this.g13dBack.TabIndex = 27;
            this.g13dBack.TabStop = false;
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.Transparent;
            this.saveButton.BackgroundImage = global::VelveMex.Properties.Resources.button_params_save;
            this.saveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Location = new System.Drawing.Point(17, 341);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(107, 28);
            this.saveButton.TabIndex = 9;
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // ParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 386);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.roxKTB);
            this.Controls.Add(this.famKTB);
            this.Controls.Add(this.g12cTB);
            this.Controls.Add(this.g12sTB);
            this.Controls.Add(this.g12rTB);
            this.Controls.Add(this.g12vTB);
            this.Controls.Add(this.g12dTB);
            this.Controls.Add(this.g12aTB);
            this.Controls.Add(this.g13dTB);
            this.Controls.Add(this.roxKBack);
            this.Controls.Add(this.famKBack);
            this.Controls.Add(this.g12cBack);
            this.Controls.Add(this.g12sBack);
            this.Controls.Add(this.g12rBack);
            this.Controls.Add(this.g12vBack);
            this.Controls.Add(this.g12dBack);
            this.Controls.Add(this.g12aBack);
            this.Controls.Add(this.g13dBack);
            this.Controls.Add(this.roxKLabel);
            this.Controls.Add(this.famKLabel);
            this.Controls.Add(this.g12cLabel);
            this.Controls.Add(this.g12sLabel);
            this.Controls.Add(this.g12rLabel);
            this.Controls.Add(this.g12vLabel);
            this.Controls.Add(this.g12dLabel);
            this.Controls.Add(this.g12aLabel);
            this.Controls.Add(this.g13dLabel);
            this.Controls.Add(this.label1);
            this.Name = "ParametersForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Параметры";
            ((System.ComponentModel.ISupportInitialize)(this.roxKBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.famKBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12cBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12sBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12rBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12vBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12dBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g12aBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g13dBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label roxKLabel;
        private System.Windows.Forms.TextBox roxKTB;
        private System.Windows.Forms.PictureBox roxKBack;
        private System.Windows.Forms.Label famKLabel;
        private System.Windows.Forms.TextBox famKTB;
        private System.Windows.Forms.PictureBox famKBack;
        private System.Windows.Forms.Label g12cLabel;
        private System.Windows.Forms.TextBox g12cTB;
        private System.Windows.Forms.PictureBox g12cBack;
        private System.Windows.Forms.Label g12sLabel;
        private System.Windows.Forms.TextBox g12sTB;
        private System.Windows.Forms.PictureBox g12sBack;
        private System.Windows.Forms.Label g12rLabel;
        private System.Windows.Forms.TextBox g12rTB;
        private System.Windows.Forms.PictureBox g12rBack;
        private System.Windows.Forms.Label g12vLabel;
        private System.Windows.Forms.TextBox g12vTB;
        private System.Windows.Forms.PictureBox g12vBack;
        private System.Windows.Forms.Label g12dLabel;
        private System.Windows.Forms.TextBox g12dTB;
        private System.Windows.Forms.PictureBox g12dBack;
        private System.Windows.Forms.Label g12aLabel;
        private System.Windows.Forms.TextBox g12aTB;
        private System.Windows.Forms.PictureBox g12aBack;
        private System.Windows.Forms.Label g13dLabel;
        private System.Windows.Forms.TextBox g13dTB;
        private System.Windows.Forms.PictureBox g13dBack;
        private System.Windows.Forms.Button saveButton;
    }
}
