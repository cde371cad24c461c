/*
 * Tree nodes for a device list. Each node carries an element type, and a subclass can add a device
 * reference: a raw pointer in ElementNativ or any managed object in ElementManaged. The base
 * Element stores the type and sets the node's Name. Each subclass chains its Dispose(bool) to the
 * base inside a finally block, so the base step runs even if the subclass's own cleanup throws. No
 * class here frees or disposes the device it holds; the reference is only stored and returned.
 */
#region Using Directives

using System;

using Velsalor;
using Velsalor.Resource;
using Velsalor.Logging;
using Velsalor.Drive;
using Velsalor.Device;
using Velsalor.Device.Camera;


#endregion

namespace Velsalor.DeviceList {
public class Element : System.Windows.Forms.TreeNode, IDisposable {

    //
    // fields
    //

    private ElementType m_type;

    //
    // constructors
    //

    public Element ( string name, ElementType type ) : base (name) {

        // Name is set in addition to the Text the base constructor receives, so the node can also
        // be found by key in a TreeNodeCollection.
        this.Name = name;
        this.m_type = type;

    } // Element

    //
    // methods
    //

    private void DisposeManaged() {

    } // DisposeManaged

    /// <summary>
    /// Hides object.GetType with the same signature. A call through an Element reference returns
    /// the ElementType, while a call through an object reference still returns the runtime
    /// System.Type.
    /// </summary>
    public ElementType GetType () {

        return m_type;

    } // GetType

#region IDisposable implementation

    protected virtual void Dispose (bool is_disposing) {

        // DisposeManaged runs only on an explicit Dispose, never from a finalizer pass with false.
        if (is_disposing) {

            DisposeManaged();
        }
    }

    /// <summary>
    /// The public entry point; it runs the virtual Dispose(true), so subclass overrides take part,
    /// then suppresses finalization.
    /// </summary>
    public void Dispose ( ) {

        Dispose(true);
        GC.SuppressFinalize(this);

    } // Dispose
#endregion IDisposable implementation

} // class: Element


/// <summary>
/// Wraps a device that lives outside the managed heap, kept as an untyped pointer.
/// </summary>
public class ElementNativ : Element {

    //
    // fields
    //

    unsafe private void* m_device;

    //
    // constructors
    //

    unsafe public ElementNativ ( string name, ElementType type, void *data ) : base ( name, type ) {

        // The flag stays false only if an assignment throws; the finally block then disposes the
        // half-built node before the exception leaves the constructor.
        bool ctor_res = false;
        try {

            this.Name  = name;
            this.m_device = data;

            ctor_res = true;
        }
        finally {

            if (!ctor_res)
                Dispose ( );
        }
    } // ElementNativ

    //
    // methods
    //

    private void DisposeManaged() {

    } // DisposeManaged

    /// <summary>
    /// Returns the pointer exactly as it was given to the constructor; it may be null, and this
    /// class neither checks it nor owns what it points to.
    /// </summary>
    unsafe public void* GetDevice () {

        return m_device;

    } // GetDevice

#region IDisposable implementation

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose (bool is_disposing) {

        if (is_disposing) {

            // The base step runs in finally, so it still happens if this class's cleanup throws.
            try {

            DisposeManaged();
            }
            finally {

                base.Dispose ( true );
            }
        } else {

            base.Dispose ( false );
        }
    }
#endregion IDisposable implementation

} // class: ElementNativ


/// <summary>
/// Same pattern as ElementNativ, but the device is any managed object rather than a raw pointer.
/// </summary>
public class ElementManaged : Element {

    //
    // fields
    //

    private object m_device;

    //
    // constructors
    //

    public ElementManaged ( string name, ElementType type, Object data ) : base ( name, type ) {

        // Same guard as in ElementNativ: a throw before the flag is set disposes the node.
        bool ctor_res = false;
        try {

            this.Name  = name;
            this.m_device = data;

            ctor_res = true;
        }
        finally {

            if (!ctor_res)
                Dispose ( );
        }
    } // ElementManaged

    //
    // methods
    //

    private void DisposeManaged() {

    } // DisposeManaged

    /// <summary>
    /// Returns the stored object as given, possibly null; callers cast it to the device type they
    /// expect.
    /// </summary>
    public Object GetDevice () {

        return m_device;

    } // GetDevice

#region IDisposable implementation

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose (bool is_disposing) {

        if (is_disposing) {

            try {

                DisposeManaged();
            }
            finally {

                // Runs even if DisposeManaged throws, so the base node is always told to dispose.
                base.Dispose ( true );
            }
        } else {

            base.Dispose ( false );
        }
    }
#endregion IDisposable implementation

} // class: ElementManaged

} // namespace Velsalor.DeviceList
