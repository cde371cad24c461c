#region Using Directives

using System;

using Velsalor;
using Velsalor.Device.Camera;
using Velsalor.Logging;
using Velsalor.Resource;

using System.Windows.Forms;
using System.Threading;

#endregion

namespace Velsalor.Drive {
/// <summary>
/// The search for drives goes through one process-wide instance, which GetInstance creates and
/// Destroy releases; each drive found is an instance of its own.
/// </summary>
public partial class SSD1900 : SSDBase {

    //
    // fields
    //

    private int m_unique_identifier;
    private Mutex m_lockDrive;

    private static SSD1900 m_instance = null;

    private int m_res_x;
    private int m_res_y;
    private int m_wb_coef_1;
    private int m_wb_coef_2;
    private int m_wb_coef_3;
    private int m_wb_coef_4;
    private bool m_wb_do_correction;

    //
    // methods
    //

    public override int Identifier() {

        return m_unique_identifier;

    } // Identifier

    /// <summary>
    /// The first call creates the instance. Later calls return the same object until Destroy clears
    /// it.
    /// </summary>
    public static SSD1900 GetInstance() {

        if (m_instance == null)
            m_instance = new SSD1900();

        return m_instance;

    } // GetInstance

    public static  bool  IsInstance() {

        return (m_instance != null) ? true : false;

    } // IsInstance

    public static void Destroy() {

        if (m_instance != null) {

            // The instance is disposed before the field is cleared, so IsInstance reports false
            // afterwards and the next GetInstance builds a new drive.
            m_instance.Dispose();
            m_instance = null;
        }
    } // Destroy

    private void DisposeManaged() {

    } // DisposeManaged

    private void LockDrive ( ) {

        // Every LockDrive must be paired with an UnlockDrive on the same thread, because only the
        // owning thread can release a mutex.
        m_lockDrive.WaitOne ( );

    } // LockDrive

    private void UnlockDrive ( ) {

        m_lockDrive.ReleaseMutex ( );

    } // UnlockDrive

#region IDisposable implementation

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose (bool is_disposing) {

        if (is_disposing) {

            try {

                DisposeManaged ( );
            }
            finally {

                base.Dispose ( true );
            }
        } else {

            base.Dispose ( false );
        }
    }
#endregion IDisposable implementation

} // class: SSD1900

} // namespace Drive
