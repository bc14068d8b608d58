/*
 * Wraps one product element of an XML price-list document and keeps typed fields (price, VAT,
 * note, name, identifiers) in step with the element's attributes and children. A product is built
 * in one of two ways. One reads an existing element and fills in default attributes. The other
 * creates a new element under the category from a server material product and a price list. Most
 * setters write through to the XML and set ProductChangeTimeStamp to the current UTC time. Child
 * elements hold a synchronisation stamp for each price list. Name and Note use a per-locale child
 * when the current language differs from the document's Locale attribute.
 */
using MeridianConfigurator.Properties;
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace MeridianConfigurator
{
	public class Product : IProductPrice, IRelationObj, ISharePersistObj
	{
		/// <summary>
		/// Shared by all instances: the server-based constructor raises it whenever a product's OID
		/// is larger, and nothing here lowers it.
		/// </summary>
		public static int maxOID = 0;

		public Category Category;

		/// <summary>
		/// Server material product this instance was built from; it stays null for products loaded
		/// from XML. When it is set, the Name setter also pushes names back to it.
		/// </summary>
		public RESTAURANTLib.IRMaterialProduct RMaterialProduct;

		private double _Vat;

        private int _VatCategoryID;

		/// <summary>
		/// Caches the last stamp that GetSychronizationTimeStamp parsed successfully, for whichever
		/// price list was asked most recently.
		/// </summary>
		private Nullable<DateTime> _SychronizationTimeStamp;

		/// <summary>
		/// Parsed lazily from the ProductChangeTimeStamp attribute; null means it has not been read
		/// yet or could not be parsed.
		/// </summary>
		private Nullable<DateTime> _ProductChangeTimeStamp;

		private string _Note;

		private double _Price;

		private bool _BlockDiscount;

		/// <summary>
		/// Assigned only in the constructors; the XML constructor may replace a stored value to
		/// keep OIDs unique within a document.
		/// </summary>
		public readonly int OID;

		public XmlElement ProductElement;

		/// <summary>
		/// Identity kept in the UID attribute; the server-based constructor always creates a fresh
		/// one.
		/// </summary>
		public Guid UID;

		private Guid _PRODUID;

		/// <summary>
		/// Each read of Name resets this flag. It ends true when a non-default language is active
		/// and no translation for it was found.
		/// </summary>
		public bool UnTranslated;

		/// <summary>
		/// _GroupName follows _Name while the two are equal; GroupName's setter or a direct name
		/// edit is what makes them differ.
		/// </summary>
		private string _Name;

		private string _GroupName;

		private string _WCCode;

		public static Dictionary<Guid, Product> products = new Dictionary<Guid, Product>();

		/// <summary>
		/// Flat list of ingredients. When a product is loaded from XML, it also holds the
		/// ingredients of every category, so removals must cover both lists.
		/// </summary>
		public ArrayList Ingredients = new ArrayList();

		public List<IngredientCategory> IngredientCategories = new List<IngredientCategory>();

		/// <summary>
		/// Linear scan of the flat list; returns the first ingredient with a matching OID, or null
		/// when none matches.
		/// </summary>
		public Ingredient GetIngredient( int OID )
		{
			foreach ( Ingredient i in Ingredients )
			{
				if ( i.OID == OID ) return i;
			}
			return null;
		}

		/// <summary>
		/// Appends an IngredAccompProd element with default children to the product element and
		/// adds its wrapper to the flat list; ProductChangeTimeStamp is not updated here.
		/// </summary>
		public Ingredient NewIngredient()
		{
			XmlElement element = ProductElement.OwnerDocument.CreateElement( "IngredAccompProd" );
			element.InnerXml = "<name>"+Resources.NewIngredient+"</name><BasicProduct>0</BasicProduct><SelectedInPDA>0</SelectedInPDA><QuantityRange>0</QuantityRange>";
			ProductElement.AppendChild( element );
			Ingredient ingredient = new Ingredient( element, this );
			Ingredients.Add( ingredient );
			return ingredient;
		}

		public double Vat
		{
			get
			{
				return _Vat;
			}
			set
			{
				_Vat = value;
				ProductElement.SetAttribute( "Vat", _Vat.ToString() );
				ProductChangeTimeStamp = DateTime.UtcNow;
			}
		}

        public int VatCategoryID
        {
            get
            {
                return _VatCategoryID;
            }
            // Only code in this assembly can change the category; like Vat, the change is written
            // to the attribute and stamped.
            internal set
            {
                _VatCategoryID = value;
                ProductElement.SetAttribute("VatCategoryID", _VatCategoryID.ToString());
                ProductChangeTimeStamp = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Each server price list gets its own child element, named after its ID and created on
        /// first use, which holds the time of the last synchronisation with that list.
        /// </summary>
        public void SetSychronizationTimeStamp( DateTime dateTime, string serverPriceListID )
		{
            XmlElement sychronizationInfoNode;

            // node name verification and encoding
            try
            {
                // VerifyName throws when the ID is not a valid XML name, for example when it
                // starts with a digit; EncodeName then escapes the offending characters so the ID
                // can serve as both element name and XPath step.
                serverPriceListID = XmlConvert.VerifyName(serverPriceListID);
            }
            catch ( Exception )
            {
                serverPriceListID = XmlConvert.EncodeName(serverPriceListID);
            }
            sychronizationInfoNode = ProductElement.SelectSingleNode( serverPriceListID ) as XmlElement;
            if ( sychronizationInfoNode == null )
            {
                sychronizationInfoNode = ProductElement.OwnerDocument.CreateElement( serverPriceListID );
                ProductElement.AppendChild( sychronizationInfoNode );
            }
			// The en-US format matches the culture that GetSychronizationTimeStamp parses with, so
			// the stamp reads back the same way whatever the machine culture.
			sychronizationInfoNode.SetAttribute( "SychronizationTimeStamp", dateTime.ToString( CultureInfo.GetCultureInfo( "en-us" ) ) );
		}

		/// <summary>
		/// Returns DateTime.MinValue when this price list has no element or no parsable stamp,
		/// which is earlier than any real stamp.
		/// </summary>
		public DateTime GetSychronizationTimeStamp( string serverPriceListID )
		{
            // node name verification and fallback encoding
            if (!XmlConvert.IsStartNCNameChar(serverPriceListID[0]))
            {
                // An ID whose first character cannot start a name is encoded before VerifyName
                // runs. VerifyName then passes, so the result is the same encoded name that
                // SetSychronizationTimeStamp produced from the raw ID.
                serverPriceListID = XmlConvert.EncodeName(serverPriceListID);
            }
            try
            {
                serverPriceListID = XmlConvert.VerifyName(serverPriceListID);
            }
            catch ( Exception )
            {
                serverPriceListID = XmlConvert.EncodeName(serverPriceListID);
            }
            XmlElement sychronizationInfoNode = ProductElement.SelectSingleNode(serverPriceListID) as XmlElement;
			if ( sychronizationInfoNode == null ) return DateTime.MinValue;
			DateTime dateTime;
			if ( DateTime.TryParse( sychronizationInfoNode.GetAttribute( "SychronizationTimeStamp" ), CultureInfo.GetCultureInfo( "en-us" ), DateTimeStyles.None, out dateTime ) )
			{
				// Also caches the value, overwriting any stamp read earlier for a different price
				// list.
				_SychronizationTimeStamp = dateTime;
				return _SychronizationTimeStamp.Value;
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// The getter parses the attribute once and caches it. A missing or unparsable attribute
		/// returns DateTime.MinValue and leaves the cache empty, so the attribute is read again on
		/// the next call.
		/// </summary>
		public DateTime ProductChangeTimeStamp
		{
			get
			{
				if ( !_ProductChangeTimeStamp.HasValue )
				{
					DateTime dateTime;
					if ( DateTime.TryParse( ProductElement.GetAttribute( "ProductChangeTimeStamp" ), CultureInfo.GetCultureInfo( "en-us" ), DateTimeStyles.None, out dateTime ) )
					{
						_ProductChangeTimeStamp = dateTime;
						return _ProductChangeTimeStamp.Value;
					}
					return DateTime.MinValue;
				}
				return _ProductChangeTimeStamp.Value;
			}
			set
			{
				// Uses the en-US format so the getter's en-US parse round-trips it; the cache is
				// updated only after the attribute is written.
				ProductElement.SetAttribute( "ProductChangeTimeStamp", value.ToString( CultureInfo.GetCultureInfo( "en-us" ) ) );
				_ProductChangeTimeStamp = value;
			}
		}

		/// <summary>
		/// When a non-default language is active and a translation exists, the translated note
		/// under lg_note is returned. In every other case the Note attribute is used.
		/// </summary>
		public string Note
		{
			get
			{
				// The document element's Locale attribute names the language that the plain
				// attributes and the name child are written in.
				string defaultLocale = ProductElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
				string CurrentLocale = LanguageContext.CurrentLanguageName;
				if (CurrentLocale != null && CurrentLocale != defaultLocale)
				{
					XmlElement lg_name = ProductElement.SelectSingleNode("lg_note") as XmlElement;
					if (lg_name != null)
					{
						XmlElement name = lg_name.SelectSingleNode(CurrentLocale) as XmlElement;
						if (name != null)
						{
							_Note = name.InnerText;
							return _Note;
						}
					}
				}
				_Note = ProductElement.GetAttribute("Note");
				return _Note;
			}
			// In a non-default language the value goes into lg_note under a child named after the
			// locale, and both elements are created if needed. The default-language Note attribute
			// is left untouched in that case.
			set
			{
				string defaultLocale = ProductElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
				string CurrentLocale = LanguageContext.CurrentLanguageName;
				if (CurrentLocale != null && CurrentLocale != defaultLocale)
				{
					XmlElement lg_name = ProductElement.SelectSingleNode("lg_note") as XmlElement;
					if (lg_name == null)
					{
						lg_name = ProductElement.OwnerDocument.CreateElement("lg_note");
						ProductElement.AppendChild(lg_name);
					}
					XmlElement name = lg_name.SelectSingleNode(CurrentLocale) as XmlElement;
					if (name == null)
					{
						name = lg_name.OwnerDocument.CreateElement(CurrentLocale);
						lg_name.AppendChild(name);
					}
					name.InnerText = value;
				}
				else
				{
					ProductElement.SetAttribute("Note", value);
				}
				_Note = value;
				ProductChangeTimeStamp = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gross price as stored in the XML; the server-based constructor adds VAT before storing,
		/// and IProductPrice.Price takes it back out.
		/// </summary>
		public double Price
		{
			get
			{
				return _Price;
			}
			set
			{
				_Price = value;
				ProductElement.SetAttribute( "Price", _Price.ToString() );
				ProductChangeTimeStamp = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Stored as "True" or "False" by bool.ToString, which bool.Parse in the XML constructor
		/// reads back; no change stamp is set.
		/// </summary>
		public bool BlockDiscount
		{
			get
			{
				return _BlockDiscount;
			}
			set
			{
				_BlockDiscount = value;
				ProductElement.SetAttribute( "BlockDiscount", _BlockDiscount.ToString() );
			}
		}

		/// <summary>
		/// Removes the ingredient from the flat list and detaches its element from whatever parent
		/// holds it. The change stamp moves even when the ingredient was not found.
		/// </summary>
		public void DeleteIngredient( Ingredient ingredient )
		{
			if ( Ingredients.Contains( ingredient ) )
			{
				Ingredients.Remove( ingredient );
				ingredient.IngredientElement.ParentNode.RemoveChild( ingredient.IngredientElement );
			}
			ProductChangeTimeStamp = DateTime.UtcNow;
		}

		/// <summary>
		/// Removes the category, takes its ingredients out of the flat list where the XML
		/// constructor copied them, and detaches the category element, which takes the ingredient
		/// elements with it.
		/// </summary>
		public void DeleteIngredientCategory( IngredientCategory ingredient )
		{
			if ( IngredientCategories.Contains( ingredient ) )
			{
				IngredientCategories.Remove( ingredient );
				foreach ( Ingredient i in ingredient.Ingredients )
					Ingredients.Remove( i );
				ingredient.CategoryElement.ParentNode.RemoveChild( ingredient.CategoryElement );
			}
			ProductChangeTimeStamp = DateTime.UtcNow;
		}

		/// <summary>
		/// Creates a new product element under the category and fills it from the server product.
		/// Prices come from the given price list.
		/// </summary>
		public Product( Category category, RMaterialProduct product, RPriceList priceList)
		{
			XmlElement element = category.CategoryElement.OwnerDocument.CreateElement( "product" );
			element.InnerXml = "<name>"+Resources.NewItem+"</name>";
			category.CategoryElement.AppendChild( element );
			ProductElement = element;
			// RMaterialProduct is assigned only at the end, so this Name assignment writes the
			// name child without writing back to the server object.
			this.Name = (product as ISharePersistObj).Name;
			if ( product.vat != null )
			{
				this.Vat = product.vat.VatPerc;
			}
			else
			{
				this.Vat = 0;
			}
			// The price-list price is treated as net and grossed up by the VAT percentage; for
			// example, 1000 at 27% gives 1270.
			double price = priceList.GetPriceFor(product as SaleProduct, 0).Price;
			this.Price = price * ( 1 + this.Vat / 100 );

			// Truncates to two decimals. The cast to decimal keeps 15 significant digits, so 12.35
			// * 100, which is 1234.9999999999998 as a double, becomes 1235 instead of dropping to
			// 1234. The result is 12.35.
			this.Price *= 100;
			int roundPrice = (int)(decimal)Price;
			this.Price = roundPrice / 100.0;

			// Takes the server's OID as it is, with none of the per-document uniqueness check that
			// the XML constructor applies.
			OID = (product as ISharePersistObj).IntOID;
			element.SetAttribute( "OID", OID.ToString() );
			UID = Guid.NewGuid();
			element.SetAttribute( "UID", UID.ToString() );
			if ( OID > maxOID )
				maxOID = OID;
			// A freshly created element has no PRODUID attribute, so this branch is always taken
			// for new products.
			if ( this.PRODUID == Guid.Empty )
			{
				if ( string.IsNullOrWhiteSpace( product.GOID ) ) // Azért van erre szükség, mert volt olyan alkalom, hogy GOID - val POS-ban nem gyártott, hanem Configurátor-ból feltöltött termék TerminalManager-ba lett letöltve. 
				{                                                // Innen GUID nélküli termékek kerültek ki, amiket csak át kellett neveznünk, mert új GUID - al minek nevezve volt, de termék létrehoza során még nem volt GOID hozzárendelve.
					// The new GUID is stored as the server product's GOID, and the name is
					// reassigned before Update so that the server object is saved with the GOID.
					PRODUID = Guid.NewGuid();
					product.GOID = PRODUID.ToString();
					(product as ISharePersistObj).Name = (product as ISharePersistObj).Name; // hogy frissítse a terméket
					(product as ISharePersistObj).Update();
				}
				else
				{
					PRODUID = Guid.Parse( product.GOID );
				}
			}
			// The server collection is read at positions 1 to Count, hence i + 1. Ingredients
			// whose BasicProd is 1 are not loaded.
			int ingredientCount = product.theIngredAccompProds.Count;
			for ( short i = 0; i != ingredientCount; i++ )
			{
				RIngredAccompProd ingredient = product.theIngredAccompProds.GetAt( (short)(i + 1) );
				if ( ingredient.BasicProd != 1 )
				{
					Ingredients.Add( new Ingredient( this, ingredient ) );
				}
			}
			Category = category;
			RMaterialProduct = product;
			// Setting this last overwrites the stamps that the earlier setters left along the way.
			ProductChangeTimeStamp = DateTime.UtcNow;
		}

        /// <summary>
        /// Loads a product from an existing element. Missing or unreadable attributes are given
        /// defaults, and the OID is kept unique within the owning document.
        /// </summary>
        public Product(Category category, XmlElement element)
        {
            Category = category;
            ProductElement = element;
            // Child elements are read in document order. A name child sets both the name and the
            // group name, and ingredients inside categories are also collected into the flat list.
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement childElement = node as XmlElement;
                if (childElement == null) continue;
                if (childElement.Name == "name")
                {
                    _Name = childElement.InnerText;
                    _GroupName = _Name;
                }
                if (childElement.Name == "IngredAccompProd")
                {
                    Ingredients.Add(new Ingredient(childElement, this));
                }
                if (childElement.Name == "IngredientCategory")
                {
                    IngredientCategory category2 = new IngredientCategory(childElement, this);
                    IngredientCategories.Add(category2);
                    // Categorised ingredients are also copied into the flat Ingredients list;
                    // GetIngredients lists each of them once.
                    Ingredients.AddRange(category2.Ingredients);
                }
            }

            #region Vat bevezetese
            // Unlike the attributes below, VatCategoryID is read only when present and is never
            // written back as a default.
            if (ProductElement.Attributes["VatCategoryID"] != null)
            {
                _VatCategoryID = Convert.ToInt32(ProductElement.GetAttribute("VatCategoryID"));
            }

            // Defaults are written to the attribute directly instead of through the setters, so
            // loading does not move ProductChangeTimeStamp. An unparsable value resets the
            // attribute to 0, and _Vat keeps its default of 0.
            try
            {
                if (ProductElement.Attributes["Vat"] == null)
                {
                    ProductElement.SetAttribute("Vat", 0.ToString());
                }
                else
                {
                    _Vat = Convert.ToDouble(ProductElement.GetAttribute("Vat"));
                }
            }
            catch (Exception)
            {
                ProductElement.SetAttribute("Vat", 0.ToString());
            }
            #endregion

            #region Price bevezetese
            // Same pattern as Vat: a missing or unparsable price becomes 0 in the XML, and _Price
            // stays 0.
            try
            {
                if (ProductElement.Attributes["Price"] == null)
                {
                    ProductElement.SetAttribute("Price", 0.ToString());
                }
                else
                {
                    _Price = Convert.ToDouble(ProductElement.GetAttribute("Price"));
                }
            }
            catch (Exception)
            {
                ProductElement.SetAttribute("Price", 0.ToString());
            }
            #endregion

            #region BlockDiscount bevezetese
            // bool.Parse accepts "true" or "false" in any letter case; any other text resets the
            // attribute to False.
            try
            {
                if (ProductElement.Attributes["BlockDiscount"] == null)
                {
                    ProductElement.SetAttribute("BlockDiscount", false.ToString());
                }
                else
                {
                    _BlockDiscount = bool.Parse(ProductElement.GetAttribute("BlockDiscount"));
                }
            }
            catch (Exception)
            {
                ProductElement.SetAttribute("BlockDiscount", false.ToString());
            }
			#endregion

			#region WCCode
			// The value is read as it is and, unlike Vat or Price, is not given a default
			// attribute.
			_WCCode = ProductElement.GetAttribute("WCCode");
			#endregion

			#region Note bevezetese
			try
			{
				_Note = ProductElement.GetAttribute("Note");
			}
			catch (Exception)
			{
				ProductElement.SetAttribute("Note", "");
			}
			#endregion

			#region OID
			// ProductsUI.priceListObjects holds a Hashtable per document that maps OIDs to
			// products. A stored OID that is already taken is replaced from
			// ProductsUI.ProductNextOID until a free one turns up, then this product is registered
			// under it.
			try
			{
				if (ProductElement.Attributes["OID"] == null)
				{
					// A missing OID takes the next value straight away; this path does not
					// register the product in priceListObjects.
					OID = ProductsUI.ProductNextOID;
					ProductElement.SetAttribute("OID", OID.ToString());
				}
				else
				{
					OID = Convert.ToInt32(ProductElement.GetAttribute("OID"), 10);

					if (!ProductsUI.priceListObjects.Contains(ProductElement.OwnerDocument))
					{
						ProductsUI.priceListObjects[ProductElement.OwnerDocument] = new Hashtable();
					}
					// ProductsUI.ProductsDoc is pointed at this document before ProductNextOID is
					// read in the loop below.
					ProductsUI.ProductsDoc = ProductElement.OwnerDocument;
					while ((ProductsUI.priceListObjects[ProductElement.OwnerDocument] as Hashtable).Contains(OID))
					{
						OID = ProductsUI.ProductNextOID;
					}
					(ProductsUI.priceListObjects[ProductElement.OwnerDocument] as Hashtable)[OID] = this;
					ProductElement.SetAttribute("OID", OID.ToString());
				}
			}
			catch (Exception)
			{
				// A non-numeric OID makes Convert.ToInt32 throw and ends up here, where it is
				// replaced by the next OID.
				OID = ProductsUI.ProductNextOID;
				ProductElement.SetAttribute("OID", OID.ToString());
			}
			#endregion

			#region UID
			// A missing UID, or one that is not a valid GUID, is replaced by a new GUID and
			// written back to the element.
			try
			{
				if (ProductElement.Attributes["UID"] == null)
				{
					UID = Guid.NewGuid();
					ProductElement.SetAttribute("UID", UID.ToString());
				}
				else
				{
					UID = new System.Guid(ProductElement.GetAttribute("UID"));
				}
			}
			catch (Exception)
			{
				UID = Guid.NewGuid();
				ProductElement.SetAttribute("UID", UID.ToString());
			}
			#endregion
		}

		/// <summary>
		/// Returns an empty string when the attribute is absent. When it is non-blank, Name's
		/// getter appends it after a space, so "Pizza" with "large" reads as "Pizza large".
		/// </summary>
		public string GrouAttribute
		{
			get
			{
				return ProductElement.GetAttribute( "GrouAttribute" );
			}
			set
			{
				ProductElement.SetAttribute( "GrouAttribute", value );
			}
		}

		/// <summary>
		/// The getter parses the PRODUID attribute lazily. An invalid GUID is ignored and the
		/// property stays Guid.Empty, so the attribute is parsed again on the next read. The setter
		/// writes the attribute and stamps the change only when an element exists.
		/// </summary>
		public Guid PRODUID
        {
			get
			{
				if ( this._PRODUID == Guid.Empty && ProductElement != null ) // Ennek akkor volt értelme, amikor xml - t még OIDtól gyártottuk, és nem Materialitemtõl és PRODUID - tól.
				{
					string puid = ProductElement.GetAttribute( "PRODUID" );
					if ( !string.IsNullOrEmpty( puid ) )
					{
						try
						{
							this._PRODUID = new Guid( puid );
						}
						catch ( Exception )
						{
						}
					}
				}
				return this._PRODUID;
			}
			set
			{
				this._PRODUID = value;
				if ( ProductElement != null )
				{
					ProductElement.SetAttribute( "PRODUID", _PRODUID.ToString() );
					ProductChangeTimeStamp = DateTime.UtcNow;
				}
			}
		}

		/// <summary>
		/// Starts from the flat list and adds category ingredients that are not already in it. Each
		/// category ingredient's CategoryName is set to its category's name as it passes.
		/// </summary>
		public List<Ingredient> GetIngredients()
		{
			var ret = Ingredients.OfType<Ingredient>().ToList();
			foreach ( IngredientCategory c in IngredientCategories )
			{
				foreach ( Ingredient i in c.Ingredients )
				{
					i.CategoryName = c.Name;
					if ( !ret.Contains( i ) )
						ret.Add( i );
				}
			}
			return ret;
		}
		/// <summary>
		/// Reads the name again from the XML on every call: the locale child of lg_name in a
		/// non-default language, falling back to the name child when the translation is missing. If
		/// there is no lg_name element at all, the cached _Name is returned and UnTranslated stays
		/// true.
		/// </summary>
		public string Name
		{
			get
			{
				UnTranslated = false;
				string defaultLocale = ProductElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
				string CurrentLocale = LanguageContext.CurrentLanguageName;
				if ( CurrentLocale != null && CurrentLocale != defaultLocale )
				{
					UnTranslated = true;
					XmlElement lg_name = ProductElement.SelectSingleNode("lg_name") as XmlElement;
					if ( lg_name != null )
					{
						XmlElement name = lg_name.SelectSingleNode(CurrentLocale) as XmlElement;
						if ( name != null )
						{
							// _GroupName moves with _Name only while the two match, so a group
							// name set through GroupName survives a re-read.
							if ( _Name == _GroupName )
							{
								_Name = name.InnerText;
								_GroupName = _Name;
							}
							else
							{
								_Name = name.InnerText;
							}
							UnTranslated = false;
						}
						else
						{
							lg_name = ProductElement.SelectSingleNode("name") as XmlElement;
							if (lg_name != null)
							{
								if ( _Name == _GroupName )
								{
									_Name = lg_name.InnerText;
									_GroupName = _Name;
								}
								else
								{
									_Name = lg_name.InnerText;
								}
							}
						}
					}
				}
				else
				{
					XmlElement name = ProductElement.SelectSingleNode("name") as XmlElement;
					if ( name != null )
					{
						
						if ( _Name == _GroupName )
						{
							_Name = name.InnerText;
							_GroupName = _Name;
						}
						else
						{
							_Name = name.InnerText;
						}
					}
				}
				// The suffix is added only to the returned string; _Name keeps the bare name.
				if (!string.IsNullOrWhiteSpace(GrouAttribute))
                {
                    return _Name + " " + GrouAttribute;
                }
				return _Name;
			}
			// Writes only when the value differs from the cached name: to the locale child of
			// lg_name in a non-default language, or to the name child otherwise. It then syncs
			// _GroupName and raises NameChanged.
			set
			{
				if ( this._Name != value )
				{
					string defaultLocale = ProductElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
					string CurrentLocale = LanguageContext.CurrentLanguageName;
					if ( CurrentLocale != null && CurrentLocale != defaultLocale )
					{
						XmlElement lg_name = ProductElement.SelectSingleNode("lg_name") as XmlElement;
						if ( lg_name == null )
						{
							lg_name = ProductElement.OwnerDocument.CreateElement("lg_name");
							ProductElement.AppendChild(lg_name);
						}
						XmlElement name = lg_name.SelectSingleNode(CurrentLocale) as XmlElement;
						if ( name == null )
						{
							name = lg_name.OwnerDocument.CreateElement(CurrentLocale);
							lg_name.AppendChild(name);
						}
						name.InnerText = value;
					}
					else
					{
						XmlElement name = ProductElement.SelectSingleNode("name") as XmlElement;
						if ( name == null )
						{
							name = ProductElement.OwnerDocument.CreateElement("name");
							ProductElement.AppendChild(name);
						}
						name.InnerText = value;
					}
					this._Name = value;
					this._GroupName = _Name;
					if ( this.NameChanged != null )
					{
						NameChanged( this, this._Name );
					}
				}
				// Only products built from a server product have RMaterialProduct. They push the
				// name back and call Update, and this happens even when the name was unchanged.
				if ( RMaterialProduct != null )
				{
					(RMaterialProduct as ISharePersistObj).Name = value;
					RMaterialProduct.Amount = RMaterialProduct.Amount; //hogy frissuljon
					(RMaterialProduct as ISharePersistObj).Update();
				}
				ProductChangeTimeStamp = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Because of &amp;&amp;, Name is evaluated only while _Name equals _GroupName. That call
		/// refreshes both fields from the XML, so the result is the current base name without the
		/// GrouAttribute suffix.
		/// </summary>
		public string GroupName
		{
			get
			{
				if ( _Name == _GroupName && Name != _GroupName )
					_GroupName = _Name;
				return _GroupName;
			}
			// Writes the first name child directly, whatever the current locale, and adds none if
			// it is missing. It never touches lg_name or the server product, but it updates _Name
			// and raises NameChanged when the value differs.
			set
			{
				_GroupName = value;
				foreach ( XmlNode node in ProductElement.ChildNodes )
				{
					if ( node.Name == "name" )
					{
						node.InnerText = value;
						break;
					}
				}
				if ( this._Name != value )
				{
					this._Name = value;
					if ( this.NameChanged != null )
					{
						NameChanged( this, this._Name );
					}
				}
				ProductChangeTimeStamp = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Raised by the Name and GroupName setters with the new base name, after the XML has been
		/// updated.
		/// </summary>
		public event NameChangedHandle NameChanged;

		/// <summary>
		/// Appends an empty IngredientCategory element and registers its wrapper; unlike
		/// NewIngredient, this stamps the change time.
		/// </summary>
		public IngredientCategory NewIngredientCategory()
		{
			XmlElement element = ProductElement.OwnerDocument.CreateElement( "IngredientCategory" );
			ProductElement.AppendChild( element );
			IngredientCategory ingredientCategory = new IngredientCategory( element, this );
			IngredientCategories.Add( ingredientCategory );
			ProductChangeTimeStamp = DateTime.UtcNow;
			return ingredientCategory;
		}

        /// <summary>
        /// Explicit order-server members. Apart from Name and Price, they return fixed values and
        /// ignore writes.
        /// </summary>
        string ORDERSERVERLib.IProductPrice.CurrencyName
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        int ORDERSERVERLib.IProductPrice.Delete(int IgnoreRefIntgr)
        {
            return 0;
        }

        object ORDERSERVERLib.IProductPrice.GetObjectType()
        {
            return null;
        }

        ORDERSERVERLib.PriceList ORDERSERVERLib.IProductPrice.GetPriceList()
        {
            return null;
        }

        ORDERSERVERLib.SaleProduct ORDERSERVERLib.IProductPrice.GetSaleProduct()
        {
            return null;
        }

        int ORDERSERVERLib.IProductPrice.IntOID
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        int ORDERSERVERLib.IProductPrice.LockForDelete()
        {
            return 0;
        }

        string ORDERSERVERLib.IProductPrice.Name
        {
            get
            {
                return Name;
            }
            set
            {
            }
        }

        /// <summary>
        /// Net price for the order server: the gross price divided by the VAT factor, so 1270 at
        /// 27% gives 1000. Because the constructor truncates the gross, the result may not match
        /// the original net price exactly.
        /// </summary>
        double ORDERSERVERLib.IProductPrice.Price
        {
            get
            {
                return Price / (1 + Vat / 100);
            }
            set
            {
            }
        }

        void ORDERSERVERLib.IProductPrice.PutSaleProduct(ORDERSERVERLib.SaleProduct The_SaleProduct)
        {
        }

        void ORDERSERVERLib.IProductPrice.Refresh()
        {
        }

        int ORDERSERVERLib.IProductPrice.RoleAIntOID
        {
            get
            {
                return 0;
            }
        }

        PRESISTENTCOMLib.ISharePersistObj ORDERSERVERLib.IProductPrice.RoleAObj
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        int ORDERSERVERLib.IProductPrice.RoleBIntOID
        {
            get
            {
                return 0;
            }
        }

        PRESISTENTCOMLib.ISharePersistObj ORDERSERVERLib.IProductPrice.RoleBObj
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        int ORDERSERVERLib.IProductPrice.UnlockForDelete()
        {
            return 0;
        }

        int ORDERSERVERLib.IProductPrice.Update()
        {
            return 0;
        }

        /// <summary>
        /// Relation members expose only Name from this product; every other member returns a fixed
        /// value.
        /// </summary>
        int PRESISTENTCOMLib.IRelationObj.Delete(int IgnoreRefIntgr)
        {
            return 0;
        }

        object PRESISTENTCOMLib.IRelationObj.GetObjectType()
        {
            return null;
        }

        int PRESISTENTCOMLib.IRelationObj.IntOID
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        int PRESISTENTCOMLib.IRelationObj.LockForDelete()
        {
            return 0;
        }

        string PRESISTENTCOMLib.IRelationObj.Name
        {
            get
            {
                return Name;
            }
            set
            {
            }
        }

        void PRESISTENTCOMLib.IRelationObj.Refresh()
        {
        }

        int PRESISTENTCOMLib.IRelationObj.RoleAIntOID
        {
            get
            {
                return 0;
            }
        }

        PRESISTENTCOMLib.ISharePersistObj PRESISTENTCOMLib.IRelationObj.RoleAObj
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        int PRESISTENTCOMLib.IRelationObj.RoleBIntOID
        {
            get
            {
                return 0;
            }
        }

        PRESISTENTCOMLib.ISharePersistObj PRESISTENTCOMLib.IRelationObj.RoleBObj
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        int PRESISTENTCOMLib.IRelationObj.UnlockForDelete()
        {
            return 0;
        }

        int PRESISTENTCOMLib.IRelationObj.Update()
        {
            return 0;
        }

        /// <summary>
        /// Persistence members work the same way: Name is forwarded, and Delete, Update and the
        /// others return fixed values without persisting anything.
        /// </summary>
        int PRESISTENTCOMLib.ISharePersistObj.Delete(int IgnoreRefIntgr)
        {
            return 0;
        }

        object PRESISTENTCOMLib.ISharePersistObj.GetObjectType()
        {
            return null;
        }

        int PRESISTENTCOMLib.ISharePersistObj.IntOID
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        int PRESISTENTCOMLib.ISharePersistObj.LockForDelete()
        {
            return 0;
        }

        string PRESISTENTCOMLib.ISharePersistObj.Name
        {
            get
            {
                return Name;
            }
            set
            {
            }
        }


        /// <summary>
        /// Written straight to the WCCode attribute without updating ProductChangeTimeStamp.
        /// </summary>
        public string WCCode
        {
            get
            {
                return this._WCCode;
            }
            set
            {
                this._WCCode = value;
                ProductElement.SetAttribute("WCCode", this._WCCode);
            }
        }




        void PRESISTENTCOMLib.ISharePersistObj.Refresh()
        {
        }

        int PRESISTENTCOMLib.ISharePersistObj.UnlockForDelete()
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 without saving anything; the product's state lives only in its XML element.
        /// </summary>
        int PRESISTENTCOMLib.ISharePersistObj.Update()
        {
            return 0;
        }
    }
}
