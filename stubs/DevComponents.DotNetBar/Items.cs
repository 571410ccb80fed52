// Stand-in for the bar items of the third-party toolbar/docking control library used by the
// editor. Buttons, labels and combo boxes are shown through Windows Forms ToolStrip items; a
// DockContainerItem is shown as a TabPage of its bar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Ordered items of a bar or of a parent item; every change refreshes the bar's view.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly object owner;

        internal SubItemsCollection(object owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            Changed();
        }

        private void Changed()
        {
            (owner as Bar ?? (owner as BaseItem)?.ContainerBar)?.ItemsChanged();
        }
    }

    /// <summary>Common part of all items: text, visibility, enabled state and sub items.</summary>
    public class BaseItem
    {
        private string text;
        private bool visible = true;
        private bool enabled = true;

        /// <summary>The ToolStrip item currently showing this item, if any.</summary>
        internal ToolStripItem ToolItem;
        internal object Owner;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>Shows a separator before the item.</summary>
        public bool BeginGroup { get; set; }
        public SubItemsCollection SubItems { get; }

        public virtual string Text
        {
            get { return text; }
            set { text = value; if (ToolItem != null) { ToolItem.Text = value; Relayout(); } }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (ToolItem != null) { ToolItem.Visible = value; Relayout(); } }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (ToolItem != null) ToolItem.Enabled = value; }
        }

        /// <summary>Where the item is shown on its bar.</summary>
        public Rectangle Bounds => ToolItem?.Bounds ?? Rectangle.Empty;

        internal Bar ContainerBar => Owner as Bar ?? (Owner as BaseItem)?.ContainerBar;

        /// <summary>Lets the dock site resize the bar after the item changed size.</summary>
        private void Relayout()
        {
            ContainerBar?.Parent?.PerformLayout();
        }

        internal virtual ToolStripItem CreateToolItem(bool inMenu)
        {
            return new ToolStripLabel();
        }

        /// <summary>Adds the views of <paramref name="items"/> to a strip or drop-down.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool inMenu)
        {
            foreach (BaseItem item in items)
            {
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                ToolStripItem view = item.CreateToolItem(inMenu);
                if (item.text != null) view.Text = item.text;
                view.Visible = item.visible;
                view.Enabled = item.enabled;
                item.ToolItem = view;
                target.Add(view);
            }
        }
    }

    public class LabelItem : BaseItem
    {
    }

    /// <summary>A toolbar button or menu entry; with sub items it opens a menu.</summary>
    public class ButtonItem : BaseItem
    {
        private Image image;

        public event EventHandler Click;

        public eButtonStyle ButtonStyle { get; set; }
        /// <summary>Keyboard shortcuts; the first one is bound to the menu entry.</summary>
        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();

        public Image Image
        {
            get { return image; }
            set { image = value; if (ToolItem != null) ToolItem.Image = value; }
        }

        internal override ToolStripItem CreateToolItem(bool inMenu)
        {
            ToolStripItem view;
            if (inMenu)
            {
                var menuItem = new ToolStripMenuItem();
                if (Shortcuts.Count > 0)
                {
                    menuItem.ShortcutKeys = (Keys)Shortcuts[0];
                }
                Fill(menuItem.DropDownItems, SubItems, true);
                view = menuItem;
            }
            else if (SubItems.Count > 0)
            {
                var dropDown = new ToolStripDropDownButton();
                Fill(dropDown.DropDownItems, SubItems, true);
                view = dropDown;
            }
            else
            {
                view = new ToolStripButton();
                view.DisplayStyle = ButtonStyle == eButtonStyle.ImageAndText || image == null
                    ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            }
            view.Image = image;
            view.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            return view;
        }
    }

    /// <summary>A drop-down list on a toolbar.</summary>
    public class ComboBoxItem : BaseItem
    {
        private readonly ToolStripComboBox combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public ComboBoxItem()
        {
            combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        public event EventHandler SelectedIndexChanged;

        public ComboBox.ObjectCollection Items => combo.Items;
        public string WatermarkText { get; set; }

        public object SelectedItem
        {
            get { return combo.SelectedItem; }
            set { combo.SelectedItem = value; }
        }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }

        public int ComboWidth
        {
            get { return combo.Width; }
            set { combo.Size = new Size(value, combo.Height); }
        }

        public int DropDownHeight
        {
            get { return combo.DropDownHeight; }
            set { combo.DropDownHeight = value; }
        }

        public int DropDownWidth
        {
            get { return combo.DropDownWidth; }
            set { combo.DropDownWidth = value; }
        }

        public int ItemHeight
        {
            get { return combo.ComboBox.ItemHeight; }
            set { combo.ComboBox.ItemHeight = value; }
        }

        internal override ToolStripItem CreateToolItem(bool inMenu)
        {
            return combo;
        }
    }

    /// <summary>A dockable window: its Control is shown as a tab of the bar holding the item.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control control;
        internal readonly TabPage Page = new TabPage();

        public DockContainerItem()
        {
        }

        public DockContainerItem(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public eDockContainerClose CanClose { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Page.Text = value;
                Page.Parent?.Invalidate();
            }
        }

        public Control Control
        {
            get { return control; }
            set
            {
                if (control != null) Page.Controls.Remove(control);
                control = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Page.Controls.Add(value);
                }
            }
        }
    }
}
