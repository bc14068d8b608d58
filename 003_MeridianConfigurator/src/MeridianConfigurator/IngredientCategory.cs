/*
 * Holds the ingredients stored under one category XML element of a product and keeps that list and
 * the XML in step. The constructor wraps every IngredAccompProd child, the two NewIngredient
 * methods append an element and wrap it, and DeleteIngredient removes both the list entry and the
 * element. Every ingredient made here is flagged IngredientUnderCategory and shares the category's
 * Product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MeridianConfigurator
{
    public class IngredientCategory
    {
        private Product Product;
        public List<Ingredient> Ingredients = new List<Ingredient>();
        public XmlElement CategoryElement;
        public IngredientCategory(XmlElement element, Product product)
        {
            this.Product = product;
            CategoryElement = element;
            _Name = CategoryElement.GetAttribute("Name");
            foreach (System.Xml.XmlNode node in element.ChildNodes)
            {
                System.Xml.XmlElement child = node as System.Xml.XmlElement;
                if (child == null) continue;
                if (child.Name == "IngredAccompProd")
                {
                    Ingredient ingredient = new Ingredient(child, Product);
                    ingredient.IngredientUnderCategory = true;
                    Ingredients.Add(ingredient);
                }
            }
        }
        public Ingredient NewIngredient()
        {
            System.Xml.XmlElement element = CategoryElement.OwnerDocument.CreateElement("IngredAccompProd");
            element.InnerXml = "<name>" + Properties.Resources.NewIngredient + "</name>" +
"<BasicProduct>0</BasicProduct>" +
"<SelectedInPDA>0</SelectedInPDA>" +
"<QuantityRange>0</QuantityRange>";
            CategoryElement.AppendChild(element);
            // The new element has no attributes yet, so loading it writes default ones and draws a
            // new OID.
            Ingredient ingredient = new Ingredient(element, Product);
            Ingredients.Add(ingredient);
            ingredient.IngredientUnderCategory = true;
            
            return ingredient;
        }
        public void DeleteIngredient(Ingredient ingredient)
        {
            if (Ingredients.Contains(ingredient))
            {
                Ingredients.Remove(ingredient);
            }
            // The element is detached from whatever parent it has even when the ingredient was not
            // in this list; an element with no parent makes this line throw.
            ingredient.IngredientElement.ParentNode.RemoveChild(ingredient.IngredientElement);
        }
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set {
                if (CategoryElement != null) { CategoryElement.SetAttribute("Name", value); }
                _Name = value;
            }
        }

        internal Ingredient NewIngredient(XmlElement ingredientElement)
        {
            // Copies the children and five attributes of another ingredient element, but not OID,
            // UID or PRODUID. The Ingredient constructor then gives the copy a new OID from
            // ProductsUI.ProductNextOID, and its UID getter makes a new GUID on first read.
            System.Xml.XmlElement element = CategoryElement.OwnerDocument.CreateElement("IngredAccompProd");
            element.InnerXml = ingredientElement.InnerXml;
            element.SetAttribute("HideFromClient", ingredientElement.GetAttribute("HideFromClient"));
            element.SetAttribute("Price", ingredientElement.GetAttribute("Price"));
            element.SetAttribute("QuantityCode", ingredientElement.GetAttribute("QuantityCode"));
            element.SetAttribute("InitialQuantityCode", ingredientElement.GetAttribute("InitialQuantityCode"));
            element.SetAttribute("Group", ingredientElement.GetAttribute("Group"));
            CategoryElement.AppendChild(element);
            Ingredient ingredient = new Ingredient(element, Product);
            Ingredients.Add(ingredient);
            ingredient.IngredientUnderCategory = true;
            return ingredient;
        }
    }
}
