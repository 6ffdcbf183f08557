using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The connection to the instrument server under the name the console files use, and the
    /// start of the standalone console.
    /// </summary>
    public class Connection : Remote.Connection
    {
        /// <summary>
        /// Starts the console program (ACQUITYConsole.exe beside this assembly) for the server the
        /// console arguments name.
        /// </summary>
        public static void LaunchConsoleClient(string consoleArgs)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Connection).Assembly.Location), "ACQUITYConsole.exe");
            string args = "\"" + exe + "\" " + (consoleArgs ?? "");
            if (Type.GetType("Mono.Runtime") != null)
                Process.Start("mono", args);
            else
                Process.Start(exe, consoleArgs ?? "");
        }
    }

    /// <summary>
    /// A small console dialog built from labelled rows, with OK (and Cancel) at the bottom.
    /// </summary>
    public class ConsoleDialog : Form
    {
        private int top = 12;

        public ConsoleDialog(string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 60);
            BackColor = ConsoleStyles.GetColor(BackgroundStyleType.StylePanel);
        }

        /// <summary>
        /// Adds a row: the label on the left and the control on the right (across the dialog
        /// without a label).
        /// </summary>
        protected T Row<T>(string label, T control) where T : Control
        {
            if (label != null)
            {
                Label l = new Label();
                l.Text = label;
                l.SetBounds(12, top + 3, 150, 18);
                Controls.Add(l);
            }
            control.Location = new Point(label != null ? 168 : 12, top);
            if (control.Width < 100 || label == null)
                control.Width = label != null ? 200 : 356;
            Controls.Add(control);
            top += control.Height + 8;
            return control;
        }

        /// <summary>
        /// Adds OK (closes with DialogResult.OK) and, when asked, Cancel; sizes the dialog.
        /// </summary>
        protected Button Buttons(string ok, bool cancel)
        {
            Button okButton = new Button();
            okButton.Text = ok;
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(cancel ? 206 : 288, top + 4, 80, 26);
            Controls.Add(okButton);
            AcceptButton = okButton;
            if (cancel)
            {
                Button cancelButton = new Button();
                cancelButton.Text = "Cancel";
                cancelButton.DialogResult = DialogResult.Cancel;
                cancelButton.SetBounds(288, top + 4, 80, 26);
                Controls.Add(cancelButton);
                CancelButton = cancelButton;
            }
            ClientSize = new Size(380, top + 42);
            return okButton;
        }

        protected static Label Value(string text)
        {
            Label l = new Label();
            l.Text = text;
            l.Height = 18;
            return l;
        }
    }

    /// <summary>
    /// Adds an entry written by the user to the message log of the system, for an instrument. The
    /// column-chip reader's remote (RemoteECord) has no instruments and no system; its entries go
    /// to the log in the settings folder's Logs, where the instrument server keeps the system's.
    /// </summary>
    public class AddLogEntry : ConsoleDialog
    {
        private readonly ComboBox instrument = new ComboBox();
        private readonly TextBox entry = new TextBox();

        public AddLogEntry() : base("Create Log Entry")
        {
            if (Globals.Remote != null && Globals.Remote.RemoteInterfaces != null)
                foreach (IInstrumentBase i in Globals.Remote.RemoteInterfaces)
                    instrument.Items.Add(i.Name);
            if (instrument.Items.Count > 0)
                instrument.SelectedIndex = 0;
            Row("Instrument:", instrument);
            entry.Multiline = true;
            entry.Height = 120;
            Row("Entry:", entry);
            Buttons("OK", true);
        }

        public string SelectedInstrument
        {
            get { return instrument.Text; }
            set { instrument.Text = value; }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK && entry.Text.Length > 0)
                new LogWriter(Globals.Remote.RemoteSystem != null ? Globals.Remote.RemoteSystem.GetContext() : Path.Combine(AcquitySettings.SettingsDirectory, "Logs")).Alarm("Log entry", SelectedInstrument, entry.Text);
            base.OnClosing(e);
        }
    }

    /// <summary>
    /// The identity of a module (serial number, firmware, checksum, software versions); the serial
    /// number can be changed.
    /// </summary>
    public class ModuleInformation : ConsoleDialog
    {
        private readonly TextBox serial = new TextBox();

        public ModuleInformation(string serialNumber, string firmware, string checksum, string clientVersion, string serverVersion) : base("Module Information")
        {
            serial.Text = serialNumber;
            Row("Serial number:", serial);
            Row("Firmware version:", Value(firmware));
            Row("Checksum:", Value(checksum));
            Row("Console software:", Value(clientVersion));
            Row("Instrument software:", Value(serverVersion));
            Buttons("OK", true);
        }

        public string NewSerialNumber
        {
            get { return serial.Text; }
        }
    }

    /// <summary>
    /// The maintenance summary of an instrument: its property list (category, name, value,
    /// units) as the instrument's form manager writes it.
    /// </summary>
    public class SummaryForm : ConsoleDialog
    {
        private readonly ListView list = new ListView();
        private string instrument;

        public SummaryForm() : base("Maintenance Summary")
        {
            list.View = View.Details;
            list.Height = 320;
            list.FullRowSelect = true;
            foreach (string column in new string[] { "Category", "Property", "Value", "Units" })
                list.Columns.Add(column, column == "Property" ? 130 : 70);
            Row(null, list);
            Buttons("Close", false);
        }

        public void SetInstrumentCaption(string caption)
        {
            instrument = caption;
            Text = caption + " - Maintenance Summary";
        }

        public void SetData(string xml)
        {
            list.Items.Clear();
            if (string.IsNullOrEmpty(xml))
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement p in doc.SelectNodes("//Property"))
                list.Items.Add(new ListViewItem(new string[] { p.GetAttribute("category"), p.GetAttribute("name"), p.InnerText, p.GetAttribute("units") }));
        }
    }

    /// <summary>
    /// Name and version of the console program.
    /// </summary>
    public class AboutForm : ConsoleDialog
    {
        public AboutForm() : base("About")
        {
            Assembly program = Assembly.GetEntryAssembly() ?? typeof(AboutForm).Assembly;
            Row(null, Value(program.GetName().Name));
            Row("Version:", Value(program.GetName().Version.ToString()));
            Buttons("OK", false);
        }
    }

    /// <summary>
    /// Asks for the service password (the setting /Settings/ServicePassword) and switches the
    /// console to service mode when it is right.
    /// </summary>
    public class ServicePassword : ConsoleDialog
    {
        private readonly TextBox password = new TextBox();

        public ServicePassword() : base("Service Mode")
        {
            password.UseSystemPasswordChar = true;
            Row("Password:", password);
            Buttons("OK", true);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                using (XmlSettings settings = new XmlSettings(AcquitySettings.SettingsFilePath))
                {
                    string expected = settings.GetSetting("/Settings/ServicePassword", null);
                    Globals.isServiceMode = expected != null && password.Text == expected;
                }
                if (!Globals.isServiceMode)
                    AcquityMessageBox.Show("The password is not right.", Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
            }
            base.OnClosing(e);
        }
    }
}
