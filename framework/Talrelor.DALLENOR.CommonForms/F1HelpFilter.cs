using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Context help. Windows register a help topic (help file, topic, parent help file) with SetHelpID, which
    /// also makes it the current topic. F1 shows the topic of the focused control or of its nearest parent that
    /// has one, else the current topic; ShowContextHelp shows the current topic. A help file ending in "::" is a
    /// part of the parent help file; an empty one means the parent help file.
    /// </summary>
    public static class F1HelpFilter
    {
        private class HelpId
        {
            public string File, Topic, Parent;
        }

        private class Filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYDOWN of F1
                if (m.Msg != 0x100 || (int)(long)m.WParam != (int)Keys.F1)
                    return false;
                for (Control c = Control.FromChildHandle(m.HWnd); c != null; c = c.Parent)
                {
                    HelpId id;
                    if (topics.TryGetValue(c, out id))
                    {
                        Show(id);
                        return true;
                    }
                }
                ShowContextHelp();
                return true;
            }
        }

        /// <summary>The help file shown when a topic names none.</summary>
        public static string DefaultHelpFile = "Console.chm";

        private static readonly Dictionary<Control, HelpId> topics = new Dictionary<Control, HelpId>();
        private static HelpId current = new HelpId();
        private static bool installed;

        /// <summary>
        /// Lets F1 show context help in the windows of the calling (user interface) thread.
        /// </summary>
        public static void Install()
        {
            if (installed)
                return;
            installed = true;
            Application.AddMessageFilter(new Filter());
        }

        public static void SetHelpID(Control c, string helpFile, string topic)
        {
            SetHelpID(c, helpFile, topic, null);
        }

        public static void SetHelpID(Control c, string helpFile, string topic, string parentHelpFile)
        {
            Install();
            HelpId id = new HelpId { File = helpFile, Topic = topic, Parent = parentHelpFile };
            if (!topics.ContainsKey(c))
                c.Disposed += delegate { topics.Remove(c); };
            topics[c] = id;
            current = id;
        }

        /// <summary>
        /// The topic of a keyword in the instrument's help, from its identity.
        /// </summary>
        public static void SetHelpID(IdentityInfo identity, Form f, string keyword)
        {
            SetHelpID(f, identity.HelpSubFile + ".chm::", identity.HelpKeyword(keyword), identity.HelpFile + ".chm");
        }

        /// <summary>Makes the general help the current topic.</summary>
        public static void SetDefaultHelpID()
        {
            current = new HelpId();
        }

        /// <summary>The current help file and topic, to be restored later with SetPreviousHelpID.</summary>
        public static void GetHelpID(ref string file, ref string topic)
        {
            file = current.File;
            topic = current.Topic;
        }

        public static void SetPreviousHelpID(string file, string topic)
        {
            current = new HelpId { File = file, Topic = topic };
        }

        public static void ShowContextHelp()
        {
            Show(current);
        }

        private static void Show(HelpId id)
        {
            string file = id.File;
            if (string.IsNullOrEmpty(file))
                file = id.Parent ?? DefaultHelpFile;
            else if (file.EndsWith("::"))
                file = (id.Parent ?? DefaultHelpFile) + "::" + file.Substring(0, file.Length - 2);
            HelpViewer.ShowTopic(file, (id.Topic ?? "").TrimStart('/'));
        }
    }
}
