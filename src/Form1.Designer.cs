namespace DisallowRun {
    partial class Form1 {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox_examplelist = new System.Windows.Forms.ListBox();
            this.listBox_locklist = new System.Windows.Forms.ListBox();
            this.button_example_to_locklist = new System.Windows.Forms.Button();
            this.button_locklist_to_example = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_locklist = new System.Windows.Forms.RadioButton();
            this.radioButton_examplelist = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.button_programm_suchen = new System.Windows.Forms.Button();
            this.textBox_programm_name = new System.Windows.Forms.TextBox();
            this.button_hinzufugen = new System.Windows.Forms.Button();
            this.button_del_example = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.button_anwenden = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_suche_alle_progs = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox_examplelist
            // 
            this.listBox_examplelist.FormattingEnabled = true;
            this.listBox_examplelist.Location = new System.Drawing.Point(12, 38);
            this.listBox_examplelist.Name = "listBox_examplelist";
            this.listBox_examplelist.Size = new System.Drawing.Size(209, 472);
            this.listBox_examplelist.TabIndex = 0;
            // 
            // listBox_locklist
            // 
            this.listBox_locklist.FormattingEnabled = true;
            this.listBox_locklist.Location = new System.Drawing.Point(498, 38);
            this.listBox_locklist.Name = "listBox_locklist";
            this.listBox_locklist.Size = new System.Drawing.Size(209, 472);
            this.listBox_locklist.TabIndex = 1;
            // 
            // button_example_to_locklist
            // 
            this.button_example_to_locklist.Location = new System.Drawing.Point(254, 38);
            this.button_example_to_locklist.Name = "button_example_to_locklist";
            this.button_example_to_locklist.Size = new System.Drawing.Size(200, 23);
            this.button_example_to_locklist.TabIndex = 2;
            this.button_example_to_locklist.Text = "Hinzufügen >>>>";
            this.button_example_to_locklist.UseVisualStyleBackColor = true;
            this.button_example_to_locklist.Click += new System.EventHandler(this.button_example_to_locklist_Click);
            // 
            // button_locklist_to_example
            // 
            this.button_locklist_to_example.Location = new System.Drawing.Point(254, 67);
            this.button_locklist_to_example.Name = "button_locklist_to_example";
            this.button_locklist_to_example.Size = new System.Drawing.Size(200, 23);
            this.button_locklist_to_example.TabIndex = 3;
            this.button_locklist_to_example.Text = "<<<< Entfernen";
            this.button_locklist_to_example.UseVisualStyleBackColor = true;
            this.button_locklist_to_example.Click += new System.EventHandler(this.button_locklist_to_example_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_locklist);
            this.groupBox1.Controls.Add(this.radioButton_examplelist);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button_programm_suchen);
            this.groupBox1.Controls.Add(this.textBox_programm_name);
            this.groupBox1.Controls.Add(this.button_hinzufugen);
            this.groupBox1.Location = new System.Drawing.Point(254, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 151);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Eintrag hinzufügen";
            // 
            // radioButton_locklist
            // 
            this.radioButton_locklist.AutoSize = true;
            this.radioButton_locklist.Location = new System.Drawing.Point(6, 91);
            this.radioButton_locklist.Name = "radioButton_locklist";
            this.radioButton_locklist.Size = new System.Drawing.Size(99, 17);
            this.radioButton_locklist.TabIndex = 5;
            this.radioButton_locklist.Text = "Zur Sperrenliste";
            this.radioButton_locklist.UseVisualStyleBackColor = true;
            // 
            // radioButton_examplelist
            // 
            this.radioButton_examplelist.AutoSize = true;
            this.radioButton_examplelist.Checked = true;
            this.radioButton_examplelist.Location = new System.Drawing.Point(6, 68);
            this.radioButton_examplelist.Name = "radioButton_examplelist";
            this.radioButton_examplelist.Size = new System.Drawing.Size(87, 17);
            this.radioButton_examplelist.TabIndex = 4;
            this.radioButton_examplelist.TabStop = true;
            this.radioButton_examplelist.Text = "Zur Saveliste";
            this.radioButton_examplelist.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Programmname";
            // 
            // button_programm_suchen
            // 
            this.button_programm_suchen.Location = new System.Drawing.Point(160, 39);
            this.button_programm_suchen.Name = "button_programm_suchen";
            this.button_programm_suchen.Size = new System.Drawing.Size(34, 23);
            this.button_programm_suchen.TabIndex = 2;
            this.button_programm_suchen.Text = "...";
            this.button_programm_suchen.UseVisualStyleBackColor = true;
            this.button_programm_suchen.Click += new System.EventHandler(this.button_programm_suchen_Click);
            // 
            // textBox_programm_name
            // 
            this.textBox_programm_name.Location = new System.Drawing.Point(6, 42);
            this.textBox_programm_name.Name = "textBox_programm_name";
            this.textBox_programm_name.Size = new System.Drawing.Size(151, 20);
            this.textBox_programm_name.TabIndex = 1;
            // 
            // button_hinzufugen
            // 
            this.button_hinzufugen.Location = new System.Drawing.Point(6, 114);
            this.button_hinzufugen.Name = "button_hinzufugen";
            this.button_hinzufugen.Size = new System.Drawing.Size(188, 23);
            this.button_hinzufugen.TabIndex = 0;
            this.button_hinzufugen.Text = "Hinzufügen";
            this.button_hinzufugen.UseVisualStyleBackColor = true;
            this.button_hinzufugen.Click += new System.EventHandler(this.button_hinzufugen_Click);
            // 
            // button_del_example
            // 
            this.button_del_example.Location = new System.Drawing.Point(254, 487);
            this.button_del_example.Name = "button_del_example";
            this.button_del_example.Size = new System.Drawing.Size(200, 23);
            this.button_del_example.TabIndex = 5;
            this.button_del_example.Text = "<<<< Löschen";
            this.button_del_example.UseVisualStyleBackColor = true;
            this.button_del_example.Click += new System.EventHandler(this.button_del_example_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Anwendung|*.exe";
            this.openFileDialog.Title = "Programm wählen";
            // 
            // button_anwenden
            // 
            this.button_anwenden.Location = new System.Drawing.Point(498, 516);
            this.button_anwenden.Name = "button_anwenden";
            this.button_anwenden.Size = new System.Drawing.Size(209, 23);
            this.button_anwenden.TabIndex = 6;
            this.button_anwenden.Text = "Anwenden";
            this.button_anwenden.UseVisualStyleBackColor = true;
            this.button_anwenden.Click += new System.EventHandler(this.button_anwenden_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "Beispielliste";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(636, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Lockliste";
            // 
            // button_suche_alle_progs
            // 
            this.button_suche_alle_progs.Location = new System.Drawing.Point(12, 516);
            this.button_suche_alle_progs.Name = "button_suche_alle_progs";
            this.button_suche_alle_progs.Size = new System.Drawing.Size(209, 23);
            this.button_suche_alle_progs.TabIndex = 9;
            this.button_suche_alle_progs.Text = "Alle Programme suchen";
            this.button_suche_alle_progs.UseVisualStyleBackColor = true;
            this.button_suche_alle_progs.Click += new System.EventHandler(this.button_suche_alle_progs_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 547);
            this.Controls.Add(this.button_suche_alle_progs);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_anwenden);
            this.Controls.Add(this.button_del_example);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_locklist_to_example);
            this.Controls.Add(this.button_example_to_locklist);
            this.Controls.Add(this.listBox_locklist);
            this.Controls.Add(this.listBox_examplelist);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "DisallowRun";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBox_examplelist;
        private System.Windows.Forms.ListBox listBox_locklist;
        private System.Windows.Forms.Button button_example_to_locklist;
        private System.Windows.Forms.Button button_locklist_to_example;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_locklist;
        private System.Windows.Forms.RadioButton radioButton_examplelist;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_programm_suchen;
        private System.Windows.Forms.TextBox textBox_programm_name;
        private System.Windows.Forms.Button button_hinzufugen;
        private System.Windows.Forms.Button button_del_example;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button button_anwenden;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_suche_alle_progs;
    }
}
