/*
 * Shows, as two oppositely set radio buttons, whether the instrument's trap valve is on, by
 * reading the status XML from the remote. Setting Remote is what triggers the read, so a host must
 * assign it before the buttons mean anything. The control also satisfies the multi-panel dialog
 * interfaces with fixed answers: it contributes no XML, is always master and never reports blanks
 * or errors. OnActivate and OnDeactivate must come in pairs, since the first saves the current
 * help registration in two fields that the second restores.
 */
#region Using Directives

using MultiSubmit;
using System.Xml;
using Talrelor.DALLENOR.Remote;
#pragma warning disable
#endregion

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// This is the flow path control
    /// </summary>
    public class SMFlowControl : System.Windows.Forms.UserControl, IParameterControl, IParameterMultiForm

    {
        #region Class Data

        /// <summary>
        /// Help file and keyword that were registered before OnActivate; OnDeactivate hands them
        /// back.
        /// </summary>
        private string filename;
        private string keyword;
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ConsoleRadioButton analyticalButton;
        public ConsoleRadioButton trappingButton;
        public IRemoteSM iRemoteSM = null;
        private MultiPanelForm parentForm = null;

        #region Public Constructors
        /// <summary>
        /// The constructor required for support design mode.
        /// </summary>
        public SMFlowControl()
        {
            // Any exception from building the child controls is discarded, so construction never
            // fails.
            try
            {
                InitializeComponent();
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Get/Set which field receives focus on construction
        /// </summary>
        public int ActiveField
        {
            // The getter always gives 0 and the setter ignores its value, always focusing the
            // trapping button.
            get { return 0; }
            set { trappingButton.Focus(); }
        }

        /// <summary>
        /// Call this function to update the control with new instrument value
        /// </summary>
        public void Establish()
        {
            string xmlSettings = this.iRemoteSM.AutosamplerStatusXml;
            // Null or empty status leaves both buttons as they were.
            if (string.IsNullOrEmpty(xmlSettings)) return;
            XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xmlSettings);
            System.Xml.XmlNode root = doc.DocumentElement;
            // Only the exact, case-sensitive text On checks the trapping button; any other text,
            // such as on or Off, checks the analytical one, so exactly one of the two is checked.
            bool b = root["TrapValveState"].InnerText == "On";
            trappingButton.Checked = b;
            analyticalButton.Checked = !b;
        }

        /// <summary>
        /// For control interface
        /// </summary>
        public bool HasBlank { get { return false; } }

        /// <summary>
        /// For control interface
        /// </summary>
        public bool HasError { get { return false; } }

        /// <summary>
        /// For Dialog Led
        /// </summary>
        public void OnActivate()
        {
            // Saves the current help registration before replacing it, so OnDeactivate can restore
            // it.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            // register this control in the SM help
            F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, @"Preparing_the_binary_Solvent_Manager/specifying_solvent_composition_and_flow_rate.htm");
        }

        /// <summary>
        /// For Dialog Led
        /// </summary>
        public void OnCancel()
        {
        }

        /// <summary>
        /// For Dialog Led
        /// </summary>
        public void OnDeactivate()
        {
            // re-register this control in the SM help
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }

        /// <summary>
        /// For Led user control dialog
        /// </summary>
        /// <returns></returns>
        public bool OnOk()
        {
            return false;
        }

        /// <summary>
        /// Get/Set the instrument
        /// </summary>
        public Talrelor.DALLENOR.Remote.IInstrumentBase2 Remote
        {
            set
            {
                // A value that is not an IRemoteSM is stored as null and leaves the buttons as they
                // were; otherwise Establish runs at once, so each assignment reloads the buttons.
                this.iRemoteSM = value as IRemoteSM;
                if (this.iRemoteSM != null) Establish();
            }
            get { return this.iRemoteSM; }
        }

        #endregion

        #region IParameterMultiForm Members

        /// <summary>
        ///  re-implemented for MultiSubmit classes
        /// </summary>
        public MultiPanelForm ParentMultiPanelForm
        {
            get
            {
                return this.parentForm;
            }
            set
            {
                this.parentForm = value;
            }
        }
        #endregion
        #region IParameterControl Members

        /// <summary>
        /// For IParameterControl
        /// </summary>
        public bool IsMaster
        {
            get
            {
                // Always reports master; assigned values are discarded.
                return true;
            }
            set
            {
            }
        }

        public string Xml
        {
            get
            {
                return "";
            }
        }

        #endregion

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

        #region VSdesigner code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMFlowControl));
            this.analyticalButton = new ConsoleRadioButton();
            this.trappingButton = new ConsoleRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.analyticalButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trappingButton)).BeginInit();
            this.SuspendLayout();
            // 
            // analyticalButton
            // 
            this.analyticalButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.analyticalButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Form;
            this.analyticalButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.analyticalButton.Exclusive = false;
            resources.ApplyResources(this.analyticalButton, "analyticalButton");
            this.analyticalButton.ForeColor = System.Drawing.Color.Navy;
            this.analyticalButton.HasError = false;
            this.analyticalButton.Name = "analyticalButton";
            this.analyticalButton.Offline = false;
            this.analyticalButton.TabStop = true;
            this.analyticalButton.ToolTip = "";
            this.analyticalButton.UseVisualStyleBackColor = false;
            // 
            // trappingButton
            // 
            this.trappingButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.trappingButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Form;
            this.trappingButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MessageLabel;
            this.trappingButton.Exclusive = false;
            resources.ApplyResources(this.trappingButton, "trappingButton");
            this.trappingButton.ForeColor = System.Drawing.Color.Navy;
            this.trappingButton.HasError = false;
            this.trappingButton.Name = "trappingButton";
            this.trappingButton.Offline = false;
            this.trappingButton.TabStop = true;
            this.trappingButton.ToolTip = "";
            this.trappingButton.UseVisualStyleBackColor = false;
            // 
            // SMFlowControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.analyticalButton);
            this.Controls.Add(this.trappingButton);
            this.Name = "SMFlowControl";
            ((System.ComponentModel.ISupportInitialize)(this.analyticalButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trappingButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
