using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace NorteTia.API.Security
{
    /// <summary>
    /// Keeps credentials in the appSettings of the entry executable's config file. The password is
    /// stored encrypted for the current Windows user.
    /// </summary>
    public class ConfigCredentialProvider : CredentialProvider
    {
        /// <summary>
        /// Never returns null, because missing keys give empty strings. In a cascade this provider
        /// therefore ends the search.
        /// </summary>
        public override Credential GetCredentials()
        {
            var result = new Credential(new String[]
            {
                "CUSTOM",
            });

            var config = GetConfigurationFile();

            result.UserName = config.AppSettings.Settings["User_Username"] == null
                ? ""
                : config.AppSettings.Settings["User_Username"].Value ?? "";

            result.Password = config.AppSettings.Settings["User_Password"] == null
                ? ""
                : Unprotect(config.AppSettings.Settings["User_Password"].Value ?? "");

            return result;
        }

        public void Clear()
        {
            var config = GetConfigurationFile();
            config.AppSettings.Settings.Remove("User_Username");
            config.AppSettings.Settings.Remove("User_Password");
            config.Save();
        }

        /// <summary>
        /// Removing first ensures each key holds only the value being set.
        /// </summary>
        public void Set(String UserName, String Password)
        {
            var config = GetConfigurationFile();
            config.AppSettings.Settings.Remove("User_Username");
            config.AppSettings.Settings.Remove("User_Password");
            config.AppSettings.Settings.Add("User_Username", UserName);
            config.AppSettings.Settings.Add("User_Password", Protect(Password));
            config.Save();
        }

        /// <summary>
        /// DPAPI with CurrentUser scope: only the same Windows account can decrypt the value, which
        /// is stored as Base64.
        /// </summary>
        private static String Protect(String Password)
        {
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(Password ?? ""), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        // A password written by hand into the config file is read as it stands.
        private static String Unprotect(String Value)
        {
            try
            {
                // A value that is not Base64, or was protected by another account, comes back
                // unchanged.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Value), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException)
            {
                return Value;
            }
            catch (CryptographicException)
            {
                return Value;
            }
        }

        /// <summary>
        /// Opens the config of the entry executable, not of this library.
        /// </summary>
        private static Configuration GetConfigurationFile()
        {
            return ConfigurationManager.OpenExeConfiguration(Assembly.GetEntryAssembly().Location);
        }
    }
}
