// Stand-in for the bar control of the third-party toolbar/docking control library used by the
// editor. A toolbar or menu bar is shown as a ToolStrip/MenuStrip; a dock container bar shows
// its DockContainerItems as tabs of a TabControl, with a close button and middle-click closing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void DockTabClosingEventHandler(object sender, DockTabClosingEventArgs e);

    public class DockTabClosingEventArgs : EventArgs
    {
        public DockTabClosingEventArgs(DockContainerItem dockContainerItem)
        {
            DockContainerItem = dockContainerItem;
        }

        public DockContainerItem DockContainerItem { get; }
        /// <summary>Keeps the tab open.</summary>
        public bool Cancel { get; set; }
        /// <summary>When false the tab is kept as well.</summary>
        public bool RemoveDockTab { get; set; } = true;
    }

    public static class BarUtilities
    {
        /// <summary>A new bar for documents: its tabs can be closed.</summary>
        public static Bar CreateDocumentBar()
        {
            return new Bar { LayoutType = eLayoutType.DockContainer, DockTabCloseButtonVisible = true };
        }
    }

    public class Bar : Control, ISupportInitialize
    {
        private bool visible = true;
        private int initCount;
        private eLayoutType layoutType;
        private bool closeButtonVisible;
        private ToolStrip strip;
        private TabControl tabs;
        private Label closeButton;
        internal DotNetBarManager Manager;

        public Bar()
        {
            Items = new SubItemsCollection(this);
        }

        public event DockTabClosingEventHandler DockTabClosing;

        public SubItemsCollection Items { get; }
        public eDockSide DockSide { get; set; }
        /// <summary>Row of a toolbar within its dock site.</summary>
        public int DockLine { get; set; }
        public int DockOffset { get; set; }
        /// <summary>A stretched toolbar takes the rest of its row.</summary>
        public bool Stretch { get; set; }
        public bool MenuBar { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool IsMaximized { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CloseSingleTab { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanMaximizeFloating { get; set; }
        public bool CanMove { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CanUndock { get; set; }

        public eLayoutType LayoutType
        {
            get { return layoutType; }
            set { layoutType = value; ItemsChanged(); }
        }

        /// <summary>Shows the close button for tabs whose CanClose is Inherit.</summary>
        public bool DockTabCloseButtonVisible
        {
            get { return closeButtonVisible; }
            set { closeButtonVisible = value; UpdateCloseButton(); }
        }

        /// <summary>The bar's own visibility (not that of its parents).</summary>
        public new bool Visible
        {
            get { return visible; }
            set { visible = value; base.Visible = value; }
        }

        public DockContainerItem SelectedDockContainerItem
        {
            get { return Items.OfType<DockContainerItem>().FirstOrDefault(i => tabs != null && i.Page == tabs.SelectedTab); }
            set { if (tabs != null && value != null && tabs.TabPages.Contains(value.Page)) KeepFocus(() => tabs.SelectedTab = value.Page); }
        }

        public int SelectedDockTab
        {
            get { return tabs?.SelectedIndex ?? -1; }
            set { if (tabs != null && value >= 0 && value < tabs.TabCount) KeepFocus(() => tabs.SelectedIndex = value); }
        }

        public void RecalcLayout()
        {
            ItemsChanged();
            Parent?.PerformLayout();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            initCount--;
            ItemsChanged();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return strip != null ? strip.GetPreferredSize(Size.Empty) : Size;
        }

        /// <summary>Rebuilds the strip, or brings the tabs in line with the items.</summary>
        internal void ItemsChanged()
        {
            if (initCount > 0) return;
            if (layoutType == eLayoutType.DockContainer)
            {
                if (tabs == null) CreateTabs();
                TabPage[] pages = Items.OfType<DockContainerItem>().Select(i => i.Page).ToArray();
                if (!pages.SequenceEqual(tabs.TabPages.Cast<TabPage>()))
                {
                    TabPage selected = tabs.SelectedTab;
                    KeepFocus(() =>
                    {
                        tabs.TabPages.Clear();
                        tabs.TabPages.AddRange(pages);
                        if (selected != null && pages.Contains(selected)) tabs.SelectedTab = selected;
                    });
                }
                UpdateCloseButton();
                return;
            }
            if (strip == null || (strip is MenuStrip) != MenuBar)
            {
                strip?.Dispose();
                strip = MenuBar ? new MenuStrip() : new ToolStrip();
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Dock = DockStyle.Fill;
                Controls.Add(strip);
            }
            strip.Items.Clear();
            BaseItem.Fill(strip.Items, Items, MenuBar);
            Parent?.PerformLayout();
        }

        private void CreateTabs()
        {
            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.SelectedIndexChanged += (s, e) => UpdateCloseButton();
            tabs.MouseUp += (s, e) =>
            {
                // A tab picked with the mouse activates its document: the focus moves into it.
                if (e.Button == MouseButtons.Left) ActivateSelected();
                if (e.Button != MouseButtons.Middle) return;
                for (int i = 0; i < tabs.TabCount; i++)
                {
                    if (tabs.GetTabRect(i).Contains(e.Location))
                    {
                        CloseTab(ItemOf(tabs.TabPages[i]));
                        return;
                    }
                }
            };
            closeButton = new Label { Text = "x", Size = new Size(16, 16), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
            closeButton.Click += (s, e) => CloseTab(SelectedDockContainerItem);
            Controls.Add(tabs);
            Controls.Add(closeButton);
            closeButton.BringToFront();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (closeButton != null) closeButton.Location = new Point(ClientSize.Width - 19, 2);
        }

        private DockContainerItem ItemOf(TabPage page)
        {
            return Items.OfType<DockContainerItem>().FirstOrDefault(i => i.Page == page);
        }

        private bool CanCloseTab(DockContainerItem item)
        {
            return item != null && (item.CanClose == eDockContainerClose.Yes
                || item.CanClose == eDockContainerClose.Inherit && closeButtonVisible);
        }

        private void UpdateCloseButton()
        {
            if (closeButton != null) closeButton.Visible = CanCloseTab(SelectedDockContainerItem);
        }

        /// <summary>
        /// Raises DockTabClosing on this bar, then (unless cancelled) on the manager with the same
        /// arguments, and removes the tab unless Cancel is set or RemoveDockTab cleared.
        /// </summary>
        private void CloseTab(DockContainerItem item)
        {
            if (!CanCloseTab(item)) return;
            var e = new DockTabClosingEventArgs(item);
            DotNetBarManager manager = Manager;
            DockTabClosing?.Invoke(this, e);
            if (!e.Cancel) manager?.OnDockTabClosing(this, e);
            if (e.Cancel || !e.RemoveDockTab) return;
            bool focused = item.Page.ContainsFocus;
            Items.Remove(item);
            // The document shown next becomes the active one, as when its tab is picked.
            if (Parent != null && !ActivateSelected() && focused) tabs.Focus();
        }

        /// <summary>
        /// Mono's TabControl takes the focus whenever its selected tab changes; a change made by code
        /// leaves it where it was (e.g. in the tree that opened a document).
        /// </summary>
        private void KeepFocus(Action change)
        {
            Control focused = FindForm();
            while ((focused as ContainerControl)?.ActiveControl != null) focused = ((ContainerControl)focused).ActiveControl;
            change();
            // (Not into a closed document's page, which has left the form.)
            if (focused != null && tabs.Focused && focused.FindForm() != null) focused.Focus();
        }

        /// <summary>Moves the focus into the selected document; false when there is none.</summary>
        private bool ActivateSelected()
        {
            return tabs.SelectedTab != null && tabs.SelectedTab.SelectNextControl(null, true, true, true, false);
        }
    }
}
