// Stand-in for the help viewer host (the program that shows the compiled help files): a plain window that
// names the help file and topic asked for. The choice of topic is made by F1HelpFilter.
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    internal static class HelpViewer
    {
        private static Form window;
        private static Label label;

        public static void ShowTopic(string file, string topic)
        {
            if (window == null || window.IsDisposed)
            {
                window = new Form();
                window.Text = "Help";
                window.Size = new Size(420, 160);
                window.StartPosition = FormStartPosition.CenterScreen;
                label = new Label();
                label.Dock = DockStyle.Fill;
                label.Padding = new Padding(12);
                label.Font = new Font("Tahoma", 9f);
                window.Controls.Add(label);
                Button close = new Button();
                close.Text = "Close";
                close.Dock = DockStyle.Bottom;
                close.Click += delegate { window.Close(); };
                window.Controls.Add(close);
                window.CancelButton = close;
            }
            label.Text = "Help file: " + file + "\r\nTopic: " + (topic.Length > 0 ? topic : "(contents)");
            window.Show();
            window.BringToFront();
        }
    }
}
