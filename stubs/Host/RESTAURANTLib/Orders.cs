// Stand-in for the point-of-sale host's restaurant orders (RESTAURANTLib RMaterialOrder,
// RMaterialOrderItem, ROccupant, RSingleAssistance): a table's sitting holds orders, an order
// holds its lines; all stored as rows of the "OrderServer" database.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ORDERSERVERLib;
using PRESISTENTCOMLib;

namespace RESTAURANTLib
{
    public interface IRMaterialOrder : ISharePersistObj
    {
        DateTime DateIn { get; set; }
        DateTime ordDate { get; set; }
        int CodeNumber { get; set; }
        int tableNumber { get; set; }
        bool IsInCashRegistry { get; set; }
        bool waiterRecHisPerc { get; set; }
        RWaiter itsWaiter { get; set; }
        RPriceList itsPriceList { get; set; }
        OrderState theOrderState { get; set; }

        void ChangeState(OrderState state);

        void AddOrderItem(OrderItem item);
    }

    [ComImport, Guid("6BDCA3B1-18FE-4BFB-B503-5E556D67D129"), CoClass(typeof(RMaterialOrderClass))]
    public interface RMaterialOrder : IRMaterialOrder
    {
    }

    public class RMaterialOrderClass : PersistentObject, RMaterialOrder
    {
        public DateTime DateIn
        {
            get { return Get<DateTime>("DateIn"); }
            set { Set("DateIn", value); }
        }

        public DateTime ordDate
        {
            get { return Get<DateTime>("ordDate"); }
            set { Set("ordDate", value); }
        }

        public int CodeNumber
        {
            get { return Get<int>("CodeNumber"); }
            set { Set("CodeNumber", value); }
        }

        public int tableNumber
        {
            get { return Get<int>("tableNumber"); }
            set { Set("tableNumber", value); }
        }

        public bool IsInCashRegistry
        {
            get { return Get<bool>("IsInCashRegistry"); }
            set { Set("IsInCashRegistry", value); }
        }

        public bool waiterRecHisPerc
        {
            get { return Get<bool>("waiterRecHisPerc"); }
            set { Set("waiterRecHisPerc", value); }
        }

        public RWaiter itsWaiter
        {
            get { return Get<RWaiter>("Waiter"); }
            set { Set("Waiter", value); }
        }

        public RPriceList itsPriceList
        {
            get { return Get<RPriceList>("PriceList"); }
            set { Set("PriceList", value); }
        }

        public OrderState theOrderState
        {
            get { return Get<OrderState>("OrderState"); }
            set { Set("OrderState", value); }
        }

        /// <summary>Sets the state and stores it.</summary>
        public void ChangeState(OrderState state)
        {
            theOrderState = state;
            StoreIfStored();
        }

        internal OrderItemList Items
        {
            get { return List<OrderItemList>("Items"); }
        }

        /// <summary>Adds a line to the order: the line's role B is the order.</summary>
        public void AddOrderItem(OrderItem item)
        {
            item.RoleBObj = this;
            Items.Add(item);
            (item as PersistentObject)?.StoreIfStored();
            StoreIfStored();
        }
    }

    /// <summary>The lines of an order.</summary>
    public class OrderItemList : HostCollection<OrderItem>
    {
    }

    public interface IRMaterialOrderItem : IOrderItem
    {
        string DeviceID { get; set; }
        bool ReceiptPrinted { get; set; }
        int tableNumber { get; set; }
        int PRodPlaceID { get; set; }
        double vat { get; set; }
        int StockInform { get; set; }
        DateTime MoveDate { get; set; }

        RIngredAccompProdColl GetIngredAccompColl();

        void AddIngredAccomp(RIngredAccompProd item);
    }

    [ComImport, Guid("BB62C55A-601F-43FD-869F-68BF13569168"), CoClass(typeof(RMaterialOrderItemClass))]
    public interface RMaterialOrderItem : IRMaterialOrderItem
    {
    }

