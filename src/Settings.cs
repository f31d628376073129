/*
 * Empty settings class with no state; its constructor does nothing.
 */
using System.Security.Cryptography.X509Certificates;

namespace NorteTia.API
{
    class Settings
    {
        public Settings() {  }
    }
}
