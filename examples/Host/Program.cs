/*
 * Drives the library from the command line as a host editor would: creates the management object,
 * registers HostCallbacks, prints the version, then configures it with the module folder from the
 * first argument and stops if no verb follows. Otherwise the verb picks one call, and Print writes
 * its answer. A null or false answer also prints the last error code and message.
 */
using System;
using JALBENO.PublicPart;

namespace Host
{
    /// <summary>
    /// Does the host editor's part: creates RevProjManagement, hands it a callback object,
    /// configures it with the module folder and runs the job that the arguments name.
    /// Usage: Host MODULE VERB [ARGS] [TYPE], where TYPE is the document's reviewing type.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Shared by Main and Print, since Print reads the last error from it.
        /// </summary>
        static RevProjManagement management;

        static void Main(string[] args)
        {
            management = new RevProjManagement();
            // The owner window and callback object are set before configure runs.
            management.setOwnerWindowHandle(0);
            management.setCallbackClient(new HostCallbacks());
            Console.WriteLine("version: " + management.getVersion());
            Print("configure", management.configure(args[0]));
            if (args.Length < 2)
                return;

            string verb = args[1];
            // arg(i) is the i-th argument after the verb, or null if it is missing; for "Host M
            // login-quiet u p", arg(0) is "u" and arg(1) is "p".
            Func<int, string> arg = i => args.Length > i + 2 ? args[i + 2] : null;
            // FILE comes first; the argument at typeAt, after the verb's others, is TYPE.
            Func<int, HostDocument> doc = typeAt => new HostDocument(arg(0), arg(typeAt) ?? "topic");
            switch (verb)
            {
                case "version": Print(verb, management.getVersion()); break;
                case "ready": Print(verb, management.isReady()); break;
                case "login": Print(verb, management.logIn(true)); break;
                case "login-quiet": Print(verb, management.logInQuiet(arg(0), arg(1))); break;
                case "logout": Print(verb, management.logOut()); break;
                case "status": Print(verb, management.queryDocumentStatus(doc(1).getDocId(), doc(1).getReviewingType(), false)); break;
                case "new-project": Print(verb, management.addDocumentToNewProject(doc(1))); break;
                case "add-to-project": Print(verb, management.addDocumentToExistingProject(doc(1))); break;
                case "my-projects": Print(verb, management.showProjectsForLoggedInUser()); break;
                case "related": Print(verb, management.showProjectsForDocumentDialog(doc(1))); break;
                // Here FILE is followed by two integers, so TYPE sits at position 3; a missing or
                // non-numeric integer makes int.Parse throw.
                case "menu": Print(verb, management.showProjectsForDocumentMenu(doc(3), int.Parse(arg(1)), int.Parse(arg(2)))); break;
                case "options": Print(verb, management.showOptions()); break;
                case "artifacts": Print(verb, management.getArtifactsBasePath(arg(0), arg(1))); break;
                case "setting": Print(verb, management.getSetting(arg(0))); break;
                default: Console.WriteLine("unknown verb: " + verb); break;
            }
        }

        static void Print(string verb, object answer)
        {
            Console.WriteLine(verb + ": " + (answer ?? "null"));
            // Only a boxed bool false matches, so a 0 or an empty string prints no error.
            if (answer == null || false.Equals(answer))
            {
                int code = management.getLastErrorCode();
                Console.WriteLine("  error " + code + ": " + management.getLastErrorMessage(code));
            }
        }
    }
}
