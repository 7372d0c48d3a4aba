// Stand-in for the Krypton Ribbon (namespace ComponentFactory.Krypton.Ribbon), which no registry
// here serves: a plain replacement over WinForms. The ribbon is a Control docked at the top: a header
// row (application button, quick-access buttons, one toggle button per tab) over a body showing the
// selected tab's groups as flow panels of real WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupItemSize { Small, Medium, Large }

    public class KryptonRibbonAppButton
    {
        private readonly Button _button;

        internal KryptonRibbonAppButton(Button button)
        {
            _button = button;
        }

        public Color AppButtonBaseColorDark { get; set; }
        public Color AppButtonBaseColorLight { get; set; }
        /// <summary>
        /// Only stored; the application menu built here lists the menu items alone and shows no
        /// recent-documents area.
        /// </summary>
        public bool AppButtonShowRecentDocs { get; set; } = true;

        public string AppButtonText
        {
            get { return _button.Text; }
            set { _button.Text = value; }
        }

        public KryptonCollection<KryptonContextMenuItemBase> AppButtonMenuItems { get; } =
            new KryptonCollection<KryptonContextMenuItemBase>();
    }

    /// <summary>
    /// Nothing in this ribbon reads these strings. The real ribbon uses them as the text of its own
    /// menus, key tips and colour pickers.
    /// </summary>
    public class KryptonRibbonStrings
    {
        public string AppButtonKeyTip { get; set; }
        public string CustomizeQuickAccessToolbar { get; set; }
        public string Minimize { get; set; }
        public string MoreColors { get; set; }
        public string NoColor { get; set; }
        public string RecentColors { get; set; }
        public string RecentDocuments { get; set; }
        public string ShowAboveRibbon { get; set; }
        public string ShowBelowRibbon { get; set; }
        public string ShowQATAboveRibbon { get; set; }
        public string ShowQATBelowRibbon { get; set; }
        public string StandardColors { get; set; }
        public string ThemeColors { get; set; }
    }

    public class KryptonRibbon : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel _header;
        private readonly FlowLayoutPanel _qatPanel;
        private readonly FlowLayoutPanel _tabPanel;
        private readonly Panel _body;
        private readonly Button _appButton;
        private ContextMenuStrip _appMenu;
        private KryptonRibbonTab _selectedTab;
        private bool _minimizedMode;
        private int _expandedHeight;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            _appButton = new Button { AutoSize = true, Text = "File", Margin = new Padding(2, 1, 6, 1) };
            _appButton.Click += (sender, e) => ShowAppMenu();
            _qatPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            _tabPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            _header = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 27, WrapContents = false };
            _header.Controls.AddRange(new Control[] { _appButton, _qatPanel, _tabPanel });
            _body = new Panel { Dock = DockStyle.Fill };
            // Added last, docked first: the header takes the top, the body fills the rest.
            Controls.Add(_body);
            Controls.Add(_header);
            RibbonAppButton = new KryptonRibbonAppButton(_appButton);
            RibbonTabs = new KryptonCollection<KryptonRibbonTab>(AddTab);
            QATButtons = new KryptonCollection<Component>(AddQATButton);
        }

        /// <summary>
        /// Only stored here; it has no effect on this ribbon.
        /// </summary>
        public bool InDesignHelperMode { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public KryptonRibbonAppButton RibbonAppButton { get; }
        public KryptonRibbonStrings RibbonStrings { get; } = new KryptonRibbonStrings();
        public KryptonCollection<KryptonRibbonTab> RibbonTabs { get; }
        public KryptonCollection<Component> QATButtons { get; }

        public KryptonRibbonTab SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                _selectedTab = value;
                foreach (KryptonRibbonTab tab in RibbonTabs)
                {
                    tab.Header.Checked = tab == value;
                    tab.Page.Visible = tab == value;
                }
            }
        }

        /// <summary>When true only the header row shows; the groups are hidden.</summary>
        public bool MinimizedMode
        {
            get { return _minimizedMode; }
            set
            {
                if (value == _minimizedMode)
                {
                    return;
                }
                if (value)
                {
                    _expandedHeight = Height;
                }
                _minimizedMode = value;
                _body.Visible = !value;
                Height = value ? _header.Height : _expandedHeight;
            }
        }

        protected override Size DefaultSize => new Size(400, 115);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _appMenu?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AddTab(KryptonRibbonTab tab)
        {
            tab.Header.Click += (sender, e) => SelectedTab = tab;
            _tabPanel.Controls.Add(tab.Header);
            _body.Controls.Add(tab.Page);
            if (_selectedTab == null)
            {
                SelectedTab = tab;
            }
            else
            {
                tab.Page.Visible = false;
            }
        }

        private void AddQATButton(Component component)
        {
            if (component is KryptonRibbonQATButton button)
            {
                _qatPanel.Controls.Add(button.HostButton);
            }
        }

        private void ShowAppMenu()
        {
            _appMenu = KryptonContextMenu.Rebuild(_appMenu, RibbonAppButton.AppButtonMenuItems);
            _appMenu.Show(_appButton, new Point(0, _appButton.Height));
        }
    }

    public class KryptonRibbonTab : Component
    {
        public KryptonRibbonTab()
        {
            Groups = new KryptonCollection<KryptonRibbonGroup>(group => Page.Controls.Add(group.Panel));
        }

        internal RadioButton Header { get; } =
            new RadioButton { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, Margin = new Padding(1) };

        internal FlowLayoutPanel Page { get; } =
            new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public KryptonCollection<KryptonRibbonGroup> Groups { get; }
        /// <summary>
        /// Only stored; no key tips appear on this ribbon when Alt is pressed, unlike the real one.
        /// </summary>
        public string KeyTip { get; set; }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }
    }

    /// <summary>A framed column of containers with its title (and the optional dialog-box
    /// launcher button) underneath.</summary>
    public class KryptonRibbonGroup : Component
    {
        private readonly FlowLayoutPanel _containers;
        private readonly Label _title;
        private readonly Button _launcher;
        private bool _dialogBoxLauncher = true;

        public KryptonRibbonGroup()
        {
            _containers = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            _title = new Label { AutoSize = true, ForeColor = SystemColors.GrayText, Margin = new Padding(3, 0, 3, 0) };
            _launcher = new Button { Size = new Size(18, 16), Text = "↘", Margin = Padding.Empty, Padding = Padding.Empty };
            _launcher.Click += (sender, e) => DialogBoxLauncherClick?.Invoke(this, EventArgs.Empty);
            FlowLayoutPanel footer = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            footer.Controls.AddRange(new Control[] { _title, _launcher });
            Panel.Controls.AddRange(new Control[] { _containers, footer });
            Items = new KryptonCollection<KryptonRibbonGroupContainer>(container => _containers.Controls.Add(container.Panel));
        }

        public event EventHandler DialogBoxLauncherClick;

        internal FlowLayoutPanel Panel { get; } = new FlowLayoutPanel
        {
            AutoSize = true,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            BorderStyle = BorderStyle.FixedSingle,
            Margin = new Padding(2, 1, 0, 0),
        };

        public KryptonCollection<KryptonRibbonGroupContainer> Items { get; }

        public bool DialogBoxLauncher
        {
            get { return _dialogBoxLauncher; }
            set
            {
                _dialogBoxLauncher = value;
                _launcher.Visible = value;
            }
        }

        public string TextLine1
        {
            get { return _title.Text; }
            set { _title.Text = value; }
        }
    }

    /// <summary>A column of items inside a group.</summary>
    public abstract class KryptonRibbonGroupContainer : Component
    {
        protected KryptonRibbonGroupContainer()
        {
            Items = new KryptonCollection<KryptonRibbonGroupItem>(item => Panel.Controls.Add(item.ItemControl));
        }

        internal FlowLayoutPanel Panel { get; } = new FlowLayoutPanel
        {
            AutoSize = true,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            Margin = new Padding(1, 0, 1, 0),
        };

        public KryptonCollection<KryptonRibbonGroupItem> Items { get; }
    }

    /// <summary>Up to three items: side by side when large, stacked otherwise.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        private GroupItemSize _maximumSize;

        public KryptonRibbonGroupTriple()
        {
            MaximumSize = GroupItemSize.Large;
        }

        /// <summary>
        /// Only switches the flow direction here; items are not shrunk to medium or small when the
        /// ribbon gets narrow, as the real triple does.
        /// </summary>
        public GroupItemSize MaximumSize
        {
            get { return _maximumSize; }
            set
            {
                _maximumSize = value;
                Panel.FlowDirection = value == GroupItemSize.Large ? FlowDirection.LeftToRight : FlowDirection.TopDown;
            }
        }
    }

    /// <summary>Items stacked in lines.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
    }
}
