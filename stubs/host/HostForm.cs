/*
 * Stand-in for the host program (not the host itself): its plain window. A menu bar with the host's
 * items and those plugins inserted (read from the host model after each action), the scene's objects
 * in a list (selecting one makes it active; a right-click shows the object menu). Each action goes
 * through the same code as the typed commands (Program), so it prints what happened as well.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALVIMEX.SDK;

namespace ALVIMEX.Host
{
    public class HostForm : Form
    {
        private readonly Program _host;
        private readonly MenuStrip _menuStrip = new MenuStrip();
        private readonly ListBox _objects = new ListBox();
        private readonly List<int> _objectIds = new List<int>();
        private bool _updating;

        public HostForm(Program host)
        {
            _host = host;
            Text = "Host";
            ClientSize = new Size(640, 420);
            _objects.Dock = DockStyle.Fill;
            _objects.SelectedIndexChanged += (sender, e) =>
            {
                if (!_updating && _objects.SelectedIndex >= 0)
                    _host.Execute("select " + _objectIds[_objects.SelectedIndex]);
            };
            _objects.MouseUp += Objects_MouseUp;
            Controls.Add(_objects);
            Controls.Add(_menuStrip);
            MainMenuStrip = _menuStrip;
            FormClosing += (sender, e) => _host.Quit();
            // A plugin's request to the host's screen (a refresh, a selection): the view is redrawn once the plugin's call is over.
            _host.Scene.Requested += request =>
            {
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new Action(() => { if (Visible) { FillObjects(); RefreshView(); } }));
            };
            FillObjects();
        }

        public void FillObjects()
        {
            _updating = true;
            _objects.Items.Clear();
            _objectIds.Clear();
            foreach (int id in _host.Scene.ObjectIds())
            {
                _objectIds.Add(id);
                _objects.Items.Add(_host.ObjectLine(id));
            }
            _updating = false;
        }

        /// <summary>Rebuilds the menu bar from the host model and shows the active object.</summary>
        public void RefreshView()
        {
            _menuStrip.Items.Clear();
            Dictionary<int, ToolStripMenuItem> tops = new Dictionary<int, ToolStripMenuItem>();
            foreach (HostMenuItem item in _host.Model.MenuItems(HostMenuItem.MainMenu))
            {
                ToolStripMenuItem top;
                if (!tops.TryGetValue(item.MenuRank, out top))
                {
                    tops[item.MenuRank] = top = new ToolStripMenuItem("&" + Program.TopMenuName(item.MenuRank));
                    _menuStrip.Items.Add(top);
                }
                top.DropDownItems.Add(MakeItem(item));
            }
            _updating = true;
            _objects.SelectedIndex = _objectIds.IndexOf(_host.Scene.GetActiveObject());
            _updating = false;
        }

        private ToolStripItem MakeItem(HostMenuItem item)
        {
            if (item.Text.Length == 0)
                return new ToolStripSeparator();
            ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text);
            menuItem.Enabled = !item.Gray;
            Keys key = (Keys)item.VirtualKey;
            if (key != Keys.None)
            {
                if ((item.ControlKey & (int)AppliEnum.ControlKey.CK_SHIFT) != 0) key |= Keys.Shift;
                if ((item.ControlKey & (int)AppliEnum.ControlKey.CK_CONTROL) != 0) key |= Keys.Control;
                if ((item.ControlKey & (int)AppliEnum.ControlKey.CK_MENU) != 0) key |= Keys.Alt;
                menuItem.ShortcutKeys = key;
            }
            if (!string.IsNullOrEmpty(item.IconFileName) && File.Exists(Path.Combine(_host.Model.ExeDir, item.IconFileName)))
                menuItem.Image = Image.FromFile(Path.Combine(_host.Model.ExeDir, item.IconFileName));
            // After the menu has closed: the pick may rebuild the menus.
            menuItem.Click += (sender, e) => BeginInvoke(new Action(() => { _host.PickItem(item); if (Visible) RefreshView(); }));
            return menuItem;
        }

        private void Objects_MouseUp(object sender, MouseEventArgs e)
        {
            int index = _objects.IndexFromPoint(e.Location);
            if (e.Button != MouseButtons.Right || index < 0)
                return;
            if (_objects.SelectedIndex != index)
                _objects.SelectedIndex = index;
            if (!_host.Context())
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (HostMenuItem item in _host.Model.MenuItems(HostMenuItem.ContextualMenu))
                menu.Items.Add(MakeItem(item));
            menu.Show(_objects, e.Location);
        }
    }
}
