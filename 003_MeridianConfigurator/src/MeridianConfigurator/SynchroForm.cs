/*
 * Applies menu data to the point-of-sale objects exposed through the COM libraries, and runs the
 * writes on the thread that owns this hidden form. Callers on any thread use the public and
 * internal methods. Each of these checks InvokeRequired and, when needed, re-invokes itself
 * through a matching private delegate, so the work runs on the form's thread. Product
 * synchronisation creates or reuses the material product, its category chain, VAT category, unit
 * and ingredient accompaniments, then stamps the product with the sync time for the given price
 * list. The root category, the ingredients category and an ingredient name cache are loaded lazily
 * and kept for the form's lifetime. Other methods forward room, graphic menu and price list XML to
 * their wrapper objects, and one removes flagged products that no price list prices.
 */
namespace MeridianConfigurator
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
	using COMPOSITEINTRFLib;
	using MeridianConfigurator;
	using ORDERSERVERLib;
	using PRESISTENTCOMLib;
	using RESTAURANTLib;
	using System.IO;
	using System.Threading;
	using UNITMEASURELib;
	using System.Collections.Generic;
	using System.Linq;

	public class SynchroForm : Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Cache of products in the ingredients category, keyed by product name. It is built on
		/// first need from that category and extended as new ingredient products are created, so a
		/// later ingredient with the same name reuses the same product.
		/// </summary>
		private Dictionary<string, IRMaterialProduct> IngredientsAsProduct;

		/// <summary>
		/// Category that holds ingredient products. It is found by its fixed name among the root's
		/// children, or created on first need, and then reused.
		/// </summary>
		private RSaleProdCategory IngredientsCategory;

		private SaleProdCategory _RootCategory;

		/// <summary>
		/// Material product set used to seek an existing product by its GOID before a new one is
		/// created.
		/// </summary>
		private IPersistentSet pSet = new RMaterialProductFactory() as IPersistentSet;

		public System.Windows.Forms.Timer Timer;

		/// <summary>
		/// Loads the root sale category of the first sales department on first access (these
		/// collections are 1-based). Any failure is swallowed and leaves null, so the next access
		/// tries again.
		/// </summary>
		private SaleProdCategory RootCategory
		{
			get
			{
				if (this._RootCategory == null)
				{
					try
					{
						IPersistentSet salesDepartmentFactory = new SalesDepartmentFactory() as IPersistentSet;
						this._RootCategory = (salesDepartmentFactory.GetPsetItemCol().Item(1) as SalesDepartment).GetRootCategory();
					}
					catch (Exception)
					{
					}
				}
				return this._RootCategory;
			}
		}

		/// <summary>
		/// Builds a borderless, zero-opacity 1x1 form and shows it so that its window handle
		/// exists. Invoke and InvokeRequired depend on that handle, so the thread that creates this
		/// form is the one that every marshalled call runs on.
		/// </summary>
		public SynchroForm()
		{
			this.ShowInTaskbar = false;
			base.Opacity = 0;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ControlBox = false;
			this.MinimumSize = new System.Drawing.Size(1, 1);
			base.ClientSize = new System.Drawing.Size(0, 0);
			base.Size = new System.Drawing.Size(1, 1);
			this.Timer = new System.Windows.Forms.Timer();
			base.Visible = false;
			this.Show();
			base.Visible = false;
		}

		/// <summary>
		/// Delegates matching the marshalled methods, used with Invoke to re-enter each method on
		/// the form's thread.
		/// </summary>
		private delegate void DeleteUnusedProductHandle();

		private delegate void RefreshGraphicMenuHandler(GraphicMenuEx graphicMenuEx, string xmlString);

		private delegate void RefreshPriceListHandler(PriceListEx priceListEx, string xmlString);

		private delegate void RefreshRestaurantRoomHandler(RestaurantRoomEx restaurantRoomEx, string xmlString);

		private delegate void SavePriceListtHandler(PriceListEx priceListEx);

		private delegate void UpdateNativeTablesHandler(RestaurantRoomEx restaurantRoomEx);

		private delegate void UpdateProductHandler(Product product, string serverPriceListID);
		
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
		}

		/// <summary>
		/// Skips products that are already synchronised: with a non-empty PRODUID and a sync stamp
		/// for this price list later than the last change, nothing is written. A stamp five minutes
		/// after the last change returns at once; a change made after the stamp proceeds.
		/// </summary>
		public void UpdateProduct(Product product, string serverPriceListID)
		{
			Guid pRODUID = product.PRODUID;
			if (!(pRODUID == Guid.Empty) && product.GetSychronizationTimeStamp(serverPriceListID) > product.ProductChangeTimeStamp)
			{
				return;
			}
			try
			{
                try
                {
                    UpdateProductInWpfApplication(product, serverPriceListID);
                }
                catch (FileNotFoundException)
                {
                    // No WPF here (PresentationFramework is absent): only the path below runs.
                }
				// Off the form's thread, the call re-enters UpdateProduct through Invoke, which
				// repeats the timestamp check before SyncUpdateProduct runs.
				if (this.InvokeRequired)
				{
					base.Invoke(new SynchroForm.UpdateProductHandler(this.UpdateProduct), new object[] { product, serverPriceListID });
				}
				else
				{
					this.SyncUpdateProduct(product, serverPriceListID);
				}
			}
			catch (Exception exception1)
			{
				// After a two-second pause, any failure is logged to SyncError.txt in a MenuSync
				// folder under local application data. The folder is created if needed, but the
				// file is only appended to when it already exists.
				Exception exception = exception1;
				Thread.Sleep(2000);
				string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				folderPath = string.Concat(folderPath, "\\valnelio\\MenuSync");
				if (!Directory.Exists(folderPath))
				{
					Directory.CreateDirectory(folderPath);
				}
				if (File.Exists(string.Concat(folderPath, "\\SyncError.txt")))
				{
					File.AppendAllLines(string.Concat(folderPath, "\\SyncError.txt"), new List<string>()
					{
						exception.Message,
						exception.StackTrace
					});
				}
			}
		}

		/// <summary>
		/// Runs the synchronisation on the WPF dispatcher when a WPF application exists in the
		/// process. Keeping the method out of inlining means the WPF types are resolved only when
		/// this method is compiled, so a load failure surfaces at the call site above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateProductInWpfApplication(Product product, string serverPriceListID)
		{
                if (System.Windows.Application.Current != null)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(delegate
                    {
                        MessageBox.Show("System.Windows.Application.Current.Dispatcher");
                        try
                        {
                            var materialProduct = new RMaterialProduct() as IRMaterialProduct;
                            if (materialProduct != null)
                            {
                                MessageBox.Show("product is not null");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Mpike edo mesa    " + ex.Message);
                        }
                        SyncUpdateProduct(product, serverPriceListID);
                    });
                }
		}

		/// <summary>
		/// Writes one product to the point-of-sale store along one of three paths. A product
		/// already linked to a material product only gets its name, VAT and net price updated. An
		/// unlinked product is looked up by GOID and either created with its category chain and
		/// unit, or relinked; only these two unlinked paths then reconcile the ingredient
		/// accompaniments.
		/// </summary>
		private void SyncUpdateProduct(Product product, string serverPriceListID)
		{
			try
			{
				if (product.RMaterialProduct != null)
				{
					IRMaterialProduct rMaterialProduct = product.RMaterialProduct;
					(rMaterialProduct as ISharePersistObj).Name = product.Name;
					// Reuses a VAT category by ID or rate; when none fits, one is created and
					// named from the rate, e.g. 24 gives "24%".
					VatCategory vatCategory = this.GetVatCategory(product);
					if (vatCategory == null)
					{
						vatCategory = new VatCategory();
						vatCategory.VatPerc = product.Vat;
						VatCategory vatCategory1 = vatCategory;
						double vat = product.Vat;
						vatCategory1.Name = string.Concat(vat.ToString(), "%");
						vatCategory.Update();
					}
					// The stored price is net of VAT: a gross 12.40 at 24% gives 12.40 / 1.24 =
					// 10.00.
					rMaterialProduct.Price = product.Price / (1 + product.Vat / 100);
					rMaterialProduct.vat = vatCategory;
				}
				else
				{
					IPsetItemCol pPSetItemCol = null;
					Guid pRODUID = product.PRODUID;
					// A product without an identity gets a new GUID, which becomes the GOID used
					// both for the seek and for a newly created material product.
					if (pRODUID == Guid.Empty)
					{
						product.PRODUID = Guid.NewGuid();
					}
					IPsetItemCol pPSetItemCol1 = this.pSet.StrSeek(string.Concat("WHERE GOID = '", product.PRODUID.ToString(), "'"));
					// No material product carries this GOID, so it is created under a category
					// chain built from the root downwards.
					if (pPSetItemCol1.Count() == 0)
					{
						SaleProdCategory saleProdCategory = this.RootCategory;
						// At each level of the path, a child category is matched first by name,
						// then by a GOID equal to the CATUID (renaming that match). Otherwise a
						// new child is created and attached with the CATUID as its GOID,
						// generating one if it is empty, and the walk descends into the chosen
						// category.
						foreach (Category categoriesPath in this.GetCategoriesPath(product))
						{
							IRSaleProdCategory saleCategory = null;
							List<IComponent> categoryItems = (saleProdCategory as IComponent).GetCollection().ToList<IComponent>();
							foreach (IComponent component in categoryItems)
							{
								if (component.Name == categoriesPath.Name && component is IRSaleProdCategory)
								{
									saleCategory = component as IRSaleProdCategory;
									break;
								}
							}
							if (saleCategory == null)
							{
								if (categoriesPath.CATUID != Guid.Empty)
								{
									foreach (IComponent component in categoryItems)
									{
										if (component is IRSaleProdCategory)
										{
											string goid = (component as IRSaleProdCategory).GOID;
											if (goid == categoriesPath.CATUID.ToString())
											{
												saleCategory = component as IRSaleProdCategory;
												(saleCategory as ISharePersistObj).Name = categoriesPath.Name;
												(saleCategory as ISharePersistObj).Update();
												break;
											}
										}
									}
								}
								if (saleCategory == null)
								{
									saleCategory = new RSaleProdCategory() as IRSaleProdCategory;
									(saleCategory as ISharePersistObj).Name = categoriesPath.Name;
									(saleCategory as ISharePersistObj).Update();
									if (categoriesPath.CATUID == Guid.Empty)
									{
										categoriesPath.CATUID = Guid.NewGuid();
									}
									saleCategory.GOID = categoriesPath.CATUID.ToString();
									(saleProdCategory as IComponent).Add(saleCategory as IComponent);
								}
							}
							saleProdCategory = saleCategory as SaleProdCategory;
						}
						// Records the deepest category reached on the path.
						product.Category.MeridianCategory = saleProdCategory;
						IRMaterialProduct rMaterialProduct2 = new RMaterialProduct() as IRMaterialProduct;
						(rMaterialProduct2 as ISharePersistObj).Update();
						(rMaterialProduct2 as ISharePersistObj).Name = product.Name;
						rMaterialProduct2.GOID = product.PRODUID.ToString();
						rMaterialProduct2.NewProduct = true;
						(rMaterialProduct2 as ISharePersistObj).Update();
						// Each new product gets a freshly created unit with the fixed unit name
						// and zero decimal places.
						IUnit unit = new Unit() as IUnit;
						unit.Name = "ΤΕΜΑΧΙΟ";
						unit.DecPoints = 0;
						unit.DefaultUnitType = 1;
						unit.ReferTo = 1;
						(unit as ISharePersistObj).Update();
						rMaterialProduct2.AddUnitMeasure(unit);
						VatCategory vatCategory4 = this.GetVatCategory(product);
						if (vatCategory4 == null)
						{
							vatCategory4 = new VatCategory();
							vatCategory4.VatPerc = product.Vat;
							VatCategory vatCategory5 = vatCategory4;
							double vat2 = product.Vat;
							vatCategory5.Name = string.Concat(vat2.ToString(), "%");
							vatCategory4.Update();
						}
						rMaterialProduct2.Price = product.Price / (1 + product.Vat / 100);
						rMaterialProduct2.vat = vatCategory4;
						product.RMaterialProduct = rMaterialProduct2;
						saleProdCategory.AddSaleProduct(rMaterialProduct2 as SaleProduct);
					}
					else
					{
						// An existing product with this GOID is relinked and refreshed; only the
						// first match is used.
						product.RMaterialProduct = pPSetItemCol1.Item(1) as IRMaterialProduct;
						SaleProdCategory rootCategory = this.RootCategory;
						IRMaterialProduct rMaterialProduct1 = product.RMaterialProduct;
						(rMaterialProduct1 as ISharePersistObj).Name = product.Name;
						VatCategory vatCategory2 = this.GetVatCategory(product);
						if (vatCategory2 == null)
						{
							vatCategory2 = new VatCategory();
							vatCategory2.VatPerc = product.Vat;
							VatCategory vatCategory3 = vatCategory2;
							double vat1 = product.Vat;
							vatCategory3.Name = string.Concat(vat1.ToString(), "%");
							vatCategory2.Update();
						}
						rMaterialProduct1.Price = product.Price / (1 + product.Vat / 100);
						rMaterialProduct1.vat = vatCategory2;
						// Each path level is matched among the root category's direct children, by
						// name and then by GOID against CATUID. Its MeridianCategory is set to the
						// match, or null if nothing matches; no categories are created here.
						foreach (Category categoriesPath in this.GetCategoriesPath(product))
						{
							int count;
							IRSaleProdCategory sharePersistObj = null;
							pPSetItemCol = (rootCategory as IComponent).GetCollection();
							count = 0;
							while (count < pPSetItemCol.Count())
							{
								if (pPSetItemCol.Item(count + 1).Name != categoriesPath.Name || !(pPSetItemCol.Item(count + 1) is IRSaleProdCategory))
								{
									count++;
								}
								else
								{
									sharePersistObj = pPSetItemCol.Item(count + 1) as IRSaleProdCategory;
									break;
								}
							}
							if (sharePersistObj == null)
							{
								Guid cATUID = categoriesPath.CATUID;
								if (!(cATUID == Guid.Empty))
								{
									int num = 0;
									while (num < pPSetItemCol.Count())
									{
										string goid;
										if (!(pPSetItemCol.Item(num + 1) is IRSaleProdCategory))
										{
											num++;
										}
										else
										{
											goid = (pPSetItemCol.Item(num + 1) as IRSaleProdCategory).GOID;
											cATUID = categoriesPath.CATUID;
											if (!(goid == cATUID.ToString()))
											{
												num++;
											}
											else
											{
												sharePersistObj = pPSetItemCol.Item(num + 1) as IRSaleProdCategory;
												(sharePersistObj as ISharePersistObj).Name = categoriesPath.Name;
												(sharePersistObj as ISharePersistObj).Update();
												break;
											}
										}
									}
								}
							}
							categoriesPath.MeridianCategory = sharePersistObj as SaleProdCategory;
						}
					}
					// Reconciles the ingredients with the product's accompaniments, matching each
					// accompaniment's GOID against the ingredient UID through a 1-based short
					// index.
					foreach (Ingredient ingredient in product.Ingredients)
					{
						RIngredAccompProd item1 = null;
						int num1 = 0;
						while (num1 != product.RMaterialProduct.theIngredAccompProds.Count)
						{
							string gOID = product.RMaterialProduct.theIngredAccompProds.GetAt((short)(num1 + 1)).GOID;
							Guid uID = ingredient.UID;
							if (!(gOID == uID.ToString()))
							{
								num1++;
							}
							else
							{
								item1 = product.RMaterialProduct.theIngredAccompProds.GetAt((short)(num1 + 1));
								break;
							}
						}
						// A renamed ingredient replaces its accompaniment. The old record is
						// detached and deleted, and its linked product is taken out of its
						// category. That product is deleted when ObjDelete returns 1 and put back
						// otherwise. item1 becomes null, so a fresh accompaniment is built below.
						if (item1 != null && item1.Name != ingredient.Name)
						{
							RMaterialProduct ingredAccomp = item1.GetIngredAccomp();
							if (ingredAccomp != null)
							{
								product.RMaterialProduct.DeleteIngredAccompProd(item1);
								item1.PutIngreddAccompProd(null);
							}
							item1.Delete(1);
							item1 = null;
							if (ingredAccomp != null)
							{
								SaleProdCategory productCategory = ingredAccomp.GetProductCategory();
								if (productCategory != null)
								{
									productCategory.RemoveSaleProduct(ingredAccomp as SaleProduct);
								}
								if ((ingredAccomp as IPSetObject).ObjDelete() == 1)
								{
									(ingredAccomp as ISharePersistObj).Delete(0);
								}
								else if (productCategory != null)
								{
									productCategory.AddSaleProduct(ingredAccomp as SaleProduct);
								}
							}
						}
						if (item1 == null)
						{
							// When several root children carry the fixed ingredients name, the
							// loop keeps the last one.
							if (this.IngredientsCategory == null)
							{
								List<IComponent> list = (this.RootCategory as IComponent).GetCollection().ToList<IComponent>();
								foreach (IComponent component in list)
								{
									if (!(component.Name == "Συστατικά") || !(component is RSaleProdCategory))
									{
										continue;
									}
									this.IngredientsCategory = component as RSaleProdCategory;
								}
								if (this.IngredientsCategory == null)
								{
									this.IngredientsCategory = new RSaleProdCategory();
									(this.IngredientsCategory as ISharePersistObj).Name = "Συστατικά";
									(this.IngredientsCategory as ISharePersistObj).Update();
									(this.RootCategory as IComponent).Add(this.IngredientsCategory as IComponent);
								}
							}
							RMaterialProduct item = null;
							// The cache is built once from the ingredients category; the indexer
							// lets a later duplicate name replace an earlier one.
							if (this.IngredientsAsProduct == null)
							{
								this.IngredientsAsProduct = new Dictionary<string, IRMaterialProduct>();
								IPsetItemCol saleProducts = this.IngredientsCategory.GetSaleProducts();
								for (int i0 = 0; i0 != saleProducts.Count(); i0++)
								{
									if (saleProducts.Item(i0 + 1) is IRMaterialProduct)
									{
										this.IngredientsAsProduct[saleProducts.Item(i0 + 1).Name] = saleProducts.Item(i0 + 1) as IRMaterialProduct;
									}
								}
							}
							// An unknown name creates a new ingredient product with a new GUID as
							// its GOID and adds it to both the category and the cache; a known
							// name reuses the cached product.
							if (!this.IngredientsAsProduct.ContainsKey(ingredient.Name))
							{
								item = new RMaterialProduct();
								ingredient.PRODUID = Guid.NewGuid();
								item.GOID = ingredient.PRODUID.ToString();
								(item as ISharePersistObj).Update();
								(item as ISharePersistObj).Name = ingredient.Name;
								item.Amount = item.Amount;
								(item as ISharePersistObj).Update();
								this.IngredientsCategory.AddSaleProduct(item as SaleProduct);
								this.IngredientsAsProduct.Add(ingredient.Name, item);
							}
							else
							{
								item = this.IngredientsAsProduct[ingredient.Name] as RMaterialProduct;
							}
							item1 = new RIngredAccompProd();
							item1.Name = ingredient.Name;
							// The accompaniment price is also stored net of the product's VAT
							// rate.
							item1.price = ingredient.Price / (1 + product.Vat / 100);
							RIngredAccompProd rIngredAccompProd = item1;
							Guid uID1 = ingredient.UID;
							rIngredAccompProd.GOID = uID1.ToString();
							// A selected ingredient gets BasicProd 0, CheckInSelection 1,
							// ServedItem -1 and QuantCode 1; an unselected one gets 0 for
							// CheckInSelection, ServedItem and QuantCode.
							if (!ingredient.Selected)
							{
								item1.CheckInSelection = 0;
								item1.ServedItem = 0;
								item1.QuantCode = 0;
							}
							else
							{
								item1.BasicProd = 0;
								item1.CheckInSelection = 1;
								item1.ServedItem = -1;
								item1.QuantCode = 1;
							}
							item1.PutIngreddAccompProd(item as MaterialProduct);
							// A reused product may lack a GOID, and whitespace counts as empty;
							// such a product gets the ingredient's new PRODUID as its GOID.
							string str1 = item.GOID;
							if (str1 != null)
							{
								str1 = str1.Trim();
							}
							if (string.IsNullOrEmpty(str1))
							{
								ingredient.PRODUID = Guid.NewGuid();
								IRMaterialProduct materialProduct = item;
								Guid pRODUID4 = ingredient.PRODUID;
								materialProduct.GOID = pRODUID4.ToString();
								(item as ISharePersistObj).Update();
							}
							// The accompaniment is saved, then the product is saved and its
							// suggested price recalculated, before the accompaniment is attached
							// and saved again.
							item1.Update();
							(product.RMaterialProduct as ISharePersistObj).Update();
							product.RMaterialProduct.CalcSuggestSalePrice(2, 3);
							product.RMaterialProduct.AddIngredAccompProd(item1);
							item1.Update();
						}
						else
						{
							IRMaterialProduct ingredAccomp1 = item1.GetIngredAccomp();
							// A linked product without a GOID gets the ingredient's PRODUID; the
							// accompaniment record keeps the ingredient's UID.
							if (string.IsNullOrEmpty(ingredAccomp1.GOID))
							{
								ingredient.PRODUID = Guid.NewGuid();
								IRMaterialProduct rIngredAccompProd1 = ingredAccomp1;
								Guid pRODUID5 = ingredient.PRODUID;
								rIngredAccompProd1.GOID = pRODUID5.ToString();
								(ingredAccomp1 as ISharePersistObj).Update();
							}
							// An existing accompaniment is only written when its price or flags
							// differ, so an unchanged one causes no Update.
							if (ingredient.Selected)
							{
								if (item1.price != ingredient.Price / (1 + product.Vat / 100))
								{
									item1.price = ingredient.Price / (1 + product.Vat / 100);
									(item1 as ISharePersistObj).Update();
								}
								if (item1.BasicProd != 0 || item1.CheckInSelection != 1 || item1.ServedItem != -1 || item1.QuantCode != 1)
								{
									item1.BasicProd = 0;
									item1.CheckInSelection = 1;
									item1.ServedItem = -1;
									item1.QuantCode = 1;
									(item1 as ISharePersistObj).Update();
								}
							}
							else if (item1.CheckInSelection != 0 || item1.ServedItem != 0 || item1.QuantCode != 0)
							{
								item1.CheckInSelection = 0;
								item1.ServedItem = 0;
								item1.QuantCode = 0;
								(item1 as ISharePersistObj).Update();
							}
						}
					}
				}
				// Reached only when no exception was thrown, so a failed product keeps its old
				// stamp and is not skipped by UpdateProduct next time.
				product.SetSychronizationTimeStamp(DateTime.UtcNow, serverPriceListID);
			}
			catch (Exception exception2)
			{
				// Same logging as in UpdateProduct; exceptions do not reach the caller.
				Exception exception1 = exception2;
				Thread.Sleep(2000);
				string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				folderPath = string.Concat(folderPath, "\\valnelio\\MenuSync");
				if (!Directory.Exists(folderPath))
				{
					Directory.CreateDirectory(folderPath);
				}
				if (File.Exists(string.Concat(folderPath, "\\SyncError.txt")))
				{
					File.AppendAllLines(string.Concat(folderPath, "\\SyncError.txt"), new List<string>()
					{
						exception1.Message,
						exception1.StackTrace
					});
				}
			}
		}

		/// <summary>
		/// Makes two passes over all VAT categories. The first matches IntOID when the product has
		/// a non-zero VatCategoryID, and the rate otherwise; the second matches the rate only, so
		/// an ID with no match falls back to the rate. Returns null when nothing matches.
		/// </summary>
		private VatCategory GetVatCategory(Product product)
		{
			double vat = product.Vat;
			IPsetItemCol pPSetItemCol = null;
			VatCategoryFactory vatCategoryFactory = new VatCategoryFactory();
			if (pPSetItemCol == null)
			{
				pPSetItemCol = (vatCategoryFactory as IPersistentSet).GetPsetItemCol();
			}
			int num = pPSetItemCol.Count();
			for (int i = 0; i != num; i++)
			{
				VatCategory vatCategory = pPSetItemCol.Item(i + 1) as VatCategory;
				if (product.VatCategoryID != 0)
				{
					if (vatCategory.IntOID != product.VatCategoryID)
					{
						continue;
					}
					return vatCategory;
				}
				else if (vatCategory.VatPerc != vat)
				{
					continue;
				}
				else
				{
					return vatCategory;
				}
			}
			pPSetItemCol = (vatCategoryFactory as IPersistentSet).GetPsetItemCol();
			num = pPSetItemCol.Count();
			for (int j = 0; j != num; j++)
			{
				VatCategory vatPerc1 = pPSetItemCol.Item(j + 1) as VatCategory;
				if (vatPerc1.VatPerc != vat)
				{
					continue;
				}
				return vatPerc1;
			}
			return null;
		}

		/// <summary>
		/// Returns the product's category chain top-down, leaving out the topmost ancestor (the one
		/// with no parent). For Root &gt; Drinks &gt; Coffee with the product in Coffee: the list
		/// starts as [Coffee], Drinks is inserted in front, and Root has no parent and is skipped,
		/// giving [Drinks, Coffee]. A category with no parent yields just itself.
		/// </summary>
		private List<Category> GetCategoriesPath(Product product)
		{
			List<Category> categories = new List<Category>();
			Category category = product.Category;
			categories.Add(category);
			while (category.ParentCategory != null)
			{
				category = category.ParentCategory;
				if (category.ParentCategory == null)
				{
					continue;
				}
				categories.Insert(0, category);
			}
			return categories;
		}

		/// <summary>
		/// Sets up a component container and a timer with a 500 ms interval.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Timer = new System.Windows.Forms.Timer(this.components);
			base.SuspendLayout();
			this.Timer.Interval = 500;
			base.ClientSize = new System.Drawing.Size(292, 266);
			base.Name = "SynchroForm";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Saves only a price list that is not being edited, not shared, not deleted and has no
		/// EditMenuID. On the form's thread it writes the name back to itself and then calls
		/// Update.
		/// </summary>
		internal void SavePriceList(PriceListEx priceListEx)
		{
			if (priceListEx.IsEdit || priceListEx.IsShared || priceListEx.Deleted || !string.IsNullOrWhiteSpace(priceListEx.EditMenuID))
			{
				return;
			}
			if (this.InvokeRequired)
			{
				object[] priceListEx1 = new object[] { priceListEx };
				this.Invoke(new SynchroForm.SavePriceListtHandler(this.SavePriceList), priceListEx1);
				return;
			}
			(priceListEx.RPriceList as ISharePersistObj).Name = (priceListEx.RPriceList as ISharePersistObj).Name;
			(priceListEx.RPriceList as ISharePersistObj).Update();
		}

		/// <summary>
		/// Hands the price list XML to its wrapper on the form's thread.
		/// </summary>
		internal void RefreshPriceList(PriceListEx priceListEx, string xmlString)
		{
			if (this.InvokeRequired)
			{
				object[] objArray = new object[] { priceListEx, xmlString };
				this.Invoke(new SynchroForm.RefreshPriceListHandler(this.RefreshPriceList), objArray);
			}
			else
			{
				priceListEx.UpDate(xmlString);
			}
		}

		/// <summary>
		/// Hands the graphic menu XML to its wrapper on the form's thread.
		/// </summary>
		internal void RefreshGraphicMenu(GraphicMenuEx graphicMenuEx, string xmlString)
		{
			if (this.InvokeRequired)
			{
				object[] objArray = new object[] { graphicMenuEx, xmlString };
				this.Invoke(new SynchroForm.RefreshGraphicMenuHandler(this.RefreshGraphicMenu), objArray);
			}
			else
			{
				graphicMenuEx.Update(xmlString);
			}
		}

		/// <summary>
		/// Removes products whose newproduct column is -1 and that no price list prices, together
		/// with their accompaniments. It then deletes at most one empty category that has a GOID.
		/// </summary>
		internal void DeleteUnusedProduct()
		{
			if (this.InvokeRequired)
			{
				base.Invoke(new SynchroForm.DeleteUnusedProductHandle(this.DeleteUnusedProduct), new object[0]);
				return;
			}
			List<PriceListEx> priceListExes = new List<PriceListEx>();
			// The wrappers for every price list are gathered first, so each candidate product can
			// be checked against all of them.
			IPsetItemCol pPSetItemCol = (new RPriceListFactory() as IPersistentSet).GetPsetItemCol();
			for (int i = 0; i < pPSetItemCol.Count(); i++)
			{
				PriceListEx instance = (pPSetItemCol.Item(i + 1) as IRPriceList).PriceListEx as PriceListEx;
				priceListExes.Add(instance);
			}
			IPsetItemCol pPSetItemCol1 = (new RMaterialProductFactory() as IPersistentSet).StrSeek("WHERE newproduct = -1");
			for (int j = 0; j < pPSetItemCol1.Count(); j++)
			{
				RMaterialProduct item = pPSetItemCol1.Item(j + 1) as RMaterialProduct;
				bool flag = true;
				foreach (PriceListEx priceListEx in priceListExes)
				{
					// A non-null price from any list keeps the product.
					if (priceListEx.GetPriceFor(item as SaleProduct) == null)
					{
						continue;
					}
					flag = false;
					break;
				}
				if (!flag)
				{
					continue;
				}
				RIngredAccompProdColl theIngredAccompProds = item.theIngredAccompProds;
				// From the last one down, as each deletion shortens the collection.
				for (short k = (short)(theIngredAccompProds.Count - 1); k >= 0; k = (short)(k - 1))
				{
					RIngredAccompProd ingredAccompProd = theIngredAccompProds.GetAt((short)(k + 1));
					item.DeleteIngredAccompProd(ingredAccompProd);
					(ingredAccompProd as ISharePersistObj).Delete(1);
				}
				(item as ISharePersistObj).Delete(1);
			}
			// Only the first category with a GOID and neither child components nor sale products
			// is deleted per call; the break stops the scan.
			IPsetItemCol pPSetItemCol2 = (new RSaleProdCategoryFactory() as IPersistentSet).GetPsetItemCol();
			for (int l = 0; l < pPSetItemCol2.Count(); l++)
			{
				RSaleProdCategory item1 = pPSetItemCol2.Item(l + 1) as RSaleProdCategory;
				if (string.IsNullOrEmpty(item1.GOID) || !((item1 as IComponent).GetCollection().Count() == 0 && ((ISaleProdCategory)item1).GetSaleProducts().Count() == 0))
				{
					continue;
				}
				(item1 as ISharePersistObj).Delete(1);
				break;
			}
		}

		/// <summary>
		/// Hands the room XML to its wrapper on the form's thread.
		/// </summary>
		internal void RefreshMeridianRoom(RestaurantRoomEx restaurantRoomEx, string xmlString)
		{
			if (this.InvokeRequired)
			{
				object[] objArray = new object[] { restaurantRoomEx, xmlString };
				this.Invoke(new SynchroForm.RefreshRestaurantRoomHandler(this.RefreshMeridianRoom), objArray);
			}
			else
			{
				restaurantRoomEx.Update(xmlString);
			}
		}

		/// <summary>
		/// Calls UpdateNativeTables on the room wrapper on the form's thread.
		/// </summary>
		internal void UpdateNativeTables(RestaurantRoomEx restaurantRoomEx)
		{
			if (this.InvokeRequired)
			{
				object[] objArray = new object[] { restaurantRoomEx };
				this.Invoke(new SynchroForm.UpdateNativeTablesHandler(this.UpdateNativeTables), objArray);
			}
			else
			{
				restaurantRoomEx.UpdateNativeTables();
			}
		}
	}
}
