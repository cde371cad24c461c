/*
 * Runs one command on a background thread for a form. The constructor stores the form, command and
 * parameters. Run starts DoWork on a new thread, Wait joins it, Cancel aborts it while it is
 * alive, and Dispose cancels. DoWork casts the form to the class the command needs and passes it
 * the first parameter, so callers must match both to the command. The form's method runs on the
 * worker thread, not on the caller's.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;

using Velsalor.Logging;
using Velsalor.Resource;

namespace Velsalor
{
  public class SyncGroupHandling : IDisposable
  {
    protected System.Threading.Thread m_thread;
    protected Form m_form;
    protected SyncGroupCommand m_cmd;
    protected List<object> m_params;

    public SyncGroupHandling(Form form, SyncGroupCommand cmd, List<object> @params)
    {
      // Null until Run, so Wait and Cancel called before Run do nothing.
      m_thread = null;
      m_form = form;
      m_cmd = cmd;
      m_params = @params;
    }

    public void Run()
    {
      m_thread = new System.Threading.Thread(new ThreadStart(DoWork));
      // A background thread does not keep the process running once the foreground threads end.
      m_thread.IsBackground = true;
      m_thread.Start();
    }

    public void Wait()
    {
      System.Threading.Thread work_thread = m_thread;
      if (work_thread != null)
        work_thread.Join();
    }

    public void Cancel()
    {
      System.Threading.Thread work_thread = m_thread;
      if (work_thread != null && work_thread.IsAlive)
        m_thread.Abort();
    }

    protected void DoWork()
    {
      // A command without a case ends the thread at once.
      switch (m_cmd)
      {
        case SyncGroupCommand.Snapshot:
          {
            int step_count = (int)m_params[0];
            ((ui_camera)m_form).SnapshotAuto(step_count);
          }
          break;
        case SyncGroupCommand.CreateCameraTabs:
          {
            ObjectContainer container = (ObjectContainer)m_params[0];
            ((ui_main)m_form).CreateCameraTab(container);
          }
          break;
      }
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        Cancel();
      }
    }
    /// <summary>
    /// Deterministically free memory allocated by instances of this type
    /// </summary>
    public void Dispose()
    {   // Call overridable dispose method
      Dispose(true);
      // Garbage collector doesn't have to free this object anymore
      GC.SuppressFinalize(this);
    }
  }
}
