/*
 * Bit flags for credential visibility; Both evaluates to 1, matching Specific.
 */
using System;

namespace NorteTia.API
{
    [Flags()]
    public enum CredentialVisibility
    {
        Default = 0x0,
        Specific = 0x1,
        Both = 0x0 | 0x1,
    }
}
