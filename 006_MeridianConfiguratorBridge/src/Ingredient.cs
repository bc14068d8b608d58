/*
 * Holds a class built from an XML node that can transfer into an RIngredAccompProd; both member
 * bodies are empty.
 */
using System.Xml;
using RESTAURANTLib;

namespace MeridianConfiguratorBridge
{
    public class Ingredient
    {
        public Ingredient(XmlNode xmlNode)
        {
           
        }

        public void TransferData(RIngredAccompProd RIngredAccompProd)
        {
            
            
        }

        
    }
}
