#define extend_min_drf_range

using System;
using dugsClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using SymeRio;

namespace RensaTor
{
    public partial class rensaTor : Form
    {
        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern UInt32 RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved, ref RegistryValueKind lpType, IntPtr lpData, ref int lpcbData);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegCloseKey(UIntPtr hKey);

        [DllImport("msvcrt.dll", EntryPoint = "srand", CallingConvention = CallingConvention.Cdecl)]
        public static extern int srand(int seed);

        [DllImport("msvcrt.dll", EntryPoint = "rand", CallingConvention = CallingConvention.Cdecl)]
        public static extern int rand();

        public rensaTor()
        {
            InitializeComponent();

            // Indexed by statusMessages. Name, id and serial number are prefixes; the
            // data-log messages take the device id.
            messages = new string[] {
                "Name: ", "ID: ", "Alarm: ", "Battery: ", "Device not connected", "Loading data...",
                "No events in the selected period", "Data downloaded", "Data not downloaded",
                "Update successful", "Update failed", "Updating device ", "Error loading data",
                "Configuration sent", "Configuration failed", "Sending configuration...",
                "Loading configuration...", "Unable to load configuration", "Configuration loaded",
                "Unable to read versions", "Customer ID changed", "Locations saved",
                "Drag devices to their locations", "Time zone set", "Unable to set time zone", "GPS: ",
                "Unable to set mesh key", "Data log of {0:X8} deleted", "Unable to delete data log of {0:X8}",
                "Device {0:X8} is busy", "Data log of {0:X8} downloaded", "Clearing data log...",
                "Updating file on {0:X8}", "Searching for devices...", "{0} devices found",
                "Factory reset complete", "Factory reset failed", "Device removed", "Logging in...",
                "Login failed", "Logged in", "Device {0:X8} is not connected", "Unable to reach the server",
                "USB device removed", "USB device inserted", "Serial #: ", "Alarm confirmed",
                "Unable to confirm alarm", "Data log of {0:X8} deleted", "Data log of {0:X8} is in use" };
            commStatusIconEthernetEnabledImage = Properties.Resources.commStatIconEthernet;
            commStatusIconEthernetDisabledImage = Properties.Resources.commStatIconEthernetDisabled;
            commStatusIconMeshEnabledImage = Properties.Resources.commStatIconMesh;
            commStatusIconMeshDisabledImage = Properties.Resources.commStatIconMeshDisabled;
            commStatusIconUsbEnabledImage = Properties.Resources.commStatIconUsb;
            commStatusIconUsbDisabledImage = Properties.Resources.commStatIconUsbDisabled;
            commStatusIconWifiEnabledImage = Properties.Resources.commStatIconWifi;
            commStatusIconWifiDisabledImage = Properties.Resources.commStatIconWifiDisabled;
            commStatusIconLogDownloadingImages = new Bitmap[] { Properties.Resources.arrow1, Properties.Resources.arrow2,
                Properties.Resources.arrow3, Properties.Resources.arrow4 };
            unixEpochTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            key = new byte[keySize];
            iv = new byte[ivSize];
            aes = Aes.Create();
            alarmSoundStream = Properties.Resources.bleep;
            defaultFileName = string.Empty;
            defaultTextColor = Color.White;
            httpRequestUserAgent = Application.ProductName + "/" + Application.ProductVersion;
            filterDurration = new uint[] { 1, 4, 16, 64, 256, 512, 1024, 2048, 4096 };
            filePacket = new byte[1500];
            emailInterval_minutes = defaultEmailInterval_minutes;
            upgradeCheckBoxInit();
            ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;

            dugsCommands = new DugsCommands();
            dugsCommands.de.dugsCommandReceived = respondToEvent;
            dugsCommands.deN.dugsCommandReceived = respondToEventN;

            dugsUsb = new DugsUsb();
            dugsUsb.dugsUsbInserted += deviceInserted;
            dugsUsb.dugsUsbRemoved += deviceRemoved;
            dugsUsb.dugsUsbDataReceived += parseBuffer;

            applicationSetup();

            deviceWindow = new deviceListWindow();
            deviceWindow.deviceListView.ItemSelectionChanged += deviceListView_ItemSelectionChanged;
            deviceWindow.doseChange += changeDoseRate;
            deviceWindow.setupPuckDoseList(getDoseText());

            devicesInit();
            // The device is opened once the window runs, since its replies are invoked on it.
            Shown += (sender, e) => dugsUsb.Connect();
        }

        const int lowRangeIndex = 0;
        const int midRangeIndex = 1;
        const int upperRangeIndex = 2;
        const int numPointsRequired = 3;
        const int percentTolerance = 10;
        const int maxCalibrationUpdate_min = 4;
        const int minWaitForData_sec = 60;

        const int linear = 1;
        const int quadratic = 2;
        const int cubic = 3;
        const int quartic = 4;

        const uint defaultAB = 0xffffffff;
        const uint overloadValue = 0xffffffff;
        const int radDxPower = 2;
        const int radDxERPower = 2;
        const int miniDxPower = 2;
        const uint radDxLastCpsInLinearArea = 32256; // bits0-14 must be set or will round to zero.
        const uint radDxERLastCpsInLinearArea = 32256; // bits0-14 must be set or will round to zero.
        const uint miniDXLastCpsInLinearArea = 7936; // bits0-14 must be set or will round to zero.
        const double radDxLastInLinearArea = 16.637679;
        const double radDxERLastInLinearArea = 16.637679; 
        const double miniDXLastInLinearArea = 4.118365;
        const double radDXERextendRange1_mRem = 90.0;
        const double radDxERLowLow_nRem = 1E+08;
        const double radDxERLowHigh_nRem = 2E+08;
        const double radDxERHighLow_nRem = 5E+08;
        const double radDxERHighHigh_nRem = 5E+10;
        const double radDXERPolynomialHigh_nRem = 8.8E+7;
        const double radDXERPolynomialLow_nRem = 1.6E+7;

        double radDXERLowRangeLow = radDxERLowLow_nRem / nRemTomRem;
        double radDXERLowRangeHigh = radDxERLowHigh_nRem / nRemTomRem;
        double radDXERHighRangeLow = radDxERHighLow_nRem / nRemTomRem;
        double radDXERHighRangeHigh = radDxERHighHigh_nRem / nRemTomRem;
        double radDXERPolynomialRangeLow = radDXERPolynomialLow_nRem / nRemTomRem;
        double radDXERPolynomialRangeHigh = radDXERPolynomialHigh_nRem / nRemTomRem;

