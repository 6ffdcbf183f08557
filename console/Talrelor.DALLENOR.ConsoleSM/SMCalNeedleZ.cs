/*
 * Runs the needle Z-axis calibration on a remote sample manager from a small dialog, with all
 * instrument work done through iRemoteSM. Start, after the operator accepts a warning, tells the
 * instrument to begin and sets resetRequired; this enables the plus and minus buttons, the Page Up
 * and Page Down keys and Save. Jog steps are 0.1 mm or 1.0 mm, chosen by the radio buttons. Save
 * runs the calibration, waits, then fetches the result XML into zCalXml, shows its ZOffset, logs
 * it and enables Print. Closing before a save resets the autosampler, and activation swaps the F1
 * help topic in and out.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Drawing.Printing;
using Microsoft.Samples;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Jogging, saving, printing and reset all call through iRemoteSM, which only the constructor
	/// taking an IRemoteSM sets.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SMCalNeedleZ : System.Windows.Forms.Form
	{
		#region Class Data Members
		/// <summary>
		/// Counts every ProcessCmdKey call, whatever the key, and is shown only in the hidden
		/// CountDebug label.
		/// </summary>
		private int count = 0;
		/// <summary>
		/// Resource text used both as the print document title and as the name given to the
		/// diagnostic log entry.
		/// </summary>
		private string CALZ;
		/// <summary>
		/// Jog step in millimetres when the small-increment radio button is checked, which it is by
		/// default.
		/// </summary>
		private const float POINT_ONE_MM = 0.1f;
		/// <summary>
		/// Jog step in millimetres when the other radio button, radioButton1, is checked instead.
		/// </summary>
		private const float ONE_POINT_ZERO_MM = 1.0f;
		/// <summary>
		/// True from the moment Z calibration is started until it is saved or the instrument is
		/// reset; it gates the page-key jogging and the reset on close.
		/// </summary>
		protected bool resetRequired = false;
		private const int XYCALIBINDEX = 0;
		private const int ZCALIBINDEX = 1;


		private string xyCalXml = String.Empty;
		/// <summary>
		/// Raw result XML from the last confirmed save; zPrint_Click reads it, and it is empty or
		/// null until a save returns data.
		/// </summary>
		private string zCalXml;
		#endregion
		
		#region Member Variables
		protected Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;
		private ConsoleRadioButton radioButton1;
		private ConsoleButton zSaveCalib;
		private ConsoleButton zStartCalib;
		private ConsoleRadioButton zCalibSmallIncr;
		private System.Windows.Forms.Label CommandDebug;
		private ConsoleButton zZMinusButton;
		private ConsoleButton zZPlusButton;
		private System.Windows.Forms.Label CountDebug;
		private ConsoleButton zPrint;
		private ConsoleLabel consoleLabel1;
		private ConsolePanel panel1;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel3;
		private ConsoleLabel consoleLabel4;
		private ConsoleLabel zResult;
		private ConsolePanel consolePanel1;
		private ConsoleLabel consoleLabel5;
		private System.Windows.Forms.ToolTip keypadTooltip;
		private ConsoleButton closeButton;
	    private IdentityInfo identityInfo = Identity.Info();
		/// <summary>
		/// Help file and keyword that were active before this form took focus, kept so deactivation
		/// can restore them.
		/// </summary>
		private string filename;
		private string keyword;
		private LocalizationFilter localizationFilter1;
		private IContainer components;
		#endregion

		#region Constructor

		/// <summary>
		/// With this constructor iRemoteSM stays null and CALZ is not loaded.
		/// </summary>
		public SMCalNeedleZ()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}
		/// <summary>
		/// Any exception during setup is swallowed, so the form may open partly initialised.
		/// </summary>
		public SMCalNeedleZ(Talrelor.DALLENOR.Remote.IRemoteSM iRemote)
		{
			try
			{
				InitializeComponent();
				ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Transparent);

				// CALZ is set only here, so it stays null when the parameterless constructor is
				// used.
				CALZ = Resources.GetString("SMCalNeedleZ_CALZ");

				iRemoteSM = iRemote;

				// The tooltips name the page keys because ProcessCmdKey maps Page Up to the minus
				// action and Page Down to the plus action.
				keypadTooltip.SetToolTip(zZMinusButton, Resources.GetString("SM_PageUpKey"));
				keypadTooltip.SetToolTip(zZPlusButton, Resources.GetString("SM_PageDownKey"));
        
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region Overriden Methods
		/// <summary>
		/// Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			try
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
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Called when an ESC, TAB, or page up or down button has been pressed
		/// to perform special processing on these buttons so that the default 
		/// operation is not performed in addition to our handling.  So for instance 
		/// enter won't dismiss the dialog when the close button has the focus.
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Page keys jog the needle only while a calibration is in progress (resetRequired); at
			// any other time no key is consumed here.
			bool consumed = false;
			// Counted before the resetRequired check, so keys pressed outside calibration raise
			// the count too.
			count++;
			CountDebug.Text = count.ToString();
			if (resetRequired)
			{
				switch(keyData)
				{
					// Page Up moves the needle in the negative direction and Page Down in the
					// positive, matching the minus and plus buttons and their tooltips.
					case Keys.PageUp:
						CommandDebug.Text = Resources.GetString("SMCalNeedleZ_ZMinusForZCalib");
						ZMoveZ(false);
						consumed = true;
						break;
					case Keys.PageDown:
						CommandDebug.Text = Resources.GetString("SMCalNeedleZ_ZPlusForZCalib");
						ZMoveZ(true);
						consumed = true;
						break;
				} // end of switch
			}
			// base.ProcessCmdKey is never called, so returning false leaves every key other than a
			// handled page key to later key processing.
			return consumed;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMCalNeedleZ));
			this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
			this.zPrint = new Talrelor.DALLENOR.ConsoleButton();
			this.zSaveCalib = new Talrelor.DALLENOR.ConsoleButton();
			this.zStartCalib = new Talrelor.DALLENOR.ConsoleButton();
			this.zZMinusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.zZPlusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.radioButton1 = new Talrelor.DALLENOR.ConsoleRadioButton();
			this.zCalibSmallIncr = new Talrelor.DALLENOR.ConsoleRadioButton();
			this.CommandDebug = new System.Windows.Forms.Label();
			this.CountDebug = new System.Windows.Forms.Label();
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.panel1 = new Talrelor.DALLENOR.ConsolePanel();
			this.consoleLabel4 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.zResult = new Talrelor.DALLENOR.ConsoleLabel();
			this.consolePanel1 = new Talrelor.DALLENOR.ConsolePanel();
			this.consoleLabel5 = new Talrelor.DALLENOR.ConsoleLabel();
			this.keypadTooltip = new System.Windows.Forms.ToolTip(this.components);
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zPrint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zSaveCalib)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zStartCalib)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zZMinusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zZPlusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zCalibSmallIncr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consolePanel1)).BeginInit();
			this.consolePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
			this.SuspendLayout();
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
			this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Standard;
			this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Exclusive = false;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.closeButton.ForeColor = System.Drawing.Color.Black;
			this.closeButton.HasError = false;
			this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.Offline = false;
			this.closeButton.TabIndex = 7;
			this.closeButton.ToolTip = "";
			this.closeButton.UseVisualStyleBackColor = false;
			this.closeButton.Click += new System.EventHandler(this.exit_Click);
			// 
			// zPrint
			// 
			this.zPrint.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.zPrint.BackColor = System.Drawing.Color.GreenYellow;
			this.zPrint.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Standard;
			this.zPrint.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
			this.zPrint.Enabled = false;
			this.zPrint.Exclusive = false;
			this.zPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.zPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.zPrint.ForeColor = System.Drawing.Color.Black;
			this.zPrint.HasError = false;
			this.zPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zPrint, "zPrint");
			this.zPrint.Name = "zPrint";
			this.zPrint.Offline = false;
			this.zPrint.TabIndex = 0;
			this.zPrint.ToolTip = "";
			this.zPrint.UseVisualStyleBackColor = false;
			this.zPrint.Click += new System.EventHandler(this.zPrint_Click);
			// 
			// zSaveCalib
			// 
			this.zSaveCalib.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.zSaveCalib.BackColor = System.Drawing.Color.GreenYellow;
			this.zSaveCalib.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Standard;
			this.zSaveCalib.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
			this.zSaveCalib.Enabled = false;
			this.zSaveCalib.Exclusive = false;
			this.zSaveCalib.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.zSaveCalib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.zSaveCalib.ForeColor = System.Drawing.Color.Black;
			this.zSaveCalib.HasError = false;
			this.zSaveCalib.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zSaveCalib, "zSaveCalib");
			this.zSaveCalib.Name = "zSaveCalib";
			this.zSaveCalib.Offline = false;
			this.zSaveCalib.TabIndex = 6;
			this.zSaveCalib.ToolTip = "";
			this.zSaveCalib.UseVisualStyleBackColor = false;
			this.zSaveCalib.Click += new System.EventHandler(this.zSaveCalib_Click);
			// 
			// zStartCalib
			// 
			this.zStartCalib.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.zStartCalib.BackColor = System.Drawing.Color.GreenYellow;
			this.zStartCalib.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Standard;
			this.zStartCalib.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
			this.zStartCalib.Exclusive = false;
			this.zStartCalib.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.zStartCalib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.zStartCalib.ForeColor = System.Drawing.Color.Black;
			this.zStartCalib.HasError = false;
			this.zStartCalib.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zStartCalib, "zStartCalib");
			this.zStartCalib.Name = "zStartCalib";
			this.zStartCalib.Offline = false;
			this.zStartCalib.TabIndex = 5;
			this.zStartCalib.ToolTip = "";
			this.zStartCalib.UseVisualStyleBackColor = false;
			this.zStartCalib.Click += new System.EventHandler(this.zStartCalib_Click);
			// 
			// zZMinusButton
			// 
			this.zZMinusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.zZMinusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Standard;
			this.zZMinusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ButtonLarge;
			this.zZMinusButton.Enabled = false;
			this.zZMinusButton.Exclusive = false;
			this.zZMinusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.zZMinusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.zZMinusButton.ForeColor = System.Drawing.Color.Navy;
			this.zZMinusButton.HasError = false;
			this.zZMinusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zZMinusButton, "zZMinusButton");
			this.zZMinusButton.Name = "zZMinusButton";
			this.zZMinusButton.Offline = false;
			this.zZMinusButton.TabIndex = 1;
			this.zZMinusButton.TabStop = false;
			this.zZMinusButton.ToolTip = "";
			this.zZMinusButton.UseVisualStyleBackColor = false;
			this.zZMinusButton.Click += new System.EventHandler(this.zZMinusButton_Click);
			// 
			// zZPlusButton
			// 
			this.zZPlusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.zZPlusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Standard;
			this.zZPlusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ButtonLarge;
			this.zZPlusButton.Enabled = false;
			this.zZPlusButton.Exclusive = false;
			this.zZPlusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.zZPlusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.zZPlusButton.ForeColor = System.Drawing.Color.Navy;
			this.zZPlusButton.HasError = false;
			this.zZPlusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zZPlusButton, "zZPlusButton");
			this.zZPlusButton.Name = "zZPlusButton";
			this.zZPlusButton.Offline = false;
			this.zZPlusButton.TabIndex = 2;
			this.zZPlusButton.TabStop = false;
			this.zZPlusButton.ToolTip = "";
			this.zZPlusButton.UseVisualStyleBackColor = false;
			this.zZPlusButton.Click += new System.EventHandler(this.zZPlusButton_Click);
			// 
			// radioButton1
			// 
			this.radioButton1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.radioButton1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.radioButton1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Control;
			this.radioButton1.Exclusive = false;
			this.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.radioButton1.ForeColor = System.Drawing.Color.Navy;
			this.radioButton1.HasError = false;
			this.radioButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Offline = false;
			this.radioButton1.TabIndex = 2;
			this.radioButton1.ToolTip = "";
			this.radioButton1.UseVisualStyleBackColor = false;
			// 
			// zCalibSmallIncr
			// 
			this.zCalibSmallIncr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.zCalibSmallIncr.Checked = true;
			this.zCalibSmallIncr.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.zCalibSmallIncr.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Control;
			this.zCalibSmallIncr.Exclusive = false;
			this.zCalibSmallIncr.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.zCalibSmallIncr.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.zCalibSmallIncr.ForeColor = System.Drawing.Color.Navy;
			this.zCalibSmallIncr.HasError = false;
			this.zCalibSmallIncr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zCalibSmallIncr, "zCalibSmallIncr");
			this.zCalibSmallIncr.Name = "zCalibSmallIncr";
			this.zCalibSmallIncr.Offline = false;
			this.zCalibSmallIncr.TabIndex = 1;
			this.zCalibSmallIncr.TabStop = true;
			this.zCalibSmallIncr.ToolTip = "";
			this.zCalibSmallIncr.UseVisualStyleBackColor = false;
			// 
			// CommandDebug
			// 
			this.CommandDebug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.CommandDebug, "CommandDebug");
			this.CommandDebug.Name = "CommandDebug";
			this.CommandDebug.TabIndex = 4;
			this.CommandDebug.Visible = false;
			// 
			// CountDebug
			// 
			this.CountDebug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.CountDebug, "CountDebug");
			this.CountDebug.Name = "CountDebug";
			this.CountDebug.TabIndex = 3;
			this.CountDebug.Visible = false;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelReadOnlyParameterValue;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel1.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 0;
			this.consoleLabel1.WordWrap = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.panel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Banner;
			this.panel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Default;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.consoleLabel4,
																				 this.consoleLabel3,
																				 this.zPrint,
																				 this.consoleLabel2,
																				 this.zResult});
			this.panel1.Exclusive = false;
			this.panel1.Font = new System.Drawing.Font("Courier New", 12F);
			this.panel1.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.panel1.Offline = false;
			this.panel1.RoundedCorners = true;
			this.panel1.TabIndex = 31;
			// 
			// consoleLabel4
			// 
			this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Banner;
			this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Control;
			this.consoleLabel4.DecimalPlaces = -1;
			this.consoleLabel4.Exclusive = false;
			this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
			this.consoleLabel4.Name = "consoleLabel4";
			this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.consoleLabel4.Offline = false;
			this.consoleLabel4.TabIndex = 34;
			this.consoleLabel4.WordWrap = false;
			// 
			// consoleLabel3
			// 
			this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Banner;
			this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Control;
			this.consoleLabel3.DecimalPlaces = -1;
			this.consoleLabel3.Exclusive = false;
			this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
			this.consoleLabel3.Name = "consoleLabel3";
			this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.consoleLabel3.Offline = false;
			this.consoleLabel3.TabIndex = 33;
			this.consoleLabel3.WordWrap = false;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Banner;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelCaption;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 32;
			this.consoleLabel2.WordWrap = false;
			// 
			// zResult
			// 
			this.zResult.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.zResult.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Banner;
			this.zResult.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Title;
			this.zResult.DecimalPlaces = -1;
			this.zResult.Exclusive = false;
			this.zResult.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.zResult.ForeColor = System.Drawing.Color.Navy;
			this.zResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zResult, "zResult");
			this.zResult.Name = "zResult";
			this.zResult.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.zResult.Offline = false;
			this.zResult.TabIndex = 32;
			this.zResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.zResult.WordWrap = false;
			// 
			// consolePanel1
			// 
			this.consolePanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consolePanel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Banner;
			this.consolePanel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Title;
			this.consolePanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.consoleLabel5,
																						this.zZPlusButton,
																						this.zZMinusButton});
			this.consolePanel1.Exclusive = false;
			this.consolePanel1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.consolePanel1.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.consolePanel1, "consolePanel1");
			this.consolePanel1.Name = "consolePanel1";
			this.consolePanel1.Offline = false;
			this.consolePanel1.RoundedCorners = true;
			this.consolePanel1.TabIndex = 32;
			// 
			// consoleLabel5
			// 
			this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Banner;
			this.consoleLabel5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelCaption;
			this.consoleLabel5.DecimalPlaces = -1;
			this.consoleLabel5.Exclusive = false;
			this.consoleLabel5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.consoleLabel5.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
			this.consoleLabel5.Name = "consoleLabel5";
			this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.consoleLabel5.Offline = false;
			this.consoleLabel5.TabIndex = 0;
			this.consoleLabel5.WordWrap = false;
			// 
			// SMCalNeedleZ
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.CancelButton = this.closeButton;
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.consolePanel1,
																		  this.panel1,
																		  this.consoleLabel1,
																		  this.CountDebug,
																		  this.CommandDebug,
																		  this.closeButton,
																		  this.zSaveCalib,
																		  this.zStartCalib,
																		  this.zCalibSmallIncr,
																		  this.radioButton1});
			this.Name = "SMCalNeedleZ";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Deactivate += new System.EventHandler(this.SMCalNeedleZ_Deactivate);
			this.Activated += new System.EventHandler(this.SMCalNeedleZ_Activated);
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zPrint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zSaveCalib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zStartCalib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zZMinusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zZPlusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zCalibSmallIncr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consolePanel1)).EndInit();
			this.consolePanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion	

		/// <summary>
		/// closeButton is the form's CancelButton, so Esc also ends up here and gets the same reset
		/// before closing.
		/// </summary>
		private void exit_Click(object sender, System.EventArgs e)
		{
			// Leaving after calibration has started but before it is saved resets the autosampler,
			// so the needle is not left mid-calibration.
			if (resetRequired) // automatic reset if needed
				ResetInstrument();	// probably the user canceled without saving

			Close();
		}

		private void zZPlusButton_Click(object sender, System.EventArgs e)
		{
			CommandDebug.Text = Resources.GetString("SMCalNeedleZ_ZCalibZPlus");
			ZMoveZ(true);
		}

		private void zZMinusButton_Click(object sender, System.EventArgs e)
		{
			CommandDebug.Text = Resources.GetString("SMCalNeedleZ_ZCalibZMinus");
			ZMoveZ(false);
		}

		#region utility functions
		/// <summary>
		/// The step is the sign times the chosen increment, so a small step down sends -1 * 0.1 =
		/// -0.1 mm and a large step up sends 1 * 1.0 = 1.0 mm.
		/// </summary>
		private void ZMoveZ(bool posDirection)
		{
			// The check is read on every jog, so switching the radio buttons mid-calibration
			// changes the very next step.
			if (zCalibSmallIncr.Checked)
				iRemoteSM.JogForCalibrateZ(UnitMultiplier(posDirection) * POINT_ONE_MM);
			else
				iRemoteSM.JogForCalibrateZ(UnitMultiplier(posDirection) * ONE_POINT_ZERO_MM);
		}
		private float UnitMultiplier(bool positive)
		{
			// Returned as a float so it multiplies the millimetre constants directly.
			return positive?1:-1;
		}
		/// <summary>
		/// Each of user, system and instrument is added only when non-empty; the header always ends
		/// with a line break.
		/// </summary>
		private string GetPrintHeader()
		{
			StringBuilder sb = new System.Text.StringBuilder();

			string user = Globals.User;
			string system = Globals.systemStyle.Name;
			// Each of the three values is read before any check, and an empty one simply leaves
			// its line out of the header.
			string instrument = iRemoteSM.AutosamplerName;

			if (user.Length > 0) 
			{
				sb.AppendFormat(Resources.GetString("PrintHeader_User"), user);
			}
			if (system.Length > 0) 
			{
				sb.AppendFormat(Resources.GetString("PrintHeader_System"),system);
			}
			if (instrument.Length > 0) 
			{
				sb.AppendFormat(Resources.GetString("PrintHeader_Instrument"),instrument);
			}
			sb.Append("\r\n");

			return sb.ToString();
		}

		#endregion

		#region button events
		/// <summary>
		/// Start Z calibration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void zStartCalib_Click(object sender, System.EventArgs e)
		{
			// IsAvailable lives on the base instrument interface, so iRemoteSM is cast to it. When
			// the instrument is unavailable nothing is started and the controls stay as they were.
			if (((Talrelor.DALLENOR.Remote.IInstrumentBase)iRemoteSM).IsAvailable)
			{
				// The three warning texts are joined into one message, and calibration starts only
				// on OK; Cancel leaves the form unchanged.
				if (AcquityMessageBox.Show(2, Resources.GetString("WarningAboutNeedleStartingToMove")
					+ Resources.GetString("WarningAboutMechFailure")
					+ Resources.GetString("TraysShouldBeInPlace"),
					Resources.GetString("Warning")
					,MessageBoxButtons.OKCancel,AcquityMessageBox.MessageType.Warning) == DialogResult.OK )
				{
				
					// Calibration is started on the instrument before the jog and save controls
					// are enabled, and only after the operator accepts the movement warning.
					iRemoteSM.StartZCalibration();
					EnableControlsForZCalib(true);
					resetRequired = true;
				}
			}
			else
			{
				AcquityMessageBox.Show(Resources.GetString("SM_NotAvailable"),Resources.GetString("ZCalibration")
					,MessageBoxButtons.OK,AcquityMessageBox.MessageType.Error);
			}
		}

		private void zSaveCalib_Click(object sender, System.EventArgs e)
		{
			// Answering No leaves calibration running, so the jog controls stay enabled and
			// closing will still reset.
			if (AcquityMessageBox.Show(Resources.GetString("SMCalNeedleZ_SaveZCalibration_Prompt"),
				Resources.GetString("ZCalibration")
				,MessageBoxButtons.YesNo,AcquityMessageBox.MessageType.Question) == DialogResult.Yes )
			{
				iRemoteSM.CalibrateZ();
				// do a wait/sleep since it takes awhile for the calz to execute
				// and until in a future version we get an event when we're done
				System.Threading.Thread.Sleep(2000);
				// Print is disabled and the stored XML cleared before fetching, so a failed or
				// empty fetch cannot leave an earlier result available to print.
				zPrint.Enabled = false;
				zCalXml = "";
				// The out parameter replaces the empty string, and it may come back null, which
				// the next check covers.
				iRemoteSM.GetCalibrateZResults(out zCalXml);

				if (zCalXml != null && zCalXml != "") 
				{
					zPrint.Enabled = true;	// only enabled if we have results (XML string) to print out
					XmlDocument theDoc = new XmlDocument();
					// With no resolver, loading the result does not fetch external entities or
					// DTDs.
					theDoc.XmlResolver = null;
					theDoc.LoadXml(zCalXml);
					XmlNode resultsRoot = theDoc.DocumentElement;

					// Shows the text of the root's first ZOffset child element as the calibration
					// result.
					zResult.Text = resultsRoot["ZOffset"].InnerText;

					// The log entry records the autosampler name and the full raw XML under the
					// CALZ title.
					LogWriter log = new LogWriter(Globals.Remote.RemoteSystem.GetContext());
					log.Diagnostic(CALZ, iRemoteSM.AutosamplerName, zCalXml);
				}
				// Controls are disabled and the reset flag cleared whenever the operator confirms
				// the save, whether or not results came back.
				EnableControlsForZCalib(false);
				resetRequired = false;
			}
		}

		/// <summary>
		/// Only the jog and save controls are switched; Start and Print are left as they are.
		/// </summary>
		protected void EnableControlsForZCalib(bool enable)
		{
			zZPlusButton.Enabled = enable;
			zZMinusButton.Enabled = enable;
			zSaveCalib.Enabled = enable;
		}

		/// <summary>
		/// Clears resetRequired after the reset call, so a second close does not reset again.
		/// </summary>
		private void ResetInstrument()
		{
			
			iRemoteSM.ResetAutosampler();

			resetRequired = false;

		}


		#endregion

		/// <summary>
		/// Prints whatever zCalXml held after the last save; the button is enabled only when that
		/// was non-empty.
		/// </summary>
		private void zPrint_Click(object sender, System.EventArgs e)
		{
			// Produces formatted text when the XML is a Z calibration result, and otherwise gives
			// back the raw string unchanged.
			string printText = XmlToText(zCalXml);
			string header = GetPrintHeader();
			AcquityPrintDocument d = new AcquityPrintDocument(CALZ, header);
			d.AddText(printText);

			
			// Nothing is printed unless the operator confirms the dialog, and the chosen printer
			// settings are copied onto the document before printing.
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = d;
			DialogResult result = printDialog.ShowDialog();
			if (result == DialogResult.OK) 
			{
				d.PrinterSettings = printDialog.PrinterSettings;
				d.Print();
			}
		}

		/// <summary>
		/// Builds two formatted lines, a parameters heading naming the sample manager and the
		/// calibration title, then the ZOffset value.
		/// </summary>
		private static string ZCalXmlToText(XmlNode resultsRoot)
		{
			string calTitle = Resources.GetString("SMCalNeedleZ_CALZ");

			StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendFormat(Resources.GetString("SM_ResultParameters"),Resources.GetString("SM_SAMPMAN"),calTitle);
			sb.AppendFormat(Resources.GetString("SMCalNeedleZ_ZOffset"),resultsRoot["ZOffset"].InnerText);
			return sb.ToString();
		}

		/// <summary>
		/// Returns the input unchanged when it does not parse or its root element is not the Z
		/// calibration results element, so printing falls back to the raw XML.
		/// </summary>
		public static string XmlToText(string xmlIn)
		{
			try
			{
				XmlDocument theDoc = new XmlDocument();
				theDoc.XmlResolver = null;
				// A parse failure throws into the catch below, so the raw input is returned.
				theDoc.LoadXml(xmlIn);
				XmlNode resultsRoot = theDoc.DocumentElement;
				string docElement = resultsRoot.Name;

				IdentityInfo id = Identity.Info();

				// The expected root name comes from the identity info, not from a fixed literal.
				if (docElement == id.RootElement("ZCalibrationResults")) 
					{ return ZCalXmlToText(resultsRoot); }
			}
			catch (Exception e)
			{
				// The exception is logged and not rethrown, so callers always get a string back.
				TraceLog.WriteException(e);
			}
			return xmlIn;
		}

		private void SMCalNeedleZ_Activated(object sender, System.EventArgs e)
		{
			//F1 Help
			F1HelpFilter.GetHelpID(ref filename, ref keyword);
			F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, @"/Maintaining_the_Sample_Manager_and_Organizer/Calibrating_the_needle_Z_axis.htm");
		}

		private void SMCalNeedleZ_Deactivate(object sender, System.EventArgs e)
		{
			// Restores the help ID saved on activation, so F1 elsewhere does not open this form's
			// topic.
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}

	}
}
