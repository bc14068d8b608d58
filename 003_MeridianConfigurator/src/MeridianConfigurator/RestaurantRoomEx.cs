/*
 * Keeps a restaurant room layout, held as an XML document, in step with a persistent RRoom object
 * and with a remote room service. Each instance starts a background thread that wakes about every
 * 12 seconds. On each pass it decides whether to upload the layout by comparing the document's
 * Timestamp and SaveTime attributes with the server's timestamp for the room. An upload zips the
 * serialized XML and sends it in 16 KB chunks through a start, update and final call, then stores
 * the server's timestamp back. Save and SaveAndSend mark the layout for upload, while Update and
 * UpdateNativeTables match designer table items to persisted RTable objects, and UpdateDataBase
 * persists the document into RRoom.RoomViews.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;

using RESTAURANTLib;
using PRESISTENTCOMLib;
using System.Globalization;


using System.Windows.Forms;
using System.IO;


using ICSharpCode.SharpZipLib.Zip;
using System.Net.Http;


using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;
using MeridianConfigurator.WebMeridianMenusService;
using Newtonsoft.Json;
using System.ServiceModel;
using RestaurantRoomDesigner;
using CommerceSuite;
using SoftwareLock;

namespace MeridianConfigurator
{
    public class RestaurantRoomEx : RestaurantRoomDesigner.IRestaurantRoom
    {
        /// <summary>
        /// The background synchronization worker started by either constructor and aborted by
        /// Delete.
        /// </summary>
        Thread Thread;

        public RESTAURANTLib.RRoom RRoom;

        private static object logLock = new object();

        private static string CompressLock = "";

        string _Name;

        /// <summary>
        /// Polled once per second by the sync loop, which exits on the next pass after it becomes
        /// true.
        /// </summary>
        public bool StopSynchronization;


        private MeridianConfigurator.WebMeridianMenusService.IMeridianMenus _MeridianMenus;





        /// <summary>
        /// Starts empty with a null Root, so if the RRoom constructor fails to parse RoomViews the
        /// sync loop keeps skipping work instead of touching the document.
        /// </summary>
        internal XDocument MeridianRoomDoc = new XDocument();


        /// <summary>
        /// Adopts a given layout document, so roomDoc.Root must exist; a missing RoomName becomes
        /// "Hall" and is written back into the document.
        /// </summary>
        public RestaurantRoomEx(XDocument roomDoc)
        {
            MeridianRoomDoc = roomDoc;
            if (roomDoc.Root.Attribute("RoomName") != null)
                _Name = roomDoc.Root.Attribute("RoomName").Value;
            else
            {
                _Name = "Hall";
                roomDoc.Root.SetAttributeValue("RoomName", Name);
            }
            if (RRoom == null)
            {
                // A fresh persistent room is created and saved under the room name, so a
                // document-based room always gets a backing RRoom.
                RRoom = new RESTAURANTLib.RRoomClass();
                (RRoom as ISharePersistObj).Name = Name;
                (RRoom as ISharePersistObj).Update();
            }
            while (Thread != null && Thread.IsAlive)
                Thread.Sleep(500);
            StopSynchronization = false;
            // No sync thread is started when the program runs outside the commerce platform, so
            // such rooms are never uploaded.
            if (!ProductsUI.OutOfCommercePlatform)
            {
                Thread = new Thread(SynchronizeMeridianRooms);
                Thread.Start();
            }
        }
        /// <summary>
        /// Wraps an existing persisted room, whose RoomViews must hold the layout XML; a blank room
        /// name falls back to "Hall".
        /// </summary>
        public RestaurantRoomEx(RRoom room)
        {
            RRoom = room;
            try
            {
                _Name = (room as ISharePersistObj).Name;
                if(string.IsNullOrWhiteSpace(_Name))
                    _Name = "Hall";


                MeridianRoomDoc = XDocument.Parse(RRoom.RoomViews);
                MeridianRoomDoc.Root.SetAttributeValue("RoomName", _Name);

                // A room without a RoomID gets a new GUID, persisted at once, because every
                // service call identifies the room by this GUID.
                if (MeridianRoomDoc.Root.Attribute("RoomID") == null || string.IsNullOrWhiteSpace(MeridianRoomDoc.Root.Attribute("RoomID").Value))
                {
                    MeridianRoomDoc.Root.SetAttributeValue("RoomID", Guid.NewGuid().ToString());
                    RRoom.RoomViews = MeridianRoomDoc.ToString();
                    (RRoom as ISharePersistObj).Update();
                }

            }
            catch (Exception) { }

            while (Thread != null && Thread.IsAlive)
                Thread.Sleep(500);
            StopSynchronization = false;
            if (!ProductsUI.OutOfCommercePlatform)
            {
                Thread = new Thread(SynchronizeMeridianRooms);
                Thread.Start();
            }
        }


        private SynchroForm _SynchroForm = new SynchroForm();


        /// <summary>
        /// Attached to the first open form by the sync loop, so closing that form ends the loop.
        /// </summary>
        void RestaurantRoomEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopSynchronization = true;
        }



        internal void SynchronizeMeridianRooms()
        {
            // Runs on the worker thread and expects at least one open form; otherwise the indexer
            // throws and the thread ends.
            Application.OpenForms[0].FormClosed += RestaurantRoomEx_FormClosed;
            System.DateTime timestamp = System.DateTime.Now;
            string folder = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            folder += "\\arionsoftware";
            do
            {
                Thread.Sleep(1000);
                // Work runs only when more than 0.2 minutes (12 seconds) have passed since the
                // last pass, so with the one-second sleep a pass happens about every 12 seconds.
                if ((System.DateTime.Now - timestamp).TotalMinutes > 0.2)
                {
                    if (MeridianRoomDoc.Root == null)
                        continue;
                    SynchroForm.UpdateNativeTables(this);
                    timestamp = System.DateTime.Now;


                    // No Timestamp means the room has never been uploaded, so it is sent right
                    // away without asking the server first.
                    if (MeridianRoomDoc.Root.Attribute("Timestamp") == null || string.IsNullOrEmpty(MeridianRoomDoc.Root.Attribute("Timestamp").Value))
                    {
                        TransferMeridianRoom();
                        // TransferAnswered is true only if the service answered, so the server's
                        // stamp is then stored and persisted to keep the next pass from uploading
                        // again.
                        if (TransferAnswered)
                        try
                        {
                            var stamp = MeridianMenus.GetMeridianRoomTimestamp(new Guid(MeridianRoomDoc.Root.GetAttribute("RoomID")));
                            MeridianRoomDoc.Root.SetAttribute("Timestamp", stamp.ToString(CultureInfo.GetCultureInfo(1033)));
                            UpdateDataBase();
                        }
                        catch (Exception) { }
                    }
                    else
                    {
                        DateTime room_timestamp = DateTime.Parse(MeridianRoomDoc.Root.Attribute("Timestamp").Value, CultureInfo.GetCultureInfo(1033));
                        // SaveTime acts as a debounce. With a save at 10:00 UTC and a check at
                        // 10:02 UTC, the gap of 2 minutes is under 3, so the pass is skipped and
                        // the upload waits until edits have paused for 3 minutes.
                        if(MeridianRoomDoc.Root.Attribute("SaveTime") != null && !String.IsNullOrEmpty(MeridianRoomDoc.Root.Attribute("SaveTime").Value))
                        {
                            DateTime save_timestamp = DateTime.Parse(MeridianRoomDoc.Root.Attribute("SaveTime").Value, CultureInfo.GetCultureInfo(1033));
                            DateTime nowdate = DateTime.Now;
                            if (nowdate.ToUniversalTime() - save_timestamp < TimeSpan.FromMinutes(3))
                            {
                                continue;
                            }
                        }
                        
                        

                        try
                        {
                            var stamp = MeridianMenus.GetMeridianRoomTimestamp(new Guid(MeridianRoomDoc.Root.Attribute("RoomID").Value));
                            // Uploads when the local stamp is more than 2 seconds newer than the
                            // server's, e.g. local 10:00:05 against server 10:00:00 gives 5
                            // seconds, or when Save has reset it to DateTime.MinValue.
                            if ((room_timestamp - stamp).TotalSeconds > 2 || room_timestamp == DateTime.MinValue)
                            {
                                TransferMeridianRoom();

                                if (TransferAnswered)
                                try
                                {
                                    var stamp2 = MeridianMenus.GetMeridianRoomTimestamp(new Guid(MeridianRoomDoc.Root.GetAttribute("RoomID")));
                                    MeridianRoomDoc.Root.SetAttribute("Timestamp", stamp2.ToString(CultureInfo.GetCultureInfo(1033)));
                                    UpdateDataBase();
                                }
                                catch (Exception) { }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                }
            } while (!StopSynchronization);
        }

        /// <summary>
        /// Scans every designer item for a Content element carrying a TableNumber equal to
        /// tableNumber; items without Content or without TableNumber never match, and an empty room
        /// returns false.
        /// </summary>
        public bool ContainsTable(int tableNumber)
        {
            foreach (var DesignerItem in this.MeridianRoomDoc.Root.Element("Root").Element("DesignerItems").Elements("DesignerItem"))
            {
                if (DesignerItem.Element("Content") != null)
                {
                    string content = DesignerItem.Element("Content").Value;
                    // The Content element holds escaped XML for the item, so it is parsed
                    // separately. An item without a TableNumber is not a table and is skipped.
                    XElement xelement = (XElement.Parse(DesignerItem.Element("Content").Value));
                    if (xelement.Attribute("TableNumber") == null)
                        continue;
                    string tableName = xelement.Attribute("TableName").Value;


                    int resNumber = tableNumber;
                    if (resNumber == int.Parse(xelement.Attribute("TableNumber").Value))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reentrancy guard for UpdateNativeTables, cleared in its finally block.
        /// </summary>
        private bool OnTablesUpdate = false;

        /// <summary>
        /// Creates a persisted RTable for each designer table whose number is not yet among the
        /// room's committed resources, using the item's TableName as its name.
        /// </summary>
        internal void UpdateNativeTables()
        {
            if (OnTablesUpdate)
                return;
            try
            {
                OnTablesUpdate = true;
                string roomname = ((ISharePersistObj)(RRoom)).Name;
                // Keyed by resNumber for lookup; ToDictionary throws on two committed tables with
                // the same number, and that exception leaves this method after the guard is reset.
                var collrooms = RRoom.CommitedResources.GetGenericCollection().ToList<RTable>().ToDictionary(x => x.resNumber);
                try
                {
                    foreach (var DesignerItem in this.MeridianRoomDoc.Root.Element("Root").Element("DesignerItems").Elements("DesignerItem"))
                    {
                        if (DesignerItem.Element("Content") != null)
                        {
                            string content = DesignerItem.Element("Content").Value;
                            XElement xelement = (XElement.Parse(DesignerItem.Element("Content").Value));
                            if (xelement.Attribute("TableNumber") == null)
                                continue;
                            string tableName = xelement.GetAttribute("TableName");

                            int resNumber = int.Parse(xelement.GetAttribute("TableNumber"));
                            // Number 0 marks a table that Update has not numbered yet, so it is
                            // skipped here rather than created as table 0.
                            if (!collrooms.ContainsKey(resNumber) && resNumber != 0)
                            {
                                var newRTable = (new RTableClass() { resNumber = resNumber }) as RTable;
                                (newRTable as ISharePersistObj).Name = tableName;
                                (newRTable as ISharePersistObj).Update();
                                RRoom.AddCommitedResource(newRTable as RResource);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                OnTablesUpdate = false;
            }
        }

        /// <summary>
        /// Recreates the form if the field was cleared, so callers always get an instance.
        /// </summary>
        private SynchroForm SynchroForm { get { if (_SynchroForm == null) _SynchroForm = new SynchroForm(); return _SynchroForm; } }
        /// <summary>
        /// Writes the buffer as a single entry "data" into a zip file in the config folder, then
        /// reads the whole archive back as the result. The lock serializes callers across instances
        /// because they share that one file path.
        /// </summary>
        private static byte[] Compress(byte[] buffer)
        {
            lock (CompressLock)
            {
                FileStream fileStreamIn = File.Open(AppRegistry.AppConfigFolder + "\\data", FileMode.Create, FileAccess.Write, FileShare.Write);
                ZipOutputStream ZipOut = new ZipOutputStream(fileStreamIn);
                ZipOut.SetLevel(2);
                ZipEntry fileEntry = new ZipEntry("data");
                ZipOut.PutNextEntry(fileEntry);
                ZipOut.Write(buffer, 0, buffer.Length);
                ZipOut.Finish();
                ZipOut.Close();
                fileStreamIn.Close();

                fileStreamIn = File.Open(AppRegistry.AppConfigFolder + "\\data", FileMode.Open, FileAccess.Read);
                buffer = new byte[fileStreamIn.Length];
                fileStreamIn.Read(buffer, 0, buffer.Length);
                fileStreamIn.Close();
            }
            return buffer;
        }
        #region Views



        /// <summary>
        /// Upload chunk size of 16384 bytes per service call.
        /// </summary>
        static int bufferLength = 1024 * 16;

        /// <summary>
        /// Static, so across all rooms only one transfer runs at a time; a second call returns at
        /// once with TransferAnswered still false.
        /// </summary>
        static bool OnTransferMeridianRoom;
        /// <summary>
        /// Set by TransferMeridianRoom and read by the sync loop right after, to decide whether to
        /// fetch and store the server timestamp.
        /// </summary>
        private bool TransferAnswered;
        private void TransferMeridianRoom()
        {
            TransferAnswered = false;
            if (OnTransferMeridianRoom)
                return;
            try
            {
                OnTransferMeridianRoom = true;

                // Stamps the document with the current UTC time before serializing, so the
                // uploaded XML carries the same time that is passed to the final call.
                MeridianRoomDoc.Root.SetAttributeValue("Timestamp", System.DateTime.UtcNow.ToString(CultureInfo.GetCultureInfo(1033)));
                DateTime stamp = DateTime.Parse(MeridianRoomDoc.Root.GetAttribute("Timestamp"), CultureInfo.GetCultureInfo(1033));


                
                byte[] fileBytes = System.Text.Encoding.UTF8.GetBytes(MeridianRoomDoc.ToString());
                fileBytes = Compress(fileBytes);
                string LockerAppID = null;
                if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                    LockerAppID = SoftwareLock.Locker.GetUnlockedLocker().AppID;




                // Uses the RoomID attribute, so the document must hold a valid GUID there or the
                // transfer ends in the catch block.
                var guid = new Guid(MeridianRoomDoc.Root.GetAttribute("RoomID"));

                var firstBuff = true;
                int totalLength = 0;
                // Splits the zipped bytes into chunks. For 40000 bytes it sends 16384 with the
                // start call, 16384 with an update and 7232 with the final call. For 32768 bytes
                // the second chunk equals bufferLength and goes as the final chunk.
                for (; totalLength < fileBytes.Length;)
                {
                    if ((fileBytes.Length - totalLength) > bufferLength)
                    {
                        byte[] buff = new byte[bufferLength];
                        for (int i = 0; i < buff.Length; i++)
                            buff[i] = fileBytes[totalLength++];
                        if (firstBuff)
                        {
                            var result = MeridianMenus.StartUpdateMeridianRoom(guid, "", SoftwareLock.Locker.GetWebDeviceID(), LockerAppID, ProductsUI.CredentialID, buff);
                            // A non-empty reply from the start call is a message to show the user;
                            // the transfer stops and still counts as answered.
                            if (!String.IsNullOrEmpty(result))
                            {
                                MessageBox.Show(result);
                                TransferAnswered = true;
                                return;
                            }
                            firstBuff = false;
                        }
                        else
                        {
                            MeridianMenus.UpdateMeridianRoom(guid, buff);
                        }
                    }
                    else
                    {
                        // The whole payload fits in one chunk, since a size of exactly 16384 also
                        // lands here, so it goes with the start call and an empty final call
                        // closes the transfer.
                        if (firstBuff)
                        {
                            // *** Equal or Less the Buffer for initial buffer
                            byte[] buff = new byte[fileBytes.Length - totalLength];
                            for (int i = 0; i < buff.Length; i++)
                                buff[i] = fileBytes[totalLength++];
                            var result = MeridianMenus.StartUpdateMeridianRoom(guid, "", SoftwareLock.Locker.GetWebDeviceID(), LockerAppID, ProductsUI.CredentialID, buff);
                            if (!String.IsNullOrEmpty(result))
                            {
                                MessageBox.Show(result);
                                TransferAnswered = true;
                                return;
                            }


                            buff = new byte[0];
                            MeridianMenus.FinalUpdateMeridianRoom(guid, this.Name, "", SoftwareLock.Locker.GetWebDeviceID(), LockerAppID, ProductsUI.CredentialID, buff, stamp);
                            TransferAnswered = true;
                        }
                        else
                        {

                            byte[] buff = new byte[fileBytes.Length - totalLength];
                            for (int i = 0; i < buff.Length; i++)
                                buff[i] = fileBytes[totalLength++];
                            var result = MeridianMenus.FinalUpdateMeridianRoom(guid, this.Name, "", SoftwareLock.Locker.GetWebDeviceID(), LockerAppID, ProductsUI.CredentialID, buff, stamp);
                            TransferAnswered = true;

                        }
                    }

                    
                }
            }
            catch (Exception)
            {
                
            }
            finally
            {
                OnTransferMeridianRoom = false;
            }
        }

        public event RefreshRestaurantRoomHandle Refresh;
        /// <summary>
        /// Hands out the live document, so designer edits change this object directly; assigned
        /// values are ignored.
        /// </summary>
        XDocument RestaurantRoomDesigner.IRestaurantRoom.RoomViews { get { return MeridianRoomDoc; } set { } }

        private static string _ServerURL;
        public static string ServerURL
        {
            get
            {
                _ServerURL = "https://roomsync.example/MeridianMenus.svc";
                return _ServerURL;
            }
        }

        /// <summary>
        /// Creates the service client once per instance and reuses it, pointing at the address from
        /// SoftwareLock.Locker.MeridianMenuServerURL with message and buffer limits of 65536 bytes.
        /// </summary>
        private MeridianConfigurator.WebMeridianMenusService.IMeridianMenus MeridianMenus
        {
            get
            {
                if (_MeridianMenus == null)
                {
                    BasicHttpBinding wsBinding = new BasicHttpBinding()
                    {
                        Name = "Name your binding here",
                        CloseTimeout = new TimeSpan(0, 1, 0),
                        OpenTimeout = new TimeSpan(0, 1, 0),
                        ReceiveTimeout = new TimeSpan(0, 10, 0),
                        SendTimeout = new TimeSpan(0, 1, 0),
                        AllowCookies = false,
                        BypassProxyOnLocal = false,
                        HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                        MaxBufferSize = 65536,
                        MaxBufferPoolSize = 524288,
                        MaxReceivedMessageSize = 65536,
                        MessageEncoding = WSMessageEncoding.Text,
                        TransferMode = TransferMode.Buffered,
                        UseDefaultWebProxy = true,
                    };
                    EndpointAddress endPointAddress = new EndpointAddress(SoftwareLock.Locker.MeridianMenuServerURL);
                    _MeridianMenus = new MeridianConfigurator.WebMeridianMenusService.MeridianMenusClient(wsBinding, endPointAddress);
                }
                return _MeridianMenus;
            }
        }

        /// <summary>
        /// Renaming updates the document attribute and the RRoom name, then persists both at once.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                if (MeridianRoomDoc != null)
                    MeridianRoomDoc.Root.SetAttributeValue("RoomName", value);
                if (RRoom != null)
                    (RRoom as ISharePersistObj).Name = value;
                UpdateDataBase();
            }
        }


        /// <summary>
        /// Serializes the whole document into RRoom.RoomViews and saves it; nothing is saved when
        /// no RRoom is attached.
        /// </summary>
        public void UpdateDataBase()
        {
            if (RRoom != null)
            {
                RRoom.RoomViews = MeridianRoomDoc.ToString();
                (RRoom as ISharePersistObj).Update();
            }

        }

        /// <summary>
        /// Replaces the layout with xmlString and gives each table item numbered 0 a new persisted
        /// RTable. An empty string keeps the layout but still raises Refresh, while any exception
        /// is ignored and skips Refresh.
        /// </summary>
        internal void Update(string xmlString)
        {
            try
            {
                bool saveStatus = false;
                if (!String.IsNullOrEmpty(xmlString))
                {
                    MeridianRoomDoc = XDocument.Parse(xmlString);
                    XElement root = MeridianRoomDoc.Root.Element("Root");
                    IEnumerable<XElement> designerItems = root.Elements("DesignerItems").Elements("DesignerItem");
                    foreach (var DesignerItem in designerItems)
                    {
                        XElement itemContent = null;
                        if (RRoom != null && DesignerItem.Element("Content") != null && !String.IsNullOrWhiteSpace(DesignerItem.Element("Content").Value))
                        {
                            itemContent = XElement.Parse(DesignerItem.Element("Content").Value);
                            if (itemContent.Name.LocalName == "Table" && itemContent.Attribute("TableNumber") != null)
                                if (int.Parse(itemContent.GetAttribute("TableNumber")) == 0)
                                {
                                    // Scans every persisted RTable, through a 1-based item
                                    // collection, for the highest resNumber. With tables 3 and 7
                                    // the new table becomes 8, named "Table 8".
                                    var set = (new RESTAURANTLib.RTableFactoryClass()) as IPersistentSet;
                                    IPsetItemCol psetItemCol = (IPsetItemCol)set.GetPsetItemCol();
                                    int maxnumber = 0;
                                    for (short i = 0; i < psetItemCol.Count(); i++)
                                    {
                                        var rtable = psetItemCol.Item((short)(i + 1)) as RTable;
                                        if (rtable != null)
                                            if (rtable.resNumber > maxnumber)
                                                maxnumber = rtable.resNumber;
                                    }
                                    RTable newTable = (new RTableClass() { resNumber = maxnumber + 1 }) as RTable;
                                    (newTable as ISharePersistObj).Update();

                                    // The new table starts in the Available state, and that state
                                    // is persisted before it is attached.
                                    ResourceState tableState = (new ResourceStateClass() { theCurrentState = State.Available }) as ResourceState;
                                    tableState.Update();
                                    newTable.theResourceState = tableState;

                                    RRoom.AddCommitedResource(newTable as RResource);



                                    newTable.AddCommitedResource(newTable as RResource);
                                    itemContent.SetAttributeValue("TableNumber", newTable.resNumber);
                                    itemContent.SetAttributeValue("TableName", "Table " + newTable.resNumber.ToString());
                                    // Writes the numbered XML back into Content, so ContainsTable
                                    // and UpdateNativeTables later see the real number.
                                    DesignerItem.Element("Content").Value = itemContent.ToString();


                                    saveStatus = true;
                                }


                        }
                    }
                    // When a number was assigned, Save marks the layout for upload after the
                    // 3-minute SaveTime wait.
                    if (saveStatus)
                        ((RestaurantRoomDesigner.IRestaurantRoom)this).Save();
                    UpdateDataBase();
                }
                if (Refresh != null)
                    Refresh(this);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets Timestamp to DateTime.MinValue, which the sync loop treats as needing upload, and
        /// SaveTime to now in UTC, which delays that upload until 3 minutes pass without a further
        /// save.
        /// </summary>
        void IRestaurantRoom.Save()
        {
            DateTime date = DateTime.Now.ToUniversalTime();
            MeridianRoomDoc.Root.SetAttributeValue("Timestamp", DateTime.MinValue);
            MeridianRoomDoc.Root.SetAttribute("SaveTime", date.ToString(CultureInfo.GetCultureInfo(1033)));
            UpdateDataBase();
        }
        void IRestaurantRoom.SaveAndSend()
        {
            // SaveTime is set 4 minutes in the past, beyond the 3-minute wait, so the next sync
            // pass, within about 12 seconds, uploads at once.
            DateTime date = DateTime.Now.ToUniversalTime() - TimeSpan.FromMinutes(4);
            MeridianRoomDoc.Root.SetAttributeValue("Timestamp", DateTime.MinValue);
            MeridianRoomDoc.Root.SetAttribute("SaveTime", date.ToString(CultureInfo.GetCultureInfo(1033)));
            UpdateDataBase();
        }

        IRRoom IRestaurantRoom.RRoom { get { return RRoom; } }

        /// <summary>
        /// Reads RoomID first, then stops the sync thread so it cannot upload the room again, then
        /// deletes the persisted room and finally asks the service to delete it by that GUID.
        /// </summary>
        internal void Delete()
        {
            string LockerAppID = null;
            if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                LockerAppID = SoftwareLock.Locker.GetUnlockedLocker().AppID;

            var guid = new Guid(MeridianRoomDoc.Root.GetAttribute("RoomID"));
            if (Thread != null)
                Thread.Abort();
            (RRoom as ISharePersistObj).Delete(1);

            MeridianMenus.DeleteMeridianRoom(guid, "", SoftwareLock.Locker.GetWebDeviceID(), LockerAppID, ProductsUI.CredentialID);
        }

        #endregion

    }
}
