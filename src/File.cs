/*
 * Turns a text dump of tagged records separated by blank lines into a list of Data objects, and
 * exports that list as space-separated text or as an Excel sheet. ReadOrgTxt reads the file with
 * an encoding chosen from cd.ENCODING, keeps the raw text, and hands it to AnalyseOrignalData.
 * That method fills one Data per record, records each field's unit in m_dataunit and appends the
 * records to m_listdata. DeleteInvalidData, FilterData and GetShowData then prune, sample or
 * summarize the list; GetShowData stores the min, max, total and average of FLOW and EFR in fields
 * that the properties return. The writers read m_listdata, m_orgdata or a ListView, and a
 * ConfigFile must be supplied through the constructor or Conf before reading or exporting to
 * Excel, because those paths read cd.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic ;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace DataFlowAnalyse
{
    /// <summary>
    /// Inside this namespace the name File means this class, so the code reaches the framework's
    /// file helpers as System.IO.File.
    /// </summary>
    public class File
    {

        /// <summary>
        /// Supplies the encoding name, the progress text from GetSpecInfo and the Excel header
        /// captions. Only the ConfigFile constructor and the Conf setter assign it; the other
        /// constructors leave it null, so AnalyseOrignalData, ReadOrgTxt and WriteXls(string) need
        /// Conf set first.
        /// </summary>
        ConfigFile cd;
        /// <summary>
        /// Leaves the file name empty, so Filename must be set before the parameterless read and
        /// write overloads are used.
        /// </summary>
        public File()
        {
        }
        /// <summary>
        /// Sets only the path used by the parameterless ReadOrgTxt, WriteOrgTxt, WriteTxt, WriteXls
        /// and WriteWps overloads.
        /// </summary>
        public File(string file)
        {
            m_filename = file;
        }
        /// <summary>
        /// The second argument becomes the raw text that WriteOrgTxt writes out; it is not parsed
        /// into records.
        /// </summary>
        public File(string file, string orgdata)
        {
            m_filename = file;
            m_orgdata = orgdata;
        }
        /// <summary>
        /// Keeps the caller's list object itself, so parsing appends to it; DeleteInvalidData later
        /// swaps in a new list and leaves this one as it was.
        /// </summary>
        public File(string file, List<Data> orgdata)
        {
            m_filename = file;
            m_listdata = orgdata;
        }
        public File(ConfigFile cd1)
        {
            cd = cd1;
        }
        /// <summary>
        /// Holds the units that GetDataUnit split off the values during parsing. Each field keeps
        /// the unit from the last line of its kind, and the time, SYS, TIM and ESN entries are set
        /// to empty.
        /// </summary>
        public Data DataUnit
        {
            get { return m_dataunit; }
            set { m_dataunit = value; }
        }
        public string Orgdata
        {
            get { return m_orgdata; }
            set { m_orgdata = value; }
        }
        public ConfigFile Conf
        {
            get { return cd; }
            set { cd = value; }
        }
        public string Filename
        {
            get { return m_filename; }
            set { m_filename = value; }
        }
        /// <summary>
        /// Returns the live list, not a copy; after DeleteInvalidData it is a different list object
        /// than before.
        /// </summary>
        public System.Collections.Generic.List<Data> ListData
        {
            get { return m_listdata; }
            set { m_listdata = value; }
        }
        /// <summary>
        /// The EFR and FLOW statistics that follow are filled only by GetShowData; until then they
        /// hold their field initializers.
        /// </summary>
        public float Max_EFR
        {
            get { return max_EFR; }
            set { max_EFR = value; }
        }
        public float Min_EFR
        {
            get { return min_EFR; }
            set { min_EFR = value; }
        }
        public string Max_EFR_time
        {
            get { return max_EFR_time; }
            set { max_EFR_time = value; }
        }
        public string Min_EFR_time
        {
            get { return min_EFR_time; }
            set { min_EFR_time = value; }
        }
        public float Ave_EFR
        {
            get { return ave_EFR; }
            set { ave_EFR = value; }
        }
        public float Total_EFR
        {
            get { return total_EFR; }
            set { total_EFR = value; }
        }


        public float Max_FLOW
        {
            get { return max_FLOW; }
            set { max_FLOW = value; }
        }
        public float Min_FLOW
        {
            get { return min_FLOW; }
            set { min_FLOW = value; }
        }
        public string Max_FLOW_time
        {
            get { return max_FLOW_time; }
            set { max_FLOW_time = value; }
        }
        public string Min_FLOW_time
        {
            get { return min_FLOW_time; }
            set { min_FLOW_time = value; }
        }
        public float Ave_FLOW
        {
            get { return ave_FLOW; }
            set { ave_FLOW = value; }
        }
        public float Total_FLOW
        {
            get { return total_FLOW; }
            set { total_FLOW = value; }
        }
        /// <summary>
        /// Set by GetShowData to the absolute result of StaticMethod.TimeSub on the times of the
        /// first two records, and only when there are at least two records.
        /// </summary>
        public int IniIntervalSeconds
        {
            get { return iniintervalseconds; }
            set { iniintervalseconds = value; }
        }
        /// <summary>
        /// IniBeginTime and IniEndTime are DATA_TIME strings chosen by text comparison in
        /// GetShowData, not parsed DateTime values.
        /// </summary>
        public string IniBeginTime
        {
            get { return inibegintime; }
            set { inibegintime = value; }
        }
        public string IniEndTime
        {
            get { return iniendtime; }
            set { iniendtime = value; }
        }
        /// <summary>
        /// Keeps only records whose running totals move the expected way from the last kept record.
        /// POS and EPOS must not fall, and NEG and ENEG must not rise. All comparisons go through
        /// StaticMethod.Comparefloat with StaticMethod.LARGER. Records with an unparsable time or
        /// total are dropped. An empty or null list is left as it is.
        /// </summary>
        public void DeleteInvalidData()
        {
            // Kept records are new Data objects filled through Copyto, so the objects in the old
            // list are not placed in the result.
            List<Data> validlist = new List<Data>();
            if (m_listdata == null || m_listdata.Count==0)
            {
                return;
            }
            //先找第一个有效数据
            float lastpos = 0;
            float lastneg = 0;
            float lastepos = 0;
            float lasteneg = 0;
            int first = 0;

            first = 0;
            // Each TryParse writes its out value even when a later check on the same record fails.
            // The loop breaks only after all five parses succeed on one record, so lastpos,
            // lastepos, lastneg and lasteneg then all come from the record at first, which becomes
            // the baseline without being compared to anything.
            for (; first < m_listdata.Count; first++)
            {
                if (DateTime.TryParse(m_listdata[first].DATA_TIME, out DateTime tmpDataTime) == false)
                {
                    continue;
                }
                if (float.TryParse(m_listdata[first].DATA_POS, out lastpos) == false)
                {
                    continue;
                }
                if (float.TryParse(m_listdata[first].DATA_EPOS, out lastepos) == false)
                {
                    continue;
                }
                if (float.TryParse(m_listdata[first].DATA_NEG, out lastneg) == false)
                {
                    continue;
                }
                if (float.TryParse(m_listdata[first].DATA_ENEG, out lasteneg) == false)
                {
                    continue;
                }
                break;
            }
            // If no record qualifies, first equals Count, and the list below ends up empty.
            if (first < m_listdata.Count)
            {
                Data tmpData = new Data();
                m_listdata[first].Copyto(ref tmpData);
                validlist.Add(tmpData);
            }

            // Each test compares against the last kept record, not the previous entry in the list.
            // For example, if Comparefloat is negative for a smaller first argument, POS values
            // 100, 5000, 101 keep 100 and 5000 and drop 101, because 5000 has become the baseline.
            for (int i = first + 1; i < m_listdata.Count; i++)
            {
                if (DateTime.TryParse(m_listdata[i].DATA_TIME, out DateTime tmpDataTime) == false)
                {
                    continue;
                }
                float pos;
                float epos;
                float neg;
                float eneg;
                if (float.TryParse(m_listdata[i].DATA_POS, out pos) == false)
                {
                    continue;
                }
                // A negative result drops the record, so a zero result lets POS and EPOS equal to
                // the baseline pass; for NEG and ENEG a positive result is what drops it.
                if (StaticMethod.Comparefloat(pos, lastpos, StaticMethod.LARGER) < 0)
                {
                    continue;
                }
                if (float.TryParse(m_listdata[i].DATA_EPOS, out epos) == false)
                {
                    continue;
                }
                if (StaticMethod.Comparefloat(epos, lastepos, StaticMethod.LARGER) < 0)
                {
                    continue;
                }

                if (float.TryParse(m_listdata[i].DATA_NEG, out neg) == false)
                {
                    continue;
                }
                if (StaticMethod.Comparefloat(neg, lastneg, StaticMethod.LARGER) > 0)
                {
                    continue;
                }
                if (float.TryParse(m_listdata[i].DATA_ENEG, out eneg) == false)
                {
                    continue;
                }
                if (StaticMethod.Comparefloat(eneg, lasteneg, StaticMethod.LARGER) > 0)
                {
                    continue;
                }
                Data tmpData = new Data();
                m_listdata[i].Copyto(ref tmpData);
                validlist.Add(tmpData);
                // The baselines move only here, after all four checks pass, so a dropped record
                // never shifts them.
                lastpos = pos;
                lastneg = neg;
                lastepos = epos;
                lasteneg = eneg;
            }
            // Replaces the field with the new list; a list handed in through the constructor keeps
            // all its original entries.
            m_listdata = validlist;
        }

        /// <summary>
        /// Samples lisdata against a moving time boundary. The first boundary is one interval after
        /// the first record at or after begintime; each time a record reaches the boundary, the
        /// record just before it is taken and the boundary moves on by one interval. Returns null
        /// for a null or empty list, or when begintime is after endtime. The search and sampling
        /// assume ascending DATA_TIME values, and DateTime.Parse throws on any time that does not
        /// parse.
        /// </summary>
        public List<Data> FilterData(int interval, ConditionType filtertype,DateTime begintime,DateTime endtime,List<Data> lisdata)
        {
            List<Data> samplelist = new List<Data>();
            if (lisdata == null || lisdata.Count==0)
            {
                return null;
            }
            if(begintime.CompareTo(endtime )>0)
            {
                return null;
            }
            int first = 0;
            DateTime curdatatime = DateTime.Parse(lisdata[0].DATA_TIME);
            DateTime predatatime = DateTime.Now;
            first = 0;
            // If no record reaches begintime, first ends at Count, the sampling loop never runs
            // and an empty list is returned.
            for (; first < lisdata.Count; first++)
            {
                curdatatime = DateTime.Parse(lisdata[first].DATA_TIME);
                if (curdatatime.CompareTo(begintime )>=0)
                {
                    break;
                }
            }
            int i = 0;
            // The unit of the interval comes from filtertype through
            // StaticMethod.TimeAddAccordingUnit.
            predatatime = StaticMethod.TimeAddAccordingUnit(curdatatime, interval, filtertype );
            for (i = first; i < lisdata.Count; i++)
            {
                curdatatime = DateTime.Parse(lisdata[i].DATA_TIME);
                // When the interval moves time forward, the record at first lies before the first
                // boundary, so i-1 never falls below first. For example, if the interval adds five
                // minutes to one-minute records starting at 10:00, the boundary is 10:05, the
                // 10:05 record adds the 10:04 record, and the boundary becomes 10:10.
                if (curdatatime.CompareTo(predatatime) >= 0)
                {
                    samplelist.Add(lisdata[i-1]);
                    // The boundary moves one interval per sample, so after a gap several later
                    // records each add their predecessor until it catches up. With boundary 10:05
                    // and records at 10:20, 10:21 and 10:22, the 10:20 record adds the record
                    // before the gap, then 10:21 adds 10:20 and 10:22 adds 10:21.
                    predatatime = StaticMethod.TimeAddAccordingUnit(predatatime, interval, filtertype);
                    // endtime is checked only when a sample is taken, and the sample added in that
                    // same step is kept.
                    if (curdatatime.CompareTo(endtime) > 0)
                    {
                        break;
                    }
                }
            }
            return samplelist;
        }

        /// <summary>
        /// Starts a visible Word instance through Interop and opens the document. filename is
        /// passed by ref because Documents.Open takes ref object arguments, and the optional
        /// arguments are filled with Missing.Value. The method does not quit Word.
        /// </summary>
        public void OpenFile(ref object filename)
        {
            object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Word._Application wordapp;
            wordapp = new Microsoft.Office.Interop.Word.Application();
            wordapp.Visible = true;
            wordapp.Documents.Open(ref filename, ref missing,
                ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing);
        }
        /// <summary>
        /// Reads and parses the file named by m_filename through ReadOrgTxt(string).
        /// </summary>
        public int ReadOrgTxt()
        {
            return ReadOrgTxt(m_filename);
        }

        /// <summary>
        /// Splits one line holding UP, DN and Q readings into three strings. After each tag is
        /// removed, one separator character is dropped, the number is cut at the first character
        /// that FindFirstNotNumber rejects, and one more character is dropped before the next tag.
        /// For "UP:12.5 DN:13.0 Q:80": removing "UP" leaves "12.5 DN:13.0 Q:80", giving updata
        /// "12.5"; the rest becomes "DN:13.0 Q:80", giving dndata "13.0"; then "Q:80" gives qdata
        /// "80".
        /// </summary>
        public void GetUPDNQ(string data, ref string updata, ref string dndata, ref string qdata)
        {
            string strdata = data;
            // Replace removes every "UP" in the line, not only the leading tag, and the same holds
            // for "DN" and "Q" below.
            strdata = data.Replace("UP", "");
            strdata=strdata.Trim();
            strdata = strdata.Substring(1, strdata.Length - 1);
            int ifindnotnumber = FindFirstNotNumber(strdata);
            if (ifindnotnumber != -1)
            {
                updata = strdata.Substring(0, ifindnotnumber);
            }
            else
            {
                updata = strdata.Substring(0, strdata.Length);
            }
            // updata has exactly ifindnotnumber characters, so this keeps the text from the first
            // non-number character to the end.
            strdata = strdata.Substring(ifindnotnumber, strdata.Length - updata.Length);
            strdata = strdata.Substring(1, strdata.Length - 1);

            strdata=strdata.Replace("DN", "");
            strdata = strdata.Substring(1, strdata.Length - 1);
            ifindnotnumber = FindFirstNotNumber(strdata);
            if (ifindnotnumber != -1)
            {
                dndata = strdata.Substring(0, ifindnotnumber);
            }
            else
            {
                dndata = strdata.Substring(0, strdata.Length );
            }
            strdata=strdata.Substring(ifindnotnumber, strdata.Length - dndata.Length);
            strdata = strdata.Substring(1, strdata.Length - 1);
            strdata = strdata.Replace("Q", "");
            // The Q value ends the line, so FindFirstNotNumber normally returns -1 here and qdata
            // takes the whole remainder.
            strdata = strdata.Substring(1, strdata.Length - 1);
            ifindnotnumber = FindFirstNotNumber(strdata);
            if (ifindnotnumber != -1)
            {
                qdata = strdata.Substring(0, ifindnotnumber);
            }
            else
            {
                qdata = strdata.Substring(0, strdata.Length );
            }
        }

        /// <summary>
        /// Treats digits, '.', '-' and '+' as part of a number. Returns the index of the first
        /// other character, or -1 when there is none, including for an empty string. Unlike
        /// GetDataUnit it does not accept 'E' or 'e', so "1E3" gives 1.
        /// </summary>
        public int FindFirstNotNumber(string data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                if ((data[i] >= '0' && data[i] <= '9') == false)
                {
                    if(data[i]!='.'&data[i]!='-' && data[i]!='+')
                    return i;

                }
            }
            return -1;
        }
        /// <summary>
        /// Computes the extremes, sum and mean of FLOW and EFR, plus the time span and first-step
        /// interval of listdata, and stores them in the fields behind the statistic properties. A
        /// null or empty list leaves every field as it was. The first record seeds every value, and
        /// later records count only when their value parses.
        /// </summary>
        public void GetShowData(List<Data> listdata)
        {
            if(listdata==null || listdata.Count ==0)
            {
                return;
            }
            // A failed TryParse sets the out value to 0, so an unparsable first value seeds min,
            // max and the sum with 0.
            float.TryParse( listdata[0].DATA_EFR,out min_EFR);
            max_EFR = min_EFR;
            total_EFR = min_EFR;
            min_EFR_time = listdata[0].DATA_TIME;
            max_EFR_time = listdata[0].DATA_TIME;
            ave_EFR = min_EFR;

            float.TryParse(listdata[0].DATA_FLOW, out min_FLOW);
            max_FLOW = min_FLOW;
            total_FLOW = min_FLOW;
            min_FLOW_time = listdata[0].DATA_TIME;
            max_FLOW_time = listdata[0].DATA_TIME;
            ave_FLOW = min_FLOW;

            inibegintime = listdata[0].DATA_TIME;
            iniendtime = listdata[0].DATA_TIME;
            // Uses only the first two records and DateTime.Parse, which throws if either time does
            // not parse.
            if (listdata.Count >= 2)
            {
                DateTime timebegin = DateTime.Parse(inibegintime);
                DateTime timesecond = DateTime.Parse(listdata[1].DATA_TIME);
                iniintervalseconds = Math.Abs(StaticMethod.TimeSub(timebegin, timesecond));
            }

            for (int i = 1; i < listdata.Count; i++)
            {
                Data tmpdata = listdata[i];
                float value;
                if (DateTime.TryParse(tmpdata.DATA_TIME, out DateTime time1))
                {
                    // Begin and end are chosen by comparing the raw strings. This matches time
                    // order only when the format sorts as text, such as year-first with
                    // fixed-width fields; the TryParse only screens out unparsable times.
                    if (tmpdata.DATA_TIME.CompareTo(iniendtime) >= 0)
                    {
                        iniendtime = tmpdata.DATA_TIME;
                    }
                    if (tmpdata.DATA_TIME.CompareTo(inibegintime) <= 0)
                    {
                        inibegintime = tmpdata.DATA_TIME;
                    }
                }
                if (float.TryParse(tmpdata.DATA_FLOW,out value))
                {
                    //更多时间用在为文件数据均值，以及整个总计数值的计算更新
                    ave_FLOW = ave_FLOW + value;

                    // A zero result counts as both not smaller and not larger, so on a tie the
                    // later record's time replaces the stored max or min time.
                    if (StaticMethod.Comparefloat(value ,max_FLOW, StaticMethod.LARGER)>=0)
                    {
                        max_FLOW = value;
                        max_FLOW_time = tmpdata.DATA_TIME;
                    }
                    if (StaticMethod.Comparefloat(value, min_FLOW, StaticMethod.LARGER) <= 0)
                    {
                        min_FLOW = value;
                        min_FLOW_time = tmpdata.DATA_TIME;
                    }
                }
                if (float.TryParse(tmpdata.DATA_EFR, out value))
                {
                    //更多时间用在为文件数据均值，以及整个总计数值的计算更新
                    ave_EFR = ave_EFR + value;

                    if (StaticMethod.Comparefloat(value, max_EFR, StaticMethod.LARGER) >= 0)
                    {
                        max_EFR = value;
                        max_EFR_time = tmpdata.DATA_TIME;
                    }
                    if (StaticMethod.Comparefloat(value, min_EFR, StaticMethod.LARGER) <= 0)
                    {
                        min_EFR = value;
                        min_EFR_time = tmpdata.DATA_TIME;
                    }
                }
            }
            // The sums become the totals before the division, so the mean is the total over
            // listdata.Count, and that count includes records whose value did not parse. For FLOW
            // strings "2", "4" and "x": min 2, max 4, total 6, average 6/3 = 2.
            total_EFR = ave_EFR;
            total_FLOW = ave_FLOW;
            ave_FLOW=ave_FLOW /listdata.Count ;
            ave_EFR = ave_EFR / listdata.Count;
        }

        /// <summary>
        /// Parses raw text into Data records. Lines are split on '\n'; each non-blank line is
        /// matched by its leading tag and stored in the matching field, with its unit moved to
        /// m_dataunit, and a line that is exactly "\r" closes the current record. Records pass
        /// through Recorret and are appended to m_listdata, which is not cleared first. A progress
        /// window is shown while parsing and closed in finally; exceptions pass on to the caller.
        /// </summary>
        public void AnalyseOrignalData(string strall)
        {
            char[] spt = { '\n' };
            // Only a blank line in CRLF text leaves "\r" after this split; an empty line in
            // LF-only text becomes "" and is skipped below, so it does not end a record.
            string[] data = strall.Split(spt);
            Data tmpdata = new Data();
            tmpdata.DATA_CURWIND = "";
            int curwindlines = 0;
            ave_EFR = 0;
            ave_FLOW = 0;
            process = new processbar();
            process.Show();
            try
            {
                process.progressBar1.Maximum = data.Length;
                for (int i = 0; i < data.Length; i++)
                 {
                     process.progressBar1.Value = i;
                    // Shows cd.GetSpecInfo("ID_006") followed by a rounded percentage, so i = 50
                    // of 200 gives 25%. cd must be set, or this throws.
                    process.Text = cd.GetSpecInfo("ID_006") + ":" + Math.Round((i * 1.0f / data.Length) * 100.0f, 0) + "%";
                    // DoEvents lets the progress window repaint while this loop runs on the UI
                    // thread.
                    Application.DoEvents();
                    if (data[i].CompareTo("\r") == 0)
                    {
                        // Blank fields become "0" first. The record is kept only if DATA_TIME is
                        // non-empty and parses, and a fresh Data starts either way.
                        Recorret(ref tmpdata);
                        if (DateTime.TryParse(tmpdata.DATA_TIME, out DateTime outtime) && tmpdata.DATA_TIME != "")
                        {
                            m_listdata.Add(tmpdata);
                        }
                        tmpdata = new Data();
                        curwindlines = 0;
                        continue;
                    }
                    string datapart = data[i].Replace('\r', ' ');
                    datapart = datapart.Trim();
                    if (datapart == "")
                    {
                        continue;
                    }
                    // The date test comes before the tag tests, so any line that DateTime.TryParse
                    // accepts is taken as the record time.
                    if (DateTime.TryParse(datapart, out DateTime datatime))
                    {
                        tmpdata.DATA_TIME = datapart;
                        m_dataunit.DATA_TIME = "";
                    }
                    else if (datapart.StartsWith("SYS", true, null))
                    {
                        // Tags match case-insensitively through StartsWith, but GetValue removes
                        // the tag case-sensitively. Time, SYS, TIM and ESN carry no unit, so their
                        // m_dataunit entries are cleared.
                        tmpdata.DATA_SYS = GetValue("SYS", ":", datapart);
                        m_dataunit.DATA_SYS = "";
                    }
                    else if (datapart.StartsWith("UP", true, null))
                    {
                        GetUPDNQ(datapart, ref tmpdata.DATA_SIGNAL_UP, ref tmpdata.DATA_SIGNAL_DN, ref tmpdata.DATA_SIGNAL_Q);
                        m_dataunit.DATA_SIGNAL_UP = GetDataUnit(ref tmpdata.DATA_SIGNAL_UP);
                        m_dataunit.DATA_SIGNAL_DN = GetDataUnit(ref tmpdata.DATA_SIGNAL_DN);
                        m_dataunit.DATA_SIGNAL_Q = GetDataUnit(ref tmpdata.DATA_SIGNAL_Q);
                    }
                    else if (datapart.StartsWith("FLOW", true, null))
                    {
                        // For "FLOW: 12.3 m3/h", GetValue yields "12.3 m3/h"; GetDataUnit then
                        // leaves "12.3" in DATA_FLOW and returns "m3/h" as the unit.
                        tmpdata.DATA_FLOW = GetValue("FLOW", ":", datapart);
                        m_dataunit.DATA_FLOW = GetDataUnit(ref tmpdata.DATA_FLOW);

                    }
                    else if (datapart.StartsWith("VEL", true, null))
                    {
                        // The first matching branch wins. The current tags do not begin with one
                        // another, but a new tag that begins with an existing one must be tested
                        // before it.
                        tmpdata.DATA_VEL = GetValue("VEL", ":", datapart);
                        m_dataunit.DATA_VEL = GetDataUnit(ref tmpdata.DATA_VEL);
                    }
                    else if (datapart.StartsWith("NET", true, null))
                    {
                        tmpdata.DATA_NET = GetValue("NET", ":", datapart);
                        m_dataunit.DATA_NET = GetDataUnit(ref tmpdata.DATA_NET);
                    }
                    else if (datapart.StartsWith("POS", true, null))
                    {
                        tmpdata.DATA_POS = GetValue("POS", ":", datapart);
                        m_dataunit.DATA_POS = GetDataUnit(ref tmpdata.DATA_POS);
                    }
                    else if (datapart.StartsWith("NEG", true, null))
                    {
                        tmpdata.DATA_NEG = GetValue("NEG", ":", datapart);
                        m_dataunit.DATA_NEG = GetDataUnit(ref tmpdata.DATA_NEG);
                    }
                    else if (datapart.StartsWith("EFR", true, null))
                    {
                        tmpdata.DATA_EFR = GetValue("EFR", ":", datapart);
                        m_dataunit.DATA_EFR = GetDataUnit(ref tmpdata.DATA_EFR);
                    }
                    else if (datapart.StartsWith("ENET", true, null))
                    {
                        tmpdata.DATA_ENET = GetValue("ENET", ":", datapart);
                        m_dataunit.DATA_ENET = GetDataUnit(ref tmpdata.DATA_ENET);
                    }
                    else if (datapart.StartsWith("EPOS", true, null))
                    {
                        tmpdata.DATA_EPOS = GetValue("EPOS", ":", datapart);
                        m_dataunit.DATA_EPOS = GetDataUnit(ref tmpdata.DATA_EPOS);
                    }
                    else if (datapart.StartsWith("ENEG", true, null))
                    {
                        tmpdata.DATA_ENEG = GetValue("ENEG", ":", datapart);
                        m_dataunit.DATA_ENEG = GetDataUnit(ref tmpdata.DATA_ENEG);
                    }
                    else if (datapart.StartsWith("FVEL", true, null))
                    {
                        tmpdata.DATA_FVEL = GetValue("FVEL", ":", datapart);
                        m_dataunit.DATA_FVEL = GetDataUnit(ref tmpdata.DATA_FVEL);
                    }
                    else if (datapart.StartsWith("T1", true, null))
                    {
                        tmpdata.DATA_T1 = GetValue("T1", ":", datapart);
                        m_dataunit.DATA_T1 = GetDataUnit(ref tmpdata.DATA_T1);
                    }
                    else if (datapart.StartsWith("T2", true, null))
                    {
                        tmpdata.DATA_T2 = GetValue("T2", ":", datapart);
                        m_dataunit.DATA_T2 = GetDataUnit(ref tmpdata.DATA_T2);
                    }
                    else if (datapart.StartsWith("AI3", true, null))
                    {
                        tmpdata.DATA_AI3 = GetValue("AI3", ":", datapart);
                        m_dataunit.DATA_AI3 = GetDataUnit(ref tmpdata.DATA_AI3);
                    }
                    else if (datapart.StartsWith("AI4", true, null))
                    {
                        tmpdata.DATA_AI4 = GetValue("AI4", ":", datapart);
                        m_dataunit.DATA_AI4 = GetDataUnit(ref tmpdata.DATA_AI4);
                    }
                    else if (datapart.StartsWith("AI5", true, null))
                    {
                        tmpdata.DATA_AI5 = GetValue("AI5", ":", datapart);
                        m_dataunit.DATA_AI5 = GetDataUnit(ref tmpdata.DATA_AI5);
                    }
                    else if (datapart.StartsWith("TIM", true, null))
                    {
                        tmpdata.DATA_TIM = GetValue("TIM", ":", datapart);
                        m_dataunit.DATA_TIM = "";
                    }
                    else if (datapart.StartsWith("TODAY", true, null))
                    {
                        // TODAY uses a space as its separator, so GetValue strips every space:
                        // "TODAY 12.5 m3" becomes "12.5m3", which GetDataUnit splits into "12.5"
                        // and "m3".
                        tmpdata.DATA_TODAY = GetValue("TODAY", " ", datapart);
                        m_dataunit.DATA_TODAY = GetDataUnit(ref tmpdata.DATA_TODAY);
                    }
                    else if (datapart.StartsWith("ESN", true, null))
                    {
                        // ESN values use '=' as their separator, and every '=' in the line is
                        // removed.
                        tmpdata.DATA_ESN = GetValue("ESN", "=", datapart);
                        m_dataunit.DATA_ESN = "";
                    }
                    else
                    {
                        // Untagged lines are joined into DATA_CURWIND, with a CRLF only after the
                        // first one, so lines "A", "B", "C" give "A\r\nBC".
                        curwindlines = curwindlines + 1;
                        tmpdata.DATA_CURWIND = tmpdata.DATA_CURWIND + datapart;
                        if (1 == curwindlines)
                        {
                            tmpdata.DATA_CURWIND = tmpdata.DATA_CURWIND + "\r\n";
                        }
                    }
                }
                // The last record is added here unless the text ends with a CRLF blank line or the
                // 0x1A character. Unlike records closed by a blank line, it is added without the
                // time check.
                if ((strall.EndsWith("\r\n\r\n", true, null) | (strall.EndsWith("\x1A", true, null))) == false)
                 {
                     Recorret(ref tmpdata);
                     m_listdata.Add(tmpdata);
                 }
            }
            finally
            {
                // Closing in finally keeps the window from staying open when parsing throws; the
                // exception itself still reaches ReadOrgTxt.
                process.Close();
            }
        }
        /// <summary>
        /// Sets each numeric field that is empty or whitespace to "0", so blank readings parse as
        /// zero in DeleteInvalidData and GetShowData. DATA_TIME, DATA_SYS, DATA_CURWIND, DATA_TIM
        /// and DATA_ESN are left as they are.
        /// </summary>
        public void Recorret(ref Data tmpdata)
        {
            if (tmpdata.DATA_SIGNAL_UP.Trim().Length == 0)
            {
                tmpdata.DATA_SIGNAL_UP = "0";
            }
            if (tmpdata.DATA_SIGNAL_DN.Trim().Length ==0 )
            {
                tmpdata.DATA_SIGNAL_DN = "0";
            }
            if (tmpdata.DATA_SIGNAL_Q.Trim().Length == 0)
            {
                tmpdata.DATA_SIGNAL_Q = "0";
            }
            if (tmpdata.DATA_FLOW.Trim().Length == 0)
            {
                tmpdata.DATA_FLOW = "0";
            }
            if (tmpdata.DATA_VEL.Trim().Length == 0)
            {
                tmpdata.DATA_VEL = "0";
            }
            if (tmpdata.DATA_NET.Trim().Length ==0 )
            {
                tmpdata.DATA_NET = "0";
            }
            if (tmpdata.DATA_POS.Trim().Length == 0)
            {
                tmpdata.DATA_POS = "0";
            }
            if (tmpdata.DATA_NEG.Trim().Length == 0)
            {
                tmpdata.DATA_NEG = "0";
            }
            if (tmpdata.DATA_EFR.Trim().Length ==0 )
            {
                tmpdata.DATA_EFR = "0";
            }
            if (tmpdata.DATA_ENET.Trim().Length == 0)
            {
                tmpdata.DATA_ENET = "0";
            }

            if (tmpdata.DATA_EPOS.Trim().Length ==0 )
            {
                tmpdata.DATA_EPOS = "0";
            }
            if (tmpdata.DATA_ENEG.Trim().Length == 0)
            {
                tmpdata.DATA_ENEG = "0";
            }

            if(tmpdata.DATA_FVEL.Trim().Length==0 )
            {
                tmpdata.DATA_FVEL = "0";
            }
            if (tmpdata.DATA_T1.Trim().Length == 0)
            {
                tmpdata.DATA_T1 = "0";
            }
            if (tmpdata.DATA_T2.Trim().Length == 0)
            {
                tmpdata.DATA_T2 = "0";
            }
            if (tmpdata.DATA_AI3.Trim().Length == 0)
            {
                tmpdata.DATA_AI3 = "0";
            }
            if (tmpdata.DATA_AI4.Trim().Length == 0)
            {
                tmpdata.DATA_AI4 = "0";
            }
            if (tmpdata.DATA_AI5.Trim().Length == 0)
            {
                tmpdata.DATA_AI5 = "0";
            }

            if (tmpdata.DATA_TODAY.Trim().Length == 0)
            {
                tmpdata.DATA_TODAY = "0";
            }

        }
        /// <summary>
        /// Returns -1 when the file does not exist or cannot be read or parsed, and 0 otherwise.
        /// The encoding is chosen by StaticMethod.GetEncoding before the text is read, and the raw
        /// text is also kept in m_orgdata.
        /// </summary>
        public int ReadOrgTxt(string filename)
        {
            bool bok = false;
           if (System.IO.File.Exists(filename)==false)
            {
                return -1;
            }
            try
            {
                // Exceptions from reading or parsing are written to the console and give -1.
                Encoding encoding = StaticMethod.GetEncoding(filename, Encoding.GetEncoding(cd.ENCODING));
                System.IO.FileStream dataIn = System.IO.File.OpenRead(filename);
                System.IO.StreamReader  myStreamReader = new System.IO.StreamReader(dataIn, encoding);
                string all_data = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                dataIn.Close();
                // m_orgdata is set before parsing, so it holds the text even if AnalyseOrignalData
                // throws.
                m_orgdata = all_data;
                // Records are appended, so reading twice without clearing ListData doubles them.
                AnalyseOrignalData(all_data);      
            }
            catch (System.Exception e1)
            {
                Console.WriteLine("app:error:" + e1.ToString());
                return -1;
            }
            // bok stays false in this method, so a run that reaches this point returns 0.
            if (!bok)
            {
                return 0;
            }
            return -1;
           
        }

        /// <summary>
        /// Writes m_orgdata to m_filename through WriteOrgTxt(string).
        /// </summary>
        public int WriteOrgTxt()
        {
            return WriteOrgTxt(m_filename);
        }
        /// <summary>
        /// Writes m_orgdata followed by a line break, creating the file or appending to an existing
        /// one. Any exception returns -1; otherwise it returns 0.
        /// </summary>
        public int WriteOrgTxt(string filename)
        {
            bool bok = false;
            try
            {
                if (System.IO.File.Exists(filename) == false)
                {
                    using (System.IO.StreamWriter sw = System.IO.File.CreateText(filename))
                    {
                        sw.WriteLine(m_orgdata);
                        sw.Flush();
                        sw.Close();
                    }
                }
                else
                {
                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(filename))
                    {
                        sw.WriteLine(m_orgdata);
                        sw.Flush();
                        sw.Close();
                    }
                }

            }
            catch
            {
                bok = true;
            }
            if (!bok)
            {
                return 0;
            }
            return -1;

        }
        public int ReadTxt()
        {
            return ReadTxt(m_filename);
        }
        public int ReadTxt(string filename )
        {
            bool bok = false;

            if (!bok)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Writes m_listdata to m_filename through WriteTxt(string).
        /// </summary>
        public int WriteTxt()
        {
            return WriteTxt(m_filename);
        }

        /// <summary>
        /// Writes one line per ListView item through GetLineData(ListViewItem), appending when the
        /// file exists. Each line is flushed as it is written, so after an exception the file keeps
        /// the lines written so far, and -1 is returned.
        /// </summary>
        public int WriteTxt(string filename, ListView lstview)
        {
            bool bok = false;
            try
            {
                if (System.IO.File.Exists(filename) == false)
                {
                    using (System.IO.StreamWriter sw = System.IO.File.CreateText(filename))
                    {
                        string alldata = "";
                        for (int i = 0; i < lstview.Items.Count; i++)
                        {
                            alldata = GetLineData(lstview.Items[i]);
                            sw.WriteLine(alldata);
                            sw.Flush();
                        }
                        sw.Close();
                    }
                }
                else
                {
                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(filename))
                    {
                        string alldata = "";
                        for (int i = 0; i < lstview.Items.Count; i++)
                        {
                            alldata = GetLineData(lstview.Items[i]);
                            sw.WriteLine(alldata);
                            sw.Flush();
                        }
                        sw.Close();
                    }
                }

            }
            catch
            {
                bok = true;
                Console.WriteLine("APP:Error!!!");
            }
            if (!bok)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Works like the ListView overload but writes m_listdata records, each laid out by
        /// GetLineData(Data); fields are joined by m_sep without quoting.
        /// </summary>
        public int WriteTxt(string filename)
        {
            bool bok = false;
            try
            {
                if (System.IO.File.Exists(filename) == false)
                {
                    using (System.IO.StreamWriter sw = System.IO.File.CreateText(filename))
                    {
                        string alldata = "";
                        for (int i = 0; i < m_listdata.Count; i++)
                        {
                            alldata = GetLineData(m_listdata[i]);
                            sw.WriteLine(alldata);
                            sw.Flush();
                        }
                        sw.Close();
                    }
                }
                else
                {
                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(filename))
                    {
                        string alldata = "";
                        for (int i = 0; i < m_listdata.Count; i++)
                        {
                            alldata = GetLineData(m_listdata[i]);
                            sw.WriteLine(alldata);
                            sw.Flush();
                        }
                        sw.Close();
                    }
                }

            }
            catch
            {
                bok = true;
                Console.WriteLine("APP:Error!!!");
            }
            if (!bok)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Delegates to ReadXls(string) with m_filename.
        /// </summary>
        public int ReadXls()
        {
            return ReadXls(m_filename);
        }
        public int ReadXls(string filename)
        {
            bool bok = false;
            if (!bok)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Exports m_listdata to m_filename through WriteXls(string).
        /// </summary>
        public int WriteXls()
        {
            return WriteXls(m_filename);
        }
        /// <summary>
        /// Exports m_listdata to sheet 1 through Excel Interop. An existing workbook is opened and
        /// the rows are added below its used range. For a new file, the user picks the name in a
        /// dialog and a header row is written. Returns -1 when there are no records, when the
        /// dialog is cancelled, or when the chosen name is not a full path.
        /// </summary>
        public int WriteXls(string filename)
        {
            if (m_listdata.Count == 0)
            {
                return -1;
            }
            string strExcelFileName = "";
            strExcelFileName = filename;
            bool bok = false;
            int offset = 0;
            bool bnewfile = true;
            // The Excel instance started here is quit on the cancel path and after saving.
            Excel.Application excelApp = new Excel.Application();
            Excel.Workbooks workbooks = excelApp.Workbooks;
            Excel.Workbook workbook;
            if (System.IO.File.Exists(strExcelFileName) == true)
            {
                // Only the file name is given; the remaining optional arguments of Open are
                // Missing.Value.
                workbook = workbooks.Open(strExcelFileName, Missing.Value
           ,      Missing.Value, Missing.Value, Missing.Value, Missing.Value
            ,     Missing.Value, Missing.Value, Missing.Value, Missing.Value
             ,    Missing.Value, Missing.Value, Missing.Value, Missing.Value
              ,   Missing.Value);
                bnewfile = false;
            }
            else
            {
                offset = 1;
                bnewfile = true;
                workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                // For a new file the dialog starts at the given name, and the name the user
                // confirms replaces it; a relative name is treated like a cancel.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.DefaultExt = "xls";
                sfd.Filter = "Excel文件|*.xls";
                sfd.FileName = filename;
                DialogResult dlgresult = sfd.ShowDialog();
                strExcelFileName = sfd.FileName;
                if (dlgresult == DialogResult.Cancel || !Path.IsPathRooted(strExcelFileName))
                {
                    excelApp.Quit();
                    return -1;
                }
            }
            excelApp.Visible = false;
            if (excelApp == null)
            {
                System.Windows.Forms.MessageBox.Show("无法创建Excel对象，可能您的机子未安装Excel");
                return -1;
            }
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];//取得sheet1 
            // Data rows start below the sheet's used range. A fresh sheet reports one used row, so
            // records start at row 2 under the header; an existing sheet with a header and 10 rows
            // gives offset 11, so new rows start at row 12.
            offset = worksheet.UsedRange.Rows.Count;
            if (bnewfile)
            {
                worksheet.Cells[1, 1] = cd.DATA_TIME;
                worksheet.Cells[1, 2] = cd.DATA_SYS;
                worksheet.Cells[1, 3] = cd.DATA_CURWIND;
                worksheet.Cells[1, 4] = cd.DATA_SIGNAL_UP;
                worksheet.Cells[1, 5] = cd.DATA_SIGNAL_DN;
                worksheet.Cells[1, 6] = cd.DATA_SIGNAL_Q;
                worksheet.Cells[1, 7] = cd.DATA_FLOW;
                worksheet.Cells[1, 8] = cd.DATA_VEL;
                worksheet.Cells[1, 9] = cd.DATA_NET;
                worksheet.Cells[1, 10] = cd.DATA_POS;
                worksheet.Cells[1, 11] = cd.DATA_NEG;
                worksheet.Cells[1, 12] = cd.DATA_EFR;
                worksheet.Cells[1, 13] = cd.DATA_ENET;
                worksheet.Cells[1, 14] = cd.DATA_EPOS;
                worksheet.Cells[1, 15] = cd.DATA_ENEG;
                worksheet.Cells[1, 16] = cd.DATA_FVEL;
                worksheet.Cells[1, 17] = cd.DATA_T1;
                worksheet.Cells[1, 18] = cd.DATA_T2;
                worksheet.Cells[1, 19] = cd.DATA_AI3;
                worksheet.Cells[1, 20] = cd.DATA_AI4;
                worksheet.Cells[1, 21] = cd.DATA_AI5;
                worksheet.Cells[1, 22] = cd.DATA_TIM;
                worksheet.Cells[1, 23] = cd.DATA_TODAY;
                worksheet.Cells[1, 24] = cd.DATA_ESN;
                // The header styling spans ITEM_NUM columns, which must equal the 24 cells written
                // per row.
                Excel.Range trange = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[1, ITEM_NUM]);
                trange.Font.ColorIndex = 5;
                trange.Font.Bold = true;
                trange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                trange.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;

            }
            for (int i = 0; i < m_listdata.Count; i++)
            {
                worksheet.Cells[i + 1 + offset, 1] = m_listdata[i].DATA_TIME;
                worksheet.Cells[i + 1+ offset, 2] = m_listdata[i].DATA_SYS;
                worksheet.Cells[i+1+ offset, 3] = m_listdata[i].DATA_CURWIND;
                worksheet.Cells[i + 1 + offset, 4] = m_listdata[i].DATA_SIGNAL_UP;
                worksheet.Cells[i + 1 + offset, 5] = m_listdata[i].DATA_SIGNAL_DN;
                worksheet.Cells[i + 1 + offset, 6] = m_listdata[i].DATA_SIGNAL_Q;
                worksheet.Cells[i + 1 + offset, 7] = m_listdata[i].DATA_FLOW;
                worksheet.Cells[i + 1 + offset, 8] = m_listdata[i].DATA_VEL;
                worksheet.Cells[i + 1 + offset, 9] = m_listdata[i].DATA_NET;
                worksheet.Cells[i + 1 + offset, 10] = m_listdata[i].DATA_POS;
                worksheet.Cells[i + 1 + offset, 11] = m_listdata[i].DATA_NEG;
                worksheet.Cells[i + 1 + offset, 12] = m_listdata[i].DATA_EFR;
                worksheet.Cells[i + 1 + offset, 13] = m_listdata[i].DATA_ENET;
                worksheet.Cells[i + 1 + offset, 14] = m_listdata[i].DATA_EPOS;
                worksheet.Cells[i + 1 + offset, 15] = m_listdata[i].DATA_ENEG;
                worksheet.Cells[i + 1 + offset, 16] = m_listdata[i].DATA_FVEL;
                worksheet.Cells[i + 1 + offset, 17] = m_listdata[i].DATA_T1;
                worksheet.Cells[i + 1 + offset, 18] = m_listdata[i].DATA_T2;
                worksheet.Cells[i + 1 + offset, 19] = m_listdata[i].DATA_AI3;
                worksheet.Cells[i + 1 + offset, 20] = m_listdata[i].DATA_AI4;
                worksheet.Cells[i + 1 + offset, 21] = m_listdata[i].DATA_AI5;
                worksheet.Cells[i + 1 + offset, 22] = m_listdata[i].DATA_TIM;
                worksheet.Cells[i + 1 + offset, 23] = m_listdata[i].DATA_TODAY;
                worksheet.Cells[i + 1 + offset, 24] = m_listdata[i].DATA_ESN;
            }
            // The border range starts at row 1, so for an existing file it frames the old rows
            // together with the new ones.
            Excel.Range range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[m_listdata.Count + offset, ITEM_NUM]);//对列进行设置 
            range.BorderAround(Excel.XlLineStyle.xlDash, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Missing.Value);

            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlDash;
            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = Excel.XlBorderWeight.xlThin;

            if (ITEM_NUM > 1)
            {
                range.Borders[Excel.XlBordersIndex.xlInsideVertical].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                range.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlDash;
                range.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = Excel.XlBorderWeight.xlThin;
            }
            if ((strExcelFileName != ""))
            {
                try
                {
                    // Setting Saved to true keeps Quit from prompting. A new workbook is written
                    // with SaveCopyAs to the chosen path, and an opened one is saved in place.
                    if (bnewfile)
                    {
                        workbook.Saved = true;//指定workbook的saved属性值是true,workbook.Saved = true;表示工作簿已经被保存过了，不管你此时是否做修改，改动也不提示保存。
                        workbook.SaveCopyAs(strExcelFileName);
                    }
                    else
                    {
                        workbook.Saved = true;//指定workbook的saved属性值是true,workbook.Saved = true;表示工作簿已经被保存过了，不管你此时是否做修改，改动也不提示保存。
                        workbook.Save();
                    }
                    bok = true;//如果能保存表示导出成功，则将成功标志为真
                }
                catch (Exception e2)
                {
                    bok = false;
                    MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + e2.Message);
                }
            }
            else
            {
                bok = false;
            }
            excelApp.Quit();
            // GC.Collect lets the unreferenced COM wrappers for the workbook, sheet and ranges be
            // released after Quit.
            GC.Collect();//强行销毁
            if (bok)
            {
                //如果导出成功，启动Excel进程，并打开生成的Excel文件
                if (System.IO.File.Exists(strExcelFileName))
                {
                    System.Diagnostics.Process.Start(strExcelFileName);
                }
            }
            // Returns 0 whether or not the save succeeded; a failed save is reported only through
            // the message box.
            return 0;
        }
        /// <summary>
        /// Exports a ListView to a new workbook at a path chosen in a save dialog, skipping the
        /// ListView's first column, so ListView column k (k ≥ 1) goes to Excel column k. Returns -1
        /// for an empty list, a cancelled dialog or a relative path, and 0 otherwise, including
        /// after an export error.
        /// </summary>
        public int WriteXls(string filename, ListView lstView)
        {
            if (lstView.Items.Count == 0)
            {
                return -1;
            }
            string strExcelFileName = "";
            bool bok = false;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "xls";
            sfd.Filter = "Excel文件|*.xls";
            sfd.FileName = filename;
            DialogResult dlgresult = sfd.ShowDialog();
            if (dlgresult == DialogResult.Cancel)
            {
                return -1;
            }
            strExcelFileName = sfd.FileName;
            if (!Path.IsPathRooted(strExcelFileName))
            {
                return -1;
            }
  
            Excel.Application excelApp = new Excel.Application();

            excelApp.Visible = false;
            if (excelApp == null)
                {
                    System.Windows.Forms.MessageBox.Show("无法创建Excel对象，可能您的机子未安装Excel");
                    return -1;
                }

            Excel.Workbooks workbooks = excelApp.Workbooks;

            //新增加一个工作簿
            Excel.Workbook workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);

            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];//取得sheet1 
            int rowcount = lstView.Items.Count;

            // The header loop starts at 1, so the caption of ListView column 0 is not written and
            // Excel column k gets the caption of ListView column k.
            for (int i = 1; i < lstView.Columns.Count; i++)
            {
                worksheet.Cells[1, i] = lstView.Columns[i].Text;
            }
            // This styling range reaches column Columns.Count, one past the last caption.
            Excel.Range trange = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[1, lstView.Columns.Count]);
            trange.Font.ColorIndex = 5;
            trange.Font.Bold = true;
            trange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            trange.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;


            worksheet.get_Range("A2", Missing.Value);//取得Excel第A列，默认索引值为1

            Excel.Range range = null;
            int curpos = lstView.Items.Count; //总条数
            int curRecord = 0; //当前写入的条数
            // Rows are sent in blocks of up to 1000, each through one Value2 assignment. With 2500
            // items the blocks fill rows 2–1001, 1002–2001 and 2002–2501, and the last block sets
            // PageSize to 500.
            int PageSize = 1000; //每一批写入的条数
            int colcount = lstView.Columns.Count;     //列数目
            object[,] strArray = new object[PageSize, colcount];      //用来暂时存储每一批要写入的数据
            int j, k;
            try
            {
                PageSize = 1000;
                while (curRecord < curpos)
                {
                    if (curpos - curRecord < PageSize)
                    {
                        PageSize = curpos - curRecord;  //获取实际要写的条数
                    }
                    for (j = 0; j < PageSize; j++)
                    {
                        for (k = 1; k < colcount; k++)
                        {
                            strArray[j, k - 1] = lstView.Items[j + curRecord].SubItems[k].Text;
                        }
                    }
                    // The last column letter is 'A' plus colcount - 2, so 7 ListView columns give
                    // 6 data columns ending at 'F'. Because it is a single character, it stays
                    // within A to Z only while colcount is at most 27.
                    range = worksheet.get_Range("A" + (curRecord + 2).ToString(), ((char)(65 + (colcount - 2))).ToString() + (curRecord + PageSize + 1).ToString());//指定数据要填入的位置，如A2：F6252
                    range.Value2 = strArray;
                    curRecord += PageSize;  //本次写入数据时，移过的记录个数，再进行下一次的写入
                }
                // The range from the last block is released explicitly because it is a COM object.
                if (System.Runtime.InteropServices.Marshal.IsComObject(range)) System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                range = null;
            }
            catch (Exception e2)
            {
                // An error during the data transfer shows its message, quits Excel and returns 0
                // without saving.
                System.Windows.Forms.MessageBox.Show(e2.Message);
                excelApp.Quit();
                return 0;
            }
             // The borders cover the header row and every data row, across Columns.Count - 1
             // columns.
             Excel.Range basicRange = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[lstView.Items.Count + 1, lstView.Columns.Count - 1]);
            basicRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Missing.Value);

            basicRange.Borders[Excel.XlBordersIndex.xlInsideHorizontal].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
            basicRange.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlContinuous;
            basicRange.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = Excel.XlBorderWeight.xlThin;

            if (lstView.Columns.Count > 1)
            {
                basicRange.Borders[Excel.XlBordersIndex.xlInsideVertical].ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                basicRange.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlContinuous;
                basicRange.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = Excel.XlBorderWeight.xlThin;
            }


            if ((strExcelFileName != ""))
            {
                try
                {
                    // The workbook is always new here, so it is written with SaveCopyAs to the
                    // path from the dialog.
                    workbook.Saved = true;//指定workbook的saved属性值是true,workbook.Saved = true;表示工作簿已经被保存过了，不管你此时是否做修改，改动也不提示保存。
                    workbook.SaveCopyAs(strExcelFileName);
                    bok = true;//如果能保存表示导出成功，则将成功标志为真
                }
                catch (Exception e2)
                {
                    bok = false;
                    MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + e2.Message);
                }
            }
            else
            {
                bok = false;
            }
            excelApp.Quit();
            GC.Collect();//强行销毁
            if (bok)
            {
                //如果导出成功，启动Excel进程，并打开生成的Excel文件
                if (System.IO.File.Exists(strExcelFileName))
                {
                    System.Diagnostics.Process.Start(strExcelFileName);
                }
            }
            return 0;


        }
        /// <summary>
        /// Delegates to ReadWps(string) with m_filename.
        /// </summary>
        public int ReadWps()
        {
            return ReadWps(m_filename);
        }
        public int ReadWps(string filename)
        {
            bool bok = false;
            if (!bok)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Exports m_listdata to m_filename through WriteWps(string).
        /// </summary>
        public int WriteWps()
        {
            return WriteWps(m_filename);
        }
        /// <summary>
        /// Produces the same Excel export as WriteXls(string), with its dialog, return values and
        /// header row.
        /// </summary>
        public int WriteWps(string filename)
        {
            return WriteXls(filename);
        }

        /// <summary>
        /// Produces the same export as WriteXls(string, ListView), skipping the first ListView
        /// column.
        /// </summary>
        public int WriteWps(string filename, ListView lview)
        {
            return WriteXls(filename, lview);
        }
        /// <summary>
        /// Removes every occurrence of key and of spt from source, then trims. Removal is
        /// case-sensitive. For example, "VEL: 1.20 m/s" with key "VEL" and spt ":" gives "1.20
        /// m/s".
        /// </summary>
        public string GetValue(string key, string spt, string source)
        {
            string unit = "";
            unit = source.ToUpper();
            unit = source.Replace(key, "");
            unit = unit.Replace(spt, "");
            unit = unit.Trim();
            return unit;
        }
        /// <summary>
        /// Joins the sub-item texts with m_sep, and line breaks inside them become m_sep too, so
        /// each item stays on one output line.
        /// </summary>
        public string GetLineData(ListViewItem viewitem)
        {
            string strdata = "";
            for (int i = 0; i < viewitem.SubItems.Count; i++)
            {
                string subdata = "";
                subdata = viewitem.SubItems[i].Text;
                subdata = subdata.Replace("\r\n", m_sep);
                if (i > 0)
                {
                    strdata = strdata + m_sep;
                }
                strdata = strdata + subdata;
            }
            return strdata;
        }
        /// <summary>
        /// Lays out all 24 fields in the same order as the Excel columns of WriteXls(string),
        /// separated by m_sep. Only DATA_CURWIND has its CRLFs replaced, so the other fields are
        /// written as they are.
        /// </summary>
        public string GetLineData(Data data)
        {
            string strdata = "";
            strdata = strdata + data.DATA_TIME;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_SYS;
            strdata = strdata + m_sep;
            string subdata = "";
            subdata = data.DATA_CURWIND;
            subdata = subdata.Replace("\r\n", m_sep);
            strdata = strdata + subdata;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_SIGNAL_UP;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_SIGNAL_DN;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_SIGNAL_Q;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_FLOW;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_VEL;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_NET;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_POS;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_NEG;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_EFR;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_ENET;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_EPOS;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_ENEG;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_FVEL;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_T1;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_T2;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_AI3;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_AI4;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_AI5;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_TIM;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_TODAY;
            strdata = strdata + m_sep;
            strdata = strdata + data.DATA_ESN;
            return strdata;
        }
        /// <summary>
        /// Splits a value string into its leading number and trailing unit. The scan skips digits,
        /// '.', '+', '-', 'E' and 'e'; the rest becomes the unit, strDatasource keeps the number,
        /// and both are trimmed. The split happens only when the stop index is before the last
        /// character: "12 m" gives "12" and "m", but "12.5%" stops on its last character, so it
        /// stays whole and the unit is empty.
        /// </summary>
        public string GetDataUnit(ref string strDatasource)
        {
            string strUnit = "";
            int i = 0;
            for (i = 0; i < strDatasource.Length; i++)
            {
                if ((strDatasource[i]>= '0' &&strDatasource[i]<= '9') == true)
                {
                    continue;
                }
                if ((strDatasource[i] == '.' | strDatasource[i] == '+' | strDatasource[i] == '-' | strDatasource[i] == 'E'
                    | strDatasource[i] == 'e') == true)
                {
                    continue;
                }
                break;
            }
            if (i < strDatasource.Length - 1)
            {
                strUnit = strDatasource.Substring(i, strDatasource.Length - i);
                strDatasource = strDatasource.Substring(0, i);
            }
            strUnit = strUnit.Trim();
            strDatasource = strDatasource.Trim();
            return strUnit;
        }

        #region declare
        /// <summary>
        /// Path used by every parameterless read and write overload.
        /// </summary>
        string m_filename = "";//当前文件名，用于读写和临时存储
        /// <summary>
        /// Raw file text, kept by ReadOrgTxt and written back by WriteOrgTxt.
        /// </summary>
        string m_orgdata="";
        /// <summary>
        /// Starts as an empty list so AnalyseOrignalData can append without a null check;
        /// DeleteInvalidData replaces it.
        /// </summary>
        List<Data> m_listdata = new List<Data>();
        /// <summary>
        /// Unit for each field from parsing, exposed as DataUnit.
        /// </summary>
        Data m_dataunit = new Data();
        /// <summary>
        /// Separator used by the text writers; the single space also replaces CRLFs inside
        /// multi-line fields.
        /// </summary>
        string m_sep = " ";

        /// <summary>
        /// Column count for the Excel header and border ranges in WriteXls(string); it must match
        /// the 24 values written per row.
        /// </summary>
        int ITEM_NUM = 24;//输出的项目数目

        float max_FLOW = 0;
        float min_FLOW = 0;
        float ave_FLOW = 0;
        float total_FLOW = 0;
        string inibegintime = "";
        string iniendtime = "";
        int iniintervalseconds = 0;
        string max_FLOW_time = "";
        string min_FLOW_time = "";
        float max_EFR = 0;
        float min_EFR = 0;
        float ave_EFR = 0;
        float total_EFR = 0;
        string max_EFR_time = "";
         string min_EFR_time = "0";
        /// <summary>
        /// Replaced by a new window on every AnalyseOrignalData call.
        /// </summary>
        processbar process = new processbar();
        #endregion
    }
}
