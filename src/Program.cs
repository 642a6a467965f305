/*
 * Prints the selected mail's subject to standard output in UTF-8, followed by a null character as
 * terminator.
 */
using System;
using System.Text;

namespace TCOutlookClient
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            try
            {
                bool includeEmail = true;
                // Only an exact first argument "--noemail" drops the sender address.
                if (args.Length > 0 && args[0] == "--noemail")
                {
                    includeEmail = false;
                }
                OutlookCommunicator communicator = new OutlookCommunicator();
                Console.Out.Write(communicator.getSubject(includeEmail));
            }
            catch
            {
            }
            // The terminator is written even when fetching the subject throws.
            Console.Out.Write('\0');
        }
    }
}
