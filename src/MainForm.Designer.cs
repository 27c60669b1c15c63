using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using x_Drawer_VerSelect.Controls;

namespace x_Drawer_VerSelect
{
	partial class MainForm
	{
		private IContainer components = null;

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
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.x_label1 = new x_Drawer_VerSelect.Controls.x_Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.x_Button2 = new x_Drawer_VerSelect.Controls.x_Button();
			this.x_Button1 = new x_Drawer_VerSelect.Controls.x_Button();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(12, 44);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(180, 21);
			this.comboBox1.TabIndex = 0;
			// 
			// x_label1
			// 
			this.x_label1.AutoSize = true;
			this.x_label1.Location = new System.Drawing.Point(12, 12);
			this.x_label1.Margin = new System.Windows.Forms.Padding(3);
			this.x_label1.Name = "x_label1";
			this.x_label1.Size = new System.Drawing.Size(34, 26);
			this.x_label1.TabIndex = 1;
			this.x_label1.Text = "Tekla\r\nxxx";
			this.x_label1.TranslationID = "select_working_tekla";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(232, 25);
			this.label2.Margin = new System.Windows.Forms.Padding(3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Language";
			// 
			// comboBox2
			// 
			this.comboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(235, 44);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(121, 21);
			this.comboBox2.TabIndex = 2;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// x_Button2
			// 
			this.x_Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.x_Button2.Location = new System.Drawing.Point(281, 88);
			this.x_Button2.Name = "x_Button2";
			this.x_Button2.Size = new System.Drawing.Size(75, 23);
			this.x_Button2.TabIndex = 5;
			this.x_Button2.Text = "Закрыть";
			this.x_Button2.TranslationID = "close";
			this.x_Button2.UseVisualStyleBackColor = true;
			this.x_Button2.Click += new System.EventHandler(this.x_Button2_Click);
			// 
			// x_Button1
			// 
			this.x_Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.x_Button1.Location = new System.Drawing.Point(200, 88);
			this.x_Button1.Name = "x_Button1";
			this.x_Button1.Size = new System.Drawing.Size(75, 23);
			this.x_Button1.TabIndex = 4;
			this.x_Button1.Text = "Выполнить";
			this.x_Button1.TranslationID = "run";
			this.x_Button1.UseVisualStyleBackColor = true;
			this.x_Button1.Click += new System.EventHandler(this.x_Button1_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 123);
			this.Controls.Add(this.x_Button2);
			this.Controls.Add(this.x_Button1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.x_label1);
			this.Controls.Add(this.comboBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.Text = "x_Drawer";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private ComboBox comboBox1;
		private x_Label x_label1;
		private Label label2;
		private ComboBox comboBox2;
		private x_Button x_Button1;
		private x_Button x_Button2;
	}
}
