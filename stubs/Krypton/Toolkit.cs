// Stand-in for the Krypton Toolkit (namespace ComponentFactory.Krypton.Toolkit), which no registry
// here serves: a plain replacement over WinForms. Each control derives from the matching WinForms
// control; palette and state settings are plain values that change nothing on screen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>A list with AddRange that tells its owner about every item added.</summary>
    public class KryptonCollection<T> : Collection<T>
    {
        private readonly Action<T> _added;

        public KryptonCollection(Action<T> added = null)
        {
            _added = added;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Only insertions reach the owner's callback. Remove, Clear and replacing an item through
        /// the indexer do not call it, so a page, tab, group or item already shown stays on screen,
        /// unlike the real Krypton collections.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _added?.Invoke(item);
        }
    }

    public enum PaletteMode { Office2013 }

    public enum PaletteModeManager { Office2013 }

    public enum ButtonStyle { Standalone, NavigatorStack }

    public enum PaletteColorStyle { Inherit, Dashed, Switch33 }

    public enum PaletteImageStyle { Inherit, Tile }

    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }

    public class PaletteStateBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteStateBorder
    {
        public Color Color1 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Width { get; set; }
    }

    public class PaletteStateText
    {
        public Color Color1 { get; set; }
        public Font Font { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
    }

    public class PaletteStateContent
    {
        public Padding Padding { get; set; }
        public PaletteStateText ShortText { get; } = new PaletteStateText();
        public PaletteStateText LongText { get; } = new PaletteStateText();
    }

    /// <summary>One set of look settings; serves every State* and Override* property.</summary>
    public class PaletteState
    {
        public PaletteStateBack Back { get; } = new PaletteStateBack();
        public PaletteStateBorder Border { get; } = new PaletteStateBorder();
        public PaletteStateContent Content { get; } = new PaletteStateContent();
    }

    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>
    /// Only stored; nothing in this stub reads them, whereas the real library uses them as button
    /// and calendar text in its own dialogs and controls.
    /// </summary>
    public class KryptonGlobalStrings
    {
        public string Abort { get; set; } = "Abort";
        public string Cancel { get; set; } = "Cancel";
        public string Close { get; set; } = "Close";
        public string Ignore { get; set; } = "Ignore";
        public string No { get; set; } = "No";
        public string OK { get; set; } = "OK";
        public string Retry { get; set; } = "Retry";
        public string Today { get; set; } = "Today";
        public string Yes { get; set; } = "Yes";
    }

    public class KryptonManager : Component
    {
        public KryptonManager()
        {
        }

        public KryptonManager(IContainer container)
        {
            container?.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }
        public KryptonGlobalStrings GlobalStrings { get; } = new KryptonGlobalStrings();
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The text and image a Krypton button shows; both write through to the button.</summary>
    public class KryptonButtonValues
    {
        private readonly ButtonBase _owner;

        internal KryptonButtonValues(ButtonBase owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public Image Image
        {
            get { return _owner.Image; }
            set { _owner.Image = value; }
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new KryptonButtonValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public KryptonButtonValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    /// <summary>A button that stays pressed (highlighted) while Checked; a click toggles it, or
    /// within a KryptonCheckSet checks it and unchecks the others.</summary>
    public class KryptonCheckButton : KryptonButton
    {
        private static readonly Color CheckedBackColor = Color.FromArgb(204, 228, 247);
        private bool _checked;

        public ButtonStyle ButtonStyle { get; set; }
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();
        public PaletteState StatePressed { get; } = new PaletteState();
        public PaletteState StateTracking { get; } = new PaletteState();
        public PaletteState StateCheckedNormal { get; } = new PaletteState();
        public PaletteState StateCheckedPressed { get; } = new PaletteState();
        public PaletteState StateCheckedTracking { get; } = new PaletteState();
        public PaletteState OverrideDefault { get; } = new PaletteState();
        public PaletteState OverrideFocus { get; } = new PaletteState();

        internal KryptonCheckSet CheckSet { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (CheckSet == null)
                {
                    SetChecked(value);
                }
                else if (value)
                {
                    CheckSet.CheckedButton = this;
                }
            }
        }

        internal void SetChecked(bool value)
        {
            if (_checked == value)
            {
                return;
            }
            _checked = value;
            if (value)
            {
                BackColor = CheckedBackColor;
            }
            else
            {
                ResetBackColor();
            }
            UseVisualStyleBackColor = !value;
        }

        protected override void OnClick(EventArgs e)
        {
            if (CheckSet == null)
            {
                SetChecked(!_checked);
            }
            else
            {
                CheckSet.CheckedButton = this;
            }
            base.OnClick(e);
        }
    }

    /// <summary>Keeps exactly one of its check buttons checked.</summary>
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        private KryptonCheckButton _checkedButton;

        public KryptonCheckSet()
        {
            CheckButtons = new KryptonCollection<KryptonCheckButton>(Attach);
        }

        public KryptonCheckSet(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event EventHandler CheckedButtonChanged;

        public KryptonCollection<KryptonCheckButton> CheckButtons { get; }

        public KryptonCheckButton CheckedButton
        {
            get { return _checkedButton; }
            set
            {
                if (value == _checkedButton)
                {
                    return;
                }
                _checkedButton = value;
                foreach (KryptonCheckButton button in CheckButtons)
                {
                    button.SetChecked(button == value);
                }
                value?.SetChecked(true);
                CheckedButtonChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Attach(KryptonCheckButton button)
        {
            button.CheckSet = this;
            if (button.Checked)
            {
                CheckedButton = button;
            }
        }
    }

    /// <summary>A DateTimePicker that keeps Value between MinDate and MaxDate.</summary>
    public class KryptonDateTimePicker : DateTimePicker
    {
        private bool _valueIsNull;

        /// <summary>
        /// Only stored; the WinForms drop-down calendar keeps its own "Today" caption.
        /// </summary>
        public string CalendarTodayText { get; set; } = "Today:";
        /// <summary>
        /// Only stored; the WinForms drop-down calendar still marks the system date as today,
        /// unlike the real picker, which marks this date.
        /// </summary>
        public DateTime CalendarTodayDate { get; set; } = DateTime.Today;

        public new DateTime Value
        {
            get { return base.Value; }
            set
            {
                _valueIsNull = false;
                base.Value = value < MinDate ? MinDate : value > MaxDate ? MaxDate : value;
            }
        }

        public new DateTime MinDate
        {
            get { return base.MinDate; }
            set
            {
                if (base.Value < value && value <= MaxDate)
                {
                    base.Value = value;
                }
                base.MinDate = value;
            }
        }

        public new DateTime MaxDate
        {
            get { return base.MaxDate; }
            set
            {
                if (base.Value > value && value >= MinDate)
                {
                    base.Value = value;
                }
                base.MaxDate = value;
            }
        }

        /// <summary>The value, or null when set to null or DBNull.</summary>
        public object ValueNullable
        {
            get { return _valueIsNull ? null : (object)Value; }
            set
            {
                if (value is DateTime date)
                {
                    Value = date;
                }
                _valueIsNull = value == null || value is DBNull;
            }
        }
    }
}
