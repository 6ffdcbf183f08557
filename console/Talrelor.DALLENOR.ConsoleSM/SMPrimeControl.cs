/*
 * Edits the startup priming options: three check boxes choose weak wash, strong wash and sample
 * syringe priming, and one text box holds the cycle count. Apply loads a settings object into the
 * controls, and Retrieve writes the controls back into one. Both methods have identical overloads
 * for SMStartupParameters and CompatSMStartupParameters. The single count is always stored in
 * primeStrongWashCycles for both types. The count box is enabled only while at least one prime
 * option is checked.
 */
namespace Talrelor.DALLENOR
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Talrelor.DALLENOR.Security;

    public class SMPrimeControl : System.Windows.Forms.UserControl
    {
        private ConsoleCheckBox primeSampleSyringe;
        private ConsoleTextBox primes;
        private ConsoleLabel consoleLabel4;
        private ConsoleCheckBox primeStrongWash;
        private ConsoleCheckBox primeWeakWash;

		public SMPrimeControl()
		{
			InitializeComponent();
			ConsoleStyles.ChangeBackground( this, BackgroundStyleType.BorderToolControlColors );
		}

		public void Apply( SMStartupParameters settings )
		{
			// Setting Checked here can raise the CheckedChanged handler wired in
			// InitializeComponent, which refreshes whether the count box is enabled.
			primeWeakWash.Checked = settings.primeWeakWash;
			primeStrongWash.Checked = settings.primeStrongWash;
			primes.Text = settings.primeStrongWashCycles.ToString();
			primeSampleSyringe.Checked = settings.primeSampleSyringe;
		}

		public void Apply( CompatSMStartupParameters settings )
		{
			primeWeakWash.Checked = settings.primeWeakWash;
			primeStrongWash.Checked = settings.primeStrongWash;
			primes.Text = settings.primeStrongWashCycles.ToString();
			primeSampleSyringe.Checked = settings.primeSampleSyringe;
		}

		public void Retrieve( SMStartupParameters settings )
		{
			settings.primeWeakWash = primeWeakWash.Checked;
			settings.primeStrongWash = primeStrongWash.Checked;
			// Convert.ToInt32 throws FormatException on text that is not an integer, such as an
			// empty box, so the box needs a number even while disabled.
			settings.primeStrongWashCycles = Convert.ToInt32(primes.Text);
			settings.primeSampleSyringe = primeSampleSyringe.Checked;
		}

		public void Retrieve( CompatSMStartupParameters settings )
		{
			settings.primeWeakWash = primeWeakWash.Checked;
			settings.primeStrongWash = primeStrongWash.Checked;
			settings.primeStrongWashCycles = Convert.ToInt32(primes.Text);
			settings.primeSampleSyringe = primeSampleSyringe.Checked;
		}

		/// <summary>
		/// Wired to all three check boxes. For example, unchecking the last checked option disables
		/// the count box, and checking any one enables it again.
		/// </summary>
		private void primeStrongWash_CheckedChanged(object sender, System.EventArgs e)
		{
			primes.Enabled = primeStrongWash.Checked || primeWeakWash.Checked || primeSampleSyringe.Checked;
		}

		#region Designer Stuff

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMPrimeControl));
			this.primeSampleSyringe = new ConsoleCheckBox();
			this.primes = new ConsoleTextBox();
			this.consoleLabel4 = new ConsoleLabel();
			this.primeStrongWash = new ConsoleCheckBox();
			this.primeWeakWash = new ConsoleCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.primeSampleSyringe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeStrongWash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primeWeakWash)).BeginInit();
			this.SuspendLayout();
			// 
			// primeSampleSyringe
			// 
			this.primeSampleSyringe.BackColor = Color.FromArgb(213, 223, 238);
			this.primeSampleSyringe.ConsoleBackStyle = BackgroundStyleType.BorderToolControlColors;
			this.primeSampleSyringe.ConsoleFontStyle = FontStyleType.Text;
			this.primeSampleSyringe.Exclusive = false;
			resources.ApplyResources(this.primeSampleSyringe, "primeSampleSyringe");
			this.primeSampleSyringe.ForeColor = Color.Navy;
			this.primeSampleSyringe.HasError = false;
			this.primeSampleSyringe.Name = "primeSampleSyringe";
			this.primeSampleSyringe.Offline = false;
			this.primeSampleSyringe.ToolTip = "";
			this.primeSampleSyringe.UseVisualStyleBackColor = false;
			this.primeSampleSyringe.CheckedChanged += new System.EventHandler(this.primeStrongWash_CheckedChanged);
			// 
			// primes
			// 
			this.primes.BackColor = Color.White;
			this.primes.BorderStyle = BorderStyle.FixedSingle;
			this.primes.ConsoleBackStyle = BackgroundStyleType.MethodText;
			this.primes.ConsoleFontStyle = FontStyleType.Text;
			this.primes.DecimalPlaces = 0;
			resources.ApplyResources(this.primes, "primes");
			this.primes.Exclusive = false;
			this.primes.ForeColor = Color.Navy;
			this.primes.HasError = false;
			this.primes.InitializationType = ConsoleTextBox.InitializationTypeEnum.Value;
			this.primes.InvariantText = "0";
			this.primes.Maximum = 99F;
			this.primes.Minimum = 1F;
			this.primes.Name = "primes";
			this.primes.OffIsZero = false;
			this.primes.Offline = false;
			this.primes.ToolTip = "";
			this.primes.ValidationElement = null;
			this.primes.ValidationSchema = null;
			this.primes.ValidationXPath = null;
			this.primes.Value = 0F;
			// 
			// consoleLabel4
			// 
			this.consoleLabel4.BackColor = Color.FromArgb(213, 223, 238);
			this.consoleLabel4.ConsoleBackStyle = BackgroundStyleType.BorderToolControlColors;
			this.consoleLabel4.ConsoleFontStyle = FontStyleType.Text;
			this.consoleLabel4.DecimalPlaces = -1;
			this.consoleLabel4.Exclusive = false;
			resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
			this.consoleLabel4.ForeColor = Color.Navy;
			this.consoleLabel4.Name = "consoleLabel4";
			this.consoleLabel4.NumericFormat = ConsoleLabel.NumericFormatEnum.NoneNumeric;
			this.consoleLabel4.Offline = false;
			this.consoleLabel4.WordWrap = false;
			// 
			// primeStrongWash
			// 
			this.primeStrongWash.BackColor = Color.FromArgb(213, 223, 238);
			this.primeStrongWash.ConsoleBackStyle = BackgroundStyleType.BorderToolControlColors;
			this.primeStrongWash.ConsoleFontStyle = FontStyleType.Text;
			this.primeStrongWash.Exclusive = false;
			resources.ApplyResources(this.primeStrongWash, "primeStrongWash");
			this.primeStrongWash.ForeColor = Color.Navy;
			this.primeStrongWash.HasError = false;
			this.primeStrongWash.Name = "primeStrongWash";
			this.primeStrongWash.Offline = false;
			this.primeStrongWash.ToolTip = "";
			this.primeStrongWash.UseVisualStyleBackColor = false;
			this.primeStrongWash.CheckedChanged += new System.EventHandler(this.primeStrongWash_CheckedChanged);
			// 
			// primeWeakWash
			// 
			this.primeWeakWash.BackColor = Color.FromArgb(213, 223, 238);
			this.primeWeakWash.ConsoleBackStyle = BackgroundStyleType.BorderToolControlColors;
			this.primeWeakWash.ConsoleFontStyle = FontStyleType.Text;
			this.primeWeakWash.Exclusive = false;
			resources.ApplyResources(this.primeWeakWash, "primeWeakWash");
			this.primeWeakWash.ForeColor = Color.Navy;
			this.primeWeakWash.HasError = false;
			this.primeWeakWash.Name = "primeWeakWash";
			this.primeWeakWash.Offline = false;
			this.primeWeakWash.ToolTip = "";
			this.primeWeakWash.UseVisualStyleBackColor = false;
			this.primeWeakWash.CheckedChanged += new System.EventHandler(this.primeStrongWash_CheckedChanged);
			// 
			// SMPrimeControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.primeSampleSyringe);
			this.Controls.Add(this.primes);
			this.Controls.Add(this.consoleLabel4);
			this.Controls.Add(this.primeStrongWash);
			this.Controls.Add(this.primeWeakWash);
			this.Name = "SMPrimeControl";
			((System.ComponentModel.ISupportInitialize)(this.primeSampleSyringe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeStrongWash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primeWeakWash)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
    }
}
