// Stand-in for MWTreeView of the third-party MWControlSuite, written from the code in 003: a
// Windows Forms TreeView with multi-select. SelNodes holds the selected nodes (key: the node,
// value: its MWTreeNodeWrapper); a plain click selects one node, Ctrl+click adds a node or takes
// it out, Shift+click selects the visible nodes from the last clicked node to this one.
// AfterSelNodeChanged is raised after every change of SelNodes. The selected nodes are drawn
// in the highlight colours. Rubber-band selection is not done: the code only turns it off.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MWControlSuite
{
    public class MWTreeView : TreeView
    {
        private Hashtable selNodes = new Hashtable();
        private Hashtable checkedNodes = new Hashtable();
        private TreeNode anchorNode;
        private bool clickHandled;

        public event MWPropertyEventHandler AfterSelNodeChanged;

        /// <summary>The selected nodes: key the TreeNode, value its MWTreeNodeWrapper.</summary>
        public Hashtable SelNodes
        {
            get { return selNodes; }
            set
            {
                foreach (MWTreeNodeWrapper wrapper in new ArrayList(selNodes.Values))
                    wrapper.Restore();
                selNodes = new Hashtable();
                if (value != null)
                {
                    foreach (DictionaryEntry entry in value)
                    {
                        var wrapper = entry.Value as MWTreeNodeWrapper;
                        if (wrapper != null && wrapper.Node != null)
                            AddSelNode(wrapper.Node);
                    }
                }
            }
        }

        /// <summary>The checked nodes: key the TreeNode, value its MWTreeNodeWrapper.</summary>
        public Hashtable CheckedNodes
        {
            get { return checkedNodes; }
            set { checkedNodes = value ?? new Hashtable(); }
        }

        public TreeViewMultiSelect MultiSelect { get; set; }

        public RubberbandSelectionMode RubberbandSelection { get; set; }

        public MWRubberbandGradientBlend[] RubberbandGradientBlend { get; set; }

        public MWRubberbandGradientColorBlend[] RubberbandGradientColorBlend { get; set; }

        private Keys MultiSelectKeys(TreeViewAction action)
        {
            if (MultiSelect == TreeViewMultiSelect.NoMulti || action != TreeViewAction.ByMouse)
                return Keys.None;
            return ModifierKeys & (Keys.Control | Keys.Shift);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Ctrl+click on a node of a multiple selection takes it out instead of selecting it.
            if (MultiSelectKeys(e.Action) == Keys.Control && selNodes.ContainsKey(e.Node) && selNodes.Count > 1)
            {
                e.Cancel = true;
                clickHandled = true;
                Deselect(e.Node);
                return;
            }
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            Keys keys = MultiSelectKeys(e.Action);
            if (e.Action == TreeViewAction.ByMouse)
                clickHandled = true;
            if ((keys & Keys.Shift) != 0 && anchorNode != null && anchorNode.TreeView == this)
            {
                if ((keys & Keys.Control) == 0)
                    ClearSelNodes();
                foreach (TreeNode node in VisibleNodesBetween(anchorNode, e.Node))
                    AddSelNode(node);
            }
            else
            {
                if (keys != Keys.Control)
                    ClearSelNodes();
                AddSelNode(e.Node);
                anchorNode = e.Node;
            }
            base.OnAfterSelect(e);
            OnAfterSelNodeChanged(new MWPropertyEventArgs());
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Where a click on the node that is already selected raises no selection event,
            // Ctrl+click takes it out here.
            if (!clickHandled && e.Button == MouseButtons.Left && MultiSelectKeys(TreeViewAction.ByMouse) == Keys.Control)
            {
                TreeNode node = GetNodeAt(e.X, e.Y);
                if (node != null && node == SelectedNode && selNodes.ContainsKey(node) && selNodes.Count > 1)
                    Deselect(node);
            }
            clickHandled = false;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                if (!checkedNodes.ContainsKey(e.Node))
                    checkedNodes.Add(e.Node, new MWTreeNodeWrapper(e.Node));
            }
            else
            {
                checkedNodes.Remove(e.Node);
            }
            base.OnAfterCheck(e);
        }

        protected virtual void OnAfterSelNodeChanged(MWPropertyEventArgs e)
        {
            if (AfterSelNodeChanged != null)
                AfterSelNodeChanged(this, e);
        }

        private void Deselect(TreeNode node)
        {
            var wrapper = selNodes[node] as MWTreeNodeWrapper;
            if (wrapper != null)
                wrapper.Restore();
            selNodes.Remove(node);
            if (SelectedNode == node)
                SelectedNode = null;
            OnAfterSelNodeChanged(new MWPropertyEventArgs());
        }

        private void AddSelNode(TreeNode node)
        {
            if (node == null || selNodes.ContainsKey(node))
                return;
            var wrapper = new MWTreeNodeWrapper(node);
            selNodes.Add(node, wrapper);
            node.BackColor = SystemColors.Highlight;
            node.ForeColor = SystemColors.HighlightText;
        }

        private void ClearSelNodes()
        {
            foreach (MWTreeNodeWrapper wrapper in selNodes.Values)
                wrapper.Restore();
            selNodes.Clear();
        }

        /// <summary>The expanded (visible) nodes from one node to another, both included, in the order shown.</summary>
        private List<TreeNode> VisibleNodesBetween(TreeNode from, TreeNode to)
        {
            var shown = new List<TreeNode>();
            AddShown(Nodes, shown);
            int a = shown.IndexOf(from), b = shown.IndexOf(to);
            if (a < 0 || b < 0)
                return new List<TreeNode> { to };
            return shown.GetRange(Math.Min(a, b), Math.Abs(a - b) + 1);
        }

        private static void AddShown(TreeNodeCollection nodes, List<TreeNode> shown)
        {
            foreach (TreeNode node in nodes)
            {
                shown.Add(node);
                if (node.IsExpanded)
                    AddShown(node.Nodes, shown);
            }
        }
    }

    /// <summary>A node of SelNodes or CheckedNodes; it keeps the node's own colours while it is shown selected.</summary>
    public class MWTreeNodeWrapper
    {
        private readonly Color backColor;
        private readonly Color foreColor;

        internal MWTreeNodeWrapper(TreeNode node)
        {
            Node = node;
            backColor = node.BackColor;
            foreColor = node.ForeColor;
        }

        public TreeNode Node { get; private set; }

        internal void Restore()
        {
            Node.BackColor = backColor;
            Node.ForeColor = foreColor;
        }
    }

    /// <summary>How the tree may select: NoMulti selects one node; any other value lets Ctrl and Shift clicks select several.</summary>
    [Flags]
    public enum TreeViewMultiSelect
    {
        NoMulti = 0,
        Multi = 1
    }

    /// <summary>Rubber-band selection; only None, which the code sets, is done.</summary>
    public enum RubberbandSelectionMode
    {
        None = 0
    }

    /// <summary>A blend of the rubber band's gradient; the code sets none.</summary>
    public class MWRubberbandGradientBlend
    {
    }

    /// <summary>A colour blend of the rubber band's gradient; the code sets none.</summary>
    public class MWRubberbandGradientColorBlend
    {
    }

    public delegate void MWPropertyEventHandler(object sender, MWPropertyEventArgs e);

    public class MWPropertyEventArgs : EventArgs
    {
    }
}
