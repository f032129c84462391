// The example host: it does Outlook's part and no more. It fills the Outlook stand-in from a
// folder file, creates the add-in's loader from its ProgId as Outlook does, calls OnConnection and
// OnStartupComplete, runs the message loop, and reads commands on standard input that stand for
// what Outlook's user or server does. Type "help" for the commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    static class Program
    {
        /// <summary>
        /// CreateFromProgId compares this with each ProgIdAttribute value, so it must equal the
        /// add-in class's ProgId exactly.
        /// </summary>
        const string DEF_PROGID = "CysaRix.MSOutlook.PublicFolderWatcher.Connect";
        /// <summary>
        /// Printed for any verb not listed, "help" included; the text after the verb is split on
        /// '|' and trimmed, so "new Sales | post | Desk | Hello | high" gives five parts.
        /// </summary>
        const string DEF_HELP =
            "new <folder> | <type> | <sender> | <subject> | <importance>   a new item arrives\n" +
            "change <folder> | <subject>[ | <new subject>]                  an item is edited\n" +
            "read <folder>[ | <subject>]                                    items are read\n" +
            "unread <folder> | <subject>                                    the server marks an item unread\n" +
            "options                                                        Tools > Options\n" +
            "quit                                                           Outlook closes";

        /// <summary>
        /// The one in-memory Outlook; Run and ShowOptions reach its folders and option pages after
        /// Main has filled it.
        /// </summary>
        static Outlook.Application s_outlook;
        /// <summary>
        /// Must be set before the first Call, which looks up each method on this object's runtime
        /// type.
        /// </summary>
        static object s_addin;
        /// <summary>
        /// Created on the main thread; its Invoke carries commands from the input thread onto the
        /// thread running the message loop, so item events and the add-in's handlers run there.
        /// </summary>
        static Control s_ui;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that shows dialogs such as
        /// the options window.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: OutlookHost <folder file>");
                return 2;
            }

            Application.EnableVisualStyles();
            s_outlook = new Outlook.Application();
            Outlook.NameSpace ns = s_outlook.GetNamespace("MAPI");
            // Items from the file are stored before the add-in exists, so the ItemAdd events they
            // raise reach no add-in handler.
            Fill(ns.GetDefaultFolder(Outlook.OlDefaultFolders.olPublicFoldersAllPublicFolders), args[0]);
            // With this explorer open, ActiveExplorer returns it rather than null.
            s_outlook.Explorers.Add(ns.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox), Outlook.OlFolderDisplayMode.olFolderDisplayNormal);

            s_ui = new Control();
            // Creating the handle now, on this thread, is what lets the input thread call Invoke;
            // Invoke on a control without a handle throws.
            s_ui.CreateControl();

            s_addin = CreateFromProgId(DEF_PROGID);
            // Connect mode 1 is passed as an int, and Call turns it into the add-in's own enum,
            // here ext_cm_Startup.
            Call("OnConnection", s_outlook, 1 /* ext_cm_Startup */, s_addin, new object[0]);
            Console.WriteLine("[Outlook] Add-in connected. Type help for the commands.");

            Thread input = new Thread(ReadCommands);
            // A background thread, so a ReadLine still waiting does not keep the process alive
            // once the loop ends.
            input.IsBackground = true;
            input.Start();

            // The cast keeps the empty array as the single argument; without it the params array
            // would be that empty array itself and no argument would be passed.
            Call("OnStartupComplete", (object)new object[0]);
            Application.Run();
            return 0;
        }

        /// <summary>
        /// What COM does for Outlook: finds the class registered under the ProgId, in the
        /// assemblies beside this program.
        /// </summary>
        static object CreateFromProgId(string progId)
        {
            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Every DLL in the host's own folder is tried, in the order Directory.GetFiles returns
            // them.
            foreach (string path in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    // Native DLLs and assemblies whose types cannot all load throw here and are
                    // skipped.
                    types = Assembly.LoadFrom(path).GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    foreach (ProgIdAttribute attribute in type.GetCustomAttributes(typeof(ProgIdAttribute), false))
                    {
                        // ComVisible is checked only for presence, not for its value; the first
                        // class that passes is created with its parameterless constructor.
                        if (attribute.Value == progId && type.GetCustomAttributes(typeof(ComVisibleAttribute), false).Length > 0)
                            return Activator.CreateInstance(type);
                    }
                }
            }
            // Main does not catch this, so the host stops before anything is connected.
            throw new InvalidOperationException("No class is registered as " + progId + ".");
        }

        /// <summary>
        /// Calls a method of IDTExtensibility2 late-bound, as COM does; the host does not load
        /// the add-in's assemblies itself.
        /// </summary>
        static void Call(string name, params object[] args)
        {
            MethodInfo method = s_addin.GetType().GetMethod(name);
            ParameterInfo[] parameters = method.GetParameters();
            // Invoke rejects an int where the parameter is an enum, so such ints are converted;
            // the caller's array is changed in place.
            for (int i = 0; i < args.Length; ++i)
                if (parameters[i].ParameterType.IsEnum)
                    args[i] = Enum.ToObject(parameters[i].ParameterType, args[i]);
            // The ref Array parameters receive the object[] passed, and any value the add-in
            // assigns is written back into args.
            method.Invoke(s_addin, args);
        }

        static void Fill(Outlook.MAPIFolder root, string file)
        {
            // Lines read "folder <path>[ | <type>]" or "item <folder> | <type> | <sender> |
            // <subject> | <importance>[ | read]"; other verbs are ignored, and blank lines and
            // lines starting with # are skipped.
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                int space = line.IndexOf(' ');
                string verb = space < 0 ? line : line.Substring(0, space);
                string[] parts = Split(space < 0 ? "" : line.Substring(space + 1));
                // A folder's parent must be listed before it, since AddFolder looks the parent up;
                // an item line needs at least five parts, and a sixth part of "read" stores the
                // item as read.
                if (verb == "folder")
                    AddFolder(root, parts[0], parts.Length > 1 ? ItemType(parts[1]) : Outlook.OlItemType.olPostItem);
                else if (verb == "item")
                    AddItem(FindFolder(root, parts[0]), parts, parts.Length > 5 && parts[5] == "read");
            }
        }

        static string[] Split(string text)
        {
            // An empty text gives one empty part, so parts[0] always exists.
            string[] parts = text.Split('|');
            for (int i = 0; i < parts.Length; ++i)
                parts[i] = parts[i].Trim();
            return parts;
        }

        static Outlook.OlItemType ItemType(string name)
        {
            // Any other name, "post" included, gives a post item.
            switch (name)
            {
                case "mail": return Outlook.OlItemType.olMailItem;
                case "task": return Outlook.OlItemType.olTaskItem;
                case "appointment": return Outlook.OlItemType.olAppointmentItem;
                default: return Outlook.OlItemType.olPostItem;
            }
        }

        static void AddFolder(Outlook.MAPIFolder root, string path, Outlook.OlItemType type)
        {
            // For "Sales/News/Daily" the last slash is at index 10, so "Daily" is added under the
            // folder found at "Sales/News"; a path without a slash goes directly under root.
            int slash = path.LastIndexOf('/');
            Outlook.MAPIFolder parent = slash < 0 ? root : FindFolder(root, path.Substring(0, slash));
            parent.Folders.Add(path.Substring(slash + 1), type);
        }

        static Outlook.MAPIFolder FindFolder(Outlook.MAPIFolder root, string path)
        {
            Outlook.MAPIFolder current = root;
            // Each '/'-separated name must match a child's Name exactly; if two children share a
            // name the later one wins, and a missing name throws ArgumentException, which Run
            // prints.
            foreach (string name in path.Split('/'))
            {
                Outlook.MAPIFolder next = null;
                foreach (Outlook.MAPIFolder child in current.Folders)
                    if (child.Name == name)
                        next = child;
                if (next == null)
                    throw new ArgumentException("No folder " + path + ".");
                current = next;
            }
            return current;
        }

        /// <summary>
        /// parts: folder, type, sender, subject, importance.
        /// </summary>
        static void AddItem(Outlook.MAPIFolder folder, string[] parts, bool read)
        {
            // parts must hold at least five entries, or the indexing here and below throws
            // IndexOutOfRangeException.
            Outlook.OutlookItem item = (Outlook.OutlookItem)folder.Items.Add(ItemType(parts[1]));
            item.Subject = parts[3];
            item.Importance = parts[4] == "high" ? Outlook.OlImportance.olImportanceHigh
                : parts[4] == "low" ? Outlook.OlImportance.olImportanceLow : Outlook.OlImportance.olImportanceNormal;
            // UnRead is set before the first Save, so the setter does not save yet and the single
            // Save below raises one ItemAdd rather than an add followed by a change.
            item.UnRead = !read;
            // Task items get no sender, and appointments take it as their organizer.
            if (item is Outlook.PostItem)
                ((Outlook.PostItem)item).SenderName = parts[2];
            else if (item is Outlook.MailItem)
                ((Outlook.MailItem)item).SenderName = parts[2];
            else if (item is Outlook.AppointmentItem)
                ((Outlook.AppointmentItem)item).Organizer = parts[2];
            item.Save();
        }

        static IEnumerable<Outlook.OutlookItem> FindItems(Outlook.MAPIFolder folder, string subject)
        {
            // Runs lazily over a snapshot of the folder; a null subject matches every item.
            foreach (Outlook.OutlookItem item in folder.Items)
                if (subject == null || item.Subject == subject)
                    yield return item;
        }

        static void ReadCommands()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string command = line.Trim();
                // Invoke waits until Run has finished on the UI thread, so commands run one at a
                // time in the order typed.
                if (command.Length > 0)
                    s_ui.Invoke(new MethodInvoker(delegate { Run(command); }));
                // Returning here keeps the quit after the loop from running a second time.
                if (command == "quit")
                    return;
            }
            // End of input, such as a closed standard input, shuts down the way quit does.
            s_ui.Invoke(new MethodInvoker(delegate { Run("quit"); }));
        }

        /// <summary>
        /// Runs one command on the UI thread, where Outlook raises its events.
        /// </summary>
        static void Run(string command)
        {
            int space = command.IndexOf(' ');
            string verb = space < 0 ? command : command.Substring(0, space);
            string[] parts = Split(space < 0 ? "" : command.Substring(space + 1));
            Outlook.MAPIFolder root = s_outlook.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olPublicFoldersAllPublicFolders);
            // Any failure, such as a missing folder or too few parts, is printed, and the loop
            // goes on.
            try
            {
                switch (verb)
                {
                    case "new":
                        AddItem(FindFolder(root, parts[0]), parts, false);
                        break;
                    case "change":
                        // Matching items are collected into a list before any is saved; a Save
                        // without a new subject still raises ItemChange, because the item is
                        // already stored.
                        foreach (Outlook.OutlookItem item in new List<Outlook.OutlookItem>(FindItems(FindFolder(root, parts[0]), parts[1])))
                        {
                            if (parts.Length > 2)
                                item.Subject = parts[2];
                            item.Save();
                        }
                        break;
                    case "read":
                    case "unread":
                        // Without a subject every item in the folder is marked; the UnRead setter
                        // saves, and so raises ItemChange, only for items whose state actually
                        // changes.
                        foreach (Outlook.OutlookItem item in new List<Outlook.OutlookItem>(FindItems(FindFolder(root, parts[0]), parts.Length > 1 ? parts[1] : null)))
                            item.UnRead = verb == "unread";
                        break;
                    case "options":
                        ShowOptions();
                        break;
                    case "quit":
                        // The shutdown order Outlook uses is OnBeginShutdown, then OnDisconnection
                        // with mode 0, ext_dm_HostShutdown; ExitThread then ends the loop, and
                        // Main returns 0.
                        Call("OnBeginShutdown", (object)new object[0]);
                        Call("OnDisconnection", 0 /* ext_dm_HostShutdown */, new object[0]);
                        Application.ExitThread();
                        break;
                    default:
                        Console.WriteLine(DEF_HELP);
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Outlook] " + ex.Message);
            }
        }

        /// <summary>
        /// Tools > Options: the page that the add-in adds, in a dialog with OK, Cancel and Apply.
        /// </summary>
        static void ShowOptions()
        {
            // OpenOptions raises OptionsPagesAdd, through which the add-in adds its pages.
            Outlook.PropertyPages pages = s_outlook.OpenOptions();
            // Disposing the dialog also disposes the page controls added to it.
            using (Form dialog = new Form())
            {
                dialog.Text = "Options";
                dialog.ClientSize = new System.Drawing.Size(900, 560);
                List<Outlook.PropertyPage> added = new List<Outlook.PropertyPage>();
                foreach (KeyValuePair<object, string> page in pages)
                {
                    // Each page must be both a Control and a PropertyPage, or these casts throw.
                    Control control = (Control)page.Key;
                    control.Dock = DockStyle.Fill;
                    dialog.Controls.Add(control);
                    added.Add((Outlook.PropertyPage)page.Key);
                }
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.Height = 34;
                Button apply = new Button() { Text = "&Apply" };
                Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
                // Apply commits the dirty pages and leaves the dialog open; Cancel applies
                // nothing.
                apply.Click += delegate { ApplyPages(added); };
                buttons.Controls.AddRange(new Control[] { apply, cancel, ok });
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog() == DialogResult.OK)
                    ApplyPages(added);
            }
        }

        static void ApplyPages(List<Outlook.PropertyPage> pages)
        {
            // Only pages that report Dirty are applied.
            foreach (Outlook.PropertyPage page in pages)
                if (page.Dirty)
                    page.Apply();
        }
    }
}
