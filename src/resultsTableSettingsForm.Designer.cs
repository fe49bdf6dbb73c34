namespace VelveMex
{
    partial class resultsTableSettingsForm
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
            this.ct_k_CB = new System.Windows.Forms.CheckBox();
            this.mean_k_CB = new System.Windows.Forms.CheckBox();
            this.delta_k_CB = new System.Windows.Forms.CheckBox();
            this.res_k_CB = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.res_12c_CB = new System.Windows.Forms.CheckBox();
            this.to_12c_CB = new System.Windows.Forms.CheckBox();
            this.delta_12c_CB = new System.Windows.Forms.CheckBox();
            this.ct_12c_CB = new System.Windows.Forms.CheckBox();
            this.res_12s_CB = new System.Windows.Forms.CheckBox();
            this.to_12s_CB = new System.Windows.Forms.CheckBox();
            this.delta_12s_CB = new System.Windows.Forms.CheckBox();
            this.ct_12s_CB = new System.Windows.Forms.CheckBox();
            this.G12S_CB = new System.Windows.Forms.CheckBox();
            this.G12C_CB = new System.Windows.Forms.CheckBox();
            this.Control_CB = new System.Windows.Forms.CheckBox();
            this.G12R_CB = new System.Windows.Forms.CheckBox();
            this.res_12r_CB = new System.Windows.Forms.CheckBox();
            this.to_12r_CB = new System.Windows.Forms.CheckBox();
            this.delta_12r_CB = new System.Windows.Forms.CheckBox();
            this.ct_12r_CB = new System.Windows.Forms.CheckBox();
            this.G12V_CB = new System.Windows.Forms.CheckBox();
            this.res_12v_CB = new System.Windows.Forms.CheckBox();
            this.to_12v_CB = new System.Windows.Forms.CheckBox();
            this.delta_12v_CB = new System.Windows.Forms.CheckBox();
            this.ct_12v_CB = new System.Windows.Forms.CheckBox();
            this.G12D_CB = new System.Windows.Forms.CheckBox();
            this.res_12d_CB = new System.Windows.Forms.CheckBox();
            this.to_12d_CB = new System.Windows.Forms.CheckBox();
            this.delta_12d_CB = new System.Windows.Forms.CheckBox();
            this.ct_12d_CB = new System.Windows.Forms.CheckBox();
            this.G12A_CB = new System.Windows.Forms.CheckBox();
            this.res_12a_CB = new System.Windows.Forms.CheckBox();
            this.to_12a_CB = new System.Windows.Forms.CheckBox();
            this.delta_12a_CB = new System.Windows.Forms.CheckBox();
            this.ct_12a_CB = new System.Windows.Forms.CheckBox();
            this.G13D_CB = new System.Windows.Forms.CheckBox();
            this.res_13d_CB = new System.Windows.Forms.CheckBox();
            this.to_13d_CB = new System.Windows.Forms.CheckBox();
            this.delta_13d_CB = new System.Windows.Forms.CheckBox();
            this.ct_13d_CB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ct_k_CB
            // 
            this.ct_k_CB.AutoSize = true;
            this.ct_k_CB.Location = new System.Drawing.Point(23, 74);
            this.ct_k_CB.Name = "ct_k_CB";
            this.ct_k_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_k_CB.TabIndex = 0;
            this.ct_k_CB.Text = "Ct";
            this.ct_k_CB.UseVisualStyleBackColor = true;
            this.ct_k_CB.Click += new System.EventHandler(this.Some_control_CB_Click);
            // 
            // mean_k_CB
            // 
            this.mean_k_CB.AutoSize = true;
            this.mean_k_CB.Location = new System.Drawing.Point(23, 98);
            this.mean_k_CB.Name = "mean_k_CB";
            this.mean_k_CB.Size = new System.Drawing.Size(82, 17);
            this.mean_k_CB.TabIndex = 1;
            this.mean_k_CB.Text = "Средний Ct";
            this.mean_k_CB.UseVisualStyleBackColor = true;
            this.mean_k_CB.Click += new System.EventHandler(this.Some_control_CB_Click);
            // 
            // delta_k_CB
            // 
            this.delta_k_CB.AutoSize = true;
            this.delta_k_CB.Location = new System.Drawing.Point(23, 122);
            this.delta_k_CB.Name = "delta_k_CB";
            this.delta_k_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_k_CB.TabIndex = 2;
            this.delta_k_CB.Text = "Дельта";
            this.delta_k_CB.UseVisualStyleBackColor = true;
            this.delta_k_CB.Click += new System.EventHandler(this.Some_control_CB_Click);
            // 
            // res_k_CB
            // 
            this.res_k_CB.AutoSize = true;
            this.res_k_CB.Location = new System.Drawing.Point(23, 146);
            this.res_k_CB.Name = "res_k_CB";
            this.res_k_CB.Size = new System.Drawing.Size(78, 17);
            this.res_k_CB.TabIndex = 3;
            this.res_k_CB.Text = "Результат";
            this.res_k_CB.UseVisualStyleBackColor = true;
            this.res_k_CB.Click += new System.EventHandler(this.Some_control_CB_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Активные столбцы";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::VelveMex.Properties.Resources.button_done;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(17, 178);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(107, 28);
            this.button1.TabIndex = 10;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // res_12c_CB
            // 
            this.res_12c_CB.AutoSize = true;
            this.res_12c_CB.Location = new System.Drawing.Point(145, 146);
            this.res_12c_CB.Name = "res_12c_CB";
            this.res_12c_CB.Size = new System.Drawing.Size(78, 17);
            this.res_12c_CB.TabIndex = 14;
            this.res_12c_CB.Text = "Результат";
            this.res_12c_CB.UseVisualStyleBackColor = true;
            this.res_12c_CB.Click += new System.EventHandler(this.Some_12c_CB_Click);
            // 
            // to_12c_CB
            // 
            this.to_12c_CB.AutoSize = true;
            this.to_12c_CB.Location = new System.Drawing.Point(145, 122);
            this.to_12c_CB.Name = "to_12c_CB";
            this.to_12c_CB.Size = new System.Drawing.Size(41, 17);
            this.to_12c_CB.TabIndex = 13;
            this.to_12c_CB.Text = "TO";
            this.to_12c_CB.UseVisualStyleBackColor = true;
            this.to_12c_CB.Click += new System.EventHandler(this.Some_12c_CB_Click);
            // 
            // delta_12c_CB
            // 
            this.delta_12c_CB.AutoSize = true;
            this.delta_12c_CB.Location = new System.Drawing.Point(145, 98);
            this.delta_12c_CB.Name = "delta_12c_CB";
            this.delta_12c_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_12c_CB.TabIndex = 12;
            this.delta_12c_CB.Text = "Дельта";
            this.delta_12c_CB.UseVisualStyleBackColor = true;
            this.delta_12c_CB.Click += new System.EventHandler(this.Some_12c_CB_Click);
            // 
            // ct_12c_CB
            // 
            this.ct_12c_CB.AutoSize = true;
            this.ct_12c_CB.Location = new System.Drawing.Point(145, 74);
            this.ct_12c_CB.Name = "ct_12c_CB";
            this.ct_12c_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_12c_CB.TabIndex = 11;
            this.ct_12c_CB.Text = "Ct";
            this.ct_12c_CB.UseVisualStyleBackColor = true;
            this.ct_12c_CB.Click += new System.EventHandler(this.Some_12c_CB_Click);
            // 
            // res_12s_CB
            // 
            this.res_12s_CB.AutoSize = true;
            this.res_12s_CB.Location = new System.Drawing.Point(260, 146);
            this.res_12s_CB.Name = "res_12s_CB";
            this.res_12s_CB.Size = new System.Drawing.Size(78, 17);
            this.res_12s_CB.TabIndex = 18;
            this.res_12s_CB.Text = "Результат";
            this.res_12s_CB.UseVisualStyleBackColor = true;
            this.res_12s_CB.Click += new System.EventHandler(this.Some_12s_CB_CLick);
            // 
            // to_12s_CB
            // 
            this.to_12s_CB.AutoSize = true;
            this.to_12s_CB.Location = new System.Drawing.Point(260, 122);
            this.to_12s_CB.Name = "to_12s_CB";
            this.to_12s_CB.Size = new System.Drawing.Size(41, 17);
            this.to_12s_CB.TabIndex = 17;
            this.to_12s_CB.Text = "TO";
            this.to_12s_CB.UseVisualStyleBackColor = true;
            this.to_12s_CB.Click += new System.EventHandler(this.Some_12s_CB_CLick);
            // 
            // delta_12s_CB
            // 
            this.delta_12s_CB.AutoSize = true;
            this.delta_12s_CB.Location = new System.Drawing.Point(260, 98);
            this.delta_12s_CB.Name = "delta_12s_CB";
            this.delta_12s_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_12s_CB.TabIndex = 16;
            this.delta_12s_CB.Text = "Дельта";
            this.delta_12s_CB.UseVisualStyleBackColor = true;
            this.delta_12s_CB.Click += new System.EventHandler(this.Some_12s_CB_CLick);
            // 
            // ct_12s_CB
            // 
            this.ct_12s_CB.AutoSize = true;
            this.ct_12s_CB.Location = new System.Drawing.Point(260, 74);
            this.ct_12s_CB.Name = "ct_12s_CB";
            this.ct_12s_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_12s_CB.TabIndex = 15;
            this.ct_12s_CB.Text = "Ct";
            this.ct_12s_CB.UseVisualStyleBackColor = true;
            this.ct_12s_CB.Click += new System.EventHandler(this.Some_12s_CB_CLick);
            // 
            // G12S_CB
            // 
            this.G12S_CB.AutoSize = true;
            this.G12S_CB.Location = new System.Drawing.Point(260, 44);
            this.G12S_CB.Name = "G12S_CB";
            this.G12S_CB.Size = new System.Drawing.Size(53, 17);
            this.G12S_CB.TabIndex = 21;
            this.G12S_CB.Text = "G12S";
            this.G12S_CB.UseVisualStyleBackColor = true;
            this.G12S_CB.Click += new System.EventHandler(this.G12S_CB_Click);
            // 
            // G12C_CB
            // 
            this.G12C_CB.AutoSize = true;
            this.G12C_CB.Location = new System.Drawing.Point(145, 44);
            this.G12C_CB.Name = "G12C_CB";
            this.G12C_CB.Size = new System.Drawing.Size(53, 17);
            this.G12C_CB.TabIndex = 20;
            this.G12C_CB.Text = "G12C";
            this.G12C_CB.UseVisualStyleBackColor = true;
            this.G12C_CB.Click += new System.EventHandler(this.G12C_CB_Click);
            // 
            // Control_CB
            // 
            this.Control_CB.AutoSize = true;
            this.Control_CB.Location = new System.Drawing.Point(23, 44);
            this.Control_CB.Name = "Control_CB";
            this.Control_CB.Size = new System.Drawing.Size(92, 17);
            this.Control_CB.TabIndex = 19;
            this.Control_CB.Text = "Контрольная";
            this.Control_CB.UseVisualStyleBackColor = true;
            this.Control_CB.Click += new System.EventHandler(this.Control_CB_Click);
            // 
            // G12R_CB
            // 
            this.G12R_CB.AutoSize = true;
            this.G12R_CB.Location = new System.Drawing.Point(370, 44);
            this.G12R_CB.Name = "G12R_CB";
            this.G12R_CB.Size = new System.Drawing.Size(54, 17);
            this.G12R_CB.TabIndex = 26;
            this.G12R_CB.Text = "G12R";
            this.G12R_CB.UseVisualStyleBackColor = true;
            this.G12R_CB.Click += new System.EventHandler(this.G12R_CB_Click);
            // 
            // res_12r_CB
            // 
            this.res_12r_CB.AutoSize = true;
            this.res_12r_CB.Location = new System.Drawing.Point(370, 146);
            this.res_12r_CB.Name = "res_12r_CB";
            this.res_12r_CB.Size = new System.Drawing.Size(78, 17);
            this.res_12r_CB.TabIndex = 25;
            this.res_12r_CB.Text = "Результат";
            this.res_12r_CB.UseVisualStyleBackColor = true;
            this.res_12r_CB.Click += new System.EventHandler(this.Some_12r_CB_CLick);
            // 
            // to_12r_CB
            // 
            this.to_12r_CB.AutoSize = true;
            this.to_12r_CB.Location = new System.Drawing.Point(370, 122);
            this.to_12r_CB.Name = "to_12r_CB";
            this.to_12r_CB.Size = new System.Drawing.Size(41, 17);
            this.to_12r_CB.TabIndex = 24;
            this.to_12r_CB.Text = "TO";
            this.to_12r_CB.UseVisualStyleBackColor = true;
            // 
            // delta_12r_CB
            // 
            this.delta_12r_CB.AutoSize = true;
            this.delta_12r_CB.Location = new System.Drawing.Point(370, 98);
            this.delta_12r_CB.Name = "delta_12r_CB";
            this.delta_12r_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_12r_CB.TabIndex = 23;
            this.delta_12r_CB.Text = "Дельта";
            this.delta_12r_CB.UseVisualStyleBackColor = true;
            this.delta_12r_CB.Click += new System.EventHandler(this.Some_12r_CB_CLick);
            // 
            // ct_12r_CB
            // 
            this.ct_12r_CB.AutoSize = true;
            this.ct_12r_CB.Location = new System.Drawing.Point(370, 74);
            this.ct_12r_CB.Name = "ct_12r_CB";
            this.ct_12r_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_12r_CB.TabIndex = 22;
            this.ct_12r_CB.Text = "Ct";
            this.ct_12r_CB.UseVisualStyleBackColor = true;
            this.ct_12r_CB.Click += new System.EventHandler(this.Some_12r_CB_CLick);
            // 
            // G12V_CB
            // 
            this.G12V_CB.AutoSize = true;
            this.G12V_CB.Location = new System.Drawing.Point(480, 43);
            this.G12V_CB.Name = "G12V_CB";
            this.G12V_CB.Size = new System.Drawing.Size(53, 17);
            this.G12V_CB.TabIndex = 31;
            this.G12V_CB.Text = "G12V";
            this.G12V_CB.UseVisualStyleBackColor = true;
            this.G12V_CB.Click += new System.EventHandler(this.G12V_CB_Click);
            // 
            // res_12v_CB
            // 
            this.res_12v_CB.AutoSize = true;
            this.res_12v_CB.Location = new System.Drawing.Point(480, 145);
            this.res_12v_CB.Name = "res_12v_CB";
            this.res_12v_CB.Size = new System.Drawing.Size(78, 17);
            this.res_12v_CB.TabIndex = 30;
            this.res_12v_CB.Text = "Результат";
            this.res_12v_CB.UseVisualStyleBackColor = true;
            this.res_12v_CB.Click += new System.EventHandler(this.Some_12v_CB_CLick);
            // 
            // to_12v_CB
            // 
            this.to_12v_CB.AutoSize = true;
            this.to_12v_CB.Location = new System.Drawing.Point(480, 121);
            this.to_12v_CB.Name = "to_12v_CB";
            this.to_12v_CB.Size = new System.Drawing.Size(41, 17);
            this.to_12v_CB.TabIndex = 29;
            this.to_12v_CB.Text = "TO";
            this.to_12v_CB.UseVisualStyleBackColor = true;
            // 
            // delta_12v_CB
            // 
            this.delta_12v_CB.AutoSize = true;
            this.delta_12v_CB.Location = new System.Drawing.Point(480, 97);
            this.delta_12v_CB.Name = "delta_12v_CB";
            this.delta_12v_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_12v_CB.TabIndex = 28;
            this.delta_12v_CB.Text = "Дельта";
            this.delta_12v_CB.UseVisualStyleBackColor = true;
            this.delta_12v_CB.Click += new System.EventHandler(this.Some_12v_CB_CLick);
            // 
            // ct_12v_CB
            // 
            this.ct_12v_CB.AutoSize = true;
            this.ct_12v_CB.Location = new System.Drawing.Point(480, 73);
            this.ct_12v_CB.Name = "ct_12v_CB";
            this.ct_12v_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_12v_CB.TabIndex = 27;
            this.ct_12v_CB.Text = "Ct";
            this.ct_12v_CB.UseVisualStyleBackColor = true;
            this.ct_12v_CB.Click += new System.EventHandler(this.Some_12v_CB_CLick);
            // 
            // G12D_CB
            // 
            this.G12D_CB.AutoSize = true;
            this.G12D_CB.Location = new System.Drawing.Point(593, 42);
            this.G12D_CB.Name = "G12D_CB";
            this.G12D_CB.Size = new System.Drawing.Size(54, 17);
            this.G12D_CB.TabIndex = 36;
            this.G12D_CB.Text = "G12D";
            this.G12D_CB.UseVisualStyleBackColor = true;
            this.G12D_CB.Click += new System.EventHandler(this.G12D_CB_Click);
            // 
            // res_12d_CB
            // 
            this.res_12d_CB.AutoSize = true;
            this.res_12d_CB.Location = new System.Drawing.Point(593, 144);
            this.res_12d_CB.Name = "res_12d_CB";
            this.res_12d_CB.Size = new System.Drawing.Size(78, 17);
            this.res_12d_CB.TabIndex = 35;
            this.res_12d_CB.Text = "Результат";
            this.res_12d_CB.UseVisualStyleBackColor = true;
            this.res_12d_CB.Click += new System.EventHandler(this.Some_12d_CB_CLick);
            // 
            // to_12d_CB
            // 
            this.to_12d_CB.AutoSize = true;
            this.to_12d_CB.Location = new System.Drawing.Point(593, 120);
            this.to_12d_CB.Name = "to_12d_CB";
            this.to_12d_CB.Size = new System.Drawing.Size(41, 17);
            this.to_12d_CB.TabIndex = 34;
            this.to_12d_CB.Text = "TO";
            this.to_12d_CB.UseVisualStyleBackColor = true;
            // 
            // delta_12d_CB
            // 
            this.delta_12d_CB.AutoSize = true;
            this.delta_12d_CB.Location = new System.Drawing.Point(593, 96);
            this.delta_12d_CB.Name = "delta_12d_CB";
            this.delta_12d_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_12d_CB.TabIndex = 33;
            this.delta_12d_CB.Text = "Дельта";
            this.delta_12d_CB.UseVisualStyleBackColor = true;
            this.delta_12d_CB.Click += new System.EventHandler(this.Some_12d_CB_CLick);
            // 
            // ct_12d_CB
            // 
            this.ct_12d_CB.AutoSize = true;
            this.ct_12d_CB.Location = new System.Drawing.Point(593, 72);
            this.ct_12d_CB.Name = "ct_12d_CB";
            this.ct_12d_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_12d_CB.TabIndex = 32;
            this.ct_12d_CB.Text = "Ct";
            this.ct_12d_CB.UseVisualStyleBackColor = true;
            this.ct_12d_CB.Click += new System.EventHandler(this.Some_12d_CB_CLick);
            // 
            // G12A_CB
            // 
            this.G12A_CB.AutoSize = true;
            this.G12A_CB.Location = new System.Drawing.Point(695, 43);
            this.G12A_CB.Name = "G12A_CB";
            this.G12A_CB.Size = new System.Drawing.Size(53, 17);
            this.G12A_CB.TabIndex = 41;
            this.G12A_CB.Text = "G12A";
            this.G12A_CB.UseVisualStyleBackColor = true;
            this.G12A_CB.Click += new System.EventHandler(this.G12A_CB_Click);
            // 
            // res_12a_CB
            // 
            this.res_12a_CB.AutoSize = true;
            this.res_12a_CB.Location = new System.Drawing.Point(695, 145);
            this.res_12a_CB.Name = "res_12a_CB";
            this.res_12a_CB.Size = new System.Drawing.Size(78, 17);
            this.res_12a_CB.TabIndex = 40;
            this.res_12a_CB.Text = "Результат";
            this.res_12a_CB.UseVisualStyleBackColor = true;
            this.res_12a_CB.Click += new System.EventHandler(this.Some_12a_CB_CLick);
            // 
            // to_12a_CB
            // 
            this.to_12a_CB.AutoSize = true;
            this.to_12a_CB.Location = new System.Drawing.Point(695, 121);
            this.to_12a_CB.Name = "to_12a_CB";
            this.to_12a_CB.Size = new System.Drawing.Size(41, 17);
            this.to_12a_CB.TabIndex = 39;
            this.to_12a_CB.Text = "TO";
            this.to_12a_CB.UseVisualStyleBackColor = true;
            // 
            // delta_12a_CB
            // 
            this.delta_12a_CB.AutoSize = true;
            this.delta_12a_CB.Location = new System.Drawing.Point(695, 97);
            this.delta_12a_CB.Name = "delta_12a_CB";
            this.delta_12a_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_12a_CB.TabIndex = 38;
            this.delta_12a_CB.Text = "Дельта";
            this.delta_12a_CB.UseVisualStyleBackColor = true;
            this.delta_12a_CB.Click += new System.EventHandler(this.Some_12a_CB_CLick);
            // 
            // ct_12a_CB
            // 
            this.ct_12a_CB.AutoSize = true;
            this.ct_12a_CB.Location = new System.Drawing.Point(695, 73);
            this.ct_12a_CB.Name = "ct_12a_CB";
            this.ct_12a_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_12a_CB.TabIndex = 37;
            this.ct_12a_CB.Text = "Ct";
            this.ct_12a_CB.UseVisualStyleBackColor = true;
            this.ct_12a_CB.Click += new System.EventHandler(this.Some_12a_CB_CLick);
            // 
            // G13D_CB
            // 
            this.G13D_CB.AutoSize = true;
            this.G13D_CB.Location = new System.Drawing.Point(801, 44);
            this.G13D_CB.Name = "G13D_CB";
            this.G13D_CB.Size = new System.Drawing.Size(54, 17);
            this.G13D_CB.TabIndex = 46;
            this.G13D_CB.Text = "G13D";
            this.G13D_CB.UseVisualStyleBackColor = true;
            this.G13D_CB.Click += new System.EventHandler(this.G13D_CB_Click);
            // 
            // res_13d_CB
            // 
            this.res_13d_CB.AutoSize = true;
            this.res_13d_CB.Location = new System.Drawing.Point(801, 146);
            this.res_13d_CB.Name = "res_13d_CB";
            this.res_13d_CB.Size = new System.Drawing.Size(78, 17);
            this.res_13d_CB.TabIndex = 45;
            this.res_13d_CB.Text = "Результат";
            this.res_13d_CB.UseVisualStyleBackColor = true;
            this.res_13d_CB.Click += new System.EventHandler(this.Some_13d_CB_CLick);
            // 
            // to_13d_CB
            // 
            this.to_13d_CB.AutoSize = true;
            this.to_13d_CB.Location = new System.Drawing.Point(801, 122);
            this.to_13d_CB.Name = "to_13d_CB";
            this.to_13d_CB.Size = new System.Drawing.Size(41, 17);
            this.to_13d_CB.TabIndex = 44;
            this.to_13d_CB.Text = "TO";
            this.to_13d_CB.UseVisualStyleBackColor = true;
            // 
            // delta_13d_CB
            // 
            this.delta_13d_CB.AutoSize = true;
            this.delta_13d_CB.Location = new System.Drawing.Point(801, 98);
            this.delta_13d_CB.Name = "delta_13d_CB";
            this.delta_13d_CB.Size = new System.Drawing.Size(64, 17);
            this.delta_13d_CB.TabIndex = 43;
            this.delta_13d_CB.Text = "Дельта";
            this.delta_13d_CB.UseVisualStyleBackColor = true;
            this.delta_13d_CB.Click += new System.EventHandler(this.Some_13d_CB_CLick);
            // 
            // ct_13d_CB
            // 
            this.ct_13d_CB.AutoSize = true;
            this.ct_13d_CB.Location = new System.Drawing.Point(801, 74);
            this.ct_13d_CB.Name = "ct_13d_CB";
            this.ct_13d_CB.Size = new System.Drawing.Size(36, 17);
            this.ct_13d_CB.TabIndex = 42;
            this.ct_13d_CB.Text = "Ct";
            this.ct_13d_CB.UseVisualStyleBackColor = true;
            this.ct_13d_CB.Click += new System.EventHandler(this.Some_13d_CB_CLick);
            // 
            // resultsTableSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 224);
            this.Controls.Add(this.G13D_CB);
            this.Controls.Add(this.res_13d_CB);
            this.Controls.Add(this.to_13d_CB);
            this.Controls.Add(this.delta_13d_CB);
            this.Controls.Add(this.ct_13d_CB);
            this.Controls.Add(this.G12A_CB);
            this.Controls.Add(this.res_12a_CB);
            this.Controls.Add(this.to_12a_CB);
            this.Controls.Add(this.delta_12a_CB);
            this.Controls.Add(this.ct_12a_CB);
            this.Controls.Add(this.G12D_CB);
            this.Controls.Add(this.res_12d_CB);
            this.Controls.Add(this.to_12d_CB);
            this.Controls.Add(this.delta_12d_CB);
            this.Controls.Add(this.ct_12d_CB);
            this.Controls.Add(this.G12V_CB);
            this.Controls.Add(this.res_12v_CB);
            this.Controls.Add(this.to_12v_CB);
            this.Controls.Add(this.delta_12v_CB);
            this.Controls.Add(this.ct_12v_CB);
            this.Controls.Add(this.G12R_CB);
            this.Controls.Add(this.res_12r_CB);
            this.Controls.Add(this.to_12r_CB);
            this.Controls.Add(this.delta_12r_CB);
            this.Controls.Add(this.ct_12r_CB);
            this.Controls.Add(this.G12S_CB);
            this.Controls.Add(this.G12C_CB);
            this.Controls.Add(this.Control_CB);
            this.Controls.Add(this.res_12s_CB);
            this.Controls.Add(this.to_12s_CB);
            this.Controls.Add(this.delta_12s_CB);
            this.Controls.Add(this.ct_12s_CB);
            this.Controls.Add(this.res_12c_CB);
            this.Controls.Add(this.to_12c_CB);
            this.Controls.Add(this.delta_12c_CB);
            this.Controls.Add(this.ct_12c_CB);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.res_k_CB);
            this.Controls.Add(this.delta_k_CB);
            this.Controls.Add(this.mean_k_CB);
            this.Controls.Add(this.ct_k_CB);
            this.Name = "resultsTableSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройка таблицы";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ct_k_CB;
        private System.Windows.Forms.CheckBox mean_k_CB;
        private System.Windows.Forms.CheckBox delta_k_CB;
        private System.Windows.Forms.CheckBox res_k_CB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox res_12c_CB;
        private System.Windows.Forms.CheckBox to_12c_CB;
        private System.Windows.Forms.CheckBox delta_12c_CB;
        private System.Windows.Forms.CheckBox ct_12c_CB;
        private System.Windows.Forms.CheckBox res_12s_CB;
        private System.Windows.Forms.CheckBox to_12s_CB;
        private System.Windows.Forms.CheckBox delta_12s_CB;
        private System.Windows.Forms.CheckBox ct_12s_CB;
        private System.Windows.Forms.CheckBox G12S_CB;
        private System.Windows.Forms.CheckBox G12C_CB;
        private System.Windows.Forms.CheckBox Control_CB;
        private System.Windows.Forms.CheckBox G12R_CB;
        private System.Windows.Forms.CheckBox res_12r_CB;
        private System.Windows.Forms.CheckBox to_12r_CB;
        private System.Windows.Forms.CheckBox delta_12r_CB;
        private System.Windows.Forms.CheckBox ct_12r_CB;
        private System.Windows.Forms.CheckBox G12V_CB;
        private System.Windows.Forms.CheckBox res_12v_CB;
        private System.Windows.Forms.CheckBox to_12v_CB;
        private System.Windows.Forms.CheckBox delta_12v_CB;
        private System.Windows.Forms.CheckBox ct_12v_CB;
        private System.Windows.Forms.CheckBox G12D_CB;
        private System.Windows.Forms.CheckBox res_12d_CB;
        private System.Windows.Forms.CheckBox to_12d_CB;
        private System.Windows.Forms.CheckBox delta_12d_CB;
        private System.Windows.Forms.CheckBox ct_12d_CB;
        private System.Windows.Forms.CheckBox G12A_CB;
        private System.Windows.Forms.CheckBox res_12a_CB;
        private System.Windows.Forms.CheckBox to_12a_CB;
        private System.Windows.Forms.CheckBox delta_12a_CB;
        private System.Windows.Forms.CheckBox ct_12a_CB;
        private System.Windows.Forms.CheckBox G13D_CB;
        private System.Windows.Forms.CheckBox res_13d_CB;
        private System.Windows.Forms.CheckBox to_13d_CB;
        private System.Windows.Forms.CheckBox delta_13d_CB;
        private System.Windows.Forms.CheckBox ct_13d_CB;
    }
}
