/*
 * A user control that moves two startup characterization choices between its check boxes and a
 * startup-parameters object, and shows loop and needle volumes parsed from the remote interface's
 * status XML. Apply first refreshes the volume labels and then sets the check boxes from the
 * settings. Retrieve copies the check boxes back, with an overload for each of the two parameter
 * types. The remote interface given to the constructor is shared by the volume refresh and the
 * configuration dialog, and the labels are reread after the dialog closes.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    //////////////////////////////////////////////////////////////////////////
    public class SMCharacterizeControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Read each time the volumes are refreshed, and handed to the volume dialog, so it must be
        /// set before Apply or the button is used.
        /// </summary>
        private Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;

        /// <summary>
        /// Section headings whose text comes only from resources in InitializeComponent; nothing
        /// else in the class reads or writes them after construction.
        /// </summary>
        private ConsoleLabel consoleLabel3;
        private ConsoleLabel consoleLabel2;
        /// <summary>
        /// Holds the configure button and the four volume labels, and its Left is computed once in
        /// the constructor from the sizes known at that moment.
        /// </summary>
        private ConsoleGroupBox consoleGroupBox4;
        private ConsoleButton configureButton;
        /// <summary>
        /// Written only by UpdateVolumes; until a non-null status has been read, it keeps the text
        /// applied from resources.
        /// </summary>
        private ConsoleLabel loopSize;
        private ConsoleLabel needleSize;
        /// <summary>
        /// Captions beside the two volume values, set once from resources.
        /// </summary>
        private ConsoleLabel consoleLabel14;
        private ConsoleLabel consoleLabel13;
        /// <summary>
        /// These two check boxes are the only state passed between this control and the parameter
        /// objects: Apply writes them and Retrieve reads them.
        /// </summary>
        private ConsoleCheckBox charNeedleAndLoop;
        private ConsoleCheckBox characterizeSeal;

        private System.ComponentModel.IContainer components = null;

        //////////////////////////////////////////////////////////////////////////
        public SMCharacterizeControl(Talrelor.DALLENOR.Remote.IRemoteSM iremote)
        {
            // Stored before InitializeComponent runs; the constructor itself never dereferences
            // it, so a null here surfaces only later, when UpdateVolumes reads StatusXml.
            this.iRemoteSM = iremote;

            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent so the resource-applied sizes are known; it pins the
            // group box 10 pixels from the right edge, for example a client 431 wide and a box 144
            // wide give Left 277.
            this.consoleGroupBox4.Left = this.ClientSize.Width - consoleGroupBox4.Width - 10;
        }

        //////////////////////////////////////////////////////////////////////////
        public void Retrieve(SMStartupParameters settings)
        {
            // Only the two check-box flags are written; other members of settings are left as they
            // were.
            settings.characterizeNeedleAndLoop = this.charNeedleAndLoop.Checked;
            settings.characterizeSeal = this.characterizeSeal.Checked;
        }

        //////////////////////////////////////////////////////////////////////////
        public void Retrieve(Talrelor.DALLENOR.CompatSMStartupParameters settings)
        {
            // Same two assignments as the other overload; the two parameter types are separate, so
            // a new flag must be added to both overloads of Retrieve and Apply.
            settings.characterizeNeedleAndLoop = this.charNeedleAndLoop.Checked;
            settings.characterizeSeal = this.characterizeSeal.Checked;
        }

        //////////////////////////////////////////////////////////////////////////
        public void Apply(SMStartupParameters settings)
        {
            // The labels are refreshed from the instrument status on every Apply, not taken from
            // settings.
            UpdateVolumes();
            // The check boxes are set only after UpdateVolumes returns, so an exception from
            // malformed status XML or a missing element leaves them unchanged.
            this.charNeedleAndLoop.Checked = settings.characterizeNeedleAndLoop;
            this.characterizeSeal.Checked = settings.characterizeSeal;
        }

        //////////////////////////////////////////////////////////////////////////
        public void Apply(Talrelor.DALLENOR.CompatSMStartupParameters settings)
        {
            UpdateVolumes();

            // Mirrors the other Apply overload, including the refresh before the flags.
            this.charNeedleAndLoop.Checked = settings.characterizeNeedleAndLoop;
            this.characterizeSeal.Checked = settings.characterizeSeal;
        }

        //////////////////////////////////////////////////////////////////////////
        private void UpdateVolumes()
        {
            // A null status leaves both labels showing whatever they held before.
            String statusxml = this.iRemoteSM.StatusXml;
            if (statusxml != null)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // LoadXml throws XmlException on malformed text, and nothing here catches it, so
                // it reaches the caller: Apply or the button handler.
                doc.LoadXml(statusxml);

                // Children are looked up by element name under the root; if LoopSizeUl or
                // NeedleSizeUl is absent, the indexer returns null and reading InnerText throws.
                // Non-numeric text makes Convert.ToSingle throw FormatException. The loop label is
                // written first, so a failure on the needle value leaves the loop label already
                // updated.
                System.Xml.XmlElement SMStatusElem = doc.DocumentElement;
                // Units are appended after a space to both volume strings.
                String u = (" " + Resources.GetString("ResultUnits_uL"));
                // Parsed with the invariant culture and shown with one fixed decimal, so "5"
                // displays as "5.0" plus units.
                this.loopSize.Text = System.Convert.ToSingle(SMStatusElem["LoopSizeUl"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo).ToString("F1", AcquityResources.NumericFormat) + u;
                // Unlike the loop, no format string is given here, so the number of decimals shown
                // follows the value.
                this.needleSize.Text = System.Convert.ToSingle(SMStatusElem["NeedleSizeUl"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo).ToString(AcquityResources.NumericFormat) + u;
            }
        }

        //////////////////////////////////////////////////////////////////////////
        private void configureButton_Click(object sender, System.EventArgs e)
        {
            // The dialog receives the same remote interface this control reads from, and the using
            // block disposes it before the labels are reread.
            using (SMConfigVolumes volumes = new SMConfigVolumes(this.iRemoteSM))
            {
                // ShowDialog blocks until the dialog closes, and the refresh below runs whatever the
                // dialog result.
                volumes.ShowDialog();
            }
            // Rereading StatusXml here lets any change that appears in the status after the dialog
            // closes show up without another Apply.
            UpdateVolumes();
        }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal runs in both the explicit and the finalizer case, and on the explicit
            // path it also disposes the child controls added to Controls.
            base.Dispose( disposing );
        }
    
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Talrelor.DALLENOR.SMCharacterizeControl));
            this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleGroupBox4 = new Talrelor.DALLENOR.ConsoleGroupBox();
            this.configureButton = new Talrelor.DALLENOR.ConsoleButton();
            this.loopSize = new Talrelor.DALLENOR.ConsoleLabel();
            this.needleSize = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel14 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel13 = new Talrelor.DALLENOR.ConsoleLabel();
            this.charNeedleAndLoop = new Talrelor.DALLENOR.ConsoleCheckBox();
            this.characterizeSeal = new Talrelor.DALLENOR.ConsoleCheckBox();

            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleGroupBox4)).BeginInit();
            this.consoleGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configureButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.charNeedleAndLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.characterizeSeal)).BeginInit();
            this.SuspendLayout();

			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FourteenPointBold;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel3.MinimumSize = new System.Drawing.Size(264, 20);
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.None;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.WordWrap = false;
            
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FourteenPointBold;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel2.MinimumSize = new System.Drawing.Size(264, 20);
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.None;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.WordWrap = false;

            resources.ApplyResources(this.consoleGroupBox4, "consoleGroupBox4");
            this.consoleGroupBox4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.consoleGroupBox4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.consoleGroupBox4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldUnderline;
            this.consoleGroupBox4.Controls.Add(this.configureButton);
            this.consoleGroupBox4.Controls.Add(this.loopSize);
            this.consoleGroupBox4.Controls.Add(this.needleSize);
            this.consoleGroupBox4.Controls.Add(this.consoleLabel14);
            this.consoleGroupBox4.Controls.Add(this.consoleLabel13);
            this.consoleGroupBox4.Exclusive = false;
            this.consoleGroupBox4.ForeColor = System.Drawing.Color.Navy;
            this.consoleGroupBox4.MinimumSize = new System.Drawing.Size(144, 106);
            this.consoleGroupBox4.Name = "consoleGroupBox4";
            this.consoleGroupBox4.Offline = false;
            this.consoleGroupBox4.TabStop = false;
            this.consoleGroupBox4.ToolTip = "";

            this.configureButton.BackColor = System.Drawing.Color.White;
            this.configureButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.RaisedShadow;
            this.configureButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.EightPointRegular;
            this.configureButton.Exclusive = false;
            resources.ApplyResources(this.configureButton, "configureButton");
            this.configureButton.ForeColor = System.Drawing.Color.Black;
            this.configureButton.HasError = false;
            this.configureButton.Name = "configureButton";
            this.configureButton.Offline = false;
            this.configureButton.ToolTip = "";
            this.configureButton.UseVisualStyleBackColor = false;
            this.configureButton.Click += new System.EventHandler(this.configureButton_Click);

            this.loopSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.loopSize.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.loopSize.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FourteenPointBold;
            this.loopSize.DecimalPlaces = 0;
            this.loopSize.Exclusive = false;
            resources.ApplyResources(this.loopSize, "loopSize");
            this.loopSize.ForeColor = System.Drawing.Color.Navy;
            this.loopSize.Name = "loopSize";
            this.loopSize.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.None;
            this.loopSize.Offline = false;
            this.loopSize.WordWrap = false;

            this.needleSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.needleSize.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.needleSize.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FourteenPointBold;
            this.needleSize.DecimalPlaces = 0;
            this.needleSize.Exclusive = false;
            resources.ApplyResources(this.needleSize, "needleSize");
            this.needleSize.ForeColor = System.Drawing.Color.Navy;
            this.needleSize.Name = "needleSize";
            this.needleSize.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.None;
            this.needleSize.Offline = false;
            this.needleSize.WordWrap = false;

            this.consoleLabel14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.consoleLabel14.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.consoleLabel14.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FourteenPointBold;
            this.consoleLabel14.DecimalPlaces = -1;
            this.consoleLabel14.Exclusive = false;
            resources.ApplyResources(this.consoleLabel14, "consoleLabel14");
            this.consoleLabel14.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel14.Name = "consoleLabel14";
            this.consoleLabel14.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.None;
            this.consoleLabel14.Offline = false;
            this.consoleLabel14.WordWrap = false;

            this.consoleLabel13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.consoleLabel13.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.consoleLabel13.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FourteenPointBold;
            this.consoleLabel13.DecimalPlaces = -1;
            this.consoleLabel13.Exclusive = false;
            resources.ApplyResources(this.consoleLabel13, "consoleLabel13");
            this.consoleLabel13.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel13.Name = "consoleLabel13";
            this.consoleLabel13.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.None;
            this.consoleLabel13.Offline = false;
            this.consoleLabel13.WordWrap = false;

            resources.ApplyResources(this.charNeedleAndLoop, "charNeedleAndLoop");
            this.charNeedleAndLoop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.charNeedleAndLoop.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.charNeedleAndLoop.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldUnderline;
            this.charNeedleAndLoop.Exclusive = false;
            this.charNeedleAndLoop.ForeColor = System.Drawing.Color.Navy;
            this.charNeedleAndLoop.HasError = false;
            this.charNeedleAndLoop.MinimumSize = new System.Drawing.Size(280, 22);
            this.charNeedleAndLoop.Name = "charNeedleAndLoop";
            this.charNeedleAndLoop.Offline = false;
            this.charNeedleAndLoop.ToolTip = "";
            this.charNeedleAndLoop.UseVisualStyleBackColor = false;
            // 
            // Characterize Seal
            // 
            resources.ApplyResources(this.characterizeSeal, "characterizeSeal");
            this.characterizeSeal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.characterizeSeal.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.PlainShadow;
            this.characterizeSeal.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldUnderline;
            this.characterizeSeal.Exclusive = false;
            this.characterizeSeal.ForeColor = System.Drawing.Color.Navy;
            this.characterizeSeal.HasError = false;
            this.characterizeSeal.MinimumSize = new System.Drawing.Size(280, 22);
            this.characterizeSeal.Name = "characterizeSeal";
            this.characterizeSeal.Offline = false;
            this.characterizeSeal.ToolTip = "";
            this.characterizeSeal.UseVisualStyleBackColor = false;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.consoleGroupBox4);
            this.Controls.Add(this.consoleLabel3);
            this.Controls.Add(this.consoleLabel2);
            this.Controls.Add(this.charNeedleAndLoop);
            this.Controls.Add(this.characterizeSeal);
            this.MinimumSize = new System.Drawing.Size(431, 195);
            this.Name = "SMCharacterizeControl";

            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleGroupBox4)).EndInit();
            this.consoleGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configureButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.charNeedleAndLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.characterizeSeal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
