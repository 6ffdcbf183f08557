/*
 * A wizard page that shows the results of a needle and loop volume characterization. On each
 * activation it asks the instrument control for a results XML string for the system, parses it,
 * and copies the measured volumes into readback labels. It turns the PassLoop and PassNeedle flags
 * into localized "Passed" or "Failed" text. Going back from this page is disabled in the
 * constructor, and any error while reading the results clears all the result labels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
	/// Summary description for CharacterizeNeedleResults.
	/// </summary>
    [TalrelorControl(UseMnemonics = false, KeyMode = TalrelorControlAttribute.KeyModeType.None, BackgroundEnabled=false, PropertyImages = false, PropertyPages = false, HelpLink = "HelpID_CharacterizeNeedleResults")]
    public class CharacterizeNeedleResults : CompactUtilities.WizardPageControl
    {
        /// <summary>
        /// The designer container passed to each label's constructor. Dispose releases it along
        /// with the labels registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>      
        public CharacterizeNeedleResults()
        {
            // The labels must exist before Initialize and before EnabledBack is set, because later
            // setup can refer to them.
            InitializeComponent();

            //Common Initialization functionality
            Initialize();

            //We dont support going back to the Needle Selection Page
            this.EnabledBack = false;
        }

        /// <summary>
        /// OnPageActivated Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPageActivated(EventArgs e)
        {
            // The results are fetched again on every activation, before the base handler runs, so
            // the page shows the latest characterization each time it appears.
            getAndDisplayResults();
            // The labels are already filled when the base activation handler runs.
            base.OnPageActivated(e);
        }

        /// <summary>
        /// OnPageDeactivated
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPageDeactivated(EventArgs e)
        {
            // This override only forwards to the base class and keeps no page state of its own.
            base.OnPageDeactivated(e);
        }

        /// <summary>
        /// Makes one call to the instrument control for this system's results, parses the reply
        /// into a new XmlDocument, and fills six readback labels from child elements of its root.
        /// Nothing is cached between activations, and the method returns no value; its only output
        /// is the label text.
        /// </summary>
        void getAndDisplayResults()
        {
            // Because every step is inside one try, the labels end up either all filled from the
            // same reply or all blank, never a mix of new and stale values.
            try                                      
            {
                // If InstrumentControl is null, or the string cannot be loaded as XML, the
                // exception is caught below and every result label is cleared.
                string res = CoreSMInterface.InstrumentControl.GetCharacterizationResults(CompactUtilities.UpdatingPageControl.SystemName);
                
                // An empty results string fails in LoadXml with no root element, which leads to
                // the cleared state.
                XmlDocument resDoc = new XmlDocument();
                resDoc.LoadXml(res);
                // The root indexer finds only direct child elements of the root, and if a name
                // appears twice the first one wins. An element nested one level deeper counts as
                // missing.
                XmlNode root = resDoc.DocumentElement;
                
                // The element names are case-sensitive. A missing element throws here and stops
                // the remaining assignments, and the handler below then clears every result label.
                crl_SysVolWithLoop.Text = root["MeasuredSystemVolWithLoop"].InnerText;
                // The element name spells "WithOut" with a capital O, unlike the label name, and
                // it must match the reply exactly.
                crl_SysVolWithoutLoop.Text = root["MeasuredSystemVolWithOutLoop"].InnerText;

                // Boolean.Parse accepts "True" or "False" in any letter case and throws on
                // anything else, such as "1". An unparseable flag also skips the loop volume and
                // both needle results.
                if (Boolean.Parse(root["PassLoop"].InnerText))
                    crl_LoopPassed.Text = StandardResources.GetString("General_Passed");
                else
                    crl_LoopPassed.Text = StandardResources.GetString("General_Failed");

                // The volume text is shown exactly as the instrument sent it, with no parsing or
                // rounding.
                crl_LoopVol.Text = root["MeasuredLoopVolMicroL"].InnerText;
                
                // The needle verdict does not depend on the loop verdict. For example, PassLoop
                // "True" with PassNeedle "false" shows Passed for the loop and Failed for the
                // needle.
                if (Boolean.Parse(root["PassNeedle"].InnerText))
                    crl_NeedlePassed.Text = StandardResources.GetString("General_Passed");
                else
                    crl_NeedlePassed.Text = StandardResources.GetString("General_Failed");
                                              
                // This is the last assignment, so the needle volume appears only if every earlier
                // element was present and both flags parsed.
                crl_NeedleVol.Text = root["MeasuredNeedleVolMicroL"].InnerText;
            }
            catch (Exception)
            {
                // Blanking every label, including any set before the failure, keeps values from an
                // earlier activation or a partly read reply from staying on screen.
                crl_SysVolWithLoop.Text = String.Empty;
                crl_SysVolWithoutLoop.Text = String.Empty;
                crl_LoopPassed.Text = String.Empty;
                crl_LoopVol.Text = String.Empty;
                crl_NeedlePassed.Text = String.Empty;
                crl_NeedleVol.Text = String.Empty;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container disposes the labels created with it. The panel is disposed
            // through the base class as a child control.
            if( disposing )
            {
                // The container exists once InitializeComponent has run. The check only guards
                // against disposal before that.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base class always gets its own cleanup
            // call.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterizeNeedleResults));
            this.panel1 = new System.Windows.Forms.Panel();
            this.crl_NeedlePassed = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.crl_LoopPassed = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.crl_NeedleVol = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.cl_NeedleUnits = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_Needle = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.controllerLabel1 = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.crl_LoopVol = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.crl_SysVolWithoutLoop = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.crl_SysVolWithLoop = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.cl_LoopUnits = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_SysVolWithoutLoopUnits = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_SysVolWithLoopUnits = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_Loop = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_SysVolWithoutLoop = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_SysVolWithLoop = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel1.Controls.Add(this.crl_NeedlePassed);
            this.panel1.Controls.Add(this.crl_LoopPassed);
            this.panel1.Controls.Add(this.crl_NeedleVol);
            this.panel1.Controls.Add(this.cl_NeedleUnits);
            this.panel1.Controls.Add(this.cl_Needle);
            this.panel1.Controls.Add(this.controllerLabel1);
            this.panel1.Controls.Add(this.crl_LoopVol);
            this.panel1.Controls.Add(this.crl_SysVolWithoutLoop);
            this.panel1.Controls.Add(this.crl_SysVolWithLoop);
            this.panel1.Controls.Add(this.cl_LoopUnits);
            this.panel1.Controls.Add(this.cl_SysVolWithoutLoopUnits);
            this.panel1.Controls.Add(this.cl_SysVolWithLoopUnits);
            this.panel1.Controls.Add(this.cl_Loop);
            this.panel1.Controls.Add(this.cl_SysVolWithoutLoop);
            this.panel1.Controls.Add(this.cl_SysVolWithLoop);
            this.panel1.Controls.Add(this.cl);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // crl_NeedlePassed
            // 
            this.crl_NeedlePassed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_NeedlePassed.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            this.crl_NeedlePassed.Exclusive = false;
            resources.ApplyResources(this.crl_NeedlePassed, "crl_NeedlePassed");
            this.crl_NeedlePassed.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.ReadbackData;
            this.crl_NeedlePassed.Name = "crl_NeedlePassed";
            this.crl_NeedlePassed.Offline = false;
            this.crl_NeedlePassed.UpdateText = true;
            // 
            // crl_LoopPassed
            // 
            this.crl_LoopPassed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_LoopPassed.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            this.crl_LoopPassed.Exclusive = false;
            resources.ApplyResources(this.crl_LoopPassed, "crl_LoopPassed");
            this.crl_LoopPassed.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.ReadbackData;
            this.crl_LoopPassed.Name = "crl_LoopPassed";
            this.crl_LoopPassed.Offline = false;
            this.crl_LoopPassed.UpdateText = true;
            // 
            // crl_NeedleVol
            // 
            this.crl_NeedleVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_NeedleVol.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            this.crl_NeedleVol.Exclusive = false;
            resources.ApplyResources(this.crl_NeedleVol, "crl_NeedleVol");
            this.crl_NeedleVol.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.ReadbackData;
            this.crl_NeedleVol.Name = "crl_NeedleVol";
            this.crl_NeedleVol.Offline = false;
            this.crl_NeedleVol.UpdateText = true;
            // 
            // cl_NeedleUnits
            // 
            this.cl_NeedleUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_NeedleUnits.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_NeedleUnits, "cl_NeedleUnits");
            this.cl_NeedleUnits.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_NeedleUnits.Name = "cl_NeedleUnits";
            // 
            // cl_Needle
            // 
            this.cl_Needle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_Needle.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_Needle, "cl_Needle");
            this.cl_Needle.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_Needle.Name = "cl_Needle";
            // 
            // controllerLabel1
            // 
            this.controllerLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.controllerLabel1.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.controllerLabel1, "controllerLabel1");
            this.controllerLabel1.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.controllerLabel1.Name = "controllerLabel1";
            // 
            // crl_LoopVol
            // 
            this.crl_LoopVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_LoopVol.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            this.crl_LoopVol.Exclusive = false;
            resources.ApplyResources(this.crl_LoopVol, "crl_LoopVol");
            this.crl_LoopVol.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.ReadbackData;
            this.crl_LoopVol.Name = "crl_LoopVol";
            this.crl_LoopVol.Offline = false;
            this.crl_LoopVol.UpdateText = true;
            // 
            // crl_SysVolWithoutLoop
            // 
            this.crl_SysVolWithoutLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_SysVolWithoutLoop.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            this.crl_SysVolWithoutLoop.Exclusive = false;
            resources.ApplyResources(this.crl_SysVolWithoutLoop, "crl_SysVolWithoutLoop");
            this.crl_SysVolWithoutLoop.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.ReadbackData;
            this.crl_SysVolWithoutLoop.Name = "crl_SysVolWithoutLoop";
            this.crl_SysVolWithoutLoop.Offline = false;
            this.crl_SysVolWithoutLoop.UpdateText = true;
            // 
            // crl_SysVolWithLoop
            // 
            this.crl_SysVolWithLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_SysVolWithLoop.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            this.crl_SysVolWithLoop.Exclusive = false;
            resources.ApplyResources(this.crl_SysVolWithLoop, "crl_SysVolWithLoop");
            this.crl_SysVolWithLoop.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.ReadbackData;
            this.crl_SysVolWithLoop.Name = "crl_SysVolWithLoop";
            this.crl_SysVolWithLoop.Offline = false;
            this.crl_SysVolWithLoop.UpdateText = true;
            // 
            // cl_LoopUnits
            // 
            this.cl_LoopUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_LoopUnits.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_LoopUnits, "cl_LoopUnits");
            this.cl_LoopUnits.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_LoopUnits.Name = "cl_LoopUnits";
            // 
            // cl_SysVolWithoutLoopUnits
            // 
            this.cl_SysVolWithoutLoopUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SysVolWithoutLoopUnits.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_SysVolWithoutLoopUnits, "cl_SysVolWithoutLoopUnits");
            this.cl_SysVolWithoutLoopUnits.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_SysVolWithoutLoopUnits.Name = "cl_SysVolWithoutLoopUnits";
            // 
            // cl_SysVolWithLoopUnits
            // 
            this.cl_SysVolWithLoopUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SysVolWithLoopUnits.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_SysVolWithLoopUnits, "cl_SysVolWithLoopUnits");
            this.cl_SysVolWithLoopUnits.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_SysVolWithLoopUnits.Name = "cl_SysVolWithLoopUnits";
            // 
            // cl_Loop
            // 
            this.cl_Loop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_Loop.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_Loop, "cl_Loop");
            this.cl_Loop.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_Loop.Name = "cl_Loop";
            // 
            // cl_SysVolWithoutLoop
            // 
            this.cl_SysVolWithoutLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SysVolWithoutLoop.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_SysVolWithoutLoop, "cl_SysVolWithoutLoop");
            this.cl_SysVolWithoutLoop.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_SysVolWithoutLoop.Name = "cl_SysVolWithoutLoop";
            // 
            // cl_SysVolWithLoop
            // 
            this.cl_SysVolWithLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SysVolWithLoop.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_SysVolWithLoop, "cl_SysVolWithLoop");
            this.cl_SysVolWithLoop.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_SysVolWithLoop.Name = "cl_SysVolWithLoop";
            // 
            // cl
            // 
            this.cl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl, "cl");
            this.cl.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl.Name = "cl";
            // 
            // CharacterizeNeedleResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Name = "CharacterizeNeedleResults";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The shaded container that holds every label on the page. It is the only control added
        /// directly to the page.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// This label and the other cl_ labels, plus controllerLabel1, show fixed text from
        /// resources only. No code in this class changes them.
        /// </summary>
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_Loop;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_SysVolWithoutLoop;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_SysVolWithLoop;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_LoopUnits;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_SysVolWithoutLoopUnits;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_SysVolWithLoopUnits;
        /// <summary>
        /// Readback labels whose text is set only by getAndDisplayResults, either from the results
        /// XML or to an empty string.
        /// </summary>
        private Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel crl_SysVolWithLoop;
        private Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel crl_LoopVol;
        private Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel crl_SysVolWithoutLoop;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel controllerLabel1;
        private Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel crl_NeedleVol;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_NeedleUnits;
        private Talrelor.DALLENOR.CompactUtilities.ControllerLabel cl_Needle;
        /// <summary>
        /// Shows the localized General_Passed or General_Failed text for the PassLoop flag, or
        /// nothing after a failed read.
        /// </summary>
        private Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel crl_LoopPassed;
        /// <summary>
        /// Shows the localized General_Passed or General_Failed text for the PassNeedle flag, or
        /// nothing after a failed read.
        /// </summary>
        private Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel crl_NeedlePassed;

    }
}
