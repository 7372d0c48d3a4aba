// Stand-in for the Krypton Navigator (namespace ComponentFactory.Krypton.Navigator), which no
// registry here serves: a plain replacement over WinForms. The navigator is a Panel with a row of
// toggle buttons, one per page, over the pages; only the selected page is visible.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum NavigatorMode { BarRibbonTabGroup }

    public enum ButtonDisplayLogic { None }

    public enum ButtonDisplay { Hide }

    public enum MapKryptonPageImage { None }

    public class NavigatorButtonSettings
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
    }

    public class NavigatorHeaderValues
    {
        public MapKryptonPageImage MapImage { get; set; }
    }

    public class NavigatorHeaderSettings
    {
        public NavigatorHeaderValues HeaderValuesPrimary { get; } = new NavigatorHeaderValues();
    }

    public class NavigatorOutlookSettings
    {
        public string TextAddRemoveButtons { get; set; }
        public string TextFewerButtons { get; set; }
        public string TextMoreButtons { get; set; }
    }

    public class KryptonPage : Panel, ISupportInitialize
    {
        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string TextDescription { get; set; }
        public string TextTitle { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonNavigator : Panel, ISupportInitialize
    {
        private readonly FlowLayoutPanel _tabStrip;
        private readonly Panel _body;
        private KryptonPage _selectedPage;

        public KryptonNavigator()
        {
            _tabStrip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            _body = new Panel { Dock = DockStyle.Fill };
            // Added last, docked first: the tab strip takes the top, the pages fill the rest.
            Controls.Add(_body);
            Controls.Add(_tabStrip);
            Pages = new KryptonCollection<KryptonPage>(AddPage);
        }

        /// <summary>
        /// Only stored here, and the tab strip offers no dragging; the real navigator lets users
        /// drag tabs to reorder pages when this is true.
        /// </summary>
        public bool AllowPageReorder { get; set; }
        public NavigatorButtonSettings Button { get; } = new NavigatorButtonSettings();
        public NavigatorHeaderSettings Header { get; } = new NavigatorHeaderSettings();
        /// <summary>
        /// Has a single value here and changes no layout, whereas the real navigator switches among
        /// several bar, header, stack and Outlook styles.
        /// </summary>
        public NavigatorMode NavigatorMode { get; set; }
        public NavigatorOutlookSettings Outlook { get; } = new NavigatorOutlookSettings();
        /// <summary>
        /// Removing a page leaves its tab and panel on screen, unlike the real navigator, because
        /// this collection only reports insertions.
        /// </summary>
        public KryptonCollection<KryptonPage> Pages { get; }

        public KryptonPage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                _selectedPage = value;
                foreach (RadioButton tab in _tabStrip.Controls)
                {
                    tab.Checked = tab.Tag == value;
                }
                foreach (KryptonPage page in Pages)
                {
                    page.Visible = page == value;
                }
            }
        }

        public int SelectedIndex
        {
            get { return Pages.IndexOf(_selectedPage); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void AddPage(KryptonPage page)
        {
            RadioButton tab = new RadioButton
            {
                Appearance = Appearance.Button,
                AutoCheck = false,
                AutoSize = true,
                Text = page.Text,
                Tag = page,
            };
            tab.Click += (sender, e) => SelectedPage = page;
            page.TextChanged += (sender, e) => tab.Text = page.Text;
            _tabStrip.Controls.Add(tab);
            page.Dock = DockStyle.Fill;
            _body.Controls.Add(page);
            if (_selectedPage == null)
            {
                SelectedPage = page;
            }
            else
            {
                page.Visible = false;
            }
        }
    }
}
