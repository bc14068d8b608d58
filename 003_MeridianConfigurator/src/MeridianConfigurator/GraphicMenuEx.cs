/*
 * Wraps one graphic menu as an XmlDocument whose root attributes carry its identity and state
 * (MenuID, EditMenuID, Edit, Share, Timestamp, SaveTime), saved as an XML file under the app
 * config folder while the COM menu object keeps only the menu id. Each instance runs a background
 * loop that about every 30 seconds compares the local Timestamp with the server timestamp read
 * through a WCF client. It uploads the menu in compressed chunks when the local copy is newer, and
 * downloads it when the server copy is newer. Editing works on a copy: Edit creates a second menu
 * whose MenuID is the original's plus "_edit", and CommitChanges or AbortChanges delete that copy,
 * either take over its content or drop it, then save and upload the original. Whether saving,
 * uploading, downloading and UI locking happen depends on the Edit and Share attributes and on
 * whether the app runs outside the commerce platform.
 */
using CommerceSuite;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using MeridianConfigurator.WebMeridianMenusService;
using PRESISTENTCOMLib;
using SoftwareLock;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace MeridianConfigurator
{
    /// <summary>
    /// A menu's document, its COM record and its synchronization thread belong together in one
    /// instance; the static fields are shared by every instance.
    /// </summary>
    public class GraphicMenuEx
    {
        /// <summary>
        /// Background thread running SynchronizeProducts for this instance; the constructors
        /// replace it after waiting for any earlier loop to end.
        /// </summary>
        private Thread Thread;
        /// <summary>
        /// Live menu content; every property below reads or writes attributes of its root element,
        /// so it must be loaded before any of them is used.
        /// </summary>
        public XmlDocument GraphicMenuDoc;
        /// <summary>
        /// COM record of the menu; null for instances built from an XmlDocument alone, which
        /// changes how Save and Name behave.
        /// </summary>
        internal RESTAURANTLib.IRGraphicMenu RGraphicMenu;
        /// <summary>
        /// Service client cached by the MeridianMenus property, built on first use.
        /// </summary>
        private IMeridianMenus _MeridianMenus;
        private static string _ServerURL="";
        /// <summary>
        /// Static, so setting it pauses the periodic pass of every instance at once; the loops keep
        /// running and resume when it is cleared.
        /// </summary>
        public static bool SuspendSynchronization = false;
        /// <summary>
        /// Per instance; the loop checks it only after a full iteration, so setting it stops the
        /// thread within about a second plus any pass in progress.
        /// </summary>
        public bool StopSynchronization = false;
        private SynchroForm _SynchroForm;
        /// <summary>
        /// Static guard, so only one TransferGraphicMenu runs across all instances; a call made
        /// while it is set returns at once without uploading.
        /// </summary>
        private static bool OnTransferGraphicMenu=false;

        public event RefreshGraphicMenuHandle Refresh;

        /// <summary>
        /// Builds the instance around a COM menu record: a new default document when the record
        /// holds nothing, otherwise the document the record points to, then starts the
        /// synchronization loop.
        /// </summary>
        public GraphicMenuEx(RESTAURANTLib.IRGraphicMenu rGraphicMenu)
        {
            // Reading the property creates the synchronization form when running inside the
            // commerce platform.
            if (!ProductsUI.OutOfCommercePlatform)
            {
                var k = SynchroForm;
            }
            this.RGraphicMenu = rGraphicMenu;
            // An empty stream means the record was never saved, so a default single-page document
            // is built.
            if (string.IsNullOrEmpty(rGraphicMenu.GraphicsMenuStream))
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml("<Main ProductFontFamilyName=\"Microsoft Sans Serif\"  _ProductNextOID=\"1\" OID=\"1\" CategoryFontFamilyName=\"Microsoft Sans Serif\" CategoryFontSize=\"7.05882352941176\" CategoryFontColor=\"-16777216\" CategoryFontHeigh=\"7.99\" PriceFontFamilyName=\"Microsoft Sans Serif\" PriceFontSize=\"7.05882352941176\" PriceFontColor=\"-16777216\" PriceFontHeigh=\"7.99\" ProductFontSize=\"7.05882352941176\" ProductFontColor=\"-16777216\" ProductFontHeigh=\"7.99\" CommentsFontFamilyName=\"Microsoft Sans Serif\" CommentsFontSize=\"7.05882352941176\" CommentsFontColor=\"-16777216\" CommentsFontHeigh=\"7.99\"><Page><FirstColumn/><SecondColumn/></Page></Main>");
                document.DocumentElement.SetAttribute("ProductFontFamilyName", "Microsoft Sans Serif");
                // The template has no MenuID, so a fresh GUID is always assigned here; Save needs
                // it to name the file.
                string attribute = document.DocumentElement.GetAttribute("MenuID");
                if (string.IsNullOrEmpty(attribute))
                {
                    document.DocumentElement.SetAttribute("MenuID", System.Guid.NewGuid().ToString());
                }
                this.GraphicMenuDoc = document;
                // Save names the file from MenuID and writes that id back into the COM record.
                this.Save();
            }
            else
            {
                // Load picks either the file named by the stored id or, for long stream values,
                // inline XML.
                Load();
                while (Thread != null && Thread.IsAlive)
                    Thread.Sleep(500);
            }

            // Cleared before starting so the new loop does not exit after its first iteration.
            StopSynchronization = false;
            Thread =  new Thread(new ThreadStart(this.SynchronizeProducts));
            Thread.Start();


        }

        /// <summary>
        /// Set on the original while an edit copy exists; holds that copy's MenuID.
        /// </summary>
        public string EditMenuID 
        { 
            get 
            { 
                return this.GraphicMenuDoc.DocumentElement.GetAttribute("EditMenuID");
            } 
        }

        public string MenuID
        {
            get
            {
                return this.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID");
            }
        }

        /// <summary>
        /// MenuID with any "_edit" suffix removed, so an edit copy answers with the original's id.
        /// Reparsing through Guid returns the lowercase hyphenated form and throws FormatException
        /// when the rest is not a GUID.
        /// </summary>
        public string OrgMenuID 
        { 
            get 
            {
                if (this.MenuID.IndexOf("_edit") != -1)
                {
                    return System.Guid.Parse(this.MenuID.Replace("_edit", "")).ToString();
                }
                else 
                    return this.MenuID;
            } 
        }

        /// <summary>
        /// Compares with "True" as produced by bool.ToString; a missing attribute gives false.
        /// </summary>
        public bool IsEdit 
        { 
            get 
            {
                return this.GraphicMenuDoc.DocumentElement.GetAttribute("Edit") == true.ToString();
            } 
        }

        /// <summary>
        /// Opens an edit copy of this menu and returns it, or returns null when an edit copy
        /// already exists.
        /// </summary>
        public GraphicMenuEx Edit()
        {
            if (string.IsNullOrWhiteSpace(GraphicMenuDoc.DocumentElement.GetAttribute("EditMenuID")))
            {
                var s = new RESTAURANTLib.RGraphicMenuFactory();
                var rgm = s as IPersistentSet;
                var rgm1 =new RESTAURANTLib.RGraphicMenu();
                // The copy's COM record gets the original name with " - Edit" appended.
                rgm1.Name = this.Name + " - Edit";

                // With edit true the copy's MenuID becomes this MenuID plus "_edit" and it is
                // marked Edit="True".
                GraphicMenuEx graphicMenuEx = new GraphicMenuEx(rgm1, this, true);

                // Persists the new COM record so it exists alongside the original.
                rgm1.Update();
                // Links the original to its copy; from now on Save on the original returns early
                // inside the platform, and TransferGraphicMenu skips it.
                this.GraphicMenuDoc.DocumentElement.SetAttribute("EditMenuID", graphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
                // InternalSave is used because Save would now return early for both documents
                // inside the platform.
                this.InternalSave();
                graphicMenuEx.InternalSave();
                return graphicMenuEx;
            }

            return null;
        }

        /// <summary>
        /// Ends an edit session by taking over the edit copy's content; a null copy only clears the
        /// edit and share markers.
        /// </summary>
        internal void CommitChanges(GraphicMenuEx editGraphicMenuEx)
        {
            if (editGraphicMenuEx != null)
            {
                // Set so the copy's loop ends before its record is deleted.
                editGraphicMenuEx.StopSynchronization = true;
                editGraphicMenuEx.RGraphicMenu.Delete(1);
                editGraphicMenuEx.StopSynchronization = true;

                // Edit and Share are removed and the original MenuID is restored on the copy's
                // document, so the content taken over below carries this menu's identity.
                editGraphicMenuEx.GraphicMenuDoc.DocumentElement.RemoveAttribute("Edit");
                editGraphicMenuEx.GraphicMenuDoc.DocumentElement.RemoveAttribute("Share");
                editGraphicMenuEx.GraphicMenuDoc.DocumentElement.SetAttribute("MenuID", this.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
                // Replaces this content with the edited content, including the restored MenuID.
                this.GraphicMenuDoc.LoadXml(editGraphicMenuEx.GraphicMenuDoc.OuterXml);
                // Removed before saving, since Save returns early inside the platform while
                // EditMenuID is set.
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("EditMenuID");
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("Share");
                this.Save(false);

            }
            else
            {
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("Share");
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("EditMenuID");
                this.Save(false);
            }
            // This second Save empties Timestamp; TransferGraphicMenu then stamps the current UTC
            // time and uploads the committed menu.
            this.Save();
            this.TransferGraphicMenu();
        }

        /// <summary>
        /// Ends an edit session discarding the edit copy: its record is deleted and this content
        /// stays as it was, with only the edit and share markers cleared.
        /// </summary>
        internal void AbortChanges(GraphicMenuEx editGraphicMenuEx)
        {
            if (editGraphicMenuEx != null)
            {
                editGraphicMenuEx.StopSynchronization = true;
                editGraphicMenuEx.RGraphicMenu.Delete(1);
                editGraphicMenuEx.StopSynchronization = true;

                // These changes touch only the discarded copy's document; nothing from it is
                // loaded into this menu.
                editGraphicMenuEx.GraphicMenuDoc.DocumentElement.RemoveAttribute("Edit");
                editGraphicMenuEx.GraphicMenuDoc.DocumentElement.RemoveAttribute("Share");
                editGraphicMenuEx.GraphicMenuDoc.DocumentElement.SetAttribute("MenuID", this.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
                // EditMenuID must go before saving, otherwise Save returns early inside the
                // platform.
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("EditMenuID");
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("Share");
                this.Save(false);

            }
            else
            {
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("Share");
                this.GraphicMenuDoc.DocumentElement.RemoveAttribute("EditMenuID");
                this.Save(false);
            }
            // Save empties Timestamp before TransferGraphicMenu re-stamps and uploads the
            // unchanged original.
            this.Save();
            this.TransferGraphicMenu();
        }


        /// <summary>
        /// Builds the instance from a COM record, copying copyGraphicMenu's content when the record
        /// is empty; edit selects whether the copy gets a new GUID or becomes the "_edit" copy of
        /// the source.
        /// </summary>
        public GraphicMenuEx(RESTAURANTLib.IRGraphicMenu rGraphicMenu, GraphicMenuEx copyGraphicMenu, bool edit = false)
        {
            if (!ProductsUI.OutOfCommercePlatform)
            {
                var k = SynchroForm;
            }
            this.RGraphicMenu = rGraphicMenu;
            // A record that already points to a document keeps it; the source menu is then
            // ignored.
            if (string.IsNullOrEmpty(rGraphicMenu.GraphicsMenuStream))
            {
                XmlDocument document = new XmlDocument();
                // Copies through OuterXml so the two documents share no nodes.
                document.LoadXml(copyGraphicMenu.GraphicMenuDoc.OuterXml);
                document.DocumentElement.SetAttribute("ProductFontFamilyName", "Microsoft Sans Serif");
                if (!edit)
                {
                    // A plain copy is a separate menu with its own id.
                    document.DocumentElement.SetAttribute("MenuID", System.Guid.NewGuid().ToString());
                }
                else
                {
                    // Example: source MenuID G gives G_edit here, so Save writes the file "<G in N
                    // format>_edit.xml" and OrgMenuID still returns G.
                    document.DocumentElement.SetAttribute("MenuID", copyGraphicMenu.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID") + "_edit");
                    document.DocumentElement.SetAttribute("Edit", true.ToString());
                }
                this.GraphicMenuDoc = document;
                this.Save();
            }
            else
            {
                // The record already holds a document, so it is loaded instead of copied.
                Load();
                if (!ProductsUI.OutOfCommercePlatform)
                {
                    Thread = new Thread(new ThreadStart(this.SynchronizeProducts));
                    Thread.Start();
                }
                // The loop ends only when stopped, so it is told to stop before it is waited for.
                StopSynchronization = true;
                while (Thread != null && Thread.IsAlive)
                    Thread.Sleep(500);
            }
            // Cleared so the loop started next runs until stopped.
            StopSynchronization = false;
            Thread = new Thread(new ThreadStart(this.SynchronizeProducts));
            Thread.Start();

        }

        /// <summary>
        /// Builds an instance for a document that has no COM record; Save then writes back to the
        /// file the document was loaded from.
        /// </summary>
        public GraphicMenuEx(XmlDocument graphicMenuDocument)
        {
            if (!ProductsUI.OutOfCommercePlatform)
            {
                var k = SynchroForm;
            }
            this.GraphicMenuDoc = graphicMenuDocument;
            var MenuID = GraphicMenuDoc.DocumentElement.GetAttribute("MenuID");

            // Thread is still null in a new instance, so this wait only matters if a loop were
            // already assigned.
            while (Thread != null && Thread.IsAlive)
                Thread.Sleep(500);
            StopSynchronization = false;

            // Outside the commerce platform no synchronization loop is started for this kind of
            // instance.
            if (!ProductsUI.OutOfCommercePlatform)
            {
                Thread = new Thread(new ThreadStart(this.SynchronizeProducts));
                Thread.Start();
            }

        }

        /// <summary>
        /// Lazily creates the menus service client on first use and caches it per instance.
        /// </summary>
        private IMeridianMenus MeridianMenus
        {
            get
            {
                if (this._MeridianMenus == null)
                {
                    // Text-encoded buffered HTTP binding: one-minute open, close and send
                    // timeouts, ten-minute receive timeout, and messages up to 65536 bytes.
                    var bhb = new BasicHttpBinding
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
                        UseDefaultWebProxy = true
                    };
                    // The endpoint comes from the software lock settings, not from ServerURL.
                    var endpointAddress = new EndpointAddress(SoftwareLock.Locker.MeridianMenuServerURL);
                    _MeridianMenus = new MeridianConfigurator.WebMeridianMenusService.MeridianMenusClient(bhb, endpointAddress);
                }
                return _MeridianMenus;
            }
        }

        /// <summary>
        /// Each read resets the static field to a fixed address and returns it.
        /// </summary>
        public static string ServerURL
        {
            get
            {
                _ServerURL = "https://menus-manager.example/MeridianMenus.svc";
                return _ServerURL;
            }
        }

        /// <summary>
        /// True only for an edit copy whose shared state matches the mode: not shared inside the
        /// commerce platform, or shared outside it; the loop uploads only in this case.
        /// </summary>
        public bool UpdateWebFiles
        {
            get
            {
                return ((IsEdit) && ((!IsShared && !ProductsUI.OutOfCommercePlatform) || (IsShared && ProductsUI.OutOfCommercePlatform)));
            }
        }


        /// <summary>
        /// Body of the background loop: it wakes every second and, when not suspended, runs one
        /// pass after more than 30 seconds since the last, uploading, downloading or doing nothing.
        /// </summary>
        internal void SynchronizeProducts()
        {
            // Stops this loop when the first open form closes; every loop started adds its own
            // handler.
            Application.OpenForms[0].FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GraphicMenuEx_FormClosed);
            // Start time of the current 30-second wait; the first pass comes about 31 seconds
            // after the loop starts.
            DateTime menuLocalTime = DateTime.Now;
            do
            {
                Thread.Sleep(1000);
                if (!SuspendSynchronization)
                {
                    // More than 0.5 minutes must pass since the last pass; a pass resets this at
                    // its end.
                    if ((DateTime.Now - menuLocalTime).TotalMinutes > 0.5)
                    {
                        var n = Name;
                        var EMenuID =  EditMenuID;
                        var isEdit = IsEdit;
                        var isShared = IsShared;
                        var updateWebFile = UpdateWebFiles;
                        var ind = 0;
                        // With no Timestamp the local time counts as now, which makes the local
                        // menu look newer than any earlier server stamp.
                        DateTime menuTime = DateTime.UtcNow;
                        if (!string.IsNullOrEmpty(GraphicMenuDoc.DocumentElement.GetAttribute("Timestamp")))
                        {
                            menuTime = DateTime.Parse(GraphicMenuDoc.DocumentElement.GetAttribute("Timestamp"),
                                CultureInfo.GetCultureInfo(1033));
                            // Shifts the parsed value by the gap between its local and UTC time,
                            // so it can be compared with the server value. For example, at UTC+2 a
                            // parsed 14:00 is 12:00 UTC, so 2 hours are added.
                            menuTime = menuTime.Add(menuTime - menuTime.ToUniversalTime());
                        }
                        // SaveTime is written in UTC by Save and InternalSave.
                        if (!string.IsNullOrEmpty(GraphicMenuDoc.DocumentElement.GetAttribute("SaveTime")))
                        {
                            var saveTimeMenuTime = DateTime.Parse(GraphicMenuDoc.DocumentElement.GetAttribute("SaveTime"),
                                CultureInfo.GetCultureInfo(1033));
                            // A save within the last minute skips the pass; continue jumps to the
                            // loop condition without resetting menuLocalTime, so the check repeats
                            // each second until the minute is over.
                            if (DateTime.Now.ToUniversalTime() - saveTimeMenuTime < TimeSpan.FromMinutes(1))
                                continue;
                        }

                        try
                        {
                            // The server is asked with OrgMenuID, so an edit copy compares against
                            // the original's server record.
                            DateTime menuDBTimeStamp = MeridianMenus.GetGraphicMenuTimestamp(new Guid(OrgMenuID));
                            // Uploads only for edit copies allowed by UpdateWebFiles, and only
                            // inside the platform.
                            if (UpdateWebFiles)
                            {
											    // Uploads when the local stamp is more than 2
											    // minutes ahead of the server's. Example: Timestamp
											    // cleared by a save, so local is now; a server stamp
											    // 10 minutes old gives 10 minutes, above 2, so the
											    // menu is sent.
											    if ((menuTime.ToUniversalTime() - menuDBTimeStamp.ToUniversalTime()).TotalMinutes > 2 &&!ProductsUI.OutOfCommercePlatform)
                                    {
                                        TransferGraphicMenu();
                                        menuLocalTime = DateTime.Now;
                                        try
                                        {
                                            // Stores the server's new stamp so the next pass sees
                                            // the two as equal and does not upload again; a
                                            // failure here is ignored.
                                            menuDBTimeStamp = MeridianMenus.GetGraphicMenuTimestamp(new Guid(OrgMenuID));
                                            GraphicMenuDoc.DocumentElement.SetAttribute("Timestamp",
                                                menuDBTimeStamp.ToUniversalTime().ToString(CultureInfo.GetCultureInfo(1033)));
                                            this.Save(false);
                                        }
                                        catch (Exception ex) { }
                                    }
                            }
                            // Downloads when the server is more than 30 seconds ahead, or when the
                            // menu has no Timestamp yet.
                            if ((menuDBTimeStamp.ToUniversalTime() - menuTime.ToUniversalTime()).TotalMinutes > 0.5 || string.IsNullOrEmpty(GraphicMenuDoc.DocumentElement.GetAttribute("Timestamp")))
                            {
                                // Downloading happens only inside the commerce platform and only
                                // for a shared edit copy.
                                if (!ProductsUI.OutOfCommercePlatform)
                                {
                                    if (IsEdit && IsShared)
                                    {
                                        using (var wc = new WebClient())
                                        {
                                            // The file is looked up by this document's own MenuID
                                            // under the MenusStorageURL setting.
                                            var uri = string.Format(
                                                System.Configuration.ConfigurationManager.AppSettings["MenusStorageURL"] + "meridiangraphictmenus/{0}.zpl",
                                                GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
                                            var dwl = wc.DownloadData(uri);
                                            dwl = WebMenuConfigForm.DeCompress(dwl);
                                            var s = Encoding.UTF8.GetString(dwl, 0, dwl.Length);
                                            var doc = new XmlDocument();
                                            doc.LoadXml(s);
                                            // The downloaded document replaces the local one and
                                            // gets the server stamp, so the next pass sees no gap.
                                            this.GraphicMenuDoc = doc;
                                            this.GraphicMenuDoc.DocumentElement.SetAttribute("Timestamp",
                                                menuDBTimeStamp.ToUniversalTime().ToString(CultureInfo.GetCultureInfo(1033)));
                                            // InternalSave because Save returns early for a shared
                                            // edit copy inside the platform; false keeps the
                                            // Timestamp just set.
                                            this.InternalSave(false);
                                        }
                                    }
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            try
                            {
                                // WriteAllLines replaces the log, so only the latest pass error is
                                // kept there; a failing write is ignored.
                                File.WriteAllLines(AppRegistry.AppConfigFolder+ "\\GraphicMenuExOut.txt", new string[] { "error " + ex.Message });
                            }
                            catch (Exception exc) { }
                        }
                        // Reached after every completed pass, including failed ones, so the next
                        // try waits another 30 seconds.
                        menuLocalTime = DateTime.Now;
                    }
                }
            }
            while (!StopSynchronization);
        }

        /// <summary>
        /// Lets the loop end when the first form closes.
        /// </summary>
        private void GraphicMenuEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopSynchronization = true;
        }

        /// <summary>
        /// Lazily creates one synchronization form per instance; the constructors read it to make
        /// it exist.
        /// </summary>
        private SynchroForm SynchroForm
        {
            get
            {
                if (_SynchroForm == null)
                {
                    _SynchroForm = new SynchroForm();
                }
                return _SynchroForm;
            }
        }



        /// <summary>
        /// Static lock object, so Compress calls from every instance run one at a time and never
        /// share the scratch file.
        /// </summary>
        private static string CompressLock = "";
        /// <summary>
        /// Returns the buffer packed as a zip archive with one entry named "data", built through a
        /// file in the app config folder and read back.
        /// </summary>
        private static byte[] Compress(byte[] buffer)
        {
			lock (CompressLock)
            {
                // FileMode.Create truncates any earlier content of the scratch file.
                var fileStream = File.Open(AppRegistry.AppConfigFolder + @"\data", FileMode.Create, FileAccess.Write,
                    FileShare.Write);
                var s = new ZipOutputStream(fileStream);
                // Compression level 2 of the 0 to 9 range.
                s.SetLevel(2);
                var zipEntry = new ZipEntry("data");
                s.PutNextEntry(zipEntry);
                s.Write(buffer, 0, buffer.Length);
                s.Finish();
                s.Close();
                fileStream.Close();
                // The finished archive is read back whole; the returned array is the archive, not
                // the input.
                fileStream = File.Open(AppRegistry.AppConfigFolder + @"\data", FileMode.Open, FileAccess.Read);
                buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, buffer.Length);
                fileStream.Close();
            }
            return buffer;
        }

        /// <summary>
        /// Tells the UI whether editing this menu is blocked: inside the platform for any non-edit
        /// menu or any shared menu, and in every mode while an edit copy is open.
        /// </summary>
        public bool LockUI
        {
            get
            {
                if (!ProductsUI.OutOfCommercePlatform && !IsEdit)
                    return true;
                if (!ProductsUI.OutOfCommercePlatform && IsShared)
                    return true;
                if (!string.IsNullOrWhiteSpace(EditMenuID))
                    return true;

                return false;
            }
        }


        /// <summary>
        /// Upload chunk size, 16384 bytes.
        /// </summary>
        private const int bufferLength = 4 * 4096;

        /// <summary>
        /// Uploads the menu to the service: stamps Timestamp with the current UTC time, serializes
        /// and compresses the document, and sends the bytes in chunks through a start, update,
        /// final sequence.
        /// </summary>
        internal void TransferGraphicMenu()
        {
            // Returns without work while another upload runs in any instance.
            if (OnTransferGraphicMenu)
                return;
            try
            {
                // Set inside the try so the finally clears it on every return path below.
                OnTransferGraphicMenu = true;
            
                // A shared menu inside the platform is never uploaded from here.
                if (IsShared && !ProductsUI.OutOfCommercePlatform)
                    return;
                // For MenuID G, an EditMenuID of G_edit means an edit copy is open, so the
                // original is not uploaded until the edit ends.
                if (GraphicMenuDoc.DocumentElement.GetAttribute("EditMenuID") == GraphicMenuDoc.DocumentElement.GetAttribute("MenuID") + "_edit")
                    return;
                try
                { File.AppendAllLines(AppRegistry.AppConfigFolder + "\\GraphicMenuExOut.txt", new string[] { "TransferGraphicMenu "+Name }); }
                catch (Exception ex) { }
                // This stamp is stored in the document before it is serialized, so the uploaded
                // XML carries it too.
                GraphicMenuDoc.DocumentElement.SetAttribute("Timestamp",
                            DateTime.UtcNow.ToString(CultureInfo.GetCultureInfo(1033)));
                // Read back through the same culture so the value passed to the final call matches
                // the stored text.
                var ts = DateTime.Parse(GraphicMenuDoc.DocumentElement.GetAttribute("Timestamp"), CultureInfo.GetCultureInfo(1033));
                var m = new MemoryStream();

                // The document is saved to memory and read back as text before UTF-8 encoding.
                GraphicMenuDoc.Save(m);

                m.Position = 0;
                TextReader txtR = new StreamReader(m);
                var txt = txtR.ReadToEnd();
                var name = Name;
                var bin = Encoding.UTF8.GetBytes(txt);
                bin = Compress(bin);
                // The upload goes under OrgMenuID, so an edit copy replaces the original's server
                // record.
                var restaurantId = new Guid(OrgMenuID);
                var first = true;
                // The index advances inside the copy loops. Example with 40000 bytes: 16384 sent
                // by the start call, 16384 by an update call, then the final call carries the last
                // 7232. With 10000 bytes the start call carries all and the final call an empty
                // array.
                for (var i = 0; i < bin.Length; i = i)
                {
                    // Only remainders larger than one chunk take this branch; exactly 16384 left
                    // goes to the last-chunk branches.
                    if (bin.Length - i > bufferLength)
                    {
                        var cbin = new byte[bufferLength];
                        for (var k = 0; k < cbin.Length; k++)
                            cbin[k] = bin[i++];
                              // The first full chunk opens the upload; later full chunks are
                              // appended by UpdateGraphicMenu.
                              if (first)
                              {
                                string appID = "";
                                if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                                    appID = SoftwareLock.Locker.GetUnlockedLocker().AppID;
                                // A non-empty result is an error text from the service; it is
                                // shown and the upload stops before the final call.
                                var eRes = MeridianMenus.StartUpdateGraphicMenu(restaurantId, "", SoftwareLock.Locker.GetWebDeviceID(), appID, ProductsUI.CredentialID, cbin);
                                  if (!string.IsNullOrEmpty(eRes))
                                  {
                                    MessageBox.Show(eRes);
                                    return;
                                  }
                                  first = false;
                              }
                              else
                                  MeridianMenus.UpdateGraphicMenu(restaurantId, cbin);
                    }
                    else if (first)
                    {
                        // Whole menu fits in one chunk: it is sent with the start call, and the
                        // final call follows with no data.
                        var cbin = new byte[bin.Length - i];
                        for (var k = 0; k < cbin.Length; k++)
                            cbin[k] = bin[i++];
                        string appID = "";
                        if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                            appID = SoftwareLock.Locker.GetUnlockedLocker().AppID;
                        var eRes = MeridianMenus.StartUpdateGraphicMenu(restaurantId, "", SoftwareLock.Locker.GetWebDeviceID(), appID, ProductsUI.CredentialID, cbin);
                        if (!string.IsNullOrEmpty(eRes))
                        {
                            MessageBox.Show(eRes);
                            return;
                        }
                        // The final call needs no more data but still passes the timestamp and
                        // name.
                        cbin = new byte[0];
                        MeridianMenus.FinalUpdateGraphicMenu(restaurantId, Name, "", SoftwareLock.Locker.GetWebDeviceID(), appID, ProductsUI.CredentialID, cbin, ts);
                    }
                    else
                    {
                        // Last part of a multi-chunk upload, sent with the final call and the
                        // timestamp.
                        var cbin = new byte[bin.Length - i];
                        for (var k = 0; k < cbin.Length; k++)
                            cbin[k] = bin[i++];
                        string appID = "";
                        if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                            appID = SoftwareLock.Locker.GetUnlockedLocker().AppID;
                        var eRes = MeridianMenus.FinalUpdateGraphicMenu(restaurantId, Name, "", SoftwareLock.Locker.GetWebDeviceID(), appID, ProductsUI.CredentialID, cbin, ts);
                    }

                }
                // Logged only when the loop completes; the error returns above skip it.
                try
                { File.AppendAllLines(AppRegistry.AppConfigFolder + "\\GraphicMenuExOut.txt", new string[] { "End of TransferGraphicMenu " + Name}); }
                catch (Exception ex) { }
            }
            catch(Exception ex)
            {
                // If this log write fails, that failure is rethrown to the caller; the finally
                // still clears the guard.
                try
                { File.AppendAllLines(AppRegistry.AppConfigFolder + "\\GraphicMenuExOut.txt", new string[] { "TransferGraphicMenu "+ex.Message }); }
                catch (Exception exc) { throw; }
            }
            finally
            {
                // Cleared on every exit so later transfers can run.
                OnTransferGraphicMenu = false;
            }
        }

        
        /// <summary>
        /// Saves the document to its file and points the COM record at it; inside the platform it
        /// returns without saving for a shared edit copy or while an edit copy is open.
        /// </summary>
        public void Save(bool ClearTimeStamp=true)
        {
            // Outside the commerce platform the two early-return cases do not apply.
            if (!ProductsUI.OutOfCommercePlatform)
            {
                if ((IsEdit && IsShared) || !string.IsNullOrWhiteSpace(EditMenuID))
                    return;
            }


            // Without a COM record only instances outside the platform are saved, by writing back
            // to the loaded file.
            if (RGraphicMenu != null)
            {
                try
                {
                    // SaveTime is UTC; the loop skips passes for one minute after it.
                    DateTime menuTimeStamp = DateTime.Now.ToUniversalTime();
                    GraphicMenuDoc.DocumentElement.SetAttribute("SaveTime",
                    menuTimeStamp.ToString(CultureInfo.GetCultureInfo(1033)));
                    // Clearing Timestamp makes the loop treat the local menu as newer or
                    // unsynchronized on its next pass.
                    if (ClearTimeStamp)
                        GraphicMenuDoc.DocumentElement.SetAttribute("Timestamp", "");
                    this.RGraphicMenu.Name = this.RGraphicMenu.Name;
                    // Files live in a GraphicMenu folder under the app config folder, created on
                    // demand.
                    string str = AppRegistry.AppConfigFolder + @"\GraphicMenu\";
                    if (!Directory.Exists(str))
                    {
                        Directory.CreateDirectory(str);
                    }
                    // MenuID decides the file name. Example: G_edit is saved as G in 32-digit N
                    // format plus "_edit.xml"; a plain G as G plus ".xml". Any other id makes
                    // Guid.Parse throw, which is rethrown.
                    var mid = GraphicMenuDoc.DocumentElement.GetAttribute("MenuID");
                    lock (this)
                    {

                        if (mid.IndexOf("_edit") != -1)
                        {
                            Guid gid = System.Guid.Parse(mid.Replace("_edit", ""));
                            GraphicMenuDoc.Save(str + gid.ToString("N") + @"_edit.xml");
                        }
                        else
                        {
                            Guid gid = System.Guid.Parse(mid);
                            GraphicMenuDoc.Save(str + gid.ToString("N") + ".xml");
                        }
                    }
                    // The record stores only the id, which Load later turns back into the file
                    // path.
                    this.RGraphicMenu.GraphicsMenuStream = mid.ToString();
                    ((PRESISTENTCOMLib.ISharePersistObj)this.RGraphicMenu).Update();
                }
                catch (Exception exception)
                {
                    throw;
                }
            
            }
            else if (ProductsUI.OutOfCommercePlatform)
            {
                // BaseURI is where the document was loaded from, so this overwrites that file.
                GraphicMenuDoc.Save(new Uri(GraphicMenuDoc.BaseURI).LocalPath);
            }
         }

        /// <summary>
        /// Same as Save without its early-return checks, so edit copies and menus with an open edit
        /// copy can still be written; does nothing without a COM record.
        /// </summary>
        internal void InternalSave(bool ClearTimeStamp = true)
        {


            // Stamping and file naming match Save exactly.
            if (RGraphicMenu != null)
            {
                try
                {
                    DateTime menuTimeStamp = DateTime.Now.ToUniversalTime();
                    GraphicMenuDoc.DocumentElement.SetAttribute("SaveTime",
                    menuTimeStamp.ToString(CultureInfo.GetCultureInfo(1033)));
                    if (ClearTimeStamp)
                        GraphicMenuDoc.DocumentElement.SetAttribute("Timestamp", "");
                    this.RGraphicMenu.Name = this.RGraphicMenu.Name;
                    string str = AppRegistry.AppConfigFolder + @"\GraphicMenu\";
                    if (!Directory.Exists(str))
                    {
                        Directory.CreateDirectory(str);
                    }
                    var mid = GraphicMenuDoc.DocumentElement.GetAttribute("MenuID");
                    lock (this)
                    {

                        if (mid.IndexOf("_edit") != -1)
                        {
                            Guid gid = System.Guid.Parse(mid.Replace("_edit", ""));
                            GraphicMenuDoc.Save(str + gid.ToString("N") + @"_edit.xml");
                        }
                        else
                        {
                            Guid gid = System.Guid.Parse(mid);
                            GraphicMenuDoc.Save(str + gid.ToString("N") + ".xml");
                        }
                    }
                    this.RGraphicMenu.GraphicsMenuStream = mid.ToString();
                    ((PRESISTENTCOMLib.ISharePersistObj)this.RGraphicMenu).Update();
                }
                catch (Exception exception)
                {
                    throw;
                }

            }
        }


        /// <summary>
        /// Fills GraphicMenuDoc from the COM record: a short stream value is an id naming a file, a
        /// longer one is the XML itself.
        /// </summary>
        public void Load()
        {
            // Values under 1000 characters are taken as a menu id, possibly with "_edit".
            if ((this.RGraphicMenu != null) && (!string.IsNullOrWhiteSpace(this.RGraphicMenu.GraphicsMenuStream)) && (this.RGraphicMenu.GraphicsMenuStream.Length < 1000))
            {
                try
                {
                    string cDir = AppRegistry.AppConfigFolder + @"\GraphicMenu\";
                    if (!Directory.Exists(cDir))
                    {
                        Directory.CreateDirectory(cDir);
                    }
                    // The file name is built the same way Save builds it, so a saved menu loads
                    // from the same path.
                    string m = this.RGraphicMenu.GraphicsMenuStream;
                    if (m.IndexOf("_edit") != -1)
                    {
                        Guid gid = System.Guid.Parse(m.Replace("_edit", ""));
                        GraphicMenuDoc = new XmlDocument();
                        GraphicMenuDoc.Load(cDir + gid.ToString("N") + "_edit.xml");
                    }
                    else
                    {
                        Guid gid = System.Guid.Parse(m);
                        GraphicMenuDoc = new XmlDocument();
                        GraphicMenuDoc.Load(cDir + gid.ToString("N") + ".xml");
                    }
                }
                catch (Exception exception)
                {
                    throw;
                }
            }
                else if (this.RGraphicMenu != null && !string.IsNullOrWhiteSpace(this.RGraphicMenu.GraphicsMenuStream))
                {
                    // Inline XML is loaded and saved at once, which moves it to a file and
                    // replaces the stream with the id.
                    XmlDocument graphicMenuDoc = new XmlDocument();
                    graphicMenuDoc.LoadXml(this.RGraphicMenu.GraphicsMenuStream);
                    this.GraphicMenuDoc = graphicMenuDoc;
                    this.Save();
                }
        }


        /// <summary>
        /// Name comes from the COM record when present, otherwise from the document's Name
        /// attribute, or "Graphic Menu" when that is missing or empty.
        /// </summary>
        public string Name
        {
            get
			{
                if (RGraphicMenu != null)
    				return this.RGraphicMenu.Name;
                string p=this.GraphicMenuDoc.DocumentElement.GetAttribute("Name");
                if (string.IsNullOrEmpty(p))
                    return "Graphic Menu";
                else
                    return p;
            }

            // The attribute is always updated; the COM record only inside the platform and only
            // when the name differs, and then it is persisted at once.
            set
            {
                GraphicMenuDoc.DocumentElement.SetAttribute("Name", value);
                if ((!ProductsUI.OutOfCommercePlatform) && RGraphicMenu != null && (RGraphicMenu.Name != value))
                {
                    this.RGraphicMenu.Name = value;
                    ((PRESISTENTCOMLib.ISharePersistObj)this.RGraphicMenu).Update();
                }
            }
        }

        /// <summary>
        /// Compares with "True"; a missing Share attribute gives false.
        /// </summary>
        public bool IsShared
        {
            get
            {
                return this.GraphicMenuDoc.DocumentElement.GetAttribute("Share")== true.ToString();
            }
        }

        /// <summary>
        /// Replaces the content from an XML string and saves it, then raises Refresh. An empty
        /// string skips the replace but still raises Refresh; any exception, from parsing, saving
        /// or a handler, is caught and discarded.
        /// </summary>
        internal void Update(string xmlString)
        {
            try
            {
                if (!string.IsNullOrEmpty(xmlString))
                {
                    XmlDocument productDoc = new XmlDocument();
                    productDoc.LoadXml(xmlString);
                    this.GraphicMenuDoc = productDoc;
                    this.Save();
                }
                if (this.Refresh != null)
                    this.Refresh(this);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Removes the menu from the service and deletes its COM record, after stopping the loop.
        /// </summary>
        public void Delete()
        {
            string appID = null;
            if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                appID = SoftwareLock.Locker.GetUnlockedLocker().AppID;
            // Parsed from the raw MenuID, so an id with "_edit" throws here before anything is
            // deleted.
            Guid restaurantId = new Guid(GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
            // Aborting the loop first means no further pass runs for this menu.
            this.Thread.Abort();
            // The service call comes before the COM delete; if it throws, the COM record stays.
            MeridianMenus.DeleteGraphicMenu(restaurantId, "", SoftwareLock.Locker.GetWebDeviceID(), appID, ProductsUI.CredentialID);

            ((PRESISTENTCOMLib.ISharePersistObj)this.RGraphicMenu).Delete(1);

        }

        /// <summary>
        /// Marks the menu shared and writes the file directly, without SaveTime, Timestamp changes
        /// or a COM update.
        /// </summary>
        internal void Shared()
        {
            // Written as "True", which IsShared compares against.
            this.GraphicMenuDoc.DocumentElement.SetAttribute("Share", true.ToString());
            string str = AppRegistry.AppConfigFolder + @"\GraphicMenu\";
            if (!Directory.Exists(str))
            {
                Directory.CreateDirectory(str);
            }
            // Same file naming as Save, so Load finds the shared state afterwards.
            var mid = GraphicMenuDoc.DocumentElement.GetAttribute("MenuID");
            lock (this)
            {

                if (mid.IndexOf("_edit") != -1)
                {
                    Guid gid = System.Guid.Parse(mid.Replace("_edit", ""));
                    GraphicMenuDoc.Save(str + gid.ToString("N") + @"_edit.xml");
                }
                else
                {
                    Guid gid = System.Guid.Parse(mid);
                    GraphicMenuDoc.Save(str + gid.ToString("N") + ".xml");
                }
            }
        }

        /// <summary>
        /// Clears the shared mark and writes the file the same direct way as Shared.
        /// </summary>
        internal void UnShared()
        {
            // Removing the attribute makes IsShared false.
            this.GraphicMenuDoc.DocumentElement.RemoveAttribute("Share");
            string str = AppRegistry.AppConfigFolder + @"\GraphicMenu\";
            if (!Directory.Exists(str))
            {
                Directory.CreateDirectory(str);
            }
            var mid = GraphicMenuDoc.DocumentElement.GetAttribute("MenuID");
            lock (this)
            {

                if (mid.IndexOf("_edit") != -1)
                {
                    Guid gid = System.Guid.Parse(mid.Replace("_edit", ""));
                    GraphicMenuDoc.Save(str + gid.ToString("N") + @"_edit.xml");
                }
                else
                {
                    Guid gid = System.Guid.Parse(mid);
                    GraphicMenuDoc.Save(str + gid.ToString("N") + ".xml");
                }
            }
        }
    }
}
