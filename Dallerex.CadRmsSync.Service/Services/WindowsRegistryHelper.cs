/*
 * Wraps reads and writes of named values under one HKEY_LOCAL_MACHINE subkey. Strings and booleans
 * are stored as REG_SZ and integers as REG_DWORD, and each write creates the key if it is missing.
 */
using System;
using Microsoft.Win32;
using Dallerex.Logger.Helpers;

namespace Dallerex.CadRmsSync.Service.Services
{
    /// <summary>
    /// Every call opens HKLM\KeyPath afresh. Read errors are logged rather than thrown, so callers
    /// see the default values instead; write errors are logged and thrown on to the caller.
    /// </summary>
    public class WindowsRegistryHelper
    {
        public string KeyPath { get; private set; }

        public WindowsRegistryHelper(string keyPath)
        {
            KeyPath = keyPath;
        }

        /// <summary>
        /// A missing key, a missing value or a value that is not a string, such as a DWORD, yields
        /// defaultValue.
        /// </summary>
        public string ReadString(string paramName, string defaultValue = "")
        {
            var result = defaultValue;
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath))
                    if (key != null) result = key.GetValue(paramName) as string ?? defaultValue;
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
            }

            return result;
        }

        /// <summary>
        /// GetValue returns a REG_DWORD as a boxed int. A string or any other type fails the "as
        /// int?" test and yields defaultValue.
        /// </summary>
        public int ReadInteger(string paramName, int defaultValue = 0)
        {
            var result = defaultValue;
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath))
                    if (key != null) result = key.GetValue(paramName) as int? ?? defaultValue;
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
            }

            return result;
        }

        /// <summary>
        /// bool.TryParse ignores case and surrounding spaces, so "true" and "True" both read as
        /// true. Anything else yields defaultValue. A missing value passes defaultValue's own text
        /// through, so it also yields defaultValue.
        /// </summary>
        public bool ReadBool(string paramName, bool defaultValue = false)
        {
            var result = defaultValue;
            try
            {
                if (bool.TryParse(ReadString(paramName, $"{defaultValue}"), out result) == false)
                {
                    result = defaultValue;
                }
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
            }

            return result;
        }

        public void WriteString(string paramName, string paramValue)
        {
            try
            {
                // OpenSubKey with writable set returns null when the key is absent, and
                // CreateSubKey then makes the key.
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath, true)
                                 ?? Registry.LocalMachine.CreateSubKey(KeyPath))
                    key?.SetValue(paramName, paramValue, RegistryValueKind.String);
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
                throw;
            }
        }

        public void WriteInteger(string paramName, int paramValue)
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath, true)
                                 ?? Registry.LocalMachine.CreateSubKey(KeyPath))
                    key?.SetValue(paramName, paramValue, RegistryValueKind.DWord);
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
                throw;
            }
        }

        public void WriteBool(string paramName, bool paramValue)
        {
            try
            {
                // Stored as the text "True" or "False", the form that ReadBool parses back.
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath, true)
                                 ?? Registry.LocalMachine.CreateSubKey(KeyPath))
                    key?.SetValue(paramName, $"{paramValue}", RegistryValueKind.String);
            }
            catch (Exception e)
            {
                DallerexLogger.LogError(e);
                throw;
            }
        }
    }
}
