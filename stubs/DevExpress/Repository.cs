// Stand-in for the DevExpress WinForms suite (XtraEditors.Repository, .Controls, .Mask): the
// settings objects behind each editor's Properties, and the items and arguments of the editors.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor. Changed tells the owning control to apply them; between BeginInit
    /// and EndInit it waits, and EndInit raises it once.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int m_initCount;

        internal event EventHandler Changed;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }

        /// <summary>
        /// Name, AutoHeight, BorderStyle, EditValueChangedFiringMode and the other auto-properties
        /// in these settings classes raise no Changed when set, so a change made after the owning
        /// control has applied them does not reach it through Changed. In DevExpress, changing a
        /// repository item's property updates the editors that use it.
        /// </summary>
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public void BeginInit() { m_initCount++; }

        public void EndInit()
        {
            if (m_initCount > 0) m_initCount--;
            OnChanged();
        }

        protected void OnChanged()
        {
            if (m_initCount == 0) Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sets a field and raises Changed when the value is new.</summary>
        protected void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            OnChanged();
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem item in items) Add(item); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    /// <summary>MinValue = MaxValue = 0 means no limit.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal m_minValue;
        private decimal m_maxValue;
        private decimal m_increment = 1;
        private bool m_isFloatValue = true;

        public decimal MinValue { get { return m_minValue; } set { Set(ref m_minValue, value); } }
        public decimal MaxValue { get { return m_maxValue; } set { Set(ref m_maxValue, value); } }
        public decimal Increment { get { return m_increment; } set { Set(ref m_increment, value); } }
        public bool IsFloatValue { get { return m_isFloatValue; } set { Set(ref m_isFloatValue, value); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        public bool ShowWebColors { get; set; } = true;

        /// <summary>Raised by the owning ColorPickEdit when its colour changes.</summary>
        public event EventHandler ColorChanged;

        internal void RaiseColorChanged(object sender) { ColorChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        private int m_dropDownRows = 7;

        public int DropDownRows { get { return m_dropDownRows; } set { Set(ref m_dropDownRows, value); } }
        public ImageList LargeImages { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int m_minimum;
        private int m_maximum = 100;
        private Color m_startColor = Color.Empty;

        public int Minimum { get { return m_minimum; } set { Set(ref m_minimum, value); } }
        public int Maximum { get { return m_maximum; } set { Set(ref m_maximum, value); } }
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        /// <summary>The bar's colour (WinForms draws one colour, so EndColor is only kept).</summary>
        public Color StartColor { get { return m_startColor; } set { Set(ref m_startColor, value); } }
        public Color EndColor { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar
    {
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int m_minimum;
        private int m_maximum = 10;
        private int m_tickFrequency = 1;
        private int m_smallChange = 1;
        private int m_largeChange = 5;
        private TickStyle m_tickStyle = TickStyle.BottomRight;

        public int Minimum { get { return m_minimum; } set { Set(ref m_minimum, value); } }
        public int Maximum { get { return m_maximum; } set { Set(ref m_maximum, value); } }
        public int TickFrequency { get { return m_tickFrequency; } set { Set(ref m_tickFrequency, value); } }
        public int SmallChange { get { return m_smallChange; } set { Set(ref m_smallChange, value); } }
        public int LargeChange { get { return m_largeChange; } set { Set(ref m_largeChange, value); } }
        public TickStyle TickStyle { get { return m_tickStyle; } set { Set(ref m_tickStyle, value); } }
        public bool ShowValueToolTip { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();

        /// <summary>Raised before the value tip is shown while the slider moves.</summary>
        public event TrackBarValueToolTipEventHandler BeforeShowValueToolTip;

        internal void RaiseBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            BeforeShowValueToolTip?.Invoke(sender, e);
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx, DateTime }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat }
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ProgressViewStyle { Solid, Broken }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton button in buttons) Add(button); }
    }

    /// <summary>The items of a combo box; Changed tells the editors that show them.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An entry of a CheckedListBoxControl; the program derives its own items from it.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }

        public object Value { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// CheckState is internal in this stub, so code outside this assembly can neither read nor
        /// set an item's state through the item. In DevExpress, CheckedListBoxItem.CheckState is
        /// public.
        /// </summary>
        internal CheckState CheckState { get; set; }

        public virtual void Dispose() { }

        public override string ToString() { return Description ?? Value?.ToString() ?? string.Empty; }
    }

    public class ImageComboBoxItem
    {
        public object Value { get; set; }

        public override string ToString() { return Value?.ToString() ?? string.Empty; }
    }

    /// <summary>Raised after the item's check state has changed.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }

        public int Index { get; }
        public CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
