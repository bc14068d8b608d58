// Stand-in for RestaurantRoomDesignerControl of the maker's RestaurantRoomDesigner, written from
// the code in 003, which hosts it as a form without a frame in a tab page. The floor-plan
// designer is not rebuilt: this plain stand-in lists the room's tables from RoomViews, lets a
// table be added, and saves through IRestaurantRoom.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace RestaurantRoomDesigner
{
    public class RestaurantRoomDesignerControl : Form
    {
        private IRestaurantRoom room;
        private readonly Label roomName = new Label();
        private readonly ListView tables = new ListView();
        private readonly Button addTable = new Button();
        private readonly Button saveAndSend = new Button();

        public RestaurantRoomDesignerControl()
        {
            FormBorderStyle = FormBorderStyle.None;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            addTable.Text = "Add table";
            addTable.AutoSize = true;
            addTable.Click += AddTable_Click;
            saveAndSend.Text = "Save and send";
            saveAndSend.AutoSize = true;
            saveAndSend.Click += SaveAndSend_Click;
            roomName.AutoSize = true;
            roomName.Padding = new Padding(0, 6, 0, 0);
            buttons.Controls.AddRange(new Control[] { addTable, saveAndSend, roomName });

            tables.Dock = DockStyle.Fill;
            tables.View = View.Details;
            tables.FullRowSelect = true;
            tables.Columns.Add("Table", 80);
            tables.Columns.Add("Name", 240);

            Controls.Add(tables);
            Controls.Add(buttons);
            ShowRoom(null);
        }

        /// <summary>Shows the tables of a room; null shows none.</summary>
        public void ShowRoom(IRestaurantRoom room)
        {
            this.room = room;
            XDocument layout = room == null ? null : room.RoomViews;
            addTable.Enabled = saveAndSend.Enabled = layout != null && layout.Root != null;
            roomName.Text = layout == null || layout.Root == null ? "" : (string)layout.Root.Attribute("RoomName") ?? "";
            tables.BeginUpdate();
            try
            {
                tables.Items.Clear();
                if (layout != null && layout.Root != null)
                {
                    foreach (XElement table in Tables(layout))
                        tables.Items.Add(new ListViewItem(new[] { (string)table.Attribute("TableNumber") ?? "", (string)table.Attribute("TableName") ?? "" }));
                }
            }
            finally
            {
                tables.EndUpdate();
            }
        }

        /// <summary>The Table elements held in the Content of the layout's designer items.</summary>
        private static XElement[] Tables(XDocument layout)
        {
            XElement items = layout.Root.Element("Root") == null ? null : layout.Root.Element("Root").Element("DesignerItems");
            if (items == null)
                return new XElement[0];
            return items.Elements("DesignerItem")
                .Select(item => ParseContent(item.Element("Content")))
                .Where(content => content != null && content.Name.LocalName == "Table")
                .ToArray();
        }

        private static XElement ParseContent(XElement content)
        {
            if (content == null || string.IsNullOrWhiteSpace(content.Value))
                return null;
            try
            {
                return XElement.Parse(content.Value);
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>Adds a table numbered one above the room's highest table number, and saves the room.</summary>
        private void AddTable_Click(object sender, EventArgs e)
        {
            if (room == null)
                return;
            XDocument layout = room.RoomViews;
            int number = 0;
            foreach (XElement table in Tables(layout))
            {
                int tableNumber;
                if (int.TryParse((string)table.Attribute("TableNumber"), out tableNumber) && tableNumber > number)
                    number = tableNumber;
            }
            number++;

            XElement root = layout.Root.Element("Root");
            if (root == null)
                layout.Root.Add(root = new XElement("Root"));
            XElement items = root.Element("DesignerItems");
            if (items == null)
                root.Add(items = new XElement("DesignerItems"));
            var newTable = new XElement("Table",
                new XAttribute("TableNumber", number),
                new XAttribute("TableName", "Table " + number));
            items.Add(new XElement("DesignerItem", new XElement("Content", newTable.ToString())));

            room.Save();
            ShowRoom(room);
        }

        private void SaveAndSend_Click(object sender, EventArgs e)
        {
            if (room != null)
                room.SaveAndSend();
        }
    }
}
