/*
 * Wizard page that, each time it is activated, runs a needle calibration on the instrument and
 * shows the offsets it reports. Z-only mode runs CalibrateZ, hides the X and Y rows, raises the Z
 * row and reads ZOffset. Otherwise it runs CalibrateXY, shows all rows, puts the Z row back at its
 * designer position and reads XOffset, YOffset and ZpOffset. Results arrive as an XML string
 * parsed with XmlDocument, and each element's text is copied unchanged into its readback label.
 */
namespace Talrelor.DALLENOR
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Talrelor.DALLENOR.CompactUtilities;
    using System.Xml;
    using System.Drawing;
    using System.Collections.Generic;

    public class CalibrateNeedleResults : WizardPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private ControlPanel controlPanel1;
        private ControllerLabel cl_Results;
        private ControllerReadbackLabel crl_XOffSet;
        private ControllerLabel cl_XOffSetUnits;
        private ControllerLabel cl_XOffSet;
        private ControllerLabel cl_ZpOffSet;
        private ControllerReadbackLabel crl_ZpOffSet;
        private ControllerReadbackLabel crl_YOffSet;
        private ControllerLabel cl_YOffSetUnits;
        private ControllerLabel cl_YOffSet;
        private ControllerLabel cl_ZpOffSetUnits;
        /// <summary>
        /// Read only in OnPageActivated, so a change takes effect at the next activation.
        /// </summary>
        private bool _CalibrateZOnly;
        #endregion


        #region Dispose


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


        #endregion Dispose

        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrateNeedleResults));
            this.controlPanel1 = new ControlPanel(this.components);
            this.cl_ZpOffSet = new ControllerLabel(this.components);
            this.crl_ZpOffSet = new ControllerReadbackLabel(this.components);
            this.cl_ZpOffSetUnits = new ControllerLabel(this.components);
            this.crl_YOffSet = new ControllerReadbackLabel(this.components);
            this.cl_YOffSetUnits = new ControllerLabel(this.components);
            this.cl_YOffSet = new ControllerLabel(this.components);
            this.crl_XOffSet = new ControllerReadbackLabel(this.components);
            this.cl_XOffSetUnits = new ControllerLabel(this.components);
            this.cl_XOffSet = new ControllerLabel(this.components);
            this.cl_Results = new ControllerLabel(this.components);
            this.controlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlPanel1
            // 
            this.controlPanel1.BackStyle = BackgroundStyleType.CUP_CONTROL__DEV_GROUP;
            this.controlPanel1.BorderColor = System.Drawing.Color.Blue;
            this.controlPanel1.ColorChanged = System.Drawing.Color.Empty;
            this.controlPanel1.Controls.Add(this.cl_ZpOffSet);
            this.controlPanel1.Controls.Add(this.crl_ZpOffSet);
            this.controlPanel1.Controls.Add(this.cl_ZpOffSetUnits);
            this.controlPanel1.Controls.Add(this.crl_YOffSet);
            this.controlPanel1.Controls.Add(this.cl_YOffSetUnits);
            this.controlPanel1.Controls.Add(this.cl_YOffSet);
            this.controlPanel1.Controls.Add(this.crl_XOffSet);
            this.controlPanel1.Controls.Add(this.cl_XOffSetUnits);
            this.controlPanel1.Controls.Add(this.cl_XOffSet);
            this.controlPanel1.Controls.Add(this.cl_Results);
            this.controlPanel1.CurrentValue = null;
            this.controlPanel1.FontStyle = FontStyleType.CUP_CONTROL__HEADER4;
            resources.ApplyResources(this.controlPanel1, "controlPanel1");
            this.controlPanel1.Name = "controlPanel1";
            // 
            // cl_ZpOffSet
            // 
            this.cl_ZpOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_ZpOffSet.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            resources.ApplyResources(this.cl_ZpOffSet, "cl_ZpOffSet");
            this.cl_ZpOffSet.FontStyle = FontStyleType.CUP_CONTROL__STATIC1;
            this.cl_ZpOffSet.Name = "cl_ZpOffSet";
            // 
            // crl_ZpOffSet
            // 
            this.crl_ZpOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_ZpOffSet.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            this.crl_ZpOffSet.Exclusive = false;
            resources.ApplyResources(this.crl_ZpOffSet, "crl_ZpOffSet");
            this.crl_ZpOffSet.FontStyle = FontStyleType.CUP_CONTROL_READBACK1;
            this.crl_ZpOffSet.Name = "crl_ZpOffSet";
            this.crl_ZpOffSet.Offline = false;
            this.crl_ZpOffSet.UpdateText = true;
            // 
            // cl_ZpOffSetUnits
            // 
            this.cl_ZpOffSetUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_ZpOffSetUnits.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            resources.ApplyResources(this.cl_ZpOffSetUnits, "cl_ZpOffSetUnits");
            this.cl_ZpOffSetUnits.FontStyle = FontStyleType.CUP_CONTROL__STATIC1;
            this.cl_ZpOffSetUnits.Name = "cl_ZpOffSetUnits";
            // 
            // crl_YOffSet
            // 
            this.crl_YOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_YOffSet.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            this.crl_YOffSet.Exclusive = false;
            resources.ApplyResources(this.crl_YOffSet, "crl_YOffSet");
            this.crl_YOffSet.FontStyle = FontStyleType.CUP_CONTROL_READBACK1;
            this.crl_YOffSet.Name = "crl_YOffSet";
            this.crl_YOffSet.Offline = false;
            this.crl_YOffSet.UpdateText = true;
            // 
            // cl_YOffSetUnits
            // 
            this.cl_YOffSetUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_YOffSetUnits.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            resources.ApplyResources(this.cl_YOffSetUnits, "cl_YOffSetUnits");
            this.cl_YOffSetUnits.FontStyle = FontStyleType.CUP_CONTROL__STATIC1;
            this.cl_YOffSetUnits.Name = "cl_YOffSetUnits";
            // 
            // cl_YOffSet
            // 
            this.cl_YOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_YOffSet.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            resources.ApplyResources(this.cl_YOffSet, "cl_YOffSet");
            this.cl_YOffSet.FontStyle = FontStyleType.CUP_CONTROL__STATIC1;
            this.cl_YOffSet.Name = "cl_YOffSet";
            // 
            // crl_XOffSet
            // 
            this.crl_XOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_XOffSet.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            this.crl_XOffSet.Exclusive = false;
            resources.ApplyResources(this.crl_XOffSet, "crl_XOffSet");
            this.crl_XOffSet.FontStyle = FontStyleType.CUP_CONTROL_READBACK1;
            this.crl_XOffSet.Name = "crl_XOffSet";
            this.crl_XOffSet.Offline = false;
            this.crl_XOffSet.UpdateText = true;
            // 
            // cl_XOffSetUnits
            // 
            this.cl_XOffSetUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_XOffSetUnits.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            resources.ApplyResources(this.cl_XOffSetUnits, "cl_XOffSetUnits");
            this.cl_XOffSetUnits.FontStyle = FontStyleType.CUP_CONTROL__STATIC1;
            this.cl_XOffSetUnits.Name = "cl_XOffSetUnits";
            // 
            // cl_XOffSet
            // 
            this.cl_XOffSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_XOffSet.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            resources.ApplyResources(this.cl_XOffSet, "cl_XOffSet");
            this.cl_XOffSet.FontStyle = FontStyleType.CUP_CONTROL__STATIC1;
            this.cl_XOffSet.Name = "cl_XOffSet";
            // 
            // cl_Results
            // 
            this.cl_Results.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_Results.BackStyle = BackgroundStyleType.CUP_PANEL_CONTROL__NONDEV_GROUP;
            resources.ApplyResources(this.cl_Results, "cl_Results");
            this.cl_Results.FontStyle = FontStyleType.CUP_CONTROL__STATIC2;
            this.cl_Results.Name = "cl_Results";
            // 
            // CalibrateNeedleResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.controlPanel1);
            this.EnabledBack = false;
            this.Name = "CalibrateNeedleResults";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.controlPanel1, 0);
            this.controlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Designer positions of the three Z-row controls, keyed by control Name, which the XY path
        /// uses to undo the Z-only shift.
        /// </summary>
        private Dictionary<string, Point> controlLocations = new Dictionary<string, Point>(3);

        public CalibrateNeedleResults()
        {
            InitializeComponent();
            // Captured right after InitializeComponent so these are the designer positions; the
            // three names differ, so Add does not throw on a duplicate key.
            this.controlLocations.Add(cl_ZpOffSet.Name, cl_ZpOffSet.Location);
            this.controlLocations.Add(crl_ZpOffSet.Name, crl_ZpOffSet.Location);
            this.controlLocations.Add(cl_ZpOffSetUnits.Name, cl_ZpOffSetUnits.Location);
            Initialize();

        }

        public bool CalibrateZOnly
        {
            get
            {
                return this._CalibrateZOnly;
            }
            set
            {
                this._CalibrateZOnly = value;
            }
        }

        protected override void OnPageActivated(EventArgs e)
        {
            // Pixel amount the Z row is raised in Z-only mode; for example, a label with Top 60
            // moves to 50.
            int diff = 10;
            if (CalibrateZOnly)
            {
                // The calibration is started first, and its results are fetched only after this
                // call returns.
                CoreSMInterface.InstrumentControl.CalibrateZ(UpdatingPageControl.SystemName);

                cl_YOffSet.Visible = false;
                crl_YOffSet.Visible = false;
                cl_YOffSetUnits.Visible = false;
                cl_XOffSet.Visible = false;
                crl_XOffSet.Visible = false;
                cl_XOffSetUnits.Visible = false;


                cl_ZpOffSet.Top = controlLocations[cl_ZpOffSet.Name].Y - diff;
                crl_ZpOffSet.Top = controlLocations[crl_ZpOffSet.Name].Y - diff;
                cl_ZpOffSetUnits.Top = controlLocations[cl_ZpOffSetUnits.Name].Y - diff;



                cl_ZpOffSet.Text = Talrelor.DALLENOR.CompactUtilities.Resources.GetString("CalibrateZ_ZOffSet");


                // fill the data
                string results = CoreSMInterface.InstrumentControl.GetCalibrateZResults(UpdatingPageControl.SystemName);                
                XmlDocument resultDoc = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external DTDs or entities named in
                // the result string.
                resultDoc.XmlResolver = null;
                // A malformed result string throws XmlException here, before any readback label is
                // filled.
                resultDoc.LoadXml(results);
                XmlNode root = resultDoc.DocumentElement;

                // The indexer returns the first child element named ZOffset, or null if there is
                // none, in which case InnerText throws; the text is shown as sent, without
                // parsing.
                crl_ZpOffSet.Text = root["ZOffset"].InnerText;
            }
            else
            {
                CoreSMInterface.InstrumentControl.CalibrateXY(UpdatingPageControl.SystemName);
                cl_YOffSet.Visible = true;
                crl_YOffSet.Visible = true;
                cl_YOffSetUnits.Visible = true;
                cl_XOffSet.Visible = true;
                crl_XOffSet.Visible = true;
                cl_XOffSetUnits.Visible = true;

                // Restoring the saved points undoes any upward shift left by an earlier Z-only
                // activation.
                cl_ZpOffSet.Location = controlLocations[cl_ZpOffSet.Name];
                crl_ZpOffSet.Location = controlLocations[crl_ZpOffSet.Name];
                cl_ZpOffSetUnits.Location = controlLocations[cl_ZpOffSetUnits.Name];

                // The Z row's caption comes from a different resource key in each mode.
                cl_ZpOffSet.Text = Talrelor.DALLENOR.CompactUtilities.Resources.GetString("CalibrateXY_ZpOffSet");

                string results = CoreSMInterface.InstrumentControl.GetCalibrateXYZpResults(UpdatingPageControl.SystemName);

                XmlDocument resultDoc = new XmlDocument();
                resultDoc.XmlResolver = null;
                resultDoc.LoadXml(results);
                XmlNode root = resultDoc.DocumentElement;

                crl_XOffSet.Text = root["XOffset"].InnerText;
                crl_YOffSet.Text = root["YOffset"].InnerText;
                // The XY result document carries all three offsets under one root element.
                crl_ZpOffSet.Text = root["ZpOffset"].InnerText;
            }
            // The base handling runs only after the instrument calls and label updates have
            // finished.
            base.OnPageActivated(e);
        }
    }
}
