namespace NorteTia.API.Security
{
    /// <summary>
    /// Always returns a non-null empty credential, so in a cascade it ends the search.
    /// </summary>
    public class BlankCredentialProvider : CredentialProvider
    {
        public override Credential GetCredentials()
        {
            return new Security.Credential
            {
                UserName = "",
                Password = "",
            };
        }
    }
}
