/*
 * Shows a small dialog that lists the serial ports on this machine and writes the chosen one to
 * Program.appconfig.ComPort. The list is filled once in the constructor, with the saved port
 * preselected if it is still present. Apply stores the choice and Cancel leaves it unchanged. The
 * buttons also carry OK and Cancel dialog results for a caller that uses ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace PelbeBex
{
    public class FormDevice : Form
    {
        private System.ComponentModel.IContainer components;
        private Button buttonAply;
        private Button buttonCancel;
        private ComboBox comboBoxComPort;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(typeof(FormDevice));
            this.buttonAply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonAply
            // 
            this.buttonAply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAply.Location = new System.Drawing.Point(12, 57);
            this.buttonAply.Name = "buttonAply";
            this.buttonAply.Size = new System.Drawing.Size(75, 23);
            this.buttonAply.TabIndex = 1;
            this.buttonAply.Text = "設定反映";
            this.buttonAply.UseVisualStyleBackColor = true;
            this.buttonAply.Click += new System.EventHandler(this.buttonAply_Click_1);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(93, 57);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.FormattingEnabled = true;
            this.comboBoxComPort.Location = new System.Drawing.Point(12, 21);
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.Size = new System.Drawing.Size(156, 20);
            this.comboBoxComPort.TabIndex = 0;
            // 
            // FormDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(186, 92);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.comboBoxComPort);
            this.Controls.Add(this.buttonAply);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDevice";
            this.Text = "COM Port";
            this.Load += new System.EventHandler(this.FormDevice_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public FormDevice()
        {
            InitializeComponent();
            comboboxAdd();
        }

        public void comboboxAdd()
        {
            int i = 0;
            string[] portNames =  System.IO.Ports.SerialPort.GetPortNames();
            for (i = 0; i < portNames.Length; i++)
            {
                this.comboBoxComPort.Items.Add(portNames[i]);
                // If the saved port is no longer listed, nothing is selected. With no ports, the
                // list stays empty.
                if(portNames[i] == Program.appconfig.ComPort)this.comboBoxComPort.SelectedIndex = i;
            }
        }

        private void buttonAply_Click_1(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is chosen, and ComPort then keeps the saved port.
            if (this.comboBoxComPort.SelectedItem != null) Program.appconfig.ComPort = (string)this.comboBoxComPort.SelectedItem;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormDevice_Load(object sender, EventArgs e)
        {

        }
    }
}
