// Stand-in for the third-party Crownwood DotNetMagic menu library, written from its callers: a menu
// bar (a MenuStrip) and a popup menu (a ContextMenuStrip) built from MenuCommand objects. Update is
// raised on each command just before the menu that shows it opens, so handlers can set Enabled,
// Checked, Visible or Text; Click is raised when the item is chosen. The text "-" gives a separator.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Menus
{
	/// <summary>
	/// One menu item, with its sub-items.
	/// </summary>
	public class MenuCommand
	{
		private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();

		public MenuCommand(string text)
		{
			Text = text;
			Enabled = true;
			Visible = true;
		}

		public MenuCommand(string text, EventHandler clickHandler) : this(text)
		{
			Click += clickHandler;
		}

		/// <summary>Raised when the item is chosen.</summary>
		public event EventHandler Click;

		/// <summary>Raised just before the menu holding this item opens.</summary>
		public event EventHandler Update;

		public string Text { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public bool Checked { get; set; }

		/// <summary>Sub-items; a command with sub-items opens a sub-menu.</summary>
		public MenuCommandCollection MenuCommands
		{
			get { return menuCommands; }
		}

		internal void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		internal void OnUpdate()
		{
			if (Update != null)
				Update(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fills a Windows Forms item list from the commands; when update is set, each command's
		/// Update is raised first. Sub-menus are refilled, with Update, each time they open.
		/// </summary>
		internal static void Fill(ToolStripItemCollection items, MenuCommandCollection commands, bool update)
		{
			items.Clear();
			foreach (MenuCommand command in commands)
			{
				if (update)
					command.OnUpdate();
				if (command.Text == "-")
				{
					items.Add(new ToolStripSeparator { Available = command.Visible });
					continue;
				}
				ToolStripMenuItem item = new ToolStripMenuItem(command.Text) { Tag = command };
				Apply(item);
				MenuCommand c = command;
				item.Click += delegate { c.OnClick(); };
				Fill(item.DropDownItems, command.MenuCommands, false);
				item.DropDownOpening += delegate { Fill(item.DropDownItems, c.MenuCommands, true); };
				items.Add(item);
			}
		}

		/// <summary>Copies the command's state to its item.</summary>
		internal static void Apply(ToolStripMenuItem item)
		{
			MenuCommand command = (MenuCommand)item.Tag;
			item.Text = command.Text;
			item.Enabled = command.Enabled;
			item.Available = command.Visible;
			item.Checked = command.Checked;
		}
	}

	/// <summary>
	/// An ordered list of menu commands.
	/// </summary>
	public class MenuCommandCollection : Collection<MenuCommand>
	{
		/// <summary>Raised when the list changes.</summary>
		internal event EventHandler Changed;

		public void AddRange(MenuCommand[] commands)
		{
			foreach (MenuCommand command in commands)
				Add(command);
		}

		protected override void InsertItem(int index, MenuCommand item)
		{
			base.InsertItem(index, item);
			OnChanged();
		}

		protected override void SetItem(int index, MenuCommand item)
		{
			base.SetItem(index, item);
			OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			OnChanged();
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A menu bar showing its top-level commands; docked at the top of the form it is added to.
	/// </summary>
	public class MenuControl : MenuStrip
	{
		private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();

		public MenuControl()
		{
			menuCommands.Changed += delegate { MenuCommand.Fill(Items, menuCommands, false); };
		}

		/// <summary>The top-level commands.</summary>
		public MenuCommandCollection MenuCommands
		{
			get { return menuCommands; }
		}

		/// <summary>
		/// Builds the bar again once shown, so sub-items added after their parent are included.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			MenuCommand.Fill(Items, menuCommands, false);
		}

		/// <summary>
		/// Updates the top-level commands when the bar is entered.
		/// </summary>
		protected override void OnMenuActivate(EventArgs e)
		{
			foreach (ToolStripItem item in Items)
			{
				if (item is ToolStripMenuItem)
				{
					((MenuCommand)item.Tag).OnUpdate();
					MenuCommand.Apply((ToolStripMenuItem)item);
				}
			}
			base.OnMenuActivate(e);
		}
	}

	/// <summary>
	/// A context menu of commands shown at a screen position.
	/// </summary>
	public class PopupMenu
	{
		private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();
		private readonly ContextMenuStrip strip = new ContextMenuStrip();

		public MenuCommandCollection MenuCommands
		{
			get { return menuCommands; }
		}

		/// <summary>
		/// Updates the commands and shows them at the given screen point.
		/// </summary>
		public void TrackPopup(Point screenPos)
		{
			MenuCommand.Fill(strip.Items, menuCommands, true);
			strip.Show(screenPos);
		}
	}
}
