/*
 * Shows one column report in an embedded web browser, under a white header panel that holds the
 * column name, part number and serial number. The parent window fills the header through SetHeader
 * and loads a page by setting Document to a URL. The toolbar's Print button runs print_Click. It
 * rewrites the current user's browser page-setup registry values for margins, header and footer,
 * opens the print dialog, and then writes the earlier values back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Talrelor.DALLENOR;
using AxSHDocVw;
using mshtml;
using Talrelor;
using Assembly = System.Reflection.Assembly;
using Microsoft.Win32;

namespace Talrelor.DALLENOR
{
	public class ECordDocumentForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private AxSHDocVw.AxWebBrowser documentBrowser;
		private string document = "";
        private System.Windows.Forms.Panel panel1;
        private ConsoleLabel columnName;
        private ConsoleLabel partNumber;
        private ConsoleLabel serialNumber;
        public ConsoleToolBar toolbar;
        
		public ECordDocumentForm()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
                // The toolbar is built after InitializeComponent, so it takes its width from the
                // form size that the resources have just applied.
                toolbar = AddToolbar();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECordDocumentForm));
            this.documentBrowser = new AxSHDocVw.AxWebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.serialNumber = new Talrelor.DALLENOR.ConsoleLabel();
            this.partNumber = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnName = new Talrelor.DALLENOR.ConsoleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.documentBrowser)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnName)).BeginInit();
            this.SuspendLayout();
            // 
            // documentBrowser
            // 
            resources.ApplyResources(this.documentBrowser, "documentBrowser");
            this.documentBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("documentBrowser.OcxState")));
            this.documentBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.documentBrowser_DocumentComplete);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.serialNumber);
            this.panel1.Controls.Add(this.partNumber);
            this.panel1.Controls.Add(this.columnName);
            this.panel1.Name = "panel1";
            // 
            // serialNumber
            // 
            this.serialNumber.BackColor = System.Drawing.Color.White;
            this.serialNumber.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DarkBlueBorder;
            this.serialNumber.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ParameterReadbackBold;
            this.serialNumber.DecimalPlaces = -1;
            this.serialNumber.Exclusive = false;
            resources.ApplyResources(this.serialNumber, "serialNumber");
            this.serialNumber.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(100)))), ((System.Int32)(((System.Byte)(126)))), ((System.Int32)(((System.Byte)(141)))));
            this.serialNumber.Name = "serialNumber";
            this.serialNumber.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.serialNumber.Offline = false;
            this.serialNumber.WordWrap = false;
            // 
            // partNumber
            // 
            this.partNumber.BackColor = System.Drawing.Color.White;
            this.partNumber.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DarkBlueBorder;
            this.partNumber.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ParameterReadbackBold;
            this.partNumber.DecimalPlaces = -1;
            this.partNumber.Exclusive = false;
            resources.ApplyResources(this.partNumber, "partNumber");
            this.partNumber.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(100)))), ((System.Int32)(((System.Byte)(126)))), ((System.Int32)(((System.Byte)(141)))));
            this.partNumber.Name = "partNumber";
            this.partNumber.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.partNumber.Offline = false;
            this.partNumber.WordWrap = false;
            // 
            // columnName
            // 
            this.columnName.BackColor = System.Drawing.Color.White;
            this.columnName.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DarkBlueBorder;
            this.columnName.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ParameterReadbackBold;
            this.columnName.DecimalPlaces = -1;
            this.columnName.Exclusive = false;
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(100)))), ((System.Int32)(((System.Byte)(126)))), ((System.Int32)(((System.Byte)(141)))));
            this.columnName.Name = "columnName";
            this.columnName.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.columnName.Offline = false;
            this.columnName.WordWrap = false;
            // 
            // ECordDocumentForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(226)))), ((System.Int32)(((System.Byte)(234)))), ((System.Int32)(((System.Byte)(243)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.documentBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECordDocumentForm";
            this.Activated += new System.EventHandler(this.ECordDocumentForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.documentBrowser)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.serialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnName)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		
		private void ECordDocumentForm_Activated(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Once a page has loaded, the body's overflow is set to "auto", so scrollbars appear only
		/// when the report is larger than the browser area.
		/// </summary>
		private void documentBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
		    IHTMLDocument2 docBody;

			docBody = (IHTMLDocument2)documentBrowser.Document;
            docBody.body.style.overflow = "auto";
		}

		public string Document
		{
			set
			{
				document = value;

				object urlObj = System.Type.Missing;
				object document1 = document;
				documentBrowser.Navigate2(ref document1, ref urlObj, ref urlObj, ref urlObj, ref urlObj);
			}
		}

        /// <summary>
        /// The toolbar has just the Print button, which is wired to print_Click. The caller stores
        /// the returned instance in the public toolbar field.
        /// </summary>
        public ConsoleToolBar AddToolbar()
        {
            ConsoleToolBar toolbar = new ConsoleToolBar(this.Size, new ConsoleToolBar.ToolButton[] {
				ConsoleToolBar.ToolButton.Print });
            this.Controls.Add(toolbar);
            toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Print, new ConsoleToolBar.ToolButtonDelegate(print_Click));
            return toolbar;
        }

        public void SetHeader(string colName, string pn, string sn)
        {
            columnName.Text = colName;
            // The part and serial numbers get "P/N: " and "S/N: " prefixes, and the column name is
            // shown as given.
            partNumber.Text = "P/N: " + pn;
            serialNumber.Text = "S/N: " + sn;
        }

        /// <summary>
        /// originalValue is overwritten only when the value already exists, so for a missing value
        /// the caller's default stays in place. Exceptions are logged and not rethrown, so a
        /// failure on one value does not stop the calls that follow.
        /// </summary>
        private void UpdateRegistry(RegistryKey key, String valueName, String newValue, ref String originalValue)
        {
            try
            {
                object currentValue = key.GetValue(valueName);
                if (currentValue != null)
                    originalValue = currentValue.ToString();
                key.SetValue(valueName, newValue);
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "Error in ECordDocumentForm.UpdateRegistry");
            }
        }

        private void print_Click(object sender, System.EventArgs e)
        {
            // oldFooter, oldHeader and the four old margins start as the values written back when
            // a setting did not exist before printing. UpdateRegistry replaces each one with the
            // stored value when there is one.
            string oldFooter = "&w&b&d";
            string oldHeader = "&w&bPage &p of &P";

            // Example: if margin_left is stored as "1.00000", oldLeft becomes "1.00000", printing
            // uses "0.50000", and "1.00000" is restored afterwards. If margin_left did not exist,
            // "0.75000" is written back.
            string oldBottom = "0.75000";
            string oldLeft = "0.75000";
            string oldRight = "0.75000";
            string oldTop = "0.75000";
            string printMargin = "0.50000";

            string path = "Software\\Microsoft\\Internet Explorer\\PageSetup";
            RegistryKey key = null;

            try
            {
                // The key is opened writable because it is changed both before and after printing.
                // It is created if it is absent.
                key = Registry.CurrentUser.OpenSubKey(path, true);
                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey(path);

                if (key != null)
                {
                    // All four margins are written as printMargin (0.5). The ref argument saves
                    // each old value into its own variable for the restore step.
                    UpdateRegistry(key, "margin_bottom", printMargin, ref oldBottom);
                    UpdateRegistry(key, "margin_left", printMargin, ref oldLeft);
                    UpdateRegistry(key, "margin_right", printMargin, ref oldRight);
                    UpdateRegistry(key, "margin_top", printMargin, ref oldTop);
                    UpdateRegistry(key, "footer", "&b&d &t&b&bPage: &p of &P", ref oldFooter);
                    UpdateRegistry(key, "header", "&b&w&b", ref oldHeader);
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "Error setting page settings in ECordDocumentForm.print_Click");
            }

            try
            {
                // execCommand("Print", true, ...) opens the print dialog. The restore step sits in
                // its own try block, so it still runs when printing throws.
                object o = 0;
                ((IHTMLDocument2)documentBrowser.Document).execCommand("Print", true, o);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "Error in execCommand - ECordDocumentForm.print_Click");
            }

            try
            {
                if (key != null)
                {
                    // val only receives the read-back values, which are not needed when restoring.
                    string val = string.Empty;
                    UpdateRegistry(key, "margin_bottom", oldBottom, ref val);
                    UpdateRegistry(key, "margin_left", oldLeft, ref val);
                    UpdateRegistry(key, "margin_right", oldRight, ref val);
                    UpdateRegistry(key, "margin_top", oldTop, ref val);
                    UpdateRegistry(key, "footer", oldFooter, ref val);
                    UpdateRegistry(key, "header", oldHeader, ref val);
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "Error restoring page settings in ECordDocumentForm.print_Click");
            }
            finally
            {
                // The key is closed in finally, whether or not the restore succeeds.
                if (key != null)
                    key.Close();
            }
        }
	}
}
