/*
 * Maps each material order item to the kind of order that owns it, loaded for a date range.
 * LoadOrderItems must run first; until it does, and whenever no connection data is returned, every
 * lookup gives 0.
 */
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace MeridianConfigurator
{
    [Guid("A4993D82-A74B-44EE-BF2E-56295F3B308F")]
    public class RestaurantOrderItemsEx : IRestaurantOrderItemsEx
    {
        /// <summary>
        /// Returns 0 for any ID not found by the last LoadOrderItems call, which keeps 0 apart from
        /// the types 1, 2 and 3 set by the query.
        /// </summary>
        public   int GetOrderItemType(int orderItemIntOID)
        {
            if (OrderItemsType.ContainsKey(orderItemIntOID))
                return OrderItemsType[orderItemIntOID];

            return 0;
        }

        public  void LoadOrderItems(DateTime fromDate, DateTime toDate)
        {
            // The three order tables are tagged 1, 2 and 3 and joined to their items on
            // SecondIntID. IntOID in the result comes from the item table, since only Type is
            // taken from the union. The date range is half-open: a range from midnight on one day
            // to midnight on the next covers exactly that day.
            string query = @"SELECT         TOrder.Type, RMaterialOrderItem.*
                          FROM            (SELECT        IntOID, 1 AS Type
                          FROM            RMaterialOrder
                          UNION ALL
                          SELECT        IntOID, 2 AS Type
                          FROM            DeliveryOrder
                          UNION ALL
                          SELECT        IntOID, 3 AS Type
                          FROM            TAOrder) AS TOrder INNER JOIN
                         RMaterialOrderItem ON TOrder.IntOID = RMaterialOrderItem.SecondIntID
						WHERE MoveDate >= @fromDate AND MoveDate < @toDate";

            // The map is cleared first, so it holds only the items from this date range.
            OrderItemsType.Clear();

            IPersistentSet iPersistentSet = new ORDERSERVERLib.MaterialOrderItemFactoryClass() as IPersistentSet;

            DBmanipulator dBmanipulator = new DBmanipulator();
            PRESISTENTCOMLib.ConnectionData connData = dBmanipulator.Open("OrderServer") as PRESISTENTCOMLib.ConnectionData;

            if (connData != null)
            {
                // The SQLNET; token is removed before the string is passed to SqlConnection.
                SqlConnection sqlConn = new SqlConnection(connData.ConnectionString.Replace("SQLNET;", ""));
                sqlConn.Open();

                SqlCommand cmd = sqlConn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.Add("@fromDate", SqlDbType.DateTime).Value = fromDate;
                cmd.Parameters.Add("@toDate", SqlDbType.DateTime).Value = toDate;

                DataTable dataTable = new DataTable();

                SqlDataReader reader = cmd.ExecuteReader();

                dataTable.Load(reader);

                reader.Close();

                foreach (DataRow row in dataTable.Rows)
                {
                    int orderType = (int)row["Type"];
                    int id = (int)row["IntOID"];
                    // An item ID that appears in more than one row keeps the type from the last
                    // row read.
                    OrderItemsType[id] = orderType;
                }

                sqlConn.Close();

            }
        }


        Dictionary<int, int> OrderItemsType = new Dictionary<int, int>();

    }


}
