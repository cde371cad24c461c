using System;

namespace Velsalor.DotNet.WinForm {
/// <summary>
/// Caption paired with an integer value for combo boxes. ToString supplies the displayed text.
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
    /// Nothing to release. It exists so that Dispose matches the pattern of the other items.
    /// </summary>
    protected virtual void Dispose (bool is_disposing) {

    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

} // class ComboBoxItem

} // namespace Velsalor.DotNet.WinForm
