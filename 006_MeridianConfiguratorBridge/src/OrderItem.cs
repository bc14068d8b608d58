/*
 * Builds one order line from an XML element, reading its numeric attributes and its nested
 * ingredient elements, and copies the values onto a material order item with a net unit price.
 */
using System;
using System.Collections;
using System.Xml;
using RESTAURANTLib;
using ORDERSERVERLib;
using PRESISTENTCOMLib;

namespace MeridianConfiguratorBridge
{
   public class OrderItem
   {
      public String Name;
      public Double Quantity;
      public Double Price;
      public Double Vat;
      public Int32 ProductOID;

      ArrayList Ingredients = new ArrayList();

      public OrderItem(XmlNode xmlNode)
      {
         Name = (xmlNode as XmlElement).GetAttribute("Name");
         // If an attribute is missing or does not parse, the exception is swallowed and the field
         // stays at its default of 0.
         try { Quantity = Double.Parse((xmlNode as XmlElement).GetAttribute("Quantity")); }
         catch { }
         try { Price = Double.Parse((xmlNode as XmlElement).GetAttribute("Price")); }
         catch { }
         try { Vat = Double.Parse((xmlNode as XmlElement).GetAttribute("Vat")); }
         catch { }
         try { ProductOID = Int32.Parse((xmlNode as XmlElement).GetAttribute("ProdOID")); }
         catch { }
         // Only children named IngredAccompProd are scanned, and each of their child nodes becomes
         // one Ingredient.
         foreach (XmlNode xmlNode2 in xmlNode)
            if (xmlNode2.Name == "IngredAccompProd")
               foreach (XmlNode xmlNode3 in xmlNode2)
                  Ingredients.Add(new Ingredient(xmlNode3));
      }

      public void TransferData(RMaterialOrderItem RMaterialOrderItem)
      {
         RMaterialOrderItem.Name = Name;
         RMaterialOrderItem.Amount = Quantity;
         RMaterialOrderItem.vat = Vat;
         // This removes VAT from the line total and then divides by quantity: Price 121, Vat 21
         // and Quantity 2 give 121 / 1.21 = 100, then 100 / 2 = 50. A Quantity of 0 gives infinity
         // or NaN, because Double division does not throw.
         RMaterialOrderItem.Price = (Price / ((100 + Vat) / 100)) / Quantity;
         RMaterialOrderItem.StockInform = -1;
         RMaterialOrderItem.MoveDate = DateTime.Now;
         foreach (Ingredient ingredient in Ingredients)
         {
         }
      }
   }
}
