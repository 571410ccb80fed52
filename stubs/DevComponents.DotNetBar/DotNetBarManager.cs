// Stand-in for the bar manager and dock sites of the third-party toolbar/docking control library
// used by the editor. Dock sites are plain controls docked on the form; they lay out their bars
// (toolbars in rows, dock container bars sharing the site's area).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The manager's bars; adding a bar puts it in its dock site, removing takes it off.</summary>
    public class BarCollection : Collection<Bar>
    {
        private readonly DotNetBarManager manager;

        internal BarCollection(DotNetBarManager manager)
        {
            this.manager = manager;
        }

        protected override void InsertItem(int index, Bar bar)
        {
            base.InsertItem(index, bar);
            bar.Manager = manager;
            if (bar.Parent == null) manager.SiteFor(bar)?.Controls.Add(bar);
        }

        protected override void RemoveItem(int index)
        {
            Bar bar = this[index];
            base.RemoveItem(index);
            bar.Manager = null;
            // Keyboard focus inside the removed bar goes back to the form, so shortcuts keep working.
            bool focused = bar.ContainsFocus;
            Form form = bar.FindForm();
            bar.Parent?.Controls.Remove(bar);
            if (focused) form?.Focus();
        }
    }

    public class DotNetBarManager : Component
    {
        private DockSite top, bottom, left, right, fill, toolbarTop, toolbarBottom, toolbarLeft, toolbarRight;

        public DotNetBarManager()
        {
            Bars = new BarCollection(this);
        }

        public DotNetBarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>Raised after the bar's own DockTabClosing when a tab is being closed.</summary>
        public event DockTabClosingEventHandler DockTabClosing;

        public BarCollection Bars { get; }
        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();
        public Form ParentForm { get; set; }
        /// <summary>Kept as given; nothing is checked.</summary>
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool AlwaysDisplayKeyAccelerators { get; set; }
        public bool AlwaysShowFullMenus { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public bool ShowResetButton { get; set; }
        public bool ShowShortcutKeysInToolTips { get; set; }

        public DockSite TopDockSite { get { return top; } set { top = Attach(value); } }
        public DockSite BottomDockSite { get { return bottom; } set { bottom = Attach(value); } }
        public DockSite LeftDockSite { get { return left; } set { left = Attach(value); } }
        public DockSite RightDockSite { get { return right; } set { right = Attach(value); } }
        /// <summary>The central site that holds document bars.</summary>
        public DockSite FillDockSite { get { return fill; } set { fill = Attach(value); } }
        public DockSite ToolbarTopDockSite { get { return toolbarTop; } set { toolbarTop = Attach(value); } }
        public DockSite ToolbarBottomDockSite { get { return toolbarBottom; } set { toolbarBottom = Attach(value); } }
        public DockSite ToolbarLeftDockSite { get { return toolbarLeft; } set { toolbarLeft = Attach(value); } }
        public DockSite ToolbarRightDockSite { get { return toolbarRight; } set { toolbarRight = Attach(value); } }

        /// <summary>Docks <paramref name="bar"/> on the given side (Document: the fill site).</summary>
        public void Dock(Bar bar, eDockSide side)
        {
            bar.DockSide = side;
            bar.Parent?.Controls.Remove(bar);
            if (!Bars.Contains(bar)) Bars.Add(bar);
            else SiteFor(bar)?.Controls.Add(bar);
        }

        internal void OnDockTabClosing(Bar bar, DockTabClosingEventArgs e)
        {
            DockTabClosing?.Invoke(bar, e);
        }

        internal DockSite SiteFor(Bar bar)
        {
            bool toolbar = bar.LayoutType == eLayoutType.Toolbar;
            switch (bar.DockSide)
            {
                case eDockSide.Document: return fill;
                case eDockSide.Top: return toolbar ? toolbarTop : top;
                case eDockSide.Bottom: return toolbar ? toolbarBottom : bottom;
                case eDockSide.Left: return toolbar ? toolbarLeft : left;
                case eDockSide.Right: return toolbar ? toolbarRight : right;
                default: return null;
            }
        }

        /// <summary>Links a site to this manager; bars already in it join Bars.</summary>
        private DockSite Attach(DockSite site)
        {
            if (site == null) return null;
            site.Manager = this;
            foreach (Bar bar in site.Controls.OfType<Bar>())
            {
                if (!Bars.Contains(bar)) Bars.Add(bar);
            }
            return site;
        }
    }

    public class DockSite : Control
    {
        internal DotNetBarManager Manager;

        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is Bar bar && Manager != null && !Manager.Bars.Contains(bar)) Manager.Bars.Add(bar);
        }

        /// <summary>
        /// Toolbars are placed in rows by DockLine (a top/bottom site takes the rows' height);
        /// other bars share the site, stacked in a left/right site, side by side otherwise.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<Bar> bars = Controls.OfType<Bar>().Where(b => b.Visible).ToList();
            if (bars.Count == 0) return;
            if (bars.All(b => b.LayoutType == eLayoutType.Toolbar))
            {
                int y = 0;
                foreach (IGrouping<int, Bar> line in bars.GroupBy(b => b.DockLine).OrderBy(g => g.Key))
                {
                    int x = 0, height = 0;
                    foreach (Bar bar in line.OrderBy(b => b.Left))
                    {
                        Size size = bar.GetPreferredSize(Size.Empty);
                        int width = bar.Stretch ? Math.Max(0, ClientSize.Width - x) : size.Width;
                        bar.SetBounds(x, y, width, size.Height);
                        x += width;
                        height = Math.Max(height, size.Height);
                    }
                    y += height;
                }
                if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = y;
                return;
            }
            bool stacked = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int w = ClientSize.Width, h = ClientSize.Height, n = bars.Count;
            for (int i = 0; i < n; i++)
            {
                if (stacked) bars[i].SetBounds(0, h * i / n, w, h / n);
                else bars[i].SetBounds(w * i / n, 0, w / n, h);
            }
        }
    }

    /// <summary>Layout data of a dock site as the designer writes it.</summary>
    public abstract class DocumentBaseContainer
    {
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
            Bar = bar;
            Size = new Size(width, height);
        }

        public Bar Bar { get; }
        public Size Size { get; }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            Documents.AddRange(documents);
            Orientation = orientation;
        }

        public List<DocumentBaseContainer> Documents { get; } = new List<DocumentBaseContainer>();
        public eOrientation Orientation { get; set; }
    }
}
