/*
 * Stores and retrieves integer and string settings in the current user's registry hive, under a
 * main key path given to the constructor. Each method joins that main key and the caller's subkey
 * with a backslash, opens or creates the result, and reports what it did to an optional logger
 * attached through Logger. When a value is absent, a read returns the caller's default and writes
 * it back, so the first read of a setting also stores it. Writes create the subkey and then reopen
 * it writable. Deletes remove either a single value or a whole subkey tree.
 */
using System;
using System.Linq;
using System.Resources;
using System.Configuration;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Velsalor.Configuration;
using Microsoft.Win32;
namespace Velsalor.Configuration
{
    using Convert = System.Convert;

    /// <summary>
    /// Holds only the main key path and the logger; no registry handle is kept as a field, so every
    /// method opens its own subkeys from the current user hive.
    /// </summary>
    public class Registry : System.IDisposable
    {
        /// <summary>
        /// A null or empty key makes every read return its initial value (0 or null) and every
        /// write or delete do nothing, because each method checks the main key first.
        /// </summary>
        public Registry(string key)
        { m_mainKey = key; m_logger = null; }
        /// <summary>
        /// Logging stays off until this is called; passing null turns it off again, since every log
        /// call checks the field for null.
        /// </summary>
        public void Logger(Velsalor.Application.Logging logger)
        { m_logger = logger; }
        /// <summary>
        /// Returns 0, not defaultValue, when the main key, key or name is null or empty. Example:
        /// with main key "App", Read("Window", "Width", 800) opens HKCU\App\Window, creating it if
        /// missing, and if no Width value exists it returns 800 and stores 800 there.
        /// </summary>
        public int Read(string key, string name, int defaultValue)
        {
            int result = 0;
            if (m_mainKey != null && m_mainKey.Length > 0 && key != null && key.Length > 0 && name != null && name.Length > 0)
            {
                RegistryKey regCWBase = global::Microsoft.Win32.Registry.CurrentUser;
                if (regCWBase != null)
                {
                    RegistryKey regCW = regCWBase.OpenSubKey(m_mainKey + "\\" + key);
                    // OpenSubKey without a flag is read-only; creating the missing key lets the
                    // read go on, and the default is stored through Write, which opens its own
                    // writable handle.
                    if (regCW == null) { regCW = regCWBase.CreateSubKey(m_mainKey + "\\" + key); }
                    if (regCW != null)
                    {
                        object regValue = regCW.GetValue(name);
                        // Convert.ToInt32 also accepts a stored string such as "42" and returns
                        // 42; a non-numeric string throws FormatException, which is not caught
                        // here.
                        if (regValue != null)
                        { result = Convert.ToInt32(regValue); }
                        else
                        { result = defaultValue; Write(key, name, defaultValue); }
                        // Built after any default has been written, so a missing value gives two
                        // debug entries: the write first, then this read.
                        string message = "Registry: Read '" + result + "' from element '" + name + "' in key '" + key + "'.";
                        if (m_logger != null)
                        { m_logger.LogMessageDebug(message); }
                    }
                }
            }//if
            return result;
        }//Read
        /// <summary>
        /// Works like the integer overload, but returns null when the guard fails and uses
        /// ToString, so an integer value 5 reads back as "5".
        /// </summary>
        public string Read(string key, string name, string defaultValue)
        {
            string result = null;
            if (m_mainKey != null && m_mainKey.Length > 0 && key != null && key.Length > 0 && name != null && name.Length > 0)
            {
                RegistryKey regCWBase = global::Microsoft.Win32.Registry.CurrentUser;
                if (regCWBase != null)
                {
                    RegistryKey regCW = regCWBase.OpenSubKey(m_mainKey + "\\" + key);
                    if (regCW == null) { regCW = regCWBase.CreateSubKey(m_mainKey + "\\" + key); }
                    if (regCW != null)
                    {
                        object regValue = regCW.GetValue(name);
                        // A null defaultValue is returned as it is, and Write's guard rejects a
                        // null value, so nothing is stored and the next read finds the value
                        // missing again.
                        if (regValue != null)
                        { result = regValue.ToString(); }
                        else
                        { result = defaultValue; Write(key, name, defaultValue); }
                        string message = "Registry: Read '" + result + "' from element '" + name + "' in key '" + key + "'.";
                        if (m_logger != null)
                        { m_logger.LogMessageDebug(message); }
                    }
                }
            }//if
            return result;
        }//Read
        /// <summary>
        /// SetValue with an int stores the registry's integer type; nothing happens if the main
        /// key, key or name is null or empty.
        /// </summary>
        public void Write(string key, string name, int value)
        {
            if (m_mainKey != null && m_mainKey.Length > 0 && key != null && key.Length > 0 && name != null && name.Length > 0)
            {
                RegistryKey regCWBase = global::Microsoft.Win32.Registry.CurrentUser;
                if (regCWBase != null)
                {
                    // key is reassigned to the full path, so this log message shows the joined
                    // path, while Read logs only the caller's subkey.
                    key = m_mainKey + "\\" + key;
                    // CreateSubKey makes the path, including any missing parent keys; the
                    // following OpenSubKey with true gives the writable handle that SetValue
                    // needs.
                    regCWBase.CreateSubKey(key);
                    RegistryKey regCW = regCWBase.OpenSubKey(key, true);
                    if (regCW != null)
                    {
                        regCW.SetValue(name, value);
                        string message = "Registry: Value '" + value + "' to element '" + name + "' in key '" + key + "'.";
                        if (m_logger != null)
                        { m_logger.LogMessageDebug(message); }
                    }
                }
            }//if
        }//Write
        /// <summary>
        /// Also does nothing for a null value; an empty string is stored as an empty string.
        /// </summary>
        public void Write(string key, string name, string value)
        {
            if (m_mainKey != null && m_mainKey.Length > 0 && key != null && key.Length > 0 && name != null && name.Length > 0 && value != null)
            {
                RegistryKey regCWBase = global::Microsoft.Win32.Registry.CurrentUser;
                if (regCWBase != null)
                {
                    key = m_mainKey + "\\" + key;
                    regCWBase.CreateSubKey(key);
                    RegistryKey regCW = regCWBase.OpenSubKey(key, true);
                    if (regCW != null)
                    {
                        regCW.SetValue(name, value);
                        string message = "Registry: Value '" + value + "' to element '" + name + "' in key '" + key + "'.";
                        if (m_logger != null)
                        { m_logger.LogMessageDebug(message); }
                    }
                }
            }//if
        }//Write
        /// <summary>
        /// DeleteValue with false raises no error when the value is missing, and a missing subkey
        /// makes OpenSubKey return null, so either case passes quietly; the log entry is written
        /// even when no value existed.
        /// </summary>
        public void Delete(string key, string name)
        {
            if (key != null && key.Length > 0)
            {
                if (m_mainKey != null && m_mainKey.Length > 0)
                {
                    if (name != null && name.Length > 0)
                    {
                        key = m_mainKey + "\\" + key;
                        RegistryKey regCWBase = global::Microsoft.Win32.Registry.CurrentUser;
                        if (regCWBase != null)
                        {
                            RegistryKey regCW = regCWBase.OpenSubKey(key, true);
                            if (regCW != null)
                            {
                                regCW.DeleteValue(name, false);
                                string message = "Registry: Element '" + name + "' from key '" + key + "'.";
                                if (m_logger != null)
                                { m_logger.LogMessageDebug(message); }
                            }
                        }
                    }//if
                }
            }//if
        }//Delete
        /// <summary>
        /// Removes the joined subkey and every key and value below it.
        /// </summary>
        public void Delete(string key)
        {
            if (key != null && key.Length > 0)
            {
                if (m_mainKey != null && m_mainKey.Length > 0)
                {
                    key = m_mainKey + "\\" + key;
                    RegistryKey regCWBase = global::Microsoft.Win32.Registry.CurrentUser;
                    if (regCWBase != null)
                    {
                        // Checked first because DeleteSubKeyTree throws when the key does not
                        // exist.
                        if (regCWBase.OpenSubKey(key) != null)
                        {
                            regCWBase.DeleteSubKeyTree(key);
                            string message = "Registry: Delete key '" + key + "'.";
                            if (m_logger != null)
                            { m_logger.LogMessageDebug(message); }
                        }//if
                    }
                }
            }//if
        }//Delete
        /// <summary>
        /// Logging helpers: Add a message to the event log.
        /// </summary>
        /// <param name="message">Message to be logged</param>
        private void LogMessageCritical( string message )
        {
            if (m_logger != null)
            { m_logger.LogMessageCritical( message ); }
        }//LogMessageCritical(message)
        /// <summary>
        /// Logging helpers: Add a message to the event log for use with debugging.
        /// </summary>
        /// <param name="message">Message to be logged</param>
        private void LogMessageDebug( string message )
        {
            if (m_logger != null)
            { m_logger.LogMessageDebug( message ); }
        }//LogMessageDebug(message)
        /// <summary>
        /// Logging helpers: Add an error message to the error log.
        /// </summary>
        /// <param name="message">Message to be logged</param>
        private void LogMessageError( string message )
        {
            if (m_logger != null)
            { m_logger.LogMessageError( message ); }
        }//LogMessageError(message)
        /// <summary>
        /// Logging helpers: Add a message to the event log.
        /// </summary>
        /// <param name="message">Message to be logged</param>
        private void LogMessageInfo( string message )
        {
            if (m_logger != null)
            { m_logger.LogMessageInfo( message ); }
        }//LogMessageInfo(message)
        /// <summary>
        /// Logging helpers: Add a message to the warning log.
        /// </summary>
        /// <param name="message">Message to be logged</param>
        private void LogMessageWarning( string message )
        {
            if (m_logger != null)
            { m_logger.LogMessageWarning( message ); }
        }//LogMessageWarning(message)
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            { Cleanup(); }
        }//Dispose
        /// <summary>
        /// Cleanup is empty, so disposing releases nothing; SuppressFinalize follows the standard
        /// dispose pattern so a subclass override of Dispose(bool) gets the same call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }//Dispose
        /// <summary>
        /// Path under the current user hive that every subkey is joined to; set only by the
        /// constructor.
        /// </summary>
        private string m_mainKey;
        /// <summary>
        /// Null until Logger is called; each logging call checks it first.
        /// </summary>
        private Velsalor.Application.Logging m_logger;
        private void Cleanup()
        { }//Cleanup
    }//Registry
}
