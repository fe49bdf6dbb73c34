namespace VelveMex
{
    partial class ConclusionForm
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
            this.compPanel = new System.Windows.Forms.Panel();
            this.compLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.companyNameTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.companyAdressTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.companyTelTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.companyMailTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.companySiteTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.companyLicenceTB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.logoButton = new System.Windows.Forms.Button();
            this.logoLabel = new System.Windows.Forms.Label();
            this.docPanel = new System.Windows.Forms.Panel();
            this.docLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.doc1NameTB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.doc1PosTB1 = new System.Windows.Forms.TextBox();
            this.doc1PosTB2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.doc2NameTB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.doc2PosTB1 = new System.Windows.Forms.TextBox();
            this.doc2PosTB2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.doc3NameTB = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.doc3PosTB1 = new System.Windows.Forms.TextBox();
            this.doc3PosTB2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.disclaimerTB = new System.Windows.Forms.TextBox();
            this.patPanel = new System.Windows.Forms.Panel();
            this.patLabel = new System.Windows.Forms.Label();
            this.samplesLB = new System.Windows.Forms.ListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.savedPatientsCB = new System.Windows.Forms.ComboBox();
            this.fillPatientButton = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.nameTB = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.birthDTP = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.sexTB = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.diagnosisTB = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.materialTB = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.materialDateTB = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.sampleKindTB = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.sampleNumberTB = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.resultTB = new System.Windows.Forms.TextBox();
            this.managePanel = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.LPUTB = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.equipmentTB = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.testSystemTB = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.todayDTP = new System.Windows.Forms.DateTimePicker();
            this.saveCclCB = new System.Windows.Forms.CheckBox();
            this.printButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.compPanel.SuspendLayout();
            this.docPanel.SuspendLayout();
            this.patPanel.SuspendLayout();
            this.managePanel.SuspendLayout();
            this.SuspendLayout();

            this.compPanel.Controls.Add(this.compLabel);
            this.compPanel.Controls.Add(this.label1);
            this.compPanel.Controls.Add(this.companyNameTB);
            this.compPanel.Controls.Add(this.label2);
            this.compPanel.Controls.Add(this.companyAdressTB);
            this.compPanel.Controls.Add(this.label3);
            this.compPanel.Controls.Add(this.companyTelTB);
            this.compPanel.Controls.Add(this.label4);
            this.compPanel.Controls.Add(this.companyMailTB);
            this.compPanel.Controls.Add(this.label5);
            this.compPanel.Controls.Add(this.companySiteTB);
            this.compPanel.Controls.Add(this.label6);
            this.compPanel.Controls.Add(this.companyLicenceTB);
            this.compPanel.Controls.Add(this.label7);
            this.compPanel.Controls.Add(this.logoButton);
            this.compPanel.Controls.Add(this.logoLabel);
            this.compPanel.BackgroundImage = global::VelveMex.Properties.Resources.concl_back_comp;
            this.compPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compPanel.Location = new System.Drawing.Point(10, 10);
            this.compPanel.Name = "compPanel";
            this.compPanel.Size = new System.Drawing.Size(460, 250);

            this.compLabel.AutoSize = true;
            this.compLabel.BackColor = System.Drawing.Color.Transparent;
            this.compLabel.Location = new System.Drawing.Point(10, 8);
            this.compLabel.Name = "compLabel";
            this.compLabel.Text = "Лаборатория";

            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 38);
            this.label1.Name = "label1";
            this.label1.Text = "Название:";

            this.companyNameTB.Location = new System.Drawing.Point(150, 35);
            this.companyNameTB.Name = "companyNameTB";
            this.companyNameTB.Size = new System.Drawing.Size(295, 20);

            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 66);
            this.label2.Name = "label2";
            this.label2.Text = "Адрес:";

            this.companyAdressTB.Location = new System.Drawing.Point(150, 63);
            this.companyAdressTB.Name = "companyAdressTB";
            this.companyAdressTB.Size = new System.Drawing.Size(295, 20);

            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 94);
            this.label3.Name = "label3";
            this.label3.Text = "Телефон:";

            this.companyTelTB.Location = new System.Drawing.Point(150, 91);
            this.companyTelTB.Name = "companyTelTB";
            this.companyTelTB.Size = new System.Drawing.Size(295, 20);

            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(10, 122);
            this.label4.Name = "label4";
            this.label4.Text = "E-mail:";

            this.companyMailTB.Location = new System.Drawing.Point(150, 119);
            this.companyMailTB.Name = "companyMailTB";
            this.companyMailTB.Size = new System.Drawing.Size(295, 20);

            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(10, 150);
            this.label5.Name = "label5";
            this.label5.Text = "Сайт:";

            this.companySiteTB.Location = new System.Drawing.Point(150, 147);
            this.companySiteTB.Name = "companySiteTB";
            this.companySiteTB.Size = new System.Drawing.Size(295, 20);

            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(10, 178);
            this.label6.Name = "label6";
            this.label6.Text = "Лицензия:";

            this.companyLicenceTB.Location = new System.Drawing.Point(150, 175);
            this.companyLicenceTB.Name = "companyLicenceTB";
            this.companyLicenceTB.Size = new System.Drawing.Size(295, 20);

            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(10, 209);
            this.label7.Name = "label7";
            this.label7.Text = "Логотип:";

            this.logoButton.BackgroundImage = global::VelveMex.Properties.Resources.button_concl_directory;
            this.logoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logoButton.Location = new System.Drawing.Point(150, 203);
            this.logoButton.Name = "logoButton";
            this.logoButton.Size = new System.Drawing.Size(107, 28);
            this.logoButton.UseVisualStyleBackColor = false;
            this.logoButton.FlatAppearance.BorderSize = 0;
            this.logoButton.Click += new System.EventHandler(this.logoButton_Click);

            this.logoLabel.AutoSize = true;
            this.logoLabel.BackColor = System.Drawing.Color.Transparent;
            this.logoLabel.Location = new System.Drawing.Point(265, 209);
            this.logoLabel.Name = "logoLabel";
            this.logoLabel.Text = "";

            this.docPanel.Controls.Add(this.docLabel);
            this.docPanel.Controls.Add(this.label8);
            this.docPanel.Controls.Add(this.doc1NameTB);
            this.docPanel.Controls.Add(this.label9);
            this.docPanel.Controls.Add(this.doc1PosTB1);
            this.docPanel.Controls.Add(this.doc1PosTB2);
            this.docPanel.Controls.Add(this.label10);
            this.docPanel.Controls.Add(this.doc2NameTB);
            this.docPanel.Controls.Add(this.label11);
            this.docPanel.Controls.Add(this.doc2PosTB1);
            this.docPanel.Controls.Add(this.doc2PosTB2);
            this.docPanel.Controls.Add(this.label12);
            this.docPanel.Controls.Add(this.doc3NameTB);
            this.docPanel.Controls.Add(this.label13);
            this.docPanel.Controls.Add(this.doc3PosTB1);
            this.docPanel.Controls.Add(this.doc3PosTB2);
            this.docPanel.Controls.Add(this.label14);
            this.docPanel.Controls.Add(this.disclaimerTB);
            this.docPanel.BackgroundImage = global::VelveMex.Properties.Resources.concl_back_doc;
            this.docPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.docPanel.Location = new System.Drawing.Point(10, 270);
            this.docPanel.Name = "docPanel";
            this.docPanel.Size = new System.Drawing.Size(460, 360);

            this.docLabel.AutoSize = true;
            this.docLabel.BackColor = System.Drawing.Color.Transparent;
            this.docLabel.Location = new System.Drawing.Point(10, 8);
            this.docLabel.Name = "docLabel";
            this.docLabel.Text = "Врачи";

            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(10, 38);
            this.label8.Name = "label8";
            this.label8.Text = "ФИО врача 1:";

            this.doc1NameTB.Location = new System.Drawing.Point(150, 35);
            this.doc1NameTB.Name = "doc1NameTB";
            this.doc1NameTB.Size = new System.Drawing.Size(295, 20);

            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(10, 66);
            this.label9.Name = "label9";
            this.label9.Text = "Должность:";

            this.doc1PosTB1.Location = new System.Drawing.Point(150, 63);
            this.doc1PosTB1.Name = "doc1PosTB1";
            this.doc1PosTB1.Size = new System.Drawing.Size(145, 20);

            this.doc1PosTB2.Location = new System.Drawing.Point(300, 63);
            this.doc1PosTB2.Name = "doc1PosTB2";
            this.doc1PosTB2.Size = new System.Drawing.Size(145, 20);

            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(10, 98);
            this.label10.Name = "label10";
            this.label10.Text = "ФИО врача 2:";

            this.doc2NameTB.Location = new System.Drawing.Point(150, 95);
            this.doc2NameTB.Name = "doc2NameTB";
            this.doc2NameTB.Size = new System.Drawing.Size(295, 20);

            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(10, 126);
            this.label11.Name = "label11";
            this.label11.Text = "Должность:";

            this.doc2PosTB1.Location = new System.Drawing.Point(150, 123);
            this.doc2PosTB1.Name = "doc2PosTB1";
            this.doc2PosTB1.Size = new System.Drawing.Size(145, 20);

            this.doc2PosTB2.Location = new System.Drawing.Point(300, 123);
            this.doc2PosTB2.Name = "doc2PosTB2";
            this.doc2PosTB2.Size = new System.Drawing.Size(145, 20);

            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(10, 158);
            this.label12.Name = "label12";
            this.label12.Text = "ФИО врача 3:";

            this.doc3NameTB.Location = new System.Drawing.Point(150, 155);
            this.doc3NameTB.Name = "doc3NameTB";
            this.doc3NameTB.Size = new System.Drawing.Size(295, 20);

            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(10, 186);
            this.label13.Name = "label13";
            this.label13.Text = "Должность:";

            this.doc3PosTB1.Location = new System.Drawing.Point(150, 183);
            this.doc3PosTB1.Name = "doc3PosTB1";
            this.doc3PosTB1.Size = new System.Drawing.Size(145, 20);

            this.doc3PosTB2.Location = new System.Drawing.Point(300, 183);
            this.doc3PosTB2.Name = "doc3PosTB2";
            this.doc3PosTB2.Size = new System.Drawing.Size(145, 20);

            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(10, 220);
            this.label14.Name = "label14";
            this.label14.Text = "Примечание:";

            this.disclaimerTB.Location = new System.Drawing.Point(10, 240);
            this.disclaimerTB.Multiline = true;
            this.disclaimerTB.Name = "disclaimerTB";
            this.disclaimerTB.Size = new System.Drawing.Size(435, 110);

            this.patPanel.Controls.Add(this.patLabel);
            this.patPanel.Controls.Add(this.samplesLB);
            this.patPanel.Controls.Add(this.label15);
            this.patPanel.Controls.Add(this.savedPatientsCB);
            this.patPanel.Controls.Add(this.fillPatientButton);
            this.patPanel.Controls.Add(this.label16);
            this.patPanel.Controls.Add(this.nameTB);
            this.patPanel.Controls.Add(this.label17);
            this.patPanel.Controls.Add(this.birthDTP);
            this.patPanel.Controls.Add(this.label18);
            this.patPanel.Controls.Add(this.sexTB);
            this.patPanel.Controls.Add(this.label19);
            this.patPanel.Controls.Add(this.diagnosisTB);
            this.patPanel.Controls.Add(this.label20);
            this.patPanel.Controls.Add(this.materialTB);
            this.patPanel.Controls.Add(this.label21);
            this.patPanel.Controls.Add(this.materialDateTB);
            this.patPanel.Controls.Add(this.label22);
            this.patPanel.Controls.Add(this.sampleKindTB);
            this.patPanel.Controls.Add(this.label23);
            this.patPanel.Controls.Add(this.sampleNumberTB);
            this.patPanel.Controls.Add(this.label24);
            this.patPanel.Controls.Add(this.resultTB);
            this.patPanel.BackgroundImage = global::VelveMex.Properties.Resources.concl_back_pat;
            this.patPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.patPanel.Location = new System.Drawing.Point(480, 10);
            this.patPanel.Name = "patPanel";
            this.patPanel.Size = new System.Drawing.Size(460, 350);

            this.patLabel.AutoSize = true;
            this.patLabel.BackColor = System.Drawing.Color.Transparent;
            this.patLabel.Location = new System.Drawing.Point(10, 8);
            this.patLabel.Name = "patLabel";
            this.patLabel.Text = "Образцы";

            this.samplesLB.Location = new System.Drawing.Point(10, 35);
            this.samplesLB.Name = "samplesLB";
            this.samplesLB.Size = new System.Drawing.Size(140, 305);
            this.samplesLB.SelectedIndexChanged += new System.EventHandler(this.samplesLB_SelectedIndexChanged);

            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(160, 35);
            this.label15.Name = "label15";
            this.label15.Text = "Сохранённые пациенты:";

            this.savedPatientsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.savedPatientsCB.Location = new System.Drawing.Point(160, 55);
            this.savedPatientsCB.Name = "savedPatientsCB";
            this.savedPatientsCB.Size = new System.Drawing.Size(175, 21);

            this.fillPatientButton.BackgroundImage = global::VelveMex.Properties.Resources.button_concl_choose;
            this.fillPatientButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fillPatientButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fillPatientButton.Location = new System.Drawing.Point(340, 52);
            this.fillPatientButton.Name = "fillPatientButton";
            this.fillPatientButton.Size = new System.Drawing.Size(107, 28);
            this.fillPatientButton.UseVisualStyleBackColor = false;
            this.fillPatientButton.FlatAppearance.BorderSize = 0;
            this.fillPatientButton.Click += new System.EventHandler(this.fillPatientButton_Click);

            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(160, 93);
            this.label16.Name = "label16";
            this.label16.Text = "ФИО:";

            this.nameTB.Location = new System.Drawing.Point(265, 90);
            this.nameTB.Name = "nameTB";
            this.nameTB.Size = new System.Drawing.Size(180, 20);
            this.nameTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(160, 121);
            this.label17.Name = "label17";
            this.label17.Text = "Дата рождения:";

            this.birthDTP.CustomFormat = "dd.MM.yyyy";
            this.birthDTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.birthDTP.Location = new System.Drawing.Point(265, 118);
            this.birthDTP.Name = "birthDTP";
            this.birthDTP.Size = new System.Drawing.Size(120, 20);
            this.birthDTP.ValueChanged += new System.EventHandler(this.sampleField_Changed);

            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(160, 149);
            this.label18.Name = "label18";
            this.label18.Text = "Пол:";

            this.sexTB.Location = new System.Drawing.Point(265, 146);
            this.sexTB.Name = "sexTB";
            this.sexTB.Size = new System.Drawing.Size(180, 20);
            this.sexTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(160, 177);
            this.label19.Name = "label19";
            this.label19.Text = "Диагноз:";

            this.diagnosisTB.Location = new System.Drawing.Point(265, 174);
            this.diagnosisTB.Name = "diagnosisTB";
            this.diagnosisTB.Size = new System.Drawing.Size(180, 20);
            this.diagnosisTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(160, 205);
            this.label20.Name = "label20";
            this.label20.Text = "Материал:";

            this.materialTB.Location = new System.Drawing.Point(265, 202);
            this.materialTB.Name = "materialTB";
            this.materialTB.Size = new System.Drawing.Size(180, 20);
            this.materialTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(160, 233);
            this.label21.Name = "label21";
            this.label21.Text = "Дата взятия:";

            this.materialDateTB.Location = new System.Drawing.Point(265, 230);
            this.materialDateTB.Name = "materialDateTB";
            this.materialDateTB.Size = new System.Drawing.Size(180, 20);
            this.materialDateTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(160, 261);
            this.label22.Name = "label22";
            this.label22.Text = "Вид образца:";

            this.sampleKindTB.Location = new System.Drawing.Point(265, 258);
            this.sampleKindTB.Name = "sampleKindTB";
            this.sampleKindTB.Size = new System.Drawing.Size(180, 20);
            this.sampleKindTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(160, 289);
            this.label23.Name = "label23";
            this.label23.Text = "Номер образца:";

            this.sampleNumberTB.Location = new System.Drawing.Point(265, 286);
            this.sampleNumberTB.Name = "sampleNumberTB";
            this.sampleNumberTB.Size = new System.Drawing.Size(180, 20);
            this.sampleNumberTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(160, 317);
            this.label24.Name = "label24";
            this.label24.Text = "Результат:";

            this.resultTB.Location = new System.Drawing.Point(265, 314);
            this.resultTB.Name = "resultTB";
            this.resultTB.Size = new System.Drawing.Size(180, 20);
            this.resultTB.TextChanged += new System.EventHandler(this.sampleField_Changed);

            this.managePanel.Controls.Add(this.label25);
            this.managePanel.Controls.Add(this.LPUTB);
            this.managePanel.Controls.Add(this.label26);
            this.managePanel.Controls.Add(this.equipmentTB);
            this.managePanel.Controls.Add(this.label27);
            this.managePanel.Controls.Add(this.testSystemTB);
            this.managePanel.Controls.Add(this.label28);
            this.managePanel.Controls.Add(this.todayDTP);
            this.managePanel.Controls.Add(this.saveCclCB);
            this.managePanel.Controls.Add(this.printButton);
            this.managePanel.Controls.Add(this.loadButton);
            this.managePanel.BackgroundImage = global::VelveMex.Properties.Resources.concl_back_manage;
            this.managePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.managePanel.Location = new System.Drawing.Point(480, 370);
            this.managePanel.Name = "managePanel";
            this.managePanel.Size = new System.Drawing.Size(460, 260);

            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(10, 13);
            this.label25.Name = "label25";
            this.label25.Text = "ЛПУ:";

            this.LPUTB.Location = new System.Drawing.Point(150, 10);
            this.LPUTB.Name = "LPUTB";
            this.LPUTB.Size = new System.Drawing.Size(295, 20);

            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(10, 41);
            this.label26.Name = "label26";
            this.label26.Text = "Оборудование:";

            this.equipmentTB.Location = new System.Drawing.Point(150, 38);
            this.equipmentTB.Name = "equipmentTB";
            this.equipmentTB.Size = new System.Drawing.Size(295, 20);

            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(10, 69);
            this.label27.Name = "label27";
            this.label27.Text = "Тест-система:";

            this.testSystemTB.Location = new System.Drawing.Point(150, 66);
            this.testSystemTB.Name = "testSystemTB";
            this.testSystemTB.Size = new System.Drawing.Size(295, 20);

            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(10, 97);
            this.label28.Name = "label28";
            this.label28.Text = "Дата исследования:";

            this.todayDTP.CustomFormat = "dd.MM.yyyy";
            this.todayDTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.todayDTP.Location = new System.Drawing.Point(150, 94);
            this.todayDTP.Name = "todayDTP";
            this.todayDTP.Size = new System.Drawing.Size(120, 20);

            this.saveCclCB.AutoSize = true;
            this.saveCclCB.BackColor = System.Drawing.Color.Transparent;
            this.saveCclCB.Location = new System.Drawing.Point(10, 130);
            this.saveCclCB.Name = "saveCclCB";
            this.saveCclCB.Text = "Сохранить заключение в файл .ccl";
            this.saveCclCB.UseVisualStyleBackColor = false;

            this.printButton.BackgroundImage = global::VelveMex.Properties.Resources.button_concl_print;
            this.printButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.Location = new System.Drawing.Point(10, 170);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(107, 28);
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);

            this.loadButton.BackgroundImage = global::VelveMex.Properties.Resources.button_concl_load;
            this.loadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadButton.Location = new System.Drawing.Point(123, 170);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(107, 28);
            this.loadButton.UseVisualStyleBackColor = false;
            this.loadButton.FlatAppearance.BorderSize = 0;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);

            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(950, 640);
            this.Controls.Add(this.compPanel);
            this.Controls.Add(this.docPanel);
            this.Controls.Add(this.patPanel);
            this.Controls.Add(this.managePanel);
            this.Name = "ConclusionForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Заключение";
            this.compPanel.ResumeLayout(false);
            this.compPanel.PerformLayout();
            this.docPanel.ResumeLayout(false);
            this.docPanel.PerformLayout();
            this.patPanel.ResumeLayout(false);
            this.patPanel.PerformLayout();
            this.managePanel.ResumeLayout(false);
            this.managePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel compPanel;
        private System.Windows.Forms.Label compLabel;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox companyNameTB;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox companyAdressTB;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox companyTelTB;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox companyMailTB;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox companySiteTB;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox companyLicenceTB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button logoButton;
        private System.Windows.Forms.Label logoLabel;
        private System.Windows.Forms.Panel docPanel;
        private System.Windows.Forms.Label docLabel;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox doc1NameTB;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox doc1PosTB1;
        public System.Windows.Forms.TextBox doc1PosTB2;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox doc2NameTB;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox doc2PosTB1;
        public System.Windows.Forms.TextBox doc2PosTB2;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox doc3NameTB;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox doc3PosTB1;
        public System.Windows.Forms.TextBox doc3PosTB2;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox disclaimerTB;
        private System.Windows.Forms.Panel patPanel;
        private System.Windows.Forms.Label patLabel;
        private System.Windows.Forms.ListBox samplesLB;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox savedPatientsCB;
        private System.Windows.Forms.Button fillPatientButton;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox nameTB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker birthDTP;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox sexTB;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox diagnosisTB;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox materialTB;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox materialDateTB;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox sampleKindTB;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox sampleNumberTB;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox resultTB;
        private System.Windows.Forms.Panel managePanel;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox LPUTB;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox equipmentTB;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.TextBox testSystemTB;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.DateTimePicker todayDTP;
        public System.Windows.Forms.CheckBox saveCclCB;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button loadButton;
    }
}
