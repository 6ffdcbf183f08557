/*
 * Lets a user edit the sample and column temperatures of startup parameters in two text boxes,
 * where 0 means off and is shown as the off word taken from Resources. The constructor must run
 * first with the instrument remote, since it decides whether the column fields show and what
 * limits they take. Apply fills the boxes from a parameter object, the Leave handlers put the off
 * word back after editing, and Retrieve parses the text into the same kind of object.
 */
#region Using Directives

using Talrelor.DALLENOR.Remote;

#endregion

namespace Talrelor.DALLENOR
{
	public class SMEquilControl : System.Windows.Forms.UserControl
	{
		#region Private Data

		// the Remote interface to communicate with instruments
		private IRemoteSM iRemoteSM = null;

		//Components and container instantiated by MS Visual Designer
		private System.ComponentModel.IContainer components = null;
		private ConsoleLabel consoleLabel10;
        private ConsoleLabel consoleLabel8;
        /// <summary>
        /// consoleLabel7 and consoleLabel8 belong to the column field: the constructor shows or
        /// hides them together with columnBox.
        /// </summary>
        private ConsoleLabel consoleLabel7;
        private ConsoleLabel consoleLabel9;
		private ConsoleTextBox columnBox;
		private ConsoleTextBox sampleBox;
		#endregion

		#region Public Constructors

        public SMEquilControl( IRemoteSM iRemote )
        {
            InitializeComponent();

            ConsoleStyles.ChangeBackground( this, BackgroundStyleType.Form );
            iRemoteSM = iRemote;
            // The column labels and box show only when a remote exists and reports a heater; the
            // instrument's limits then replace the designer's 4 to 90, and with no remote the
            // column fields stay hidden.
            if ( iRemoteSM != null && iRemoteSM.HasColumnHeater )
            {
                consoleLabel7.Visible = true;
                consoleLabel8.Visible = true;
                columnBox.Visible = true;
                columnBox.Minimum = iRemoteSM.MinColumnHeaterTemp;
                columnBox.Maximum = iRemoteSM.MaxColumnHeaterTemp;
            }
            else
            {
                consoleLabel7.Visible = false;
                consoleLabel8.Visible = false;
                columnBox.Visible = false;
            }
            // Sample limits are fixed at 4 to 40 whatever the instrument, the same as the designer
            // values.
            sampleBox.Minimum = 4F;
            sampleBox.Maximum = 40F;
        }
        #endregion

		#region Public Methods

        /// <summary>
        /// Loads both temperatures, then swaps a 0 for the off word so a switched-off setting reads
        /// as off rather than 0; the CompatSMStartupParameters overload does the same.
        /// </summary>
        public void Apply( SMStartupParameters settings )
        {
            sampleBox.Value = settings.sampleTemperature;
            columnBox.Value = settings.columnTemperature;
            if (sampleBox.Value == 0) sampleBox.Text = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
            if (columnBox.Value == 0) columnBox.Text = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
        }
        public void Apply( CompatSMStartupParameters settings )
        {
            sampleBox.Value = settings.sampleTemperature;
            columnBox.Value = settings.columnTemperature;
            if (sampleBox.Value == 0) sampleBox.Text = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
            if (columnBox.Value == 0) columnBox.Text = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
        }

        /// <summary>
        /// Reads the box text, not Value: text equal to the off word in any letter case, e.g. off
        /// or OFF, gives 0, and other text is parsed with invariant culture, so 37.5 gives 37.5
        /// under any regional setting.
        /// </summary>
        public void Retrieve( SMStartupParameters settings )
        {
            // A parse failure is caught and dropped: fields assigned before it keep their new
            // value and the rest keep what the caller passed in, e.g. bad sample text leaves both
            // temperatures untouched.
            try
            {
                string offTag = Resources.GetICSEnumeration( "gBoolean", "BooleanOff_0B" );
                if ( sampleBox.Text.ToUpper() ==  offTag.ToUpper() )
                    settings.sampleTemperature = 0;
                else
                    settings.sampleTemperature = System.Convert.ToSingle( sampleBox.Text, System.Globalization.NumberFormatInfo.InvariantInfo );
                if ( columnBox.Text.ToUpper() == offTag.ToUpper() )
                    settings.columnTemperature = 0;
                else
                    settings.columnTemperature = System.Convert.ToSingle( columnBox.Text, System.Globalization.NumberFormatInfo.InvariantInfo );
            }
            catch ( System.Exception )
            {
            }
        }
        public void Retrieve( CompatSMStartupParameters settings )
        {
            try
            {
                string offTag = Resources.GetICSEnumeration( "gBoolean", "BooleanOff_0B" );
                if ( sampleBox.Text.ToUpper() ==  offTag.ToUpper() )
                    settings.sampleTemperature = 0;
                else
                    settings.sampleTemperature = System.Convert.ToSingle( sampleBox.Text, System.Globalization.NumberFormatInfo.InvariantInfo );
                if ( columnBox.Text.ToUpper() == offTag.ToUpper() )
                    settings.columnTemperature = 0;
                else
                    settings.columnTemperature = System.Convert.ToSingle( columnBox.Text, System.Globalization.NumberFormatInfo.InvariantInfo );
            }
            catch ( System.Exception )
            {
            }
        }
		#endregion

