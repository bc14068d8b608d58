/*
 * Carries a price list identifier and an action string, both freely settable.
 */
using System;

namespace MeridianConfigurator
{
    public class PriceListActionData
    {
        public string PriceListID { get;  set; }
        public string Action {get;  set; }
    }
}
