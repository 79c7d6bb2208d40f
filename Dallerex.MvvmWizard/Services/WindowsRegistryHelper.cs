/*
 * Reads and writes named values under one subkey of HKEY_LOCAL_MACHINE, given at construction.
 * Every method opens the key afresh and closes it when done. Reads fall back to the caller's
 * default when the key or value is missing or has another type, and writes create the key if
 * needed. Any exception, such as denied access, is logged and swallowed, so a caller gets the
 * default back or a write that did nothing.
 */
using Dallerex.Logger.Helpers;
using Microsoft.Win32;
using System;

namespace Dallerex.MvvmWizard.Services
{
    public class WindowsRegistryHelper : IConfigurationHelper
    {
        public string KeyPath { get; }

        public WindowsRegistryHelper(string keyPath)
        {
            KeyPath = keyPath;
        }

        public string ReadString(string paramName, string defaultValue = "")
        {
            var paramValue = defaultValue;

            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath))
                {
                    if (key != null)
                    {
                        // The as cast means a value of another registry kind, such as a DWord,
                        // yields defaultValue rather than its text.
                        paramValue = key.GetValue(paramName) as string ?? defaultValue;
                    }
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
            }

            return paramValue;
        }

        public int ReadInteger(string paramName, int defaultValue = 0)
        {
            var paramValue = defaultValue;

            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath))
                {
                    if (key != null)
                    {
                        // Only a DWord boxes to int; a QWord comes back as long, fails the int?
                        // cast and gives defaultValue.
                        paramValue = key.GetValue(paramName) as int? ?? defaultValue;
                    }
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
            }

            return paramValue;
        }

        public bool ReadBool(string paramName, bool defaultValue = false)
        {
            var paramValue = defaultValue;

            try
            {
                // Booleans are kept as text (see WriteBool), so the string is parsed with
                // bool.TryParse, which accepts "True" or "false" in any case; text it cannot parse
                // falls back to defaultValue.
                if (!bool.TryParse(ReadString(paramName, bool.FalseString), out paramValue))
                {
                    paramValue = defaultValue;
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
            }

            return paramValue;
        }

        public void WriteString(string paramName, string paramValue)
        {
            try
            {
                // OpenSubKey returns null when the key does not exist, and CreateSubKey then makes
                // it; the writable flag is needed for SetValue.
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath, true)
                                 ?? Registry.LocalMachine.CreateSubKey(KeyPath, RegistryKeyPermissionCheck.Default))
                {
                    key?.SetValue(paramName, paramValue, RegistryValueKind.String);
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
            }
        }

        public void WriteInteger(string paramName, int paramValue)
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath, true)
                                 ?? Registry.LocalMachine.CreateSubKey(KeyPath, RegistryKeyPermissionCheck.Default))
                {
                    key?.SetValue(paramName, paramValue, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
            }
        }

        public void WriteBool(string paramName, bool paramValue)
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath, true)
                                 ?? Registry.LocalMachine.CreateSubKey(KeyPath, RegistryKeyPermissionCheck.Default))
                {
                    // Stored as "True"/"False" text rather than a DWord, which is the form
                    // ReadBool parses back.
                    key?.SetValue(paramName, paramValue.ToString(), RegistryValueKind.String);
                }
            }
            catch (Exception ex)
            {
                DallerexLogger.LogError(ex);
            }
        }
    }
}
