// Stand-in for the point-of-sale host's hand-held order link (RESTAURANTLib.RCommunicator) and
// its order dialog (RESTAURANTLibUI.RPDAOrderCollectionDlg): the communicator reads a device's
// message; the dialog is a plain window that shows the orders or requests it is given.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace RESTAURANTLib
{
    public interface IRCommunicator
    {
        object GetPDAOrders(string xml);

        object GetPDAMessages(string xml);
    }

    [ComImport, Guid("8057AAA3-72BC-416E-998E-ED594A24F34F"), CoClass(typeof(RCommunicatorClass))]
    public interface RCommunicator : IRCommunicator
    {
    }

    /// <summary>Reads what a hand-held device sent (XML) into a document.</summary>
    public class RCommunicatorClass : RCommunicator
    {
        public object GetPDAOrders(string xml)
        {
            XmlDocument orders = new XmlDocument();
            orders.LoadXml(xml);
            return orders;
        }

        public object GetPDAMessages(string xml)
        {
            XmlDocument messages = new XmlDocument();
            messages.LoadXml(xml);
            return messages;
        }
    }
}

namespace RESTAURANTLibUI
{
    public interface IRPDAOrderCollectionDlg
    {
        string ReadOrders(object orders);

        string ReadMessages(object messages);
    }

    [ComImport, Guid("404CECA6-9C52-422E-8BC8-99306C99A009"), CoClass(typeof(RPDAOrderCollectionDlgClass))]
    public interface RPDAOrderCollectionDlg : IRPDAOrderCollectionDlg
    {
    }

    /// <summary>
    /// Shows the orders or requests of a device (as the communicator read them) until the window
    /// is closed. The reply to the device is empty: the window only shows.
    /// </summary>
    public class RPDAOrderCollectionDlgClass : RPDAOrderCollectionDlg
    {
        public string ReadOrders(object orders)
        {
            Show("Orders", orders as XmlDocument);
            return "";
        }

        public string ReadMessages(object messages)
        {
            Show("Messages", messages as XmlDocument);
            return "";
        }

        private static void Show(string title, XmlDocument document)
        {
            using (Form form = new Form())
            {
                form.Text = title;
                form.Size = new Size(480, 400);
                TreeView tree = new TreeView { Dock = DockStyle.Fill };
                if (document != null && document.DocumentElement != null)
                    tree.Nodes.Add(NodeOf(document.DocumentElement));
                tree.ExpandAll();
                form.Controls.Add(tree);
                form.ShowDialog();
            }
        }

        private static TreeNode NodeOf(XmlElement element)
        {
            string text = element.Name;
            foreach (XmlAttribute attribute in element.Attributes)
                text += " " + attribute.Name + "=" + attribute.Value;
            if (!element.HasChildNodes || element.FirstChild is XmlText)
                text += " " + element.InnerText;
            TreeNode node = new TreeNode(text);
            foreach (XmlNode child in element.ChildNodes)
                if (child is XmlElement)
                    node.Nodes.Add(NodeOf((XmlElement)child));
            return node;
        }
    }
}
