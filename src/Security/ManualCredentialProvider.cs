/*
 * Builds a "CUSTOM" credential from a user name and password supplied directly by the caller.
 */
namespace NorteTia.API.Security
{
    public class ManualCredentialProvider : CredentialProvider
    {
        public string UserName { get; set; }
        public string Password { get; set; }

        public ManualCredentialProvider()
        {

        }

        public ManualCredentialProvider(string _UserName, string _Password)
        {
            UserName = _UserName;
            Password = _Password;
        }

        /// <summary>
        /// Each call returns a new Credential copied from the current properties, so later property
        /// changes affect only later calls.
        /// </summary>
        public override Credential GetCredentials()
        {
            Credential result = new Credential("CUSTOM");
            result.UserName = UserName;
            result.Password = Password;
            return result;
        }
    }
}
