// Stand-in for IRestaurantRoom of the maker's RestaurantRoomDesigner, written from its
// implementation in 003 (RestaurantRoomEx): a room whose layout (RoomViews) the designer edits in
// place and saves through Save or SaveAndSend; RRoom is the host's room object.
using System.Xml.Linq;
using RESTAURANTLib;

namespace RestaurantRoomDesigner
{
    public interface IRestaurantRoom
    {
        /// <summary>The room's layout: Root/DesignerItems/DesignerItem elements whose Content holds an item's XML, e.g. a Table with TableNumber and TableName.</summary>
        XDocument RoomViews { get; set; }

        /// <summary>Stores the edited layout.</summary>
        void Save();

        /// <summary>Stores the edited layout and has it sent at once.</summary>
        void SaveAndSend();

        IRRoom RRoom { get; }
    }
}
