namespace HidFootSwitch
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.cboNumber = new System.Windows.Forms.ComboBox();
            this.btnLanguage = new System.Windows.Forms.Button();
            this.rdoKey = new System.Windows.Forms.RadioButton();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkKM = new System.Windows.Forms.CheckBox();
            this.chkCtrl = new System.Windows.Forms.CheckBox();
            this.chkShift = new System.Windows.Forms.CheckBox();
            this.chkAlt = new System.Windows.Forms.CheckBox();
            this.chkWin = new System.Windows.Forms.CheckBox();
            this.chkMouseLeft = new System.Windows.Forms.CheckBox();
            this.chkMouseRight = new System.Windows.Forms.CheckBox();
            this.chkMouseMiddle = new System.Windows.Forms.CheckBox();
            this.rdoMouse = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtW = new System.Windows.Forms.TextBox();
            this.rdoString = new System.Windows.Forms.RadioButton();
            this.txtString = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            // 
            // cboNumber
            // 
            this.cboNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumber.FormattingEnabled = true;
            this.cboNumber.Location = new System.Drawing.Point(80, 15);
            this.cboNumber.Name = "cboNumber";
            this.cboNumber.Size = new System.Drawing.Size(80, 20);
            this.cboNumber.TabIndex = 1;
            // 
            // btnLanguage
            // 
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.Location = new System.Drawing.Point(300, 13);
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.Size = new System.Drawing.Size(90, 23);
            this.btnLanguage.TabIndex = 2;
            this.btnLanguage.UseVisualStyleBackColor = true;
            this.btnLanguage.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // rdoKey
            // 
            resources.ApplyResources(this.rdoKey, "rdoKey");
            this.rdoKey.AutoSize = true;
            this.rdoKey.Checked = true;
            this.rdoKey.Location = new System.Drawing.Point(20, 51);
            this.rdoKey.Name = "rdoKey";
            this.rdoKey.Size = new System.Drawing.Size(80, 16);
            this.rdoKey.TabIndex = 3;
            this.rdoKey.TabStop = true;
            this.rdoKey.UseVisualStyleBackColor = true;
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(110, 48);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(150, 21);
            this.txtKey.TabIndex = 4;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkKM);
            this.groupBox1.Controls.Add(this.chkCtrl);
            this.groupBox1.Controls.Add(this.chkShift);
            this.groupBox1.Controls.Add(this.chkAlt);
            this.groupBox1.Controls.Add(this.chkWin);
            this.groupBox1.Controls.Add(this.chkMouseLeft);
            this.groupBox1.Controls.Add(this.chkMouseRight);
            this.groupBox1.Controls.Add(this.chkMouseMiddle);
            this.groupBox1.Location = new System.Drawing.Point(20, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 75);
            this.groupBox1.TabIndex = 5;
            // 
            // chkKM
            // 
            resources.ApplyResources(this.chkKM, "chkKM");
            this.chkKM.AutoSize = true;
            this.chkKM.Location = new System.Drawing.Point(10, 22);
            this.chkKM.Name = "chkKM";
            this.chkKM.Size = new System.Drawing.Size(80, 16);
            this.chkKM.TabIndex = 6;
            this.chkKM.UseVisualStyleBackColor = true;
            // 
            // chkCtrl
            // 
            resources.ApplyResources(this.chkCtrl, "chkCtrl");
            this.chkCtrl.AutoSize = true;
            this.chkCtrl.Location = new System.Drawing.Point(110, 22);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(50, 16);
            this.chkCtrl.TabIndex = 7;
            this.chkCtrl.UseVisualStyleBackColor = true;
            // 
            // chkShift
            // 
            resources.ApplyResources(this.chkShift, "chkShift");
            this.chkShift.AutoSize = true;
            this.chkShift.Location = new System.Drawing.Point(170, 22);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(60, 16);
            this.chkShift.TabIndex = 8;
            this.chkShift.UseVisualStyleBackColor = true;
            // 
            // chkAlt
            // 
            resources.ApplyResources(this.chkAlt, "chkAlt");
            this.chkAlt.AutoSize = true;
            this.chkAlt.Location = new System.Drawing.Point(240, 22);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(45, 16);
            this.chkAlt.TabIndex = 9;
            this.chkAlt.UseVisualStyleBackColor = true;
            // 
            // chkWin
            // 
            resources.ApplyResources(this.chkWin, "chkWin");
            this.chkWin.AutoSize = true;
            this.chkWin.Location = new System.Drawing.Point(300, 22);
            this.chkWin.Name = "chkWin";
            this.chkWin.Size = new System.Drawing.Size(45, 16);
            this.chkWin.TabIndex = 10;
            this.chkWin.UseVisualStyleBackColor = true;
            // 
            // chkMouseLeft
            // 
            resources.ApplyResources(this.chkMouseLeft, "chkMouseLeft");
            this.chkMouseLeft.AutoSize = true;
            this.chkMouseLeft.Location = new System.Drawing.Point(10, 48);
            this.chkMouseLeft.Name = "chkMouseLeft";
            this.chkMouseLeft.Size = new System.Drawing.Size(90, 16);
            this.chkMouseLeft.TabIndex = 11;
            this.chkMouseLeft.UseVisualStyleBackColor = true;
            // 
            // chkMouseRight
            // 
            resources.ApplyResources(this.chkMouseRight, "chkMouseRight");
            this.chkMouseRight.AutoSize = true;
            this.chkMouseRight.Location = new System.Drawing.Point(130, 48);
            this.chkMouseRight.Name = "chkMouseRight";
            this.chkMouseRight.Size = new System.Drawing.Size(90, 16);
            this.chkMouseRight.TabIndex = 12;
            this.chkMouseRight.UseVisualStyleBackColor = true;
            // 
            // chkMouseMiddle
            // 
            resources.ApplyResources(this.chkMouseMiddle, "chkMouseMiddle");
            this.chkMouseMiddle.AutoSize = true;
            this.chkMouseMiddle.Location = new System.Drawing.Point(250, 48);
            this.chkMouseMiddle.Name = "chkMouseMiddle";
            this.chkMouseMiddle.Size = new System.Drawing.Size(90, 16);
            this.chkMouseMiddle.TabIndex = 13;
            this.chkMouseMiddle.UseVisualStyleBackColor = true;
            // 
            // rdoMouse
            // 
            resources.ApplyResources(this.rdoMouse, "rdoMouse");
            this.rdoMouse.AutoSize = true;
            this.rdoMouse.Location = new System.Drawing.Point(20, 173);
            this.rdoMouse.Name = "rdoMouse";
            this.rdoMouse.Size = new System.Drawing.Size(80, 16);
            this.rdoMouse.TabIndex = 14;
            this.rdoMouse.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(110, 176);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 15;
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(130, 170);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(50, 21);
            this.txtX.TabIndex = 16;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 17;
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(210, 170);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(50, 21);
            this.txtY.TabIndex = 18;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(270, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 19;
            // 
            // txtW
            // 
            this.txtW.Location = new System.Drawing.Point(290, 170);
            this.txtW.Name = "txtW";
            this.txtW.Size = new System.Drawing.Size(50, 21);
            this.txtW.TabIndex = 20;
            // 
            // rdoString
            // 
            resources.ApplyResources(this.rdoString, "rdoString");
            this.rdoString.AutoSize = true;
            this.rdoString.Location = new System.Drawing.Point(20, 208);
            this.rdoString.Name = "rdoString";
            this.rdoString.Size = new System.Drawing.Size(80, 16);
            this.rdoString.TabIndex = 21;
            this.rdoString.UseVisualStyleBackColor = true;
            // 
            // txtString
            // 
            this.txtString.Location = new System.Drawing.Point(110, 205);
            this.txtString.Name = "txtString";
            this.txtString.Size = new System.Drawing.Size(280, 21);
            this.txtString.TabIndex = 22;
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Location = new System.Drawing.Point(110, 243);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(90, 23);
            this.btnRead.TabIndex = 23;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Location = new System.Drawing.Point(220, 243);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(90, 23);
            this.btnWrite.TabIndex = 24;
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 285);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtString);
            this.Controls.Add(this.rdoString);
            this.Controls.Add(this.txtW);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdoMouse);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.rdoKey);
            this.Controls.Add(this.btnLanguage);
            this.Controls.Add(this.cboNumber);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboNumber;
        private System.Windows.Forms.Button btnLanguage;
        private System.Windows.Forms.RadioButton rdoKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkKM;
        private System.Windows.Forms.CheckBox chkCtrl;
        private System.Windows.Forms.CheckBox chkShift;
        private System.Windows.Forms.CheckBox chkAlt;
        private System.Windows.Forms.CheckBox chkWin;
        private System.Windows.Forms.CheckBox chkMouseLeft;
        private System.Windows.Forms.CheckBox chkMouseRight;
        private System.Windows.Forms.CheckBox chkMouseMiddle;
        private System.Windows.Forms.RadioButton rdoMouse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtW;
        private System.Windows.Forms.RadioButton rdoString;
        private System.Windows.Forms.TextBox txtString;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
    }
}
