/*
 * Holds a user name and password together with provider prefixes that qualify the name.
 */
using System.Collections.Generic;

namespace NorteTia.API.Security
{
    public class Credential
    {
        public List<string> ProviderPrefixes { get; private set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Each non-empty prefix is followed by a colon, so the prefixes ad, empty and corp with
        /// user bob give ad:corp:bob; with no prefixes the result is just the user name.
        /// </summary>
        public string CompleteUserName
        {
            get
            {
                string result = "";
                foreach (var ProviderPrefix in ProviderPrefixes)
                {
                    if (!string.IsNullOrEmpty(ProviderPrefix))
                    {
                        result += ProviderPrefix + ":";
                    }
                }
                result += UserName;
                return result;
            }
        }

        public Credential()
        {
            ProviderPrefixes = new List<string>();
        }
        public Credential(params string[] _ProviderPrefixes)
            : this()
        {
            ProviderPrefixes.AddRange(_ProviderPrefixes);
        }
    }
}
