/*
 * Small fixed-size dialog that asks which device type is in use and hands the choice to the
 * HandUSB object in handusb. The user either picks a name in the combo box or clicks one of the
 * pictures, and each of these passes a fixed type string to handusb.getType and then closes the
 * form. The code that opens the dialog must set handusb before the user makes a choice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace HidFootSwitch
{
	public class Form2 : System.Windows.Forms.Form
	{
        private PictureBox picone;
        private PictureBox pictwo;
        private ComboBox comboBox1;
        private Label label1;
        public HandUSB handusb = null;
        private System.ComponentModel.IContainer components = null;

		public Form2()
		{
			InitializeComponent();
		}

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder prompt, so the SelectedIndex set on load, or choosing the
            // prompt again, does nothing and the form stays open.
            if (comboBox1.SelectedItem.ToString() != "please select")
            {
                string strUSB = comboBox1.SelectedItem.ToString();
                handusb.getType(strUSB);
                Close();
            }
        }

        private void picone_Click(object sender, EventArgs e)
        {
            handusb.getType("Hid FootSwitch 1");
            Close();
        }

        private void pictwo_Click(object sender, EventArgs e)
        {
            handusb.getType("Hid FootSwitch 3");
            Close();
        }

        private void picthree_Click(object sender, EventArgs e)
        {
            handusb.getType("Hid FootSwitch 6");
            Close();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Setting this fires SelectedIndexChanged once, and the placeholder check above makes
            // that call a no-op.
            comboBox1.SelectedIndex = 0;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.picone = new System.Windows.Forms.PictureBox();
            this.pictwo = new System.Windows.Forms.PictureBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictwo)).BeginInit();
            this.SuspendLayout();
            // 
            // picone
            // 
            this.picone.Image = global::HidFootSwitch.Properties.Resources.small_o;
            this.picone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picone.Location = new System.Drawing.Point(70, 62);
            this.picone.Name = "picone";
            this.picone.Size = new System.Drawing.Size(43, 30);
            this.picone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picone.TabIndex = 34;
            this.picone.TabStop = false;
            this.picone.Click += new System.EventHandler(this.picone_Click);
            // 
            // pictwo
            // 
            this.pictwo.Image = global::HidFootSwitch.Properties.Resources.three;
            this.pictwo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictwo.Location = new System.Drawing.Point(147, 67);
            this.pictwo.Name = "pictwo";
            this.pictwo.Size = new System.Drawing.Size(50, 19);
            this.pictwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictwo.TabIndex = 32;
            this.pictwo.TabStop = false;
            this.pictwo.Click += new System.EventHandler(this.pictwo_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "please select",
            "Hid FootSwitch 1",
            "Hid FootSwitch 3"});
            this.comboBox1.Location = new System.Drawing.Point(108, 23);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 31;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(37, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "类型：";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 104);
            this.Controls.Add(this.picone);
            this.Controls.Add(this.pictwo);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.MaximumSize = new System.Drawing.Size(274, 138);
            this.MinimumSize = new System.Drawing.Size(274, 138);
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "USB类型";
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictwo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
