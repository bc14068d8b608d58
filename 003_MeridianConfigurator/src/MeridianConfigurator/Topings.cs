using System.Collections.Generic;

namespace MeridianConfigurator
{
    /// <summary>
    /// One group of product add-ons as stored, serialized to JSON, in a shop product's
    /// "_product_addons" meta value.
    /// </summary>
    public class Topings
    {
        public string name { get; set; }

        public int position { get; set; }

        public string description { get; set; }

        public List<Option> options { get; set; }
    }

    /// <summary>
    /// One choice in an add-on group: "1" or "0" for preselected, the label, the price as
    /// invariant text and the local ingredient's OID.
    /// </summary>
    public class Option
    {
        public string @default { get; set; }

        public string label { get; set; }

        public string price { get; set; }

        public string optionID { get; set; }
    }
}
