// Stand-in for Outlook and its interop assembly, which this machine lacks: the active window's
// selection is read from the text file named by OUTLOOK_SELECTION, one item a line, in order:
// "mail<TAB>subject<TAB>sender address" for a mail item, any other first field for an item of
// another kind. Where no such file is named there is no active window.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public Explorer ActiveExplorer()
        {
            string path = Environment.GetEnvironmentVariable("OUTLOOK_SELECTION");
            if (!File.Exists(path))
            {
                return null;
            }
            Explorer explorer = new Explorer();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] fields = line.Split('\t');
                if (fields[0] == "mail")
                {
                    explorer.Selection.Add(new MailItem { Subject = fields[1], SenderEmailAddress = fields[2] });
                }
                else
                {
                    // An item of another kind, such as a meeting, stands as its own line.
                    explorer.Selection.Add(line);
                }
            }
            return explorer;
        }
    }

    public class Explorer
    {
        public Selection Selection { get; } = new Selection();
    }

    public class Selection : List<object>
    {
    }

    public class MailItem
    {
        public string Subject { get; set; }
        public string SenderEmailAddress { get; set; }
    }
}
