using System;
using System.Windows.Forms;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// A page of instrument parameters that a dialog or a toolbar role shows: it reads the
    /// instrument when established and applies itself on OK.
    /// </summary>
    public interface IParameterControl
    {
        int ActiveField { get; set; }
        void Establish();
        bool HasBlank { get; }
        bool HasError { get; }
        void OnActivate();
        void OnCancel();
        void OnDeactivate();
        bool OnOk();
        IInstrumentBase2 Remote { get; set; }
        bool IsMaster { get; set; }
        string Xml { get; }
    }

    /// <summary>
    /// A counter tile of an instrument in the system window.
    /// </summary>
    public interface ICounterControl
    {
        /// <summary>Reads the counter from the instrument and shows it.</summary>
        void UpdateControl();
    }

    /// <summary>
    /// What a role button of the system toolbar does: it shows a parameter page for an
    /// instrument in a dialog and applies it on OK.
    /// </summary>
    public class RoleDelegate
    {
        public readonly object Owner;
        public readonly IParameterControl Control;
        public readonly IInstrumentBase2 Instrument;

        public RoleDelegate(object owner, IParameterControl control, IInstrumentBase2 instrument)
        {
            Owner = owner;
            Control = control;
            Instrument = instrument;
        }

        public void Invoke(object sender, EventArgs e)
        {
            Control.Remote = Instrument;
            Control.Establish();
            using (Form dialog = new Form())
            {
                Control page = (Control)Control;
                Button ok = new Button(), cancel = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                ok.Location = new System.Drawing.Point(page.Width - 160, page.Bottom + 8);
                cancel.Location = new System.Drawing.Point(page.Width - 78, page.Bottom + 8);
                dialog.Controls.AddRange(new Control[] { page, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                dialog.ClientSize = new System.Drawing.Size(page.Width, cancel.Bottom + 8);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.Text = Instrument.Name;
                Control.OnActivate();
                if (dialog.ShowDialog() == DialogResult.OK)
                    Control.OnOk();
                else
                    Control.OnCancel();
                Control.OnDeactivate();
                dialog.Controls.Remove(page);
            }
        }
    }

    /// <summary>
    /// The toolbar of the system window. A role button shows an instrument's parameter page
    /// (RoleDelegate).
    /// </summary>
    public class SystemToolBar : ConsoleToolBar
    {
        public SystemToolBar(System.Drawing.Size formSize, ToolButton[] buttons) : base(formSize, buttons)
        {
        }

        public void SetButtonRoleDelegate(ToolButton button, RoleDelegate role, string instrumentId)
        {
            SetButtonDelegate(button, role.Invoke);
        }
    }
}
