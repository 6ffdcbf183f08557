/*
 * Shows a sample manager schematic with sensor LEDs for the X, Y, Z and ZP axes, the current
 * needle position, and clickable labels that send diagnostic axis moves or needle moves through
 * SMGlobals.Compat, keyed by the remote object's name. A RealtimeThread drives the refresh in two
 * steps. realtimeThread_RealTimeThreadEvent fetches a status XML string, and
 * realtimeThread_DisplayStatusDataEvent parses it on the UI thread to set the LEDs, the exclusive
 * state and the toolbar activate button. Updates run only from Activated until Deactivate, and
 * deactivation also gives up interactive control and resets the autosampler. Each move first needs
 * OK in a choice dialog, then passes ShowSafetyWarning, which reuses one warning dialog so its
 * hide choice carries over between moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Menus;
using AcquitySMServerLib;
using DockingManager = Crownwood.DotNetMagic.Docking.DockingManager;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Sample manager schematic view with its motor axes, sensors and needle locations
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SMSchematicFormXY : ConsoleForm
	{
		#region Designer generated code
		private Talrelor.DALLENOR.ConsoleLabel label3;
		private Talrelor.DALLENOR.ConsoleLabel label4;
		private Talrelor.DALLENOR.ConsoleLabel label5;
		private Talrelor.DALLENOR.ConsoleLabel label6;
		private Talrelor.DALLENOR.ConsoleLabel label7;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel1;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel2;
		/// <summary>
		/// The four motor labels are clickable; each opens a choice dialog for moving that axis,
		/// while the LED fields below only reflect sensor state read from the status XML.
		/// </summary>
		private Talrelor.DALLENOR.ConsoleLabel XMotor;
		private Talrelor.DALLENOR.ConsoleLabel YMotor;
		private Talrelor.DALLENOR.ConsoleLabel ZPMotor;
		private Talrelor.DALLENOR.ConsoleLabel ZMotor;
		/// <summary>
		/// Each location label opens the same needle dialog with its own entry preselected; the
		/// entry the user confirms, not the label clicked, decides the move.
		/// </summary>
		private Talrelor.DALLENOR.ConsoleLabel UpLocation;
		private Talrelor.DALLENOR.ConsoleLabel PlateLocation;
		private Talrelor.DALLENOR.ConsoleLabel WashLocation;
		private Talrelor.DALLENOR.ConsoleLabel SealLocation;
		private Talrelor.DALLENOR.ConsoleLabel V1Location;
		private Talrelor.DALLENOR.ConsoleLabel V2Location;
		private Talrelor.DALLENOR.ConsoleLabel V3Location;
		private Talrelor.DALLENOR.ConsoleLabel V4Location;
		private Talrelor.DALLENOR.ConsoleLabel DrainLocation;
		private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
		private Talrelor.DALLENOR.RealtimeThread realtimeThread;
		private System.Drawing.Bitmap sensorOnBm;
		private Talrelor.DALLENOR.ConsoleStatusLED XHomeLED;
		private Talrelor.DALLENOR.ConsoleStatusLED YHomeLED;
		private Talrelor.DALLENOR.ConsoleStatusLED XReferenceLED;
		private Talrelor.DALLENOR.ConsoleStatusLED ZPPlateLED;
		private Talrelor.DALLENOR.ConsoleStatusLED ZPHomeLED;
		private Talrelor.DALLENOR.ConsoleLabel ZHome;
		private Talrelor.DALLENOR.ConsoleStatusLED ZHomeLED;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Talrelor.DALLENOR.ConsoleLabel label1;
		private Talrelor.DALLENOR.ConsoleLabel label2;
		private Talrelor.DALLENOR.ConsolePanel ledPanel;
		private Talrelor.DALLENOR.ConsoleLabel autosamplerState;
		private Talrelor.DALLENOR.ConsoleLabel power;
		private Talrelor.DALLENOR.ConsoleStatusLED powerLed;
		private Talrelor.DALLENOR.ConsoleStatusLED statusLed;
		private System.Drawing.Bitmap sensorOffBm;
		/// <summary>
		/// Set by the cast in the parameterized constructor and used for the menu and for SetLeds
		/// on every status refresh; it stays null after the designer constructor.
		/// </summary>
		private SampleManagerTopForm sampleManagerTopForm;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;

		private System.ComponentModel.IContainer components = null;

		/// <summary> Clean up any resources being used.	</summary>
		protected override void Dispose( bool disposing )
		{
			// Any exception during teardown is swallowed so closing the form never fails.
			try
			{
				// Updates are stopped and the handlers detached before base disposal so the
				// realtime thread raises no further events into a disposed form. realtimeThread is
				// null after the designer constructor or a failed setup.
				if (realtimeThread != null)
				{
					realtimeThread.EnableUpdates = false;

					// Remove the events 
					realtimeThread.DisplayStatusDataEvent -=
						new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
					realtimeThread.RealTimeThreadEvent -=
						new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
				}
				
				// Child components are disposed only on an explicit Dispose, not when disposing is
				// false.
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				// Runs after the realtime handlers are removed, so the base form tears down its
				// controls with no status events still wired to them.
				base.Dispose( disposing );
			}
			catch(Exception)
			{
			}
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>   
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSchematicFormXY));
			this.XMotor = new Talrelor.DALLENOR.ConsoleLabel();
			this.YMotor = new Talrelor.DALLENOR.ConsoleLabel();
			this.XHomeLED = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.YHomeLED = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.label3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label4 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label5 = new Talrelor.DALLENOR.ConsoleLabel();
			this.XReferenceLED = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.label6 = new Talrelor.DALLENOR.ConsoleLabel();
			this.ZPPlateLED = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.label7 = new Talrelor.DALLENOR.ConsoleLabel();
			this.ZPHomeLED = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.ZHome = new Talrelor.DALLENOR.ConsoleLabel();
			this.ZHomeLED = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.ZPMotor = new Talrelor.DALLENOR.ConsoleLabel();
			this.ZMotor = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.UpLocation = new Talrelor.DALLENOR.ConsoleLabel();
			this.PlateLocation = new Talrelor.DALLENOR.ConsoleLabel();
			this.WashLocation = new Talrelor.DALLENOR.ConsoleLabel();
			this.SealLocation = new Talrelor.DALLENOR.ConsoleLabel();
			this.V1Location = new Talrelor.DALLENOR.ConsoleLabel();
			this.V2Location = new Talrelor.DALLENOR.ConsoleLabel();
			this.V3Location = new Talrelor.DALLENOR.ConsoleLabel();
			this.V4Location = new Talrelor.DALLENOR.ConsoleLabel();
			this.DrainLocation = new Talrelor.DALLENOR.ConsoleLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.ledPanel = new Talrelor.DALLENOR.ConsolePanel();
			this.autosamplerState = new Talrelor.DALLENOR.ConsoleLabel();
			this.power = new Talrelor.DALLENOR.ConsoleLabel();
			this.powerLed = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.statusLed = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.XMotor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.YMotor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.XHomeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.YHomeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.XReferenceLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZPPlateLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZPHomeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZHomeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZPMotor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZMotor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UpLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlateLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WashLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SealLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.V1Location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.V2Location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.V3Location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.V4Location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DrainLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
			this.ledPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// XMotor
			// 
			this.XMotor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.XMotor.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.XMotor.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.UnderlineText;
			this.XMotor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.XMotor.DecimalPlaces = -1;
			this.XMotor.Exclusive = false;
			this.XMotor.Font = new System.Drawing.Font("Trebuchet MS", 12.75F, System.Drawing.FontStyle.Underline);
			this.XMotor.ForeColor = System.Drawing.Color.Blue;
			this.XMotor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.XMotor, "XMotor");
			this.XMotor.Name = "XMotor";
			this.XMotor.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.XMotor.Offline = false;
			this.XMotor.TabIndex = 212;
			this.XMotor.WordWrap = false;
			this.XMotor.Click += new System.EventHandler(this.XMotor_Click);
			// 
			// YMotor
			// 
			this.YMotor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.YMotor.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.YMotor.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.UnderlineText;
			this.YMotor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.YMotor.DecimalPlaces = -1;
			this.YMotor.Exclusive = false;
			this.YMotor.Font = new System.Drawing.Font("Trebuchet MS", 12.75F, System.Drawing.FontStyle.Underline);
			this.YMotor.ForeColor = System.Drawing.Color.Blue;
			this.YMotor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.YMotor, "YMotor");
			this.YMotor.Name = "YMotor";
			this.YMotor.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.YMotor.Offline = false;
			this.YMotor.TabIndex = 213;
			this.YMotor.WordWrap = false;
			this.YMotor.Click += new System.EventHandler(this.YMotor_Click);
			// 
			// XHomeLED
			// 
			resources.ApplyResources(this.XHomeLED, "XHomeLED");
			this.XHomeLED.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.XHomeLED.Name = "XHomeLED";
			this.XHomeLED.TabIndex = 324;
			// 
			// YHomeLED
			// 
			resources.ApplyResources(this.YHomeLED, "YHomeLED");
			this.YHomeLED.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.YHomeLED.Name = "YHomeLED";
			this.YHomeLED.TabIndex = 325;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.label3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.label3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
			this.label3.DecimalPlaces = -1;
			this.label3.Exclusive = false;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.Color.Navy;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.label3.Offline = false;
			this.label3.TabIndex = 326;
			this.label3.WordWrap = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.label4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.label4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
			this.label4.DecimalPlaces = -1;
			this.label4.Exclusive = false;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.Color.Navy;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.label4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.label4.Offline = false;
			this.label4.TabIndex = 327;
			this.label4.WordWrap = false;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.label5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.label5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
			this.label5.DecimalPlaces = -1;
			this.label5.Exclusive = false;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label5.ForeColor = System.Drawing.Color.Navy;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.label5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.label5.Offline = false;
			this.label5.TabIndex = 329;
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label5.WordWrap = false;
			// 
			// XReferenceLED
			// 
			resources.ApplyResources(this.XReferenceLED, "XReferenceLED");
			this.XReferenceLED.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.XReferenceLED.Name = "XReferenceLED";
			this.XReferenceLED.TabIndex = 328;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlDark;
			this.label6.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
			this.label6.DecimalPlaces = -1;
			this.label6.Exclusive = false;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label6.ForeColor = System.Drawing.Color.Navy;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.label6.Offline = false;
			this.label6.TabIndex = 332;
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label6.WordWrap = false;
			// 
			// ZPPlateLED
			// 
			this.ZPPlateLED.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			resources.ApplyResources(this.ZPPlateLED, "ZPPlateLED");
			this.ZPPlateLED.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.ZPPlateLED.Name = "ZPPlateLED";
			this.ZPPlateLED.TabIndex = 331;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.label7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.label7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
			this.label7.DecimalPlaces = -1;
			this.label7.Exclusive = false;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label7.ForeColor = System.Drawing.Color.Navy;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.label7.Offline = false;
			this.label7.TabIndex = 334;
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label7.WordWrap = false;
			// 
			// ZPHomeLED
			// 
			resources.ApplyResources(this.ZPHomeLED, "ZPHomeLED");
			this.ZPHomeLED.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.ZPHomeLED.Name = "ZPHomeLED";
			this.ZPHomeLED.TabIndex = 333;
			// 
			// ZHome
			// 
			this.ZHome.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.ZHome.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.ZHome.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
			this.ZHome.DecimalPlaces = -1;
			this.ZHome.Exclusive = false;
			this.ZHome.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.ZHome.ForeColor = System.Drawing.Color.Navy;
			this.ZHome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ZHome, "ZHome");
			this.ZHome.Name = "ZHome";
			this.ZHome.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.ZHome.Offline = false;
			this.ZHome.TabIndex = 336;
			this.ZHome.WordWrap = false;
			// 
			// ZHomeLED
			// 
			resources.ApplyResources(this.ZHomeLED, "ZHomeLED");
			this.ZHomeLED.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.ZHomeLED.Name = "ZHomeLED";
			this.ZHomeLED.TabIndex = 335;
			// 
			// ZPMotor
			// 
			this.ZPMotor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.ZPMotor.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.ZPMotor.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.UnderlineText;
			this.ZPMotor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ZPMotor.DecimalPlaces = -1;
			this.ZPMotor.Exclusive = false;
			this.ZPMotor.Font = new System.Drawing.Font("Trebuchet MS", 12.75F, System.Drawing.FontStyle.Underline);
			this.ZPMotor.ForeColor = System.Drawing.Color.Blue;
			this.ZPMotor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ZPMotor, "ZPMotor");
			this.ZPMotor.Name = "ZPMotor";
			this.ZPMotor.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.ZPMotor.Offline = false;
			this.ZPMotor.TabIndex = 338;
			this.ZPMotor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.ZPMotor.WordWrap = false;
			this.ZPMotor.Click += new System.EventHandler(this.ZPMotor_Click);
			// 
			// ZMotor
			// 
			this.ZMotor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.ZMotor.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.ZMotor.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.UnderlineText;
			this.ZMotor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ZMotor.DecimalPlaces = -1;
			this.ZMotor.Exclusive = false;
			this.ZMotor.Font = new System.Drawing.Font("Trebuchet MS", 12.75F, System.Drawing.FontStyle.Underline);
			this.ZMotor.ForeColor = System.Drawing.Color.Blue;
			this.ZMotor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ZMotor, "ZMotor");
			this.ZMotor.Name = "ZMotor";
			this.ZMotor.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.ZMotor.Offline = false;
			this.ZMotor.TabIndex = 339;
			this.ZMotor.WordWrap = false;
			this.ZMotor.Click += new System.EventHandler(this.ZMotor_Click);
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 341;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.consoleLabel1.WordWrap = false;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldItalicText;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(95)), ((System.Byte)(110)));
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 342;
			this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.consoleLabel2.WordWrap = false;
			// 
			// UpLocation
			// 
			this.UpLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.UpLocation.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.UpLocation.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.UpLocation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.UpLocation.DecimalPlaces = -1;
			this.UpLocation.Exclusive = false;
			this.UpLocation.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.UpLocation.ForeColor = System.Drawing.Color.Blue;
			this.UpLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.UpLocation, "UpLocation");
			this.UpLocation.Name = "UpLocation";
			this.UpLocation.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.UpLocation.Offline = false;
			this.UpLocation.TabIndex = 350;
			this.UpLocation.WordWrap = false;
			this.UpLocation.Click += new System.EventHandler(this.UpLocation_Click);
			// 
			// PlateLocation
			// 
			this.PlateLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.PlateLocation.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlDark;
			this.PlateLocation.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.PlateLocation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PlateLocation.DecimalPlaces = -1;
			this.PlateLocation.Exclusive = false;
			this.PlateLocation.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.PlateLocation.ForeColor = System.Drawing.Color.Blue;
			this.PlateLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.PlateLocation, "PlateLocation");
			this.PlateLocation.Name = "PlateLocation";
			this.PlateLocation.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.PlateLocation.Offline = false;
			this.PlateLocation.TabIndex = 351;
			this.PlateLocation.WordWrap = false;
			this.PlateLocation.Click += new System.EventHandler(this.PlateLocation_Click);
			// 
			// WashLocation
			// 
			this.WashLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.WashLocation.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.WashLocation.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.WashLocation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WashLocation.DecimalPlaces = -1;
			this.WashLocation.Exclusive = false;
			this.WashLocation.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.WashLocation.ForeColor = System.Drawing.Color.Blue;
			this.WashLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.WashLocation, "WashLocation");
			this.WashLocation.Name = "WashLocation";
			this.WashLocation.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.WashLocation.Offline = false;
			this.WashLocation.TabIndex = 352;
			this.WashLocation.WordWrap = false;
			this.WashLocation.Click += new System.EventHandler(this.WashLocation_Click);
			// 
			// SealLocation
			// 
			this.SealLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.SealLocation.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.SealLocation.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.SealLocation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SealLocation.DecimalPlaces = -1;
			this.SealLocation.Exclusive = false;
			this.SealLocation.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.SealLocation.ForeColor = System.Drawing.Color.Blue;
			this.SealLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.SealLocation, "SealLocation");
			this.SealLocation.Name = "SealLocation";
			this.SealLocation.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.SealLocation.Offline = false;
			this.SealLocation.TabIndex = 353;
			this.SealLocation.WordWrap = false;
			this.SealLocation.Click += new System.EventHandler(this.SealLocation_Click);
			// 
			// V1Location
			// 
			this.V1Location.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.V1Location.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.V1Location.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.V1Location.Cursor = System.Windows.Forms.Cursors.Hand;
			this.V1Location.DecimalPlaces = -1;
			this.V1Location.Exclusive = false;
			this.V1Location.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.V1Location.ForeColor = System.Drawing.Color.Blue;
			this.V1Location.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.V1Location, "V1Location");
			this.V1Location.Name = "V1Location";
			this.V1Location.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.V1Location.Offline = false;
			this.V1Location.TabIndex = 354;
			this.V1Location.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.V1Location.WordWrap = false;
			this.V1Location.Click += new System.EventHandler(this.V1Location_Click);
			// 
			// V2Location
			// 
			this.V2Location.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.V2Location.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.V2Location.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.V2Location.Cursor = System.Windows.Forms.Cursors.Hand;
			this.V2Location.DecimalPlaces = -1;
			this.V2Location.Exclusive = false;
			this.V2Location.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.V2Location.ForeColor = System.Drawing.Color.Blue;
			this.V2Location.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.V2Location, "V2Location");
			this.V2Location.Name = "V2Location";
			this.V2Location.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.V2Location.Offline = false;
			this.V2Location.TabIndex = 355;
			this.V2Location.WordWrap = false;
			this.V2Location.Click += new System.EventHandler(this.V2Location_Click);
			// 
			// V3Location
			// 
			this.V3Location.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.V3Location.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.V3Location.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.V3Location.Cursor = System.Windows.Forms.Cursors.Hand;
			this.V3Location.DecimalPlaces = -1;
			this.V3Location.Exclusive = false;
			this.V3Location.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.V3Location.ForeColor = System.Drawing.Color.Blue;
			this.V3Location.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.V3Location, "V3Location");
			this.V3Location.Name = "V3Location";
			this.V3Location.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.V3Location.Offline = false;
			this.V3Location.TabIndex = 356;
			this.V3Location.WordWrap = false;
			this.V3Location.Click += new System.EventHandler(this.V3Location_Click);
			// 
			// V4Location
			// 
			this.V4Location.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.V4Location.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.V4Location.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.V4Location.Cursor = System.Windows.Forms.Cursors.Hand;
			this.V4Location.DecimalPlaces = -1;
			this.V4Location.Exclusive = false;
			this.V4Location.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.V4Location.ForeColor = System.Drawing.Color.Blue;
			this.V4Location.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.V4Location, "V4Location");
			this.V4Location.Name = "V4Location";
			this.V4Location.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.V4Location.Offline = false;
			this.V4Location.TabIndex = 357;
			this.V4Location.WordWrap = false;
			this.V4Location.Click += new System.EventHandler(this.V4Location_Click);
			// 
			// DrainLocation
			// 
			this.DrainLocation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.DrainLocation.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.DrainLocation.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
			this.DrainLocation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DrainLocation.DecimalPlaces = -1;
			this.DrainLocation.Exclusive = false;
			this.DrainLocation.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.DrainLocation.ForeColor = System.Drawing.Color.Blue;
			this.DrainLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.DrainLocation, "DrainLocation");
			this.DrainLocation.Name = "DrainLocation";
			this.DrainLocation.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.DrainLocation.Offline = false;
			this.DrainLocation.TabIndex = 358;
			this.DrainLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.DrainLocation.WordWrap = false;
			this.DrainLocation.Click += new System.EventHandler(this.DrainLocation_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.pictureBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabIndex = 337;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.label1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlDark;
			this.label1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallText;
			this.label1.DecimalPlaces = -1;
			this.label1.Exclusive = false;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.label1.Offline = false;
			this.label1.TabIndex = 361;
			this.label1.WordWrap = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.label2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlDark;
			this.label2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallText;
			this.label2.DecimalPlaces = -1;
			this.label2.Exclusive = false;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.label2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.label2.Offline = false;
			this.label2.TabIndex = 362;
			this.label2.WordWrap = false;
			// 
			// ledPanel
			// 
			this.ledPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.ledPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.ledPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PlainText;
			this.ledPanel.Controls.Add(this.autosamplerState);
			this.ledPanel.Controls.Add(this.power);
			this.ledPanel.Controls.Add(this.powerLed);
			this.ledPanel.Controls.Add(this.statusLed);
			this.ledPanel.Exclusive = false;
			this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
			this.ledPanel.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.ledPanel, "ledPanel");
			this.ledPanel.Name = "ledPanel";
			this.ledPanel.Offline = false;
			this.ledPanel.RoundedCorners = true;
			this.ledPanel.TabIndex = 373;
			// 
			// autosamplerState
			// 
			this.autosamplerState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.autosamplerState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.autosamplerState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallText;
			this.autosamplerState.DecimalPlaces = -1;
			this.autosamplerState.Exclusive = false;
			this.autosamplerState.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.autosamplerState.ForeColor = System.Drawing.Color.Navy;
			this.autosamplerState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.autosamplerState, "autosamplerState");
			this.autosamplerState.Name = "autosamplerState";
			this.autosamplerState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.autosamplerState.Offline = false;
			this.autosamplerState.TabIndex = 67;
			this.autosamplerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.autosamplerState.WordWrap = false;
			// 
			// power
			// 
			this.power.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.power.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ControlLight;
			this.power.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallText;
			this.power.DecimalPlaces = -1;
			this.power.Exclusive = false;
			this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.power.ForeColor = System.Drawing.Color.Navy;
			this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.power, "power");
			this.power.Name = "power";
			this.power.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.General;
			this.power.Offline = false;
			this.power.TabIndex = 74;
			this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.power.WordWrap = false;
			// 
			// powerLed
			// 
			resources.ApplyResources(this.powerLed, "powerLed");
			this.powerLed.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.powerLed.Name = "powerLed";
			this.powerLed.TabIndex = 170;
			// 
			// statusLed
			// 
			resources.ApplyResources(this.statusLed, "statusLed");
			this.statusLed.Mode = Talrelor.DALLENOR.LED.Mode.OFF;
			this.statusLed.Name = "statusLed";
			this.statusLed.TabIndex = 170;
			// 
			// SMSchematicFormXY
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.XHomeLED);
			this.Controls.Add(this.ledPanel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.DrainLocation);
			this.Controls.Add(this.V4Location);
			this.Controls.Add(this.V3Location);
			this.Controls.Add(this.V2Location);
			this.Controls.Add(this.V1Location);
			this.Controls.Add(this.SealLocation);
			this.Controls.Add(this.WashLocation);
			this.Controls.Add(this.PlateLocation);
			this.Controls.Add(this.UpLocation);
			this.Controls.Add(this.consoleLabel2);
			this.Controls.Add(this.consoleLabel1);
			this.Controls.Add(this.ZMotor);
			this.Controls.Add(this.ZPMotor);
			this.Controls.Add(this.ZHome);
			this.Controls.Add(this.ZHomeLED);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.ZPHomeLED);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.ZPPlateLED);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.XReferenceLED);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.YHomeLED);
			this.Controls.Add(this.YMotor);
			this.Controls.Add(this.XMotor);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "SMSchematicFormXY";
			resources.ApplyResources(this, "$this");
			this.Deactivate += new System.EventHandler(this.SMSchematicFormXY_Deactivate);
			this.Activated += new System.EventHandler(this.SMSchematicFormXY_Activated);
			this.Resize += new System.EventHandler(this.SMSchematicFormXY_Resize);
			((System.ComponentModel.ISupportInitialize)(this.XMotor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.YMotor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.XHomeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.YHomeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.XReferenceLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZPPlateLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZPHomeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZHomeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZPMotor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZMotor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UpLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlateLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WashLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SealLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.V1Location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.V2Location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.V3Location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.V4Location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DrainLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
			this.ledPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Created by AddToolbar in the parameterized constructor; if construction fails before
		/// that step it stays null, and the status handler's toolbar calls then throw into its
		/// catch.
		/// </summary>
		public Talrelor.DALLENOR.ConsoleToolBar toolbar = null;
		/// <summary>
		/// Supplied by the parameterized constructor; its Name selects the SMGlobals.Compat target
		/// for every move, and a null value makes the status fetch return no data.
		/// </summary>
		private Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;
		/// <summary>
		/// Cache for InstrumentID; empty until a read of iRemoteSM.Name succeeds, and used as the
		/// key for the SMGlobals online, exclusive and status lookups.
		/// </summary>
		private string instrumentID = "";
		bool initialized = false;
		/// <summary>
		/// Supplies HelpSubFile, from which the constructor builds helpFile.
		/// </summary>
		IdentityInfo identityInfo = Identity.Info();
		/// <summary>
		/// Holds the "&lt;HelpSubFile&gt;.chm::" prefix passed to F1HelpFilter.SetHelpID on
		/// activation; it is empty until a parameterized constructor has run.
		/// </summary>
		static string helpFile = "";
		/// <summary>
		/// Created on the first ShowSafetyWarning call and kept so its hideMessage checkbox state
		/// lasts between moves; ReleaseAndReset unticks it.
		/// </summary>
		private SMWarnAxisMove warningDlg = null;
		
		/// <summary>
		/// Builds only the controls; iRemoteSM, toolbar, the menu and realtimeThread are all left
		/// null.
		/// </summary>
		public SMSchematicFormXY() // Needed for designer support
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			}
			catch (Exception exc)
			{
				// A failure while building controls is logged and the half-built form is still
				// returned to the caller.
				TraceLog.WriteException(exc);
			}
		}

		// Visual C# constructor
		public SMSchematicFormXY(ConsoleForm smTopForm, 
			Talrelor.DALLENOR.Remote.IRemoteSM iRemote)
		{
			// Steps run in order inside one try, so an exception at any step logs once and skips
			// every later step, for example leaving realtimeThread null when an image resource is
			// missing.
			try
			{
				iRemoteSM = iRemote;

				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// helpFile is static, so every instance shares the value set by the last
				// constructed form.
				helpFile = String.Format("{0}.chm::", identityInfo.HelpSubFile);

				// The cast throws if the parent form is not a SampleManagerTopForm; the catch logs
				// it and the rest of construction is skipped.
				sampleManagerTopForm = (SampleManagerTopForm)smTopForm;

				// Add menu and toolbar
				topMenu = sampleManagerTopForm.AddMenu(this);

				// The toolbar is sized from this form's Size and Height, so it is created after
				// InitializeComponent has set them.
				toolbar = AddToolbar(this);

				// Customize the user interface for the ACQUITY Instrument Console 
				ConsoleStyles.ChangeBackground(this, BackgroundStyleType.ControlLight);
				ConsoleStyles.ChangeBackground(pictureBox1, BackgroundStyleType.ControlLight);
				ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.ControlLight);
				ConsoleStyles.ChangeFont(topMenu, FontStyleType.ControlPlain);

				// Load images
				System.Reflection.Assembly assembly = GetType().Assembly;

				// A null stream from a missing resource makes the Bitmap constructor throw,
				// leaving the realtime thread uncreated.
				System.IO.Stream imageStream =
					assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.GreenLED.gif");

				sensorOnBm = new System.Drawing.Bitmap(imageStream);

				imageStream =
					assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.OffLED.gif");

				// The stream variable is reused for the second resource; each Bitmap is built from
				// its own stream.
				sensorOffBm = new System.Drawing.Bitmap(imageStream);

				// Instantiate the realtime thread 
				realtimeThread = new RealtimeThread(this);

				// Assign the events 
				realtimeThread.DisplayStatusDataEvent +=
					new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
				// These are the same two handlers that Dispose removes.
				realtimeThread.RealTimeThreadEvent +=
					new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
			}
			catch (Exception exc)
			{
				TraceLog.WriteException(exc, "Error in SMSchematicFormXY.ctor");
			}
		}

		#region Properties

		/// <summary>
		/// Get the toolbar
		/// </summary>
		public override ConsoleToolBar ToolBar
		{
			get
			{
				// Returns null when the constructor failed before AddToolbar ran.
				return toolbar;
			}
		}

		public string InstrumentID
		{
			get
			{
				try
				{
					// The name is fetched from the remote object once and cached; while it stays
					// empty, each call retries, and any failure returns the empty string.
					if (string.IsNullOrEmpty(instrumentID) && iRemoteSM != null)
						instrumentID = iRemoteSM.Name;
				}
				catch
				{ 
				}
				// A later call can still fill the cache after an earlier failure, because an empty
				// value triggers a new fetch.
				return instrumentID;
			}
		}

		#endregion

		#region Event Handlers

		private void pictureBox1_Click(object sender, EventArgs e)
		{}

		private void menuItem33_Click(object sender, EventArgs e)
		{
			// Opens a modal AddLogEntry dialog; its result is not read.
			AddLogEntry log = new AddLogEntry();

			log.ShowDialog();
		}

		private void SMSchematicFormXY_Resize(object sender, EventArgs e)
		{
			// Reapplied on every resize so the frame never shows minimize, maximize or restore
			// buttons.
			this.ControlBox = false;	// Hide restore Maximize and Minimize buttons
			this.MinimizeBox = false;
			this.MaximizeBox = false;
		}

		private void XMotor_Click(object sender, EventArgs e)
		{
			// The dialog gets a null first argument and a help topic path; Setting = 0 makes the
			// first option the default.
			RadioParameterForm paramForm = new RadioParameterForm(
				null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");

			paramForm.Text = Resources.GetString("SM_XMotor");
			paramForm.Prompt = Resources.GetString("SM_MoveXMotor_Prompt");
			paramForm.Option1 = Resources.GetString("SM_ToHomeSensor"); 
			paramForm.Option2 = Resources.GetString("SM_OffHomeSensor");
			paramForm.Option3 = Resources.GetString("SM_ToReferenceSensor");
			paramForm.Setting = 0;

			// The warning comes after the axis choice is confirmed and before any move is sent; a
			// cancelled choice never shows it.
			if (paramForm.ShowDialog() == DialogResult.OK)
			{ 
				ShowSafetyWarning();

				// Setting is the zero-based index of the chosen option, in the same order as
				// Option1 to Option3.
				switch (paramForm.Setting)
				{
					case 0:
						// For example Setting 2 (reference sensor) reaches the RMT_XREF case; a
						// Compat object is looked up by the instrument name for each move.
						SMGlobals.Compat(iRemoteSM.Name).XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XHOME);
						break;
					case 1:
						SMGlobals.Compat(iRemoteSM.Name).XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XAWAY);
						break;
					case 2:
						SMGlobals.Compat(iRemoteSM.Name).XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XREF);
						break;
				}
			}
		}

		private void YMotor_Click(object sender, EventArgs e)
		{
			// Only two options are set for Y, so Setting is 0 or 1 here, and the moves use the
			// shared MotorLocations values rather than an axis-specific set.
			RadioParameterForm paramForm = new RadioParameterForm(
				null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");

			paramForm.Text = Resources.GetString("SM_YMotor");
			paramForm.Prompt = Resources.GetString("SM_MoveYMotor_Prompt");
			paramForm.Option1 = Resources.GetString("SM_ToHomeSensor"); 
			paramForm.Option2 = Resources.GetString("SM_OffHomeSensor");
			paramForm.Setting = 0;

			if (paramForm.ShowDialog() == DialogResult.OK)
			{ 
				ShowSafetyWarning();

				switch (paramForm.Setting)
				{
					case 0:
						SMGlobals.Compat(iRemoteSM.Name).YMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
					case 1:
						SMGlobals.Compat(iRemoteSM.Name).YMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
				}
			}
		}

		private void ZMotor_Click(object sender, EventArgs e)
		{
			// Same two-option home or off-home choice as Y, sent through ZMoveDiag with the shared
			// MotorLocations values.
			RadioParameterForm paramForm = new RadioParameterForm(
				null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");

			paramForm.Text = Resources.GetString("SM_ZMotor");
			paramForm.Prompt = Resources.GetString("SM_MoveZMotor_Prompt");
			paramForm.Option1 = Resources.GetString("SM_ToHomeSensor"); 
			paramForm.Option2 = Resources.GetString("SM_OffHomeSensor");
			paramForm.Setting = 0;

			if (paramForm.ShowDialog() == DialogResult.OK)
			{ 
				ShowSafetyWarning();

				switch (paramForm.Setting)
				{
					case 0:
						SMGlobals.Compat(iRemoteSM.Name).ZMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
					case 1:
						SMGlobals.Compat(iRemoteSM.Name).ZMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
				}
			}
		}

		private void ZPMotor_Click(object sender, EventArgs e)
		{
			// ZP is the only vertical axis with a third option, moving to the plate sensor, which
			// matches the ZPPlateLED shown on the schematic.
			RadioParameterForm paramForm = new RadioParameterForm(
				null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");

			paramForm.Text = Resources.GetString("SM_ZpMotor");
			paramForm.Prompt = Resources.GetString("SM_MoveZpMotor_Prompt");
			paramForm.Option1 = Resources.GetString("SM_ToHomeSensor");
			paramForm.Option2 = Resources.GetString("SM_OffHomeSensor");
			paramForm.Option3 = Resources.GetString("SM_ToPlateSensor");
			paramForm.Setting = 0;

			if (paramForm.ShowDialog() == DialogResult.OK)
			{ 
				ShowSafetyWarning();

				switch (paramForm.Setting)
				{
					case 0:
						SMGlobals.Compat(iRemoteSM.Name).ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPHOME);
						break;
					case 1:
						SMGlobals.Compat(iRemoteSM.Name).ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPAWAY);
						break;
					case 2:
						SMGlobals.Compat(iRemoteSM.Name).ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPPLATE);
						break;
				}
			}
		}

		/// <summary>
		/// Builds the needle dialog from resource strings and maps the confirmed text back by
		/// comparing it against the same resource strings, so the list text and the comparison text
		/// must come from the same keys.
		/// </summary>
		private void SetNeedleLocation(string currentLocation)
		{
			ListParameterForm paramForm = new ListParameterForm(
				null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");
			paramForm.Text = Resources.GetString("SM_NeedlePosition");
			paramForm.Prompt = Resources.GetString("SM_MoveNeedleTo");
			paramForm.AddChoice(Resources.GetString("SM_Drain")); 
			paramForm.AddChoice(Resources.GetString("SM_Wash")); 
			paramForm.AddChoice(Resources.GetString("SM_Seal")); 
			paramForm.AddChoice(Resources.GetString("SM_V1")); 
			paramForm.AddChoice(Resources.GetString("SM_V2")); 
			paramForm.AddChoice(Resources.GetString("SM_V3")); 
			paramForm.AddChoice(Resources.GetString("SM_V4")); 
			// Eight choices are listed; there is no entry for the Up label's text.
			paramForm.AddChoice(Resources.GetString("SM_FootSensor")); 
			// The preselected value may not be one of the listed choices (the Up label passes
			// SM_Up, which is not added above).
			paramForm.Setting = currentLocation;

			// Display the choices within a dialog form.
			if (paramForm.ShowDialog() == DialogResult.OK)
			{ 
				ShowSafetyWarning();

				// Drain is the fallback: a selection matching none of the choice strings still
				// sends the needle to drain.
				ServerLibEnum.NeedlePosition pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_DRAIN;

				// Map the selection to a needle position
				if (paramForm.Setting.CompareTo(Resources.GetString("SM_Drain")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_DRAIN;
				else if (paramForm.Setting.CompareTo(Resources.GetString("SM_Wash")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_WASH;
				else if (paramForm.Setting.CompareTo(Resources.GetString("SM_Seal")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_SEAL;
				else if (paramForm.Setting.CompareTo(Resources.GetString("SM_V1")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V1;
				else if (paramForm.Setting.CompareTo(Resources.GetString("SM_V2")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V2;
				else if (paramForm.Setting.CompareTo(Resources.GetString("SM_V3")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V3;
				else if (paramForm.Setting.CompareTo(Resources.GetString("SM_V4")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V4;
				else if (paramForm.Setting.CompareTo(Resources.GetString("SM_FootSensor")) == 0)
					pos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_FOOTSENSOR;

				// The safety warning is modal and has no cancel path here, so the move is sent
				// however that dialog is closed.
				SMGlobals.Compat(iRemoteSM.Name).SetNeedlePosition(pos);
			}
		}

		private void UpLocation_Click(object sender, EventArgs e)
		{
			// Clicking the plate label preselects the foot sensor choice, since there is no
			// separate plate entry in the list.
			SetNeedleLocation(Resources.GetString("SM_Up"));
		}

		private void PlateLocation_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_FootSensor"));
		}

		private void V1Location_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_V1"));
		}

		private void V2Location_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_V2"));
		}

		private void V3Location_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_V3"));
		}

		private void V4Location_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_V4"));
		}

		private void WashLocation_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_Wash"));
		}

		private void SealLocation_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_Seal"));
		}

		private void DrainLocation_Click(object sender, EventArgs e)
		{
			SetNeedleLocation(Resources.GetString("SM_Drain"));
		}

		/// <summary>
		/// Translates one sensor element's text from the status XML into an LED state.
		/// </summary>
		private void SetLED(ConsoleStatusLED led, string s)
		{
			// Only the exact lowercase string "true" lights the LED; "True", "1", an empty string
			// or anything else leaves it off.
			if( s == "true")
				led.Mode = LED.Mode.ON;
			else
				led.Mode = LED.Mode.OFF;
		}

		/// <summary>
		/// This is running in the main thread. 
		/// This will get called by the GUI thread in order to refresh fields from the 
		/// object fetched in realtimeThread_RealTimeThreadEvent
		/// </summary>
		/// <param name="oStatusXml"></param>
		private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
		{
			// The offline state is set before the try, so it is refreshed even when the status XML
			// fails to parse.
			Offline = !SMGlobals.IsOnline(InstrumentID);

			try
			{
				// The as-cast yields null for a non-string payload, so only a non-empty string is
				// parsed; null, empty or non-string input takes the else branch and clears the
				// power and status LEDs.
				if (oStatusXml != null && !string.IsNullOrEmpty(oStatusXml as string))
				{
					string statusXml = (string)oStatusXml;

					XmlDocument doc = new XmlDocument();
					doc.LoadXml(statusXml);
					
					XmlNode statusNode = doc.DocumentElement;

                    // The parsed document is handed to the top form, which sets the power and
                    // status LEDs from it; the else branch passes null for the same LEDs.
                    sampleManagerTopForm.SetLeds(this, doc, powerLed, statusLed);

					// Image index 1 marks that this console holds exclusive control and 0 marks
					// that it does not; this is evaluated before the State element is read, so it
					// updates even if later elements are missing.
					toolbar.SetButtonImage(ConsoleToolBar.ToolButton.ActivateSchematic,
						SMGlobals.IsExclusive(InstrumentID) ? 1 : 0);

					// A missing State, IsExclusive, sensor or NeedlePosition element makes the
					// indexer return null and throws here; the catch below logs it and the rest of
					// the refresh for that tick is skipped.
					bool instrumentInitializing =
						(statusNode["State"].InnerText == Resources.GetICSEnumeration(
						 "tSystemState", "SystemStateInitializing_0"));

					if (statusNode["IsExclusive"].InnerText == "true")
					{
						// Exclusive on this form is the inverse of holding the instrument: when
						// some client holds it exclusively, the form is marked exclusive only if
						// this console is not that holder.
						Exclusive = !SMGlobals.IsExclusive(InstrumentID);

						// The activate button will only enable if the Instr Ready LED is on
						toolbar.EnableButton(ConsoleToolBar.ToolButton.ActivateSchematic,
							!instrumentInitializing && SMGlobals.IsExclusive(InstrumentID));
					}
					else
					{
						// With no exclusive holder the activate button depends only on the
						// instrument not initializing.
						Exclusive = true;
						toolbar.EnableButton(ConsoleToolBar.ToolButton.ActivateSchematic, !instrumentInitializing);
					}

					//  Update the LED's
					SetLED(ZPHomeLED, statusNode["ZPaxisHomeSensor"].InnerText);
					// Each LED takes its own status element; for example ZPaxisTopSensor drives
					// ZPPlateLED, the plate sensor the ZP move dialog offers.
					SetLED(ZHomeLED, statusNode["ZaxisHomeSensor"].InnerText);
					SetLED(ZPPlateLED, statusNode["ZPaxisTopSensor"].InnerText);
					SetLED(XHomeLED, statusNode["XaxisHomeSensor"].InnerText);
					SetLED(XReferenceLED, statusNode["XaxisRefSensor"].InnerText);
					SetLED(YHomeLED, statusNode["YaxisHomeSensor"].InnerText);

					// Actual positions
					consoleLabel1.Text = statusNode["NeedlePosition"].InnerText;
				}
				else
				{
					sampleManagerTopForm.SetLeds(this, null, powerLed, statusLed);
				}
			}
			catch (Exception exc)
			{
				TraceLog.WriteException(exc, "Error in SMSchematicFormXY.realtimeThread_DisplayStatusDataEvent");
			}
		}

		private void SMSchematicFormXY_Activated(object sender, EventArgs e)
		{
			if (!initialized)
			{
				// The flag is set on the first activation and stays true.
				initialized = true;
			}

			// Realtime updates run only while this form is active; Deactivate turns them off
			// again.
			realtimeThread.EnableUpdates = true;

			// The help topic is set on each activation and returned to the default in Deactivate.
			F1HelpFilter.SetHelpID(this, helpFile, "Maintaining_the_Sample_Manager_and_Organizer/Calibrating_the_needle_Z_axis.htm");
		}

		private void SMSchematicFormXY_Deactivate(object sender, EventArgs e)
		{
			// Updates stop first so no status refresh runs while control is being released.
			realtimeThread.EnableUpdates = false;

			// Runs on every deactivation, so leaving this form gives up interactive control and
			// resets the autosampler whenever interactive control is held.
			ReleaseAndReset();

			F1HelpFilter.SetDefaultHelpID();
		}

		/// <summary>
		/// Delivers its result through the out parameter, which starts as null so any early exit or
		/// exception reports no data.
		/// </summary>
		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			statusObject = null;

			try
			{
				// With no remote object the status stays null, and the display handler then clears
				// the power and status LEDs.
				if (iRemoteSM != null)
				{
					// This runs on the realtime thread; the returned string is handed to the
					// display handler on the UI thread.
					string scanStr = SMGlobals.StatusXml(InstrumentID);

					// A failed fetch leaves statusObject null, which the display handler treats as
					// no data.
					statusObject = scanStr;
				}
			}
			catch (Exception exc)
			{
				TraceLog.WriteException(exc, "Error in SMSchematicFormXY.realtimeThread_RealTimeThreadEvent");
			}
		}

		#endregion

		#region Helper Functions

		public ConsoleToolBar AddToolbar(System.Windows.Forms.Form f)
		{
			// This local shadows the toolbar field; the constructor stores the returned instance
			// into that field. Size and Height are read from this form, while the control is added
			// to f.
			ConsoleToolBar toolbar = new ConsoleToolBar(
				Size,
				new ConsoleToolBar.ToolButton[] 
				{
					ConsoleToolBar.ToolButton.StopFlow,
					ConsoleToolBar.ToolButton.Close,
					ConsoleToolBar.ToolButton.ActivateSchematic,
					ConsoleToolBar.ToolButton.ReturnHome
				});

			// The toolbar takes the full form height and keeps its own width.
			toolbar.Size = new System.Drawing.Size(toolbar.Width, Height);

			f.Controls.Add(toolbar);

			// Three of the four buttons get delegates here; Close gets none in this method.
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.StopFlow,
				new ConsoleToolBar.ToolButtonDelegate(stopFlow_Click));

			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ReturnHome, 
				new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));

			// The activate button's enabled state and image are changed later by the status
			// handler on each refresh.
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ActivateSchematic, 
				new ConsoleToolBar.ToolButtonDelegate(this.ActivateSchematic_ButtonClick));

			return toolbar;
		}

		/// <summary>
		/// Event handler for the toolbar provides the instrument turn flow off
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void stopFlow_Click(object sender, EventArgs e)
		{
			// StopPump takes no instrument argument.
			SMGlobals.StopPump();
		}

		/// <summary>
		/// Leave interactive mode and reset the autosampler
		/// </summary>
		private void ReleaseAndReset()
		{
			// Unticking the "hide" box makes the safety warning appear again on the next move
			// after leaving the screen.
			if (warningDlg != null)
				warningDlg.hideMessage.Checked = false;

			// The reset and the message run only when interactive control was actually held, so
			// deactivating an idle screen is silent.
			if (Globals.Remote.RemoteSystem.IsInteractive)
			{
				// Release goes through the global RemoteSystem, not through iRemoteSM; only the
				// autosampler reset uses this form's remote object.
				Globals.Remote.RemoteSystem.ReleaseInteractive();

				// Interactive control is released before the autosampler is reset.
				iRemoteSM.ResetAutosampler();

				// The information message appears only after both the release and the reset calls
				// have returned without throwing.
				AcquityMessageBox.Show(
					Resources.GetString("SM_ReturningToNonInteractiveMode"),
					Resources.GetString("SM_SampleManagerInteractive"),
					MessageBoxButtons.OK, AcquityMessageBox.MessageType.Information);
			}
		}

		/// <summary>
		/// ReleaseAndReset tests IsInteractive rather than IsExclusive, so the reset and the
		/// message follow only when interactive control is also held.
		/// </summary>
		private void ActivateSchematic_ButtonClick(object sender, EventArgs e)
		{
			// The button toggles: when exclusive control is held it gives control back and resets,
			// otherwise it asks for interactive control.
			if (Globals.Remote.RemoteSystem.IsExclusive)
				ReleaseAndReset();
			else
				Globals.Remote.RemoteSystem.RequestInteractive();
		}

		#endregion

		/// <summary>
		/// Returns nothing, so callers cannot tell whether the warning was shown, hidden or
		/// dismissed; they go on to send the move in all cases.
		/// </summary>
		private void ShowSafetyWarning()
		{
			// One warning dialog is kept for the life of the form so its "hide" checkbox persists
			// between moves.
			if (warningDlg == null)
				warningDlg = new SMWarnAxisMove();

			// Once the hide box is ticked, the call returns at once until ReleaseAndReset unticks
			// it.
			if (!warningDlg.hideMessage.Checked)
				warningDlg.ShowDialog();
		}

		/// <summary>
		/// Redraws the schematic image with its corner colour swapped for the console background;
		/// the cast requires pictureBox1.Image to be a Bitmap.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			// Get the picture box image.
			Bitmap bm = (Bitmap) pictureBox1.Image;

			// Make a color map to translate the image's background color
			// (the color of the pixels at coordinates (0, 0)) into the 
			// desktop color.
			System.Drawing.Imaging.ColorMap [] color_map = 
				new System.Drawing.Imaging.ColorMap[1];
			// The map holds only one entry, so the loop creates a single ColorMap.
			for (int i = 0; i < color_map.Length; i++)
				color_map[i] = new System.Drawing.Imaging.ColorMap();

			// The top-left pixel is taken as the background colour and remapped to the console's
			// light background; other pixels of that colour change too.
			color_map[0].OldColor = bm.GetPixel(0, 0);
			// For example, if pixel (0, 0) is white, every white pixel in the image is drawn in
			// the ControlLight colour.
			color_map[0].NewColor = ConsoleStyles.GetColor(BackgroundStyleType.ControlLight);

			// Make an ImageAttributes to hold the color map.
			System.Drawing.Imaging.ImageAttributes attributes = 
				new System.Drawing.Imaging.ImageAttributes();

			// The remap table applies only to this draw call; the Bitmap held by pictureBox1 is
			// not changed.
			attributes.SetRemapTable(color_map);

			// Draw the image using the ImageAttributes.
			e.Graphics.DrawImage(bm, 
				new Rectangle(0, 0, bm.Width, bm.Height),
				0, 0, bm.Width, bm.Height, 
				GraphicsUnit.Pixel,
				attributes);
		}
	}
}
