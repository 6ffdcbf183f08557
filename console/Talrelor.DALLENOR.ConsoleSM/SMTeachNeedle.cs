/*
 * Runs a needle calibration dialog that drives an autosampler through the IRemoteSM interface. The
 * operator confirms a warning and starts calibration on the server, then a one-second timer holds
 * the jog controls off for eight ticks. Once enabled, the needle can be jogged by buttons or arrow
 * and page keys in 0.1 or 1.0 steps. The Z foot step then reads the result XML into xyCalXml,
 * which the save, log and print steps reuse. resetRequired, disableXYMove and the static remote,
 * title and offset label text tie these steps together and must be set in that order.
 */
namespace Talrelor.DALLENOR
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Talrelor.DALLENOR.CommonForms;
	using DotNetSkin;
	using System.Threading;
	using Talrelor.DALLENOR.Devices;
	using Talrelor.DALLENOR.Remote;
	using Microsoft.Samples;
	using System.Xml;
	using System.Text;
	using Talrelor.DALLENOR.Plotting.ConfigTools;
	using Talrelor.DALLENOR.LogWriters;
	/// <summary>
	/// This form displays the position
	/// of the needle and allows the user to jog the needle positions.
	/// It also allows the user to calibrate and save the needle offsets.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SMTeachNeedle : System.Windows.Forms.Form
	{
		#region UI Components
		private Talrelor.DALLENOR.ConsoleRadioButton FastRadioButton;
		private Talrelor.DALLENOR.ConsoleButton xyStartCalib;
		private Talrelor.DALLENOR.ConsoleButton xySaveCalib;
		/// <summary>
		/// Checked at design time, so jogs start at the 0.1 step; whenever it is unchecked every
		/// jog method uses the 1.0 step instead.
		/// </summary>
		private Talrelor.DALLENOR.ConsoleRadioButton xyCalibSmallIncr;
		/// <summary>
		/// Hidden label that receives the resource text of each jog command before the move is
		/// attempted, so it records presses that disableXYMove later ignores.
		/// </summary>
		private System.Windows.Forms.Label CommandDebug;
		private Talrelor.DALLENOR.ConsoleButton xyZMinusButton;
		private Talrelor.DALLENOR.ConsoleButton xyZPlusButton;
		private Talrelor.DALLENOR.ConsoleButton XMinusButton;
		private Talrelor.DALLENOR.ConsoleButton XPlusButton;
		private Talrelor.DALLENOR.ConsoleButton YPlusButton;
		private Talrelor.DALLENOR.ConsoleButton YMinusButton;
		private System.Windows.Forms.Label CountDebug;
		private Talrelor.DALLENOR.ConsoleButton calibrateFoot;
		private Talrelor.DALLENOR.ConsoleButton xyPrint;
		private Talrelor.DALLENOR.ConsoleButton closeButton;
		private ConsoleLabel consoleLabel1;
		private ConsolePanel panel1;
		private ConsoleLabel zpResult;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel yResult;
		private ConsoleLabel consoleLabel3;
		private ConsoleLabel consoleLabel4;
		private ConsoleLabel consoleLabel5;
		private ConsoleLabel consoleLabel6;
		private ConsoleLabel consoleLabel7;
		private ConsoleLabel consoleLabel8;
		private ConsoleLabel xResult;
		private ConsolePanel consolePanel1;
		private ConsoleLabel consoleLabel9;
		/// <summary>
		/// Owns keypadTooltip and timer1, so disposing it in Dispose releases both.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip keypadTooltip;
		private Talrelor.DALLENOR.ConsoleButton button1;
		private Talrelor.DALLENOR.ConsoleButton button2;
		private Talrelor.DALLENOR.ConsoleButton button3;
		/// <summary>
		/// Started by xyStartCalib_Click after the server accepts the start, and stopped by
		/// timer1_Tick when countDown reaches zero.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		#endregion

		/// <summary>
		/// filename and keyword hold the help topic that was current before activation, for
		/// SMTeachNeedle_Deactivate to restore.
		/// </summary>
		private string filename;
		private string keyword;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;

		#region Constructors

		/// <summary>
		/// Builds the controls only; iRemoteSM, title and the offset text stay whatever an earlier
		/// construction or IsRotary left in the statics, and a designer failure is traced rather
		/// than thrown.
		/// </summary>
		public SMTeachNeedle()
		{
			try
			{
				InitializeComponent();
			}
			catch (System.Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public SMTeachNeedle(IRemoteSM iRemote)
		{
			// Any exception in the body is swallowed without tracing, so statements after the
			// failing one (labels, tooltips) are simply skipped.
			try
			{
				InitializeComponent();
				ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Solid);

				// Assigned before IsRotary is read, so the product check uses this remote rather
				// than falling back to Autosampler(0).
				iRemoteSM = iRemote;

				// Rotary units have no Y axis and no Zp result, so those labels are hidden and the
				// Y jog buttons stay disabled.
				if (IsRotary)
				{
					// Only the rotary branch replaces the window caption; the XY branch keeps the
					// caption applied from the form resources.
					this.Text = Resources.GetString("TeachNeedle_DialogName");
					title = Resources.GetString("TeachNeedle_DialogName");

					XOffset = Resources.GetString("TeachNeedle_Xoffset_Rotary");
					printXOffset = Resources.GetString("SMTeachNeedle_ROffset");
					XPlusButton.Text = Resources.GetString("TeachNeedle_XPlusButton_Rotary");
					XMinusButton.Text = Resources.GetString("TeachNeedle_XMinusButton_Rotary");
					YPlusButton.Text = Resources.GetString("TeachNeedle_YPlusButton_Rotary");
					YMinusButton.Text = Resources.GetString("TeachNeedle_YMinusButton_Rotary");

					consoleLabel4.Visible = false;
					yResult.Visible = false;
					consoleLabel7.Visible = false;

					consoleLabel5.Visible = false;
					zpResult.Visible = false;
					consoleLabel8.Visible = false;

					YMinusButton.Enabled = false;
					YPlusButton.Enabled = false;

				}
				else
				{
					// title is the heading later used for the printed document, the printed result
					// text and the diagnostic log entry.
					title = Resources.GetString("CalibrateXYAndZPAxes");
					// consoleLabel3 keeps its designer text for the XY case; it is reassigned
					// below so both branches share one statement.
					XOffset = consoleLabel3.Text;
					printXOffset = Resources.GetString("SMTeachNeedle_XOffset");
				}

				// Shared label for the first result line: designer text on XY units, the rotary
				// offset caption on rotary units.
				consoleLabel3.Text = XOffset;

				// Tooltips name the keys that ProcessCmdKey maps to each button; they are set for
				// the Y buttons on rotary units as well, although those buttons stay disabled.
				keypadTooltip.SetToolTip(this.YPlusButton, Resources.GetString("SM_DownArrowKey"));
				keypadTooltip.SetToolTip(this.YMinusButton, Resources.GetString("SM_UpArrowKey"));
				keypadTooltip.SetToolTip(this.XPlusButton, Resources.GetString("SM_LeftArrowKey"));
				keypadTooltip.SetToolTip(this.XMinusButton, Resources.GetString("SM_RightArrowKey"));
				keypadTooltip.SetToolTip(this.xyZMinusButton, Resources.GetString("SM_PageUpKey"));
				keypadTooltip.SetToolTip(this.xyZPlusButton, Resources.GetString("SM_PageDownKey"));
			}
			catch (Exception)
			{
			}
		}

		#endregion

		/// <summary>
		/// Static, so IsRotary and XYZpCalXmlToText, which are also static, see the remote of the
		/// most recently constructed form.
		/// </summary>
		private static Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;

		/// <summary>
		/// Disposing components also releases the tooltip and timer created with it in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Every jog button, calibrateFoot, xySaveCalib and xyPrint start disabled, leaving only
		/// xyStartCalib and closeButton usable; closeButton is also the CancelButton, so Escape
		/// runs exit_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMTeachNeedle));
			this.FastRadioButton = new Talrelor.DALLENOR.ConsoleRadioButton();
			this.xyCalibSmallIncr = new Talrelor.DALLENOR.ConsoleRadioButton();
			this.XMinusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.XPlusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.YMinusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.YPlusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.xyZMinusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.xyZPlusButton = new Talrelor.DALLENOR.ConsoleButton();
			this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
			this.calibrateFoot = new Talrelor.DALLENOR.ConsoleButton();
			this.xySaveCalib = new Talrelor.DALLENOR.ConsoleButton();
			this.xyStartCalib = new Talrelor.DALLENOR.ConsoleButton();
			this.xyPrint = new Talrelor.DALLENOR.ConsoleButton();
			this.CommandDebug = new System.Windows.Forms.Label();
			this.CountDebug = new System.Windows.Forms.Label();
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.panel1 = new Talrelor.DALLENOR.ConsolePanel();
			this.zpResult = new Talrelor.DALLENOR.ConsoleLabel();
			this.yResult = new Talrelor.DALLENOR.ConsoleLabel();
			this.xResult = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel8 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel7 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel6 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel5 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel4 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consolePanel1 = new Talrelor.DALLENOR.ConsolePanel();
			this.button3 = new Talrelor.DALLENOR.ConsoleButton();
			this.button2 = new Talrelor.DALLENOR.ConsoleButton();
			this.button1 = new Talrelor.DALLENOR.ConsoleButton();
			this.consoleLabel9 = new Talrelor.DALLENOR.ConsoleLabel();
			this.keypadTooltip = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.FastRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xyCalibSmallIncr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.XMinusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.XPlusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.YMinusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.YPlusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xyZMinusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xyZPlusButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calibrateFoot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xySaveCalib)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xyStartCalib)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xyPrint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zpResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.yResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consolePanel1)).BeginInit();
			this.consolePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.button3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
			this.SuspendLayout();
			// 
			// FastRadioButton
			// 
			this.FastRadioButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.FastRadioButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Solid;
			this.FastRadioButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.FastRadioButton.Exclusive = false;
			this.FastRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.FastRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FastRadioButton.ForeColor = System.Drawing.Color.Navy;
			this.FastRadioButton.HasError = false;
			this.FastRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.FastRadioButton, "FastRadioButton");
			this.FastRadioButton.Name = "FastRadioButton";
			this.FastRadioButton.Offline = false;
			this.FastRadioButton.TabIndex = 2;
			this.FastRadioButton.UseVisualStyleBackColor = false;
			// 
			// xyCalibSmallIncr
			// 
			this.xyCalibSmallIncr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.xyCalibSmallIncr.Checked = true;
			this.xyCalibSmallIncr.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Solid;
			this.xyCalibSmallIncr.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.xyCalibSmallIncr.Exclusive = false;
			this.xyCalibSmallIncr.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.xyCalibSmallIncr.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.xyCalibSmallIncr.ForeColor = System.Drawing.Color.Navy;
			this.xyCalibSmallIncr.HasError = false;
			this.xyCalibSmallIncr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xyCalibSmallIncr, "xyCalibSmallIncr");
			this.xyCalibSmallIncr.Name = "xyCalibSmallIncr";
			this.xyCalibSmallIncr.Offline = false;
			this.xyCalibSmallIncr.TabIndex = 1;
			this.xyCalibSmallIncr.TabStop = true;
			this.xyCalibSmallIncr.UseVisualStyleBackColor = false;
			// 
			// XMinusButton
			// 
			this.XMinusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.XMinusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.XMinusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.XMinusButton.Enabled = false;
			this.XMinusButton.Exclusive = false;
			this.XMinusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.XMinusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.XMinusButton.ForeColor = System.Drawing.Color.Navy;
			this.XMinusButton.HasError = false;
			this.XMinusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.XMinusButton, "XMinusButton");
			this.XMinusButton.Name = "XMinusButton";
			this.XMinusButton.Offline = false;
			this.XMinusButton.TabIndex = 4;
			this.XMinusButton.TabStop = false;
			this.XMinusButton.UseVisualStyleBackColor = false;
			this.XMinusButton.Click += new System.EventHandler(this.XMinusButton_Click);
			// 
			// XPlusButton
			// 
			this.XPlusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.XPlusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.XPlusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.XPlusButton.Enabled = false;
			this.XPlusButton.Exclusive = false;
			this.XPlusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.XPlusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.XPlusButton.ForeColor = System.Drawing.Color.Navy;
			this.XPlusButton.HasError = false;
			this.XPlusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.XPlusButton, "XPlusButton");
			this.XPlusButton.Name = "XPlusButton";
			this.XPlusButton.Offline = false;
			this.XPlusButton.TabIndex = 3;
			this.XPlusButton.TabStop = false;
			this.XPlusButton.UseVisualStyleBackColor = false;
			this.XPlusButton.Click += new System.EventHandler(this.XPlusButton_Click);
			// 
			// YMinusButton
			// 
			this.YMinusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.YMinusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.YMinusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.YMinusButton.Enabled = false;
			this.YMinusButton.Exclusive = false;
			this.YMinusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.YMinusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.YMinusButton.ForeColor = System.Drawing.Color.Navy;
			this.YMinusButton.HasError = false;
			this.YMinusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.YMinusButton, "YMinusButton");
			this.YMinusButton.Name = "YMinusButton";
			this.YMinusButton.Offline = false;
			this.YMinusButton.TabIndex = 1;
			this.YMinusButton.TabStop = false;
			this.YMinusButton.UseVisualStyleBackColor = false;
			this.YMinusButton.Click += new System.EventHandler(this.YMinusButton_Click);
			// 
			// YPlusButton
			// 
			this.YPlusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.YPlusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.YPlusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.YPlusButton.Enabled = false;
			this.YPlusButton.Exclusive = false;
			this.YPlusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.YPlusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.YPlusButton.ForeColor = System.Drawing.Color.Navy;
			this.YPlusButton.HasError = false;
			this.YPlusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.YPlusButton, "YPlusButton");
			this.YPlusButton.Name = "YPlusButton";
			this.YPlusButton.Offline = false;
			this.YPlusButton.TabIndex = 5;
			this.YPlusButton.TabStop = false;
			this.YPlusButton.UseVisualStyleBackColor = false;
			this.YPlusButton.Click += new System.EventHandler(this.YPlusButton_Click);
			// 
			// xyZMinusButton
			// 
			this.xyZMinusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.xyZMinusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.xyZMinusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.xyZMinusButton.Enabled = false;
			this.xyZMinusButton.Exclusive = false;
			this.xyZMinusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.xyZMinusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.xyZMinusButton.ForeColor = System.Drawing.Color.Navy;
			this.xyZMinusButton.HasError = false;
			this.xyZMinusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xyZMinusButton, "xyZMinusButton");
			this.xyZMinusButton.Name = "xyZMinusButton";
			this.xyZMinusButton.Offline = false;
			this.xyZMinusButton.TabIndex = 2;
			this.xyZMinusButton.TabStop = false;
			this.xyZMinusButton.UseVisualStyleBackColor = false;
			this.xyZMinusButton.Click += new System.EventHandler(this.ZMinusButton_Click);
			// 
			// xyZPlusButton
			// 
			this.xyZPlusButton.BackColor = System.Drawing.Color.GreenYellow;
			this.xyZPlusButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.xyZPlusButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.xyZPlusButton.Enabled = false;
			this.xyZPlusButton.Exclusive = false;
			this.xyZPlusButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.xyZPlusButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.xyZPlusButton.ForeColor = System.Drawing.Color.Navy;
			this.xyZPlusButton.HasError = false;
			this.xyZPlusButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xyZPlusButton, "xyZPlusButton");
			this.xyZPlusButton.Name = "xyZPlusButton";
			this.xyZPlusButton.Offline = false;
			this.xyZPlusButton.TabIndex = 6;
			this.xyZPlusButton.TabStop = false;
			this.xyZPlusButton.UseVisualStyleBackColor = false;
			this.xyZPlusButton.Click += new System.EventHandler(this.ZPlusButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
			this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CloseButton;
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
			this.closeButton.TabIndex = 8;
			this.closeButton.UseVisualStyleBackColor = false;
			this.closeButton.Click += new System.EventHandler(this.exit_Click);
			// 
			// calibrateFoot
			// 
			this.calibrateFoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.calibrateFoot.BackColor = System.Drawing.Color.GreenYellow;
			this.calibrateFoot.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.calibrateFoot.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CloseButton;
			this.calibrateFoot.Enabled = false;
			this.calibrateFoot.Exclusive = false;
			this.calibrateFoot.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.calibrateFoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.calibrateFoot.ForeColor = System.Drawing.Color.Black;
			this.calibrateFoot.HasError = false;
			this.calibrateFoot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.calibrateFoot, "calibrateFoot");
			this.calibrateFoot.Name = "calibrateFoot";
			this.calibrateFoot.Offline = false;
			this.calibrateFoot.TabIndex = 6;
			this.calibrateFoot.UseVisualStyleBackColor = false;
			this.calibrateFoot.Click += new System.EventHandler(this.calibrateFoot_Click);
			// 
			// xySaveCalib
			// 
			this.xySaveCalib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.xySaveCalib.BackColor = System.Drawing.Color.GreenYellow;
			this.xySaveCalib.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.xySaveCalib.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CloseButton;
			this.xySaveCalib.Enabled = false;
			this.xySaveCalib.Exclusive = false;
			this.xySaveCalib.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.xySaveCalib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.xySaveCalib.ForeColor = System.Drawing.Color.Black;
			this.xySaveCalib.HasError = false;
			this.xySaveCalib.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xySaveCalib, "xySaveCalib");
			this.xySaveCalib.Name = "xySaveCalib";
			this.xySaveCalib.Offline = false;
			this.xySaveCalib.TabIndex = 7;
			this.xySaveCalib.UseVisualStyleBackColor = false;
			this.xySaveCalib.Click += new System.EventHandler(this.xySaveCalib_Click);
			// 
			// xyStartCalib
			// 
			this.xyStartCalib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.xyStartCalib.BackColor = System.Drawing.Color.GreenYellow;
			this.xyStartCalib.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.xyStartCalib.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CloseButton;
			this.xyStartCalib.Exclusive = false;
			this.xyStartCalib.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.xyStartCalib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.xyStartCalib.ForeColor = System.Drawing.Color.Black;
			this.xyStartCalib.HasError = false;
			this.xyStartCalib.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xyStartCalib, "xyStartCalib");
			this.xyStartCalib.Name = "xyStartCalib";
			this.xyStartCalib.Offline = false;
			this.xyStartCalib.TabIndex = 5;
			this.xyStartCalib.UseVisualStyleBackColor = false;
			this.xyStartCalib.Click += new System.EventHandler(this.xyStartCalib_Click);
			// 
			// xyPrint
			// 
			this.xyPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.xyPrint.BackColor = System.Drawing.Color.GreenYellow;
			this.xyPrint.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.xyPrint.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CloseButton;
			this.xyPrint.Enabled = false;
			this.xyPrint.Exclusive = false;
			this.xyPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.xyPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.xyPrint.ForeColor = System.Drawing.Color.Black;
			this.xyPrint.HasError = false;
			this.xyPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xyPrint, "xyPrint");
			this.xyPrint.Name = "xyPrint";
			this.xyPrint.Offline = false;
			this.xyPrint.TabIndex = 0;
			this.xyPrint.UseVisualStyleBackColor = false;
			this.xyPrint.Click += new System.EventHandler(this.xyPrint_Click);
			// 
			// CommandDebug
			// 
			this.CommandDebug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.CommandDebug, "CommandDebug");
			this.CommandDebug.Name = "CommandDebug";
			this.CommandDebug.TabIndex = 3;
			this.CommandDebug.Visible = false;
			// 
			// CountDebug
			// 
			this.CountDebug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.CountDebug, "CountDebug");
			this.CountDebug.Name = "CountDebug";
			this.CountDebug.TabIndex = 4;
			this.CountDebug.Visible = false;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Solid;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Primary;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 0;
			this.consoleLabel1.WordWrap = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.panel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.panel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Default;
			this.panel1.Controls.Add(this.zpResult);
			this.panel1.Controls.Add(this.yResult);
			this.panel1.Controls.Add(this.xResult);
			this.panel1.Controls.Add(this.consoleLabel8);
			this.panel1.Controls.Add(this.consoleLabel7);
			this.panel1.Controls.Add(this.consoleLabel6);
			this.panel1.Controls.Add(this.consoleLabel5);
			this.panel1.Controls.Add(this.consoleLabel4);
			this.panel1.Controls.Add(this.consoleLabel3);
			this.panel1.Controls.Add(this.consoleLabel2);
			this.panel1.Controls.Add(this.xyPrint);
			this.panel1.Exclusive = false;
			this.panel1.Font = new System.Drawing.Font("Courier New", 12F);
			this.panel1.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.panel1.Offline = false;
			this.panel1.RoundedCorners = true;
			this.panel1.TabIndex = 32;
			// 
			// zpResult
			// 
			this.zpResult.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.zpResult.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.zpResult.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SecondaryBold;
			this.zpResult.DecimalPlaces = -1;
			this.zpResult.Exclusive = false;
			this.zpResult.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.zpResult.ForeColor = System.Drawing.Color.Navy;
			this.zpResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.zpResult, "zpResult");
			this.zpResult.Name = "zpResult";
			this.zpResult.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.zpResult.Offline = false;
			this.zpResult.TabIndex = 42;
			this.zpResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.zpResult.WordWrap = false;
			// 
			// yResult
			// 
			this.yResult.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.yResult.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.yResult.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SecondaryBold;
			this.yResult.DecimalPlaces = -1;
			this.yResult.Exclusive = false;
			this.yResult.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.yResult.ForeColor = System.Drawing.Color.Navy;
			this.yResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.yResult, "yResult");
			this.yResult.Name = "yResult";
			this.yResult.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.yResult.Offline = false;
			this.yResult.TabIndex = 41;
			this.yResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.yResult.WordWrap = false;
			// 
			// xResult
			// 
			this.xResult.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.xResult.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.xResult.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SecondaryBold;
			this.xResult.DecimalPlaces = -1;
			this.xResult.Exclusive = false;
			this.xResult.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.xResult.ForeColor = System.Drawing.Color.Navy;
			this.xResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xResult, "xResult");
			this.xResult.Name = "xResult";
			this.xResult.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.xResult.Offline = false;
			this.xResult.TabIndex = 40;
			this.xResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.xResult.WordWrap = false;
			// 
			// consoleLabel8
			// 
			this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.consoleLabel8.DecimalPlaces = -1;
			this.consoleLabel8.Exclusive = false;
			this.consoleLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
			this.consoleLabel8.Name = "consoleLabel8";
			this.consoleLabel8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel8.Offline = false;
			this.consoleLabel8.TabIndex = 39;
			this.consoleLabel8.WordWrap = false;
			// 
			// consoleLabel7
			// 
			this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.consoleLabel7.DecimalPlaces = -1;
			this.consoleLabel7.Exclusive = false;
			this.consoleLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel7.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
			this.consoleLabel7.Name = "consoleLabel7";
			this.consoleLabel7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel7.Offline = false;
			this.consoleLabel7.TabIndex = 38;
			this.consoleLabel7.WordWrap = false;
			// 
			// consoleLabel6
			// 
			this.consoleLabel6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel6.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel6.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.consoleLabel6.DecimalPlaces = -1;
			this.consoleLabel6.Exclusive = false;
			this.consoleLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel6.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel6, "consoleLabel6");
			this.consoleLabel6.Name = "consoleLabel6";
			this.consoleLabel6.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel6.Offline = false;
			this.consoleLabel6.TabIndex = 37;
			this.consoleLabel6.WordWrap = false;
			// 
			// consoleLabel5
			// 
			this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.consoleLabel5.DecimalPlaces = -1;
			this.consoleLabel5.Exclusive = false;
			this.consoleLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel5.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
			this.consoleLabel5.Name = "consoleLabel5";
			this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel5.Offline = false;
			this.consoleLabel5.TabIndex = 36;
			this.consoleLabel5.WordWrap = false;
			// 
			// consoleLabel4
			// 
			this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.consoleLabel4.DecimalPlaces = -1;
			this.consoleLabel4.Exclusive = false;
			this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
			this.consoleLabel4.Name = "consoleLabel4";
			this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel4.Offline = false;
			this.consoleLabel4.TabIndex = 35;
			this.consoleLabel4.WordWrap = false;
			// 
			// consoleLabel3
			// 
			this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Instructions;
			this.consoleLabel3.DecimalPlaces = -1;
			this.consoleLabel3.Exclusive = false;
			this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
			this.consoleLabel3.Name = "consoleLabel3";
			this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel3.Offline = false;
			this.consoleLabel3.TabIndex = 34;
			this.consoleLabel3.WordWrap = false;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PanelHeader;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.consoleLabel2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 33;
			this.consoleLabel2.WordWrap = false;
			// 
			// consolePanel1
			// 
			this.consolePanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consolePanel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consolePanel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SecondaryBold;
			this.consolePanel1.Controls.Add(this.button3);
			this.consolePanel1.Controls.Add(this.button2);
			this.consolePanel1.Controls.Add(this.button1);
			this.consolePanel1.Controls.Add(this.XMinusButton);
			this.consolePanel1.Controls.Add(this.XPlusButton);
			this.consolePanel1.Controls.Add(this.YMinusButton);
			this.consolePanel1.Controls.Add(this.YPlusButton);
			this.consolePanel1.Controls.Add(this.xyZMinusButton);
			this.consolePanel1.Controls.Add(this.xyZPlusButton);
			this.consolePanel1.Controls.Add(this.consoleLabel9);
			this.consolePanel1.Exclusive = false;
			this.consolePanel1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.consolePanel1.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.consolePanel1, "consolePanel1");
			this.consolePanel1.Name = "consolePanel1";
			this.consolePanel1.Offline = false;
			this.consolePanel1.RoundedCorners = true;
			this.consolePanel1.TabIndex = 33;
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.GreenYellow;
			this.button3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.button3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.button3.Enabled = false;
			this.button3.Exclusive = false;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.button3.ForeColor = System.Drawing.Color.Navy;
			this.button3.HasError = false;
			this.button3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.button3, "button3");
			this.button3.Name = "button3";
			this.button3.Offline = false;
			this.button3.TabIndex = 9;
			this.button3.TabStop = false;
			this.button3.UseVisualStyleBackColor = false;
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.GreenYellow;
			this.button2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.button2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.button2.Enabled = false;
			this.button2.Exclusive = false;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.button2.ForeColor = System.Drawing.Color.Navy;
			this.button2.HasError = false;
			this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.Offline = false;
			this.button2.TabIndex = 8;
			this.button2.TabStop = false;
			this.button2.UseVisualStyleBackColor = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.GreenYellow;
			this.button1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.button1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InstructionHeader;
			this.button1.Enabled = false;
			this.button1.Exclusive = false;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.button1.ForeColor = System.Drawing.Color.Navy;
			this.button1.HasError = false;
			this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Offline = false;
			this.button1.TabIndex = 7;
			this.button1.TabStop = false;
			this.button1.UseVisualStyleBackColor = false;
			// 
			// consoleLabel9
			// 
			this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Third;
			this.consoleLabel9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PanelHeader;
			this.consoleLabel9.DecimalPlaces = -1;
			this.consoleLabel9.Exclusive = false;
			this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.consoleLabel9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
			this.consoleLabel9.Name = "consoleLabel9";
			this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.AlwaysShowDecimal;
			this.consoleLabel9.Offline = false;
			this.consoleLabel9.TabIndex = 0;
			this.consoleLabel9.WordWrap = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// SMTeachNeedle
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(432, 270);
			this.ControlBox = false;
			this.Controls.Add(this.consolePanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.consoleLabel1);
			this.Controls.Add(this.CountDebug);
			this.Controls.Add(this.CommandDebug);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.xyStartCalib);
			this.Controls.Add(this.calibrateFoot);
			this.Controls.Add(this.xySaveCalib);
			this.Controls.Add(this.xyCalibSmallIncr);
			this.Controls.Add(this.FastRadioButton);
			this.Name = "SMTeachNeedle";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			resources.ApplyResources(this, "$this");
			this.Deactivate += new System.EventHandler(this.SMTeachNeedle_Deactivate);
			this.Activated += new System.EventHandler(this.SMTeachNeedle_Activated);
			((System.ComponentModel.ISupportInitialize)(this.FastRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xyCalibSmallIncr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.XMinusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.XPlusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.YMinusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.YPlusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xyZMinusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xyZPlusButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.calibrateFoot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xySaveCalib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xyStartCalib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xyPrint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zpResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.yResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consolePanel1)).EndInit();
			this.consolePanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.button3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The product is looked up on every access. If iRemoteSM is still null, the first
		/// autosampler is used, and any failure in the lookup counts as non-rotary.
		/// </summary>
		private static bool IsRotary
		{
			get
			{
				try
				{
					// This assigns the static shared by all instances, so a later constructor call
					// with its own remote replaces it for every open form.
					if (iRemoteSM == null)
						iRemoteSM = Globals.Remote.RemoteSystem.Autosampler(0) as IRemoteSM;
					// The product id is resolved from the remote's name each time the property is
					// read, so callers that read it repeatedly repeat the lookup.
					ServerLibEnum.ProductId productId = SMGlobals.Compat(iRemoteSM.Name).ProductID;
					// The five listed product ids return true; every other id returns false.
					switch (productId)
					{
						case ServerLibEnum.ProductId.RMT_CPSM_FL_PID:
						case ServerLibEnum.ProductId.RMT_CPSM_BIO_FL_PID:
						case ServerLibEnum.ProductId.RMT_CPSM_DI_PID:
						case ServerLibEnum.ProductId.RMT_CPSM_BIO_DI_PID:
						case ServerLibEnum.ProductId.RMT_CPSM_NANO_FL_PID:
							return true;
						default:
							return false;
					}
				}
				catch { return false; }
			}
		}
		#endregion

		/// <summary>
		/// Event handler for the exit (Done) button. Closes the form.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void exit_Click(object sender, System.EventArgs e)
		{
			// Closing mid-calibration resets the autosampler so that it does not stay in
			// calibration mode.
			if (resetRequired) ResetInstrument();
			// Runs after any reset, so the autosampler leaves calibration mode before the form
			// goes away.
			Close();
		}

		/// <summary>
		/// Event handlers for the XYZ+ and - buttons. Jog
		/// the needle along the matching axis in the
		/// direction indicated by the button pressed.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void XPlusButton_Click(object sender, System.EventArgs e)
		{
			// The command text is set before XYMoveX, so it changes even when the move is
			// suppressed.
			CommandDebug.Text = Resources.GetString("SM_TeachNeedleXPlus");
			XYMoveX(true);
		}
		private void XMinusButton_Click(object sender, System.EventArgs e)
		{
			CommandDebug.Text = Resources.GetString("SM_TeachNeedleXMinus");
			XYMoveX(false);
		}
		private void YPlusButton_Click(object sender, System.EventArgs e)
		{
			CommandDebug.Text = Resources.GetString("SM_TeachNeedleYPlus");
			XYMoveY(true);
		}
		private void YMinusButton_Click(object sender, System.EventArgs e)
		{
			CommandDebug.Text = Resources.GetString("SM_TeachNeedleYMinus");
			XYMoveY(false);
		}
		private void ZPlusButton_Click(object sender, System.EventArgs e)
		{
			CommandDebug.Text = Resources.GetString("SM_TeachNeedleZPlus");
			XYMoveZ(true);
		}
		private void ZMinusButton_Click(object sender, System.EventArgs e)
		{
			CommandDebug.Text = Resources.GetString("SM_TeachNeedleZMinus");
			XYMoveZ(false);
		}

		/// <summary>
		/// Triggers a move in the plate axis either smallIncr or full 1mm
		/// depending on which radio button is checked. Direction of the
		/// move is controlled by the posDirection argument.
		/// </summary>
		/// <param name="posDirection">True is positive move, false is negative.</param>
		private void XYMoveX(bool posDirection)
		{
			// Jog steps are 0.1 or 1.0 signed by direction. For example, a small step in the
			// negative direction sends -0.1.
			if (!disableXYMove)
			{
				// For example, with the small step unchecked and posDirection false, the call
				// sends -1.0 on the X axis.
				if (xyCalibSmallIncr.Checked)
					iRemoteSM.JogForCalibrateXY(Axes.XAxis, UnitMultiplier(posDirection) * POINT_ONE_MM);
				else
					iRemoteSM.JogForCalibrateXY(Axes.XAxis, UnitMultiplier(posDirection) * ONE_POINT_ZERO_MM);
			}
		}

		/// <summary>
		/// Triggers a move in the tray axis either smallIncr or full 1mm
		/// depending on which radio button is checked. Direction of the
		/// move is controlled by the posDirection argument.
		/// </summary>
		/// <param name="posDirection">True is positive move, false is negative.</param>
		private void XYMoveY(bool posDirection)
		{
			// Same step and direction rule as XYMoveX, applied to the Y axis; disableXYMove blocks
			// it after the Z foot step.
			if (!disableXYMove)
			{
				if (xyCalibSmallIncr.Checked)
					iRemoteSM.JogForCalibrateXY(Axes.YAxis, UnitMultiplier(posDirection) * POINT_ONE_MM);
				else
					iRemoteSM.JogForCalibrateXY(Axes.YAxis, UnitMultiplier(posDirection) * ONE_POINT_ZERO_MM);
			}
		}

		/// <summary>
		/// Triggers a move in the needle axis either smallIncr or full 1mm
		/// depending on which radio button is checked. Direction of the
		/// move is controlled by the posDirection argument.
		/// </summary>
		/// <param name="posDirection">True is positive move, false is negative.</param>
		private void XYMoveZ(bool posDirection)
		{
			// Same step and direction rule as XYMoveX, applied to the Z axis.
			if (!disableXYMove)
			{
				if (xyCalibSmallIncr.Checked)
					iRemoteSM.JogForCalibrateXY(Axes.ZAxis, UnitMultiplier(posDirection) * POINT_ONE_MM);
				else
					iRemoteSM.JogForCalibrateXY(Axes.ZAxis, UnitMultiplier(posDirection) * ONE_POINT_ZERO_MM);
			}
		}

		/// <summary>
		/// Jogs the needle down to the surface to determine 
		/// the needle offset in Z. Makes a call to the server
		/// to perform the move.
		/// </summary>
		private void XYCalibrateZFoot()
		{
			// A downward move of 101 units is sent as a single jog, and the server is expected to
			// stop the needle at the surface; the measured height comes back through
			// GetCalibrateXYZpResults.
			iRemoteSM.JogForCalibrateXY(Axes.ZAxis, UnitMultiplier(false) * 101.0f);
		}

		/// <summary>
		/// Converts bool direction helper to proper unit multiplier.
		/// </summary>
		/// <param name="positive">Move direction. True is positive, false is negative.</param>
		/// <returns>Multiplication coefficient.</returns>
		private float UnitMultiplier(bool positive) 
		{
			// Example: UnitMultiplier(false) * 0.1f gives -0.1f.
			if (positive) return 1f;
			else return -1f;
		}

		/// <summary>
		/// Event handler for "start calibration step" button. Calls
		/// iRemoteSM to start the XY calibration.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void xyStartCalib_Click(object sender, System.EventArgs e)
		{
			// Stays false when the operator cancels, in which case nothing is disabled and no
			// command is sent.
			bool iSayOk = false;
			// The two branches differ only in the warning text shown to the operator.
			if (IsRotary)
			{
				iSayOk = (AcquityMessageBox.Show((int)AppliesTo.XYZpCalibration,
					Resources.GetString("WarningAboutNeedleStartingToMove") +
					Resources.GetString("WarningAboutMechFailure_RemovePlates") +
					Resources.GetString("CalibrationPinShouldBeInPlace"),
					Resources.GetString("Warning"),
					MessageBoxButtons.OKCancel,
					AcquityMessageBox.MessageType.Warning) == DialogResult.OK);
			}
			else
			{
				iSayOk = (AcquityMessageBox.Show((int)AppliesTo.XYZpCalibration,
					Resources.GetString("WarningAboutNeedleStartingToMove") +
					Resources.GetString("WarningAboutMechFailure_RemovePlatesAndTrays") +
					Resources.GetString("TeachBlockShouldBeInPlace"),
					Resources.GetString("Warning"),
					MessageBoxButtons.OKCancel,
					AcquityMessageBox.MessageType.Warning) == DialogResult.OK);
			}
			if (iSayOk)
			{
				// Disabled before the server call and never enabled again in this form, so one
				// calibration can be started per form instance.
				xyStartCalib.Enabled = false;
				EnableControlsForXYCalib(false);
				// The jog controls stay disabled until timer1 has counted countDown down to zero;
				// see timer1_Tick.
				// The results are cleared, resetRequired is set and the timer is started only when
				// the server accepts the start. A refused start leaves the jog controls disabled.
				if (iRemoteSM.StartXYCalibration())
				{
					timer1.Enabled = true;
					xResult.Text = "";
					yResult.Text = "";
					zpResult.Text = "";
					// resetRequired both gates keyboard jogging in ProcessCmdKey and makes the
					// Close button reset the autosampler.
					resetRequired = true;
					disableXYMove = false;
				}
			}
		}

		/// <summary>
		/// Event handler for Save Calibration button. Makes a call to tell the
		/// server to save the newly calibrated needle offset values and writes
		/// the calibration results to the log. Only executes if the user
		/// confirms the save.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void xySaveCalib_Click(object sender, System.EventArgs e)
		{
			// Every failure here, including the empty-result case below, is traced with
			// SAVECLICKERROR and not shown to the operator.
			try
			{
				if (AcquityMessageBox.Show(Resources.GetString("SM_SaveXYCalibration_Prompt"),
						Resources.GetString("SM_XYCalibration"), MessageBoxButtons.YesNo,
						AcquityMessageBox.MessageType.Caution) == DialogResult.Yes)
				{
					// The OK result is ignored; the dialog only pauses until the operator
					// acknowledges the pin removal.
					if (AcquityMessageBox.Show((int)AppliesTo.XYZpCalibration, Resources.GetString("CalUserMsg_RemovePin"),
						Resources.GetString("Warning"),MessageBoxButtons.OK,
						AcquityMessageBox.MessageType.Warning) == DialogResult.OK) { }

					// Jog controls and the save button are turned off before the save command so
					// that no further moves or saves can be issued.
					EnableControlsForXYCalib(false);
					xySaveCalib.Enabled = false;
					// After a save, closing the form does not reset the instrument, and arrow keys
					// stop jogging.
					resetRequired = false;
					// Tells the server to store the offsets found during this calibration.
					iRemoteSM.CalibrateXY();				

					// xyCalXml is not fetched again here; the half-second wait is followed by a
					// check of the value read during the Z foot step.
					Thread.Sleep(500);
					xyPrint.Enabled = false;
					// If the Z foot step returned nothing, the throw below skips logging and
					// xyPrint stays disabled.
					if (xyCalXml != null && xyCalXml != "")
					{
						xyPrint.Enabled = true;
						// The log entry is written under title with the autosampler name and the
						// raw result XML.
						LogWriter xyXMLDataLogWriter = new LogWriter(Globals.Remote.RemoteSystem.GetContext());

						//write the calibration results to the log
						xyXMLDataLogWriter.Diagnostic(title, iRemoteSM.AutosamplerName, xyCalXml);					
					}
					else
						throw new Exception(NULLVALEMPTYSTR);
                }
			}
			catch(System.Exception ex)
			{
				TraceLog.WriteException(ex, SAVECLICKERROR);
			}
		}
       
		/// <summary>
		/// Enable or disables the control used when calibrating XY or Zp.
		/// </summary>
		/// <param name="enable">True - enabled. false - disabled.</param>
		private void EnableControlsForXYCalib(bool enable)
		{
			// X and Z jog buttons always follow the argument.
			this.XPlusButton.Enabled = enable;
			this.XMinusButton.Enabled = enable;
			// Rotary units keep the Y buttons disabled regardless of the enable argument.
			if (IsRotary)
			{
				this.YPlusButton.Enabled = false;
				this.YMinusButton.Enabled = false;
			}
			else
			{
				this.YPlusButton.Enabled = enable;
				this.YMinusButton.Enabled = enable;
			}
			this.xyZMinusButton.Enabled = enable;
			this.xyZPlusButton.Enabled = enable;
			// The foot button is enabled together with the jog buttons, so the Z foot step becomes
			// available only after the timer delay.
			this.calibrateFoot.Enabled = enable;
		}

		/// <summary>
		/// Helper method that resets the instrument.
		/// </summary>
		private void ResetInstrument()
		{
			// resetRequired is cleared only after the reset call returns; if the call throws, the
			// flag stays set.
			iRemoteSM.ResetAutosampler();
			resetRequired = false;
		}

		/// <summary>
		/// Traps keystrokes
		/// </summary>
		/// <param name="msg">-</param>
		/// <param name="keyData">-</param>
		/// <returns>-</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Stays false for keys that are not mapped or are blocked, so they are handled
			// normally.
			bool result = false;

			// count and CountDebug only track key traffic; CountDebug is created hidden.
			count++;
			
			CountDebug.Text = count.ToString();

			// Keys are only intercepted while a calibration is in progress. Otherwise returning
			// false lets the form handle them normally.
			if (resetRequired && XPlusButton.Enabled)
			{
				// XPlusButton.Enabled is false during the start-up delay and after the Z foot
				// step, so keys cannot jog the needle at those times either.
				switch (keyData)
				{
					// Left and Right map to X+ and X- respectively, matching the tooltips set in
					// the constructor. Up and PageUp map to the minus direction.
					case Keys.Left:
						CommandDebug.Text = Resources.GetString("SM_TeachNeedleXPlus");
						XYMoveX(true);
						result = true;
						break;
					case Keys.Right:
						CommandDebug.Text = Resources.GetString("SM_TeachNeedleXMinus");
						XYMoveX(false);
						result = true;
						break;
					case Keys.Up:
						// Checking the Y button state keeps Up and Down from jogging a rotary
						// unit, and leaves the key unhandled there.
						if (!YMinusButton.Enabled) break;
						CommandDebug.Text = Resources.GetString("SM_TeachNeedleYMinus");
						XYMoveY(false);
						result = true;
						break;
					case Keys.Down:
						if (!YPlusButton.Enabled) break;
						CommandDebug.Text = Resources.GetString("SM_TeachNeedleYPlus");
						XYMoveY(true);
						result = true;
						break;
					case Keys.PageUp:
						CommandDebug.Text = Resources.GetString("SM_TeachNeedleZMinus");
						XYMoveZ(false);
						result = true;
						break;
					case Keys.PageDown:
						CommandDebug.Text = Resources.GetString("SM_TeachNeedleZPlus");
						XYMoveZ(true);
						result = true;
						break;
					default:
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Event handler for "Calibrate Z Foot" button. Triggers the
		/// needle move to calibrate Z needle height.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void calibrateFoot_Click(object sender, System.EventArgs e)
		{
			// Cancelling leaves every control as it was, so the operator can keep jogging.
			DialogResult m = AcquityMessageBox.Show((int)AppliesTo.XYZpCalibration, Resources.GetString("WarningAboutNeedleStartingToMove"),
				Resources.GetString("Warning"),
				MessageBoxButtons.OKCancel,
				AcquityMessageBox.MessageType.Warning);
			if (m == DialogResult.OK)
			{
				// to prevent moving the needle any further after it has already calibrated Z
				XPlusButton.Enabled = false;
				XMinusButton.Enabled = false;
				YPlusButton.Enabled = false;
				YMinusButton.Enabled = false;
				xyZMinusButton.Enabled = false;
				xyZPlusButton.Enabled = false;
				// Once this is set, the jog methods ignore both button clicks and arrow keys until
				// the form is reopened, because nothing in this form sets it back to false.
				disableXYMove = true;

				// Sent only after all jog buttons are disabled and disableXYMove is set.
				XYCalibrateZFoot();

				//Required to allow the server time to complete the parsing of the command's results before reading them
				System.Threading.Thread.Sleep(3000);

				// Print stays disabled unless non-empty results arrive below.
				xyPrint.Enabled = false;

				// Cleared before the call so that stale results from an earlier run are never
				// shown or saved if the server returns nothing.
				xyCalXml = "";
				//get results
				iRemoteSM.GetCalibrateXYZpResults(out xyCalXml);

				if (xyCalXml != null && xyCalXml != "")
				{
					xyPrint.Enabled = true;

					XmlDocument doc = new XmlDocument();
					// With no resolver, external entities and DTDs referenced by the server's XML
					// are not fetched.
					doc.XmlResolver = null;
					doc.LoadXml(xyCalXml);
					XmlNode root = doc.DocumentElement;

					// Display the actual offsets
					if (!IsRotary)
					{
						// A missing element makes the indexer return null and throws; this handler
						// has no catch.
						xResult.Text = root["XOffset"].InnerText;
						yResult.Text = root["YOffset"].InnerText;
						// On XY units the three offsets go to the X, Y and Zp labels.
						zpResult.Text = root["ZpOffset"].InnerText;
					}
					else
					{
						// Rotary results carry the offset in the YOffset element, shown in the
						// first result label under the rotary caption.
						xResult.Text = root["YOffset"].InnerText;
					}
				}	
				// Enabled even when no results were returned; xySaveCalib_Click then hits its
				// empty-result check after sending the save.
				xySaveCalib.Enabled = true;
			}
		}

		/// <summary>
		/// Get string to match legacy SM.
		/// </summary>
		/// <returns></returns>
		private string GetPrintHeader()
		{
			// Builds up to three header parts from resource format strings followed by a line
			// break, for AcquityPrintDocument.
			StringBuilder sb = new StringBuilder();

			string user = Globals.User;
			string systemType = Globals.systemStyle.Name;
			string instrumentName = iRemoteSM.AutosamplerName;

			// Globals.User, the system style name and AutosamplerName must be non-null, or Length
			// throws. Each part is only added when it is non-empty.
			if (user.Length > 0)
			{
				sb.AppendFormat(Resources.GetString("PrintHeader_User"), user);
			}
			if (systemType.Length > 0)
			{
				sb.AppendFormat(Resources.GetString("PrintHeader_System"), systemType);
			}
			if (instrumentName.Length > 0)
			{
				sb.AppendFormat(Resources.GetString("PrintHeader_Instrument"), instrumentName);
			}

			// Added even when all three parts are empty, so the header is never an empty string.
			sb.Append("\r\n");
			return sb.ToString();
		}

		/// <summary>
		/// Event handler for xyPrint button.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void xyPrint_Click(object sender, System.EventArgs e)
		{
			// Convert the XML to text.
			string format = XmlToText(xyCalXml);

			// Example: with an empty system style name, the header holds only the user and
			// instrument parts and the trailing line break.
			string header = GetPrintHeader();

			// Call the print dialog so user can choose a printer.
			AcquityPrintDocument pd = new AcquityPrintDocument(title, header);
			pd.AddText(format);

			System.Windows.Forms.PrintDialog myPrintDialog = new System.Windows.Forms.PrintDialog();
			myPrintDialog.Document = pd;
			// Nothing is printed if the dialog is cancelled.
			DialogResult dr = myPrintDialog.ShowDialog();
			if (dr == DialogResult.OK)
			{
				// The chosen printer settings are copied onto the document before Print is called.
				pd.PrinterSettings = myPrintDialog.PrinterSettings;
				pd.Print();
			}
		}

		/// <summary>
		/// Converts the calibration results into a text display for
		/// printing and logging.
		/// </summary>
		/// <param name="resultsRoot">The results as an XmlNode.</param>
		/// <returns>The results as a text string.</returns>
		private static string XYZpCalXmlToText(XmlNode resultsRoot)
		{
			StringBuilder sb = new StringBuilder();

			// The first line uses the static title, which reflects the most recently constructed
			// form.
			sb.AppendFormat(Resources.GetString("SM_ResultParameters"),
				Resources.GetString("SM_SAMPMAN"), title);

			// Element choice matches calibrateFoot_Click: three offsets on XY units, YOffset alone
			// on rotary units.
			if (!IsRotary)
			{
				// A missing element throws here, and XmlToText then falls back to returning the
				// raw XML.
				sb.AppendFormat(Resources.GetString("SMTeachNeedle_XOffset"), resultsRoot["XOffset"].InnerText);
				sb.AppendFormat(Resources.GetString("SMTeachNeedle_YOffset"), resultsRoot["YOffset"].InnerText);
				sb.AppendFormat(Resources.GetString("SMTeachNeedle_ZpOffset"), resultsRoot["ZpOffset"].InnerText);
			}
			else
				sb.AppendFormat(Resources.GetString("SMTeachNeedle_ROffset"), resultsRoot["YOffset"].InnerText);

			return sb.ToString();
		}

		/// <summary>
		/// Converts the results xml to a user friendly txt format.
		/// </summary>
		/// <param name="xmlIn">The results in XML.</param>
		/// <returns>The results in a text string.</returns>
		public static string XmlToText(string xmlIn)
		{
			try
			{
				// Load the xml into the xml parser
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				// Throws on null or malformed input, which is caught below.
				doc.LoadXml(xmlIn);
				XmlNode root = doc.DocumentElement;
				string rootName = root.Name;
				// The expected root element name comes from the identity information rather than a
				// fixed string.
				IdentityInfo card = Identity.Info();
				// The root name is compared with the identity card's mapping of the results
				// element. Any other root, or a parse failure, returns the input XML unchanged.
				if (rootName == card.RootElement("XYZpCalibrationResults"))
				    return XYZpCalXmlToText(root);
			}
			catch (Exception ex)
			{
				// Tracing is the only handling; the caller still receives xmlIn.
				TraceLog.WriteException(ex, "Error in SMTeachNeedle.XmlToText");
			}

			// Null or malformed input is traced and returned as is, so the print output may be raw
			// XML or empty.
			return xmlIn;
		}

		/// <summary>
		/// Event handler for form activation. Sets the help file name.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void SMTeachNeedle_Activated(object sender, System.EventArgs e)
		{
			// The current help topic is saved on activation so that Deactivate can restore it.
			F1HelpFilter.GetHelpID(ref filename, ref keyword);
			// Points F1 help at the needle calibration topic while this form is active.
			F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, "/maintaining_the_sample_manager_and_organizer/calibrating_the_sm_needle_axes.htm");
		}

		/// <summary>
		/// Event handler for form deactivation. Resets the help file name.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void SMTeachNeedle_Deactivate(object sender, System.EventArgs e)
		{
			// Restores the topic captured in SMTeachNeedle_Activated.
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}

		/// <summary>
		/// Uses a countdown timer to keep the jog controls disabled for
		/// a short period of time (eight seconds) after XY calibration
		/// has started. This prevents runaway needle issues.
		/// </summary>
		/// <param name="sender">-</param>
		/// <param name="e">-</param>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// countDown is never reset, so the eight-tick delay before the jog controls are
			// enabled only happens on the first start within this form instance. At the 1000 ms
			// interval that is eight seconds.
			countDown--;
			// The timer is stopped at exactly zero, so countDown never goes below zero.
			if (countDown == 0)
			{
				timer1.Enabled = false;
				// Enables the jog and foot controls, which are first usable at this point.
				EnableControlsForXYCalib(true);
			}					
		}

		/// <summary>
		/// Jog step magnitudes; UnitMultiplier supplies the sign.
		/// </summary>
		private const float	POINT_ONE_MM			= 0.1f;
		private const float	ONE_POINT_ZERO_MM		= 1.0f;
		private const int	XYCALIBINDEX			= 0;
		private const int	ZCALIBINDEX				= 1;

		/// <summary>
		/// These are static and set by the constructor, so they hold the values for the most
		/// recently constructed form. XYZpCalXmlToText reads title.
		/// </summary>
		private static string	title;
		private static string	XOffset;
		private static string	printXOffset;

		/// <summary>
		/// Resolved from resources when each form is created, before the constructor body runs.
		/// </summary>
		private string		NULLVALEMPTYSTR = Resources.GetString("SM_NullValueOrEmptyStringAsResults");
		private string		SAVECLICKERROR = "Error in SMTeachNeedle.xySaveCalib_Click";

		/// <summary>
		/// Filled by calibrateFoot_Click and read by xySaveCalib_Click and xyPrint_Click; it stays
		/// null until a Z foot step runs.
		/// </summary>
		private string		xyCalXml;
		/// <summary>
		/// Set by calibrateFoot_Click; while true every jog method returns without sending a
		/// command.
		/// </summary>
		private bool		disableXYMove = false;
		private int			count = 0;
		/// <summary>
		/// Ticks of timer1 to wait before the jog controls are enabled; eight ticks at 1000 ms is
		/// eight seconds.
		/// </summary>
		private int			countDown = 8;
		/// <summary>
		/// Set when the server accepts a start and cleared by a save or by ResetInstrument; while
		/// set, Close resets the autosampler.
		/// </summary>
		private bool		resetRequired = false;
	}
}
