// Stand-in for the DevComponents DotNetBar library: a tab control whose strip of TabItems (top or
// left) shows the selected tab's TabControlPanel. Written from CalleLix's callers only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabStripTabChangingEventArgs : CancelEventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
    }

    public class TabItem : Component
    {
        private Control _attachedControl;
        private string _text = "";
        private Image _image;
        private bool _visible = true;

        public TabItem()
        {
        }

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        internal TabControl Owner { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// No close button is drawn on a tab in this stub, whatever this or
        /// CloseButtonOnTabsAlwaysDisplayed is set to. DotNetBar shows one when they are set.
        /// </summary>
        public bool CloseButtonVisible { get; set; }
        public event EventHandler Click;
        public event EventHandler MouseEnter;

        public Control AttachedControl
        {
            get { return _attachedControl; }
            set { _attachedControl = value; Owner?.UpdatePanels(); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; Owner?.UpdatePanels(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Owner?.UpdatePanels(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Owner?.UpdatePanels(); }
        }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseMouseEnter()
        {
            MouseEnter?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl _owner;

        internal TabsCollection(TabControl owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.TabAdded(item, index);
        }
    }

    public class TabControlPanel : PanelEx
    {
        public TabControlPanel()
        {
            // The panel's contents take their text colour from here, not from the tab strip's ForeColor.
            ForeColor = SystemColors.ControlText;
        }

        public TabItem TabItem { get; set; }
        public bool UseCustomStyle { get; set; }
    }

    /// <summary>The strip of tab headers: a click selects a tab, hovering raises its MouseEnter.</summary>
    public class TabStrip : Control
    {
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);

        private readonly TabControl _owner;
        private TabItem _hot;

        internal TabStrip(TabControl owner)
        {
            _owner = owner;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Tab rectangles; top tabs fit their text but shrink together to fit the strip.</summary>
        private List<KeyValuePair<TabItem, Rectangle>> TabBounds(Graphics g)
        {
            var bounds = new List<KeyValuePair<TabItem, Rectangle>>();
            bool left = _owner.TabAlignment == eTabStripAlignment.Left;
            Size fixedSize = _owner.FixedTabSize;
            var sizes = new List<int>();
            foreach (TabItem tab in _owner.Tabs)
            {
                sizes.Add(!tab.Visible ? 0
                    : left ? (fixedSize.Height > 0 ? fixedSize.Height : 30)
                    : fixedSize.Width > 0 ? fixedSize.Width
                    : TextRenderer.MeasureText(g, tab.Text, Font).Width + 16 + (tab.Image?.Width ?? 0));
            }
            int total = sizes.Sum();
            float scale = !left && total > Width ? (float)Width / total : 1;
            int pos = 0;
            for (int i = 0; i < sizes.Count; i++)
            {
                int size = (int)(sizes[i] * scale);
                if (size > 0)
                {
                    bounds.Add(new KeyValuePair<TabItem, Rectangle>(_owner.Tabs[i], left ? new Rectangle(0, pos, Width, size) : new Rectangle(pos, 0, size, Height)));
                }
                pos += size;
            }
            return bounds;
        }

        private TabItem HitTest(Point p)
        {
            using (Graphics g = CreateGraphics())
            {
                foreach (var b in TabBounds(g))
                {
                    if (b.Value.Contains(p))
                    {
                        return b.Key;
                    }
                }
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TabColorScheme cs = _owner.ColorScheme;
            e.Graphics.Clear(cs.TabBackground.IsEmpty ? _owner.BackColor : cs.TabBackground);
            foreach (var b in TabBounds(e.Graphics))
            {
                TabItem tab = b.Key;
                Rectangle r = b.Value;
                bool selected = tab == _owner.SelectedTab;
                Color back = selected ? cs.TabItemSelectedBackground : tab == _hot ? cs.TabItemHotBackground : cs.TabItemBackground;
                if (!back.IsEmpty)
                {
                    using (var brush = new SolidBrush(back))
                    {
                        e.Graphics.FillRectangle(brush, r);
                    }
                }
                if (tab.Image != null)
                {
                    int x = tab.Text.Length == 0 ? r.X + (r.Width - tab.Image.Width) / 2 : r.X + 4;
                    e.Graphics.DrawImage(tab.Image, new Rectangle(x, r.Y + (r.Height - tab.Image.Height) / 2, tab.Image.Width, tab.Image.Height));
                    r = new Rectangle(x + tab.Image.Width, r.Y, r.Right - x - tab.Image.Width, r.Height);
                }
                Color fore = selected && !cs.TabItemSelectedText.IsEmpty ? cs.TabItemSelectedText
                    : cs.TabItemText.IsEmpty ? _owner.ForeColor : cs.TabItemText;
                Font font = selected && _owner.SelectedTabFont != null ? _owner.SelectedTabFont : Font;
                TextRenderer.DrawText(e.Graphics, tab.Text, font, r, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            TabItem hit = HitTest(e.Location);
            if (hit != _hot)
            {
                _hot = hit;
                Invalidate();
                hit?.RaiseMouseEnter();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = null;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TabItem hit = HitTest(e.Location);
            if (hit != null && e.Button == MouseButtons.Left)
            {
                _owner.SelectedTab = hit;
                hit.RaiseClick();
            }
        }
    }

    public class TabControl : Control, ISupportInitialize
    {
        private readonly TabStrip _strip;
        private TabItem _selectedTab;
        private int _pendingIndex;
        private Size _fixedTabSize;
        private eTabStripAlignment _tabAlignment;

        public TabControl()
        {
            Tabs = new TabsCollection(this);
            _strip = new TabStrip(this) { Dock = DockStyle.Top, Height = 25 };
            Controls.Add(_strip);
        }

        public TabsCollection Tabs { get; }
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();
        /// <summary>
        /// In this stub the user cannot drag tabs into a new order, whatever this is set to.
        /// DotNetBar's TabControl allows it when the value is true.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public Font SelectedTabFont { get; set; }
        /// <summary>
        /// The style is only stored: this stub's strip paints every tab as a plain rectangle.
        /// DotNetBar's tab strip draws each style with its own look.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;

        public Size FixedTabSize
        {
            get { return _fixedTabSize; }
            set { _fixedTabSize = value; LayoutStrip(); }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return _tabAlignment; }
            set { _tabAlignment = value; LayoutStrip(); }
        }

        public int SelectedTabIndex
        {
            get { return Tabs.IndexOf(_selectedTab); }
            set
            {
                if (value < Tabs.Count)
                {
                    SelectedTab = Tabs[value];
                }
                else
                {
                    _pendingIndex = value;
                }
            }
        }

        /// <summary>Raises SelectedTabChanging first; a handler that sets Cancel keeps the old tab.</summary>
        public TabItem SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                if (value == _selectedTab)
                {
                    return;
                }
                var e = new TabStripTabChangingEventArgs(_selectedTab, value);
                SelectedTabChanging?.Invoke(this, e);
                if (!e.Cancel)
                {
                    _selectedTab = value;
                    UpdatePanels();
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            UpdatePanels();
        }

        internal void TabAdded(TabItem tab, int index)
        {
            if (_selectedTab == null && index == _pendingIndex)
            {
                _selectedTab = tab;
            }
            UpdatePanels();
        }

        internal void UpdatePanels()
        {
            foreach (TabItem tab in Tabs)
            {
                if (tab.AttachedControl != null)
                {
                    tab.AttachedControl.Visible = tab == _selectedTab;
                }
            }
            _strip.Invalidate();
        }

        private void LayoutStrip()
        {
            bool left = _tabAlignment == eTabStripAlignment.Left;
            _strip.Dock = left ? DockStyle.Left : DockStyle.Top;
            if (left)
            {
                _strip.Width = (_fixedTabSize.Width > 0 ? _fixedTabSize.Width : 80) + 3;
            }
            else
            {
                _strip.Height = _fixedTabSize.Height > 0 ? _fixedTabSize.Height : 25;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docking runs from the back of the z-order, so the strip docks before the Fill panels.
            _strip?.SendToBack();
        }
    }
}