		#region Private Methods
        /// <summary>
        /// When focus leaves a box whose value is 0, the off word is written back, matching what
        /// Apply shows.
        /// </summary>
        private void sampleBox_Leave(object sender, System.EventArgs e)
        {
            if (sampleBox.Value == 0) sampleBox.Text = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
        }

        private void columnBox_Leave(object sender, System.EventArgs e)
        {
            if (columnBox.Value == 0) columnBox.Text = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
        }
		#endregion

		#region System Generated Functions
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMEquilControl));
            this.consoleLabel10 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel8 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel7 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel9 = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnBox = new Talrelor.DALLENOR.ConsoleTextBox();
            this.sampleBox = new Talrelor.DALLENOR.ConsoleTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleBox)).BeginInit();
            this.SuspendLayout();
            // 
            // consoleLabel10
            // 
            this.consoleLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel10.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Form;
            this.consoleLabel10.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.consoleLabel10.DecimalPlaces = -1;
            this.consoleLabel10.Exclusive = false;
            resources.ApplyResources(this.consoleLabel10, "consoleLabel10");
            this.consoleLabel10.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel10.Name = "consoleLabel10";
            this.consoleLabel10.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed;
            this.consoleLabel10.Offline = false;
            this.consoleLabel10.WordWrap = false;
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Form;
            this.consoleLabel8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.consoleLabel8.DecimalPlaces = -1;
            this.consoleLabel8.Exclusive = false;
            resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
            this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel8.Name = "consoleLabel8";
            this.consoleLabel8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed;
            this.consoleLabel8.Offline = false;
            this.consoleLabel8.WordWrap = false;
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Form;
            this.consoleLabel7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.WordWrap = false;
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Form;
            this.consoleLabel9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.WordWrap = false;
            // 
            // columnBox
            // 
            this.columnBox.BackColor = System.Drawing.Color.White;
            this.columnBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.columnBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.TextBox;
            this.columnBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.columnBox.Exclusive = false;
            resources.ApplyResources(this.columnBox, "columnBox");
            this.columnBox.ForeColor = System.Drawing.Color.Navy;
            this.columnBox.HasError = false;
            this.columnBox.InitializationType = Talrelor.DALLENOR.ConsoleTextBox.InitializationTypeEnum.FixedText;
            this.columnBox.InvariantText = "0.0";
            this.columnBox.Maximum = 90F;
            this.columnBox.Minimum = 4F;
            this.columnBox.Name = "columnBox";
            this.columnBox.OffIsZero = true;
            this.columnBox.Offline = false;
            this.columnBox.ToolTip = "";
            this.columnBox.ValidationElement = null;
            this.columnBox.ValidationSchema = null;
            this.columnBox.ValidationXPath = null;
            this.columnBox.Value = 0F;
            this.columnBox.Leave += new System.EventHandler(this.columnBox_Leave);
            // 
            // sampleBox
            // 
            this.sampleBox.BackColor = System.Drawing.Color.White;
            this.sampleBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sampleBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.TextBox;
            this.sampleBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.sampleBox.Exclusive = false;
            resources.ApplyResources(this.sampleBox, "sampleBox");
            this.sampleBox.ForeColor = System.Drawing.Color.Navy;
            this.sampleBox.HasError = false;
            this.sampleBox.InitializationType = Talrelor.DALLENOR.ConsoleTextBox.InitializationTypeEnum.FixedText;
            this.sampleBox.InvariantText = "0.0";
            this.sampleBox.Maximum = 40F;
            this.sampleBox.Minimum = 4F;
            this.sampleBox.Name = "sampleBox";
            this.sampleBox.OffIsZero = true;
            this.sampleBox.Offline = false;
            this.sampleBox.ToolTip = "";
            this.sampleBox.ValidationElement = null;
            this.sampleBox.ValidationSchema = null;
            this.sampleBox.ValidationXPath = null;
            this.sampleBox.Value = 0F;
            this.sampleBox.Leave += new System.EventHandler(this.sampleBox_Leave);
            // 
            // SMEquilControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sampleBox);
            this.Controls.Add(this.columnBox);
            this.Controls.Add(this.consoleLabel10);
            this.Controls.Add(this.consoleLabel8);
            this.Controls.Add(this.consoleLabel7);
            this.Controls.Add(this.consoleLabel9);
            this.Name = "SMEquilControl";
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
