/*
 * Keeps the settings file and the three language text files for the LIM_RE410 model beside the
 * running executable, and answers user-interface requests from them. The constructor works out
 * four file paths from the executable's folder. It then rebuilds each XML file whose VERSION
 * element differs from the assembly's product version, and reads the chosen language from the
 * settings file into Language_Selected. Get_Translation_Phrase later opens the language file named
 * by Language_Selected and returns the text of the element whose tag matches the requested key,
 * while Set_Language_Selected rewrites LANG_CHOSEN and that field together. Separate helpers turn
 * image files into WPF bitmaps with a drop shadow and attach tooltips with fixed timing.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;

using MessageBox = System.Windows.Forms.MessageBox;

namespace LIM_RE410_NSP
{
    /// <summary>
    /// One instance owns the file paths and the current language, and every lookup depends on that
    /// state, so it must be constructed before any text is requested. Construction changes the
    /// disk: it may delete and rewrite the four XML files. Failures inside those file steps are
    /// shown in a warning box rather than thrown, so the constructor carries on to the next file
    /// and to reading the language.
    /// </summary>
    public class LIM_RE410_Functions
    {

        /// <summary>
        /// The values are numbered explicitly, so each name keeps its integer value even if entries
        /// are reordered. Within this class only LIM_RE410 is read, and only through ToString,
        /// which yields the member name used as the prefix of every file name.
        /// </summary>
        public enum Device_Models
        {
            /// <summary>
            /// Zero is the default value of any Device_Models variable that has not been assigned.
            /// </summary>
            NONE = 0,
            THU1102 = 1,
            THP1217 = 2,
            TDU1218 = 3,
            TDU1219 = 4,
            WGW1104 = 5,
            LIM_RE410 = 6,

        }

        /// <summary>
        /// Full paths of the four XML files, set once in the constructor and not changed
        /// afterwards. Settings_File_path is reused by the language get and set methods. The three
        /// language paths serve only the Create calls at construction, because
        /// Get_Translation_Phrase builds its own path from Language_Selected.
        /// </summary>
        private string Settings_File_path;
        private string English_File_path;
        private string Portugues_File_path;
        private string Spanish_File_path;

        /// <summary>
        /// Folder of the running executable, returned by Path.GetDirectoryName without a trailing
        /// separator; every file name is joined to it with an explicit backslash.
        /// </summary>
        private string appPath;
        /// <summary>
        /// Product version string compared as exact text: a file is kept only when its VERSION
        /// element holds this same string, so even a change of letters or spacing forces every file
        /// to be rebuilt.
        /// </summary>
        private string AssemblyVersion;
        /// <summary>
        /// Name of the current language; lookups use it uppercased as the language file suffix.
        /// Because the field is public it can be assigned directly, which changes lookups at once
        /// but leaves the settings file as it was. Set_Language_Selected updates both.
        /// </summary>
        public string Language_Selected;

        /// <summary>
        /// ToString on the enum member gives the text LIM_RE410, so the settings file becomes
        /// LIM_RE410_Settings.xml and the English file LIM_RE410_ENGLISH.xml.
        /// </summary>
        private string Model = Device_Models.LIM_RE410.ToString();

        /// <summary>
        /// Each suffix starts with an underscore because it is appended directly after Model. A
        /// language suffix must equal an underscore plus the uppercased language name, since
        /// Get_Translation_Phrase rebuilds the name that way: Português uppercases to PORTUGUÊS,
        /// giving LIM_RE410_PORTUGUÊS.xml, which is the file written below.
        /// </summary>
        private string Settings_file = "_Settings.xml";
        private string English_file = "_ENGLISH.xml";
        private string Portugues_file = "_PORTUGUÊS.xml";
        private string Spanish_file = "_ESPAÑOL.xml";

        /// <summary>
        /// Values are in milliseconds, as ToolTipService expects. A tooltip appears after 300 ms of
        /// hovering and closes after 5000 ms, that is 5 s. Both are shared by the two Add_ToolTip
        /// overloads.
        /// </summary>
        private int ToolTip_delay = 300;
        private int ToolTip_duration = 5000;

        

        /// <summary>
        /// Order matters here. The version must be known before the Create methods compare against
        /// it, and the paths must be built before they are used. The settings file must already
        /// have been written or kept before Get_Language_Selected reads LANG_CHOSEN from it.
        /// </summary>
        public LIM_RE410_Functions()
        {
            Assembly assemb = Assembly.GetExecutingAssembly();
            FileVersionInfo fv = FileVersionInfo.GetVersionInfo(assemb.Location);
            // FileVersionInfo reads the version resource of the assembly's file on disk, found
            // through its Location. Only a change in this string makes the files be rebuilt, so
            // edited texts in the Create methods reach an existing installation only when the
            // product version changes.
            this.AssemblyVersion = fv.ProductVersion;

            // MainModule is the executable that started the process, so the files sit beside that
            // executable. With the program at C:\Tool\app.exe, appPath is C:\Tool and the settings
            // path becomes C:\Tool\LIM_RE410_Settings.xml.
            appPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

            Settings_File_path = appPath + "\\" + Model + this.Settings_file;
            English_File_path = appPath + "\\" + Model + this.English_file;
            Portugues_File_path = appPath + "\\" + Model + this.Portugues_file;
            Spanish_File_path = appPath + "\\" + Model + this.Spanish_file;

            // Each Create method catches its own errors, so a failure on one file still lets the
            // remaining files be checked and rebuilt.
            Create_Settings_File(Settings_File_path);
            Create_English_File(English_File_path);
            Create_Portuguese_File(Portugues_File_path);
            Create_Spanish_File(Spanish_File_path);

            // Reads back the choice from the settings file just written or kept. If that file
            // could not be read, the result is the fallback English, which still selects the
            // English file because lookups uppercase the name.
            Language_Selected = Get_Language_Selected();
        }

        /// <summary>
        /// Decodes any format GDI+ can read, re-encodes it as PNG into memory, and hands that
        /// stream to a WPF BitmapImage, so the WPF image never reads the original file. A missing
        /// or unreadable file throws from Image.FromFile. That exception is not caught here, so
        /// callers check that the file exists first, as LoadImageFromFile2ImageControl does.
        /// </summary>
        public BitmapImage LoadImageFromFile(string imgPath)
        {
            System.Drawing.Image img = System.Drawing.Image.FromFile(imgPath);

            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();
            // The stream stays open after this method returns because the BitmapImage holds it as
            // its source.
            MemoryStream ms = new MemoryStream();
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // The PNG copy is in memory now, so the GDI+ image and its lock on the file are let go.
            img.Dispose();
            // Save leaves the position at the end of the written PNG data. Rewinding to zero lets
            // BitmapImage read from the first byte instead of finding no data at the current
            // position.
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            // Properties set between BeginInit and EndInit are applied together when EndInit runs,
            // so the source must be assigned before that call.
            bmp.StreamSource = ms;
            bmp.EndInit();

            return bmp;
        }

        /// <summary>
        /// Sets the image only when the file exists; otherwise the control keeps whatever Source it
        /// already had. Width, height and the shadow are applied in both cases, so a missing file
        /// leaves a sized, shadowed control showing the old image or nothing.
        /// </summary>
        public void LoadImageFromFile2ImageControl(System.Windows.Controls.Image img, string imgPath, int width, int height)
        {
            if (File.Exists(imgPath))
            {
                img.Source = LoadImageFromFile(imgPath);
            }

            img.Width = width;
            img.Height = height;

            // The shadow is black, with a blur radius of 4, an offset of 2 units and 60 percent
            // opacity. A new effect object is created on each call, so no two controls share an
            // instance.
            DropShadowEffect myDropShadowEffect = new DropShadowEffect();
            myDropShadowEffect.Color = Colors.Black;
            myDropShadowEffect.BlurRadius = 4;
            myDropShadowEffect.ShadowDepth = 2;
            myDropShadowEffect.Opacity = .6;

            img.Effect = myDropShadowEffect;
        }

        /// <summary>
        /// Builds a ToolTip that holds the text and sets its timing through ToolTipService attached
        /// properties on the control itself, so the 300 ms delay and 5000 ms duration apply only to
        /// this control. Calling it again replaces the earlier tooltip.
        /// </summary>
        public void Add_ToolTip(System.Windows.Controls.Control Cont, string TooltipContent)
        {
            ToolTip tooltip = new ToolTip();
            tooltip.Content = TooltipContent;

            ToolTipService.SetShowDuration(Cont, ToolTip_duration);
            ToolTipService.SetInitialShowDelay(Cont, ToolTip_delay);
            Cont.ToolTip = tooltip;
        }

        /// <summary>
        /// Repeats the Control overload for Image, because a WPF Image is not a Control; overload
        /// resolution picks this version whenever an Image is passed.
        /// </summary>
        public void Add_ToolTip(System.Windows.Controls.Image Cont, string TooltipContent)
        {
            ToolTip tooltip = new ToolTip();
            tooltip.Content = TooltipContent;

            ToolTipService.SetShowDuration(Cont, ToolTip_duration);
            ToolTipService.SetInitialShowDelay(Cont, ToolTip_delay);
            Cont.ToolTip = tooltip;
        }


        /// <summary>
        /// Writes the settings file. ROOT holds VERSION, a LANGUAGES group with one entry, and
        /// LANG_CHOSEN set to ENGLISH. Because the file is rebuilt whenever VERSION differs, a
        /// product version change resets the stored language choice to ENGLISH.
        /// </summary>
        private void Create_Settings_File(string FileName)
        {
            // The existence check and the delete are inside the try as well, so any I/O or XML
            // error ends in the warning box and leaves the disk in whatever state it had reached.
            try
            {
                // Create a new file 
                if (File.Exists(FileName))
                {
                    // Delete old version
                    if (this.AssemblyVersion == Get_Version_File(FileName))
                    {
                        // When the version is the same, the existing file is kept untouched, which
                        // preserves a language stored by Set_Language_Selected. Get_Version_File
                        // returns NONE when there is no VERSION element and ERROR when the file
                        // cannot be parsed. Neither equals a real product version, so such files
                        // are rebuilt.
                        return;
                    }
                    else
                    {
                        // The old file is removed before the new one is built. If a later step
                        // throws, no settings file remains until the next start creates it again,
                        // and Get_Language_Selected falls back to English meanwhile.
                        File.Delete(FileName);
                    }
                }

                // Instantiate an XmlDocument.
                XmlDocument doc = new XmlDocument();

                // Version
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-16", null);
                // The declaration names UTF-16, and XmlDocument.Save to a path writes in the
                // encoding named by the declaration, so the file on disk is UTF-16.
                doc.AppendChild(docNode);

                // Root
                XmlNode Root = doc.CreateElement("ROOT");
                // ROOT is the document element. Every reader in this class walks only its direct
                // children, so each value that must be found later has to be a direct child of
                // ROOT.
                doc.AppendChild(Root);

                //Versão
                XmlNode VNode = doc.CreateElement("VERSION");
                // This version stamp is what the next start compares against when deciding whether
                // to keep the file.
                VNode.InnerText = this.AssemblyVersion;
                Root.AppendChild(VNode);

                //Languages
                XmlNode LANS = doc.CreateElement("LANGUAGES");
                // LANGUAGE_1 sits inside LANGUAGES, one level below ROOT, so the direct-child
                // searches in this class never reach it; LANG_CHOSEN is placed directly under ROOT
                // instead.
                Root.AppendChild(LANS);
                XmlNode LANG1 = doc.CreateElement("LANGUAGE_1");
                LANG1.InnerText = "ENGLISH";
                LANS.AppendChild(LANG1);

                //Lingua escolhida
                XmlNode LANG_CHOSEN = doc.CreateElement("LANG_CHOSEN");
                // Copies the text ENGLISH at creation time. Uppercase matches the _ENGLISH.xml
                // suffix when Get_Translation_Phrase builds the file name.
                LANG_CHOSEN.InnerText = LANG1.InnerText;
                Root.AppendChild(LANG_CHOSEN);

                //Save the document to a file and auto-indent the output.
                doc.Save(FileName);
            }
            catch (Exception e)
            {
                // The title names the kind of file that failed. The constructor continues with the
                // next file after the box is dismissed.
                MessageBox.Show(e.Message, "Creating " + Model + " Settings.xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Builds the English text file. After VERSION, each direct child of ROOT is a lookup key,
        /// given by the tag, with its display text. Get_Translation_Phrase matches tags by exact,
        /// case-sensitive comparison, so the Portuguese and Spanish files must contain the same tag
        /// set. A key missing from one language returns an empty string only in that language.
        /// </summary>
        private void Create_English_File(string FileName)
        {
            try
            {
                // Create a new file 
                if (File.Exists(FileName))
                {
                    // Delete old version
                    if (this.AssemblyVersion == Get_Version_File(FileName))
                    {
                        return;
                    }
                    else
                    {
                        File.Delete(FileName);
                    }
                }

                // Instantiate an XmlDocument.
                XmlDocument doc = new XmlDocument();

                // Version
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-16", null);
                doc.AppendChild(docNode);

                // Root
                XmlNode Root = doc.CreateElement("ROOT");
                // The layout of declaration, ROOT and VERSION matches the settings file, so
                // Get_Version_File reads all four files in the same way.
                doc.AppendChild(Root);
                
                //Versão
                XmlNode VNode = doc.CreateElement("VERSION");
                VNode.InnerText = this.AssemblyVersion;
                Root.AppendChild(VNode);

                // From here on the keys are for Get_Translation_Phrase. Their order does not
                // affect lookup, which returns the first child with a matching tag, so a
                // duplicated tag would hide every later copy.
                XmlNode PortName = doc.CreateElement("PORTNAME");
                PortName.InnerText = "Port Name:";
                Root.AppendChild(PortName);

                XmlNode Baudrate = doc.CreateElement("BAUDRATE");
                Baudrate.InnerText = "Baudrate:";
                Root.AppendChild(Baudrate);

                XmlNode Parity = doc.CreateElement("PARITY");
                Parity.InnerText = "Parity:";
                Root.AppendChild(Parity);

                XmlNode RefreshTime = doc.CreateElement("REFRESHTIME");
                RefreshTime.InnerText = "Refresh Time";
                Root.AppendChild(RefreshTime);

                // TIMEUNIT and SECONDS carry the same text but are separate keys, so the texts of
                // the two can change independently without callers changing.
                XmlNode TimeUnit = doc.CreateElement("TIMEUNIT");
                TimeUnit.InnerText = "sec.";
                Root.AppendChild(TimeUnit);

                XmlNode GtwAdd = doc.CreateElement("GTWADDRESS");
                GtwAdd.InnerText = "Gateway Address";
                Root.AppendChild(GtwAdd);

                XmlNode Gateway = doc.CreateElement("GATEWAY");
                Gateway.InnerText = "Gateway";
                Root.AppendChild(Gateway);

                XmlNode Node = doc.CreateElement("NODE");
                Node.InnerText = "Node";
                Root.AppendChild(Node);

                XmlNode NodeIndex = doc.CreateElement("NODEINDEX");
                NodeIndex.InnerText = "Node Index";
                Root.AppendChild(NodeIndex);

                XmlNode Value = doc.CreateElement("VALUE");
                Value.InnerText = "Value";
                Root.AppendChild(Value);

                XmlNode Address = doc.CreateElement("ADDRESS");
                Address.InnerText = "Address";
                Root.AppendChild(Address);

                XmlNode Centigrade = doc.CreateElement("CENTIGRADE");
                Centigrade.InnerText = "ºC";
                Root.AppendChild(Centigrade);

                XmlNode Seconds = doc.CreateElement("SECONDS");
                Seconds.InnerText = "sec.";
                Root.AppendChild(Seconds);

                XmlNode Volts = doc.CreateElement("VOLTS");
                Volts.InnerText = "Volt";
                Root.AppendChild(Volts);

                XmlNode DBM = doc.CreateElement("DBM");
                DBM.InnerText = "dBm";
                Root.AppendChild(DBM);

                XmlNode SensTemp = doc.CreateElement("SENSTEMP");
                SensTemp.InnerText = "Sens. Temp.";
                Root.AppendChild(SensTemp);

                XmlNode TransInt = doc.CreateElement("TRANSINT");
                TransInt.InnerText = "Trans. Interval";
                Root.AppendChild(TransInt);

                XmlNode ProbeType = doc.CreateElement("PROBETYPE");
                ProbeType.InnerText = "Probe Type";
                Root.AppendChild(ProbeType);

                XmlNode BattVoltage = doc.CreateElement("BATTVOLTAGE");
                BattVoltage.InnerText = "Batt. Voltage";
                Root.AppendChild(BattVoltage);

                XmlNode RSSI = doc.CreateElement("RSSI");
                RSSI.InnerText = "RSSI";
                Root.AppendChild(RSSI);

                XmlNode LifeTime = doc.CreateElement("LIFETIME");
                LifeTime.InnerText = "Life Time";
                Root.AppendChild(LifeTime);

                XmlNode BoardTemp = doc.CreateElement("BOARDTEMP");
                BoardTemp.InnerText = "Board Temp.";
                Root.AppendChild(BoardTemp);

                // The text here is empty. A lookup of this key therefore returns an empty string,
                // which looks the same as a lookup of a missing key or a failed file load.
                XmlNode Status = doc.CreateElement("STATUS");
                Status.InnerText = "";
                Root.AppendChild(Status);

                XmlNode Modbus = doc.CreateElement("MODBUS");
                Modbus.InnerText = "ModBus Configuration";
                Root.AppendChild(Modbus);

                XmlNode Refresh = doc.CreateElement("REFRESH");
                Refresh.InnerText = "Refresh Serial Ports";
                Root.AppendChild(Refresh);

                // Tooltip keys use the TT prefix. The ranges in these texts, node index 0 to 15
                // and a period of 1 to 86400 seconds (86400 s is 24 hours), are only text here;
                // nothing in this class enforces them.
                XmlNode TTNodeIndex = doc.CreateElement("TTNODEINDEX");
                TTNodeIndex.InnerText = "Node Index inside a Network. Range: [0;15]";
                Root.AppendChild(TTNodeIndex);

                XmlNode TTInterval = doc.CreateElement("TTINTERVAL");
                TTInterval.InnerText = "Node Communication Period in seconds. Range: [1;86400]";
                Root.AppendChild(TTInterval);

                XmlNode TTProbeType = doc.CreateElement("TTPROBETYPE");
                TTProbeType.InnerText = "Defines the Probe Type connected to the Transmitter";
                Root.AppendChild(TTProbeType);

                // Probe type keys contain hyphens, which XML allows in element names, so the key
                // to request is PT100-2F rather than PT100_2F. The number before each arrow
                // matches its place in the list, from 1 for two-wire PT100 up to 17 for
                // thermocouple E.
                XmlNode PT100_2F = doc.CreateElement("PT100-2F");
                PT100_2F.InnerText = "1 -> PT100 - 2 Wires";
                Root.AppendChild(PT100_2F);

                XmlNode PT100_3F = doc.CreateElement("PT100-3F");
                PT100_3F.InnerText = "2 -> PT100 - 3 Wires";
                Root.AppendChild(PT100_3F);

                XmlNode PT100_4F = doc.CreateElement("PT100-4F");
                PT100_4F.InnerText = "3 -> PT100 - 4 Wires";
                Root.AppendChild(PT100_4F);

                XmlNode PT500_2F = doc.CreateElement("PT500-2F");
                PT500_2F.InnerText = "4 -> PT500 - 2 Wires";
                Root.AppendChild(PT500_2F);

                XmlNode PT500_3F = doc.CreateElement("PT500-3F");
                PT500_3F.InnerText = "5 -> PT500 - 3 Wires";
                Root.AppendChild(PT500_3F);

                XmlNode PT500_4F = doc.CreateElement("PT500-4F");
                PT500_4F.InnerText = "6 -> PT500 - 4 Wires";
                Root.AppendChild(PT500_4F);

                XmlNode PT1000_2F = doc.CreateElement("PT1000-2F");
                PT1000_2F.InnerText = "7 -> PT1000 - 2 Wires";
                Root.AppendChild(PT1000_2F);

                XmlNode PT1000_3F = doc.CreateElement("PT1000-3F");
                PT1000_3F.InnerText = "8 -> PT1000 - 3 Wires";
                Root.AppendChild(PT1000_3F);

                XmlNode PT1000_4F = doc.CreateElement("PT1000-4F");
                PT1000_4F.InnerText = "9 -> PT1000 - 4 Wires";
                Root.AppendChild(PT1000_4F);

                XmlNode TCK = doc.CreateElement("TCK");
                TCK.InnerText = "10 -> Thermocouple K";
                Root.AppendChild(TCK);

                XmlNode TCJ = doc.CreateElement("TCJ");
                TCJ.InnerText = "11 -> Thermocouple J";
                Root.AppendChild(TCJ);

                XmlNode TCT = doc.CreateElement("TCT");
                TCT.InnerText = "12 -> Thermocouple T";
                Root.AppendChild(TCT);

                XmlNode TCS = doc.CreateElement("TCS");
                TCS.InnerText = "13 -> Thermocouple S";
                Root.AppendChild(TCS);

                XmlNode TCR = doc.CreateElement("TCR");
                TCR.InnerText = "14 -> Thermocouple R";
                Root.AppendChild(TCR);

                XmlNode TCN = doc.CreateElement("TCN");
                TCN.InnerText = "15 -> Thermocouple N";
                Root.AppendChild(TCN);

                XmlNode TCB = doc.CreateElement("TCB");
                TCB.InnerText = "16 -> Thermocouple B";
                Root.AppendChild(TCB);

                XmlNode TCE = doc.CreateElement("TCE");
                TCE.InnerText = "17 -> Thermocouple E";
                Root.AppendChild(TCE);

                // The key has no TT prefix even though its text is a full sentence, so callers
                // look it up by this exact name.
                XmlNode WriteModbus = doc.CreateElement("WRITEMODBUS");
                WriteModbus.InnerText = "Write to Modbus address the Node Communication Period and Probe Type of the present Node Index.";
                Root.AppendChild(WriteModbus);

                XmlNode TTPortName = doc.CreateElement("TTPORTNAME");
                TTPortName.InnerText = "Select the ModBus Port to communicate with the Gateway";
                Root.AppendChild(TTPortName);

                XmlNode TTParity = doc.CreateElement("TTPARITY");
                TTParity.InnerText = "Select the ModBus Parity to communicate with the Gateway";
                Root.AppendChild(TTParity);

                XmlNode TTBaudrate = doc.CreateElement("TTBAUDRATE");
                TTBaudrate.InnerText = "Select the ModBus Baudrate to communicate with the Gateway";
                Root.AppendChild(TTBaudrate);

                XmlNode TTRefreshTime = doc.CreateElement("TTREFRESHTIME");
                TTRefreshTime.InnerText = "Set the Period Time to ask for new values to Gateway";
                Root.AppendChild(TTRefreshTime);

                XmlNode TTGatewayAdd = doc.CreateElement("TTGATEWAYADD");
                TTGatewayAdd.InnerText = "Set the Gateway Modbus address";
                Root.AppendChild(TTGatewayAdd);

                XmlNode TTRefresh = doc.CreateElement("TTREFRESH");
                TTRefresh.InnerText = "Click to refresh all Serial Ports system ";
                Root.AppendChild(TTRefresh);

                XmlNode TTImageConnect = doc.CreateElement("TTIMAGECONNECT");
                TTImageConnect.InnerText = "Click to connect to Gateway over Modbus";
                Root.AppendChild(TTImageConnect);

                XmlNode TTImageWrite = doc.CreateElement("TTIMAGEWRITE");
                TTImageWrite.InnerText = "Click to send the new data to Gateway over Modbus";
                Root.AppendChild(TTImageWrite);

                XmlNode TTImageLogg = doc.CreateElement("TTIMAGELOGG");
                TTImageLogg.InnerText = "Click to start logging data to this node";
                Root.AppendChild(TTImageLogg);

                // This text is a question, so it belongs in a box that lets the user answer;
                // WARNING below supplies a matching title in each language.
                XmlNode WrnLogger = doc.CreateElement("WRNLOGGER");
                WrnLogger.InnerText = "Logging data is running. Do you want to stop?";
                Root.AppendChild(WrnLogger);

                XmlNode Warning = doc.CreateElement("WARNING");
                Warning.InnerText = "Warning";
                Root.AppendChild(Warning);

                XmlNode TimeOut = doc.CreateElement("TIMEOUT");
                TimeOut.InnerText = "Timeout";
                Root.AppendChild(TimeOut);

                // This key is spelled UNKNOWERROR, and a later one WRITINGSUCESS. Matching is
                // exact, so callers must use these spellings or receive an empty string.
                XmlNode Unkown = doc.CreateElement("UNKNOWERROR");
                Unkown.InnerText = "Unknown Error";
                Root.AppendChild(Unkown);

                XmlNode Ioerror = doc.CreateElement("IOERROR");
                Ioerror.InnerText = "I/O Error";
                Root.AppendChild(Ioerror);

                XmlNode Exception = doc.CreateElement("EXCEPTION");
                Exception.InnerText = "Exception";
                Root.AppendChild(Exception);

                XmlNode portNotAvailable = doc.CreateElement("PORTNOTAVAILABLE");
                portNotAvailable.InnerText = "Port Not Available";
                Root.AppendChild(portNotAvailable);

                XmlNode ReadingSuccess = doc.CreateElement("READINGSUCCESS");
                ReadingSuccess.InnerText = "Reading Success";
                Root.AppendChild(ReadingSuccess);

                XmlNode CommunicationOn = doc.CreateElement("COMMUNICATIONON");
                CommunicationOn.InnerText = "Communication ON";
                Root.AppendChild(CommunicationOn);

                XmlNode CommunicationOff = doc.CreateElement("COMMUNICATIONOFF");
                CommunicationOff.InnerText = "Communication OFF";
                Root.AppendChild(CommunicationOff);

                XmlNode WritingError = doc.CreateElement("WRITINGERROR");
                WritingError.InnerText = "Writing Error";
                Root.AppendChild(WritingError);

                XmlNode WritingSucess = doc.CreateElement("WRITINGSUCESS");
                WritingSucess.InnerText = "Writing Sucess";
                Root.AppendChild(WritingSucess);

                XmlNode WritingNode = doc.CreateElement("WRITINGNODE");
                WritingNode.InnerText = "Writing Node";
                Root.AppendChild(WritingNode);

                XmlNode ReadingError = doc.CreateElement("READINGERROR");
                ReadingError.InnerText = "Reading Error";
                Root.AppendChild(ReadingError);

                XmlNode ProbeInvalid = doc.CreateElement("PROBEINVALID");
                ProbeInvalid.InnerText = "Probe Type is invalid. Please, set a valid value and try again.";
                Root.AppendChild(ProbeInvalid);

                XmlNode TransIntInvalid = doc.CreateElement("TRANSINTINVALID");
                TransIntInvalid.InnerText = "Transmission Interval is invalid. Please, set a valid value and try again.";
                Root.AppendChild(TransIntInvalid);

                XmlNode ReadSlave = doc.CreateElement("READSLAVE");
                ReadSlave.InnerText= "Reading Slave";
                Root.AppendChild(ReadSlave);

                XmlNode OutputIndex = doc.CreateElement("OUTPUTINDEX");
                OutputIndex.InnerText = "Output Index";
                Root.AppendChild(OutputIndex);

                XmlNode MinTemperature = doc.CreateElement("MINTEMPERATURE");
                MinTemperature.InnerText = "Min. Temp.";
                Root.AppendChild(MinTemperature);

                XmlNode MaxTemperature = doc.CreateElement("MAXTEMPERATURE");
                MaxTemperature.InnerText = "Max. Temp.";
                Root.AppendChild(MaxTemperature);

                XmlNode NumAttempts = doc.CreateElement("NUM_ATTEMPTS");
                NumAttempts.InnerText = "Num. Attempts";
                Root.AppendChild(NumAttempts);

                XmlNode State = doc.CreateElement("STATE");
                State.InnerText = "Status";
                Root.AppendChild(State);

                XmlNode mA = doc.CreateElement("MA");
                mA.InnerText = "mA";
                Root.AppendChild(mA);

                XmlNode Output = doc.CreateElement("OUTPUT");
                Output.InnerText = "Output";
                Root.AppendChild(Output);

                XmlNode CurrentOut = doc.CreateElement("CURRENT");
                CurrentOut.InnerText = "Output Current";
                Root.AppendChild(CurrentOut);

                XmlNode MinTemp_Error = doc.CreateElement("MINTEMP_ERROR");
                MinTemp_Error.InnerText = "Minimum Temperature: Invalid value";
                Root.AppendChild(MinTemp_Error);

                XmlNode MaxTemp_Error = doc.CreateElement("MAXTEMP_ERROR");
                MaxTemp_Error.InnerText = "Maximum Temperature: Invalid value";
                Root.AppendChild(MaxTemp_Error);

                XmlNode Attempts_Error = doc.CreateElement("ATTEMPTS_ERROR");
                Attempts_Error.InnerText = "Timeout Communication Error: Invalid value";
                Root.AppendChild(Attempts_Error);

                XmlNode TempAnalog = doc.CreateElement("TEMP_ANALOG");
                TempAnalog.InnerText = "Temperature";
                Root.AppendChild(TempAnalog);

                XmlNode WirelessNodes = doc.CreateElement("WIRELESSNODES");
                WirelessNodes.InnerText = "Wireless Nodes";
                Root.AppendChild(WirelessNodes);

                XmlNode AnalogOutputs = doc.CreateElement("ANALOGOUTPUTS");
                AnalogOutputs.InnerText = "Analog Outputs";
                Root.AppendChild(AnalogOutputs);

                // These two texts pair the minimum temperature with 4 mA and the maximum with 20
                // mA. They only describe the output range; no conversion happens in this class.
                XmlNode TTMinTemp = doc.CreateElement("TTMINTEMP");
                TTMinTemp.InnerText = "Minimum Temperature -> 4mA";
                Root.AppendChild(TTMinTemp);

                XmlNode TTMaxTemp = doc.CreateElement("TTMAXTEMP");
                TTMaxTemp.InnerText = "Maximum Temperature -> 20mA";
                Root.AppendChild(TTMaxTemp);

                XmlNode TTAttempts = doc.CreateElement("TTATTEMPTS");
                TTAttempts.InnerText = "Communication attempts to signalize communication error";
                Root.AppendChild(TTAttempts);

                XmlNode TTStatus = doc.CreateElement("TTSTATUS");
                TTStatus.InnerText = "Status Code:";
                Root.AppendChild(TTStatus);

                // The status texts carry codes 1 to 4 inside the string itself, so showing a
                // code's meaning means looking up TTSTATUS_ followed by that code number.
                XmlNode TTStatus_1 = doc.CreateElement("TTSTATUS_1");
                TTStatus_1.InnerText = "1 - Normal Operation";
                Root.AppendChild(TTStatus_1);

                XmlNode TTStatus_2 = doc.CreateElement("TTSTATUS_2");
                TTStatus_2.InnerText = "2 - Sensor Damaged";
                Root.AppendChild(TTStatus_2);

                XmlNode TTStatus_3 = doc.CreateElement("TTSTATUS_3");
                TTStatus_3.InnerText = "3 - Out of Range";
                Root.AppendChild(TTStatus_3);

                XmlNode TTStatus_4 = doc.CreateElement("TTSTATUS_4");
                TTStatus_4.InnerText = "4 - Wireless Communication Fail";
                Root.AppendChild(TTStatus_4);

                XmlNode TempRange = doc.CreateElement("TEMP_RANGE");
                TempRange.InnerText = "The temperature measurement range is invalid. Please verify the values.";
                Root.AppendChild(TempRange);

                // States a minimum span of 40 °C between the two temperatures as text only; no
                // such check exists in this class.
                XmlNode TempGap = doc.CreateElement("TEMP_GAP");
                TempGap.InnerText = "The minimum range of  temperature is 40 °C.";
                Root.AppendChild(TempGap);

                //Save the document to a file and auto-indent the output.
                doc.Save(FileName);
            }
            catch (Exception e)
            {
                // Same handling as the settings file: the error text goes into a warning box and
                // construction moves on to the Portuguese file.
                MessageBox.Show(e.Message, "Creating " + Model + " English Language File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Same structure and key set as the English file, with Portuguese texts. It is rebuilt
        /// under the same version rule, so edits to these texts also need a product version change
        /// to reach an existing file.
        /// </summary>
        private void Create_Portuguese_File(string FileName)
        {
            try
            {
                // Create a new file 
                if (File.Exists(FileName))
                {
                    // Delete old version
                    if (this.AssemblyVersion == Get_Version_File(FileName))
                    {
                        return;
                    }
                    else
                    {
                        File.Delete(FileName);
                    }
                }

                // Instantiate an XmlDocument.
                XmlDocument doc = new XmlDocument();

                // Version
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-16", null);
                doc.AppendChild(docNode);

                // Root
                XmlNode Root = doc.CreateElement("ROOT");
                doc.AppendChild(Root);

                //Versão
                XmlNode VNode = doc.CreateElement("VERSION");
                VNode.InnerText = this.AssemblyVersion;
                Root.AppendChild(VNode);

                // Only InnerText differs from the English builder. Tags must stay identical so
                // that a lookup succeeds whichever language is chosen.
                XmlNode PortName = doc.CreateElement("PORTNAME");
                PortName.InnerText = "Porta:";
                Root.AppendChild(PortName);

                XmlNode Baudrate = doc.CreateElement("BAUDRATE");
                Baudrate.InnerText = "Baudrate:";
                Root.AppendChild(Baudrate);

                XmlNode Parity = doc.CreateElement("PARITY");
                Parity.InnerText = "Paridade:";
                Root.AppendChild(Parity);

                XmlNode RefreshTime = doc.CreateElement("REFRESHTIME");
                RefreshTime.InnerText = "Período de Pedido";
                Root.AppendChild(RefreshTime);

                XmlNode TimeUnit = doc.CreateElement("TIMEUNIT");
                TimeUnit.InnerText = "seg.";
                Root.AppendChild(TimeUnit);

                XmlNode GtwAdd = doc.CreateElement("GTWADDRESS");
                GtwAdd.InnerText = "Endereço de Gateway";
                Root.AppendChild(GtwAdd);

                XmlNode Gateway = doc.CreateElement("GATEWAY");
                Gateway.InnerText = "Gateway";
                Root.AppendChild(Gateway);

                XmlNode Node = doc.CreateElement("NODE");
                Node.InnerText = "Nodo";
                Root.AppendChild(Node);

                XmlNode NodeIndex = doc.CreateElement("NODEINDEX");
                NodeIndex.InnerText = "Índice do Nodo";
                Root.AppendChild(NodeIndex);

                XmlNode Value = doc.CreateElement("VALUE");
                Value.InnerText = "Valor";
                Root.AppendChild(Value);

                XmlNode Address = doc.CreateElement("ADDRESS");
                Address.InnerText = "Endereço";
                Root.AppendChild(Address);

                XmlNode Centigrade = doc.CreateElement("CENTIGRADE");
                Centigrade.InnerText = "ºC";
                Root.AppendChild(Centigrade);

                XmlNode Seconds = doc.CreateElement("SECONDS");
                Seconds.InnerText = "seg.";
                Root.AppendChild(Seconds);

                XmlNode Volts = doc.CreateElement("VOLTS");
                Volts.InnerText = "Volt";
                Root.AppendChild(Volts);

                XmlNode DBM = doc.CreateElement("DBM");
                DBM.InnerText = "dBm";
                Root.AppendChild(DBM);

                XmlNode SensTemp = doc.CreateElement("SENSTEMP");
                SensTemp.InnerText = "Temp. Sens.";
                Root.AppendChild(SensTemp);

                XmlNode TransInt = doc.CreateElement("TRANSINT");
                TransInt.InnerText = "Período de Trans.";
                Root.AppendChild(TransInt);

                XmlNode ProbeType = doc.CreateElement("PROBETYPE");
                ProbeType.InnerText = "Tipo de Sensor";
                Root.AppendChild(ProbeType);

                XmlNode BattVoltage = doc.CreateElement("BATTVOLTAGE");
                BattVoltage.InnerText = "Tensão da Bat.";
                Root.AppendChild(BattVoltage);

                XmlNode RSSI = doc.CreateElement("RSSI");
                RSSI.InnerText = "RSSI";
                Root.AppendChild(RSSI);

                // The key is shared with the English LIFETIME entry, so whatever caller labels
                // that field receives this wording when Portuguese is selected.
                XmlNode LifeTime = doc.CreateElement("LIFETIME");
                LifeTime.InnerText = "Sem Comunicar";
                Root.AppendChild(LifeTime);

                XmlNode BoardTemp = doc.CreateElement("BOARDTEMP");
                BoardTemp.InnerText = "Temp. Interna";
                Root.AppendChild(BoardTemp);

                XmlNode Status = doc.CreateElement("STATUS");
                Status.InnerText = "";
                Root.AppendChild(Status);

                XmlNode Modbus = doc.CreateElement("MODBUS");
                Modbus.InnerText = "Configuração ModBus";
                Root.AppendChild(Modbus);

                XmlNode Refresh = doc.CreateElement("REFRESH");
                Refresh.InnerText = "Ler Portas Série";
                Root.AppendChild(Refresh);

                XmlNode TTNodeIndex = doc.CreateElement("TTNODEINDEX");
                TTNodeIndex.InnerText = "Índice do Nodo dentro da rede. Gama: [0;15]";
                Root.AppendChild(TTNodeIndex);

                XmlNode TTInterval = doc.CreateElement("TTINTERVAL");
                TTInterval.InnerText = "Período de comunicação do nodo em segundos. Gama: [1;86400]";
                Root.AppendChild(TTInterval);

                XmlNode TTProbeType = doc.CreateElement("TTPROBETYPE");
                TTProbeType.InnerText = "Tipo de Sensor conectado ao Nodo";
                Root.AppendChild(TTProbeType);

                XmlNode PT100_2F = doc.CreateElement("PT100-2F");
                PT100_2F.InnerText = "1 -> PT100 - 2 Fios";
                Root.AppendChild(PT100_2F);

                XmlNode PT100_3F = doc.CreateElement("PT100-3F");
                PT100_3F.InnerText = "2 -> PT100 - 3 Fios";
                Root.AppendChild(PT100_3F);

                XmlNode PT100_4F = doc.CreateElement("PT100-4F");
                PT100_4F.InnerText = "3 -> PT100 - 4 Fios";
                Root.AppendChild(PT100_4F);

                XmlNode PT500_2F = doc.CreateElement("PT500-2F");
                PT500_2F.InnerText = "4 -> PT500 - 2 Fios";
                Root.AppendChild(PT500_2F);

                XmlNode PT500_3F = doc.CreateElement("PT500-3F");
                PT500_3F.InnerText = "5 -> PT500 - 3 Fios";
                Root.AppendChild(PT500_3F);

                XmlNode PT500_4F = doc.CreateElement("PT500-4F");
                PT500_4F.InnerText = "6 -> PT500 - 4 Fios";
                Root.AppendChild(PT500_4F);

                XmlNode PT1000_2F = doc.CreateElement("PT1000-2F");
                PT1000_2F.InnerText = "7 -> PT1000 - 2 Fios";
                Root.AppendChild(PT1000_2F);

                XmlNode PT1000_3F = doc.CreateElement("PT1000-3F");
                PT1000_3F.InnerText = "8 -> PT1000 - 3 Fios";
                Root.AppendChild(PT1000_3F);

                XmlNode PT1000_4F = doc.CreateElement("PT1000-4F");
                PT1000_4F.InnerText = "9 -> PT1000 - 4 Fios";
                Root.AppendChild(PT1000_4F);

                XmlNode TCK = doc.CreateElement("TCK");
                TCK.InnerText = "10 -> Termopar K";
                Root.AppendChild(TCK);

                XmlNode TCJ = doc.CreateElement("TCJ");
                TCJ.InnerText = "11 -> Termopar J";
                Root.AppendChild(TCJ);

                XmlNode TCT = doc.CreateElement("TCT");
                TCT.InnerText = "12 -> Termopar T";
                Root.AppendChild(TCT);

                XmlNode TCS = doc.CreateElement("TCS");
                TCS.InnerText = "13 -> Termopar S";
                Root.AppendChild(TCS);

                XmlNode TCR = doc.CreateElement("TCR");
                TCR.InnerText = "14 -> Termopar R";
                Root.AppendChild(TCR);

                XmlNode TCN = doc.CreateElement("TCN");
                TCN.InnerText = "15 -> Termopar N";
                Root.AppendChild(TCN);

                XmlNode TCB = doc.CreateElement("TCB");
                TCB.InnerText = "16 -> Termopar B";
                Root.AppendChild(TCB);

                XmlNode TCE = doc.CreateElement("TCE");
                TCE.InnerText = "17 -> Termopar E";
                Root.AppendChild(TCE);

                XmlNode WriteModbus = doc.CreateElement("WRITEMODBUS");
                WriteModbus.InnerText = "Escrever o Período de Comunicação e Tipo de Sonda via ModBus.";
                Root.AppendChild(WriteModbus);

                // The Portuguese tooltip texts follow the same TT keys as English; adding a
                // tooltip key here without adding it to the other two builders leaves it empty in
                // those languages.
                XmlNode TTPortName = doc.CreateElement("TTPORTNAME");
                TTPortName.InnerText = "Seleccionar a Porta a usar para comunicar via ModBus com o Gateway.";
                Root.AppendChild(TTPortName);

                XmlNode TTParity = doc.CreateElement("TTPARITY");
                TTParity.InnerText = "Seleccionar a Paridade a usar para comunicar via ModBus com o Gateway.";
                Root.AppendChild(TTParity);

                XmlNode TTBaudrate = doc.CreateElement("TTBAUDRATE");
                TTBaudrate.InnerText = "Seleccionar o Baudrate a usar para comunicar via ModBus com o Gateway.";
                Root.AppendChild(TTBaudrate);

                XmlNode TTRefreshTime = doc.CreateElement("TTREFRESHTIME");
                TTRefreshTime.InnerText = "Definir o período com que são pedidos os valores ao Gateway via Modbus.";
                Root.AppendChild(TTRefreshTime);

                XmlNode TTGatewayAdd = doc.CreateElement("TTGATEWAYADD");
                TTGatewayAdd.InnerText = "Definir o endreço do Gateway.";
                Root.AppendChild(TTGatewayAdd);

                XmlNode TTRefresh = doc.CreateElement("TTREFRESH");
                TTRefresh.InnerText = "Clique para pesquisar todas as portas série no sistema.";
                Root.AppendChild(TTRefresh);

                XmlNode TTImageConnect = doc.CreateElement("TTIMAGECONNECT");
                TTImageConnect.InnerText = "Clique para se conectar via Modbus ao Gateway.";
                Root.AppendChild(TTImageConnect);

                XmlNode TTImageWrite = doc.CreateElement("TTIMAGEWRITE");
                TTImageWrite.InnerText = "Clique para enviar os novos dados para o Gateway via Modbus.";
                Root.AppendChild(TTImageWrite);

                XmlNode TTImageLogg = doc.CreateElement("TTIMAGELOGG");
                TTImageLogg.InnerText = "Clique para começar a registar dados deste nodo";
                Root.AppendChild(TTImageLogg);

                XmlNode WrnLogger = doc.CreateElement("WRNLOGGER");
                WrnLogger.InnerText = "Registo de dados encontra-se em curso. Pretende parar?";
                Root.AppendChild(WrnLogger);

                XmlNode Warning = doc.CreateElement("WARNING");
                Warning.InnerText = "Aviso";
                Root.AppendChild(Warning);

                XmlNode TimeOut = doc.CreateElement("TIMEOUT");
                TimeOut.InnerText = "Tempo Excedido";
                Root.AppendChild(TimeOut);

                XmlNode Unkown = doc.CreateElement("UNKNOWERROR");
                Unkown.InnerText = "Erro desconhecido";
                Root.AppendChild(Unkown);

                XmlNode Ioerror = doc.CreateElement("IOERROR");
                Ioerror.InnerText = "Erro de I/O";
                Root.AppendChild(Ioerror);

                XmlNode Exception = doc.CreateElement("EXCEPTION");
                Exception.InnerText = "Excepção";
                Root.AppendChild(Exception);

                XmlNode portNotAvailable = doc.CreateElement("PORTNOTAVAILABLE");
                portNotAvailable.InnerText = "Porta não disponível";
                Root.AppendChild(portNotAvailable);

                XmlNode ReadingSuccess = doc.CreateElement("READINGSUCCESS");
                ReadingSuccess.InnerText = "Leitura com sucesso";
                Root.AppendChild(ReadingSuccess);

                XmlNode CommunicationOn = doc.CreateElement("COMMUNICATIONON");
                CommunicationOn.InnerText = "Comunicação Ligada";
                Root.AppendChild(CommunicationOn);

                XmlNode CommunicationOff = doc.CreateElement("COMMUNICATIONOFF");
                CommunicationOff.InnerText = "Comunicação Desligada";
                Root.AppendChild(CommunicationOff);

                XmlNode WritingError = doc.CreateElement("WRITINGERROR");
                WritingError.InnerText = "Erro de Escrita";
                Root.AppendChild(WritingError);

                XmlNode WritingSucess = doc.CreateElement("WRITINGSUCESS");
                WritingSucess.InnerText = "Escrita com Sucesso";
                Root.AppendChild(WritingSucess);

                XmlNode WritingNode = doc.CreateElement("WRITINGNODE");
                WritingNode.InnerText = "A escrever o slave";
                Root.AppendChild(WritingNode);

                XmlNode ReadingError = doc.CreateElement("READINGERROR");
                ReadingError.InnerText = "Erro de Leitura";
                Root.AppendChild(ReadingError);

                XmlNode ProbeInvalid = doc.CreateElement("PROBEINVALID");
                ProbeInvalid.InnerText = "Tipo de sonda inválido. Escreva um valor válido e tente novamente por favor.";
                Root.AppendChild(ProbeInvalid);

                XmlNode TransIntInvalid = doc.CreateElement("TRANSINTINVALID");
                TransIntInvalid.InnerText = "Período de Transmissão inválido. Escreva um valor permitido e tente novamente, por favor.";
                Root.AppendChild(TransIntInvalid);

                XmlNode ReadSlave = doc.CreateElement("READSLAVE");
                ReadSlave.InnerText = "A ler o slave";
                Root.AppendChild(ReadSlave);

                XmlNode OutputIndex = doc.CreateElement("OUTPUTINDEX");
                OutputIndex.InnerText = "Índice da Saída";
                Root.AppendChild(OutputIndex);

                XmlNode MinTemperature = doc.CreateElement("MINTEMPERATURE");
                MinTemperature.InnerText = "Temp. Min.";
                Root.AppendChild(MinTemperature);

                XmlNode MaxTemperature = doc.CreateElement("MAXTEMPERATURE");
                MaxTemperature.InnerText = "Temp. Máx.";
                Root.AppendChild(MaxTemperature);

                XmlNode NumAttempts = doc.CreateElement("NUM_ATTEMPTS");
                NumAttempts.InnerText = "Num. Tentativas";
                Root.AppendChild(NumAttempts);

                XmlNode State = doc.CreateElement("STATE");
                State.InnerText = "Estado";
                Root.AppendChild(State);

                XmlNode mA = doc.CreateElement("MA");
                mA.InnerText = "mA";
                Root.AppendChild(mA);

                XmlNode Output = doc.CreateElement("OUTPUT");
                Output.InnerText = "Saída";
                Root.AppendChild(Output);

                XmlNode CurrentOut = doc.CreateElement("CURRENT");
                CurrentOut.InnerText = "Corrente Saída";
                Root.AppendChild(CurrentOut);

                XmlNode MinTemp_Error = doc.CreateElement("MINTEMP_ERROR");
                MinTemp_Error.InnerText = "Temperatura Mínima: Valor Inválido";
                Root.AppendChild(MinTemp_Error);

                XmlNode MaxTemp_Error = doc.CreateElement("MAXTEMP_ERROR");
                MaxTemp_Error.InnerText = "Temperatura Máxima: Valor Inválido";
                Root.AppendChild(MaxTemp_Error);

                XmlNode Attempts_Error = doc.CreateElement("ATTEMPTS_ERROR");
                Attempts_Error.InnerText = "Tempo de erro de comunicação: Valor Inválido";
                Root.AppendChild(Attempts_Error);

                XmlNode TempAnalog = doc.CreateElement("TEMP_ANALOG");
                TempAnalog.InnerText = "Temperatura";
                Root.AppendChild(TempAnalog);

                XmlNode WirelessNodes = doc.CreateElement("WIRELESSNODES");
                WirelessNodes.InnerText = "Nodos Wireless";
                Root.AppendChild(WirelessNodes);

                XmlNode AnalogOutputs = doc.CreateElement("ANALOGOUTPUTS");
                AnalogOutputs.InnerText = "Saídas Analógicas";
                Root.AppendChild(AnalogOutputs);

                XmlNode TTMinTemp = doc.CreateElement("TTMINTEMP");
                TTMinTemp.InnerText = "Temperatura Mínima -> 4mA";
                Root.AppendChild(TTMinTemp);

                XmlNode TTMaxTemp = doc.CreateElement("TTMAXTEMP");
                TTMaxTemp.InnerText = "Temperatura Máxima -> 20mA";
                Root.AppendChild(TTMaxTemp);

                XmlNode TTAttempts = doc.CreateElement("TTATTEMPTS");
                TTAttempts.InnerText = "Tentativas de comunicação antes de declarar erro de comunicação";
                Root.AppendChild(TTAttempts);

                XmlNode TTStatus = doc.CreateElement("TTSTATUS");
                TTStatus.InnerText = "Códigos de estado:";
                Root.AppendChild(TTStatus);

                XmlNode TTStatus_1 = doc.CreateElement("TTSTATUS_1");
                TTStatus_1.InnerText = "1 - Operação Normal";
                Root.AppendChild(TTStatus_1);

                XmlNode TTStatus_2 = doc.CreateElement("TTSTATUS_2");
                TTStatus_2.InnerText = "2 - Sensor com problemas";
                Root.AppendChild(TTStatus_2);

                XmlNode TTStatus_3 = doc.CreateElement("TTSTATUS_3");
                TTStatus_3.InnerText = "3 - Temperatura fora da gama";
                Root.AppendChild(TTStatus_3);

                XmlNode TTStatus_4 = doc.CreateElement("TTSTATUS_4");
                TTStatus_4.InnerText = "4 - Sem comunicação wireless";
                Root.AppendChild(TTStatus_4);

                XmlNode TempRange = doc.CreateElement("TEMP_RANGE");
                TempRange.InnerText = "Gama de medição de temperatura está incorrecta. Por favor, corrija os valores e volte a tentar.";
                Root.AppendChild(TempRange);

                XmlNode TempGap = doc.CreateElement("TEMP_GAP");
                TempGap.InnerText = "A gama de temperatura mínima é de 40ºC.";
                Root.AppendChild(TempGap);

                //Save the document to a file and auto-indent the output.
                doc.Save(FileName);
            }
            catch (Exception e)
            {
                // The title names the Portuguese file; the constructor then goes on to the Spanish
                // file.
                MessageBox.Show(e.Message, "Creating " + Model + " Portuguese Language File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Same structure and key set as the other two language files, with Spanish texts, written
        /// to the file whose suffix ESPAÑOL matches the uppercase of Español.
        /// </summary>
        private void Create_Spanish_File(string FileName)
        {
            try
            {
                // Create a new file 
                if (File.Exists(FileName))
                {
                    // Delete old version
                    if (this.AssemblyVersion == Get_Version_File(FileName))
                    {
                        return;
                    }
                    else
                    {
                        File.Delete(FileName);
                    }
                }

                // Instantiate an XmlDocument.
                XmlDocument doc = new XmlDocument();

                // Version
                XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-16", null);
                doc.AppendChild(docNode);

                // Root
                XmlNode Root = doc.CreateElement("ROOT");
                doc.AppendChild(Root);

                //Versão
                XmlNode VNode = doc.CreateElement("VERSION");
                VNode.InnerText = this.AssemblyVersion;
                Root.AppendChild(VNode);

                // Tags match the English builder one for one, which keeps every key available
                // whichever language file is selected.
                XmlNode PortName = doc.CreateElement("PORTNAME");
                PortName.InnerText = "Puerto:";
                Root.AppendChild(PortName);

                XmlNode Baudrate = doc.CreateElement("BAUDRATE");
                Baudrate.InnerText = "Baudrate:";
                Root.AppendChild(Baudrate);

                XmlNode Parity = doc.CreateElement("PARITY");
                Parity.InnerText = "Paridad:";
                Root.AppendChild(Parity);

                XmlNode RefreshTime = doc.CreateElement("REFRESHTIME");
                RefreshTime.InnerText = "Período de Lectura";
                Root.AppendChild(RefreshTime);

                XmlNode TimeUnit = doc.CreateElement("TIMEUNIT");
                TimeUnit.InnerText = "seg.";
                Root.AppendChild(TimeUnit);

                XmlNode GtwAdd = doc.CreateElement("GTWADDRESS");
                GtwAdd.InnerText = "Dirección del Gateway";
                Root.AppendChild(GtwAdd);

                XmlNode Gateway = doc.CreateElement("GATEWAY");
                Gateway.InnerText = "Gateway";
                Root.AppendChild(Gateway);

                XmlNode Node = doc.CreateElement("NODE");
                Node.InnerText = "Nodo";
                Root.AppendChild(Node);

                XmlNode NodeIndex = doc.CreateElement("NODEINDEX");
                NodeIndex.InnerText = "Índice del Nodo";
                Root.AppendChild(NodeIndex);

                XmlNode Value = doc.CreateElement("VALUE");
                Value.InnerText = "Valor";
                Root.AppendChild(Value);

                XmlNode Address = doc.CreateElement("ADDRESS");
                Address.InnerText = "Dirección";
                Root.AppendChild(Address);

                XmlNode Centigrade = doc.CreateElement("CENTIGRADE");
                Centigrade.InnerText = "ºC";
                Root.AppendChild(Centigrade);

                XmlNode Seconds = doc.CreateElement("SECONDS");
                Seconds.InnerText = "seg.";
                Root.AppendChild(Seconds);

                XmlNode Volts = doc.CreateElement("VOLTS");
                Volts.InnerText = "Volt";
                Root.AppendChild(Volts);

                XmlNode DBM = doc.CreateElement("DBM");
                DBM.InnerText = "dBm";
                Root.AppendChild(DBM);

                XmlNode SensTemp = doc.CreateElement("SENSTEMP");
                SensTemp.InnerText = "Temp. Sens.";
                Root.AppendChild(SensTemp);

                XmlNode TransInt = doc.CreateElement("TRANSINT");
                TransInt.InnerText = "Período de Trans.";
                Root.AppendChild(TransInt);

                XmlNode ProbeType = doc.CreateElement("PROBETYPE");
                ProbeType.InnerText = "Tipo de Sensor";
                Root.AppendChild(ProbeType);

                XmlNode BattVoltage = doc.CreateElement("BATTVOLTAGE");
                BattVoltage.InnerText = "Bat. Tensión";
                Root.AppendChild(BattVoltage);

                XmlNode RSSI = doc.CreateElement("RSSI");
                RSSI.InnerText = "RSSI";
                Root.AppendChild(RSSI);

                XmlNode LifeTime = doc.CreateElement("LIFETIME");
                LifeTime.InnerText = "Sin Comunicación";
                Root.AppendChild(LifeTime);

                XmlNode BoardTemp = doc.CreateElement("BOARDTEMP");
                BoardTemp.InnerText = "Temp. Interna";
                Root.AppendChild(BoardTemp);

                XmlNode Status = doc.CreateElement("STATUS");
                Status.InnerText = "";
                Root.AppendChild(Status);

                // The trailing space is part of the stored text and is returned as it stands by
                // Get_Translation_Phrase.
                XmlNode Modbus = doc.CreateElement("MODBUS");
                Modbus.InnerText = "ModBus Configuración ";
                Root.AppendChild(Modbus);

                XmlNode Refresh = doc.CreateElement("REFRESH");
                Refresh.InnerText = "Leer Puertos Serie";
                Root.AppendChild(Refresh);

                XmlNode TTNodeIndex = doc.CreateElement("TTNODEINDEX");
                TTNodeIndex.InnerText = "Índice del Nodo dentro de la rede. Rango: [0;15]";
                Root.AppendChild(TTNodeIndex);

                XmlNode TTInterval = doc.CreateElement("TTINTERVAL");
                TTInterval.InnerText = "Período de comunicación del nodo en segundos. Rango: [1;86400]";
                Root.AppendChild(TTInterval);

                XmlNode TTProbeType = doc.CreateElement("TTPROBETYPE");
                TTProbeType.InnerText = "Tipo de Sensor conectado al Nodo";
                Root.AppendChild(TTProbeType);

                XmlNode PT100_2F = doc.CreateElement("PT100-2F");
                PT100_2F.InnerText = "1 -> PT100 - 2 Hilos";
                Root.AppendChild(PT100_2F);

                XmlNode PT100_3F = doc.CreateElement("PT100-3F");
                PT100_3F.InnerText = "2 -> PT100 - 3 Hilos";
                Root.AppendChild(PT100_3F);

                XmlNode PT100_4F = doc.CreateElement("PT100-4F");
                PT100_4F.InnerText = "3 -> PT100 - 4 Hilos";
                Root.AppendChild(PT100_4F);

                XmlNode PT500_2F = doc.CreateElement("PT500-2F");
                PT500_2F.InnerText = "4 -> PT500 - 2 Hilos";
                Root.AppendChild(PT500_2F);

                XmlNode PT500_3F = doc.CreateElement("PT500-3F");
                PT500_3F.InnerText = "5 -> PT500 - 3 Hilos";
                Root.AppendChild(PT500_3F);

                XmlNode PT500_4F = doc.CreateElement("PT500-4F");
                PT500_4F.InnerText = "6 -> PT500 - 4 Hilos";
                Root.AppendChild(PT500_4F);

                XmlNode PT1000_2F = doc.CreateElement("PT1000-2F");
                PT1000_2F.InnerText = "7 -> PT1000 - 2 Hilos";
                Root.AppendChild(PT1000_2F);

                XmlNode PT1000_3F = doc.CreateElement("PT1000-3F");
                PT1000_3F.InnerText = "8 -> PT1000 - 3 Hilos";
                Root.AppendChild(PT1000_3F);

                XmlNode PT1000_4F = doc.CreateElement("PT1000-4F");
                PT1000_4F.InnerText = "9 -> PT1000 - 4 Hilos";
                Root.AppendChild(PT1000_4F);

                XmlNode TCK = doc.CreateElement("TCK");
                TCK.InnerText = "10 -> Termopar K";
                Root.AppendChild(TCK);

                XmlNode TCJ = doc.CreateElement("TCJ");
                TCJ.InnerText = "11 -> Termopar J";
                Root.AppendChild(TCJ);

                XmlNode TCT = doc.CreateElement("TCT");
                TCT.InnerText = "12 -> Termopar T";
                Root.AppendChild(TCT);

                XmlNode TCS = doc.CreateElement("TCS");
                TCS.InnerText = "13 -> Termopar S";
                Root.AppendChild(TCS);

                XmlNode TCR = doc.CreateElement("TCR");
                TCR.InnerText = "14 -> Termopar R";
                Root.AppendChild(TCR);

                XmlNode TCN = doc.CreateElement("TCN");
                TCN.InnerText = "15 -> Termopar N";
                Root.AppendChild(TCN);

                XmlNode TCB = doc.CreateElement("TCB");
                TCB.InnerText = "16 -> Termopar B";
                Root.AppendChild(TCB);

                XmlNode TCE = doc.CreateElement("TCE");
                TCE.InnerText = "17 -> Termopar E";
                Root.AppendChild(TCE);

                XmlNode WriteModbus = doc.CreateElement("WRITEMODBUS");
                WriteModbus.InnerText = "Escribir el Período de Comunicación y el Tipo de Sensor por el Modbus.";
                Root.AppendChild(WriteModbus);

                XmlNode TTPortName = doc.CreateElement("TTPORTNAME");
                TTPortName.InnerText = "Seleccionar el Puerto para comunicar por el ModBus con el Gateway.";
                Root.AppendChild(TTPortName);

                XmlNode TTParity = doc.CreateElement("TTPARITY");
                TTParity.InnerText = "Seleccionar la Paridad para comunicar por el ModBus con el Gateway.";
                Root.AppendChild(TTParity);

                XmlNode TTBaudrate = doc.CreateElement("TTBAUDRATE");
                TTBaudrate.InnerText = "Seleccionar el Baudrate comunicar por el ModBus con el Gateway.";
                Root.AppendChild(TTBaudrate);

                XmlNode TTRefreshTime = doc.CreateElement("TTREFRESHTIME");
                TTRefreshTime.InnerText = "Definir el Período de Comunicación de la aplication con el Gateway por el Modbus.";
                Root.AppendChild(TTRefreshTime);

                XmlNode TTGatewayAdd = doc.CreateElement("TTGATEWAYADD");
                TTGatewayAdd.InnerText = "Definir la dirección del Gateway.";
                Root.AppendChild(TTGatewayAdd);

                XmlNode TTRefresh = doc.CreateElement("TTREFRESH");
                TTRefresh.InnerText = "Haga clic para buscar todos los puertos serie del sistema.";
                Root.AppendChild(TTRefresh);

                XmlNode TTImageConnect = doc.CreateElement("TTIMAGECONNECT");
                TTImageConnect.InnerText = "Haga clic para conectar por el Modbus al Gateway.";
                Root.AppendChild(TTImageConnect);

                XmlNode TTImageWrite = doc.CreateElement("TTIMAGEWRITE");
                TTImageWrite.InnerText = "Haga clic para enviar nuevos datos al Gateway.";
                Root.AppendChild(TTImageWrite);

                XmlNode TTImageLogg = doc.CreateElement("TTIMAGELOGG");
                TTImageLogg.InnerText = "Haga clic para comenzar a ahorrar datos a este nodo";
                Root.AppendChild(TTImageLogg);

                XmlNode WrnLogger = doc.CreateElement("WRNLOGGER");
                WrnLogger.InnerText = "La grabación de datos está en curso. ¿Quieres parar?";
                Root.AppendChild(WrnLogger);

                XmlNode Warning = doc.CreateElement("WARNING");
                Warning.InnerText = "Advertencia";
                Root.AppendChild(Warning);

                XmlNode TimeOut = doc.CreateElement("TIMEOUT");
                TimeOut.InnerText = "Tiempo Agotado";
                Root.AppendChild(TimeOut);

                XmlNode Unkown = doc.CreateElement("UNKNOWERROR");
                Unkown.InnerText = "Error Desconocido" ;
                Root.AppendChild(Unkown);

                XmlNode Ioerror = doc.CreateElement("IOERROR");
                Ioerror.InnerText = "Error de I/O";
                Root.AppendChild(Ioerror);

                XmlNode Exception = doc.CreateElement("EXCEPTION");
                Exception.InnerText = "Excepción";
                Root.AppendChild(Exception);

                XmlNode portNotAvailable = doc.CreateElement("PORTNOTAVAILABLE");
                portNotAvailable.InnerText = "Puerto no disponible";
                Root.AppendChild(portNotAvailable);

                XmlNode ReadingSuccess = doc.CreateElement("READINGSUCCESS");
                ReadingSuccess.InnerText = "Lectura con éxito";
                Root.AppendChild(ReadingSuccess);

                XmlNode CommunicationOn = doc.CreateElement("COMMUNICATIONON");
                CommunicationOn.InnerText = "Comunicación connectada";
                Root.AppendChild(CommunicationOn);

                XmlNode CommunicationOff = doc.CreateElement("COMMUNICATIONOFF");
                CommunicationOff.InnerText = "Comunicación desconectada";
                Root.AppendChild(CommunicationOff);

                XmlNode WritingError = doc.CreateElement("WRITINGERROR");
                WritingError.InnerText = "Error de Escrito";
                Root.AppendChild(WritingError);

                XmlNode WritingSucess = doc.CreateElement("WRITINGSUCESS");
                WritingSucess.InnerText = "Escrito con éxito";
                Root.AppendChild(WritingSucess);

                XmlNode WritingNode = doc.CreateElement("WRITINGNODE");
                WritingNode.InnerText = "A escribir en el esclavo";
                Root.AppendChild(WritingNode);

                XmlNode ReadingError = doc.CreateElement("READINGERROR");
                ReadingError.InnerText = "Error de Lectura";
                Root.AppendChild(ReadingError);

                XmlNode ProbeInvalid = doc.CreateElement("PROBEINVALID");
                ProbeInvalid.InnerText = "Tipo de sensor inválido. Escriba un valor válido y vuelve a tentar, por favor.";
                Root.AppendChild(ProbeInvalid);

                XmlNode TransIntInvalid = doc.CreateElement("TRANSINTINVALID");
                TransIntInvalid.InnerText = "Período de Transmisión inválido. Escriba un valor permitido y vuelve a tentar, por favor.";
                Root.AppendChild(TransIntInvalid);

                XmlNode ReadSlave = doc.CreateElement("READSLAVE");
                ReadSlave.InnerText = "Leyendo el esclavo";
                Root.AppendChild(ReadSlave);

                XmlNode OutputIndex = doc.CreateElement("OUTPUTINDEX");
                OutputIndex.InnerText = "Índice de la salida";
                Root.AppendChild(OutputIndex);

                XmlNode MinTemperature = doc.CreateElement("MINTEMPERATURE");
                MinTemperature.InnerText = "Temp. Min.";
                Root.AppendChild(MinTemperature);

                XmlNode MaxTemperature = doc.CreateElement("MAXTEMPERATURE");
                MaxTemperature.InnerText = "Temp. Máx.";
                Root.AppendChild(MaxTemperature);

                XmlNode NumAttempts = doc.CreateElement("NUM_ATTEMPTS");
                NumAttempts.InnerText = "Núm. Intentos";
                Root.AppendChild(NumAttempts);

                XmlNode State = doc.CreateElement("STATE");
                State.InnerText = "Estado";
                Root.AppendChild(State);

                XmlNode mA = doc.CreateElement("MA");
                mA.InnerText = "mA";
                Root.AppendChild(mA);

                XmlNode Output = doc.CreateElement("OUTPUT");
                Output.InnerText = "Salida";
                Root.AppendChild(Output);

                XmlNode CurrentOut = doc.CreateElement("CURRENT");
                CurrentOut.InnerText = "Corriente de salida";
                Root.AppendChild(CurrentOut);

                XmlNode MinTemp_Error = doc.CreateElement("MINTEMP_ERROR");
                MinTemp_Error.InnerText = "Temperatura Mínima: Valor Inválido";
                Root.AppendChild(MinTemp_Error);

                XmlNode MaxTemp_Error = doc.CreateElement("MAXTEMP_ERROR");
                MaxTemp_Error.InnerText = "Temperatura Máxima: Valor no válido";
                Root.AppendChild(MaxTemp_Error);

                XmlNode Attempts_Error = doc.CreateElement("ATTEMPTS_ERROR");
                Attempts_Error.InnerText = "Intentos de Comunicación: Valor no válido";
                Root.AppendChild(Attempts_Error);

                XmlNode TempAnalog = doc.CreateElement("TEMP_ANALOG");
                TempAnalog.InnerText = "Temperatura";
                Root.AppendChild(TempAnalog);

                XmlNode WirelessNodes = doc.CreateElement("WIRELESSNODES");
                WirelessNodes.InnerText = "Nodos Inalámbricos";
                Root.AppendChild(WirelessNodes);

                XmlNode AnalogOutputs = doc.CreateElement("ANALOGOUTPUTS");
                AnalogOutputs.InnerText = "Salidas Analógicas";
                Root.AppendChild(AnalogOutputs);

                XmlNode TTMinTemp = doc.CreateElement("TTMINTEMP");
                TTMinTemp.InnerText = "Temperatura Mínima -> 4mA";
                Root.AppendChild(TTMinTemp);

                XmlNode TTMaxTemp = doc.CreateElement("TTMAXTEMP");
                TTMaxTemp.InnerText = "Temperatura Máxima -> 20mA";
                Root.AppendChild(TTMaxTemp);

                XmlNode TTAttempts = doc.CreateElement("TTATTEMPTS");
                TTAttempts.InnerText = "Intentos de comunicación antes de declarar error de comunicación";
                Root.AppendChild(TTAttempts);

                XmlNode TTStatus = doc.CreateElement("TTSTATUS"); 
                TTStatus.InnerText = "Los códigos de estado:";
                Root.AppendChild(TTStatus);

                // The status keys follow the same numbering as the other languages, so TTSTATUS_1
                // to TTSTATUS_4 resolve in every file.
                XmlNode TTStatus_1 = doc.CreateElement("TTSTATUS_1");
                TTStatus_1.InnerText = "1 - Operación Normal";
                Root.AppendChild(TTStatus_1);

                XmlNode TTStatus_2 = doc.CreateElement("TTSTATUS_2");
                TTStatus_2.InnerText = "2 - Sensor con problemas";
                Root.AppendChild(TTStatus_2);

                XmlNode TTStatus_3 = doc.CreateElement("TTSTATUS_3");
                TTStatus_3.InnerText = "3 - Temperatura fuera del rango de medición";
                Root.AppendChild(TTStatus_3);

                XmlNode TTStatus_4 = doc.CreateElement("TTSTATUS_4");
                TTStatus_4.InnerText = "4 - Sin comunicación inalámbrica";
                Root.AppendChild(TTStatus_4);

                XmlNode TempRange = doc.CreateElement("TEMP_RANGE");
                TempRange.InnerText = "Rango de medición de temperatura es incorrecto. Por favor, corrija los valores y vuelva a intentarlo.";
                Root.AppendChild(TempRange);

                XmlNode TempGap = doc.CreateElement("TEMP_GAP");
                TempGap.InnerText = "La gama de temperatura mínima es de 40 °C.";
                Root.AppendChild(TempGap);
                //Save the document to a file and auto-indent the output.
                doc.Save(FileName);
            }
            catch (Exception e)
            {
                // Last of the four file steps; after this box, construction still goes on to read
                // the language choice.
                MessageBox.Show(e.Message, "Creating " + Model + " Spanish Language File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the text of the first VERSION child of the root, NONE when there is none, and
        /// ERROR when anything throws. The loop casts every child to XmlElement, so a comment or
        /// text node directly under the root raises a cast error and yields ERROR. An empty
        /// document gives a null root with the same result. Both markers differ from any product
        /// version, which makes the caller rebuild the file.
        /// </summary>
        private string Get_Version_File(string filePath)
        {
            string phrase = "NONE";

            try
            {
                XmlDocument doc = new XmlDocument();

                doc.Load(filePath);
                XmlElement root = doc.DocumentElement;

                // A foreach with an XmlElement loop variable casts each child, which is why a
                // non-element child ends in the catch block rather than being skipped.
                foreach (XmlElement node in root)
                {
                    if (node.Name == "VERSION")
                    {
                        phrase = node.InnerText;
                        break;
                    }
                }

                // Reached with NONE when no child is named VERSION, for example in a file written
                // with some other layout.
                return phrase;
            }
            catch
            {
                // Any failure, whether the file is missing, unreadable or malformed, becomes this
                // one marker, and no message box is shown.
                return "ERROR";
            }
        }

        /// <summary>
        /// Reloads the whole language file on every call, so changes on disk take effect at the
        /// next lookup. The file name comes from Language_Selected uppercased: with Español the
        /// path ends in LIM_RE410_ESPAÑOL.xml. The result is the text of the first direct child of
        /// ROOT whose tag equals the key, or an empty string when nothing matches or the load
        /// fails. A failure also shows a warning box on every call.
        /// </summary>
        public string Get_Translation_Phrase(string word2Translate)
        {
            string phrase = "";

            try
            {
                XmlDocument doc = new XmlDocument();

                // Uppercasing here rather than when the name is stored means English and ENGLISH
                // pick the same file.
                doc.Load(appPath + "\\" + Model + "_" + Language_Selected.ToUpper() + ".xml");
                XmlNode root = doc.DocumentElement;

                foreach (XmlNode node in root)
                {
                    // The comparison is case-sensitive: asking for portname finds nothing, because
                    // the generated keys are all uppercase. Asking for VERSION returns the version
                    // stamp, since it is also a direct child.
                    if (node.Name == word2Translate)
                    {
                        phrase = node.InnerText;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // The title shows the uppercased suffix, such as ESPAÑOL.xml, naming the language
                // file that could not be loaded.
                MessageBox.Show(e.Message, "Loading Translation File " + Language_Selected.ToUpper() + ".xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            // An empty string is returned both for an unknown key and after a failed load, so
            // callers cannot tell the two apart from the result.
            return phrase;
        }

        /// <summary>
        /// Returns LANG_CHOSEN's text as stored, without changing its case. A file written by this
        /// class gives ENGLISH, while the fallback when the file or element is missing is English;
        /// both select the same file because lookups uppercase the name. An empty LANG_CHOSEN
        /// returns an empty string, which sends lookups to a file named LIM_RE410_.xml.
        /// </summary>
        public string Get_Language_Selected()
        {
            // This fallback is returned when the file cannot be loaded or holds no LANG_CHOSEN
            // child.
            string Lang_Chosen = "English";

            try
            {
                XmlDocument doc = new XmlDocument();

                // Load the file
                doc.Load(Settings_File_path);

                XmlNode root = doc.DocumentElement;

                // Only direct children of ROOT are examined, so a LANG_CHOSEN nested deeper, for
                // example inside LANGUAGES, is not found.
                foreach (XmlNode node in root)
                {
                    if (node.Name == "LANG_CHOSEN")
                    {
                        Lang_Chosen = node.InnerText;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // The box reports the failure, and the method still returns the English fallback,
                // so the constructor finishes with a usable language.
                MessageBox.Show(e.Message, "Getting Language Selected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            return Lang_Chosen;
        }

        /// <summary>
        /// Stores the language uppercased, both in the settings file and in Language_Selected. The
        /// argument must uppercase to an existing language file suffix, such as Português giving
        /// PORTUGUÊS; it is not checked against the files on disk. If loading or saving fails, or
        /// the argument is null, a warning box is shown and Language_Selected keeps its old value,
        /// because the assignment comes after Save.
        /// </summary>
        public void Set_Language_Selected(string Language)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // Load the file
                doc.Load(Settings_File_path);

                // The whole settings document is loaded and written back, so VERSION and LANGUAGES
                // are kept unchanged around the edited value.
                XmlNode root = doc.DocumentElement;

                foreach (XmlNode node in root)
                {
                    // Only the first LANG_CHOSEN child is updated. If none exists, the document is
                    // saved unchanged, yet the field below is still updated, so the choice lasts
                    // only for the current run.
                    if (node.Name == "LANG_CHOSEN")
                    {
                        // Update value
                        node.InnerText = Language.ToUpper();
                        
                        break;
                    }
                }

                // The loaded declaration still names UTF-16, so the saved file keeps that
                // encoding. VERSION is preserved, so the next start sees a matching version and
                // keeps the new choice instead of resetting it.
                doc.Save(Settings_File_path);

                // Set only after a successful save, so memory and disk agree. The next
                // Get_Translation_Phrase call opens the file for the new language.
                this.Language_Selected = Language.ToUpper();
            }
            catch (Exception e)
            {
                // On failure neither the file nor Language_Selected is guaranteed to have changed.
                // The file may have been saved if only this last step threw, but the field is
                // assigned after Save, so a failed save leaves both as they were.
                MessageBox.Show(e.Message, "Setting Language Selected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }

        
    }



}