    public class RMaterialOrderItemClass : MaterialOrderItemClass, RMaterialOrderItem
    {
        public string DeviceID
        {
            get { return Get<string>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public bool ReceiptPrinted
        {
            get { return Get<bool>("ReceiptPrinted"); }
            set { Set("ReceiptPrinted", value); }
        }

        public int tableNumber
        {
            get { return Get<int>("tableNumber"); }
            set { Set("tableNumber", value); }
        }

        public int PRodPlaceID
        {
            get { return Get<int>("PRodPlaceID"); }
            set { Set("PRodPlaceID", value); }
        }

        public double vat
        {
            get { return Get<double>("vat"); }
            set { Set("vat", value); }
        }

        public int StockInform
        {
            get { return Get<int>("StockInform"); }
            set { Set("StockInform", value); }
        }

        public DateTime MoveDate
        {
            get { return Get<DateTime>("MoveDate"); }
            set { Set("MoveDate", value); }
        }

        /// <summary>The amount of the line already paid (a part of the bill).</summary>
        internal double Paid
        {
            get { return Get<double>("Paid"); }
            set { Set("Paid", value); }
        }

        /// <summary>The ingredients chosen for this line.</summary>
        public RIngredAccompProdColl GetIngredAccompColl()
        {
            return List<RIngredAccompProdCollClass>("IngredAccompProds");
        }

        public void AddIngredAccomp(RIngredAccompProd item)
        {
            List<RIngredAccompProdCollClass>("IngredAccompProds").Add(item);
            StoreIfStored();
        }
    }

    public interface IROccupant : ISharePersistObj
    {
        DateTime OccupantDateIn { get; set; }
        DateTime OccupantDateOut { get; set; }

        void AddOrder(RMaterialOrder order);
    }

    [ComImport, Guid("54CEBB49-508C-4CE4-867A-930FC48AD24F"), CoClass(typeof(ROccupantClass))]
    public interface ROccupant : IROccupant
    {
    }

    /// <summary>A sitting at a table, from OccupantDateIn to OccupantDateOut, with its orders.</summary>
    public class ROccupantClass : PersistentObject, ROccupant
    {
        public DateTime OccupantDateIn
        {
            get { return Get<DateTime>("OccupantDateIn"); }
            set { Set("OccupantDateIn", value); }
        }

        public DateTime OccupantDateOut
        {
            get { return Get<DateTime>("OccupantDateOut"); }
            set { Set("OccupantDateOut", value); }
        }

        public void AddOrder(RMaterialOrder order)
        {
            Orders.Add(order);
            StoreIfStored();
        }

        internal OrderList Orders
        {
            get { return List<OrderList>("Orders"); }
        }

        /// <summary>The sitting is over (its table was closed); its orders no longer make the table's bill.</summary>
        internal bool Closed
        {
            get { return Get<bool>("Closed"); }
            set { Set("Closed", value); }
        }
    }

    /// <summary>The orders of a sitting.</summary>
    public class OrderList : HostCollection<RMaterialOrder>
    {
    }

    public interface IROccupantCollection
    {
        short Count { get; }

        ROccupant GetAt(short index);
    }

    [ComImport, Guid("8DCEC0EC-92B7-4C3D-AF9A-26C04FB92521"), CoClass(typeof(ROccupantCollectionClass))]
    public interface ROccupantCollection : IROccupantCollection
    {
    }

    public class ROccupantCollectionClass : HostCollection<ROccupant>, ROccupantCollection
    {
    }

    public interface IRSingleAssistance : ISharePersistObj
    {
        int SingletonObject { get; }

        int GetOrderCodeNumber();
    }

    [ComImport, Guid("6190F14F-6488-43F6-B803-142212B87C56"), CoClass(typeof(RSingleAssistanceClass))]
    public interface RSingleAssistance : IRSingleAssistance
    {
    }

    /// <summary>The host's single row of counters (SingletonObject = 1).</summary>
    public class RSingleAssistanceClass : PersistentObject, RSingleAssistance
    {
        public int SingletonObject
        {
            get { return Get<int>("SingletonObject"); }
        }

        /// <summary>The next order code number; the counter is stored.</summary>
        public int GetOrderCodeNumber()
        {
            int number = Get<int>("OrderCodeNumber") + 1;
            Set("OrderCodeNumber", number);
            Update();
            return number;
        }

        internal void MakeSingleton()
        {
            Set("SingletonObject", 1);
        }
    }

    [ComImport, Guid("E0759A83-6FF3-4B3C-8F79-C09604BA02BF"), CoClass(typeof(RSingleAssistanceFactoryClass))]
    public interface RSingleAssistanceFactory : IPersistentSet
    {
    }

    /// <summary>The host owns its counters row: when the table is read empty, it makes and stores it.</summary>
    public class RSingleAssistanceFactoryClass : PersistentSet<RSingleAssistanceClass>, RSingleAssistanceFactory
    {
        internal override void Prepare()
        {
            if (Rows().Count == 0)
            {
                RSingleAssistanceClass singleton = new RSingleAssistanceClass();
                singleton.MakeSingleton();
                singleton.Update();
            }
        }
    }
}
