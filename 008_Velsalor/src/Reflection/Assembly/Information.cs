using System;
using System.Reflection;

/// <summary>
/// Some information about Executeable Assembly
/// </summary>
namespace Velsalor.Reflection.Assembly {

  internal class Information : IDisposable {
    private System.Reflection.Assembly m_assembly = null;

    public Information() {
      // GetExecutingAssembly yields the assembly that contains this class, which is not the entry
      // executable when this code lives in a library.
      m_assembly = System.Reflection.Assembly.GetExecutingAssembly();
    }
    
  #region IDispose

    private void __dispose() {
    }

    //   Protected implementation of Dispose pattern.
    protected virtual void Dispose(bool disposing) {
    }

    //Implement IDisposable.
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

  #endregion

    public string ApplicationName() {
      string Result = null;

      if (m_assembly != null) {
        // Passing false skips inherited attributes. An absent attribute yields an empty array, so
        // the length check decides the fallback.
        object[] att = m_assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
        if ((att != null) && (att.Length > 0)) {
          Result = ((AssemblyTitleAttribute)(att[0])).Title;
        }

        if (string.IsNullOrEmpty(Result))
          Result = string.Empty;
      }

      return Result;
    }

    public string CompanyName() {
      string Result = null;

      if (m_assembly != null) {
        object[] att = m_assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);

        if ((att != null) && (att.Length > 0)) {
          Result = ((AssemblyCompanyAttribute)(att[0])).Company;
        }

        if (string.IsNullOrEmpty(Result))
          Result = string.Empty;
      }

      return Result;
    }
   
    public string CopyRight() {
      string Result = null;

      if (m_assembly != null) {
        object[] att = m_assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);

        if ((att != null) && (att.Length > 0)) {
          Result = ((AssemblyCopyrightAttribute)(att[0])).Copyright;
        }

        if (string.IsNullOrEmpty(Result))
          Result = string.Empty;
      }

      return Result;
    }

    public string Version() {
      string Result = null;

      if (m_assembly != null) {
        Result = m_assembly.GetName().Version.ToString();

        if (string.IsNullOrEmpty(Result))
          Result = string.Empty;
      }

      return Result;
    }

  }

}
