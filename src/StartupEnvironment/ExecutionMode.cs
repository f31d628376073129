/*
 * Startup run modes; Unknown is value zero, the enum default.
 */
using System;
using NorteTia.API.AppLoader3;
using NorteTia.API.Security;
using Perigon.Reflection;

namespace NorteTia.API.StartupEnvironment
{
    public enum ExecutionMode
    {
        Unknown, Gui, Console, Service
    }
}
