/*
 * Exception type for a C++ module that fails to load. It offers the standard message,
 * inner-exception and serialization constructors, plus a fixed text describing a nested failure.
 */
using System;
using System.Runtime.Serialization;

namespace ModuleSupport
{
  [Serializable()]
  class ModuleLoadException
          : Exception
  {
    public const String Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    /// <summary>
    /// Deserialization constructor needed by a [Serializable] exception; it restores only the base
    /// Exception state.
    /// </summary>
    protected ModuleLoadException( SerializationInfo info
                                , StreamingContext context
                                )
      : base( info, context )
    { }

    public ModuleLoadException( String  message
                              , Exception innerException
                              )
      : base( message, innerException )
    { }

    public ModuleLoadException( String message )
      : base( message )
    { }
  }
}
