namespace NorteTia.API.Security
{
    /// <summary>
    /// Base for credential sources. Returning null tells CascadingCredentialProvider to try the
    /// next source.
    /// </summary>
    public abstract class CredentialProvider
    {
        public abstract Credential GetCredentials();
    }
}
