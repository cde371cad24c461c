/*
 * Item wrappers that let WinForms and DevExpress list controls show a text while keeping a value
 * behind it. The value can be an overlay, a tracking object, any object, an int, an object
 * reference, a measurement, or a long plus an object for list views. Every class returns its
 * display text from ToString, and the controls render items by that text. The three
 * CheckedListBoxItem-derived classes override the DevExpress item's Dispose and seal it, while the
 * others implement IDisposable directly. Getters and setters are overloaded method pairs rather
 * than properties, and disposing an item never touches the value it wraps, which stays owned by
 * the caller.
 */
#region Using Directives

using System;
using DevExpress.XtraEditors.Controls;

using Velsalor;
using Velsalor.Resource;
using Velsalor.Configuration;
using Velsalor.Device.Camera;
using Velsalor.Project;
using Velsalor.Tracking;
using Velsalor.Measurement;

using System.Windows.Forms;

#endregion

namespace Velsalor.DotNet.WinForm {
/// <summary>
/// The text and the overlay live in this class's own fields and are read back through the method
/// pairs below, not through a base property.
/// </summary>
internal class OverlayItem : DevExpress.XtraEditors.Controls.CheckedListBoxItem, IDisposable {

    #region Member

    private OverlayBase m_value;
    private String      m_text;

    #endregion

    #region Constructor

    /// <summary>
    /// Uses the base item's parameterless constructor; both arguments go only into this class's
    /// fields.
    /// </summary>
    public OverlayItem(String text, OverlayBase value) {

        m_text  = text;
        m_value = value;

    } // OverlayItem

    private void DisposeManaged() {



    } // DisposeManaged

    #endregion

    #region Methodes

    /// <summary>
    /// Because ToString reads this same field, changing the text also changes what a list control
    /// shows the next time it reads the item.
    /// </summary>
    public void Text (String text) {

        m_text = text;

    } // Text

    public String Text () {

        return m_text;

    } // Text

    public void Value (OverlayBase value) {

        m_value = value;

    } // Value

    public OverlayBase Value () {

        return m_value;

    } // Value

    /// <summary>
    /// The list control displays this text; a null text gives a null result.
    /// </summary>
    public override string ToString() {

        return m_text;

    } // ToString

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Protected and virtual, so a subclass can add cleanup and still have this step run when it
    /// calls the base.
    /// </summary>
    protected virtual void Dispose (bool is_disposing) {

        if (is_disposing) {

            DisposeManaged();
        }
    }

    /// <summary>
    /// Overrides the DevExpress item's Dispose and seals it, so subclasses can extend cleanup only
    /// through the protected Dispose(bool).
    /// </summary>
    public sealed override void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members


} // class OverlayItem



/// <summary>
/// Same shape as OverlayItem, holding a TrackingObject instead of an overlay.
/// </summary>
internal class TrackingObjectItem : DevExpress.XtraEditors.Controls.CheckedListBoxItem, IDisposable {

    #region Member

    private TrackingObject  m_value;
    private String          m_text;

    #endregion

    #region Constructor

    /// <summary>
    /// Stores both values as given; null is accepted for either.
    /// </summary>
    public TrackingObjectItem(String text, TrackingObject value) {

        m_text  = text;
        m_value = value;

    } // TrackingObjectItem

    private void DisposeManaged() {



    } // DisposeManaged

    #endregion

    #region Methodes

    public void Text (String text) {

        m_text = text;

    } // Text

    public String Text () {

        return m_text;

    } // Text

    public void Value (TrackingObject value) {

        m_value = value;

    } // Value

    public TrackingObject Value () {

        return m_value;

    } // Value

    public override string ToString() {

        return m_text;

    } // ToString

    #endregion

    #region IDisposable Members

    protected virtual void Dispose (bool is_disposing) {

        if (is_disposing) {

            DisposeManaged();
        }
    }

    public sealed override void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members


} // class TrackingObjectItem



/// <summary>
/// Shares its simple name with the DevExpress base type. Inside this namespace the short name means
/// this class, so the base has to be written with its full name.
/// </summary>
internal class CheckedListBoxItem : DevExpress.XtraEditors.Controls.CheckedListBoxItem, IDisposable {

    #region Member

    private Object  m_value;
    private String  m_text;

    #endregion

    #region Constructor

    /// <summary>
    /// Holds any object, so callers must cast the result of Value() back to the type they stored.
    /// </summary>
    public CheckedListBoxItem(String text, Object value) {

        m_text  = text;
        m_value = value;

    } // CheckedListBoxItem

    private void DisposeManaged() {



    } // DisposeManaged

    #endregion

    #region Methodes

    public void Text (String text) {

        m_text = text;

    } // Text

    public String Text () {

        return m_text;

    } // Text

    public void Value (Object value) {

        m_value = value;

    } // Value

    public Object Value () {

        return m_value;

    } // Value

    public override string ToString() {

        return m_text;

    } // ToString

    #endregion

    #region IDisposable Members

