/*
 * Wraps the designer dialog so a caller can set and read three yes/no preferences through
 * properties that mirror the radio buttons and check box. The constructor builds the controls,
 * reapplies their localized resources and enables the light choice only for one instrument type.
 * It also shrinks the form to hide the auto-defrost area. While the dialog is active it swaps in
 * its own F1 help topic and restores the previous one on deactivation, sharing the saved topic
 * through the filename and keyword fields.
 */
using System;
using System.Windows.Forms;

using Talrelor.DALLENOR.Remote;
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.CommonForms;

namespace Talrelor.DALLENOR

{
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   SMPreferencesExtension class. </summary>
    /// */
    public partial class SMPreferencesExtension : ConsoleForm
    {
        #region private_fields
        /// <summary>   The iremote sm. </summary>
        private IRemoteSM iRemoteSM = null;
        /// <summary>   true to bwarn on missing vial. </summary>
        private bool bWarnOnMissingVial = false;
        /// <summary>   true to bturnlighton. </summary>
        private bool bTurnLightOn = false;
        /// <summary>   true to bauto defrost. </summary>
        private bool bAutoDefrost = false;
        /// <summary>   true to hasautodefrost. </summary>
        private bool hasAutoDefrost = false;
        /// <summary>   Height of the heightwith out auto defrost. </summary>
        private int heightWithOutAutoDefrost;
        /// <summary>   Filename of the file. </summary>
        private string filename;
        /// <summary>   The keyword. </summary>
        private string keyword;
        #endregion
        #region private_components

        /// <summary>   Container for components. </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Dispose the object. </summary>
        ///
        /// <param name="disposing">    true if resources should be disposed. </param>
        /// */
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code, so the null check keeps this from
            // throwing; base.Dispose still releases the designer-created child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Constructor used when launching the preferences window. </summary>
        ///
        /// <param name="iRemote">  The iRemote for communicating with the InstrumentIfc DLL. </param>
        /// */
        public SMPreferencesExtension(IRemoteSM iRemote)
        {
            InitializeComponent();

            // Runs after InitializeComponent so the resource text and layout for the vial and
            // light controls are applied to controls that already exist.
            ApplyResourcesPreferences();

            this.iRemoteSM = iRemote;
            // A null remote counts as not the matching instrument, so the light group is disabled
            // rather than failing on iRemote.Name.
            bool isHTSxt = (iRemote != null && SMGlobals.IsServer160(true, iRemote.Name));
            // Only Enabled changes, so the light radio buttons still hold a value and TurnLightOn
            // can be read even when they are greyed out.
            consoleLabel2.Enabled = (isHTSxt);
            lightOn.Enabled = (isHTSxt);
            lightOff.Enabled = (isHTSxt);           

            //since auto defrost is not yet supported, let's not show it at all
            if (!hasAutoDefrost)
            {
                // hasAutoDefrost is false and nothing here sets it, so this block always runs in
                // the shown code.
                autoDefrostText.Visible = false;
                // The form is cut off just below the light group, so the auto-defrost group below
                // it falls outside the client area. Two caption heights are added for the title
                // bar and border, and panel1's height keeps the buttons in view. Example: Bottom
                // 200, caption 23, panel 40 gives 200 + 46 + 40 = 286.
                heightWithOutAutoDefrost = groupBox2.Bottom +SystemInformation.CaptionHeight*2+panel1.Height;
                this.Height = heightWithOutAutoDefrost;
            }
        }

