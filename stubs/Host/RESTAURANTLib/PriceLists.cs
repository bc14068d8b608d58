// Stand-in for the point-of-sale host's restaurant price lists (RESTAURANTLib.RPriceList): a
// stored price list with its category tree, its prices and its extension object, the
// configurator's PriceListEx, which the host makes and keeps the XML of.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ORDERSERVERLib;
using PRESISTENTCOMLib;

namespace RESTAURANTLib
{
    [ComImport, Guid("AAD8F535-EF1A-47F7-AA16-8564D792687D"), CoClass(typeof(RPriceListClass))]
    public interface RPriceList : IRPriceList
    {
    }

    public class RPriceListClass : PriceListClass, RPriceList
    {
        /// <summary>The class id under which the configurator offers its price-list extension.</summary>
        private static readonly Guid PriceListExCLSID = new Guid("2DA2AC36-99EF-4633-B0B2-6DE4EF4D9D1A");

        private object Extension;

        public string GOID
        {
            get { return Get<string>("GOID"); }
            set { Set("GOID", value); }
        }

        public string RowGOID
        {
            get { return Get<string>("RowGOID"); }
            set { Set("RowGOID", value); }
        }

        /// <summary>
        /// The extension object of this price list: made on first use from the class registered
        /// under PriceListExCLSID in the running program, given the stored XML, then this list.
        /// Null when no such class is loaded.
        /// </summary>
        public object PriceListEx
        {
            get
            {
                if (Extension == null)
                {
                    Type type = ExtensionType();
                    if (type == null)
                        return null;
                    object extension = Activator.CreateInstance(type);
                    type.GetProperty("PriceListXML").SetValue(extension, Get<string>("PriceListXML"), null);
                    Extension = extension;
                    type.GetProperty("RPriceList").SetValue(extension, this, null);
                }
                return Extension;
            }
        }

        private static Type FoundExtensionType;

        private static Type ExtensionType()
        {
            if (FoundExtensionType == null)
                FoundExtensionType = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic && !a.GlobalAssemblyCache)
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .FirstOrDefault(t => t.IsClass && t.IsDefined(typeof(GuidAttribute), false) && t.GUID == PriceListExCLSID);
            return FoundExtensionType;
        }

        /// <summary>Stores the list with its extension's XML.</summary>
        public override int Update()
        {
            if (Extension != null)
                Set("PriceListXML", Extension.GetType().GetProperty("PriceListXML").GetValue(Extension, null));
            return base.Update();
        }

        /// <summary>The price of a product in this list; made (not stored) when missing and asked for.</summary>
        public ProductPrice GetPriceFor(SaleProduct TheProduct, int CreateIfNotExist)
        {
            ProductPriceClass price = Db.Rows.OfType<ProductPriceClass>()
                .FirstOrDefault(p => p.RoleAObj == (object)TheProduct && p.RoleBObj == (object)this);
            if (price == null && CreateIfNotExist != 0)
            {
                price = new ProductPriceClass();
                price.Name = (TheProduct as ISharePersistObj)?.Name;
                price.RoleAObj = TheProduct as ISharePersistObj;
                price.RoleBObj = this;
            }
            return price;
        }

        /// <summary>The top category of the list's tree, made with the list.</summary>
        public RSaleProdCategEquivalence GetRootCategory()
        {
            RSaleProdCategEquivalenceClass root = Get<RSaleProdCategEquivalenceClass>("RootCategory");
            if (root == null)
            {
                root = new RSaleProdCategEquivalenceClass();
                root.Name = Name;
                root.RootEquivCategory = 1;
                Set("RootCategory", root);
                StoreIfStored();
            }
            return root;
        }
    }

    [ComImport, Guid("35F2C925-2819-45CF-8432-24DEEE82477A"), CoClass(typeof(RPriceListFactoryClass))]
    public interface RPriceListFactory : IPersistentSet
    {
    }

    public class RPriceListFactoryClass : PersistentSet<RPriceListClass>, RPriceListFactory
    {
    }

    public interface IRPriceListCollection
    {
        short Count { get; }

        RPriceList GetAt(short index);
    }

    [ComImport, Guid("F3B31D63-5B7C-4C3D-865F-FDBED3E30E5D"), CoClass(typeof(RPriceListCollectionClass))]
    public interface RPriceListCollection : IRPriceListCollection
    {
    }

    public class RPriceListCollectionClass : HostCollection<RPriceList>, RPriceListCollection
    {
    }
}
