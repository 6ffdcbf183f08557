/*
 * Defines the wash-needle page: a panel of labels and two editable volume fields, one for strong
 * wash and one for weak wash. When the page's changes are applied, it parses both fields and sends
 * one wash-needle command through the shared instrument service. The base class then finishes the
 * apply.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Talrelor.DALLENOR.CompactUtilities;


namespace Talrelor.DALLENOR
{
    public class WashNeedleControl : ActionPageControl
    {
        // Private components
        private System.ComponentModel.IContainer components;

        // controller components
        private ControllerLabel cl_StrongWash;
        private ControllerLabel cl_WeakWash;
        private ControllerLabel cl_StrongWashUnits;
        private ControllerLabel cl_WeakWashUnits;
        private ControllerWritableLabel cwl_StrongWash;
        private ControllerWritableLabel cwl_WeakWash;
        private ControllerLabel cl_Title;

        public WashNeedleControl()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Reads the strong field's text and then the weak field's. Convert.ToSingle throws
        /// FormatException on non-numeric text, so the command is sent and base.ApplyChanges runs
        /// only when both values parse and WashNeedle returns without throwing.
        /// </summary>
        public override void ApplyChanges()
        {
            CoreSMInterface.InstrumentControl.WashNeedle(
                UpdatingPageControl.SystemName,
                Convert.ToSingle(cwl_StrongWash.Text),
                Convert.ToSingle(cwl_WeakWash.Text));
            base.ApplyChanges();
        }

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WashNeedleControl));
            this.cl_StrongWash = new ControllerLabel(components);
            this.cl_WeakWash = new ControllerLabel(components);
            this.cl_StrongWashUnits = new ControllerLabel(components);
            this.cl_WeakWashUnits = new ControllerLabel(components);
            this.cwl_StrongWash = new ControllerWritableLabel();
            this.cwl_WeakWash = new ControllerWritableLabel();
            this.cl_Title = new ControllerLabel(components);
            this.SuspendLayout();
            // 
            // cl_StrongWash
            // 
            this.cl_StrongWash.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_StrongWash.BackStyle = BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_StrongWash, "cl_StrongWash");
            this.cl_StrongWash.FontStyle = FontStyleType.Bold;
            this.cl_StrongWash.Name = "cl_StrongWash";
            // 
            // cl_WeakWash
            // 
            this.cl_WeakWash.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_WeakWash.BackStyle = BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_WeakWash, "cl_WeakWash");
            this.cl_WeakWash.FontStyle = FontStyleType.Bold;
            this.cl_WeakWash.Name = "cl_WeakWash";
            // 
            // cl_StrongWashUnits
            // 
            this.cl_StrongWashUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_StrongWashUnits.BackStyle = BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_StrongWashUnits, "cl_StrongWashUnits");
            this.cl_StrongWashUnits.FontStyle = FontStyleType.Italic;
            this.cl_StrongWashUnits.Name = "cl_StrongWashUnits";
            // 
            // cl_WeakWashUnits
            // 
            this.cl_WeakWashUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_WeakWashUnits.BackStyle = BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_WeakWashUnits, "cl_WeakWashUnits");
            this.cl_WeakWashUnits.FontStyle = FontStyleType.Italic;
            this.cl_WeakWashUnits.Name = "cl_WeakWashUnits";
            // 
            // cwl_StrongWash
            // 
            this.cwl_StrongWash.BackStyle = BackgroundStyleType.Opaque;
            this.cwl_StrongWash.ControlTabIndex = new System.Drawing.Point(0, 0);
            this.cwl_StrongWash.Editing = false;
            this.cwl_StrongWash.Exclusive = false;
            resources.ApplyResources(this.cwl_StrongWash, "cwl_StrongWash");
            this.cwl_StrongWash.FontStyle = FontStyleType.Strikeout;
            this.cwl_StrongWash.Maximum = 2147483647;
            this.cwl_StrongWash.Minimum = -2147483648;
            this.cwl_StrongWash.Name = "cwl_StrongWash";
            this.cwl_StrongWash.Offline = false;
            this.cwl_StrongWash.Precision = -1;
            this.cwl_StrongWash.RangeExceptionValue = Double.NaN;
            this.cwl_StrongWash.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cwl_StrongWash.UpdateText = true;
            this.cwl_StrongWash.Value = "0.0";
            // 
            // cwl_WeakWash
            // 
            this.cwl_WeakWash.BackStyle = BackgroundStyleType.Opaque;
            this.cwl_WeakWash.ControlTabIndex = new System.Drawing.Point(0, 1);
            this.cwl_WeakWash.Editing = false;
            this.cwl_WeakWash.Exclusive = false;
            resources.ApplyResources(this.cwl_WeakWash, "cwl_WeakWash");
            this.cwl_WeakWash.FontStyle = FontStyleType.Strikeout;
            this.cwl_WeakWash.Maximum = 2147483647;
            this.cwl_WeakWash.Minimum = -2147483648;
            this.cwl_WeakWash.Name = "cwl_WeakWash";
            this.cwl_WeakWash.Offline = false;
            this.cwl_WeakWash.Precision = -1;
            this.cwl_WeakWash.RangeExceptionValue = Double.NaN;
            this.cwl_WeakWash.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cwl_WeakWash.UpdateText = true;
            this.cwl_WeakWash.Value = "200.0";
            // 
            // cl_Title
            // 
            this.cl_Title.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_Title.BackStyle = BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_Title, "cl_Title");
            this.cl_Title.FontStyle = FontStyleType.Bold | FontStyleType.Italic;
            this.cl_Title.Name = "cl_Title";
            // 
            // WashNeedleControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cl_Title);
            this.Controls.Add(this.cwl_WeakWash);
            this.Controls.Add(this.cwl_StrongWash);
            this.Controls.Add(this.cl_WeakWashUnits);
            this.Controls.Add(this.cl_StrongWashUnits);
            this.Controls.Add(this.cl_WeakWash);
            this.Controls.Add(this.cl_StrongWash);
            this.Name = "WashNeedleControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
    }
}
