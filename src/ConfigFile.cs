/*
 * Loads and holds the program's settings, interface labels, language list and per-measurement
 * upper and lower limits. It reads them from INI files in a Config folder beside the executable,
 * through the Win32 profile functions. The constructor sets EXE_PATH and then runs ReadConfigFile,
 * IniAllItems, ReadSN and ReadOther in that order. ReadConfigFile reads the active language id and
 * window ratios, then calls its per-language overload, which refreshes INFOLIST through ReadInfo
 * and rebuilds ALLLNG through SplitLng, and then loads the limits through ReadUDValue. When an INI
 * entry is missing or empty, the read leaves its field unchanged, so the values written on the
 * field declarations act as fallbacks. WriteConfigFile, WriteIniField, WriteUDValue and WriteSN
 * write changes back to the same files.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections; 
using System.Collections.Generic;
using System.Management;
using System.Security.Cryptography;
using CommonClass;

namespace DataFlowAnalyse
{
    /// <summary>
    /// All state lives in public fields. Every method builds its file path from EXE_PATH and the
    /// file-name fields at call time. Changing CONFIG_FILE_NAME, INFO_FILE_NAME or SN_FILE_NAME
    /// after construction therefore redirects later reads and writes, but reloads nothing that was
    /// already read.
    /// </summary>
    public class ConfigFile
    {
        /// <summary>
        /// This is declared without a CharSet, so the ANSI default applies: strings pass through
        /// the system code page, and INI text is decoded by that code page, not by the ENCODING
        /// field. On a missing key the function copies lpDefault into the buffer. It cuts values to
        /// nSize minus one characters, so the 256-capacity buffers used here hold at most 255
        /// characters. Every caller here ignores the returned count and tests the buffer text
        /// instead.
        /// </summary>
        [DllImport("kernel32")]
        private static extern uint GetPrivateProfileString(string lpApplicationName, string lpEntryName, string lpDefault,
            StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// Returns nonzero on success and zero on failure. WriteConfigFile and WriteSN pass that
        /// value back to their callers, while WriteIniField and WriteUDValue discard it. Strings
        /// use the same ANSI marshalling as the read function.
        /// </summary>
        [DllImport("kernel32")]
        private static extern uint WritePrivateProfileString(string lpApplicationName, string lpEntryName, 
                                                string lpEntryString, string lpFileName);
        //文件路径全局变量
        public	string			EXE_PATH = "";//EXE运行主目录
		/// <summary>
		/// This file holds the sections UseLngID, LNG, WINDOW, OTHER, UP and DN, plus one section
		/// per language id. All reads and writes use it except those for the SN file and the info
		/// file.
		/// </summary>
		public string CONFIG_FILE_NAME = "_Config.ini"; //WINDOW参数设置文件
		public string EXPORTDATA_TXT = "ExportData.txt";//输出txt文件
		public string EXPORTDATA_XLS = "ExportData.xls";//输出excel文件
		/// <summary>
		/// ReadSN reads this file twice: once as plain UTF-8 text to get its second line, and once
		/// through the profile API for the [SN] section.
		/// </summary>
		public string SN_FILE_NAME= "_SN.ini";          //软件序列号文件注册信息
		public string EXPORTFOLDER= "Data";// 		//保存文件路径
		public string SELF_FILE_TYPE= ".TAO";			//Self
		public string ORGINAL_TXT_DATA = "OrginalData.TAO"; //真实数据TXT文件

		public string COPYRIGHT = "Copyright:Northwind Systems && Contoso Devices"; 			//窗口主标题
		/// <summary>
		/// ReadConfigFile overrides these five ratios from the [WINDOW] section. It parses them
		/// with float.Parse and widens the result to double, so they keep only float precision: a
		/// stored 0.6 becomes about 0.6000000238.
		/// </summary>
		public double DAPRO_WIDTH= 0.6;  //DATAPROPERTY 数据属性NODE窗口所占比例
		public double DAPRO_HEIGHT = 0.8;  //DATAPROPERTY 数据属性NODE窗口所占比例
		public double SOURCPRO_WIDTH= 0.2;  //数据SOURCEFRAME窗口 所占比例
		public double TABPRO_HEIGHT= 0.8;   //TabPropertyFrame属性TAB窗口所占比例
		public double COLUMNPRO_HEGITH= 0.1; //DevProMainFrame中column所占比例
        //LOG file 信息
        public string LOG_FILE_NAME = "LOG.txt"; //LOG 文件 在Config 文件夹
        //message advisory information file
        public string INFO_FILE_NAME = "_Info.ini";
        /// <summary>
        /// Keys have the form ID_001, ID_002 and so on, and each value is the matching text.
        /// ReadInfo clears and refills the table from one language section, and GetSpecInfo reads
        /// from it.
        /// </summary>
        public Hashtable INFOLIST = new Hashtable();
        public string CPU_ID = "";
        /// <summary>
        /// ReadOther replaces this with [OTHER] TIPMAXNUM when that entry is present, parsed with
        /// int.Parse.
        /// </summary>
        public int TIPMAXNUM = 2;//下部反射时，最大的tip组数，如果全部在Chart中显示，造成Chart横向太宽，所以进行压缩
		/// <summary>
		/// These are relative paths. ReadOther replaces both from [OTHER] INS_PATH and LOGO_PATH
		/// when present. No method here joins them with EXE_PATH.
		/// </summary>
		public string INS_PATH ="Instruction\\Instruction.pdf"; //实验仪器说明
		public string LOGO_PATH ="image\\com_logo.bmp"; //LOGO 文件

		/// <summary>
		///
		/// 全局显示体动状态配置参数
		/// 
		/// </summary>
		public string DEV_VERSION = "RH1232 version:1.0.1";
		/// <summary>
		/// ReadSN replaces DEV_VERSION above, these two company names and CTLSTR when the decrypted
		/// USN splits into exactly five parts. Otherwise these initial values remain.
		/// </summary>
		public string COM_NAME_CHN = "示例科技公司";
		public string COM_NAME_EN = "Northwind Systems";
		/// <summary>
		/// ReadOther replaces this from [OTHER] ISCONNSTR. It stays "1" when that entry is missing.
		/// </summary>
		public string ISCONNSTR ="1";//是否进行sql重连标志。 =0：不 =1 表示上传有问题重连
		public string CONNSTR = " ";//重连部字段
		/// <summary>
		/// The per-language read replaces this from the ENCODING entry of the language section.
		/// This class stores it but does not use it for its own reads.
		/// </summary>
		public string ENCODING = "GB2312";
		/// <summary>
		/// ReadConfigFile replaces this from [UseLngID] LNGID. It names the section from which
		/// labels, ENCODING and info texts are read. SplitLng compares it with the ids in LNGIDSER
		/// to set CURRLNGNAME.
		/// </summary>
		public string LNGID = "01"; //日志当前使用的语言ID
		/// <summary>
		/// The field name, its INI key, its ALLITEMS entry and its GetValueFromKey case all keep
		/// the lowercase l. A key spelled any other way does not reach this field.
		/// </summary>
		public string MAIN_TITlE = "Data Flow Analyze System";
		/// <summary>
		/// This field and the label fields after it start empty. ReadConfigFile(LNGID) fills each
		/// one from the current language section under an INI key equal to its field name. A label
		/// missing from that section stays empty on first load.
		/// </summary>
		public string MENU_FILE = "";
		public string MENU_FILE_SAVE = "";
		public string MENU_FILE_SAVEAS = "";
		public string MENU_FILE_OPEN = ""; 
		public string MENU_FILE_PRTSET = "";
		public string MENU_FILE_PRTVIEW = "";
		public string MENU_FILE_PRT = "";
		public string MENU_FILE_EXIT = ""; 

		public string MENU_DATA = "";
		public string MENU_DATA_EXPORTTXT = "";
		public string MENU_DATA_EXPORTXLS = "";
		public string MENU_DATA_EXPORTWPS = "";

		public string MENU_TOOL = "";
		public string MENU_TOOL_CONFIG = "";
		public string MENU_TOOL_SET = "";
		public string MENU_TOOL_SHOWSET = "";
		public string MENU_TOOL_LNG = "";
        public string MENU_TOOL_UD = "";
		public string MENU_GRAPH="";
		public string MENU_GRAPH_CURVE="";
        public string MENU_GRAPH_TIP = "";
		public string MENU_HELP = "";
		public string MENU_HELP_TEC = "";
		public string MENU_HELP_INS = "";
		public string MENU_HELP_ABOUT = "";
        public string MENU_HELP_SN = "";

		public string GROUP_DATA="";

		public string GROUP_ORGDATA="";//原始数据文件

		public string CMM_OK="";//公共
		public string CMM_CANCEL="";
		public string CMM_GRP_OPR="";//操作
		public string CMM_GRP_SET="";//配置

		public string SET_DATASOURCE = "";    //SourceFrame
		public string SET_FILE="";
		public string SET_DEVICE="";
		public string SET_COM="";
		public string SET_COM_SEL="";
		public string SET_COM_BAUT="";
		public string SET_COM_CHECK="";
		public string SET_COM_DATABIT="";
		public string SET_COM_STOPBIT="";	
		public string SET_COM_BROWSE="";
		public string SET_FILE_SELFILE="";
		public string SET_FILE_BROWSE="";

        public string CONFIG_SYS_LNG = "";
        public string CONFIG_LNG_NAME = "";
        public string CONFIG_LNG_KEY = "";  
		public string CONFIG_ITEM_KEY="";
		public string CONFIG_ITEM_VAL="";
		public string CONFIG_ITEM_ADD="";
		public string CONFIG_ITEM_DEL=""; 
        public string CONFIG_NOW_LNG = ""; //当前语言
        public string CONFIG_SER_NAME = ""; //波特率项显示描述
        public string CONFIG_SER_ID = "";   //波特率项对应的值
		public string CONFIG_EDIT="";//修改按钮
		public string CONFIG_CLICK_INS="";//使用说明
        public string CONFIG_SET_UD = "";//上下限设置按钮

		public string CURVE_TIME_BEGIN="";
		public string CURVE_TIME_END=""; 
		public string CURVE_UPVALUE="";
		public string CURVE_DOWNVALUE="";
		public string CURVE_COLOR="";
 
		public string DATA_TIME="";
		public string DATA_SYS="";
		public string DATA_CURWIND = "";
		public string DATA_SIGNAL_UP="";
		public string DATA_SIGNAL_DN="";
		public string DATA_SIGNAL_Q="";
		public string DATA_FLOW="";
		public string DATA_VEL="";
		public string DATA_NET="";
		public string DATA_POS="";
		public string DATA_NEG="";
		public string DATA_EFR="";
		public string DATA_ENET="";
		public string DATA_EPOS="";
		public string DATA_ENEG="";
		public string DATA_FVEL="";
		public string DATA_T1="";
		public string DATA_T2="";
		public string DATA_AI3="";
		public string DATA_AI4="";
		public string DATA_AI5="";
		public string DATA_TIM="";
		public string DATA_TODAY="";

		public string DATA_ESN = "";
		public string OTHER_SEL = "";
		public string OTHER_UID="";
		public string OTHER_SN="";
		public string OTHER_NO="";

		public string SHOW_FRAME_BEGIN="";
		public string SHOW_FRAME_END="";
		public string SHOW_TIME_INVALID="";
		public string SHOW_FILTER="";
		public string SHOW_UP_BGCOLOR="";
		public string SHOW_DN_BGCOLOR="";

		public string MAIN_CHKALL="";
		public string MAIN_CHKCLRALL="";
		public string MENU_GRAPH_SET="";
		public string MENU_GRAPH_RES="";

		public string CHART_DRAW_COLOR="";
		public string CHART_UPLINE_COLOR="";
		public string CHART_DNLINE_COLOR="";
 
		public string CHART_WIDTH="";
		public string CHART_HEIGHT="";

		public string CHART_UP_DIS="";
		public string CHART_DN_DIS="";
		public string CHART_LT_DIS="";
		public string CHART_RT_DIS="";

		public string CHART_SW_TITLE="";
		public string CHART_SW_XTITLE="";
		public string CHART_SW_YTITLE=""; 
		public string CHART_SW_XSCALE_TEXT="";
		public string CHART_SW_YSCALE_TEXT="";
		public string CHART_SW_XSCALE_LINE="";
		public string CHART_SW_YSCALE_LINE="";

		public string CHART_TIP_WIDTH="";
		public string CHART_INSTRUCTION="";
		public string CHART_INS_UP="";
		public string CHART_INS_MD="";
		public string CHART_INS_DN="";

		public string CHART_DATA="";
		public string CHART_GRAPH="";

		public string CHART_PRT_ITEMS="";
		public string CHART_SAVE_PIC="";

		public string CHART_PRT_CMPNAME="";
		public string CHART_PRT_TESTER="";
		public string CHART_PRT_TESTTIME="";
		public string CHART_PRT_RPTTIME="";
		public string CHART_PRT_NOTE="";
        public string CHART_NOTE_DEFAULT = "";

		public string CHART_SERIALS="";

		public string CHART_SINGLE_SERIAL="";
		public string CHART_MULT_SERIAL="";
		public string STRIP_REFRESH="";

		public string STRIP_SER_OPEN="";
		public string STRIP_SER_CLOSE="";
		public string STRIP_SER_STATUS="";
		public string STRIP_SER_STATUS_CLOSE="";
		public string CHART_CURVE_REC="";
        public string MENU_TOOL_CAL = "";
        public string MENU_TOOL_VKEYBOARD = "";
		public string MENU_DATA_IMPORT="";
		public string TABCTL_CURVE_SINGLE="";
		public string TABCTL_CURVE_MULTI="";

		public string MAIN_UP_SPAN="";
		public string MAIN_DN_SPAN="";

		public string MAIN_USE_MANUSPAN="";
		public string MAIN_FILTER="";

		public string MAIN_FILTER_TIMEINTER="";
		public string MAIN_FILTER_CONDITION_Y="";
		public string MAIN_FILTER_CONDITION_M="";
		public string MAIN_FILTER_CONDITION_W="";
		public string MAIN_FILTER_CONDITION_D="";
		public string MAIN_FILTER_CONDITION_H="";
		public string MAIN_FILTER_CONDITION_MINU="";
		public string MAIN_FILTER_CONDITION_S="";
		public string MAIN_FILTER_TIMEBEGIN="";
		public string MAIN_FILTER_TIMEEND="";//6

		public string MAIN_SHOW_CONTINUE_TIME="";
		public string MAIN_SHOW_RECORDS="";
		public string MAIN_SHOW_AVERFLOW="";
		public string MAIN_SHOW_AVEREFR="";
		public string MAIN_SHOW_MAX="";
		public string MAIN_SHOW_MIN=""; 
		public string MAIN_SHOW_APPEAR_TIME="";
    
		public string PRT_PAPER="";
		public string PRT_SOURCE="";
		public string PRT_ORT="";
		public string PRT_ORT_H="";
		public string PRT_ORT_W="";
		public string PRT_PAGE_DIS="";
		public string PRT_OTHER="";
		public string PRT_TABLE="";
		public string PRT_ITEMS="";
		public string UD_USE="";
		public string PRT_SIZE="";
		public string GRAPH_REPAINT="";
		public string UID="";
		public string USN="";

		/// <summary>
		/// ReadSN replaces CTLSTR with the fifth part of the decrypted USN. No method of this class
		/// assigns CTLME or CTLWF.
		/// </summary>
		public string CTLSTR = "dllzg";
		public string CTLME = "dllzg";
		public string CTLWF = "dlgl";
        /// <summary>
        /// This comma-separated list of ids comes from [LNG] LNGIDSER. LNGNAMESER below is the
        /// matching comma-separated list of names from the language section, and SplitLng pairs the
        /// two lists by position.
        /// </summary>
        public string LNGIDSER = "";//多个语言时，Config Language中显示的语言ID
        public string LNGNAMESER = "";//多个语言时，Config Language中显示的语言名称
		/// <summary>
		/// SplitLng rebuilds this list. Just before each rebuild, BackupLNG copies the current
		/// contents into PREALLLNG, which lets GetCurrLngName map a name in the old list to the
		/// entry at the same position in the new one.
		/// </summary>
		public List<ONELNG> ALLLNG = new List<ONELNG>();//总共支持的语言种类
        public List<ONELNG> PREALLLNG = new List<ONELNG>();//以前支持的语言种类
        public String CURRLNGNAME = "";//当前语言的名称
		/// <summary>
		/// IniAllItems fills this once, in the constructor, with the INI key names of the
		/// per-language labels in a fixed order.
		/// </summary>
		public List<String> ALLITEMS =new List<string>() ;//每种语言都有的所有语言项

		/// <summary>
		/// Each measurement has one limit pair. ReadUDValue loads it from the [UP] and [DN]
		/// sections under the field name without its UD_ prefix, and WriteUDValue writes it back.
		/// </summary>
		public UPDN UD_DATA_SIGNAL_UP;
		public UPDN UD_DATA_SIGNAL_DN;
		public UPDN UD_DATA_SIGNAL_Q;
		public UPDN UD_DATA_FLOW;
		public UPDN UD_DATA_VEL;
		public UPDN UD_DATA_NET;
		public UPDN UD_DATA_POS;
		public UPDN UD_DATA_NEG;
		public UPDN UD_DATA_EFR;
		public UPDN UD_DATA_ENET;
		public UPDN UD_DATA_EPOS;
		public UPDN UD_DATA_ENEG;
		public UPDN UD_DATA_FVEL;
		public UPDN UD_DATA_T1;
		public UPDN UD_DATA_T2;
		public UPDN UD_DATA_AI3;
		public UPDN UD_DATA_AI4;
		public UPDN UD_DATA_AI5;
		public UPDN UD_DATA_TODAY;
		public int MAX_CHART_NUM = 8; //最大的选择显示测点
		public float MAX_FILE_SIZE = 2; //用于读取导入数据文件的大小限制WINXP系统（M）

		/// <summary>
		/// ReadSN sets this from the second line of the SN file and passes it to Secret.MD5Decrypt
		/// together with UID and USN. It stays empty when that file has fewer than two lines.
		/// </summary>
		public String CODEKEY = "";// 密钥
		#region   构造函数和destory()

		/// <summary>
		/// The order matters. EXE_PATH must be set before any read builds a path, and ReadSN runs
		/// after ReadConfigFile, so the version and company values from the SN file are the ones
		/// that stay. The -1 that ReadConfigFile returns on error is dropped here, while exceptions
		/// thrown by ReadSN or ReadOther leave the constructor.
		/// </summary>
		public  ConfigFile()
		{
			// Location is the full path of the assembly file. GetDirectoryName returns its folder
			// without a trailing separator, which is why every path below adds \Config\ with a
			// leading backslash.
			EXE_PATH=Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location); 
			ReadConfigFile();//读配置参数
            IniAllItems();//项目初始化
            ReadSN();//读序列号配置信息
			ReadOther();

		}

        /// <summary>
        /// ini File operation interface
        /// </summary>
        public void  WriteIniField(string app, string entry,string value)
        {
            // This writes to the same _Config.ini path as WriteConfigFile but discards the Win32
            // result, so the caller cannot tell whether the write succeeded.
            string configfile = EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;
            WritePrivateProfileString(app, entry, value, configfile);
        }
		#endregion

		#region  读取Message Advisory 信息
        /// <summary>
        /// Reads ID_001, ID_002 and so on from the section named lngid, stopping at the first entry
        /// that is missing or empty. Numbering must therefore be contiguous: if only ID_001, ID_002
        /// and ID_004 exist, just the first two are loaded.
        /// </summary>
        public void ReadInfo(string lngid)
        {
            // Clearing first stops entries from a previously loaded language from surviving a
            // switch, including higher numbers the new language lacks.
            INFOLIST.Clear();
            // The info file is separate from _Config.ini, but its sections are also named by
            // language id.
            string configfile = EXE_PATH + "\\Config\\" + INFO_FILE_NAME;
            int index = 1;
            while (true)
            {
                string readkey = "ID_";
                // D3 pads the index to three digits: 1 gives ID_001 and 45 gives ID_045. From 1000
                // on the key grows to four digits, for example ID_1000.
                readkey += index.ToString("D3");

                // Each pass gets a new 256-capacity buffer, so texts longer than 255 characters
                // come back cut.
                StringBuilder sb = new StringBuilder(256);
                GetPrivateProfileString(lngid, readkey, "", sb, (uint)sb.Capacity, configfile);// READ POSITION
                // An empty result covers both a missing key and a key with an empty value, because
                // the empty default is written on a miss. Either case ends the scan.
                if (sb.ToString() == "")
                    break;

                // Hashtable.Add throws on a duplicate key. Here no key can repeat, because the
                // index rises on every pass and the table was cleared first.
                INFOLIST.Add(readkey,sb.ToString());
                index++;
            }
        }
        /// <summary>
        /// Looks up a key such as ID_003 in the table that ReadInfo fills. An unknown key, or any
        /// key asked for before ReadInfo has run, returns an empty string rather than throwing.
        /// </summary>
        public string GetSpecInfo(string key)
        {
            if(INFOLIST.ContainsKey(key))
            {
                return INFOLIST[key].ToString();
            }
            return "";
        }
		#endregion
		#region 操作其他参数配置文件

		/// <summary>
		/// Overrides four [OTHER] settings with one shared buffer. Sharing works because the
		/// profile call writes the empty default when an entry is missing, so an earlier value
		/// never reaches the next check. There is no try block, so a non-numeric TIPMAXNUM makes
		/// int.Parse throw FormatException out to the constructor.
		/// </summary>
		public void ReadOther()
		{
			string configfile = EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;
			StringBuilder sb = new StringBuilder(256);

			GetPrivateProfileString("OTHER", "TIPMAXNUM", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
			if (sb.ToString() != "")			{
				// A value such as 3 replaces the default 2. A value such as 3.5 or abc throws,
				// because int.Parse accepts only integer text.
				TIPMAXNUM = int.Parse( sb.ToString() );
			}
            GetPrivateProfileString("OTHER", "INS_PATH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
			if (sb.ToString() != "")			{
				INS_PATH =  sb.ToString() ;
			}
            GetPrivateProfileString("OTHER", "LOGO_PATH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
			if (sb.ToString() != "")			{
				LOGO_PATH =  sb.ToString() ;
			}

			// ISCONNSTR is copied as text without any check, so any non-empty value replaces the
			// default "1".
			GetPrivateProfileString("OTHER", "ISCONNSTR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
			if (sb.ToString() != "")			{
				ISCONNSTR =  sb.ToString() ;
				if("" == ISCONNSTR|| ISCONNSTR == null)
					ISCONNSTR="1";
			}
			
		}
		#endregion
		#region 操作SN文件


		/// <summary>
		/// Reads the SN file in two passes. First it reads raw UTF-8 text to take CODEKEY from the
		/// second line. Then it reads [SN] UID and USN through the profile API and decrypts each
		/// with that key. If UID or USN is missing, the method returns early and later fields keep
		/// their values.
		/// </summary>
		public void ReadSN()
		{
			string configfile = EXE_PATH + "\\Config\\" + SN_FILE_NAME;
			StringBuilder sb = new StringBuilder(256);

            //从文件中读取内部密钥
            System.IO.FileStream fs = System.IO.File.Open(configfile, System.IO.FileMode.Open);
            // File.Open with only a FileMode opens the file for read and write with no sharing. It
            // throws FileNotFoundException when the file is absent, and this happens outside the
            // try below, so the exception reaches the constructor.
            System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("UTF-8"));
            string strContent = sr.ReadToEnd();
            // Splitting on '\n' alone leaves a trailing '\r' on each line of a CRLF file. The
            // fixed-position Substring below does not depend on how the line ends, as long as the
            // line is long enough.
            string[] lines = strContent.Split('\n');
            //如果配置文件不合法导致无法检测错误，修改配置文件代码
            if (lines.Length >= 2)
            {
                string line_two = lines[1];//第二行密钥再说
                // Takes the eight characters at indexes 4 through 11 of the second line. A line
                // shorter than 12 characters makes Substring throw ArgumentOutOfRangeException,
                // outside the try below.
                line_two = line_two.Substring(4, 8);
                CODEKEY = line_two;
            }
            //Recall file
            if (null != sr)
                sr.Close();//关闭文件

			// When [SN] UID is missing or empty the method returns here. UID stays empty, and USN
			// and the fields filled from it keep their earlier values.
			GetPrivateProfileString("SN", "UID","", sb, (uint)sb.Capacity, configfile);// READ POSITION
			if (sb.ToString() != "")
			{
				UID =  sb.ToString() ;
			}
			else
			{
				return;
			}
            try
            {
                // Exceptions from here on are caught below and printed to the console, keeping
                // whatever was already assigned. For example, if UID decrypts but USN does not,
                // UID holds the decrypted text and USN still holds the raw INI value.
                UID = Secret.MD5Decrypt(UID, CODEKEY);
                GetPrivateProfileString("SN", "USN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
                if (sb.ToString() != "")
                {
                    USN = sb.ToString();
                }
                else
                {
                    return;
                }
                USN = Secret.MD5Decrypt(USN, CODEKEY);
                //分拆 机器版本号 厂商信息
                string[] strArr = USN.Split(new char[] { '|' });
                // The split must give exactly five parts. "a|b|c|d|e" gives USN a, DEV_VERSION b,
                // COM_NAME_CHN c, COM_NAME_EN d and CTLSTR e. With four or six parts the method
                // returns, USN keeps the whole decrypted string and the other four fields are
                // unchanged.
                if (strArr.Length != 5)
                {
                    return;
                }
                USN = strArr[0];
                DEV_VERSION = strArr[1];
                COM_NAME_CHN = strArr[2];
                COM_NAME_EN = strArr[3];
                CTLSTR = strArr[4];
            } 
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.ToString());
            }
		}
		/// <summary>
		/// Writes one entry into the SN file under the given section and returns the Win32 result,
		/// nonzero on success. ReadSN decrypts UID and USN when it reads them back, so text written
		/// to those entries is read in that form.
		/// </summary>
		public UInt32 WriteSN(string lpApplicationName,string lpEntryName,string lpEntryString)
		{ 
			string configfile = EXE_PATH + "\\Config\\" + SN_FILE_NAME;
			return WritePrivateProfileString(lpApplicationName, lpEntryName, lpEntryString, configfile);
		}
 
		/// <summary>
		/// Loads each limit pair from the [UP] and [DN] sections of _Config.ini, keyed by
		/// measurement name. It returns true on failure, the opposite sense of ReadConfigFile's 0
		/// for success, and ReadConfigFile stores the result straight into its error flag. One try
		/// block covers every read, so the first bad number stops the rest. A bad [UP] DATA_FLOW
		/// leaves the lower DATA_FLOW limit and every later measurement at their earlier values.
		/// </summary>
		public bool ReadUDValue()
		{ 
			// False means success. Only the catch below sets it to true.
			bool b = false;
			string configfile = EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;
			// One buffer serves every read. The profile call writes the empty default into it on a
			// missing entry, so a previous value never carries over to the next test.
			StringBuilder sb = new StringBuilder(256);
 
			try
			{
				//数据文件 上限为0即无限设置不起作用
                //主要的流量垂直流速流量都设置
                GetPrivateProfileString("UP", "DATA_SIGNAL_UP", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					// An empty or missing entry leaves the limit unchanged. float.Parse follows
					// the current thread culture, so the same text can give a different number, or
					// fail, under another culture.
					UD_DATA_SIGNAL_UP.upvalue = float.Parse( sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_SIGNAL_UP", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_SIGNAL_UP.dnvalue = float.Parse( sb.ToString());
				}

				// Each measurement follows the same pattern: the upper limit from [UP], then the
				// lower from [DN], both under one key. Adding a measurement needs a UD_ field, two
				// reads here, and writes through WriteUDValue using the same key.
				GetPrivateProfileString("UP", "DATA_SIGNAL_DN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_SIGNAL_DN.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_SIGNAL_DN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_SIGNAL_DN.dnvalue = float.Parse(sb.ToString());
				}
  
				GetPrivateProfileString("UP", "DATA_SIGNAL_Q", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_SIGNAL_Q.upvalue = float.Parse( sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_SIGNAL_Q", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_SIGNAL_Q.dnvalue = float.Parse( sb.ToString());
				}

				// The DATA_FLOW pair is read like the others. If its upper value fails to parse,
				// its lower value is not read at all, because the exception leaves the block
				// first.
				GetPrivateProfileString("UP", "DATA_FLOW", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_FLOW.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_FLOW", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_FLOW.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_VEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_VEL.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_VEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_VEL.dnvalue = float.Parse(sb.ToString());
				}
 
				GetPrivateProfileString("UP", "DATA_NET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_NET.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_NET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_NET.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_POS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_POS.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_POS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_POS.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_NEG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_NEG.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_NEG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_NEG.dnvalue = float.Parse(sb.ToString());
				}
  
				// From here the measurements continue in declaration order. Each is independent
				// except that one parse failure ends all remaining reads.
				GetPrivateProfileString("UP", "DATA_EFR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_EFR.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_EFR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_EFR.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_ENET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_ENET.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_ENET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_ENET.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_EPOS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_EPOS.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_EPOS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_EPOS.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_ENEG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_ENEG.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_ENEG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_ENEG.dnvalue = float.Parse(sb.ToString());
				}
  
				GetPrivateProfileString("UP", "DATA_FVEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_FVEL.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_FVEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_FVEL.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_T1", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_T1.upvalue = float.Parse(sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_T1", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
                    UD_DATA_T1.dnvalue = float.Parse(sb.ToString());
				}

				GetPrivateProfileString("UP", "DATA_T2", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_T2.upvalue = float.Parse( sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_T2", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_T2.dnvalue = float.Parse( sb.ToString());
				}
 
				// The analog-input limits DATA_AI3 to DATA_AI5 use the same two-section pattern
				// and the same key names as their labels.
				GetPrivateProfileString("UP", "DATA_AI3", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_AI3.upvalue = float.Parse( sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_AI3", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_AI3.dnvalue = float.Parse( sb.ToString());
				}
  
				GetPrivateProfileString("UP", "DATA_AI4", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_AI4.upvalue = float.Parse( sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_AI4", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_AI4.dnvalue = float.Parse( sb.ToString());
				}
 
				GetPrivateProfileString("UP", "DATA_AI5", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_AI5.upvalue = float.Parse( sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_AI5", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_AI5.dnvalue = float.Parse( sb.ToString());
				}
  
				// DATA_TODAY is the last pair. Reaching the end of the block means every entry
				// present parsed as a number.
				GetPrivateProfileString("UP", "DATA_TODAY", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_TODAY.upvalue = float.Parse( sb.ToString());
				}
				GetPrivateProfileString("DN", "DATA_TODAY", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					UD_DATA_TODAY.dnvalue = float.Parse( sb.ToString());
				}
 
			}
			catch(Exception ex)
			{
 
				// Only the message is printed. Returning true makes ReadConfigFile return -1.
				b = true;
				System.Console.WriteLine( ex.Message.ToString() );

			}
 

			return b;
		}
        /// <summary>
        /// Writes both limits under strEntry in [UP] and [DN]. strEntry must be the key that
        /// ReadUDValue reads, such as DATA_FLOW, not the field name UD_DATA_FLOW, or the values
        /// will not load next time. ToString uses the current culture, the same culture float.Parse
        /// uses when reading on that machine.
        /// </summary>
        public void WriteUDValue(string strEntry,UPDN udvalue)
        {
            WriteConfigFile("UP", strEntry, udvalue.upvalue.ToString());
            WriteConfigFile("DN", strEntry, udvalue.dnvalue.ToString());
        }

		#endregion
		#region
		/// <summary>
		/// Adds to the list rather than replacing it, so a second call would list every key twice;
		/// the constructor calls it once. In places the order differs from the field declarations:
		/// SHOW_FILTER follows the two background colors, and MAIN_FILTER_CONDITION_W comes last.
		/// Code that walks the list sees this order.
		/// </summary>
		public void IniAllItems()
        {
            // LNGNAMESER comes first. GetValueFromKey has a case for every key in this list, so
            // each one resolves to its field.
            ALLITEMS.Add("LNGNAMESER");
            ALLITEMS.Add("MAIN_TITlE");
            ALLITEMS.Add("MENU_FILE");
            ALLITEMS.Add("MENU_FILE_SAVE");
            ALLITEMS.Add("MENU_FILE_SAVEAS");
            ALLITEMS.Add("MENU_FILE_OPEN");
            ALLITEMS.Add("MENU_FILE_PRTSET");
            ALLITEMS.Add("MENU_FILE_PRTVIEW");
            ALLITEMS.Add("MENU_FILE_PRT");
            ALLITEMS.Add("MENU_FILE_EXIT");
            ALLITEMS.Add("MENU_DATA");
            ALLITEMS.Add("MENU_DATA_EXPORTTXT");
            ALLITEMS.Add("MENU_DATA_EXPORTXLS");
            ALLITEMS.Add("MENU_DATA_EXPORTWPS");
            ALLITEMS.Add("MENU_TOOL");
            ALLITEMS.Add("MENU_TOOL_CONFIG");
            ALLITEMS.Add("MENU_TOOL_SET");
            ALLITEMS.Add("MENU_TOOL_SHOWSET");
            ALLITEMS.Add("MENU_TOOL_LNG");
            ALLITEMS.Add("MENU_GRAPH");
            ALLITEMS.Add("MENU_GRAPH_CURVE");
            ALLITEMS.Add("MENU_GRAPH_TIP");
            ALLITEMS.Add("MENU_HELP");
            ALLITEMS.Add("MENU_HELP_TEC");
            ALLITEMS.Add("MENU_HELP_INS");
            ALLITEMS.Add("MENU_HELP_ABOUT");
            ALLITEMS.Add("MENU_HELP_SN");
            ALLITEMS.Add("GROUP_DATA");
            ALLITEMS.Add("GROUP_ORGDATA");
            ALLITEMS.Add("CMM_OK");
            ALLITEMS.Add("CMM_CANCEL");
            ALLITEMS.Add("CMM_GRP_OPR");
            ALLITEMS.Add("CMM_GRP_SET");
            ALLITEMS.Add("SET_DATASOURCE");
            ALLITEMS.Add("SET_FILE");
            ALLITEMS.Add("SET_DEVICE");
            ALLITEMS.Add("SET_COM");
            ALLITEMS.Add("SET_COM_SEL");
            ALLITEMS.Add("SET_COM_BAUT");
            ALLITEMS.Add("SET_COM_CHECK");
            ALLITEMS.Add("SET_COM_DATABIT");
            ALLITEMS.Add("SET_COM_STOPBIT");
            ALLITEMS.Add("SET_COM_BROWSE");
            ALLITEMS.Add("SET_FILE_SELFILE");
            ALLITEMS.Add("SET_FILE_BROWSE");
            ALLITEMS.Add("CONFIG_SYS_LNG");
            ALLITEMS.Add("CONFIG_LNG_NAME");
            ALLITEMS.Add("CONFIG_LNG_KEY");
            ALLITEMS.Add("CONFIG_ITEM_KEY");
            ALLITEMS.Add("CONFIG_ITEM_VAL");
            ALLITEMS.Add("CONFIG_ITEM_ADD");
            ALLITEMS.Add("CONFIG_ITEM_DEL");
            ALLITEMS.Add("CONFIG_NOW_LNG");
            ALLITEMS.Add("CONFIG_SER_NAME");
            ALLITEMS.Add("CONFIG_SER_ID");
            ALLITEMS.Add("CONFIG_EDIT");
            ALLITEMS.Add("CONFIG_SET_UD");
            ALLITEMS.Add("CONFIG_CLICK_INS");
            ALLITEMS.Add("CURVE_TIME_BEGIN");
            ALLITEMS.Add("CURVE_TIME_END");
            ALLITEMS.Add("CURVE_UPVALUE");
            ALLITEMS.Add("CURVE_DOWNVALUE");
            ALLITEMS.Add("CURVE_COLOR");
            ALLITEMS.Add("DATA_TIME");
            ALLITEMS.Add("DATA_SYS");
            ALLITEMS.Add("DATA_CURWIND");
            // These DATA_ keys name label texts in the language section. ReadUDValue uses the same
            // names as keys in [UP] and [DN] for the numeric limits.
            ALLITEMS.Add("DATA_SIGNAL_UP");
            ALLITEMS.Add("DATA_SIGNAL_DN");
            ALLITEMS.Add("DATA_SIGNAL_Q");
            ALLITEMS.Add("DATA_FLOW");
            ALLITEMS.Add("DATA_VEL");
            ALLITEMS.Add("DATA_NET");
            ALLITEMS.Add("DATA_POS");
            ALLITEMS.Add("DATA_NEG");
            ALLITEMS.Add("DATA_EFR");
            ALLITEMS.Add("DATA_ENET");
            ALLITEMS.Add("DATA_EPOS");
            ALLITEMS.Add("DATA_ENEG");
            ALLITEMS.Add("DATA_FVEL");
            ALLITEMS.Add("DATA_T1");
            ALLITEMS.Add("DATA_T2");
            ALLITEMS.Add("DATA_AI3");
            ALLITEMS.Add("DATA_AI4");
            ALLITEMS.Add("DATA_AI5");
            ALLITEMS.Add("DATA_TIM");
            ALLITEMS.Add("DATA_TODAY");
            ALLITEMS.Add("DATA_ESN");
            ALLITEMS.Add("OTHER_SEL");
            ALLITEMS.Add("OTHER_UID");
            ALLITEMS.Add("OTHER_SN");
            ALLITEMS.Add("OTHER_NO");
            ALLITEMS.Add("SHOW_FRAME_BEGIN");
            ALLITEMS.Add("SHOW_FRAME_END");
            ALLITEMS.Add("SHOW_TIME_INVALID");
            ALLITEMS.Add("SHOW_UP_BGCOLOR");
            ALLITEMS.Add("SHOW_DN_BGCOLOR");
            ALLITEMS.Add("SHOW_FILTER");
            ALLITEMS.Add("MAIN_CHKALL");
            ALLITEMS.Add("MAIN_CHKCLRALL");
            ALLITEMS.Add("MENU_GRAPH_SET");
            ALLITEMS.Add("MENU_GRAPH_RES");
            ALLITEMS.Add("CHART_DRAW_COLOR");
            ALLITEMS.Add("CHART_UPLINE_COLOR");
            ALLITEMS.Add("CHART_DNLINE_COLOR");
            ALLITEMS.Add("CHART_WIDTH");
            ALLITEMS.Add("CHART_HEIGHT");
            ALLITEMS.Add("CHART_UP_DIS");
            ALLITEMS.Add("CHART_DN_DIS");
            ALLITEMS.Add("CHART_LT_DIS");
            ALLITEMS.Add("CHART_RT_DIS");
            ALLITEMS.Add("CHART_SW_TITLE");
            ALLITEMS.Add("CHART_SW_XTITLE");
            ALLITEMS.Add("CHART_SW_YTITLE");
            ALLITEMS.Add("CHART_SW_XSCALE_TEXT");
            ALLITEMS.Add("CHART_SW_YSCALE_TEXT");
            ALLITEMS.Add("CHART_SW_XSCALE_LINE");
            ALLITEMS.Add("CHART_SW_YSCALE_LINE");
            ALLITEMS.Add("CHART_TIP_WIDTH");
            ALLITEMS.Add("CHART_INSTRUCTION");
            ALLITEMS.Add("CHART_INS_UP");
            ALLITEMS.Add("CHART_INS_MD");
            ALLITEMS.Add("CHART_INS_DN");
            ALLITEMS.Add("CHART_DATA");
            ALLITEMS.Add("CHART_GRAPH");
            ALLITEMS.Add("CHART_PRT_ITEMS");
            ALLITEMS.Add("CHART_SAVE_PIC");
            ALLITEMS.Add("CHART_PRT_CMPNAME");
            ALLITEMS.Add("CHART_PRT_TESTER");
            ALLITEMS.Add("CHART_PRT_TESTTIME");
            ALLITEMS.Add("CHART_PRT_RPTTIME");
            ALLITEMS.Add("CHART_PRT_NOTE");
            ALLITEMS.Add("CHART_SERIALS");
            ALLITEMS.Add("CHART_SINGLE_SERIAL");
            ALLITEMS.Add("CHART_MULT_SERIAL");
            ALLITEMS.Add("STRIP_SER_OPEN");
            ALLITEMS.Add("STRIP_SER_CLOSE");
            ALLITEMS.Add("STRIP_SER_STATUS");
            ALLITEMS.Add("STRIP_SER_STATUS_CLOSE");
            ALLITEMS.Add("CHART_CURVE_REC");
            ALLITEMS.Add("MENU_TOOL_UD");
            ALLITEMS.Add("CHART_NOTE_DEFAULT");
            ALLITEMS.Add("STRIP_REFRESH");
            ALLITEMS.Add("MENU_TOOL_CAL");
            ALLITEMS.Add("MENU_TOOL_VKEYBOARD");
            ALLITEMS.Add("MENU_DATA_IMPORT");
            ALLITEMS.Add("TABCTL_CURVE_SINGLE");
            ALLITEMS.Add("TABCTL_CURVE_MULTI");
            // The MAIN_ span and filter keys name label texts too. Like every entry here, they
            // must match the INI key spelling exactly.
            ALLITEMS.Add("MAIN_UP_SPAN");
            ALLITEMS.Add("MAIN_DN_SPAN");
            ALLITEMS.Add("MAIN_USE_MANUSPAN");
            ALLITEMS.Add("MAIN_FILTER");
            ALLITEMS.Add("MAIN_FILTER_TIMEINTER");
            ALLITEMS.Add("MAIN_FILTER_CONDITION_Y");
            ALLITEMS.Add("MAIN_FILTER_CONDITION_M");
            ALLITEMS.Add("MAIN_FILTER_CONDITION_D");
            ALLITEMS.Add("MAIN_FILTER_CONDITION_H");
            ALLITEMS.Add("MAIN_FILTER_CONDITION_MINU");
            ALLITEMS.Add("MAIN_FILTER_CONDITION_S");
            ALLITEMS.Add("MAIN_FILTER_TIMEBEGIN");
            ALLITEMS.Add("MAIN_FILTER_TIMEEND");
            ALLITEMS.Add("MAIN_SHOW_CONTINUE_TIME");
            ALLITEMS.Add("MAIN_SHOW_RECORDS");
            ALLITEMS.Add("MAIN_SHOW_AVERFLOW");
            ALLITEMS.Add("MAIN_SHOW_AVEREFR");
            ALLITEMS.Add("MAIN_SHOW_MAX");
            ALLITEMS.Add("MAIN_SHOW_MIN");
            ALLITEMS.Add("MAIN_SHOW_APPEAR_TIME");
            ALLITEMS.Add("PRT_PAPER");
            ALLITEMS.Add("PRT_SOURCE");
            ALLITEMS.Add("PRT_ORT");
            ALLITEMS.Add("PRT_ORT_H");
            ALLITEMS.Add("PRT_ORT_W");
            ALLITEMS.Add("PRT_PAGE_DIS");
            ALLITEMS.Add("PRT_OTHER");
            ALLITEMS.Add("PRT_TABLE");
            ALLITEMS.Add("PRT_ITEMS");
            ALLITEMS.Add("UD_USE");
            ALLITEMS.Add("PRT_SIZE");
            ALLITEMS.Add("GRAPH_REPAINT");
            ALLITEMS.Add("MAIN_FILTER_CONDITION_W");
		}//IniAllItems()

        /// <summary>
        /// 备份ALLLNG到PREALLLNG这个LIST中
        /// </summary>
        public void BackupLNG()
        {
            // Clearing first makes PREALLLNG reflect only the list as it stood at this call. Each
            // copy is a new ONELNG carrying just LNGID and LNGNAME, so the later Clear and rebuild
            // of ALLLNG leave this copy as it was.
            PREALLLNG.Clear();
            for (int i = 0; i < ALLLNG.Count; i++)
            {
                ONELNG onelang = new ONELNG();
                onelang.LNGID = ALLLNG[i].LNGID;
                onelang.LNGNAME = ALLLNG[i].LNGNAME;
                PREALLLNG.Add(onelang);
            }
        }
        /// <summary>
        /// 得到实验变化后的语言名称
        /// </summary>
        /// <param name="oldLngName"></param>
        /// <returns></returns>
        public string GetCurrLngName(string oldLngName)
        {
            //根据原来确定当前语言
            int i = 0;
            // Finds the position of oldLngName in the previous list and returns the name at the
            // same position in the current list, so it depends on SplitLng keeping languages in
            // the same order. Example: PREALLLNG holds A, B and ALLLNG holds A2, B2; passing B
            // finds index 1 and returns B2. With no match the loop ends with i equal to
            // PREALLLNG.Count, and that index is then used on ALLLNG.
            for (i = 0; i < PREALLLNG.Count; i++)
            {
                if (oldLngName == PREALLLNG[i].LNGNAME)
                {
                    break;
                }
            }
            return ALLLNG[i].LNGNAME;
        }

        //将%s分割，形成
		public void SplitLng()
		{
            // Runs only when both lists exist. Ids and names are split on commas and paired by
            // position with no trimming, so "01, 02" gives " 02", which does not equal an LNGID of
            // "02".
            if (null != LNGIDSER && null != LNGNAMESER)
            {
                //1,分割LNGIDSER到ALLIDID,生成list
                string[] ALLLNGID = LNGIDSER.Split(',');
                string[] ALLLNGNAME = LNGNAMESER.Split(',');
                // When the counts differ, nothing changes: ALLLNG, PREALLLNG and CURRLNGNAME keep
                // their earlier contents. For example, ids "01,02" with names "A" give two and one
                // elements, so the block is skipped.
                if (ALLLNGID.Length == ALLLNGNAME.Length)
                {
                    // The backup must come before the Clear below, because GetCurrLngName maps
                    // from the old list to the new one.
                    BackupLNG();
                    this.ALLLNG.Clear();
                    for (int i = 0; i < ALLLNGID.Length; i++)
                    {
                        ONELNG onelang = new ONELNG();
                        onelang.LNGID = ALLLNGID[i];
                        onelang.LNGNAME = ALLLNGNAME[i];
                        // This compares with the LNGID field, not with the argument given to
                        // ReadConfigFile(LNGID). CURRLNGNAME keeps its earlier value when no id
                        // matches. Example: ids "01,02", names "A,B" and LNGID "02" give
                        // CURRLNGNAME "B".
                        if(onelang.LNGID==this.LNGID)
                        {
                            this.CURRLNGNAME = onelang.LNGNAME;
                        }
                        this.ALLLNG.Add(onelang);
                    }
                }
            }
		}
        //根据界面选择的语言名，获取到ID
        public string GetLngIDFromName(string name)
        {
            // Returns the id of the first entry whose name matches exactly, or an empty string
            // when none does. ReadConfigFile(LNGID) treats an empty id as an error and reads
            // nothing.
            string strLngId = "";
            for (int i = 0; i < this.ALLLNG.Count; i++)
            {
                if(this.ALLLNG[i].LNGNAME==name)
                {
                    strLngId = this.ALLLNG[i].LNGID;
                    break;
                }
            }
            return strLngId;
        }

        /// <summary>
        /// Reads the LNGNAMESER entry of the section named by the given id without changing any
        /// field, so another language's name list can be checked without switching to it. A missing
        /// section or entry gives an empty string.
        /// </summary>
        public string GetLngNameSer(string LNGID)
        {
            string configfile = EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;
            StringBuilder sb = new StringBuilder(256);

            string lngnameser = "";
            GetPrivateProfileString(LNGID, "LNGNAMESER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
            if (sb.ToString() != "")
            {
                lngnameser = sb.ToString();
            }
            return lngnameser;
        }

        //输入ITEM KEY 返回 value
		public string GetValueFromKey(string itemkey)
		{
			// Maps an INI key name to the label field it fills, matching exactly and
			// case-sensitively. An unknown key returns an empty string, so a mistyped key looks
			// the same as an empty label. Adding a label means changing this switch, IniAllItems
			// and ReadConfigFile(LNGID) together.
			switch(itemkey)
			{
				case "MAIN_TITlE":
					return this.MAIN_TITlE;
				case "MENU_FILE":
					return this.MENU_FILE;
				case "MENU_FILE_SAVE":
					return this.MENU_FILE_SAVE;
				case "MENU_FILE_SAVEAS":
					return this.MENU_FILE_SAVEAS;
				case "MENU_FILE_OPEN":
					return this.MENU_FILE_OPEN;
				case "MENU_FILE_PRTSET":
					return this.MENU_FILE_PRTSET;
				case "MENU_FILE_PRTVIEW":
					return this.MENU_FILE_PRTVIEW;
				case "MENU_FILE_PRT":
					return this.MENU_FILE_PRT;
				case "MENU_FILE_EXIT":
					return this.MENU_FILE_EXIT;

				case "MENU_DATA":
					return this.MENU_DATA;
				case "MENU_DATA_EXPORTTXT":
					return this.MENU_DATA_EXPORTTXT;
				case "MENU_DATA_EXPORTXLS":
					return this.MENU_DATA_EXPORTXLS;
				case "MENU_DATA_EXPORTWPS":
					return this.MENU_DATA_EXPORTWPS;

				case "MENU_TOOL":
					return this.MENU_TOOL;
				case "MENU_TOOL_CONFIG":
					return this.MENU_TOOL_CONFIG;
				case "MENU_TOOL_SET":
					return this.MENU_TOOL_SET; 
				case "MENU_TOOL_SHOWSET":
					return this.MENU_TOOL_SHOWSET;
				case "MENU_TOOL_LNG":
					return this.MENU_TOOL_LNG;

				case "MENU_GRAPH":
					return this.MENU_GRAPH;
				case "MENU_GRAPH_CURVE":
					return this.MENU_GRAPH_CURVE; 
				case "MENU_GRAPH_TIP":
					return this.MENU_GRAPH_TIP;
  
				case "MENU_HELP":
					return this.MENU_HELP;
				case "MENU_HELP_TEC":
					return this.MENU_HELP_TEC;
				case "MENU_HELP_INS":
					return this.MENU_HELP_INS;
				case "MENU_HELP_ABOUT":
					return this.MENU_HELP_ABOUT;
                case "MENU_HELP_SN":
                    return this.MENU_HELP_SN;  

				case "GROUP_DATA":
					return this.GROUP_DATA;
				case "GROUP_ORGDATA":
					return this.GROUP_ORGDATA;

				case "CMM_OK":
					return this.CMM_OK;
				case "CMM_CANCEL":
					return this.CMM_CANCEL;
				case "CMM_GRP_OPR":
					return this.CMM_GRP_OPR;
				case "CMM_GRP_SET":
					return this.CMM_GRP_SET;
				
				case "SET_DATASOURCE":
					return this.SET_DATASOURCE;
				case "SET_FILE":
					return this.SET_FILE;
				case "SET_DEVICE":
					return this.SET_DEVICE;
				case "SET_COM":
					return this.SET_COM;
				case "SET_COM_SEL":
					return this.SET_COM_SEL;
				case "SET_COM_BAUT":
					return this.SET_COM_BAUT;
				case "SET_COM_CHECK":
					return this.SET_COM_CHECK;
				case "SET_COM_DATABIT":
					return this.SET_COM_DATABIT;
				case "SET_COM_STOPBIT":
					return this.SET_COM_STOPBIT;
				case "SET_COM_BROWSE":
					return this.SET_COM_BROWSE;
				case "SET_FILE_SELFILE":
					return this.SET_FILE_SELFILE;
				case "SET_FILE_BROWSE":
					return this.SET_FILE_BROWSE;

				case "CONFIG_SYS_LNG":
					return this.CONFIG_SYS_LNG;
				case "CONFIG_LNG_NAME":
					return this.CONFIG_LNG_NAME;
				case "CONFIG_LNG_KEY":
					return this.CONFIG_LNG_KEY;
				case "CONFIG_ITEM_KEY":
					return this.CONFIG_ITEM_KEY;
				case "CONFIG_ITEM_VAL":
					return this.CONFIG_ITEM_VAL;
				case "CONFIG_ITEM_ADD":
					return this.CONFIG_ITEM_ADD;
				case "CONFIG_ITEM_DEL":
					return this.CONFIG_ITEM_DEL;
				case "CONFIG_SET_UD":
					return this.CONFIG_SET_UD;
				case "CONFIG_NOW_LNG":
					return this.CONFIG_NOW_LNG;
				case "CONFIG_SER_NAME":
					return this.CONFIG_SER_NAME;
				case "CONFIG_SER_ID":
					return this.CONFIG_SER_ID;   
				case "CONFIG_EDIT":
					return this.CONFIG_EDIT;  
				case "CONFIG_CLICK_INS":
					return this.CONFIG_CLICK_INS;
  
				case "CURVE_TIME_BEGIN":
					return this.CURVE_TIME_BEGIN;
				case "CURVE_TIME_END":
					return this.CURVE_TIME_END;
				case "CURVE_UPVALUE":
					return this.CURVE_UPVALUE;
				case "CURVE_DOWNVALUE":
					return this.CURVE_DOWNVALUE;
				case "CURVE_COLOR":
					return this.CURVE_COLOR;

				case "DATA_TIME":
					return this.DATA_TIME;
				case "DATA_SYS":
					return this.DATA_SYS;
				case "DATA_CURWIND":
					return this.DATA_CURWIND;

				// These DATA_ cases return label text. The numeric limits stored under the same
				// names live in the UD_ fields and cannot be reached through this method.
				case "DATA_SIGNAL_UP":
					return this.DATA_SIGNAL_UP;
				case "DATA_SIGNAL_DN":
					return this.DATA_SIGNAL_DN;
				case "DATA_SIGNAL_Q":
					return this.DATA_SIGNAL_Q;
				case "DATA_FLOW":
					return this.DATA_FLOW;
				case "DATA_VEL":
					return this.DATA_VEL;
				case "DATA_NET":
					return this.DATA_NET;
				case "DATA_POS":
					return this.DATA_POS;
				case "DATA_NEG":
					return this.DATA_NEG;
				case "DATA_EFR":
					return this.DATA_EFR;
				case "DATA_ENET":
					return this.DATA_ENET;
				case "DATA_EPOS":
					return this.DATA_EPOS;
				case "DATA_ENEG":
					return this.DATA_ENEG;
				case "DATA_FVEL":
					return this.DATA_FVEL;
				case "DATA_T1":
					return this.DATA_T1;
				case "DATA_T2":
					return this.DATA_T2;
				case "DATA_AI3":
					return this.DATA_AI3;
				case "DATA_AI4":
					return this.DATA_AI4;
				case "DATA_AI5":
					return this.DATA_AI5;
				case "DATA_TIM":
					return this.DATA_TIM;
				case "DATA_TODAY":
					return this.DATA_TODAY;

				case "DATA_ESN":
					return this.DATA_ESN;

				case "OTHER_SEL":
					return this.OTHER_SEL;
				case "OTHER_UID":
					return this.OTHER_UID;
				case "OTHER_SN":
					return this.OTHER_SN;
				case "OTHER_NO":
					return this.OTHER_NO;
				// LNGIDSER can be asked for here even though IniAllItems does not list it, so code
				// that walks ALLITEMS never requests it.
				case "LNGIDSER":
					return this.LNGIDSER;
				case "LNGNAMESER":
					return this.LNGNAMESER;
				case "SHOW_FRAME_BEGIN":
					return this.SHOW_FRAME_BEGIN;
				case "SHOW_FRAME_END":
					return this.SHOW_FRAME_END;
				case "SHOW_TIME_INVALID":
					return this.SHOW_TIME_INVALID;

				case "SHOW_UP_BGCOLOR":
					return this.SHOW_UP_BGCOLOR;
				case "SHOW_DN_BGCOLOR":
					return this.SHOW_DN_BGCOLOR;

				case "SHOW_FILTER":
					return this.SHOW_FILTER;
				case "MAIN_CHKALL":
					return this.MAIN_CHKALL;
				case "MAIN_CHKCLRALL":
					return this.MAIN_CHKCLRALL;

				case "MENU_GRAPH_SET":
					return this.MENU_GRAPH_SET;
				case "MENU_GRAPH_RES":
					return this.MENU_GRAPH_RES;


				case "CHART_DRAW_COLOR":
					return this.CHART_DRAW_COLOR;
				case "CHART_UPLINE_COLOR":
					return this.CHART_UPLINE_COLOR;
				case "CHART_DNLINE_COLOR":
					return this.CHART_DNLINE_COLOR;

				case "CHART_WIDTH":
					return this.CHART_WIDTH;
				case "CHART_HEIGHT":
					return this.CHART_HEIGHT;

				case "CHART_UP_DIS":
					return this.CHART_UP_DIS;
				case "CHART_DN_DIS":
					return this.CHART_DN_DIS;
				case "CHART_LT_DIS":
					return this.CHART_LT_DIS;
				case "CHART_RT_DIS":
					return this.CHART_RT_DIS;
  
				case "CHART_SW_TITLE":
					return this.CHART_SW_TITLE;
				case "CHART_SW_XTITLE":
					return this.CHART_SW_XTITLE;
				case "CHART_SW_YTITLE":
					return this.CHART_SW_YTITLE; 
				case "CHART_SW_XSCALE_TEXT":
					return this.CHART_SW_XSCALE_TEXT;
				case "CHART_SW_YSCALE_TEXT":
					return this.CHART_SW_YSCALE_TEXT;
				case "CHART_SW_XSCALE_LINE":
					return this.CHART_SW_XSCALE_LINE;
				case "CHART_SW_YSCALE_LINE":
					return this.CHART_SW_YSCALE_LINE;
  
				case "CHART_TIP_WIDTH":
					return this.CHART_TIP_WIDTH;
				case "CHART_INSTRUCTION":
					return this.CHART_INSTRUCTION;
				case "CHART_INS_UP":
					return this.CHART_INS_UP;
				case "CHART_INS_MD":
					return this.CHART_INS_MD;
				case "CHART_INS_DN":
					return this.CHART_INS_DN;

				case "CHART_DATA":
					return this.CHART_DATA;
				case "CHART_GRAPH":
					return this.CHART_GRAPH;

				case "CHART_PRT_ITEMS":
					return this.CHART_PRT_ITEMS;
				case "CHART_SAVE_PIC":
					return this.CHART_SAVE_PIC;

				case "CHART_PRT_CMPNAME":
					return this.CHART_PRT_CMPNAME;
				case "CHART_PRT_TESTER":
					return this.CHART_PRT_TESTER;
				case "CHART_PRT_TESTTIME":
					return this.CHART_PRT_TESTTIME;
				case "CHART_PRT_RPTTIME":
					return this.CHART_PRT_RPTTIME;
				case "CHART_PRT_NOTE":
					return this.CHART_PRT_NOTE;

				case "CHART_SERIALS":
					return this.CHART_SERIALS;
				case "CHART_SINGLE_SERIAL":
					return this.CHART_SINGLE_SERIAL;
				case "CHART_MULT_SERIAL":
					return this.CHART_MULT_SERIAL;
				case "STRIP_SER_OPEN":
					return this.STRIP_SER_OPEN;
				case "STRIP_SER_CLOSE":
					return this.STRIP_SER_CLOSE;
				case "STRIP_SER_STATUS":
					return this.STRIP_SER_STATUS;
				case "STRIP_SER_STATUS_CLOSE":
					return this.STRIP_SER_STATUS_CLOSE;
				case "CHART_CURVE_REC":
					return this.CHART_CURVE_REC;
				case "MENU_TOOL_UD":
					return this.MENU_TOOL_UD;
                case "CHART_NOTE_DEFAULT":
                    return this.CHART_NOTE_DEFAULT;
                case "STRIP_REFRESH":
					return this.STRIP_REFRESH;
                case "MENU_TOOL_CAL":
                    return this.MENU_TOOL_CAL;
                case "MENU_TOOL_VKEYBOARD":
                    return this.MENU_TOOL_VKEYBOARD;
				case "MENU_DATA_IMPORT":
					return this.MENU_DATA_IMPORT;
				case "TABCTL_CURVE_SINGLE":
					return this.TABCTL_CURVE_SINGLE;
				case "TABCTL_CURVE_MULTI":
					return this.TABCTL_CURVE_MULTI;


				case "MAIN_UP_SPAN":
					return this.MAIN_UP_SPAN;
				case "MAIN_DN_SPAN":
					return this.MAIN_DN_SPAN;

				case "MAIN_USE_MANUSPAN":
					return this.MAIN_USE_MANUSPAN;
				case "MAIN_FILTER":
					return this.MAIN_FILTER;
  
				case "MAIN_FILTER_TIMEINTER":
					return this.MAIN_FILTER_TIMEINTER;
				case "MAIN_FILTER_CONDITION_Y":
					return this.MAIN_FILTER_CONDITION_Y;
				case "MAIN_FILTER_CONDITION_M":
					return this.MAIN_FILTER_CONDITION_M;
                case "MAIN_FILTER_CONDITION_W":
                    return this.MAIN_FILTER_CONDITION_W; 
				case "MAIN_FILTER_CONDITION_D":
					return this.MAIN_FILTER_CONDITION_D;
				case "MAIN_FILTER_CONDITION_H":
					return this.MAIN_FILTER_CONDITION_H;
				case "MAIN_FILTER_CONDITION_MINU":
					return this.MAIN_FILTER_CONDITION_MINU;
				case "MAIN_FILTER_CONDITION_S":
					return this.MAIN_FILTER_CONDITION_S;
				case "MAIN_FILTER_TIMEBEGIN":
					return this.MAIN_FILTER_TIMEBEGIN;
				case "MAIN_FILTER_TIMEEND":
					return this.MAIN_FILTER_TIMEEND;

				case "MAIN_SHOW_CONTINUE_TIME":
					return this.MAIN_SHOW_CONTINUE_TIME;
				case "MAIN_SHOW_RECORDS":
					return this.MAIN_SHOW_RECORDS;
				case "MAIN_SHOW_AVERFLOW":
					return this.MAIN_SHOW_AVERFLOW;
				case "MAIN_SHOW_AVEREFR":
					return this.MAIN_SHOW_AVEREFR;
				case "MAIN_SHOW_MAX":
					return this.MAIN_SHOW_MAX;
				case "MAIN_SHOW_MIN":
					return this.MAIN_SHOW_MIN;
  
				case "MAIN_SHOW_APPEAR_TIME":
					return  this.MAIN_SHOW_APPEAR_TIME ;

				case "PRT_PAPER":
					return this.PRT_PAPER;
				case "PRT_SOURCE":
					return this.PRT_SOURCE;
				case "PRT_ORT":
					return this.PRT_ORT;
				case "PRT_ORT_H":
					return this.PRT_ORT_H;
				case "PRT_ORT_W":
					return this.PRT_ORT_W;
				case "PRT_PAGE_DIS":
					return this.PRT_PAGE_DIS;
				case "PRT_OTHER":
					return this.PRT_OTHER;
				case "PRT_TABLE":
					return this.PRT_TABLE;
				case "PRT_ITEMS":
					return this.PRT_ITEMS;

				case "UD_USE":
					return this.UD_USE;
				case "PRT_SIZE":
					return this.PRT_SIZE;
				case "GRAPH_REPAINT":
					return this.GRAPH_REPAINT; 
				// A null key also lands here, since a string switch sends null to the default, and
				// it returns an empty string.
				default:
					return "";
 
			}

		}

		/// <summary>
		/// 读配置信息文件 _Config.ini
		/// :默认读取位置 在 EXE所在文件夹下面的Config文件夹下
		/// </summary>
		/// <returns></returns> int, 0：没有出错。-1 出错
 
		public int ReadConfigFile()
		{ 

			// Returns 0 when every step succeeds and -1 otherwise. A missing LNGID or LNGIDSER
			// marks an error, but reading continues through the window ratios. The per-language
			// labels and the limits are then skipped entirely and keep their initial values.
			string configfile = EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;
			StringBuilder sb = new StringBuilder(256);
			bool blnError = false;
            //读取使用的LNG ID 默认为01 

            GetPrivateProfileString("UseLngID","LNGID", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
		    // When present, the id replaces the default "01". When it is absent the default stays,
		    // but the error flag blocks the language and limit reads below.
		    if (sb.ToString() != "")
			{
				this.LNGID = sb.ToString();	
			}
			else
			{
				blnError = true; 
			}

            //读取支持的LNG ID序列
            GetPrivateProfileString("LNG", "LNGIDSER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
            // SplitLng needs LNGIDSER at the end of the per-language read, where it pairs the ids
            // with that language's names.
            if (sb.ToString() != "")
            {
                this.LNGIDSER = sb.ToString();
            }
            else
            {
                blnError = true;
            }
 
			// The five ratios share one try block, so a bad value stops the remaining ratio reads
			// and, through the error flag, also blocks the language and limit loads.
			try
			{
				// Each missing entry keeps its declared default, such as 0.6 for DAPRO_WIDTH.
				GetPrivateProfileString("WINDOW", "DAPRO_WIDTH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					this.DAPRO_WIDTH = float.Parse( sb.ToString());
				}

				GetPrivateProfileString("WINDOW", "DAPRO_HEIGHT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					this.DAPRO_HEIGHT = float.Parse( sb.ToString());
				}
 
				GetPrivateProfileString("WINDOW", "SOURCPRO_WIDTH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					this.SOURCPRO_WIDTH = float.Parse( sb.ToString());
				}

				GetPrivateProfileString("WINDOW", "TABPRO_HEIGHT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					this.TABPRO_HEIGHT = float.Parse( sb.ToString());
				}
  
				// The key is spelled exactly like the field, COLUMNPRO_HEGITH, and must appear
				// that way in the file to be read.
				GetPrivateProfileString("WINDOW", "COLUMNPRO_HEGITH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if(sb.ToString() != "")
				{
					this.COLUMNPRO_HEGITH = float.Parse( sb.ToString());
				}

			}
			catch(Exception ex)
			{

				blnError = true;
				// Only the message is printed. The flag then skips the language and limit loads.
				System.Console.WriteLine( ex.Message.ToString() );

			}
 
            // The return code of the per-language overload is ignored. That overload fails only
            // for a blank id, and a blank id cannot reach this point without the error flag set.
            if (!blnError)
            {
                ReadConfigFile(this.LNGID);//查找系统配置文件

            }
            if( !blnError )
			{
                // ReadUDValue returns true on failure, so assigning its result keeps the flag's
                // meaning.
                blnError = ReadUDValue();
			}


			if (blnError == false)
				return 0;
			return -1;
		}//

 
		/// <summary>
		/// Writes one entry under the given section of _Config.ini and returns the Win32 result,
		/// nonzero on success. No field is updated, so a caller must reload or set the field itself
		/// to see the new value in memory.
		/// </summary>
		public UInt32 WriteConfigFile(string lpApplicationName,string lpEntryName,string lpEntryString)
		{ 
			string configfile= EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;

			return WritePrivateProfileString(lpApplicationName, lpEntryName, lpEntryString, configfile);
		}
		/// <summary>
		/// Reads a single entry as text without touching any field. A missing section or key gives
		/// an empty string, and values longer than 255 characters are cut to 255.
		/// </summary>
		public string ReadConfigFile(string lpApplicationName,string lpEntryName)
		{

			string configfile = EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;
			StringBuilder sb = new StringBuilder(256);
			GetPrivateProfileString(lpApplicationName, lpEntryName, "", sb, (uint)sb.Capacity, configfile);// READ POSITION
			return sb.ToString();

		}
 
		/// <summary>
		/// The parameter hides the LNGID field, so every read below uses the argument, while
		/// SplitLng at the end still compares with the field. Calling with an id other than the
		/// field's loads that language's texts but leaves the field unchanged.
		/// </summary>
		public int ReadConfigFile(string LNGID)//查找系统配置文件
		{   
			bool blnError = false;
			// Trim throws on a null argument. A blank or whitespace-only id returns -1 with
			// nothing read.
			if (LNGID.Trim() == "")
			{
				blnError = true;  
			}
			if (!blnError)
			{
                // INFOLIST is refreshed first, from the section with the same id in the info file.
                ReadInfo(LNGID);//读取Message Advisory 记录
				string configfile = EXE_PATH + "\\Config\\" + CONFIG_FILE_NAME;

				StringBuilder sb = new StringBuilder(256);
                GetPrivateProfileString(LNGID, "ENCODING", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
                // ENCODING is stored for other code. This class's own reads still go through the
                // ANSI profile API.
                if (sb.ToString() != "")
                {
                    this.ENCODING = sb.ToString();
                }
				// LNGNAMESER is read before the labels, so SplitLng at the end pairs the current
				// LNGIDSER with this language's names.
				GetPrivateProfileString(LNGID, "LNGNAMESER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.LNGNAMESER = sb.ToString();	
				}
 

                //从语言种类配置表中单独读取
				GetPrivateProfileString( LNGID,   "MAIN_TITlE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_TITlE = sb.ToString();	
				}
 
				// Every label read below follows one rule: a missing or empty entry keeps the
				// field's current value. After a language switch, a label absent from the new
				// section still shows the previous language's text instead of becoming empty.
				GetPrivateProfileString( LNGID,   "MENU_FILE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE = sb.ToString();	
				}
  
				// The INI keys here are spelled the same as the field names. That is what lets
				// ALLITEMS and GetValueFromKey use the field names as keys.
				GetPrivateProfileString( LNGID,   "MENU_FILE_SAVE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE_SAVE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_FILE_SAVEAS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE_SAVEAS = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "MENU_FILE_OPEN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE_OPEN = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "MENU_FILE_PRTSET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE_PRTSET = sb.ToString();	
				}
 
				// MENU_FILE_PRT is read before MENU_FILE_PRTVIEW, unlike the declaration order.
				// The order has no effect, because each read fills only its own field.
				GetPrivateProfileString( LNGID,   "MENU_FILE_PRT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE_PRT = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "MENU_FILE_PRTVIEW", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE_PRTVIEW = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_FILE_EXIT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_FILE_EXIT = sb.ToString();	
				}

				// The MENU_DATA keys also appear in IniAllItems and GetValueFromKey, so a key
				// renamed here must be renamed in both.
				GetPrivateProfileString( LNGID,   "MENU_DATA", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_DATA = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_DATA_EXPORTTXT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_DATA_EXPORTTXT = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_DATA_EXPORTXLS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_DATA_EXPORTXLS = sb.ToString();	
				}
				 
				GetPrivateProfileString( LNGID,   "MENU_DATA_EXPORTWPS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_DATA_EXPORTWPS = sb.ToString();	
				}
 
				// The MENU_TOOL group follows the same rule. A label that is never present in any
				// section stays empty for the life of the object.
				GetPrivateProfileString( LNGID,   "MENU_TOOL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_TOOL = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "MENU_TOOL_CONFIG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_TOOL_CONFIG = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "MENU_TOOL_SET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_TOOL_SET = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_TOOL_SHOWSET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_TOOL_SHOWSET = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_TOOL_LNG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_TOOL_LNG = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "MENU_GRAPH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_GRAPH = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_GRAPH_TIP", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_GRAPH_TIP = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_GRAPH_CURVE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_GRAPH_CURVE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_HELP", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_HELP = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_HELP_TEC", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_HELP_TEC = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_HELP_INS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_HELP_INS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_HELP_ABOUT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_HELP_ABOUT = sb.ToString();	
				}  
                // MENU_HELP_SN falls back to its empty initial value on first load, like every
                // other label, when the section lacks it.
                GetPrivateProfileString(LNGID, "MENU_HELP_SN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
                if (sb.ToString() != "")
                {
                    this.MENU_HELP_SN = sb.ToString();
                }

				GetPrivateProfileString( LNGID,   "GROUP_DATA", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.GROUP_DATA = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "GROUP_ORGDATA", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.GROUP_ORGDATA = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CMM_OK", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CMM_OK = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CMM_CANCEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CMM_CANCEL = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CMM_GRP_OPR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CMM_GRP_OPR = sb.ToString();	
				}  
 
				GetPrivateProfileString( LNGID,   "CMM_GRP_SET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CMM_GRP_SET = sb.ToString();	
				}

				// Each SET_ label, like every label, is limited to 255 characters by the
				// 256-capacity buffer shared by all these reads.
				GetPrivateProfileString( LNGID,   "SET_DATASOURCE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_DATASOURCE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SET_FILE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_FILE = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "SET_DEVICE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_DEVICE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SET_COM", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_COM = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SET_COM_SEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_COM_SEL = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "SET_COM_CHECK", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_COM_CHECK = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SET_COM_BAUT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_COM_BAUT = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SET_COM_DATABIT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_COM_DATABIT = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "SET_COM_STOPBIT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_COM_STOPBIT = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "SET_COM_BROWSE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_COM_BROWSE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SET_FILE_SELFILE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_FILE_SELFILE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SET_FILE_BROWSE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SET_FILE_BROWSE = sb.ToString();	
				} 
				// The CONFIG_ labels are read one by one like the rest. Reading order matters only
				// for LNGNAMESER, which SplitLng uses.
				GetPrivateProfileString( LNGID,   "CONFIG_SYS_LNG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_SYS_LNG = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CONFIG_LNG_NAME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_LNG_NAME = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CONFIG_LNG_KEY", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_LNG_KEY = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CONFIG_ITEM_KEY", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_ITEM_KEY = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CONFIG_ITEM_VAL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_ITEM_VAL = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CONFIG_ITEM_ADD", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_ITEM_ADD = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CONFIG_ITEM_DEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_ITEM_DEL = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "CONFIG_NOW_LNG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_NOW_LNG = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CONFIG_SER_NAME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_SER_NAME = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CONFIG_SER_ID", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_SER_ID = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CONFIG_EDIT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_EDIT = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CONFIG_CLICK_INS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_CLICK_INS = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CONFIG_SET_UD", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CONFIG_SET_UD = sb.ToString();	
				}

				// The CURVE_ labels are plain text. Nothing here parses them.
				GetPrivateProfileString( LNGID,   "CURVE_TIME_BEGIN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CURVE_TIME_BEGIN = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CURVE_TIME_END", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CURVE_TIME_END = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CURVE_UPVALUE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CURVE_UPVALUE = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CURVE_DOWNVALUE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CURVE_DOWNVALUE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CURVE_COLOR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CURVE_COLOR = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "DATA_TIME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_TIME = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_SYS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_SYS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_CURWIND", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_CURWIND = sb.ToString();	
				}
 
				// DATA_SIGNAL_UP and the DATA_ keys after it are label texts from the language
				// section. The [UP] and [DN] sections keep the numeric limits under the same names
				// for ReadUDValue.
				GetPrivateProfileString( LNGID,   "DATA_SIGNAL_UP", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_SIGNAL_UP = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_SIGNAL_DN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_SIGNAL_DN = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "DATA_SIGNAL_Q", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_SIGNAL_Q = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_FLOW", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_FLOW = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "DATA_VEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_VEL = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "DATA_NET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_NET = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_POS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_POS = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "DATA_NEG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_NEG = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_EFR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_EFR = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "DATA_ENET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_ENET = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "DATA_EPOS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_EPOS = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "DATA_ENEG", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_ENEG = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "DATA_FVEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_FVEL = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_T1", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_T1 = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "DATA_T2", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_T2 = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "DATA_AI3", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_AI3 = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_AI4", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_AI4 = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_AI5", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_AI5 = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "DATA_TIM", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_TIM = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "DATA_TODAY ", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_TODAY = sb.ToString();	
				}
 
				// DATA_ESN has a label field and an ALLITEMS entry but no UD_ limit, so
				// ReadUDValue does not read it.
				GetPrivateProfileString( LNGID, "DATA_ESN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.DATA_ESN = sb.ToString();	
				}

				// The OTHER_ labels come from the language section, not from the [OTHER] section
				// that ReadOther reads.
				GetPrivateProfileString( LNGID,   "OTHER_SEL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.OTHER_SEL = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "OTHER_UID", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.OTHER_UID = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "OTHER_SN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.OTHER_SN = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "OTHER_NO", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.OTHER_NO = sb.ToString();	
				}
 
				// The SHOW_ labels are read in the same order as their ALLITEMS entries.
				GetPrivateProfileString( LNGID,   "SHOW_FRAME_BEGIN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SHOW_FRAME_BEGIN = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SHOW_FRAME_END", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SHOW_FRAME_END = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "SHOW_TIME_INVALID", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SHOW_TIME_INVALID = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "SHOW_UP_BGCOLOR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SHOW_UP_BGCOLOR = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "SHOW_DN_BGCOLOR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SHOW_DN_BGCOLOR = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "SHOW_FILTER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.SHOW_FILTER = sb.ToString();	
				}

				// MAIN_CHKCLRALL is read before MAIN_CHKALL. Each fills only its own field, so the
				// order is free.
				GetPrivateProfileString( LNGID,   "MAIN_CHKCLRALL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_CHKCLRALL = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "MAIN_CHKALL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_CHKALL = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "MENU_GRAPH_SET", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_GRAPH_SET = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_GRAPH_RES", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_GRAPH_RES = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CHART_DRAW_COLOR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_DRAW_COLOR = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "CHART_UPLINE_COLOR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_UPLINE_COLOR = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CHART_DNLINE_COLOR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_DNLINE_COLOR = sb.ToString();	
				}
  
				// CHART_WIDTH and CHART_HEIGHT are stored as text like every label. Nothing here
				// turns them into numbers.
				GetPrivateProfileString( LNGID,   "CHART_WIDTH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_WIDTH = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_HEIGHT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_HEIGHT = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "CHART_UP_DIS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_UP_DIS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_DN_DIS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_DN_DIS = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CHART_LT_DIS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_LT_DIS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_RT_DIS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_RT_DIS = sb.ToString();	
				} 
				// The CHART_SW_ labels follow the same missing-entry rule and keep their earlier
				// text when absent.
				GetPrivateProfileString( LNGID,   "CHART_SW_TITLE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SW_TITLE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_SW_XTITLE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SW_XTITLE = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "CHART_SW_YTITLE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SW_YTITLE = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "CHART_SW_XSCALE_TEXT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SW_XSCALE_TEXT = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_SW_YSCALE_TEXT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SW_YSCALE_TEXT = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,  "CHART_SW_XSCALE_LINE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SW_XSCALE_LINE = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "CHART_SW_YSCALE_LINE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SW_YSCALE_LINE = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "CHART_TIP_WIDTH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_TIP_WIDTH = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "CHART_INSTRUCTION", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_INSTRUCTION = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_INS_UP", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_INS_UP = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "CHART_INS_MD", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_INS_MD = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_INS_DN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_INS_DN = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "CHART_DATA", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_DATA = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_GRAPH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_GRAPH = sb.ToString();	
				}
 
				// The print-related CHART_ labels below fill only text fields. Nothing in this
				// class prints.
				GetPrivateProfileString( LNGID,   "CHART_PRT_ITEMS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_PRT_ITEMS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_SAVE_PIC", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SAVE_PIC = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "CHART_PRT_CMPNAME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_PRT_CMPNAME = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_PRT_TESTER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_PRT_TESTER = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_PRT_TESTTIME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_PRT_TESTTIME = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CHART_PRT_RPTTIME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_PRT_RPTTIME = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "CHART_PRT_NOTE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_PRT_NOTE = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "CHART_SERIALS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SERIALS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_SINGLE_SERIAL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_SINGLE_SERIAL = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_MULT_SERIAL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_MULT_SERIAL = sb.ToString();	
				} 
				// The STRIP_SER_ labels come in open, close and status pairs, each read
				// separately.
				GetPrivateProfileString( LNGID,   "STRIP_SER_OPEN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.STRIP_SER_OPEN = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "STRIP_SER_CLOSE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.STRIP_SER_CLOSE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "STRIP_SER_STATUS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.STRIP_SER_STATUS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "STRIP_SER_STATUS_CLOSE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.STRIP_SER_STATUS_CLOSE = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "CHART_CURVE_REC", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_CURVE_REC = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MENU_TOOL_UD", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_TOOL_UD = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "CHART_NOTE_DEFAULT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.CHART_NOTE_DEFAULT = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "STRIP_REFRESH", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.STRIP_REFRESH = sb.ToString();	
				}

                // MENU_TOOL_CAL and MENU_TOOL_VKEYBOARD follow the same missing-entry rule, and
                // GetValueFromKey returns them under the same names.
                GetPrivateProfileString(LNGID, "MENU_TOOL_CAL", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
                if (sb.ToString() != "")
                {
                    this.MENU_TOOL_CAL = sb.ToString();
                }
               
                GetPrivateProfileString(LNGID, "MENU_TOOL_VKEYBOARD", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
                if (sb.ToString() != "")
                {
                    this.MENU_TOOL_VKEYBOARD = sb.ToString();
                }

				GetPrivateProfileString( LNGID,   "MENU_DATA_IMPORT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MENU_DATA_IMPORT = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "TABCTL_CURVE_SINGLE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.TABCTL_CURVE_SINGLE = sb.ToString();	
				}

				GetPrivateProfileString( LNGID,   "TABCTL_CURVE_MULTI", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.TABCTL_CURVE_MULTI = sb.ToString();
				}
 
				// The span and filter labels are text only. Nothing here reads values that control
				// spans or filtering.
				GetPrivateProfileString( LNGID,   "MAIN_UP_SPAN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_UP_SPAN = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_DN_SPAN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_DN_SPAN = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "MAIN_USE_MANUSPAN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_USE_MANUSPAN = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER = sb.ToString();	
				} 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_TIMEINTER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_TIMEINTER = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_CONDITION_Y", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_CONDITION_Y = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_CONDITION_M", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_CONDITION_M = sb.ToString();	
				}
 
				// MAIN_FILTER_CONDITION_W is read between the month and day conditions here, while
				// IniAllItems lists it last.
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_CONDITION_W", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_CONDITION_W = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_CONDITION_D", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_CONDITION_D = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_CONDITION_H", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_CONDITION_H = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_CONDITION_MINU", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_CONDITION_MINU = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_CONDITION_S", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_CONDITION_S = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_TIMEBEGIN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_TIMEBEGIN = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_FILTER_TIMEEND", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_FILTER_TIMEEND = sb.ToString();	
				}
  
				// The MAIN_SHOW_ labels are read one after another and do not depend on each
				// other.
				GetPrivateProfileString( LNGID,   "MAIN_SHOW_CONTINUE_TIME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_SHOW_CONTINUE_TIME = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_SHOW_RECORDS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_SHOW_RECORDS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_SHOW_AVERFLOW", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_SHOW_AVERFLOW = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_SHOW_AVEREFR", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_SHOW_AVEREFR = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_SHOW_MAX", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_SHOW_MAX = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "MAIN_SHOW_MIN", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_SHOW_MIN = sb.ToString();	
				}
  
				GetPrivateProfileString( LNGID,   "MAIN_SHOW_APPEAR_TIME", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.MAIN_SHOW_APPEAR_TIME = sb.ToString();	
				} 
				// The PRT_ labels are text for printing options and are read like the rest.
				GetPrivateProfileString( LNGID,   "PRT_PAPER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_PAPER = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_SOURCE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_SOURCE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_ORT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_ORT = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_ORT_H", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_ORT_H = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_ORT_W", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_ORT_W = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_PAGE_DIS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_PAGE_DIS = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_OTHER", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_OTHER = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_TABLE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_TABLE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_ITEMS", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_ITEMS = sb.ToString();	
				}

				// UD_USE is a label text and is separate from the UD_ limit fields despite the
				// shared prefix.
				GetPrivateProfileString( LNGID,   "UD_USE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.UD_USE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "PRT_SIZE", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.PRT_SIZE = sb.ToString();	
				}
 
				GetPrivateProfileString( LNGID,   "GRAPH_REPAINT", "", sb, (uint)sb.Capacity, configfile);// READ POSITION
				if (sb.ToString() != "")
				{
					this.GRAPH_REPAINT = sb.ToString();							
				}

                // Runs after LNGNAMESER has been refreshed above. When the id and name counts
                // match, it copies ALLLNG into PREALLLNG and rebuilds ALLLNG, so each call
                // replaces the previous backup, even when the same language is loaded again.
                SplitLng();//将%s LIST 分割为单条项
 
			}
			// No error here means only that the id was not blank. Missing labels do not count as
			// errors, so 0 is returned even for an empty or absent section.
			if (!blnError )
				return 0;
			return -1;
			 

		}//ReadConfigFile()//
 
 
		#endregion
    }
}
