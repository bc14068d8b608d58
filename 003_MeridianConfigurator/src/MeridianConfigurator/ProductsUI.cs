/*
 * Gathers the form's menu data (price lists, graphic menus and restaurant rooms) from the COM
 * persistent sets into lists. It then asks a web menu service which menus belong to this app and
 * device, and downloads, decompresses, parses and stores locally any menu that does not match one
 * already loaded. Setting the PriceList property keeps the document's Locale attribute and the
 * Locale combo box in step. ViewModal reloads the price lists and graphic menus before showing the
 * dialog. The DiscountElement setter clears the discount controls and then fills them from one XML
 * element's attributes.
 */
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using MeridianConfigurator.WebMeridianMenusService;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestaurantRoomDesigner;
using SoftwareLock;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace MeridianConfigurator
{
    public partial class ProductsUI : Form, UIACTIVEXLib.IDialog, UIACTIVEXLib.IGuestView, WinFormUserIterface.IMenuCommadImage
    {
        /// <summary>
        /// Refills the three lists from scratch on every call, so repeated loads do not pile up
        /// duplicates. The stores are read only while no current price list is set. An exception
        /// anywhere in the block is swallowed by the outer catch, which ends the load and leaves
        /// the lists filled up to that point.
        /// </summary>
        private void LoadMeridianData()
        {
            try
            {
                PriceLists = new List<PriceListEx>();
                GraphicMenus = new List<GraphicMenuEx>();
                RestaurantRooms = new List<RestaurantRoomEx>();

                if (PriceList == null)
                {
                    PRESISTENTCOMLib.IPersistentSet PSET = new RESTAURANTLib.RPriceListFactory() as PRESISTENTCOMLib.IPersistentSet;
                    PRESISTENTCOMLib.IPsetItemCol PSitems = PSET.GetPsetItemCol();
                    // The COM item collection is one-based, so loop index i reads Item(i + 1);
                    // with Count 3 the items read are 1, 2 and 3.
                    for (int i = 0; i != PSitems.Count(); i++)
                    {
                        var PriceListItem = PSitems.Item(i + 1) as RESTAURANTLib.IRPriceList;
                        var IPriceList = PriceListItem.PriceListEx as PriceListEx;
                        var MenuID = IPriceList.MenuID;
                        PriceLists.Add(IPriceList);
                        // The first price list read becomes current through the property setter,
                        // which also syncs the locale for its document.
                        if (PriceList == null)
                            this.PriceList = IPriceList;
                    }
                    PSET = new RESTAURANTLib.RGraphicMenuFactory() as PRESISTENTCOMLib.IPersistentSet;
                    PSitems = PSET.GetPsetItemCol();
                    for (int i = 0; i != PSitems.Count(); i++)
                    {
                        // Each graphic menu is wrapped in its own try, so a menu whose wrapper
                        // cannot be built is skipped without stopping the loop.
                        try
                        {
                            GraphicMenus.Add(new GraphicMenuEx(PSitems.Item(i + 1) as RESTAURANTLib.IRGraphicMenu));
                        }
                        catch (Exception ex) { }
                    }
                    var RPitems = (new RESTAURANTLib.RRoomFactory() as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol();
                    if (RPitems.Count() > 0)
                    {
                        for (int i = 0; i < RPitems.Count(); i++)
                        {
                            var RRoom = RPitems.Item(i + 1) as RESTAURANTLib.RRoom;
                            var ddd = RRoom.RoomViews;
                            // Rooms loaded here and rooms downloaded further down are wrapped and
                            // hooked to RestaurantRoomEx_Refresh in the same way.
                            var Restaurant = new RestaurantRoomEx(RRoom);
                            RestaurantRooms.Add(Restaurant);
                            Restaurant.Refresh += RestaurantRoomEx_Refresh;
                        }
                    }

                    string AppID = null;
                    // AppID stays null when no app locker is active, and the service call below
                    // receives it that way.
                    if (Locker.CurrentAppLocker != null)
                        AppID = Locker.CurrentAppLocker.AppID;


                    string DeviceID = Locker.GetWebDeviceID();

                    var wme = MeridianMenus.GetAppOwnerMeridianMenus("", "", DeviceID, AppID);
                    foreach (var wm in wme)
                    {
                        // A web menu counts as already present when its MenuID equals a price
                        // list's MenuID, a graphic menu's MenuID attribute or a room's RoomID
                        // attribute, or when its EditMenuHttpPath equals a price list's MenuID.
                        // Both sides are lowercased, so "ABC" matches "abc" and nothing is
                        // downloaded.
                        bool obtained = false;
                        foreach (var im in PriceLists)
                        {
                            if (wm.MenuID.ToLower() == im.MenuID.ToLower())
                            {
                                obtained = true;
                                break;
                            }
                            else if (wm.EditMenuHttpPath != null && wm.EditMenuHttpPath.ToLower() == im.MenuID.ToLower())
                            {
                                obtained = true;
                                break;
                            }
                        }
                        foreach (var gr in GraphicMenus)
                        {
                            if (wm.MenuID.ToLower() == gr.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID").ToLower())
                            {
                                obtained = true;
                                break;
                            }
                        }
                        foreach (var room in RestaurantRooms)
                        {
                            if (wm.MenuID.ToLower() == room.MeridianRoomDoc.Root.Attribute("RoomID").Value.ToLower())
                            {
                                obtained = true;
                                break;
                            }
                        }
                        var EditMenuID = wm.EditMenuHttpPath;
                        if (!obtained)
                        {
                            // The three MenuType branches are separate ifs, and a menu of any
                            // other type is left alone.
                            if (wm.MenuType == MenuType.MeridianRoom)
                            {
                                // The room is downloaded from MenuHttpPath, decompressed, decoded
                                // as UTF-8 and parsed. The raw XML text is stored as RoomViews,
                                // the name comes from RoomName with "Hall" as fallback, and Update
                                // persists the room before it is wrapped.
                                WebClient wc1 = new WebClient();
                                var buff1 = wc1.DownloadData(wm.MenuHttpPath);
                                buff1 = WebMenuConfigForm.DeCompress(buff1);
                                var sbuff1 = Encoding.UTF8.GetString(buff1, 0, buff1.Length);
                                var doc = XDocument.Parse(sbuff1);
                                var restaurant = (RESTAURANTLib.RRoom)new RESTAURANTLib.RRoom();
                                restaurant.RoomViews = sbuff1;
                                if (doc.Root.Attribute("RoomName") != null)
                                    (restaurant as PRESISTENTCOMLib.ISharePersistObj).Name = doc.Root.Attribute("RoomName").Value;
                                else
                                    (restaurant as PRESISTENTCOMLib.ISharePersistObj).Name = "Hall";
                                (restaurant as PRESISTENTCOMLib.ISharePersistObj).Update();
                                var ResEx = new RestaurantRoomEx(restaurant);
                                RestaurantRooms.Add(ResEx);
                                ResEx.Refresh += RestaurantRoomEx_Refresh;
                            }
                            if (wm.MenuType == MenuType.TextMenu)
                            {
                                WebClient wc1 = new WebClient();
                                var buff1 = wc1.DownloadData(wm.MenuHttpPath);
                                buff1 = WebMenuConfigForm.DeCompress(buff1);
                                var sbuff1 = Encoding.UTF8.GetString(buff1, 0, buff1.Length);
                                // Characters ahead of the first '<' are removed one at a time,
                                // such as a U+FEFF mark that UTF8.GetString keeps, so the text
                                // starts at the root element. Text with no '<' at all eventually
                                // indexes an empty string, and the exception ends the load through
                                // the outer catch.
                                while (sbuff1[0] != '<')
                                    sbuff1 = sbuff1.Substring(1);
                                var doc = XDocument.Parse(sbuff1);
                                var priceList = (RESTAURANTLib.RPriceList)new RESTAURANTLib.RPriceList();
                                // The PriceListName attribute is read through Value, so a document
                                // without it throws and ends the load.
                                priceList.Name = doc.Root.Attribute("PriceListName").Value;

                                (priceList.PriceListEx as PriceListEx).UpDate(sbuff1);
                                // GOID is read from OrgMenuID only after UpDate has received the
                                // downloaded XML text, and Update persists the price list
                                // afterwards.
                                priceList.GOID = (priceList.PriceListEx as PriceListEx).OrgMenuID;

                                (priceList as PRESISTENTCOMLib.ISharePersistObj).Update();
                                // The downloaded price list is added to the list but does not
                                // become the current PriceList.
                                PriceLists.Add(priceList.PriceListEx as PriceListEx);
                            }
                            if (wm.MenuType == MenuType.GraphicMenu)
                            {
                                WebClient wc1 = new WebClient();
                                var buff1 = wc1.DownloadData(wm.MenuHttpPath);
                                buff1 = WebMenuConfigForm.DeCompress(buff1);
                                var sbuff1 = Encoding.UTF8.GetString(buff1, 0, buff1.Length);
                                while (sbuff1[0] != '<')
                                    sbuff1 = sbuff1.Substring(1);
                                var doc = XDocument.Parse(sbuff1);
                                var priceList = (RESTAURANTLib.RGraphicMenu)new RESTAURANTLib.RGraphicMenu();
                                if (doc.Root.Attribute("MenuName") != null)
                                    priceList.Name = doc.Root.Attribute("MenuName").Value;
                                // A missing or blank MenuName falls back to "Menu".
                                if (string.IsNullOrWhiteSpace(priceList.Name))
                                    priceList.Name = "Menu";
                                priceList.GraphicsMenuStream = sbuff1;
                                (priceList as PRESISTENTCOMLib.ISharePersistObj).Update();
                                GraphicMenus.Add(new GraphicMenuEx(priceList as RESTAURANTLib.IRGraphicMenu));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Matches by XmlDocument reference, because XmlDocument does not override ==. The current
        /// price list is checked first, then every loaded one, and null comes back when no price
        /// list owns the given document.
        /// </summary>
        private PriceListEx GetPriceList(XmlDocument doc)
        {
            if (PriceList != null && doc == PriceList.MenuCategory.XMLDocument)
                return PriceList;
            else if (PriceLists != null)
                foreach (var priceList in PriceLists)
                    if (doc == priceList.MenuCategory.XMLDocument)
                        return priceList;
            return null;
        }

        /// <summary>
        /// Setting a non-null value syncs the Locale combo with the document that owns the category
        /// element. An error inside that sync is swallowed, but the value has already been stored.
        /// </summary>
        private PriceListEx PriceList
        {
            get
            {
                return _PriceList;
            }
            set
            {
                _PriceList = value;
                if (_PriceList != null)
                {
                    try
                    {
                        var doc = PriceList.MenuCategory.CategoryElement.OwnerDocument;
                        string l = doc.DocumentElement.GetAttribute("Locale");
                        if (!string.IsNullOrWhiteSpace(l))
                        {
                            try
                            {
                                // A stored "fr-FR" selects "French (France)". A name that
                                // CultureInfo rejects selects the current culture's English name
                                // instead.
                                Locale.SelectedItem = new CultureInfo(l).EnglishName;
                            }
                            catch (Exception ex)
                            {
                                Locale.SelectedItem = CultureInfo.CurrentCulture.EnglishName;
                            }
                        }
                        else
                        {
                            // When the document has no Locale, the combo's current English name is
                            // mapped back through cinfo to a culture name and written into the
                            // document.
                            if (Locale.SelectedItem != null)
                                doc.DocumentElement.SetAttribute("Locale", cinfo[Locale.SelectedItem.ToString()].Name);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Fills the price lists and graphic menus only while no current price list is set. Unlike
        /// LoadMeridianData it reads no rooms, contacts no web service, sets no current price list
        /// and guards no single menu. It clears the title, shows the form modally and returns 1
        /// whatever the dialog result.
        /// </summary>
        public int ViewModal(object Object)
        {
            PriceLists = new List<PriceListEx>();
            GraphicMenus = new List<GraphicMenuEx>();
            if (PriceList == null)
            {
                PRESISTENTCOMLib.IPersistentSet PSET = new RESTAURANTLib.RPriceListFactory() as PRESISTENTCOMLib.IPersistentSet;
                PRESISTENTCOMLib.IPsetItemCol PSitems = PSET.GetPsetItemCol();
                for (int i = 0; i != PSitems.Count(); i++)
                {
                    PriceLists.Add((PSitems.Item(i + 1) as RESTAURANTLib.IRPriceList).PriceListEx as PriceListEx);
                }
                PSET = new RESTAURANTLib.RGraphicMenuFactory() as PRESISTENTCOMLib.IPersistentSet;
                PSitems = PSET.GetPsetItemCol();
                for (int i = 0; i != PSitems.Count(); i++)
                {
                    GraphicMenus.Add(new GraphicMenuEx(PSitems.Item(i + 1) as RESTAURANTLib.IRGraphicMenu));
                }

            }
            this.Text = "";
            ShowDialog();
            return 1;
        }

        /// <summary>
        /// Clears every discount control and nulls the field first, then stores the new element and
        /// refills the controls from it. A null value leaves the form blank with None, Daily and
        /// Weekly all unchecked.
        /// </summary>
        public XmlElement DiscountElement
        {
            get
            {
                return _DiscountElement;
            }
            set
            {
                _DiscountElement = null;
                None.Checked = false;
                Daily.Checked = false;
                Weekly.Checked = false;
                EndTime.Enabled = false;
                StartTime.Enabled = false;
                DayOfWeek.Enabled = false;

                DiscountName.Text = "";
                OverPrice.Text = "";
                OverPriceDiscount.Text = "";

                StartTime.Value = StartTime.MinDate;
                EndTime.Value = EndTime.MinDate;
                DayOfWeek.SelectedIndex = 0;

                _DiscountElement = value;
                if (_DiscountElement != null)
                {
                    var Period = _DiscountElement.GetAttribute("Period");
                    // A missing Period and the value "None" both check only None. A Period
                    // matching none of the three names leaves all three unchecked and both times
                    // at MinDate.
                    if (string.IsNullOrEmpty(Period))
                    {
                        None.Checked = true;
                        Daily.Checked = false;
                        Weekly.Checked = false;
                    }
                    else if (Period == DiscountsPeriod.None.ToString())
                    {
                        None.Checked = true;
                        Daily.Checked = false;
                        Weekly.Checked = false;
                    }
                    else if (Period == DiscountsPeriod.Daily.ToString())
                    {
                        None.Checked = false;
                        Daily.Checked = true;
                        Weekly.Checked = false;
                        // TryParse sets dt to default(DateTime) when it fails, so each failing
                        // branch assigns MinDate itself instead of relying on the initial value.
                        DateTime dt = StartTime.MinDate;
                        if (!DateTime.TryParse(DiscountElement.GetAttribute("StartTime"), out dt))
                            StartTime.Value = StartTime.MinDate;
                        else
                            StartTime.Value = dt;
                        if (!DateTime.TryParse(DiscountElement.GetAttribute("EndTime"), out dt))
                            EndTime.Value = EndTime.MinDate;
                        else
                            EndTime.Value = dt;
                    }
                    else if (Period == DiscountsPeriod.Weekly.ToString())
                    {
                        None.Checked = false;
                        Daily.Checked = false;
                        Weekly.Checked = true;
                        // Weekly falls back to the current time when a time does not parse,
                        // whereas Daily falls back to MinDate.
                        DateTime dt = DateTime.Now;
                        if (!DateTime.TryParse(DiscountElement.GetAttribute("StartTime"), out dt))
                            dt = DateTime.Now;
                        StartTime.Value = dt;
                        if (!DateTime.TryParse(DiscountElement.GetAttribute("EndTime"), out dt))
                            dt = DateTime.Now;
                        EndTime.Value = dt;
                        int index = 0;
                        // Text that does not parse gives index 0, the first entry. "3" selects the
                        // fourth entry of DayOfWeek.
                        int.TryParse(DiscountElement.GetAttribute("DayOfWeek"), out index);
                        DayOfWeek.SelectedIndex = index;
                    }

                    // GetAttribute returns an empty string for a missing attribute, so absent
                    // Description, OverPrice or Discount values show as empty boxes.
                    DiscountName.Text = _DiscountElement.GetAttribute("Description");
                    OverPrice.Text = DiscountElement.GetAttribute("OverPrice");
                    OverPriceDiscount.Text = DiscountElement.GetAttribute("Discount");
                }
            }
        }

        public event PriceListLoadedHandle PriceListLoaded;
    }
}
