using NorteTia.API.Security;
using Xunit;

namespace NorteTia.API.Tests
{
    public class SecurityTests
    {
        class NoCredentialProvider : CredentialProvider
        {
            public override Credential GetCredentials()
            {
                return null;
            }
        }

        [Fact]
        public void CascadeTakesTheFirstProviderThatGivesACredential()
        {
            var cascade = new CascadingCredentialProvider(new NoCredentialProvider(), new ManualCredentialProvider("demo", "secret"), new BlankCredentialProvider());
            var credential = cascade.GetCredentials();
            Assert.Equal("demo", credential.UserName);
            Assert.Equal("secret", credential.Password);
            Assert.Null(new CascadingCredentialProvider(new NoCredentialProvider()).GetCredentials());
        }

        [Fact]
        public void CompleteUserNameJoinsTheNonEmptyPrefixes()
        {
            var credential = new Credential("A", "", null, "B") { UserName = "user" };
            Assert.Equal("A:B:user", credential.CompleteUserName);
        }
    }
}