        int numCalibrationPoints;
        string soakUnits;
        double maxSoakStrength_mRem;
        List<CalibrationInfo> unitsToCalibrate = new List<CalibrationInfo>();
        CalibrateDisplayModes calibrationCurrentMode;
        calibrationStepPrompt restartOrExitDialog = new calibrationStepPrompt(string.Empty, string.Empty);
        uint soakDurration_ms;
        double soakStrength;
        DugsDevice calibrationDevice;
        string calibrationTempFolderPath;
        int calibrationDeviceIndex;
        bool soaking;
        CalibrateDevice deviceTypeToCalibrate;
        NumericUpDown[] calibrationPtValue = new NumericUpDown[maxNumCalibrationPoints];
        bool calibrateSetAll;
        int extendedLowRange, extendedHighRange, extendedPolynomialRange;
        public bool stopAfterLoadingFactoryCalibration;
        public bool loadingFactoryCalibration;
        string upgradeMessage;
        string successUpgradeMessage;
        // [CalibrateDevice, point] in mRem/hr: 3 points in each band of calibrationRanges (radDXER
        // also 2 in each extended range), within the limits of setMinMaxValue.
        private decimal[,] factoryDefaultCalibrationPoints = {
            { 0.5M, 2M, 10M, 20M, 50M, 80M, 90M, 95M, 100M, 100M },
            { 0.5M, 2M, 10M, 20M, 50M, 80M, 150M, 200M, 500M, 5000M },
            { 0.5M, 1M, 2M, 5M, 20M, 80M, 90M, 95M, 100M, 100M } };

        // [CalibrateDevice, calibrationRanges_t] in mRem/hr: low is the whole mRem below the end of
        // the linear area (*LastInLinearArea), medium the top of the polynomial range
        // (radDXERPolynomialHigh_nRem), high the type's maximum (radDxMax_mRem, radDxER_mRem,
        // miniDxMax_mRem).
        private ushort[,] calibrationRanges = { { 16, 88, 100 }, { 16, 88, 50000 }, { 4, 88, 100 } };
        /// <summary>
        /// Second index of calibrationRanges: the upper limits of the three point bands.
        /// </summary>
        enum calibrationRanges_t
        {
            calibrationRanges_low,
            calibrationRanges_medium,
            calibrationRanges_high,
        }
        double lowA, lowB;
        double highA, highB;
        private int soakIndex;

        private List<double> field_mRem = new List<double>();
        private List<Label> field_status = new List<Label>();
        private List<int> field_calibrationPoint = new List<int>();

        uint[] interpolateAt;
        uint[] interpolateValue;

        uint[] radDxInterpolateAt = { 
#if extend_min_drf_range
            100,  746,  1024,  2226, 3200, 4272, 5330, 6434, 7615, 8918,
#else   
                                      1024, 2226, 3200, 4272, 5330, 6434, 7615, 8918,
#endif   
                                      10344, 11964, 13843, 16365, 18855, 22080, 26250, 31500, 44000, 65375,
                                      74650, 91373, 100044, 112500, 137500, 165750, 300022 };

        uint[] radDxInterpolateValue = {
#if extend_min_drf_range
            0,    20,   32,    80,  128,  192,  288,  400,  576,  816,
#else
                       32,    80,  128,  192,  288,  400,  576,  816,
#endif
                       1168, 1632, 2512, 3744, 5472, 7840, 10688, 15840, 27808, 55424,
                       65536, 98304, 114688, 146432,  228864,  394752, 2228224 };

        uint[] miniDxInterpolateAt = {
                       100,  500, 1578,  3100, 5034, 6308, 7605, 8962,
                       10344, 11964, 13843, 16365, 18855, 22080, 26250, 31500, 44000, 65375,
                       74650, 91373, 100044, 112500, 137500, 165750, 187666, 237333, 300022 };

        uint[] miniDxInterpolateValue = {
                       0,   16,   64,  160,  352,  480,  672,  928,
                       1168, 1632, 2512, 3744, 5472, 7840, 10688, 15840, 27808, 55424,
                       65536, 98304, 114688, 146432,  228864,  394752 ,655360,1376256, 2228224 };


        sbyte uiTimeZone;
        thresholdsConfig lastLoadedThresholds;
        uint thresholdVersion;

        const  uint msToMinutes = 60000;
        const  int radDxNumCalibrationPoints = 9;
        const  int radDxERNumCalibrationPoints = 10;
        const  int miniDxNumCalibrationPoints = 9;
        const  int maxNumCalibrationPoints = 10;

        public uint[] filterDurration;
        const  int ethernetGroupBoxEnabled = 436;
        const  int ethernetGroupBoxDisabled = 436;
        const  int ethernetDhcpGroupBoxEnabled = 34;
        const  int ethernetDhcpGroupBoxDisabled = 182;

        const  int serverGroupBoxEnabled = 750;
        const  int serverGroupBoxDisabled = 165;

        const  int meshEncryptionGroupBoxEnabled = 163;
        const  int meshEncryptionGroupBoxDisabled = 46;

        const  int wifiGroupBoxEnabled = 436;
        const  int wifiGroupBoxDisabled = 436;
        const  int wifiSecurityGroupBoxEnabled = 72;
        const  int wifiSecurityGroupBoxDisabled = 48;
        const  int wifiDhcpGroupBoxEnabled = 34;
        const  int wifiDhcpGroupBoxDisabled = 182;

        const  int versionNeedForNewRelaySetup = 190;
        const  int miniVersionNeedForLockConfiguration = 86;
        const  int maxNumPortals = 6;

        const byte readyEvent = 0x10;
        const byte backgroundEvent = 0x20;
        const byte tooFastEvent = 0x40;
        const byte batteryLowThreshold_percent = 20;
        #region sensor5TopBotConsts
        const byte sensor5Top = 6;
        const byte sensor5Bot = 5;
        #endregion
        #region email

        const  int minEmailInterval_minutes = 1;
        const  int defaultEmailInterval_minutes = 30;
        const  double delayOffset_minutes = 3.0;

        uint prevCustomerId;
        #endregion
        #region promixy
        bool proxyHasLoaded;
        #endregion

        #region SMTPSetting
        string smtpUsername;
        string smtpPassword;
        int emailInterval_minutes;
        #endregion

        sbyte[] timeZoneTable = { 
#if (rensaTor_t || DEBUG || True_Set_App)
             -10, -9, -8, -7, -7, -7, -6, -6, -6, -6,
#else
            -8, -7, -7, -7, -7, -6, -6, -5, -5, -5,
#endif
            -4, -4, -4, -4, -3, -3, -2, -2, -1, 0, 0,
            0, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5,
            5, 5, 5, 5, 6, 6, 7, 8, 8, 8, 9, 9, 10, 10, 11, 12 };

