/*
 * Logger that writes each appended message to standard output with Console.WriteLine.
 */
namespace NorteTia.API.Logging
{
    public class ConsoleLogger
        : Logger
    {
        //=====================================================================
        public override void AppendToStream(object Message)
        {
            System.Console.WriteLine(Message);
        }
    }
}
