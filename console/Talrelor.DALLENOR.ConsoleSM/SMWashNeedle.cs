/*
 * Collects a strong and a weak wash volume in a modal, topmost dialog. OK checks both entry boxes,
 * then either shows an error and stays open or copies the values into fields and closes with OK.
 * StrongWashUl and WeakWashUl expose those copies to the caller. Cancel closes without copying.
 * Activated saves the current F1 help ID and installs this form's topic, and Deactivate puts the
 * saved ID back, so the two handlers work as a pair.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Summary description for SMWashNeedle.
	/// </summary>
	[ComVisible(false)]
	public class SMWashNeedle : ConsoleForm
	{
		private ConsoleButton cancelButton;
		private ConsoleButton oKButton;

		private ConsoleTextBox strongWash;
		private ConsoleLabel label14;
		public ConsoleTextBox weakWash;
		private ConsoleLabel consoleLabel1;
		private ConsoleLabel consoleLabel9;
		private ConsoleLabel consoleLabel2;
		/// <summary>
		/// Both volumes stay 0 until OK passes validation, so after a cancel the caller reads 0.
		/// </summary>
		private float strongWashUl = 0;
		private float weakWashUl = 0;
		/// <summary>
		/// Hold the help ID that was active before this form gained focus. They are filled in
		/// Activated and handed back in Deactivate.
		/// </summary>
		private string filename;
		private string keyword;

		Microsoft.Samples.LocalizationFilter localizationFilter1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SMWashNeedle()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				this.InitializeComponent();
				// If InitializeComponent throws, this line is skipped along with it, and the
				// exception is discarded.
				this.TopMost = true;
			}
			catch (System.Exception )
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
				if (components != null) 
				{
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMWashNeedle));
			this.cancelButton = new Talrelor.DALLENOR.ConsoleButton();
			this.oKButton = new Talrelor.DALLENOR.ConsoleButton();
			this.strongWash = new Talrelor.DALLENOR.ConsoleTextBox();
			this.label14 = new Talrelor.DALLENOR.ConsoleLabel();
			this.weakWash = new Talrelor.DALLENOR.ConsoleTextBox();
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel9 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oKButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.strongWash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weakWash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.BackColor = System.Drawing.Color.GreenYellow;
			this.cancelButton.CausesValidation = false;
			this.cancelButton.ConsoleBackStyle = BackgroundStyleType.Control;
			this.cancelButton.ConsoleFontStyle = FontStyleType.Label;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Exclusive = false;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cancelButton.ForeColor = System.Drawing.Color.Black;
			this.cancelButton.HasError = false;
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Offline = false;
			this.cancelButton.TabIndex = 4;
			this.cancelButton.ToolTip = "";
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// oKButton
			// 
			this.oKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.oKButton.BackColor = System.Drawing.Color.GreenYellow;
			this.oKButton.ConsoleBackStyle = BackgroundStyleType.Control;
			this.oKButton.ConsoleFontStyle = FontStyleType.Label;
			this.oKButton.Exclusive = false;
			this.oKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.oKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.oKButton.ForeColor = System.Drawing.Color.Black;
			this.oKButton.HasError = false;
			this.oKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.oKButton, "oKButton");
			this.oKButton.Name = "oKButton";
			this.oKButton.Offline = false;
			this.oKButton.TabIndex = 3;
			this.oKButton.ToolTip = "";
			this.oKButton.UseVisualStyleBackColor = false;
			this.oKButton.Click += new System.EventHandler(this.oKButton_Click);
			// 
			// strongWash
			// 
			this.strongWash.BackColor = System.Drawing.Color.White;
			this.strongWash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.strongWash.ConsoleBackStyle = BackgroundStyleType.TextEntry;
			this.strongWash.ConsoleFontStyle = FontStyleType.TextLabel;
			this.strongWash.Exclusive = false;
			this.strongWash.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.strongWash.ForeColor = System.Drawing.Color.Navy;
			this.strongWash.HasError = false;
			this.strongWash.InitializationType = Talrelor.DALLENOR.ConsoleTextBox.InitializationTypeEnum.Value;
			this.strongWash.InvariantText = "0.0";
            resources.ApplyResources(this.strongWash, "strongWash");
			this.strongWash.Maximum = 99999F;
			this.strongWash.Minimum = 0F;
			this.strongWash.Name = "strongWash";
			this.strongWash.OffIsZero = false;
			this.strongWash.Offline = true;
			this.strongWash.TabIndex = 15;
			this.strongWash.ToolTip = "";
			this.strongWash.ValidationElement = "";
			this.strongWash.ValidationSchema = "";
			this.strongWash.ValidationXPath = null;
			this.strongWash.Value = ((float)(0));
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label14.ConsoleBackStyle = BackgroundStyleType.Window;
			this.label14.ConsoleFontStyle = FontStyleType.TextLabel;
			this.label14.DecimalPlaces = -1;
			this.label14.Exclusive = false;
			this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label14.ForeColor = System.Drawing.Color.Navy;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			this.label14.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AsIs;
			this.label14.Offline = false;
			this.label14.TabIndex = 14;
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label14.WordWrap = false;
			// 
			// weakWash
			// 
			this.weakWash.BackColor = System.Drawing.Color.White;
			this.weakWash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.weakWash.ConsoleBackStyle = BackgroundStyleType.TextEntry;
			this.weakWash.ConsoleFontStyle = FontStyleType.TextLabel;
			this.weakWash.Exclusive = false;
			this.weakWash.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.weakWash.ForeColor = System.Drawing.Color.Navy;
			this.weakWash.HasError = false;
			this.weakWash.InitializationType = Talrelor.DALLENOR.ConsoleTextBox.InitializationTypeEnum.Value;
			this.weakWash.InvariantText = "200.0";
            resources.ApplyResources(this.weakWash, "weakWash");
			this.weakWash.Maximum = 99999F;
			this.weakWash.Minimum = 1F;
			this.weakWash.Name = "weakWash";
			this.weakWash.OffIsZero = false;
			this.weakWash.Offline = true;
			this.weakWash.TabIndex = 17;
			this.weakWash.ToolTip = "";
			this.weakWash.ValidationElement = "";
			this.weakWash.ValidationSchema = "";
			this.weakWash.ValidationXPath = null;
			this.weakWash.Value = ((float)(200));
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel1.ConsoleBackStyle = BackgroundStyleType.Window;
			this.consoleLabel1.ConsoleFontStyle = FontStyleType.TextLabel;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AsIs;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 16;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel1.WordWrap = false;
			// 
			// consoleLabel9
			// 
			this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel9.ConsoleBackStyle = BackgroundStyleType.Window;
			this.consoleLabel9.ConsoleFontStyle = FontStyleType.TextStaticBold;
			this.consoleLabel9.DecimalPlaces = -1;
			this.consoleLabel9.Exclusive = false;
			this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
			this.consoleLabel9.Name = "consoleLabel9";
			this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AsIs;
			this.consoleLabel9.Offline = false;
			this.consoleLabel9.TabIndex = 18;
			this.consoleLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel9.WordWrap = false;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel2.ConsoleBackStyle = BackgroundStyleType.Window;
			this.consoleLabel2.ConsoleFontStyle = FontStyleType.TextStaticBold;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AsIs;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 19;
			this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel2.WordWrap = false;
			// 
			// SMWashNeedle
			// 
			this.AcceptButton = this.oKButton;
            resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.CancelButton = this.cancelButton;
			this.ControlBox = false;
			this.Controls.Add(this.consoleLabel2);
			this.Controls.Add(this.consoleLabel9);
			this.Controls.Add(this.weakWash);
			this.Controls.Add(this.strongWash);
			this.Controls.Add(this.consoleLabel1);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.oKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SMWashNeedle";
			this.ShowInTaskbar = false;
			this.Deactivate += new System.EventHandler(this.SMWashNeedle_Deactivate);
			this.Activated += new System.EventHandler(this.SMWashNeedle_Activated);
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oKButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.strongWash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weakWash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Handles the Click event of the oKButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void oKButton_Click(object sender, System.EventArgs e)
		{
			// Each box must be free of errors and non-blank. The limits set in InitializeComponent
			// are 0 to 99999 for strong and 1 to 99999 for weak. If a check fails, the dialog
			// stays open and the stored volumes keep their earlier values.
			if ( strongWash.HasError || strongWash.IsBlank || weakWash.HasError || weakWash.IsBlank )
			{
				AcquityMessageBox.Show( Resources.GetString("SM_PleaseEnterValidWashVol"), 
					Resources.GetString("SM_Error"), 
					MessageBoxButtons.OK,
					AcquityMessageBox.MessageType.Error );
			}
			else
			{
				// Values are copied into fields so the properties can still return them after the
				// form has closed.
				strongWashUl = strongWash.Value;
				weakWashUl = weakWash.Value;
				// oKButton has no DialogResult of its own, so this assignment is the only path
				// that makes ShowDialog return OK.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Handles the Click event of the cancelButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// cancelButton's DialogResult is Cancel, so ShowDialog returns Cancel and neither
			// stored volume changes.
			this.Close();
		}

		/// <summary>
		/// Handles the Activated event of the SMWashNeedle control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SMWashNeedle_Activated(object sender, System.EventArgs e)
		{
			// Saves the current help ID before it is replaced, so Deactivate can restore it.
			F1HelpFilter.GetHelpID(ref this.filename, ref this.keyword);
			F1HelpFilter.SetHelpID(this, null, "Preparing_the_System/Working_with_Instrument_Methods/washing_the_sample_needle.htm");
		}

		/// <summary>
		/// Handles the Deactivate event of the SMWashNeedle control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SMWashNeedle_Deactivate(object sender, System.EventArgs e)
		{
			// Restores the ID saved on the last activation, so help outside this dialog points
			// back to its earlier topic.
			F1HelpFilter.SetPreviousHelpID(this.filename, this.keyword);
		}

		
		/// <summary>
		/// Gets the weak wash ul.
		/// </summary>
		/// <value>The weak wash ul.</value>
		public float WeakWashUl
		{
			// Returns the weak volume stored by the last successful OK, or 0 if none.
			get
			{
				return weakWashUl;
			}
		}

		/// <summary>
		/// Gets the strong wash ul.
		/// </summary>
		/// <value>The strong wash ul.</value>
		public float StrongWashUl
		{
			// Returns the strong volume stored by the last successful OK, or 0 if none.
			get
			{
				return strongWashUl;
			}
		}
	}
}