        public const int halfHoursPerHour = 2;
        public const int minutesPerHalfHour = 30;
        const double defaultDaysOffset = -1.0;

        LoginDataArgs loginDataArgs;
        DateTime delayedStart;
        bool checkDelayedStart;

        int currentDeviceIndex;
        DugsDevice foundDevice;
        DateTime upgradeDeviceLastReading;

        const int keySize = 16;
        const int ivSize = 16;
        const int blockSize_bits = 128;
        readonly byte[] randomData = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        byte[] key;
        byte[] iv;

        Aes aes;
        bool keyInitialized;

        private Bitmap commStatusIconEthernetEnabledImage;
        private Bitmap commStatusIconEthernetDisabledImage;
        private Bitmap commStatusIconMeshEnabledImage;
        private Bitmap commStatusIconMeshDisabledImage;
        private Bitmap commStatusIconUsbEnabledImage;
        private Bitmap commStatusIconUsbDisabledImage;
        private Bitmap commStatusIconWifiEnabledImage;
        private Bitmap commStatusIconWifiDisabledImage;
        private Bitmap[] commStatusIconLogDownloadingImages;
        uint downLoadLogIconIndex;

        private string[] messages;

        bool editLocations;
        private double[] alertThresholds;

        int[] alarmNameIndex;
        string[] alarmNames;
        string[] alarm_1_9Names;
        string[] cumulativeAlarmNames;

        int downloadRadiationUnits;

        int cleardevicelogIndex;
        deviceListWindow deviceWindow;
        #region public
        public DugsDeviceDatabase devices;
        public static DugsUsb dugsUsb;
        #endregion
        
        DateTime unixEpochTime;
        Stream alarmSoundStream;

        string defaultFileName;
        Color defaultTextColor;

        int applicationRadiationUnits;
        uint customerId;
        string adminUserName;
        public string serverUrl;
        public string securityToken;
        string emailServerAddress;
        short emailServerPort;
        string backgroundImageFileName;
        public Color deviceTextColor;
        public bool audibleAlarm;
        byte lastRfChannel;
        public bool useSerialNumberAsDeviceName;
        #region strings
        const bool openExcelFile = false;
        const bool saveCalibrateData = true;
        // The calibration point status texts are used in every build.
        const string waitingMessage = "Waiting";
        const string runningMessage = "Running";
        const string completeMessage = "Complete";

#if (rensaTor_t || DEBUG || True_Set_App)

        const int calibrateAutoSize = -2;
        string brilanoRegSubKey = "SOFTWARE\\RensaTor_T";
#else
        string brilanoRegSubKey = "SOFTWARE\\RensaTor";
#endif     
        string brilanoRegSubKeyRadiationUnitsValue = "radIr";
        string brilanoRegSubKeyCustomerId = "customerId";
        string brilanoRegSubKeyAdminUserName = "UserName";
        string brilanoRegSubKeyServerUrl = "ServerUrl";
        string brilanoRegSubKeySecurityToken = "Token";
        string brilanoRegSubKeyEmailServer = "Email";
        string brilanoRegSubKeyEmailPort = "Port";
        string brilanoRegSubKeySmtpUsername = "SMTPUserName";
        string brilanoRegSubKeySmtpPassword = "SMTPPassword";
        string brilanoRegSubKeyUseSsl = "UseSSL";
        string brilanoRegSubKeyDeviceTextColor = "deviceTextColor";
        string brilanoRegSubKeyBackgroundImageFileValue = "backgroundImage";
        string brilanoRegSubKeyAudioEnabled = "audioEnabled";
        string brilanoRegSubKeyDownloadAlertsOnly = "downloadAlertsOnly";
        string brilanoRegSubKeyCurrentRfChannel = "CurrentRfChannel";
        string brilanoRegSubKeyEmailInterval = "EmailInterval";
        string brilanoRegSubKeyDeviceDisableText = "DisableDeviceText";
        string brilanoRegSubKeyUseSerialNumberForName = "UseSerialNumberForName";
        string brilanoRegSubKeyUsingDxAssistant = "UsingDxAssistant";

        const string unplugAndReinsertMessage = "Please unplug USB connected device and re-insert when reboot completed.";
        const int ignoreAseDevice_ms = 60000;
        const int ignoreNonAseDevice_ms = 5000;
        const int maxReboot_min = 3;
        const int upgradePauseDurrationShort_ms = 60000;
        const int upgradePauseDurrationLong_ms = 180000;
        const int calibratePauseDurration_ms = 180000;
        #endregion


        bool resetAccountToFactory;

        bool loggedin;
        bool onlySetDeviceId;
        uint setId;
        appSetup appSetupDialog;
        deviceAlreadyLocked lockedDevice;

        const int minStraightLinePointsRequried = 3;
        const int minPowerLinePointsRequired = 3;
        const int extendedRangePointsRequired = 2;

        public bool calculateCalibrationEnabled;
        public bool alreadyRetreivedUiName;
        public bool updateDeviceOnServer;
        public uint setupDevice;
        const double nRemTomRem = 1000000.0;
        const double uSvHrTomRemHr = .1;
        const double mRemHrTouSvHr = 10.0;
        string httpRequestUserAgent;

        public bool dataLoggingEnabled;
        public bool discoveryEnabled;
        public bool usingDxAssistant;


        public DugsCommands dugsCommands;
        bool heartBeatNeeded;
        uint resetAccountId;
        bool trySsl3;
        SecurityProtocolType serverSecurityProtocol;

        #region timerticks
        int updateStatusTick;
        int tickCount;
        int graphTickCount;
        int datalogTickCount;
        int ignoreCount;
        int soakTickCount;
        public int updatePauseTick;
        int soakUpdateTimeCount;
        #endregion
        #region setgets
        public bool loadingSettings;
        public bool loadedSettings;
        #endregion

        #region firmware upgrade
        dugsCommandReceivedEventHandler upgradeFailedHandler;
        dugsCommandReceivedEventHandler upgradeSuccessHandler;
        uint updatingDeviceId;
        bool cancelUpdate;
        DugsDevice.DugsDeviceTypes upgradeDeviceType;
        ulong newVersion;
        bool checkVersion;
        ZipArchive zip;
        uint zipIndex;
        string tempFolderPath;
        FileStream srcFile;
        uint retryCounts;
        uint frameFilePacketSize;
        DateTime calibrationDateTime;
        DateTime resetToFactoryDateTime;
        uint readSize;
        public byte[] filePacket;
        DugsDevice deviceUpdated;
        DateTime upgradeFinish;
        DateTime upgradeLastReading;
        #endregion


