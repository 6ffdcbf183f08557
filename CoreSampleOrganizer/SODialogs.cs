using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Asks where the sample organizer's elevator (Z) goes: to the top or bottom sensor, off the
	/// sensor, or to a shelf. shelfAssignments holds the shelf number shown at each position (0
	/// where there is none); its shelves are offered.
	/// </summary>
	public class SOZForm : ParameterDialog
	{
		public enum Destination { Top, Bottom, OffSensor, Shelf }

		private readonly RadioButton[] options = new RadioButton[4];
		private readonly ComboBox shelf = new ComboBox();

		public SOZForm(int[] shelfAssignments, string helpFile, string helpTopic) : base(helpFile, helpTopic)
		{
			string[] texts = { "To top sensor", "To bottom sensor", "Off the sensor", "To shelf" };
			for (int i = 0; i < options.Length; i++)
			{
				options[i] = new RadioButton();
				options[i].Text = texts[i];
				options[i].AutoSize = true;
				options[i].Location = new Point(0, 24 * i);
				body.Controls.Add(options[i]);
			}
			shelf.DropDownStyle = ComboBoxStyle.DropDownList;
			shelf.SetBounds(100, 70, 60, 21);
			foreach (int n in shelfAssignments)
				if (n > 0)
					shelf.Items.Add(n);
			// Picking a shelf chooses the shelf destination.
			shelf.SelectedIndexChanged += delegate { options[3].Checked = true; };
			body.Controls.Add(shelf);
		}

		public Destination Setting
		{
			get { return (Destination)Array.FindIndex(options, delegate(RadioButton r) { return r.Checked; }); }
			set { options[(int)value].Checked = true; }
		}

		/// <summary>The shelf number chosen (2..22); 0 when none is.</summary>
		public int SelectedShelf
		{
			get { return shelf.SelectedItem == null ? 0 : (int)shelf.SelectedItem; }
		}
	}

	/// <summary>
	/// Asks how many times the plate transfer test moves a plate between the sample organizer and
	/// the sample manager.
	/// </summary>
	public class SOPlateTransfer : ConsoleDialog
	{
		private readonly NumericUpDown cycles = new NumericUpDown();

		public SOPlateTransfer() : base(Resources.GetString("Menu_PlateTransfer"))
		{
			cycles.Minimum = 1;
			cycles.Maximum = 100;
			cycles.Value = 10;
			Row("Transfer cycles:", cycles);
			Buttons("OK", true);
		}

		public int TransferCycles
		{
			get { return (int)cycles.Value; }
		}
	}

	/// <summary>
	/// The shelf information window of the interactive display's former toolbar.
	/// </summary>
	public class SOShelfInfo : ConsoleDialog
	{
		public SOShelfInfo() : base(Resources.GetString("SO_ShelfInfo"))
		{
			Buttons("OK", false);
		}
	}
}
