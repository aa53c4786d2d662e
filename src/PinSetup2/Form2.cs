/*
 * Finds pins by name across the five mux tables in muxTables and can set or clear their IsEnabled
 * flag. OnSearch, run by the Search button, scans only the tables whose Mux box is ticked and
 * shows all matches in one message box. muxTables must hold five arrays, in check box order,
 * before a search.
 */
namespace PinSetup2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class Form2 : Form
    {
        public Form2() => this.InitializeComponent();
        public void OnSearch(object? sender, EventArgs e)
        {
            string text = this.textBox1.Text.Trim();
            // Index 0 is Mux1, so this order must match the order of muxTables.
            CheckBox[] boxes = { this.checkBoxMux1, this.checkBoxMux2, this.checkBoxMux3, this.checkBoxMux4, this.checkBoxMux5 };
            StringBuilder found = new StringBuilder();
            for (int mux = 0; mux < boxes.Length; mux++)
            {
                if (!boxes[mux].Checked)
                {
                    continue;
                }
                muxstruct[] table = this.muxTables[mux];
                for (int i = 0; i < table.Length; i++)
                {
                    // A trailing star gives a case-insensitive prefix match, so "gpio*" matches
                    // "GPIO12" and "*" alone matches every pin; otherwise the whole name must
                    // match, ignoring case.
                    bool match = text.EndsWith("*")
                        ? table[i].PinName.StartsWith(text.Substring(0, text.Length - 1), StringComparison.OrdinalIgnoreCase)
                        : string.Equals(table[i].PinName, text, StringComparison.OrdinalIgnoreCase);
                    if (!match)
                    {
                        continue;
                    }
                    // Check sets and UnCheck clears the flag; table[i] is an element of a struct
                    // array, so the write changes the shared table itself.
                    if (!this.radioButtonSearch.Checked)
                    {
                        table[i].IsEnabled = this.radioButtonCheck.Checked;
                    }
                    // This runs after the update, so the report shows the new state.
                    found.AppendLine($"{boxes[mux].Text}  {table[i].PinName}  {table[i].Device}  {table[i].RegNum}  {table[i].Location}  {table[i].Value}  {(table[i].IsEnabled ? "checked" : "unchecked")}");
                }
            }
            MessageBox.Show(this, found.Length > 0 ? found.ToString() : $"No pin matches \"{text}\".", this.Text);
        }

        private void OnCheck(object? sender, EventArgs e)
        {
        }

        private void OnDown(object? sender, MouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The defaults search every table without changing any flag.
        /// </summary>
        public void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form2));
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.radioButtonSearch = new RadioButton();
            this.radioButtonCheck = new RadioButton();
            this.radioButtonUnCheck = new RadioButton();
            this.checkBoxMux1 = new CheckBox();
            this.checkBoxMux2 = new CheckBox();
            this.checkBoxMux5 = new CheckBox();
            this.checkBoxMux3 = new CheckBox();
            this.checkBoxMux4 = new CheckBox();
            this.textBox2 = new TextBox();
            this.SuspendLayout();
            this.textBox1.Location = new Point(0x48, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 20);
            this.textBox1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3b, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Find Pin(s):";
            this.button1.Location = new Point(0x107, 15);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 2;
            this.button1.Text = "Search";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += this.OnSearch;
            this.radioButtonSearch.AutoSize = true;
            this.radioButtonSearch.Checked = true;
            this.radioButtonSearch.Location = new Point(15, 40);
            this.radioButtonSearch.Name = "radioButtonSearch";
            this.radioButtonSearch.Size = new Size(0x53, 0x11);
            this.radioButtonSearch.TabIndex = 3;
            this.radioButtonSearch.TabStop = true;
            this.radioButtonSearch.Text = "Search Only";
            this.radioButtonSearch.UseVisualStyleBackColor = true;
            this.radioButtonCheck.AutoSize = true;
            this.radioButtonCheck.Location = new Point(15, 0x3f);
            this.radioButtonCheck.Name = "radioButtonCheck";
            this.radioButtonCheck.Size = new Size(0x38, 0x11);
            this.radioButtonCheck.TabIndex = 4;
            this.radioButtonCheck.Text = "Check";
            this.radioButtonCheck.UseVisualStyleBackColor = true;
            this.radioButtonUnCheck.AutoSize = true;
            this.radioButtonUnCheck.Location = new Point(15, 0x56);
            this.radioButtonUnCheck.Name = "radioButtonUnCheck";
            this.radioButtonUnCheck.Size = new Size(70, 0x11);
            this.radioButtonUnCheck.TabIndex = 5;
            this.radioButtonUnCheck.Text = "UnCheck";
            this.radioButtonUnCheck.UseVisualStyleBackColor = true;
            this.checkBoxMux1.AutoSize = true;
            this.checkBoxMux1.Checked = true;
            this.checkBoxMux1.CheckState = CheckState.Checked;
            this.checkBoxMux1.Location = new Point(120, 40);
            this.checkBoxMux1.Name = "checkBoxMux1";
            this.checkBoxMux1.Size = new Size(0x34, 0x11);
            this.checkBoxMux1.TabIndex = 6;
            this.checkBoxMux1.Text = "Mux1";
            this.checkBoxMux1.UseVisualStyleBackColor = true;
            this.checkBoxMux2.AutoSize = true;
            this.checkBoxMux2.Checked = true;
            this.checkBoxMux2.CheckState = CheckState.Checked;
            this.checkBoxMux2.Location = new Point(120, 0x3f);
            this.checkBoxMux2.Name = "checkBoxMux2";
            this.checkBoxMux2.Size = new Size(0x34, 0x11);
            this.checkBoxMux2.TabIndex = 7;
            this.checkBoxMux2.Text = "Mux2";
            this.checkBoxMux2.UseVisualStyleBackColor = true;
            this.checkBoxMux5.AutoSize = true;
            this.checkBoxMux5.Checked = true;
            this.checkBoxMux5.CheckState = CheckState.Checked;
            this.checkBoxMux5.Location = new Point(0xb2, 0x3f);
            this.checkBoxMux5.Name = "checkBoxMux5";
            this.checkBoxMux5.Size = new Size(0x34, 0x11);
            this.checkBoxMux5.TabIndex = 8;
            this.checkBoxMux5.Text = "Mux5";
            this.checkBoxMux5.UseVisualStyleBackColor = true;
            this.checkBoxMux3.AutoSize = true;
            this.checkBoxMux3.Checked = true;
            this.checkBoxMux3.CheckState = CheckState.Checked;
            this.checkBoxMux3.Location = new Point(120, 0x56);
            this.checkBoxMux3.Name = "checkBoxMux3";
            this.checkBoxMux3.Size = new Size(0x34, 0x11);
            this.checkBoxMux3.TabIndex = 9;
            this.checkBoxMux3.Text = "Mux3";
            this.checkBoxMux3.UseVisualStyleBackColor = true;
            this.checkBoxMux4.AutoSize = true;
            this.checkBoxMux4.Checked = true;
            this.checkBoxMux4.CheckState = CheckState.Checked;
            this.checkBoxMux4.Location = new Point(0xb2, 0x29);
            this.checkBoxMux4.Name = "checkBoxMux4";
            this.checkBoxMux4.Size = new Size(0x34, 0x11);
            this.checkBoxMux4.TabIndex = 10;
            this.checkBoxMux4.Text = "Mux4";
            this.checkBoxMux4.UseVisualStyleBackColor = true;
            this.textBox2.BackColor = SystemColors.Control;
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.Location = new Point(10, 0x77);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0x125, 15);
            this.textBox2.TabIndex = 11;
            this.textBox2.Text = "Use a * at the end of the string for partial pin name searches";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(350, 0x89);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.checkBoxMux4);
            this.Controls.Add(this.checkBoxMux3);
            this.Controls.Add(this.checkBoxMux5);
            this.Controls.Add(this.checkBoxMux2);
            this.Controls.Add(this.checkBoxMux1);
            this.Controls.Add(this.radioButtonUnCheck);
            this.Controls.Add(this.radioButtonCheck);
            this.Controls.Add(this.radioButtonSearch);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Form2";
            this.Text = "Find Pin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public IContainer? components;

        /// <summary>The pin tables of Mux1 to Mux5, in that order.</summary>
        public muxstruct[][] muxTables;

        public TextBox textBox1;

        public Label label1;

        public Button button1;
        public RadioButton radioButtonSearch;
        public RadioButton radioButtonCheck;
        public RadioButton radioButtonUnCheck;
        public CheckBox checkBoxMux1;
        public CheckBox checkBoxMux2;
        public CheckBox checkBoxMux5;
        public CheckBox checkBoxMux3;
        public CheckBox checkBoxMux4;
        private TextBox textBox2;
    }
}
