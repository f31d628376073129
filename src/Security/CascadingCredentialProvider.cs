using System.Collections.Generic;
using System.Linq;

namespace NorteTia.API.Security
{
    public class CascadingCredentialProvider : CredentialProvider
    {
        public List<CredentialProvider> CredentialProviders { get; private set; }

        public CascadingCredentialProvider()
        {
            this.CredentialProviders = new List<CredentialProvider>();
        }

        public CascadingCredentialProvider(params CredentialProvider[] Credentials) : this()
        {
            this.CredentialProviders.AddRange(Credentials);
        }
        
        /// <summary>
        /// Providers are asked in list order, and the query is lazy. Once one returns a non-null
        /// credential, the later providers are never called. Returns null when the list is empty or
        /// every provider returns null.
        /// </summary>
        public override Credential GetCredentials()
        {
            var result =
                (from x in this.CredentialProviders.Select(x => new
                {
                    CredentialProvider = x,
                    Credentials = x.GetCredentials()
                })
                where x.Credentials != null
                select x.Credentials).FirstOrDefault();
            
            return result;
        }
    }
}
