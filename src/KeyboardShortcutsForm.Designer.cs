using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace prirofen
{
    public class KeyboardShortcutsForm : Form
    {
        private Label label1;
        private Button cmdClose;
        private IContainer components = null;

        public KeyboardShortcutsForm()
        {
            InitializeComponent();
        }

        private void KeyboardShortcutsForm_Load(object sender, System.EventArgs e)
        {
            cmdClose.Left = (Width - cmdClose.Width) / 2;
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KeyboardShortcutsForm));
            this.label1 = new Label();
            this.cmdClose = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Location = new Point(28, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(459, 268);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new Point(191, 308);
            this.cmdClose.Margin = new Padding(3, 2, 3, 2);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(87, 37);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // KeyboardShortcutsForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(521, 367);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "KeyboardShortcutsForm";
            this.Text = "Keyboard Shortcuts";
            this.Load += new System.EventHandler(this.KeyboardShortcutsForm_Load);
            this.ResumeLayout(false);
        }
    }
}
