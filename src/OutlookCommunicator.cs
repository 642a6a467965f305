/*
 * Reads the subject of the first mail item selected in Outlook's active explorer window through
 * Office interop, optionally followed by the sender's address in angle brackets. Any exception, or
 * a selection holding no mail item, yields an empty string.
 */
using Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;

namespace TCOutlookClient
{
    class OutlookCommunicator
    {
        public string getSubject(bool includeEmail)
        {
            try
            {
                Microsoft.Office.Interop.Outlook.Application application =
                    new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook.Selection selection =
                    application.ActiveExplorer().Selection;
                // Non-mail items such as meetings are skipped, and the loop returns at the first
                // mail item found.
                foreach (object item in selection)
                {
                    if (item is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        Microsoft.Office.Interop.Outlook.MailItem mailItem =
                            (Microsoft.Office.Interop.Outlook.MailItem)item;
                        if (includeEmail)
                        {
                            return mailItem.Subject + " <" + mailItem.SenderEmailAddress + ">";
                        }
                        else
                        {
                            return mailItem.Subject;
                        }
                    }
                }
            }
            catch
            {
            }
            return "";
        }

    }
}