        #region public_methods
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets a value indicating whether [bwarn on missingvial]. </summary>
        ///
        /// <value> true if bwarn on missingvial, false if not. </value>
        /// */
        public bool WarnOnMissingVial
        {
            get
            {
                // The getter reads the live radio button rather than the cached field, so it
                // returns the operator's latest choice even if the setter was never called.
                this.bWarnOnMissingVial = this.warnOnMissingVial.Checked;
                return this.bWarnOnMissingVial;
            }
            set
            {
                this.bWarnOnMissingVial = value;
                // Both buttons are set explicitly so the pair always shows exactly one choice,
                // whichever value comes in.
                this.warnOnMissingVial.Checked = this.bWarnOnMissingVial;
                this.failOnMissingVial.Checked = !this.bWarnOnMissingVial;
            }
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets a value indicating whether [bturnlighton]. </summary>
        ///
        /// <value> true if bturnlighton, false if not. </value>
        /// */
        public bool TurnLightOn
        {
            get
            {
                // Returns the control state even when the light buttons are disabled, so callers
                // on other instruments get whatever was last set or the designer default of on.
                this.bTurnLightOn = this.lightOn.Checked;
                return this.bTurnLightOn;
            }
            set
            {
                this.bTurnLightOn = value;
                // Mirrors WarnOnMissingVial: lightOff is set to the opposite so the two buttons
                // can never disagree.
                this.lightOn.Checked = this.bTurnLightOn;
                this.lightOff.Checked = !this.bTurnLightOn;
            }
        }
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets or sets a value indicating whether [bauto defrost]. </summary>
        ///
        /// <value> true if bauto defrost, false if not. </value>
        /// */
        public bool EnableAutoDefrost
        {
            get
            {
                // The check box lives in the hidden part of the form, but it still holds its
                // value, so this property works as a plain flag.
                this.bAutoDefrost = this.enableAutoDefrost.Checked;
                return this.bAutoDefrost;
            }
            set
            {
                this.bAutoDefrost = value;
                this.enableAutoDefrost.Checked = this.bAutoDefrost;
            }
        }
        #endregion

        #region private_events

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Event handler. Called by okButton for click events.  when the OK button has been clicked. 
        ///             The window is closed </summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        /// */
        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton's DialogResult is OK, so a caller using ShowDialog gets OK back; Cancel
            // needs no handler because CancelButton and its DialogResult do the same.
            this.Close();  // close the form
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Event handler. Called by SMPreferencesExtension for activated events. Activates the F1
        ///             Help and gets the correct topic to display when F1 is pressed.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        /// */
        private void SMPreferences_Activated(object sender, EventArgs e)
        {
            // Stores the current help file and keyword in this form's fields before this dialog
            // sets its own topic; Deactivate uses them to restore that topic.
            F1HelpFilter.GetHelpID(ref this.filename, ref this.keyword);
            // The topic is set on every activation, so switching away and back re-establishes this
            // dialog's help after Deactivate restored the earlier one.
            F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, "/Preparing_the_Sample_Manager/Specifying_actions_for_lighting_and_missing_vial.htm");
        }

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Event handler. Called by SMPreferencesExtension for Deactivate events. Restores the
        ///             previous F1 Help topic. </summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        /// */
        private void SMPreferences_Deactivate(object sender, EventArgs e)
        {
            // Depends on Activated having filled filename and keyword first; if Deactivate ran
            // first they would still be null.
            F1HelpFilter.SetPreviousHelpID(this.filename, this.keyword);
        }
       

        /// <summary>
        /// Applies only to the vial, light and button controls; the auto-defrost controls and
        /// panel1 keep what InitializeComponent gave them.
        /// </summary>
        private void ApplyResourcesPreferences()
        {
            // The resource lookup uses this form's type, so the keys must match the control names
            // used in the designer resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMPreferencesExtension));
           
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            resources.ApplyResources(this.failOnMissingVial, "failOnMissingVial");
            resources.ApplyResources(this.warnOnMissingVial, "warnOnMissingVial");
            resources.ApplyResources(this.okButton, "okButton");
            resources.ApplyResources(this.cancelButton, "cancelButton");
            resources.ApplyResources(this.groupBox1, "groupBox1");
            resources.ApplyResources(this.groupBox2, "groupBox2");
            resources.ApplyResources(this.lightOff, "lightOff");
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            resources.ApplyResources(this.lightOn, "lightOn");
        }

        #endregion
    }
}