    protected virtual void Dispose (bool is_disposing) {

        if (is_disposing) {

            DisposeManaged();
        }
    }

    public sealed override void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

} // class CheckedListBoxItem



/// <summary>
/// Pairs a display text with an integer, for combo boxes that show the text and hand back the
/// number. Dispose has no cleanup beyond suppressing finalization.
/// </summary>
internal class ComboBoxItem : IDisposable {

    #region Member

    private int     m_value;
    private String  m_text;

    #endregion

    #region Constructor

    public ComboBoxItem(String text, int value) {

        m_text  = text;
        m_value = value;

    } // ComboBoxItem

    #endregion

    #region Methodes

    public void Text (String text) {

        m_text = text;

    } // Text

    public String Text () {

        return m_text;

    } // Text

    /// <summary>
    /// Any int is stored regardless of the parameter name unitNo.
    /// </summary>
    public void Value (int unitNo) {

        m_value = unitNo;

    } // Value

    public int Value () {

        return m_value;

    } // Value

    public override string ToString() {

        return m_text;

    } // ToString

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Empty, so disposing this item only suppresses finalization.
    /// </summary>
    protected virtual void Dispose (bool is_disposing) {

    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

} // class ComboBoxItem


/// <summary>
/// Despite the method names, the stored value is an ordinary object reference, not an unmanaged
/// pointer.
/// </summary>
internal class ComboBoxPtrItem : IDisposable {

    #region Member

    private object  m_ptr;
    private String  m_text;

    #endregion

    #region Constructor

    public ComboBoxPtrItem(String text, object ptr) {

        m_text  = text;
        m_ptr   = ptr;

    } // ComboBoxPtrItem

    #endregion

    #region Methodes

    public void Text (String text) {

        m_text = text;

    } // Text

    public String Text () {

        return m_text;

    } // Text

    /// <summary>
    /// Replaces the reference without disposing the previous one.
    /// </summary>
    public void Pointer (object ptr) {

        m_ptr = ptr;

    } // Pointer

    public object Pointer () {

        return m_ptr;

    } // Pointer

    public override string ToString() {

        return m_text;

    } // ToString

    #endregion

    #region IDisposable Members

    protected virtual void Dispose (bool is_disposing) {

    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

} // class ComboBoxPtrItem


/// <summary>
/// The type is written with its namespace because Velsalor.Measurement is both a namespace and the
/// name of the class inside it.
/// </summary>
internal class MeasurementItem : IDisposable {

    #region Member

    private Velsalor.Measurement.Measurement m_value;
    private String      m_text;

    #endregion

    #region Constructor

    /// <summary>
    /// Keeps the measurement by reference; changes made to it elsewhere show through Value().
    /// </summary>
    public MeasurementItem(String text, Velsalor.Measurement.Measurement value) {

        m_text  = text;
        m_value = value;

    } // MeasurementItem

    #endregion

    #region Methodes

    public void Text (String text) {

        m_text = text;

    } // Text

    public String Text () {

        return m_text;

    } // Text

    public void Value (Velsalor.Measurement.Measurement value) {

        m_value = value;

    } // Value

    public Velsalor.Measurement.Measurement Value () {

        return m_value;

    } // Value

    public override string ToString() {

        return m_text;

    } // ToString

    #endregion

    #region IDisposable Members

    protected virtual void Dispose (bool is_disposing) {

    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

} // class MeasurementItem


/// <summary>
/// Hides System.Windows.Forms.ListViewItem by name within this namespace. It writes the text into
/// the base item's Text, which the ListView shows, and adds a long value and an optional object.
/// </summary>
internal class ListViewItem : System.Windows.Forms.ListViewItem, IDisposable {

    //
    // fields
    //

    private long    m_value;
    private String  m_text;
    private Object  m_object;


    //
    // constructors
    //

    public ListViewItem(String text, long value, Object obj) {

        // The text goes to the inherited Text property, so the ListView shows it directly.
        this.Text = text;
        this.m_value = value;
        this.m_object = obj;

    } // ListViewItem

    /// <summary>
    /// The two-argument form leaves the object null, so Object() returns null for these items.
    /// </summary>
    public ListViewItem(String text, long value) {

        this.Text = text;
        this.m_value = value;
        this.m_object = null;

    } // ListViewItem

    private void DisposeManaged() {



    } // DisposeManaged

    //
    // methods
    //

    public long Value () {

        return m_value;

    } // Value

    public Object Object () {

        return m_object;

    } // Object

    /// <summary>
    /// Returns the base Text set by the constructors, so ToString and the ListView show the same
    /// string.
    /// </summary>
    public override string ToString() {

        return this.Text;

    } // ToString

#region IDisposable implementation

    /// <summary>
    /// Mirrors the other item classes: cleanup runs only when called with true.
    /// </summary>
    protected virtual void Dispose (bool is_disposing) {

        if (is_disposing) {

            DisposeManaged();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
#endregion IDisposable implementation

} // class ListViewItem

} // namespace Velsalor.DotNet.WinForm
