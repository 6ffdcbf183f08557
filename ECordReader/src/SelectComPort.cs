/*--Part of the solvent manager back panel code. It is used to choose ECORD COM port, and used to select pressure display unit (psi, bar or kPa)---*/
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Fixed modal dialog for choosing a COM port and a pressure unit. The caller sets and reads
    /// comPort, and only the OK button writes the chosen unit to Globals.PressureUnits.
    /// </summary>
    public class SelectComPort : System.Windows.Forms.Form
    {
        #region Variable Declarations

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox portComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton kPaButton;
        private System.Windows.Forms.RadioButton psiButton;
        private System.Windows.Forms.RadioButton barButton;
	    private System.ComponentModel.Container components = null;

        #endregion

        public SelectComPort()
        {
            // Any exception from building the controls or reading Globals is swallowed, so the
            // dialog still opens with its defaults.
            try
            {
                InitializeComponent();
                units = Globals.PressureUnits;
                // Unknown text checks the psi button and sets units to psi. For example,
                // "atm" shows psi, and OK with no click writes "psi" back.
                switch (units)
                {
                    case "psi": psiButton.Checked = true; break;
                    case "bar": barButton.Checked = true; break;
                    case "kPa": kPaButton.Checked = true; break;
                    default: psiButton.Checked = true; units = "psi"; break;
                }
            }
            catch (Exception)
            {
            }
        }

        public int comPort
        {
            set
            {
                // Values 1 and above give "COM1", "COM2" and so on, so a port typed past the list,
                // such as 12, shows again. Any other value, such as 0, gives "COM1".
                if (value > 0)
                {
                    portComboBox.Text = "COM" + value.ToString();
                }
                else
                {
                    portComboBox.Text = "COM1";
                }
            }
            get
            {
                // The number after "COM" gives the port, so "COM3" gives 3 and "COM12" gives 12.
                // Text that holds no such number gives 1, as the setter does for a value out of
                // its range.
                int port;
                return Int32.TryParse(portComboBox.Text.ToUpper().Replace("COM", String.Empty), out port) ? port : 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing ) 
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Form Designer Code

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectComPort));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.kPaButton = new System.Windows.Forms.RadioButton();
            this.psiButton = new System.Windows.Forms.RadioButton();
            this.barButton = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.cancel_Click);
            // 
            // label1
            // 
			resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.SlateGray;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // portComboBox
            // 
            this.portComboBox.Items.AddRange(new object[] {
			resources.GetString("portComboBox.Items"),
			resources.GetString("portComboBox.Items1"),
			resources.GetString("portComboBox.Items2"),
			resources.GetString("portComboBox.Items3"),
			resources.GetString("portComboBox.Items4"),
			resources.GetString("portComboBox.Items5"),
			resources.GetString("portComboBox.Items6"),
			resources.GetString("portComboBox.Items7")
			});
			resources.ApplyResources(this.portComboBox, "portComboBox");
            this.portComboBox.Name = "portComboBox";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.kPaButton);
            this.groupBox1.Controls.Add(this.psiButton);
            this.groupBox1.Controls.Add(this.barButton);
			resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // kPaButton
            // 
            this.kPaButton.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.kPaButton, "kPaButton");
            this.kPaButton.Name = "kPaButton";
            this.kPaButton.Click += new System.EventHandler(this.kPascalButton_Click);
            // 
            // psiButton
            // 
            this.psiButton.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.psiButton, "psiButton");
            this.psiButton.Name = "psiButton";
            this.psiButton.Click += new System.EventHandler(this.psiButton_Click);
            // 
            // barButton
            // 
            this.barButton.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.barButton, "barButton");
            this.barButton.Name = "barButton";
            this.barButton.Click += new System.EventHandler(this.barButton_Click);
            // 
            // SelectComPort
            // 
            this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.portComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectComPort";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The designer sets DialogResult.OK on this button, so the dialog closes after the unit is
        /// saved.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            Globals.PressureUnits = units;

        }

        private void cancel_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// A radio click only updates the field, and Cancel closes without writing it, which
        /// discards the choice.
        /// </summary>
        private void psiButton_Click(object sender, System.EventArgs e)
        {
            units = "psi";

        }

        private void barButton_Click(object sender, System.EventArgs e)
        {
            units = "bar";

        }

        private void kPascalButton_Click(object sender, System.EventArgs e)
        {
            units = "kPa";

        }

        /// <summary>
        /// Defaults to psi, and the constructor replaces it with the saved unit.
        /// </summary>
        private string units = "psi";

        private void label1_Click(object sender, System.EventArgs e)
        {

        }


    }
}
