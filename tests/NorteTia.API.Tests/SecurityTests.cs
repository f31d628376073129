/*
 * Tests of NorteTia.API.Security: a cascade of credential providers, how a Credential builds its
 * complete user name, and ConfigCredentialProvider writing a password to an exe's config file and
 * reading it back.
 */
using System;
using System.IO;
using NorteTia.API.Security;
using Xunit;

namespace NorteTia.API.Tests
{
    public class SecurityTests
    {
        /// <summary>
        /// Gives no credential, so a cascade has to move on to the next provider.
        /// </summary>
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
            // The first provider gives null and the second gives demo/secret, so the blank
            // provider at the end is never reached. A cascade whose providers all give null gives
            // null.
            var cascade = new CascadingCredentialProvider(new NoCredentialProvider(), new ManualCredentialProvider("demo", "secret"), new BlankCredentialProvider());
            var credential = cascade.GetCredentials();
            Assert.Equal("demo", credential.UserName);
            Assert.Equal("secret", credential.Password);
            Assert.Null(new CascadingCredentialProvider(new NoCredentialProvider()).GetCredentials());
        }

        [Fact]
        public void CompleteUserNameJoinsTheNonEmptyPrefixes()
        {
            // The empty and null prefixes are skipped; "A" and "B" are joined with ":" ahead of
            // the user name.
            var credential = new Credential("A", "", null, "B") { UserName = "user" };
            Assert.Equal("A:B:user", credential.CompleteUserName);
        }

        static void SetThenGet()
        {
            new ConfigCredentialProvider().Set("demo", "plain-secret");
            // Runs inside the other domain, so the password read back is handed to the test
            // through the domain's data slot rather than a return value.
            AppDomain.CurrentDomain.SetData("Password", new ConfigCredentialProvider().GetCredentials().Password);
        }

        [Fact]
        public void ConfigProviderStoresThePasswordUnreadableInTheConfigFile()
        {
            // The provider reads the entry assembly's config: a domain that has run an exe has one.
            var exe = Path.Combine(Built.TempFolder(), "SampleApp.exe");
            // A copy in a fresh folder, so the config file written beside it belongs to this test
            // only.
            File.Copy(Path.Combine(Built.Folder("stubs/AppServer"), "packages", "SampleApp", "files", "SampleApp.exe"), exe);
            // Built with this domain's setup, so the other domain can load the test and library
            // assemblies.
            var domain = AppDomain.CreateDomain("Config", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // Running SampleApp.exe's Main makes it the entry assembly of that domain, so the
                // provider uses SampleApp.exe.config.
                domain.ExecuteAssembly(exe);
                domain.DoCallBack(SetThenGet);
                Assert.Equal("plain-secret", domain.GetData("Password"));
                // The password reads back as written, yet its plain text does not appear in the
                // config file.
                Assert.DoesNotContain("plain-secret", File.ReadAllText(exe + ".config"));
            }
            finally
            {
                // Unloaded even when an assert fails.
                AppDomain.Unload(domain);
            }
        }
    }
}
