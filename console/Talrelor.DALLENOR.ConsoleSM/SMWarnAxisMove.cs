/*
 * Shows a fixed-size warning dialog with a bold red message label, one button whose DialogResult
 * is OK, and a check box. The button closes a modal ShowDialog call with OK. Text and layout come
 * from the form's resource file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Warning dialog shown for an axis movement problem.
	/// </summary>
	public class SMWarnAxisMove : Form
	{
		private ConsoleButton        resetButton;
		private ConsoleLabel         consoleLabel1;
		/// <summary>
		/// Public so the code that shows the dialog can read whether the box was checked after the
		/// dialog returns.
		/// </summary>
		public  ConsoleCheckBox      hideMessage;

		Microsoft.Samples.LocalizationFilter localizationFilter1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public SMWarnAxisMove()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				this.InitializeComponent();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMWarnAxisMove));
			this.resetButton = new Talrelor.DALLENOR.ConsoleButton();
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.hideMessage = new Talrelor.DALLENOR.ConsoleCheckBox();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.resetButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hideMessage)).BeginInit();
			this.SuspendLayout();
			// 
			// resetButton
			// 
			this.resetButton.BackColor = System.Drawing.Color.GreenYellow;
			this.resetButton.ConsoleBackStyle = BackgroundStyleType.Control;
			this.resetButton.ConsoleFontStyle = FontStyleType.Label;
			this.resetButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.resetButton.Exclusive = false;
			this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.resetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.resetButton.ForeColor = System.Drawing.Color.Black;
			this.resetButton.HasError = false;
			this.resetButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resetButton, "resetButton");
			this.resetButton.Name = "resetButton";
			this.resetButton.Offline = false;
			this.resetButton.TabIndex = 6;
			this.resetButton.ToolTip = "";
			this.resetButton.UseVisualStyleBackColor = false;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel1.ConsoleBackStyle = BackgroundStyleType.Window;
			this.consoleLabel1.ConsoleFontStyle = FontStyleType.TextError;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.consoleLabel1.ForeColor = System.Drawing.Color.Red;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AsIs;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 7;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel1.WordWrap = false;
			// 
			// hideMessage
			// 
			this.hideMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.hideMessage.ConsoleBackStyle = BackgroundStyleType.Window;
			this.hideMessage.ConsoleFontStyle = FontStyleType.TextLabel;
			this.hideMessage.Exclusive = false;
			this.hideMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.hideMessage.ForeColor = System.Drawing.Color.Navy;
			this.hideMessage.HasError = false;
			this.hideMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.hideMessage, "hideMessage");
			this.hideMessage.Name = "hideMessage";
			this.hideMessage.Offline = false;
			this.hideMessage.TabIndex = 8;
			this.hideMessage.ToolTip = "";
			this.hideMessage.UseVisualStyleBackColor = false;
			// 
			// SMWarnAxisMove
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.ControlBox = false;
			this.Controls.Add(this.hideMessage);
			this.Controls.Add(this.consoleLabel1);
			this.Controls.Add(this.resetButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SMWarnAxisMove";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.resetButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hideMessage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
