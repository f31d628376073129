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
        /// Each call builds a new Credential from the current properties, so changes made after
        /// construction apply to later calls.
        /// </summary>
        public override Credential GetCredentials()
        {
            Credential C = new Credential("CUSTOM");
            C.UserName = UserName;
            C.Password = Password;
            return C;
        }
    }
}
