// Stand-in for the Krypton Ribbon group items and quick-access buttons (namespace
// ComponentFactory.Krypton.Ribbon), which no registry here serves: a plain replacement over
// WinForms. Each item is a component owning one real WinForms control that its group shows.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, Split, DropDown, Check }

    public abstract class KryptonRibbonGroupItem : Component
    {
        private bool _visible = true;
        private bool _enabled = true;

        protected KryptonRibbonGroupItem(Control control)
        {
            ItemControl = control;
        }

        internal Control ItemControl { get; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                ItemControl.Visible = value;
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                ItemControl.Enabled = value;
            }
        }
    }

    /// <summary>A push, check, split or drop-down button, shown as a button-looking CheckBox (so
    /// that Checked shows). A Split button opens its menu from its arrow part (the lower half when
    /// large, the right edge when small), a DropDown button after raising Click.</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private GroupButtonType _buttonType;
        private Image _imageLarge;
        private Image _imageSmall;
        private string _textLine1 = "";
        private string _textLine2 = "";
        private bool _arrowHit;

        public KryptonRibbonGroupButton()
            : base(new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, Margin = new Padding(1, 0, 1, 0) })
        {
            Box.MouseDown += (sender, e) => _arrowHit = IsArrowPart(e.Location);
            Box.Click += (sender, e) =>
            {
                bool arrow = _arrowHit;
                _arrowHit = false;
                Activate(arrow);
            };
            UpdateLook();
        }

        public event EventHandler Click;

        public ContextMenuStrip ContextMenuStrip { get; set; }
        /// <summary>
        /// Only stored; pressing Alt shows no key tip for this button, unlike the real ribbon.
        /// </summary>
        public string KeyTip { get; set; }

        public GroupButtonType ButtonType
        {
            get { return _buttonType; }
            set
            {
                _buttonType = value;
                UpdateLook();
            }
        }

        public Image ImageLarge
        {
            get { return _imageLarge; }
            set
            {
                _imageLarge = value;
                UpdateLook();
            }
        }

        public Image ImageSmall
        {
            get { return _imageSmall; }
            set
            {
                _imageSmall = value;
                UpdateLook();
            }
        }

        public string TextLine1
        {
            get { return _textLine1; }
            set
            {
                _textLine1 = value ?? "";
                UpdateLook();
            }
        }

        public string TextLine2
        {
            get { return _textLine2; }
            set
            {
                _textLine2 = value ?? "";
                UpdateLook();
            }
        }

        public bool Checked
        {
            get { return Box.Checked; }
            set { Box.Checked = value; }
        }

        private CheckBox Box => (CheckBox)ItemControl;

        /// <summary>Clicks the button (its main part for a Split button).</summary>
        public void PerformClick()
        {
            if (Enabled && Visible)
            {
                Activate(false);
            }
        }

        private void Activate(bool arrowPart)
        {
            if (_buttonType == GroupButtonType.Split && arrowPart)
            {
                ShowMenu();
                return;
            }
            if (_buttonType == GroupButtonType.Check)
            {
                Checked = !Checked;
            }
            Click?.Invoke(this, EventArgs.Empty);
            if (_buttonType == GroupButtonType.DropDown)
            {
                ShowMenu();
            }
        }

        private void ShowMenu()
        {
            if (ContextMenuStrip == null)
            {
                return;
            }
            if (Box.IsHandleCreated && Box.Visible)
            {
                ContextMenuStrip.Show(Box, new Point(0, Box.Height));
            }
            else
            {
                ContextMenuStrip.Show(Control.MousePosition);
            }
        }

        private bool IsArrowPart(Point location)
        {
            return _imageLarge != null ? location.Y >= Box.Height / 2 : location.X >= Box.Width - 16;
        }

        private void UpdateLook()
        {
            bool large = _imageLarge != null;
            string text = large && _textLine2.Length > 0
                ? _textLine1 + "\n" + _textLine2
                : (_textLine1 + " " + _textLine2).Trim();
            if (_buttonType == GroupButtonType.Split || _buttonType == GroupButtonType.DropDown)
            {
                text += " ▾";
            }
            Box.Text = text;
            Box.Image = _imageLarge ?? _imageSmall;
            Box.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            Box.MinimumSize = new Size(large ? 44 : 0, large ? 66 : 22);
            Box.MaximumSize = new Size(0, large ? 66 : 22);
        }
    }

    public class KryptonRibbonGroupLabel : KryptonRibbonGroupItem
    {
        public KryptonRibbonGroupLabel()
            : base(new Label { AutoSize = true, Margin = new Padding(3, 3, 3, 3) })
        {
        }

        public string TextLine1
        {
            get { return ItemControl.Text; }
            set { ItemControl.Text = value; }
        }
    }

    public class KryptonRibbonGroupTextBox : KryptonRibbonGroupItem
    {
        public KryptonRibbonGroupTextBox()
            : base(new TextBox { Width = 120, Margin = new Padding(1, 0, 1, 1) })
        {
            ItemControl.KeyDown += (sender, e) => KeyDown?.Invoke(this, e);
        }

        public event KeyEventHandler KeyDown;

        public string Text
        {
            get { return ItemControl.Text; }
            set { ItemControl.Text = value; }
        }
    }

    public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
    {
        public KryptonRibbonGroupComboBox()
            : base(new ComboBox { Width = 121, Margin = new Padding(1, 0, 1, 1) })
        {
            Box.SelectedIndexChanged += (sender, e) => SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedValueChanged;

        public ComboBox.ObjectCollection Items => Box.Items;

        public object SelectedItem
        {
            get { return Box.SelectedItem; }
            set { Box.SelectedItem = value; }
        }

        public string Text
        {
            get { return Box.Text; }
            set { Box.Text = value; }
        }

        public int DropDownWidth
        {
            get { return Box.DropDownWidth; }
            set { Box.DropDownWidth = value; }
        }

        public bool FormattingEnabled
        {
            get { return Box.FormattingEnabled; }
            set { Box.FormattingEnabled = value; }
        }

        public int ItemHeight
        {
            get { return Box.ItemHeight; }
            set { Box.ItemHeight = value; }
        }

        private ComboBox Box => (ComboBox)ItemControl;
    }

    public class KryptonRibbonGroupDateTimePicker : KryptonRibbonGroupItem
    {
        public KryptonRibbonGroupDateTimePicker()
            : base(new KryptonDateTimePicker { Width = 121, Margin = new Padding(1, 0, 1, 1) })
        {
        }

        public DateTime Value
        {
            get { return Picker.Value; }
            set { Picker.Value = value; }
        }

        /// <summary>
        /// Passes through to the stub picker, where it is only stored, so the drop-down calendar's
        /// today marker is not moved.
        /// </summary>
        public DateTime CalendarTodayDate
        {
            get { return Picker.CalendarTodayDate; }
            set { Picker.CalendarTodayDate = value; }
        }

        public DateTimePickerFormat Format
        {
            get { return Picker.Format; }
            set { Picker.Format = value; }
        }

        public Size MaximumSize
        {
            get { return Picker.MaximumSize; }
            set { Picker.MaximumSize = value; }
        }

        public Size MinimumSize
        {
            get { return Picker.MinimumSize; }
            set { Picker.MinimumSize = value; }
        }

        private KryptonDateTimePicker Picker => (KryptonDateTimePicker)ItemControl;
    }

    public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
    {
        public KryptonRibbonGroupCheckBox()
            : base(new CheckBox { AutoSize = true, Margin = new Padding(3, 2, 3, 2) })
        {
        }

        /// <summary>
        /// Only stored; no tooltip is shown for this check box, whereas the real ribbon shows this
        /// text on hover.
        /// </summary>
        public string ToolTipBody { get; set; }

        public string TextLine1
        {
            get { return ItemControl.Text; }
            set { ItemControl.Text = value; }
        }

        public bool Checked
        {
            get { return ((CheckBox)ItemControl).Checked; }
            set { ((CheckBox)ItemControl).Checked = value; }
        }
    }

    /// <summary>Radio buttons in the same container exclude each other.</summary>
    public class KryptonRibbonGroupRadioButton : KryptonRibbonGroupItem
    {
        public KryptonRibbonGroupRadioButton()
            : base(new RadioButton { AutoSize = true, Margin = new Padding(3, 2, 3, 2) })
        {
        }

        public string TextLine1
        {
            get { return ItemControl.Text; }
            set { ItemControl.Text = value; }
        }

        public bool Checked
        {
            get { return ((RadioButton)ItemControl).Checked; }
            set { ((RadioButton)ItemControl).Checked = value; }
        }
    }

    /// <summary>A small button in the ribbon's header row.</summary>
    public class KryptonRibbonQATButton : Component
    {
        public KryptonRibbonQATButton()
        {
            HostButton.Click += (sender, e) => PerformClick();
        }

        public event EventHandler Click;

        internal Button HostButton { get; } = new Button
        {
            AutoSize = true,
            TextImageRelation = TextImageRelation.ImageBeforeText,
            Margin = new Padding(1),
        };

        /// <summary>
        /// Both tooltip texts are only stored; hovering this button shows no tooltip, unlike the
        /// real quick-access toolbar.
        /// </summary>
        public string ToolTipBody { get; set; }
        public string ToolTipTitle { get; set; }

        public Image Image
        {
            get { return HostButton.Image; }
            set { HostButton.Image = value; }
        }

        public string Text
        {
            get { return HostButton.Text; }
            set { HostButton.Text = value; }
        }

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
