/*
 * Tree nodes for POS terminals: a fixed group node, plus one node per Pos object. Each Pos node
 * keeps the Pos name and its semicolon-terminated AssignedDevices list in step with tree edits,
 * calling Pos.Update() after every change.
 */
using System;
using System.Windows.Forms;
using SALESAPPREGLib;

namespace MeridianConfigurator
{
    public class PosDevicesTreeNode : TreeNode
    {
        public PosDevicesTreeNode()
            : base()
        {
            Text = "Τερματικά Pos";
            ImageIndex = (int)TreeViewImageTypes.PosDevices;
            SelectedImageIndex = (int)TreeViewImageTypes.PosDevices;
        }
    }
    public class PosTreeNode : TreeNode
    {
        public readonly Pos Pos;
        public PosTreeNode(Pos pos)
            : base()
        {
            this.Pos = pos;
            Text = pos.Name;
            ImageIndex = (int)TreeViewImageTypes.PosDevices;
            SelectedImageIndex = (int)TreeViewImageTypes.PosDevices;
        }
        /// <summary>
        /// Copies the node's current Text into the Pos name, so call it after a label edit has
        /// committed the new text.
        /// </summary>
        internal void TextChange()
        {
            this.Pos.Name = Text;
            this.Pos.Update();
        }
        internal void AddDevice(string deviceID)
        {
            // There is no duplicate check: adding A twice gives A;A;, which one RemoveDevice call
            // clears.
            Pos.AssignedDevices = Pos.AssignedDevices + deviceID + ";";
            Pos.Update();
        }
        internal void RemoveDevice(string deviceID)
        {
            // A leading semicolon gives every entry delimiters on both sides. The loop is needed
            // because Replace skips overlapping matches: removing A from A;A; goes ;A;A; to ;A; to
            // ;, and Substring(1) then yields an empty list.
            string list = ";" + Pos.AssignedDevices;
            while (list.Contains(";" + deviceID + ";"))
                list = list.Replace(";" + deviceID + ";", ";");
            Pos.AssignedDevices = list.Substring(1);
            Pos.Update();
        }

    }
}
