/*
 * Static helpers for the charting and data views: time arithmetic and formatting, a numeric-string
 * check, byte-order-mark detection of a file's encoding, scaled float comparison, Y-axis range and
 * step computations, and copying selected columns plus checked rows from one ListView into
 * another. Column lookups go through ConfigFile, which maps a field key to the header text that
 * GetIndexByKeyName then searches for. The public static LARGER is the shared scale that
 * ComputeYmin and both GetYMax_MinValue overloads pass to Comparefloat, so changing it changes how
 * close two values must be to count as equal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Management;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using System.Text.RegularExpressions;


namespace DataFlowAnalyse
{
    public class StaticMethod
    {
        /// <summary>
        /// Scale handed to Comparefloat when values are compared.
        /// </summary>
        public static int LARGER = 1000;
        public static int TimeSub(DateTime dt1,DateTime dt2)
        {

            TimeSpan dtsub = dt2.Subtract(dt1);

            // The span dt2 - dt1 in seconds with the fraction dropped toward zero: 90.9 seconds
            // gives 90, and a dt2 earlier than dt1 gives a negative count.
            return (int)dtsub.TotalSeconds;
        }

        public static string SecondsToOther(int seconds)
        {
            int hour = 0;
            int minite = 0;
            int sec = 0;

            // Splits into hours, minutes and seconds with no padding and no day rollover: 3725
            // gives 1h2m5s and 90000 gives 25h0m0s. Integer division truncates toward zero, so
            // -3725 gives -1h-2m-5s.
            hour = seconds / 3600;
            minite = (seconds - hour * 3600) / 60;
            sec = seconds - hour * 3600 - minite * 60;

            string result = "";

            result = hour.ToString();
            result += "h";
            result += minite.ToString();
            result += "m";
            result += sec.ToString();
            result += "s";

            return result;
        }

        public static DateTime TimeAddAccordingUnit(DateTime orgTime,int interv,ConditionType type)
        {

            DateTime reTime = orgTime;

            switch (type)
            {
                case ConditionType.year:
                    reTime = orgTime.AddYears(interv);
                    break;
                case ConditionType.month:
                    reTime = orgTime.AddMonths(interv);
                    break;
                case ConditionType.week:
                    // A week is added as seven days; a negative interv moves back in time, and a
                    // unit not listed falls to default and returns orgTime unchanged.
                    reTime = orgTime.AddDays(interv * 7);
                    break;
                case ConditionType.day:
                    reTime = orgTime.AddDays(interv);
                    break;
                case ConditionType.hour:
                    reTime = orgTime.AddHours(interv);
                    break;
                case ConditionType.minute:
                    reTime = orgTime.AddMinutes(interv);
                    break;
                case ConditionType.seond:
                    reTime = orgTime.AddSeconds(interv);
                    break;
                default:
                    break;
            }

            return reTime;
        }

        
        public static bool isNumber(string str)
        {

            // Accepts one or more digits, then at most one dot, then any digits: 12, 12. and 12.5
            // match, while .5, -3 and 1e5 do not.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^\d+(\.)?\d*$");

            if (reg.IsMatch(str))
            {
                return true;
            }
            else
            {
                return false;	
            }   

        }
        public static Encoding GetEncoding(string fileName, Encoding defaultEncoding)
        {

            // Opens the file read-only, lets the stream overload inspect its first bytes, then
            // closes it; defaultEncoding comes back when no byte-order mark is recognized.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

            Encoding r = GetEncoding(fs, defaultEncoding);

            fs.Close();

            return r;

        }

        public static Encoding GetEncoding(FileStream stream, Encoding defaultEncoding)
        {

            Encoding targetEncoding = defaultEncoding;

            // A null stream or one shorter than two bytes returns defaultEncoding unread. Bytes
            // past the end stay 0, so a two-byte stream is judged with byte3 and byte4 as 0.
            if (stream != null && stream.Length >= 2)
            {

                //保存文件流的前4个字节

                byte byte1 = 0;

                byte byte2 = 0;

                byte byte3 = 0;

                byte byte4 = 0;

                //保存当前Seek位置

                long origPos = stream.Seek(0, SeekOrigin.Begin);

                // origPos is the result of seeking to the start, which is 0, so the final Seek
                // leaves the stream at its beginning whatever its position on entry.
                stream.Seek(0, SeekOrigin.Begin);



                int nByte = stream.ReadByte();

                byte1 = Convert.ToByte(nByte);

                byte2 = Convert.ToByte(stream.ReadByte());

                if (stream.Length >= 3)
                {

                    byte3 = Convert.ToByte(stream.ReadByte());

                }

                if (stream.Length >= 4)
                {

                    byte4 = Convert.ToByte(stream.ReadByte());

                }

                //根据文件流的前4个字节判断Encoding

                //Unicode {0xFF, 0xFE};

                //BE-Unicode {0xFE, 0xFF};

                //UTF8 = {0xEF, 0xBB, 0xBF};

                if (byte1 == 0xFE && byte2 == 0xFF)//UnicodeBe

                {

                    // The three checks run without else, but their first bytes differ, so at most
                    // one of them matches.
                    targetEncoding = Encoding.BigEndianUnicode;

                }

                if (byte1 == 0xFF && byte2 == 0xFE && byte3 != 0xFF)//Unicode

                {

                    // FF FE followed by a third byte FF is not taken as UTF-16 little endian and
                    // keeps defaultEncoding; a two-byte file holding FF FE has byte3 0 and is
                    // taken.
                    targetEncoding = Encoding.Unicode;

                }

                if (byte1 == 0xEF && byte2 == 0xBB && byte3 == 0xBF)//UTF8

                {

                    targetEncoding = Encoding.UTF8;

                }

                //恢复Seek位置

                stream.Seek(origPos, SeekOrigin.Begin);

            }

            return targetEncoding;

        }

        //根据字段名获取字段对应的列的序号
        public static int GetIndexByKeyName(ListView lstview, string name, ConfigFile cd)
        {

            // The key becomes header text through cd, and a column matches when its header starts
            // with that text, so a header such as Temp (C) still matches Temp; the first match
            // wins and -1 means none.
            string itemName = cd.GetValueFromKey(name);
            int index = -1;

            for (int i = 0; i < lstview.Columns.Count; i++)
            {
                if (lstview.Columns[i].Text.StartsWith(itemName))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        // if v1>v2 return 1
        // if v1==v2 return 0
        // if v1<v2 return -1
        public static int Comparefloat(float v1, float v2, int LARGE)
        {
            // Both values are scaled by LARGE and truncated to int, so differences below 1/LARGE
            // vanish: with LARGE 1000, 1.2341 and 1.2349 both become 1234 and compare as 0, and
            // since truncation goes toward zero, -0.0005 and 0.0005 both become 0.
            if ((int)(v1 * LARGE) > (int)(v2 * LARGE))
            {
                return 1;
            }
            if ((int)(v1 * LARGE) < (int)(v2 * LARGE))
            {
                return -1;
            }
            return 0;
        }

        public static float ComputeYInterval(float YMin, float YMax,int splitnum)
        {

            float YLargeVlue = YMax - YMin;

            // Only an exactly zero range takes this branch; a flat series then gets 0.1 when its
            // value is 0, otherwise a tenth of the value, which is negative for a negative value.
            if (YLargeVlue == 0.0)
            {
                if (YMax == 0.0)
                {
                    return 0.1f;
                }
                else
                {
                    return (float)(YMax * 0.1);
                }

            }
            else
            {
                // A real range is cut into splitnum equal steps: YMin 2, YMax 12 and splitnum 5
                // give 2.
                return YLargeVlue / splitnum;
            }  
        }
        //获取可以放大的倍数，很重要的方法，通过Y刻度集的最大数的绝对值，得到一个放大倍数LARGER
        public static int GetLargerSize(float YMaxValue)
        {

            // The scale is chosen by magnitude: 0.5 gives 1000, -5 gives 100, 50 gives 10, and 100
            // or more gives 1. The result is only returned; LARGER is not updated here.
            if (Math.Abs(YMaxValue) < 1)
            {
                return 1000;
            }
            if (Math.Abs(YMaxValue) < 10)
            {
                return 100;
            }
            if (Math.Abs(YMaxValue) < 100)
            {
                return 10;
            }
            return 1;
        }

        public static float ComputeYmin(float Ymin, float Ymax, float interval,int splitnum)
        {

            float YMaxValue = Ymax;
            float YMinValue = Ymin;

            // Only when the bounds are equal at the LARGER scale is the minimum pushed down by
            // splitnum / 2 steps, with integer division: Ymin = Ymax = 3, interval 0.3 and
            // splitnum 5 give 3 - 2*0.3 = 2.4. Otherwise Ymin comes back as is.
            if (Comparefloat(YMaxValue, YMinValue, LARGER) == 0)
            {
                YMinValue -= (splitnum / 2) * interval;
            }

            return YMinValue;
        }

        //获取数据集中的最大的和最小的
        public static void GetYMax_MinValue(ref float Ymax, ref float Ymin, List<float> YValue,int XValueInterval)
        {

            // With a null or empty list Ymax and Ymin keep what the caller passed in.
            // XValueInterval must be positive, since it is an integer divisor below.
            if (YValue == null || YValue.Count <= 0)
            {
                return;
            }

            // The first window's difference seeds both results.
            Ymax = YValue[Math.Min(XValueInterval, YValue.Count - 1)] - YValue[0];
            Ymin = Ymax;

            int number = 0;

            //除上间隔加1
            number = YValue.Count / XValueInterval;

            // number is the window count, the ceiling of Count / XValueInterval: 5 values with
            // interval 2 give 3.
            if (YValue.Count % XValueInterval != 0)
            {
                number++;
            }

            int index = 0;
            int indexend = 0;
            for (int i = 1; i < number + 1; i++)
            {
                // Stops once the previous window ended on the last value. Tracing 0, 2, 3, 7, 8
                // with interval 2: window 1 spans indices 0 to 2 with delta 3, window 2 spans 2 to
                // 4 with delta 5, and the third pass returns here, leaving Ymax 5 and Ymin 3. A
                // single value leaves both at the seed 0.
                if (index == YValue.Count - 1)
                {
                    return;
                }
                index = i * XValueInterval;
                indexend = (i - 1) * XValueInterval;
                // The last window is clamped to the final value, so it may be shorter than
                // XValueInterval.
                if (index >= YValue.Count)
                {
                    index = YValue.Count - 1;
                }
                float delta = 0;
                delta = YValue[index] - YValue[indexend];

                // Updates go through Comparefloat at the LARGER scale, so a delta within 1/LARGER
                // of the current extreme does not replace it.
                if (Comparefloat(delta, Ymax, LARGER) > 0)
                {
                    Ymax = delta;
                }

                if (Comparefloat(delta, Ymin, LARGER) < 0)
                {
                    Ymin = delta;
                }

            }
        }
        
        public static void GetYMax_MinValue(ref float Ymax, ref float Ymin, List<float> YValue)
        {

            if (YValue == null || YValue.Count <= 0)
            {
                return;
            }
            // Plain minimum and maximum seeded from the first value; as above, a value within
            // 1/LARGER of the current extreme is not taken, so with 1.2341 held, 1.2349 leaves
            // Ymax at 1.2341.
            Ymax = YValue[0];
            Ymin = YValue[0];

            for (int i = 1; i < YValue.Count; i++)
            {
                if (Comparefloat(YValue[i], Ymax, LARGER) > 0)
                {
                    Ymax = YValue[i];
                }

                if (Comparefloat(YValue[i], Ymin, LARGER) < 0)
                {
                    Ymin = YValue[i];
                }
            }
            
        }
        //list view 提供了一组选项，如果在里面指定选项1，那么就对应多个项目

        //具体实现：通过传入的to.
        //如果选中的项多那么就按字段名来确定项,并复制每条数据,当前只有1个选项

        //@param:1.from listView的数据来源 2.ref listView的数据来源 3.chart的参数设置 4.一个选项集合selitem 5.对应config文件的语言项目，即字段名
        public static void copyData(ListView from, ref ListView to, ChartSetting charses, List<string> selitem, ConfigFile cd)
        {

            // 如果源的或者from 或者 items 为 null 或者选项集合为空
            if (to == null || from == null || from.Items.Count == 0 || selitem.Count == 0)
            {
                return;
            }
            // Stays -1 for a numeric x axis or when no DATA_TIME column is found; data rows then
            // get an empty time cell. Columns are appended to whatever to already holds, starting
            // with an empty zero-width column over each item's own text cell, which is left empty.
            int DATA_TIME_Index = -1;
            //添加to列的基本的两个存在的列头
            to.Columns.Add("", 0, HorizontalAlignment.Left);

            //是否采用数字用原始的索引，如果设置的是时间那么采用额外的列DATA_TIME的值       
            if (charses.IsNumberX)
            {
                to.Columns.Add(cd.OTHER_NO, 100, HorizontalAlignment.Center);
            }
            else
            {
                to.Columns.Add(cd.OTHER_NO, 100, HorizontalAlignment.Center);
                to.Columns.Add(cd.DATA_TIME);
                DATA_TIME_Index = StaticMethod.GetIndexByKeyName(from, "DATA_TIME", cd);
            }

            int j = 0;
            int index = 0;
            //通过选项集合中的显示名，找到在from中对应的列，并从这个from列把它的Text还有Width还有TextAlign都Copy到to中
            for (j = 0; j < selitem.Count; j++)
            {


                // Names with no matching column are skipped here, and the two loops below skip the
                // same names in the same order, which keeps every row's cells under these headers.
                index = GetIndexByKeyName(from, selitem[j], cd);

                if (index != -1)
                {
                    to.Columns.Add(from.Columns[index].Text, from.Columns[index].Width, from.Columns[index].TextAlign);
                }
            }

            //新建一个List View 子项 new ListViewItem
            ListViewItem dataItem = new ListViewItem();
            // Turning off item-wide styling lets each cell show its own BackColor, which the data
            // rows copy from the source cells.
            dataItem.UseItemStyleForSubItems = false;
            // A new item already holds one cell for its own text, so these fill the number column,
            // and the time column when there is one, before the header values.
            dataItem.SubItems.Add("");
            if (!charses.IsNumberX)
            {
                dataItem.SubItems.Add("");
            }

            //遍历每个选项，因为有些字段名称可能不是在这个listView中
            for (int i = 0; i < selitem.Count; i++)
            {
                index = GetIndexByKeyName(from, selitem[i], cd);

                // Row 0 of to repeats the selected cells of from's first row, which is treated as
                // a header row and is not copied again as data.
                if (index >= 0)
                {

                    //按照字段名获取在读址内容的index，将数据来源的数据内容复制到List View 的第一行中的 SubsItem 子项中
                    dataItem.SubItems.Add(from.Items[0].SubItems[index].Text);
                }

            }

            //将这个由第一行数据构成的List Item添加到新的List View中形成列头  
            to.Items.Add(dataItem);



            //注意：第一行是列名，所以循环从第二行开始 //每次循环new一个List Item 数据对象 用于遍历  from.Items 的每一个子项
            for (int i = 1; i < from.Items.Count; i++)
            {

                //如果from.Items.Checked
                if (from.Items[i].Checked)
                {


                    //则把 from 中的数据添加到 to中
                    ListViewItem newData = new ListViewItem();
                    newData.UseItemStyleForSubItems = false;

                    //根据是否采用数字，从列头得到一个字段名，然后从该列头的数据源得到这个字段名下的数据 			
                    if (charses.IsNumberX)
                    {
                        // The number cell holds the row's index in from, not a running count, so
                        // with rows 1 and 3 checked the numbers read 1 and 3.
                        newData.SubItems.Add(i.ToString());
                    }
                    else
                    {
                        newData.SubItems.Add(i.ToString());
                        // The time cell is empty when from has no column matching the DATA_TIME
                        // key.
                        newData.SubItems.Add(DATA_TIME_Index != -1 ? from.Items[i].SubItems[DATA_TIME_Index].Text : "");
                    }


                    //选项集合中的对应进来的字段名数及存在的数据数量
                    for (int k = 0; k < selitem.Count; k++)
                    {
                        index = GetIndexByKeyName(from, selitem[k], cd);
                        if (index >= 0)
                        {
                            newData.SubItems.Add(from.Items[i].SubItems[index].Text);
                            // The copied cell keeps the source cell's background color.
                            newData.SubItems[newData.SubItems.Count - 1].BackColor = from.Items[i].SubItems[index].BackColor;

                        }
                    }

                    //添加添加新的子项ListViewItem到新的ListView中
                    to.Items.Add(newData);
                }
            }
        }

        //通过max和min值得到一定数量的间距
        public static void getSplit_MinMax_interval(float min, float max, ref int minsplit, ref int maxsplit, ref float interval)
        {

            float temp = 0;

            temp = (max - min) / 2;

            // Equal bounds fall back to a step of 1; otherwise the step is a tenth of the range,
            // so min 0 and max 50 give 5.
            if (temp == 0)
            {
                interval = 1;

                return;
            }

            interval = (max - min) / 10;
        }

        //比较同时按字段名确定项 内部复制
        
        public static void copyData(ListView from, ref ListView to, ChartSetting charses, ConfigFile cd)
        {

            // Same layout as the overload above, but the names come from charses.SelItems; names
            // with no matching column are skipped, as above.
            if (to == null || from == null || from.Items.Count == 0)
            {
                // Unlike the overload above, an empty selection is not rejected: with no SelItems,
                // to still gets the base columns, an empty header row and number (and time) cells
                // for each checked row.
                return;
            }

            int index = -1;
            int DATA_TIME_Index = -1;

            to.Columns.Add("", 0, HorizontalAlignment.Left);
            if (charses.IsNumberX)
            {
                to.Columns.Add(cd.OTHER_NO, 100, HorizontalAlignment.Center);
            }
            else
            {
                to.Columns.Add(cd.OTHER_NO, 100, HorizontalAlignment.Center);
                to.Columns.Add(cd.DATA_TIME);
                DATA_TIME_Index = StaticMethod.GetIndexByKeyName(from, "DATA_TIME", cd);
            }

            int j = 0;

            // Each SelItems entry is looked up by its ItemName key, as the overload above does
            // with the strings in selitem.
            for (j = 0; j < charses.SelItems.Count; j++)
            {

                index = GetIndexByKeyName(from, charses.SelItems[j].ItemName, cd);

                if (index != -1)
                {
                    to.Columns.Add(from.Columns[index].Text, from.Columns[index].Width, from.Columns[index].TextAlign);
                }
            }

            ListViewItem dataItem = new ListViewItem();
            dataItem.UseItemStyleForSubItems = false;
            dataItem.SubItems.Add("");
            if (!charses.IsNumberX)
            {
                dataItem.SubItems.Add("");
            }

            for (int i = 0; i < charses.SelItems.Count; i++)
            {
                index = GetIndexByKeyName(from, charses.SelItems[i].ItemName, cd);

                if (index >= 0)
                {
                    dataItem.SubItems.Add(from.Items[0].SubItems[index].Text);
                }

            }

            to.Items.Add(dataItem);




            // Data rows again start at index 1, and only checked rows are copied.
            for (int i = 1; i < from.Items.Count; i++)
            {

                //如果from.Items.Checked
                if (from.Items[i].Checked)
                {


                    //则把 from 中的数据添加到 to中
                    ListViewItem newData = new ListViewItem();
                    newData.UseItemStyleForSubItems = false;

                    //根据是否采用数字，从列头得到一个字段名，然后从该列头的数据源得到这个字段名下的数据 			
                    if (charses.IsNumberX)
                    {
                        newData.SubItems.Add(i.ToString());
                    }
                    else
                    {
                        newData.SubItems.Add(i.ToString());
                        newData.SubItems.Add(DATA_TIME_Index != -1 ? from.Items[i].SubItems[DATA_TIME_Index].Text : "");
                    }


                    //选项集合中的对应进来的字段名数及存在的数据数量
                    for (int k = 0; k < charses.SelItems.Count; k++)
                    {
                        index = GetIndexByKeyName(from, charses.SelItems[k].ItemName, cd);

                        if (index >= 0)
                        {
                            newData.SubItems.Add(from.Items[i].SubItems[index].Text);
                            newData.SubItems[newData.SubItems.Count - 1].BackColor = from.Items[i].SubItems[index].BackColor;
                        }
                    }

                    to.Items.Add(newData);
                }
            }
        }
    }
}
