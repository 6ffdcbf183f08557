/*
 * Shows a prime dialog that collects a prime count and a sample-syringe-only choice, then hands
 * them to the caller through read-only properties. OK checks the count box. If the check passes,
 * OK stores the parsed count and the radio choice and closes with an OK result. Cancel closes
 * without touching them, so callers should read Primes and SyringOnly only after OK. While the
 * dialog is active, F1 help points to the primes topic, and the earlier help target is restored
 * when the dialog loses focus.
 */
namespace Talrelor.DALLENOR
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;

    using DotNetMagicLocal;
	
	using Talrelor.DALLENOR.Remote;
	using Talrelor.DALLENOR.RemotingSupport;	
	using Talrelor.DALLENOR.Security;

    [ComVisible(false)]
    public class SMPrime : ConsoleForm
    {
        /// <summary>
        /// sampleSyringeOnly and allSyringes are the two choices, but only
        /// sampleSyringeOnly.Checked is read; allSyringes counts as chosen whenever
        /// sampleSyringeOnly is unchecked.
        /// </summary>
        private ConsoleButton cancelButton;
        private ConsoleButton oKButton;
        private ConsoleLabel consoleLabel9;
        /// <summary>
        /// The designer limits this box to 1 to 99 with no decimals and starts it at 1, which
        /// matches the primes default.
        /// </summary>
        private ConsoleTextBox numberOfPrimes;
        private ConsoleRadioButton sampleSyringeOnly;
        private ConsoleRadioButton allSyringes;

		/// <summary>
		/// Returned by Primes and SyringOnly; only oKButton_Click changes them, so after Cancel
		/// they keep these values.
		/// </summary>
		private int primes = 1;
		private bool syringeOnly = false;

		/// <summary>
		/// Help target that was active before this dialog took focus, saved on Activated and
		/// restored on Deactivate.
		/// </summary>
		private string filename;
		private string keyword;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		/// <summary>
		/// Read once at construction and used on each activation to look up this dialog's help
		/// keyword.
		/// </summary>
		private IdentityInfo identityInfo = Identity.Info();

#region CTor_Plus_Dispose

		public SMPrime()
		{
			// Any exception from setup or the tooltip lookup is caught and dropped, so the
			// constructor never throws.
			try
			{
				InitializeComponent();
				// This runs after InitializeComponent because the designer sets ToolTip to an
				// empty string, which would otherwise replace this text.
				numberOfPrimes.ToolTip = Resources.GetString("Tooltip_LoopVolume");
				// Keeps the dialog above other windows while it is open.
				this.TopMost = true;
			}
			catch( System.Exception )
			{
			}
		}

		#endregion


		#region Button Events

		private void oKButton_Click(object sender, System.EventArgs e)
		{			
			// oKButton's DialogResult is OK, so without the reset below the form would close with
			// an invalid count.
			if( numberOfPrimes.HasError || numberOfPrimes.IsBlank )
			{
				AcquityMessageBox.Show( Resources.GetString("SM_PleaseEnterValidValue"), Resources.GetString("SMTopForm_SMError"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.ClickThrough );
				this.DialogResult = DialogResult.None; // keep form open
			}
			else
			{
				syringeOnly = sampleSyringeOnly.Checked;
				// Parsing happens only after the box passed its own checks.
				primes = Convert.ToInt32(numberOfPrimes.Text);
				this.DialogResult = DialogResult.OK;		
				this.Close();
			}
		}

		/// <summary>
		/// cancelButton's DialogResult is Cancel, so the caller sees Cancel and the stored values
		/// stay as they were.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// The designer sets CausesValidation to false on this button, so it still works while
			// the count box holds a bad entry. Escape also reaches it, because it is the form's
			// CancelButton.
			this.Close();
		}


		#endregion


        #region Windows Generated Code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base class runs and the container is not touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMPrime));
            this.cancelButton = new ConsoleButton();
            this.oKButton = new ConsoleButton();
            this.consoleLabel9 = new ConsoleLabel();
            this.numberOfPrimes = new ConsoleTextBox();
            this.sampleSyringeOnly = new ConsoleRadioButton();
            this.allSyringes = new ConsoleRadioButton();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((ISupportInitialize)(this.cancelButton)).BeginInit();
            ((ISupportInitialize)(this.oKButton)).BeginInit();
            ((ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((ISupportInitialize)(this.numberOfPrimes)).BeginInit();
            ((ISupportInitialize)(this.sampleSyringeOnly)).BeginInit();
            ((ISupportInitialize)(this.allSyringes)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.cancelButton.BackColor = Color.GreenYellow;
            this.cancelButton.CausesValidation = false;
            this.cancelButton.ConsoleBackStyle = BackgroundStyleType.BorderControlColors;
            this.cancelButton.ConsoleFontStyle = FontStyleType.NotRequired;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Exclusive = false;
            this.cancelButton.FlatStyle = FlatStyle.System;
            this.cancelButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.cancelButton.ForeColor = Color.Black;
            this.cancelButton.HasError = false;
            this.cancelButton.ImeMode = ImeMode.NoControl;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Offline = false;
            this.cancelButton.TabIndex = 5;
            this.cancelButton.ToolTip = "";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // oKButton
            // 
            this.oKButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.oKButton.BackColor = Color.GreenYellow;
            this.oKButton.ConsoleBackStyle = BackgroundStyleType.BorderControlColors;
            this.oKButton.ConsoleFontStyle = FontStyleType.NotRequired;
            this.oKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oKButton.Exclusive = false;
            this.oKButton.FlatStyle = FlatStyle.System;
            this.oKButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.oKButton.ForeColor = Color.Black;
            this.oKButton.HasError = false;
            this.oKButton.ImeMode = ImeMode.NoControl;
            resources.ApplyResources(this.oKButton, "oKButton");
            this.oKButton.Name = "oKButton";
            this.oKButton.Offline = false;
            this.oKButton.TabIndex = 4;
            this.oKButton.ToolTip = "";
            this.oKButton.UseVisualStyleBackColor = false;            
            this.oKButton.Click += new System.EventHandler(this.oKButton_Click);
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = Color.FromArgb(226, 234, 243);
            this.consoleLabel9.ConsoleBackStyle = BackgroundStyleType.BorderStaticLabel;
            this.consoleLabel9.ConsoleFontStyle = FontStyleType.TextDisplayValue;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            this.consoleLabel9.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.consoleLabel9.ForeColor = Color.Navy;
            this.consoleLabel9.ImeMode = ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = ConsoleLabel.NumericFormatEnum.NoneNumeric;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.TabIndex = 2;
            this.consoleLabel9.TextAlign = ContentAlignment.BottomLeft;
            this.consoleLabel9.WordWrap = false;
            // 
            // numberOfPrimes
            // 
            this.numberOfPrimes.BackColor = Color.White;
            this.numberOfPrimes.BorderStyle = BorderStyle.FixedSingle;
            this.numberOfPrimes.ConsoleBackStyle = BackgroundStyleType.MethodText;
            this.numberOfPrimes.ConsoleFontStyle = FontStyleType.Text;
            this.numberOfPrimes.DecimalPlaces = 0;
            this.numberOfPrimes.Exclusive = false;
            this.numberOfPrimes.Font = new Font("Tahoma", 8.25F);
            this.numberOfPrimes.ForeColor = Color.Navy;
            this.numberOfPrimes.HasError = false;
            this.numberOfPrimes.InitializationType = ConsoleTextBox.InitializationTypeEnum.Value;
            this.numberOfPrimes.InvariantText = "1";
            resources.ApplyResources(this.numberOfPrimes, "numberOfPrimes");
            this.numberOfPrimes.Maximum = 99F;
            this.numberOfPrimes.Minimum = 1F;
            this.numberOfPrimes.Name = "numberOfPrimes";
            this.numberOfPrimes.OffIsZero = false;
            this.numberOfPrimes.Offline = true;
            this.numberOfPrimes.TabIndex = 3;
            this.numberOfPrimes.ToolTip = "";
            this.numberOfPrimes.ValidationElement = "";
            this.numberOfPrimes.ValidationSchema = "";
            this.numberOfPrimes.ValidationXPath = null;
            this.numberOfPrimes.Value = 1F;
            // 
            // sampleSyringeOnly
            // 
            this.sampleSyringeOnly.BackColor = Color.FromArgb(226, 234, 243);
            this.sampleSyringeOnly.Checked = true;
            this.sampleSyringeOnly.ConsoleBackStyle = BackgroundStyleType.BorderStaticLabel;
            this.sampleSyringeOnly.ConsoleFontStyle = FontStyleType.Text;
            this.sampleSyringeOnly.Exclusive = false;
            this.sampleSyringeOnly.Font = new Font("Tahoma", 8.25F);
            this.sampleSyringeOnly.ForeColor = Color.Navy;
            this.sampleSyringeOnly.HasError = false;
            this.sampleSyringeOnly.ImeMode = ImeMode.NoControl;
            resources.ApplyResources(this.sampleSyringeOnly, "sampleSyringeOnly");
            this.sampleSyringeOnly.Name = "sampleSyringeOnly";
            this.sampleSyringeOnly.Offline = false;
            this.sampleSyringeOnly.TabIndex = 0;
            this.sampleSyringeOnly.TabStop = true;
            this.sampleSyringeOnly.ToolTip = "";
            this.sampleSyringeOnly.UseVisualStyleBackColor = false;
            // 
            // allSyringes
            // 
            this.allSyringes.BackColor = Color.FromArgb(226, 234, 243);
            this.allSyringes.ConsoleBackStyle = BackgroundStyleType.BorderStaticLabel;
            this.allSyringes.ConsoleFontStyle = FontStyleType.Text;
            this.allSyringes.Exclusive = false;
            this.allSyringes.Font = new Font("Tahoma", 8.25F);
            this.allSyringes.ForeColor = Color.Navy;
            this.allSyringes.HasError = false;
            this.allSyringes.ImeMode = ImeMode.NoControl;
            resources.ApplyResources(this.allSyringes, "allSyringes");
            this.allSyringes.Name = "allSyringes";
            this.allSyringes.Offline = false;
            this.allSyringes.TabIndex = 1;
            this.allSyringes.ToolTip = "";
            this.allSyringes.UseVisualStyleBackColor = false;
            // 
            // SMPrime
            // 
            this.AcceptButton = this.oKButton;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.FromArgb(226, 234, 243);
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.allSyringes);
            this.Controls.Add(this.sampleSyringeOnly);
            this.Controls.Add(this.numberOfPrimes);
            this.Controls.Add(this.consoleLabel9);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.oKButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMPrime";
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.SMPrime_Deactivate);
            this.Activated += new System.EventHandler(this.SMPrime_Activated);
            ((ISupportInitialize)(this.cancelButton)).EndInit();
            ((ISupportInitialize)(this.oKButton)).EndInit();
            ((ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((ISupportInitialize)(this.numberOfPrimes)).EndInit();
            ((ISupportInitialize)(this.sampleSyringeOnly)).EndInit();
            ((ISupportInitialize)(this.allSyringes)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#endregion


        #region Accessors

		public int Primes 
		{
			// Holds 1 until an OK succeeds, and within 1 to 99 if the box enforces its range.
			get { return primes; }
		}

		public bool SyringOnly
		{
			// After Cancel this returns false, although the dialog opened with sampleSyringeOnly
			// checked, because the field starts false.
			get { return syringeOnly; }
		}

		#endregion

        #region F1 Helpdesk Filter

		private void SMPrime_Activated(object sender, System.EventArgs e)
		{
			// Must run before SetHelpID so the saved values are the earlier help target, not this
			// dialog's.
			F1HelpFilter.GetHelpID( ref filename, ref keyword );
			// The keyword "Primes" is resolved through identityInfo and paired with
			// SMGlobals.HelpFile.
			F1HelpFilter.SetHelpID( this, SMGlobals.HelpFile, identityInfo.HelpKeyword("Primes") );
		}

		private void SMPrime_Deactivate(object sender, System.EventArgs e)
		{
			// Both saved fields stay null until the first Activated has run.
			F1HelpFilter.SetPreviousHelpID( filename, keyword );
		}

		#endregion
    }
}
