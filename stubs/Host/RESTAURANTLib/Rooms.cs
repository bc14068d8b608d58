// Stand-in for the point-of-sale host's rooms and tables (RESTAURANTLib RRoom, RTable,
// ResourceState, ROccupant): a room holds its tables; a table has a state and its sittings
// (occupants), which hold the orders; all stored as rows of the "OrderServer" database.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using PRESISTENTCOMLib;

namespace RESTAURANTLib
{
    [ComImport, Guid("2E246C95-F6CB-45DD-A836-6B6338CC636B"), CoClass(typeof(RResourceClass))]
    public interface RResource : IRResource
    {
    }

    /// <summary>A resource of the restaurant: a room or a table.</summary>
    public class RResourceClass : PersistentObject, RResource
    {
        public void AddCommitedResource(RResource newResource)
        {
            List<RResourceCollectionClass>("CommitedResources").Add(newResource);
            StoreIfStored();
        }

        /// <summary>The resources (tables) that belong to this one.</summary>
        public RResourceCollection CommitedResources
        {
            get { return List<RResourceCollectionClass>("CommitedResources"); }
            set { Set("CommitedResources", value); }
        }
    }

    public interface IRResourceCollection
    {
        short Count { get; }

        RResource GetAt(short index);

        ObjectSet GetGenericCollection();
    }

    [ComImport, Guid("B0F83B38-6A7A-4AC9-8D1B-788BD88D27FF"), CoClass(typeof(RResourceCollectionClass))]
    public interface RResourceCollection : IRResourceCollection
    {
    }

    public class RResourceCollectionClass : HostCollection<RResource>, RResourceCollection
    {
    }

    [ComImport, Guid("DDB8B262-A664-4D4A-BCA3-4B57FC9CB55A"), CoClass(typeof(RRoomClass))]
    public interface RRoom : IRRoom
    {
    }

    public class RRoomClass : RResourceClass, RRoom
    {
        public RPriceListCollection theRPriceListCollection
        {
            get { return List<RPriceListCollectionClass>("PriceLists"); }
            set { Set("PriceLists", value); }
        }

        public string RoomViews
        {
            get { return Get<string>("RoomViews"); }
            set { Set("RoomViews", value); }
        }
    }

    [ComImport, Guid("AD2F6B65-EDE2-45A1-AE23-15A284F8CD63"), CoClass(typeof(RRoomFactoryClass))]
    public interface RRoomFactory : IPersistentSet
    {
    }

    public class RRoomFactoryClass : PersistentSet<RRoomClass>, RRoomFactory
    {
    }

    public interface IResourceState : ISharePersistObj
    {
        State theCurrentState { get; set; }
    }

    [ComImport, Guid("9EBD0A4F-6F32-44F4-9CAD-C0F90467CE57"), CoClass(typeof(ResourceStateClass))]
    public interface ResourceState : IResourceState
    {
    }

    public class ResourceStateClass : PersistentObject, ResourceState
    {
        public State theCurrentState
        {
            get { return Get<State>("CurrentState"); }
            set { Set("CurrentState", value); }
        }
    }

    public interface IRTable : IRResource
    {
        int resNumber { get; set; }
        ResourceState theResourceState { get; set; }

        void AddCommitedResource(RResource newResource);

        void AddOccupant(ROccupant occupant);

        void CloseCurrentOccupant();

        ROccupantCollection GetOccupants(DateTime from, DateTime to);
    }

    [ComImport, Guid("30258A99-4730-4D9F-8390-FEB46AF19306"), CoClass(typeof(RTableClass))]
    public interface RTable : IRTable
    {
    }

    public class RTableClass : RResourceClass, RTable
    {
        public int resNumber
        {
            get { return Get<int>("resNumber"); }
            set { Set("resNumber", value); }
        }

        /// <summary>The table's state; a table that has none is available.</summary>
        public ResourceState theResourceState
        {
            get
            {
                if (Get<ResourceState>("ResourceState") == null)
                    Set("ResourceState", new ResourceStateClass { theCurrentState = State.Available });
                return Get<ResourceState>("ResourceState");
            }
            set { Set("ResourceState", value); StoreIfStored(); }
        }

        internal ROccupantCollectionClass Occupants
        {
            get { return List<ROccupantCollectionClass>("Occupants"); }
        }

        /// <summary>Seats a sitting at the table: the table is no longer free.</summary>
        public void AddOccupant(ROccupant occupant)
        {
            Occupants.Add(occupant);
            SetState(State.NotAvailable);
            StoreIfStored();
        }

        /// <summary>Ends the open sittings, if any (now when they have no end), and frees the table.</summary>
        public void CloseCurrentOccupant()
        {
            foreach (ROccupantClass occupant in OpenOccupants())
            {
                if (occupant.OccupantDateOut == default(DateTime))
                    occupant.OccupantDateOut = DateTime.Now;
                occupant.Closed = true;
                occupant.StoreIfStored();
            }
            SetState(State.Available);
            StoreIfStored();
        }

        /// <summary>The sittings not yet closed: the table's current guests.</summary>
        internal ROccupantClass[] OpenOccupants()
        {
            return Occupants.Items.OfType<ROccupantClass>().Where(o => !o.Closed).ToArray();
        }

        /// <summary>Moves the open sittings to another table; this one is freed.</summary>
        internal void MoveOpenOccupantsTo(RTableClass other)
        {
            foreach (ROccupantClass occupant in OpenOccupants())
            {
                Occupants.Remove(occupant);
                other.AddOccupant(occupant);
                foreach (RMaterialOrderClass order in occupant.Orders.Items.OfType<RMaterialOrderClass>())
                {
                    order.tableNumber = other.resNumber;
                    order.StoreIfStored();
                }
            }
            SetState(State.Available);
            StoreIfStored();
        }

        /// <summary>The sittings that began within from..to.</summary>
        public ROccupantCollection GetOccupants(DateTime from, DateTime to)
        {
            ROccupantCollectionClass found = new ROccupantCollectionClass();
            foreach (ROccupant occupant in Occupants.Items.OfType<ROccupant>())
                if (occupant.OccupantDateIn >= from && occupant.OccupantDateIn <= to)
                    found.Add(occupant);
            return found;
        }

        private void SetState(State state)
        {
            theResourceState.theCurrentState = state;
            (theResourceState as PersistentObject)?.StoreIfStored();
        }
    }

    [ComImport, Guid("EE7FD913-4D32-4589-907D-494840BAB895"), CoClass(typeof(RTableFactoryClass))]
    public interface RTableFactory : IPersistentSet
    {
    }

    public class RTableFactoryClass : PersistentSet<RTableClass>, RTableFactory
    {
    }
}
