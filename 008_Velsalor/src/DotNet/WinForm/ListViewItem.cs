using System;

namespace Velsalor.DotNet.WinForm {
/// <summary>
/// Inside this namespace this type takes the place of the WinForms ListViewItem. It adds a numeric
/// value and an optional attached object.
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

        // Sets the base item's text, which the list view shows.
        this.Text = text;
        this.m_value = value;
        this.m_object = obj;

    } // ListViewItem

    /// <summary>
    /// This form leaves the attached object null.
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

    public override string ToString() {

        return this.Text;

    } // ToString

#region IDisposable implementation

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
