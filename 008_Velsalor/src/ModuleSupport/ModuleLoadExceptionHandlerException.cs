/*
 * Carries two failures at once: the primary exception as InnerException, and a nested exception
 * raised while that one was being handled. ToString lays both out between start and end markers.
 * The serialization constructor reads the nested exception back under the key "NestedException",
 * and GetObjectData stores it under that same key, so both must keep using the same string or
 * deserialization loses it.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace ModuleSupport
{
    [Serializable()]
    class ModuleLoadExceptionHandlerException
            : ModuleLoadException
    {
        /// <summary>
        /// Placeholders are filled in this order: {0} the runtime type, {1} the message, {2} the
        /// primary exception text and {3} the nested exception text.
        /// </summary>
        private const String formatString = "\n" +
                                            "{0}: {1}\n" +
                                            "--- Start of primary exception ---\n" +
                                            "{2}\n" +
                                            "--- End of primary exception ---\n" +
                                            "\n" +
                                            "--- Start of nested exception ---\n" +
                                            "{3}\n" +
                                            "--- End of nested exception ---\n";

        private Exception nested;

        protected ModuleLoadExceptionHandlerException( SerializationInfo info
                                                     , StreamingContext context
                                                     )
            : base( info, context )
        {
            // Reads back the value GetObjectData stored under this key; a stream written without
            // it makes this lookup fail.
            NestedException = (Exception) info.GetValue( "NestedException", typeof( Exception ) );
        }

        public ModuleLoadExceptionHandlerException(String message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get { return nested; } set { nested = value; } }

        public override String ToString()
        {
            String i;
            // A missing inner or nested exception becomes an empty section between its markers, so
            // the layout stays the same either way.
            if (InnerException != null)
            {
                i = InnerException.ToString();
            }
            else
            {
                i = string.Empty;
            }

            String n;
            if (NestedException != null)
            {
                n = NestedException.ToString();
            }
            else
            {
                n = string.Empty;
            }

            return (String.Format(formatString, GetType(), Message ?? string.Empty, i ?? string.Empty, n ?? string.Empty));
        }

        [SecurityCritical]
        public override void GetObjectData( SerializationInfo info
                                          , StreamingContext context
                                          )
        {
            base.GetObjectData( info, context );
            // Adds the nested exception after the base state so that it survives a serialization
            // round trip.
            info.AddValue( "NestedException", NestedException, typeof( Exception ) );
        }
    }
}
