/*
 * Console framework types that only the column-chip reader uses: the maintenance counter, the
 * dialog that sets its threshold, and the column dialogs. They belong with the console controls of
 * Talrelor.DALLENOR.CommonForms and are built into the reader until they move there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// A maintenance counter: the count and its threshold as text over a bar that fills toward the
	/// threshold and turns red past it.
	/// </summary>
	public class MaintenanceCounterControl : UserControl, ISupportInitialize, IConsoleControl
	{
		private float counterValue;
		private float threshold;

		public MaintenanceCounterControl()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public BackgroundStyleType ConsoleBackStyle { get; set; }
		public FontStyleType ConsoleFontStyle { get; set; }
		public int DecimalPlaces { get; set; }
		public bool Exclusive { get; set; }
		public bool Offline { get; set; }

		public float Value
		{
			get { return counterValue; }
			set { counterValue = value; Invalidate(); }
		}

		/// <summary>The count at which maintenance is due; 0 for none.</summary>
		public float Threshold
		{
			get { return threshold; }
			set { threshold = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle bar = new Rectangle(0, Height - 10, Width - 1, 9);
			float part = threshold > 0 ? Math.Min(1f, counterValue / threshold) : 0f;
			e.Graphics.FillRectangle(Brushes.White, bar);
			e.Graphics.FillRectangle(threshold > 0 && counterValue > threshold ? Brushes.Red : Brushes.SteelBlue, bar.X, bar.Y, bar.Width * part, bar.Height);
			e.Graphics.DrawRectangle(Pens.SlateGray, bar);
			string format = "F" + Math.Max(0, DecimalPlaces);
			TextRenderer.DrawText(e.Graphics, threshold > 0 ? counterValue.ToString(format) + " / " + threshold.ToString(format) : counterValue.ToString(format), Font,
				new Rectangle(0, 0, Width, Height - 12), Offline ? Color.Silver : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			ConsoleStyles.ChangeFont(this, ConsoleFontStyle);
		}
	}

	/// <summary>
	/// Sets the maintenance threshold of a counter, within Minimum and Maximum; F1 shows the help
	/// topic.
	/// </summary>
	public class SetMaintenanceLevelForm : ConsoleDialog
	{
		private readonly NumericUpDown setting = new NumericUpDown();

		public SetMaintenanceLevelForm(string counterName, MaintenanceCounterControl counter, Control owner, string helpTopic) : base("Set Maintenance Level")
		{
			Row(null, Value("Warn when the " + counterName + " reach:"));
			setting.Maximum = decimal.MaxValue;
			setting.Value = (decimal)counter.Threshold;
			Row("Threshold:", setting);
			Row("Current count:", Value(counter.Value.ToString()));
			Buttons("OK", true);
			F1HelpFilter.SetHelpID(this, null, helpTopic);
		}

		public string Title
		{
			set { Text = value; }
		}

		public decimal Minimum
		{
			set { setting.Minimum = value; }
		}

		public decimal Maximum
		{
			set { setting.Maximum = value; }
		}

		public decimal Setting
		{
			get { return setting.Value; }
			set { setting.Value = value; }
		}
	}

	/// <summary>
	/// The column preferences of the reader: the pressure units.
	/// </summary>
	public class ColumnPreferences : ConsoleDialog
	{
		private readonly ComboBox units = new ComboBox();

		public ColumnPreferences() : base("eCord Preferences")
		{
			units.DropDownStyle = ComboBoxStyle.DropDownList;
			units.Items.AddRange(new object[] { "psi", "bar", "kPa" });
			units.SelectedItem = Globals.PressureUnits;
			Row("Pressure units:", units);
			Buttons("OK", true);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK && units.SelectedItem != null)
				Globals.PressureUnits = (string)units.SelectedItem;
			base.OnClosing(e);
		}
	}

	/// <summary>
	/// Tells how to change the column: the chip goes with the column, so the new column's chip is
	/// read when it is placed in the reader.
	/// </summary>
	public class ChangeColumn : ConsoleDialog
	{
		public ChangeColumn() : base("Change Column")
		{
			Row(null, Value("Place the new column's eCord in the reader, then select Refresh."));
			Buttons("OK", false);
		}
	}
}
