using System;

namespace AccountSys
{
    #region using directives
    using System;
    using Microsoft.Win32;

    #endregion

    /// <summary>
    /// Summary description for Registry.
    /// </summary>
    public class AccRegistry
    {
        /// <summary>
        /// Assigns a value of a specified key within Registry
        /// </summary>
        /// <param name="key">The key nae</param>
        /// <param name="value">The key value</param>
        /// <exception cref="ArgumentNullException">Thrown when a null reference is passed instead of a valid string</exception>
        /// 
        public static void SetRegistryKeyValue(string key, string value)
        {
            RegistryKey rk = Registry.LocalMachine;
            // CreateSubKey opens the subkey with write access, creating it if absent. Writing
            // under HKEY_LOCAL_MACHINE normally needs elevated rights.
            RegistryKey sk1 = rk.CreateSubKey(@"SOFTWARE\ITS System Service\Account");
            try
            {
                sk1.SetValue(key, value);
                rk.Close();

            }
            catch (Exception err)
            {
                // Callers receive a plain Exception holding the original's full text, not the
                // original exception type.
                throw new Exception(err.ToString());
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Reads a value of a specified key from Registry
        /// </summary>
        /// <param name="key">The key name</param>
        /// <returns>An string representing the key value</returns>
        /// <exception cref="ArgumentNullException">Thrown when a null reference is passed instead of a valid string</exception>
        /// 
        public static string ReadRegistryValue(string key)
        {
            RegistryKey rk = Registry.LocalMachine;
            // Reading also creates the subkey when it is missing, so it needs the same write
            // access as saving.
            RegistryKey sk1 = rk.CreateSubKey(@"SOFTWARE\ITS System Service\Account");
            object retval;
            try
            {
                // Read the Registry value and display it
                retval = sk1.GetValue(key);

                if (retval == null)
                {
                    // A missing value yields an empty string, indistinguishable from a stored
                    // empty string.
                    return string.Empty;
                }
                else
                {
                    // Non-string values such as numbers come back in their string form.
                    return Convert.ToString(retval);
                }

            }
            finally
            {
                // Just before leaving, close the Registry
                if (rk != null) rk.Close();
            }
        }
    }
}
