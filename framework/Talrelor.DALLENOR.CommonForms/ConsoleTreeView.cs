using System.Collections.Generic;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The console's navigator. Pages register a callback under the path of their node, the node Names (the
    /// text when a node has no Name) joined by "|"; selecting or clicking a node runs the callback of its path,
    /// or of the longest tail of its path that has one, before the AfterSelect and NodeMouseClick handlers.
    /// </summary>
    public class ConsoleTreeView : TreeView
    {
        public delegate void TreeViewDelegate();

        private readonly Dictionary<string, TreeViewDelegate> callbacks = new Dictionary<string, TreeViewDelegate>();

        public ConsoleTreeView()
        {
            PathSeparator = "|";
        }

        public void SetCallback(string path, TreeViewDelegate callback)
        {
            callbacks[path] = callback;
        }

        /// <summary>
        /// Runs the callback of the node; false when it has none.
        /// </summary>
        public bool RunCallback(TreeNode node)
        {
            string path = null;
            for (TreeNode n = node; n != null; n = n.Parent)
                path = (string.IsNullOrEmpty(n.Name) ? n.Text : n.Name) + (path == null ? "" : "|" + path);
            while (path != null)
            {
                TreeViewDelegate d;
                if (callbacks.TryGetValue(path, out d))
                {
                    d();
                    return true;
                }
                int i = path.IndexOf('|');
                path = i < 0 ? null : path.Substring(i + 1);
            }
            return false;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (e.Node != null)
                RunCallback(e.Node);
            base.OnAfterSelect(e);
        }

        /// <summary>
        /// A click on the node already selected shows its page again.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Node == SelectedNode)
                RunCallback(e.Node);
            base.OnNodeMouseClick(e);
        }
    }
}
