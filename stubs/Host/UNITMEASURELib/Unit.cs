// Stand-in for the point-of-sale host's measure units (UNITMEASURELib.Unit), stored as rows of
// the "OrderServer" database.
using System;
using System.Runtime.InteropServices;
using PRESISTENTCOMLib;

namespace UNITMEASURELib
{
    [ComImport, Guid("9E43D032-9CC5-440B-9DF8-B4F2042B6FF9"), CoClass(typeof(UnitClass))]
    public interface Unit : IUnit
    {
    }

    public class UnitClass : PersistentObject, Unit
    {
        public int DefaultUnitType
        {
            get { return Get<int>("DefaultUnitType"); }
            set { Set("DefaultUnitType", value); }
        }

        public int DecPoints
        {
            get { return Get<int>("DecPoints"); }
            set { Set("DecPoints", value); }
        }

        public int ReferTo
        {
            get { return Get<int>("ReferTo"); }
            set { Set("ReferTo", value); }
        }
    }
}
