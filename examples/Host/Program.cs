/*
 * Runs a command-line driver against one shared PwIntegrationProvider.Provider. Main reads the
 * arguments left to right: each is a job name, and some jobs also take the next arguments as their
 * operands. Each job prints what one part of IDmsProvider reports. If a job name is unknown, Main
 * stops and returns 1, but the jobs before it have already printed. Otherwise it returns 0.
 */
using System;
using DmsApi;
using DmsApi.Interfaces;

namespace Host
{
    /// <summary>
    /// Does the host application's part: creates the provider and runs the jobs named on the
    /// command line, printing each result.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            IDmsProvider provider = new PwIntegrationProvider.Provider();
            // Jobs with operands move i past them, so the loop's i++ lands on the next job name.
            // For example, "feature Print loggedin" runs two jobs.
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "handlers":
                        // Prints the runtime class of each handler, not the interface type the
                        // property declares. A null handler would throw NullReferenceException
                        // here.
                        Console.WriteLine("Storage: " + provider.Storage.GetType().Name);
                        Console.WriteLine("References: " + provider.References.GetType().Name);
                        Console.WriteLine("Satellites: " + provider.Satellites.GetType().Name);
                        Console.WriteLine("Document: " + provider.Document.GetType().Name);
                        Console.WriteLine("DocumentInfo: " + provider.DocumentInfo.GetType().Name);
                        Console.WriteLine("Attributes: " + provider.Attributes.GetType().Name);
                        Console.WriteLine("Folder: " + provider.Folder.GetType().Name);
                        Console.WriteLine("Environment: " + provider.Environment.GetType().Name);
                        Console.WriteLine("Workflow: " + provider.Workflow.GetType().Name);
                        Console.WriteLine("UI: " + provider.UI.GetType().Name);
                        break;
                    case "settings":
                        Console.WriteLine("IsUseCaptive: " + provider.IsUseCaptive);
                        Console.WriteLine("IsAuditTrailEnabled: " + provider.IsAuditTrailEnabled);
                        Console.WriteLine("IsSelectReferenceDialogEnabled: " + provider.IsSelectReferenceDialogEnabled);
                        Console.WriteLine("CurrentWinCultureCode: " + provider.CurrentWinCultureCode);
                        break;
                    case "mapping":
                        Console.WriteLine("DefaultMapping: " + provider.Attributes.DefaultMapping);
                        break;
                    case "polling":
                        // The handler is never raised. The job only checks that adding, removing
                        // and disposing succeed. Disposal needs the cast because the set is held
                        // as IPollingSet.
                        IPollingSet set = provider.CreatePollingSet();
                        DocumentChangedEventHandler handler = (sender, e) => Console.WriteLine("DocumentChanged");
                        set.DocumentChanged += handler;
                        set.DocumentChanged -= handler;
                        ((IDisposable)set).Dispose();
                        Console.WriteLine("PollingSet: created and disposed");
                        break;
                    case "loggedin":
                        Console.WriteLine("IsLoggedIn: " + provider.IsLoggedIn);
                        break;
                    case "feature":
                        // The pre-increment makes args[i+1] the feature name and leaves i on it,
                        // so the loop skips it. If the operand is missing, this throws
                        // IndexOutOfRangeException.
                        provider.RecordFeatureUsage(args[++i]);
                        Console.WriteLine("RecordFeatureUsage: " + args[i]);
                        break;
                    case "featuredoc":
                        // The call reads both operands by offset first. The two pre-increments in
                        // the next line print the same values and leave i on the second one, so
                        // "featuredoc Save doc-7" ends with i on doc-7.
                        provider.RecordFeatureUsageWithDocument(args[i + 1], args[i + 2]);
                        Console.WriteLine("RecordFeatureUsageWithDocument: " + args[++i] + " " + args[++i]);
                        break;
                    case "update":
                        // Operands are the master, the element id and the referenced id, so i
                        // moves by 3. A non-numeric id makes ulong.Parse throw FormatException
                        // before the provider is called.
                        ReferenceInformation reference = new ReferenceInformation { ElementID = ulong.Parse(args[i + 2]), ReferencedOdmaid = args[i + 3] };
                        Console.WriteLine("Update " + args[i + 1] + " " + args[i + 2] + ": " + provider.References.Update(args[i + 1], reference));
                        i += 3;
                        break;
                    case "remove":
                        // Only ElementID is set, so ReferencedOdmaid stays null. The object's type
                        // picks the ReferenceInformation overload of Remove.
                        ReferenceInformation removed = new ReferenceInformation { ElementID = ulong.Parse(args[i + 2]) };
                        Console.WriteLine("Remove " + args[i + 1] + " " + args[i + 2] + ": " + provider.References.Remove(args[i + 1], removed));
                        i += 2;
                        break;
                    case "folder":
                        string folderOdmaid = args[i + 2];
                        // The second operand is passed by ref as the starting folder. It is
                        // printed after the call, so the output shows whatever the dialog left in
                        // it.
                        DmsDialogResult result = provider.UI.SelectFolder(args[i + 1], false, false, ref folderOdmaid);
                        Console.WriteLine("SelectFolder: " + result + " " + folderOdmaid);
                        i += 2;
                        break;
                    default:
                        Console.Error.WriteLine("unknown job: " + args[i]);
                        return 1;
                }
            }
            return 0;
        }
    }
}
