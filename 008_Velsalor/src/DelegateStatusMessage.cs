using System.Windows.Forms;
using System.Security.Principal;

/// <summary>
/// Defines a delegate for displaying a status message.
/// </summary>
public delegate void DelegateStatusMessage(string message);