        private uint[] graphDurration_sec = { 900, 21600, 86400, 604800, 2627880, 31564560 };
        bool updateingGraph;
        uint historyBeginTime;
        uint historyEndTime;
        bool historyChartZoomed;
        uint mouseUpValue;
        uint mouseDownValue;
        bool mouseIsDown;
        bool mouseMoved;
        int lastSelectedDeviceConfigurationTab; 

        #region controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage deviceConfigurationPage;
        private System.Windows.Forms.TabPage settingsPage;
        private System.Windows.Forms.TabPage graphPage;
        private System.Windows.Forms.TabControl deviceConfigurationTabControl;
        private System.Windows.Forms.TabPage alertsConfigTabPage;
        private System.Windows.Forms.TabPage communicationsConfigTabPage;
        private System.Windows.Forms.TabPage firmwareUpdateConfigTabPage;
        private System.Windows.Forms.Label deviceNameConfigLlabel;
        private System.Windows.Forms.GroupBox displayAlertsConfigGroupBox;
        private System.Windows.Forms.Label radiationUnitsLabel;
        private System.Windows.Forms.ComboBox radiationUnitsComboBox;
        private System.Windows.Forms.TextBox deviceNameConfigTextBox;
        private System.Windows.Forms.ComboBox graphSampleWindowComboBox;
        private System.Windows.Forms.Label graphSampleWindowLabel;
        private System.Windows.Forms.RadioButton enableTouchScreenRadioButton;
        private System.Windows.Forms.RadioButton disableTouchScreenRadioButton;
        private System.Windows.Forms.ComboBox timeZoneComboBox;
        private System.Windows.Forms.Label timeZoneLabel;
        private System.Windows.Forms.CheckBox graphLcdCheckBox;
        private System.Windows.Forms.CheckBox doseRateLcdCheckBox;
        private System.Windows.Forms.CheckBox clockLcdCheckBox;
        private System.Windows.Forms.Label lcdDisplayLabel;
        private System.Windows.Forms.GroupBox meshGroupBox;
        private System.Windows.Forms.GroupBox wifiGroupBox;
        private System.Windows.Forms.GroupBox ethernetGroupBox;
        private System.Windows.Forms.RadioButton ethernetDhcpEnabledRadioButton;
        private System.Windows.Forms.RadioButton ethernetDhcpDisabledRadioButton;
        private System.Windows.Forms.RadioButton ethernetEnabledRadioButton;
        private System.Windows.Forms.RadioButton ethernetDisabledRadioButton;
        private System.Windows.Forms.GroupBox ethernetDhcpGroupBox;
        private System.Windows.Forms.TextBox ethernetSecondaryDnsTextBox;
        private System.Windows.Forms.Label ethernetSecondaryDnsLabel;
        private System.Windows.Forms.TextBox ethernetPrimaryDnsTextBox;
        private System.Windows.Forms.Label ethernetPrimaryDnsLabel;
        private System.Windows.Forms.TextBox ethernetGatewayTextBox;
        private System.Windows.Forms.Label ethernetGatewayLabel;
        private System.Windows.Forms.TextBox ethernetSubnetTextBox;
        private System.Windows.Forms.Label ethernetSubnetLabel;
        private System.Windows.Forms.TextBox ethernetIpAddressTextBox;
        private System.Windows.Forms.Label ethernetIpAddressLabel;
        private System.Windows.Forms.GroupBox wifiEncryptionGroupBox;
        private System.Windows.Forms.Label wifiEncryptionTypeLabel;
        private System.Windows.Forms.ComboBox wifiEncryptionTypeComboBox;
        private System.Windows.Forms.GroupBox wifiSecurityGroupBox;
        private System.Windows.Forms.ComboBox wifiSecTypeComboBox;
        private System.Windows.Forms.TextBox wifiSecKeyTextBox;
        private System.Windows.Forms.Label wifiSecTypeLabel;
        private System.Windows.Forms.Label wifiKeyLabel;
        private System.Windows.Forms.TextBox wifiSsidTextBox;
        private System.Windows.Forms.Label wifiSsidLabel;
        private System.Windows.Forms.GroupBox wifiDhcpGroupBox;
        private System.Windows.Forms.TextBox wifiSecondaryDnsTextBox;
        private System.Windows.Forms.Label wifiSecondaryDnsLabel;
        private System.Windows.Forms.TextBox wifiPrimaryDnsTextBox;
        private System.Windows.Forms.Label wifiPrimaryDnsLabel;
        private System.Windows.Forms.TextBox wifiGatewayTextBox;
        private System.Windows.Forms.Label wifiGatewayLabel;
        private System.Windows.Forms.TextBox wifiSubnetTextBox;
        private System.Windows.Forms.Label wifiSubnetLabel;
        private System.Windows.Forms.TextBox wifiIpAddressTextBox;
        private System.Windows.Forms.Label wifIpAddressLabel;
        private System.Windows.Forms.RadioButton wifiDhcpDisabledRadioButton;
        private System.Windows.Forms.RadioButton wifiDhcpEnabledRadioButton;
        private System.Windows.Forms.RadioButton wifiEnabledRadioButton;
        private System.Windows.Forms.RadioButton wifiDisabledRadioButton;
        private System.Windows.Forms.ComboBox meshChannelComboBox;
        private System.Windows.Forms.Label meshChannelLabel;
        private System.Windows.Forms.GroupBox meshPowerSaveGroupBox;
        private System.Windows.Forms.RadioButton meshPowerSaveDisabledRadioButton;
        private System.Windows.Forms.RadioButton meshPowerSaveEnabledRadioButton;
        private System.Windows.Forms.GroupBox meshEncryptionGroupBox;
        private System.Windows.Forms.TextBox meshPrimaryKey0TextBox;
        private System.Windows.Forms.Label meshSecondaryKeyLabel;
        private System.Windows.Forms.Label meshPrimaryKeyLabel;
        private System.Windows.Forms.RadioButton meshEncryptionDisabledRadioButton;
        private System.Windows.Forms.RadioButton meshEncryptionEnabledRadioButton;
        private System.Windows.Forms.Button selectUpdateFileButton;
        private System.Windows.Forms.OpenFileDialog selectUpdateFileDialog;
        private System.Windows.Forms.TextBox selectUpdateFileTextBox;
        private System.Windows.Forms.TabPage homePage;
        private System.Windows.Forms.Button alertsSubmitButton;
        private System.Windows.Forms.TabControl settingsTabControl;
        private System.Windows.Forms.TabPage applicationTabPage;
        private System.Windows.Forms.TabPage remoteServerTabPage;
        private System.Windows.Forms.Button remoteServerSubmitButton;
        private System.Windows.Forms.TextBox meshPrimaryKey7TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey6TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey5TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey4TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey3TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey2TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey1TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey15TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey14TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey13TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey12TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey11TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey10TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey9TextBox;
        private System.Windows.Forms.TextBox meshPrimaryKey8TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey15TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey14TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey13TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey12TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey11TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey10TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey9TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey8TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey7TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey6TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey5TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey4TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey3TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey2TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey1TextBox;
        private System.Windows.Forms.TextBox meshSecondaryKey0TextBox;
        private System.Windows.Forms.Button rfSubmitButton;
        private System.Windows.Forms.Button wifiSubmitButton;
        private System.Windows.Forms.Button ethernetSubmitButton;
        private System.Windows.Forms.DataVisualization.Charting.Chart doseRateChart;
        private System.Windows.Forms.Timer iconToggleTimer;
        private System.Windows.Forms.Label localTimeLabel;
        private System.Windows.Forms.Label alarmLevelLabel;
        private System.Windows.Forms.Label batteryLevelLabel;
        private System.Windows.Forms.CheckBox calibrationLcdCheckBox;
        private System.Windows.Forms.Button firmwareUpdateButton;
        private System.Windows.Forms.TextBox updatingDeviceStatusTextBox;
        private System.Windows.Forms.RadioButton enableAlarmVolumeRadioButton;
        private System.Windows.Forms.RadioButton disableAlarmVolumeRadioButton;
        private System.Windows.Forms.TextBox updateWarningTextBox;
        private System.Windows.Forms.Label graphUnitsLabel;
        private System.Windows.Forms.Label deviceIdPanelNameLabel;
        private System.Windows.Forms.Label doseRateLabel;
        private System.Windows.Forms.Label deviceIdPanelStatusLabel;
        private System.Windows.Forms.Label deviceIdPanelIdLabel;
        private System.Windows.Forms.OpenFileDialog selectBackgroundImageFileDialog;
        private System.Windows.Forms.GroupBox alarmGroupBox;
        private System.Windows.Forms.GroupBox touchScreenGroupBox;
        private System.Windows.Forms.Button savePuckLocationsButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox showDosesButtonPictureBox;
        private System.Windows.Forms.TabPage setupPage;
        private System.Windows.Forms.TabPage historyPage;
        private System.Windows.Forms.DateTimePicker historyEndDateTimePicker;
        private System.Windows.Forms.DateTimePicker historyBeginDateTimePicker;
        private System.Windows.Forms.Label historyUnitsLabel;
        private System.Windows.Forms.Label historyLocalTimeLabel;
        private System.Windows.Forms.DataVisualization.Charting.Chart historyChart;
        private System.Windows.Forms.Button historyPlotButton;
        private System.Windows.Forms.GroupBox homeGroupBox;
        private System.Windows.Forms.Panel historyPointPanel;
        private System.Windows.Forms.Label historyTimeLabel;
        private System.Windows.Forms.Label historyDoseLabel;
        private System.Windows.Forms.Label historyEndTimeLabel;
        private System.Windows.Forms.Label historyBeginTimeLabel;
        private System.Windows.Forms.Label historyAlarmLabel;
        private System.Windows.Forms.CheckBox deviceConfigDstCheckBox;
        private System.Windows.Forms.TabPage AboutPage;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Label aboutTechSupportLabel;
        private System.Windows.Forms.Label aboutInfoLabel;
        private System.Windows.Forms.TextBox aboutVersionTextBox;
        private System.Windows.Forms.Label aboutProgramNameLabel;
        private System.Windows.Forms.Label aboutCopyWriteLabel;
        private System.Windows.Forms.GroupBox radiationAlarmsPropertiesConfigGroupBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox deviceRelayFailedCheckBox;
        private System.Windows.Forms.Label deviceTriggerRelayLabel;
        private System.Windows.Forms.Label deviceAlarmLevelLabel;
        private System.Windows.Forms.CheckBox deviceRelayHighCheckBox;
        private System.Windows.Forms.CheckBox deviceRelayMediumCheckBox;
        private System.Windows.Forms.CheckBox deviceRelayLowCheckBox;
        private System.Windows.Forms.RadioButton mRemHrDeviceRadioButton;
        private System.Windows.Forms.RadioButton uSvHrDeviceRadioButton;
        private System.Windows.Forms.TextBox alarm4TextBox;
        private System.Windows.Forms.TextBox alarm3TextBox;
        private System.Windows.Forms.TextBox alarm2TextBox;
        private System.Windows.Forms.TextBox alarm1TextBox;
        private System.Windows.Forms.Label alarm4Label;
        private System.Windows.Forms.Label alarm3Label;
        private System.Windows.Forms.Label alarm2Label;
        private System.Windows.Forms.Label alarm1Label;
        private System.Windows.Forms.ComboBox deviceBackGroundFilterDelayComboBox;
        private System.Windows.Forms.ComboBox graphDurrationComboBox;
        private System.Windows.Forms.TabPage downloadDataTabPage;
        private System.Windows.Forms.Button downloadDataButton;
        private System.Windows.Forms.DateTimePicker downloadDataEndDateTimePicker;
        private System.Windows.Forms.DateTimePicker downloadDataStartDateTimePicker;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label downloadSelectLabel1;
        private System.Windows.Forms.CheckBox downloadDataShowAlarmsOnlyCheckBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox downloadDataTimeComboBox;
        private System.Windows.Forms.Label latestEventTimeLabel;
        private System.Windows.Forms.Label latestEventDateLabel;
        private System.Windows.Forms.Label earliestEventTimeLabel;
        private System.Windows.Forms.Label earliestEventDateLabel;
        private System.Windows.Forms.Label historyLatestEventTimeLabel;
        private System.Windows.Forms.Label historyLatestEventDateLabel;
        private System.Windows.Forms.Label historyEarliestEventTimeLabel;
        private System.Windows.Forms.Label historyEarliestEventDateLabel;
        private System.Windows.Forms.Label firmwareVersionLabel;
        private System.Windows.Forms.Label firmwareDeviceIdLabel;
        private System.Windows.Forms.Button meshLoadDefaultsButton;
        private System.Windows.Forms.Button wiFiLoadDefaultsButton;
        private System.Windows.Forms.Button ethernetLoadDefaultsButton;
        private System.Windows.Forms.Label deviceRelayNaLabel;
        private System.Windows.Forms.RadioButton meshEnabledRadioButton;
        private System.Windows.Forms.RadioButton meshDisabledRadioButton;
        private System.Windows.Forms.Label doseRateInfoLabel;
        private System.Windows.Forms.Label selectFirmwareFileLabel;
        private System.Windows.Forms.PictureBox commStatusEthernetPictureBox;
        private System.Windows.Forms.PictureBox commStatusWifiPictureBox;
        private System.Windows.Forms.PictureBox commStatusUsbPictureBox;
        private System.Windows.Forms.PictureBox commStatusMeshPictureBox;
        private System.Windows.Forms.TextBox alertEmailTextBox;
        private System.Windows.Forms.CheckBox alertEmailEnableCheckBox;
        private System.Windows.Forms.TabControl applicationTabControl;
        private System.Windows.Forms.TabPage appTabPage;
        private System.Windows.Forms.GroupBox emailServerGroupBox;
        private System.Windows.Forms.TextBox smtpPortTextBox;
        private System.Windows.Forms.Label smtpAddressLabel;
        private System.Windows.Forms.Label smtpPorttLabel;
        private System.Windows.Forms.TextBox smtpAddressTextBox;
        private System.Windows.Forms.Button applicationConfigurationButton;
        private System.Windows.Forms.GroupBox displaySettingsGroupBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox backgroundImageTextBox;
        private System.Windows.Forms.Button selectBackgroundImageButton;
        private System.Windows.Forms.ComboBox applicationRadiationUnitsComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox remoteServerGroupBox;
        private System.Windows.Forms.Button changePasswordButton;
        private System.Windows.Forms.TextBox adminPasswordTextBox;
        private System.Windows.Forms.TextBox customerIdTextBox;
        private System.Windows.Forms.TextBox serverUrlTextBox;
        private System.Windows.Forms.Label serverUrlLabel;
        private System.Windows.Forms.Label customerIdLabel;
        private System.Windows.Forms.Label adminPasswordLabel;
        private System.Windows.Forms.TextBox adminUserNameTextBox;
        private System.Windows.Forms.Label AdminUserNameLabel;
        private System.Windows.Forms.TabPage deviceDefaultsTabPage;
        private System.Windows.Forms.Button deviceDefaultsSaveButton;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.RadioButton defaultMeshEnabledRadioButton;
        private System.Windows.Forms.RadioButton defaultMeshDisabledRadioButton;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.RadioButton defaultMeshPowerSaveDisabledRadioButton;
        private System.Windows.Forms.RadioButton defaultMeshPowerSaveEnabledRadioButton;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey15TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey14TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey13TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey12TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey11TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey10TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey9TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey8TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey7TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey6TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey5TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey4TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey3TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey2TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey1TextBox;
        private System.Windows.Forms.TextBox defaultMeshSecondaryKey0TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey15TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey14TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey13TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey12TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey11TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey10TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey9TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey8TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey7TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey6TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey5TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey4TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey3TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey2TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey1TextBox;
        private System.Windows.Forms.TextBox defaultMeshPrimaryKey0TextBox;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.RadioButton defaultMeshEncryptionDisabledRadioButton;
        private System.Windows.Forms.RadioButton defaultMeshEncryptionEnabledRadioButton;
        private System.Windows.Forms.ComboBox defaultMeshChannelComboBox;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox defaultWifiEncryptionTypeComboBox;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.ComboBox defaultWifiSecTypeComboBox;
        private System.Windows.Forms.TextBox defaultWifiSecKeyTextBox;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox defaultWiFiSsidTextBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox defaultWifiSecondaryDnsTextBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox defaultWifiPrimaryDnsTextBox;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox defaultWifiGatewayTextBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox defaultWifiSubnetTextBox;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RadioButton defaultWifiDhcpDisabledRadioButton;
        private System.Windows.Forms.RadioButton defaultWifiDhcpEnabledRadioButton;
        private System.Windows.Forms.RadioButton defaultWifiEnabledRadioButton;
        private System.Windows.Forms.RadioButton defaultWifiDisabledRadioButton;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox defaultEthernetSecondaryDnsTextBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox defaultEthernetPrimaryDnsTextBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox defaultEthernetGatewayTextBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox defaultEthernetSubnetTextBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton defaultEthernetDhcpDisabledRadioButton;
        private System.Windows.Forms.RadioButton defaultEthernetDhcpEnabledRadioButton;
        private System.Windows.Forms.RadioButton defaultEthernetEnabledRadioButton;
        private System.Windows.Forms.RadioButton defaultEthernetDisabledRadioButton;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox defaultBackGroundFilterDelayComboBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox defaultRelayFailedCheckBox;
        private System.Windows.Forms.Label defaultTriggerRelayLabel;
        private System.Windows.Forms.Label defaultAlarmLevelLabel;
        private System.Windows.Forms.CheckBox defaultRelayHighCheckBox;
        private System.Windows.Forms.CheckBox defaultRelayMediumCheckBox;
        private System.Windows.Forms.CheckBox defaultRelayLowCheckBox;
        private System.Windows.Forms.RadioButton mRemHrDefaultsRadioButton;
        private System.Windows.Forms.RadioButton uSvHrDefaultsRadioButton;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.TextBox defaultAlarm4TextBox;
        private System.Windows.Forms.TextBox defaultAlarm3TextBox;
        private System.Windows.Forms.TextBox defaultAlarm2TextBox;
        private System.Windows.Forms.TextBox defaultAlarm1TextBox;
        private System.Windows.Forms.Label defaultAlarmHighLabel;
        private System.Windows.Forms.Label defaultAlarmMediumLabel;
        private System.Windows.Forms.Label defaultAlarmLowLabel;
        private System.Windows.Forms.Label defaultAlarmWarningLabel;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox defaultDstCheckBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton defaultDisableAlarmVolumeRadioButton;
        private System.Windows.Forms.RadioButton defaultEnableAlarmVolumeRadioButton;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton defaultDisableTouchScreenRadioButton;
        private System.Windows.Forms.RadioButton defaultEnableTouchScreenRadioButton;
        private System.Windows.Forms.CheckBox defaultCalibrationLcdCheckBox;
        private System.Windows.Forms.ComboBox defaultTimeZoneComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox defaultGraphLcdCheckBox;
        private System.Windows.Forms.CheckBox defaultDoseRateLcdCheckBox;
        private System.Windows.Forms.CheckBox defaultClockLcdCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox defaultGraphSampleWindowComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox defaultRadiationUnitsComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar firmwareUpdateProgressBar;
        private System.Windows.Forms.Button homeScreenDeviceButton;
        private System.Windows.Forms.Label homeScreenDeviceColorLabel;
        private System.Windows.Forms.Label deviceSettings_noDeviceLabel;
        private System.Windows.Forms.LinkLabel dashboardUrlLink;
        private System.Windows.Forms.CheckBox downloadDataDstCheckBox;
        private System.Windows.Forms.ComboBox downloadRadiationUnitsDropdownBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage proxyTabPage;
        private System.Windows.Forms.RadioButton proxyEnabledButton;
        private System.Windows.Forms.RadioButton proxyDisabledButton;
        private System.Windows.Forms.Label proxyLabel;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label authenticationLabel;
        private System.Windows.Forms.RadioButton authEnabledButton;
        private System.Windows.Forms.RadioButton authDisabledButton;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox proxyPasswordTextBox;
        private System.Windows.Forms.TextBox proxyUsernameTextBox;
        private System.Windows.Forms.TextBox proxyPortTextBox;
        private System.Windows.Forms.TextBox proxyUrlTextBox;
        private System.Windows.Forms.Label proxyPasswordLabel;
        private System.Windows.Forms.Label proxyUsernameLabel;
        private System.Windows.Forms.Label proxyPortLabel;
        private System.Windows.Forms.Label proxyUrlLabel;
        private System.Windows.Forms.Button proxySubmitButton;
        private System.Windows.Forms.CheckBox audioCheckBox;
        private System.Windows.Forms.GroupBox vibrateGroupBox;
        private System.Windows.Forms.RadioButton vibrateDisableRadioButton;
        private System.Windows.Forms.RadioButton VibrateEnableRadioButton;
        private System.Windows.Forms.Label gpsLabel;
        private System.Windows.Forms.CheckBox meshKeyUpdateCheckBox;
        private System.Windows.Forms.Button clearDeviceLogButton;
        private System.Windows.Forms.Button discoverButton;
        private System.Windows.Forms.TabPage portalTab;
        private System.Windows.Forms.PictureBox portalD4PictureBox;
        private System.Windows.Forms.PictureBox portalD2PictureBox;
        private System.Windows.Forms.PictureBox portalD6PictureBox;
        private System.Windows.Forms.PictureBox portalD3PictureBox;
        private System.Windows.Forms.PictureBox portalD1PictureBox;
        private System.Windows.Forms.PictureBox portalD5PictureBox;
        private System.Windows.Forms.Label portalD4ValueLabel;
        private System.Windows.Forms.Label portalD2ValueLabel;
        private System.Windows.Forms.Label portalD6ValueLabel;
        private System.Windows.Forms.Label portalD3ValueLabel;
        private System.Windows.Forms.Label portalD1ValueLabel;
        private System.Windows.Forms.Label portalD5ValueLabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label portalD1Label;
        private System.Windows.Forms.Label portalD3Label;
        private System.Windows.Forms.Label portalD4Label;
        private System.Windows.Forms.Label portalD2Label;
        private System.Windows.Forms.Label portalD6Label;
        private System.Windows.Forms.Label portalD5Label;
        private System.Windows.Forms.Panel portalMessagePanel;
        private System.Windows.Forms.Label portalMessageLabel;
        private System.Windows.Forms.Panel portalBatteryValuePanel;
        private System.Windows.Forms.Label portalBatteryValueLabel;
        private System.Windows.Forms.Panel portalDateTimePanel;
        private System.Windows.Forms.Label portalDateTimeLabel;
        private System.Windows.Forms.TabPage upgradeTabPage;
        private System.Windows.Forms.Button upgradeButton;
        private System.Windows.Forms.Label upgradeLabel;
        private System.Windows.Forms.ProgressBar upgradeProgressBar;
        private System.Windows.Forms.CheckBox delayedStartCheckBox;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.DateTimePicker upgradeStartDateTimePicker;
        private System.Windows.Forms.CheckedListBox devicesToUpgradeCheckedListBox;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox fileNameAm80xTextBox;
        private System.Windows.Forms.Button am80xButton;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox fileNameDxLinkTextBox;
        private System.Windows.Forms.Button dxLinkButton;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox fileNameMiniDxTextBox;
        private System.Windows.Forms.Button miniDxButton;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox fileNameRadDxTextBox;
        private System.Windows.Forms.Button radDxButton;
        private System.Windows.Forms.Label optionalUrlLabel;
        private System.Windows.Forms.Label aboutDashboardLabel;
        private System.ComponentModel.BackgroundWorker loginBackgroundWorker;
        private System.Windows.Forms.CheckBox disableDeviceTextCheckBox;
        private System.Windows.Forms.CheckBox raseDisplayAlarmLevelTopScreenCheckBox;
        private System.Windows.Forms.Label miniAlarm9Label;
        private System.Windows.Forms.Label miniAlarm8Label;
        private System.Windows.Forms.Label miniAlarm7Label;
        private System.Windows.Forms.Label miniAlarm6Label;
        private System.Windows.Forms.Label miniAlarm5Label;
        private System.Windows.Forms.Label miniAlarm4Label;
        private System.Windows.Forms.Label miniAlarm3Label;
        private System.Windows.Forms.Label miniAlarm2Label;
        private System.Windows.Forms.Label miniAlarm1Label;
        private System.Windows.Forms.TextBox alarm9TextBox;
        private System.Windows.Forms.TextBox alarm8TextBox;
        private System.Windows.Forms.TextBox alarm7TextBox;
        private System.Windows.Forms.TextBox alarm6TextBox;
        private System.Windows.Forms.TextBox alarm5TextBox;
        private System.Windows.Forms.CheckedListBox downloadCheckedListBox;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Button selectAllButton;
        private System.Windows.Forms.Label updateWarningLabel;
        private System.Windows.Forms.Label total4Label;
        private System.Windows.Forms.Label total3Label;
        private System.Windows.Forms.Label total2Label;
        private System.Windows.Forms.Label total1Label;
        private System.Windows.Forms.TextBox total4TextBox;
        private System.Windows.Forms.TextBox total3TextBox;
        private System.Windows.Forms.TextBox total2TextBox;
        private System.Windows.Forms.TextBox total1TextBox;
        private System.Windows.Forms.Label needUsbToChangeLabel;
        private System.Windows.Forms.CheckBox totalDoseAlarmCheckbox;
        private System.Windows.Forms.CheckBox relaySelectAllCheckBox;
        private System.Windows.Forms.Label relayPort4Label;
        private System.Windows.Forms.Label relayPort3Label;
        private System.Windows.Forms.Label relayPort2Label;
        private System.Windows.Forms.Label relayPort1Label;
        private System.Windows.Forms.CheckBox relayPort4FailureCheckBox;
        private System.Windows.Forms.CheckBox relayPort4VeryHighCheckBox;
        private System.Windows.Forms.CheckBox relayPort4HighCheckBox;
        private System.Windows.Forms.CheckBox relayPort4MedCheckBox;
        private System.Windows.Forms.CheckBox relayPort4LowCheckBox;
        private System.Windows.Forms.CheckBox relayPort3FailureCheckBox;
        private System.Windows.Forms.CheckBox relayPort3VeryHighCheckBox;
        private System.Windows.Forms.CheckBox relayPort3HighCheckBox;
        private System.Windows.Forms.CheckBox relayPort3MedCheckBox;
        private System.Windows.Forms.CheckBox relayPort3LowCheckBox;
        private System.Windows.Forms.CheckBox relayPort2FailureCheckBox;
        private System.Windows.Forms.CheckBox relayPort2VeryHighCheckBox;
        private System.Windows.Forms.CheckBox relayPort2HighCheckBox;
        private System.Windows.Forms.CheckBox relayPort2MedCheckBox;
        private System.Windows.Forms.CheckBox relayPort2LowCheckBox;
        private System.Windows.Forms.CheckBox relayPort1FailureCheckBox;
        private System.Windows.Forms.CheckBox relayPort1VeryHighCheckBox;
        private System.Windows.Forms.CheckBox relayPort1HighCheckBox;
        private System.Windows.Forms.CheckBox relayPort1MedCheckBox;
        private System.Windows.Forms.CheckBox relayPort1LowCheckBox;
        private System.Windows.Forms.Label sensorFailureLabel;
        private System.Windows.Forms.Label relayGridLabel;
        private System.Windows.Forms.TabPage tabPageCalculateCalibration;
        private System.Windows.Forms.Label labelCalculateCalibrationDevices;
        private System.Windows.Forms.CheckedListBox devicesToCalibrateCheckedListBox;
        private System.Windows.Forms.ListView listViewCalculateCalibration;
        private System.Windows.Forms.Label labelSoakDurrationToExpire;
        private System.Windows.Forms.Label labelCalculateCalibrationDoNotUnplug;
        private System.Windows.Forms.Label labelCalulateCalibrateUpgrade;
        private System.Windows.Forms.ProgressBar progressBarCalculateCalibration;
        private System.Windows.Forms.NumericUpDown numericUpDownCalculateCalibration;
        private System.Windows.Forms.Label labelSoakDurration;
        private System.Windows.Forms.RadioButton calibratemRemHrRadioButton;
        private System.Windows.Forms.RadioButton calibrateUSvHrRadioButton;
        private System.Windows.Forms.NumericUpDown calibrationPt1NumericUpDown;
        private System.Windows.Forms.Button buttonCallibration;
        private System.Windows.Forms.Button buttonFactoryCalibration;
        private System.Windows.Forms.GroupBox calibratePointGroupBox;
        private System.Windows.Forms.CheckBox calibratePt10CheckBox;
        private System.Windows.Forms.CheckBox calibratePt9CheckBox;
        private System.Windows.Forms.CheckBox calibratePt8CheckBox;
        private System.Windows.Forms.CheckBox calibratePt7CheckBox;
        private System.Windows.Forms.CheckBox calibratePt6CheckBox;
        private System.Windows.Forms.CheckBox calibratePt5CheckBox;
        private System.Windows.Forms.CheckBox calibratePt4CheckBox;
        private System.Windows.Forms.CheckBox calibratePt3CheckBox;
        private System.Windows.Forms.CheckBox calibratePt2CheckBox;
        private System.Windows.Forms.CheckBox calibratePt1CheckBox;
        private System.Windows.Forms.NumericUpDown calibrationPt10NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt9NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt8NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt7NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt6NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt2NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt5NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt3NumericUpDown;
        private System.Windows.Forms.NumericUpDown calibrationPt4NumericUpDown;
        private System.Windows.Forms.RadioButton miniDXRadioButton;
        private System.Windows.Forms.RadioButton radDXRadioButton;
        private System.Windows.Forms.Label calibrationPt10StatusLabel;
        private System.Windows.Forms.Label calibrationPt9StatusLabel;
        private System.Windows.Forms.Label calibrationPt8StatusLabel;
        private System.Windows.Forms.Label calibrationPt7StatusLabel;
        private System.Windows.Forms.Label calibrationPt6StatusLabel;
        private System.Windows.Forms.Label calibrationPt5StatusLabel;
        private System.Windows.Forms.Label calibrationPt4StatusLabel;
        private System.Windows.Forms.Label calibrationPt3StatusLabel;
        private System.Windows.Forms.Label calibrationPt2StatusLabel;
        private System.Windows.Forms.Label calibrationPt1StatusLabel;
        private System.Windows.Forms.Button buttonExitCalibration;
        private System.Windows.Forms.RadioButton radDXERRadioButton;
        private System.Windows.Forms.Button buttonFactoryTestPoints;
        private System.Windows.Forms.Label calibrationPointInfoLabel;
        private System.Windows.Forms.CheckBox mustBeUsbToUpgradeCheckBox;
        private System.Windows.Forms.CheckBox deviceConfigurationLockCheckBox;
        private System.Windows.Forms.Button calibrateClearSetAllButton;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.CheckBox smtpSslEnabledCheckBox;
        private System.Windows.Forms.Label smtpPasswordLabel;
        private System.Windows.Forms.Label smtpUsernameLabel;
        private System.Windows.Forms.TextBox smtpPasswordTextBox;
        private System.Windows.Forms.TextBox smtpUsernameTextBox;
        private System.Windows.Forms.NumericUpDown emailIntervalNumericUpDown;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label calibrateStatus;
        private System.Windows.Forms.Button restoreToFactoryCalibrationButton;
        private System.Windows.Forms.Button testEmailButton;
        private System.Windows.Forms.Button emailSubmitButton;
        private System.Windows.Forms.Button buttonRestartCalibration;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.TextBox serialNumberTextBox;
        private System.Windows.Forms.CheckBox useSerialNumberCheckBox;
        private System.Windows.Forms.Button resetAccountSettingsButton;
        private System.Windows.Forms.GroupBox confirmAlarmGroupBox;
        private System.Windows.Forms.RadioButton disableConfirmAlarmRadioButton;
        private System.Windows.Forms.RadioButton enableConfirmAlarmRadioButton;
        private System.Windows.Forms.PictureBox downloadLogPictureBox;
        private System.Windows.Forms.Label gpsValueLabel;
        private System.Windows.Forms.Button alarmConfirmButton;
        private System.Windows.Forms.CheckBox usingDxAssistantCheckBox;
        private System.Windows.Forms.Label urlInfoLabel;
        private System.Windows.Forms.Label updateDelayLabel;
        private System.Windows.Forms.ProgressBar updatefirmwareProgressBar;
        #endregion
    }
}
