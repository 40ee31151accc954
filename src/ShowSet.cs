/*
 * A settings dialog where the user picks which data items are shown, a time range or a frame
 * range, the two background colours and a filter switch. The constructor takes a ConfigFile for
 * captions and a frame count that fills the frame drop-downs. IniCheckStatus can push a saved
 * selection into the checkboxes. On OK, SetShowResult appends one ITEM per checkbox to SetResult
 * and copies the time, frame, colour and filter values into fields that the caller reads through
 * the public properties. The "time invalid" box and the time checkbox are kept opposite, and
 * SetControls enables either the date pickers or the frame boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using CommonClass;

namespace DataFlowAnalyse
{
    public class ShowSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts empty and is only appended to by SetShowResult, never cleared, so two OK clicks
        /// on the same instance leave 48 entries with each name twice.
        /// </summary>
        private List<ITEM> showSet = new List<ITEM>();//定义返回结果

        //定义关键成员变量
        private string timebegin = "";
        /// <summary>
        /// Filled from the end picker's display text on OK, so it stays empty if the dialog is
        /// cancelled.
        /// </summary>
        private string timeend = "";
        /// <summary>
        /// Defaults to 0 until OK parses comboBox1.
        /// </summary>
        private int nofbegin;
        /// <summary>
        /// Keeps 10 only until OK: comboBox2 starts with the text "0", so an untouched OK sets this
        /// to 0.
        /// </summary>
        private int nofend = 10;
        /// <summary>
        /// Copied from chkTimeInvalid on OK; setting it through the property does not tick the
        /// checkbox.
        /// </summary>
        private bool timeinvalid;
        /// <summary>
        /// Number of entries IniUPDN puts in each frame combo box; 0 or less leaves both lists
        /// empty.
        /// </summary>
        private int maxframes;
        /// <summary>
        /// These defaults last only until OK, which overwrites both fields with the swatch colours.
        /// IniUPDN paints those swatches Red and RoyalBlue, so after an untouched OK the down
        /// colour is RoyalBlue, not the (0,0,255) set here.
        /// </summary>
        private Color bgcolorup = Color.FromArgb(255, 0, 0);
        private Color bgcolordn = Color.FromArgb(0, 0, 255);
        
        /// <summary>
        /// Matches chkFilter's designer default of checked. Nothing copies this field into the
        /// checkbox; OK copies the checkbox into the field.
        /// </summary>
        private bool isUseFilter = true;
        //配置文件 
        private ConfigFile cd;
        /// <summary>
        /// Only builds the controls. cd stays null, no captions are set and the frame lists stay
        /// empty.
        /// </summary>
        public ShowSet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run first because setText, SetControls and IniUPDN all touch
        /// controls it creates, and setText needs cd to be assigned before it.
        /// </summary>
        public ShowSet(ConfigFile cd1, int maxfr)
        {
            this.cd = cd1;
            this.maxframes = maxfr;
            InitializeComponent();
            setText();
            this.SetControls();
            IniUPDN();
        }

        /// <summary>
        /// Holds the filter checkbox state as of the last OK.
        /// </summary>
        public bool IsUseFilter
        {
            get { return isUseFilter; }
            set { isUseFilter = value; }
        }

        /// <summary>
        /// Setting this does not recolour the swatch, and the next OK replaces it with the swatch
        /// colour.
        /// </summary>
        public Color BgColorUp
        {
            get { return bgcolorup; }
            set { bgcolorup = value; }
        }
        public Color BgColorDn
        {
            get { return bgcolordn; }
            set { bgcolordn = value; }
        }
        #region 保留参数
        /// <summary>
        /// True when the frame range, not the time range, is meant to apply, as captured on OK.
        /// </summary>
        public bool TimeInvalid
        {
            get { return timeinvalid; }
            set { timeinvalid = value; }
        }
        /// <summary>
        /// Text in the picker's "yy-MM-dd HH:mm:ss" format, so the year has only two digits.
        /// </summary>
        public string TimeBegin
        {
            get { return timebegin; }
            set { timebegin = value; }
        }
        public string TimeEnd
        {
            get { return timeend; }
            set { timeend = value; }
        }
        /// <summary>
        /// Parsed from comboBox2 on OK. Any integer the user types is kept, including negatives or
        /// values past the listed frames.
        /// </summary>
        public int NofEnd
        {
            get { return nofend ; }
            set { nofend = value; }
        }
        public int NofBegin
        {
            get { return nofbegin; }
            set { nofbegin = value; }
        }
        /// <summary>
        /// Gets and sets the list object itself, so items appended by later OK clicks show up
        /// through a reference the caller already holds.
        /// </summary>
        public List<ITEM> SetResult
        {
            get
            {
                return showSet;
            }
            set
            {
                showSet = value;
            }
        }
        #endregion
        //根据cd.CheckItems初始化界面checkbox的值
        public void IniCheckStatus(List<ITEM> listitem)
        {
            // A null list leaves every checkbox at its current state.
            if (listitem != null)
            {
                for (int i = 0; i < listitem.Count; i++)
                {
                    // Matches on the exact name string. Names with no case are ignored, and if a
                    // name appears twice the later entry wins.
                    switch (listitem[i].name)
                    {
                        case "DATA_TIME":
                            chkTime.Checked = listitem[i].isSel;
                            break;
                        case "DATA_SYS":
                            chkSYS.Checked = listitem[i].isSel;
                            break;
                        case "DATA_CURWIND":
                            chkCurrWindow.Checked = listitem[i].isSel;
                            break;
                        case "DATA_SIGNAL_UP":
                            chkUP.Checked = listitem[i].isSel;
                            break;
                        case "DATA_SIGNAL_DN":
                            chkDN.Checked = listitem[i].isSel;
                            break;
                        case "DATA_SIGNAL_Q":
                            chkQ.Checked = listitem[i].isSel;
                            break;
                        case "DATA_FLOW":
                            chkFlow.Checked = listitem[i].isSel;
                            break;
                        case "DATA_VEL":
                            chkVEL.Checked = listitem[i].isSel;
                            break;
                        case "DATA_NET":
                            chkNET.Checked = listitem[i].isSel;
                            break;
                        case "DATA_POS":
                            chkPOS.Checked = listitem[i].isSel;
                            break;
                        case "DATA_NEG":
                            chkNEG.Checked = listitem[i].isSel;
                            break;
                        case "DATA_EFR":
                            chkEFR.Checked = listitem[i].isSel;
                            break;
                        case "DATA_ENET":
                            chkENET.Checked = listitem[i].isSel;
                            break;
                        case "DATA_EPOS":
                            chkEPOS.Checked = listitem[i].isSel;
                            break;
                        case "DATA_ENEG":
                            chkENEG.Checked = listitem[i].isSel;
                            break;
                        case "DATA_FVEL":
                            chkFVEL.Checked = listitem[i].isSel;
                            break;
                        case "DATA_T1":
                            chkT1.Checked = listitem[i].isSel;
                            break;
                        case "DATA_T2":
                            chkT2.Checked = listitem[i].isSel;
                            break;
                        case "DATA_AI3":
                            chkAI3.Checked = listitem[i].isSel;
                            break;
                        case "DATA_AI4":
                            chkAI4.Checked = listitem[i].isSel;
                            break;
                        case "DATA_AI5":
                            chkAI5.Checked = listitem[i].isSel;
                            break;
                        case "DATA_TIM":
                            chkTIM.Checked = listitem[i].isSel;
                            break;
                        case "DATA_TODAY":
                            chkTODAY.Checked = listitem[i].isSel;
                            break;
                        case "DATA_ESN":
                            chkESN.Checked = listitem[i].isSel;
                            break;
                            
                        default:
                            break;
                    }
                }
            }

        }
        /// <summary>
        /// 给用户返回数据
        /// </summary>
        private void SetShowResult()
        {
            // ITEM is used without new, so it is a value type and each field must be assigned
            // before Add stores the value. Items go in the same order as the cases in
            // IniCheckStatus.
            ITEM time;
            time.name = "DATA_TIME";
            time.isSel = chkTime.Checked;
            showSet.Add(time);

            ITEM sys;
            sys.name = "DATA_SYS";
            sys.isSel = chkSYS.Checked;
            showSet.Add(sys);

            ITEM curwind;
            curwind.name = "DATA_CURWIND";
            curwind.isSel = chkCurrWindow.Checked;
            showSet.Add(curwind);

            ITEM signalUp;
            signalUp.name = "DATA_SIGNAL_UP";
            signalUp.isSel = chkUP.Checked;
            showSet.Add(signalUp);

            ITEM signalDn;
            signalDn.name = "DATA_SIGNAL_DN";
            signalDn.isSel = chkDN.Checked;
            showSet.Add(signalDn);

            ITEM signalQ;
            signalQ.name = "DATA_SIGNAL_Q";
            signalQ.isSel = chkQ.Checked;
            showSet.Add(signalQ);

            ITEM flow;
            flow.name = "DATA_FLOW";
            flow.isSel = chkFlow.Checked;
            showSet.Add(flow);

            ITEM vel;
            vel.name = "DATA_VEL";
            vel.isSel = chkVEL.Checked;
            showSet.Add(vel);

            ITEM net;
            net.name = "DATA_NET";
            net.isSel = chkNET.Checked;
            showSet.Add(net);

            ITEM pos;
            pos.name = "DATA_POS";
            pos.isSel = chkPOS.Checked;
            showSet.Add(pos);

            ITEM neg;
            neg.name = "DATA_NEG";
            neg.isSel = chkNEG.Checked;
            showSet.Add(neg);

            ITEM efr;
            efr.name = "DATA_EFR";
            efr.isSel = chkEFR.Checked;
            showSet.Add(efr);

            ITEM enet;
            enet.name = "DATA_ENET";
            enet.isSel = chkENET.Checked;
            showSet.Add(enet);

            ITEM epos;
            epos.name = "DATA_EPOS";
            epos.isSel = chkEPOS.Checked;
            showSet.Add(epos);

            ITEM eneg;
            eneg.name = "DATA_ENEG";
            eneg.isSel = chkENEG.Checked;
            showSet.Add(eneg);

            ITEM fvel;
            fvel.name = "DATA_FVEL";
            fvel.isSel = chkFVEL.Checked;
            showSet.Add(fvel);

            ITEM t1;
            t1.name = "DATA_T1";
            t1.isSel = chkT1.Checked;
            showSet.Add(t1);

            ITEM t2;
            t2.name = "DATA_T2";
            t2.isSel = chkT2.Checked;
            showSet.Add(t2);

            ITEM ai3;
            ai3.name = "DATA_AI3";
            ai3.isSel = chkAI3.Checked;
            showSet.Add(ai3);

            ITEM ai4;
            ai4.name = "DATA_AI4";
            ai4.isSel = chkAI4.Checked;
            showSet.Add(ai4);

            ITEM ai5;
            ai5.name = "DATA_AI5";
            ai5.isSel = chkAI5.Checked;
            showSet.Add(ai5);

            ITEM tim;
            tim.name = "DATA_TIM";
            tim.isSel = chkTIM.Checked;
            showSet.Add(tim);

            ITEM today;
            today.name = "DATA_TODAY";
            today.isSel = chkTODAY.Checked;
            showSet.Add(today);

            ITEM esn;
            esn.name = "DATA_ESN";
            esn.isSel = chkESN.Checked;
            showSet.Add(esn);

            //时间
            timeinvalid = chkTimeInvalid.Checked;
            // Stores the pickers' formatted text rather than DateTime values, even when the
            // pickers are disabled because time is marked invalid.
            timebegin = dateTimePicker1.Text;
            timeend = dateTimePicker2.Text;
            int frame;
            // Blank or non-numeric text leaves nofbegin unchanged. For example, "abc" keeps the
            // old value and "12" sets it to 12.
            if (comboBox1.Text != null && comboBox1.Text.Trim() != "" && int.TryParse(comboBox1.Text, out frame))
            {
                nofbegin = frame;
            }
            if (comboBox2.Text != null && comboBox2.Text.Trim() != "" && int.TryParse(comboBox2.Text, out frame))
            {
                nofend = frame;
            }
            //颜色
            bgcolorup = txtbgup.BackColor;
            bgcolordn = txtbgdn.BackColor;
            //筛选
            isUseFilter = chkFilter.Checked;
        }
        
        //确认按钮，点击确认退出
        private void button1_Click(object sender, EventArgs e)
        {
            // button1 also has DialogResult OK, so a modal dialog closes after this handler
            // returns, and the results are recorded before ShowDialog gives control back.
            SetShowResult();
        }
        //选择背景颜色
        private void setColor_Click(object sender, EventArgs e)
        {
            // The same ColorDialog serves both swatches, so it opens on the last colour picked.
            // Cancelling leaves the swatch unchanged.
            DialogResult dr = this.colorDialog1.ShowDialog();
            // The cast holds because the designer wires this handler only to the two swatch text
            // boxes.
            TextBox tx = (TextBox)sender;
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                tx.BackColor = this.colorDialog1.Color;
            }
        }
        //根据多语言设置文字
        private void setText()
        {
            // Every caption comes from cd, so this throws a NullReferenceException when cd is
            // null.
            this.Text = cd.MENU_TOOL_SHOWSET;
            groupBox1.Text =cd.CMM_GRP_SET;
            groupBox2.Text =cd.CMM_GRP_OPR;
            button1.Text =cd.CMM_OK;
            button2.Text =cd.CMM_CANCEL;
            chkTime.Text =cd.DATA_TIME;
            chkSYS.Text =cd.DATA_SYS;
            chkCurrWindow.Text =cd.DATA_CURWIND;
            chkUP.Text =cd.DATA_SIGNAL_UP;
            chkDN.Text =cd.DATA_SIGNAL_DN;
            chkQ.Text =cd.DATA_SIGNAL_Q;
            chkFlow.Text =cd.DATA_FLOW;
            chkVEL.Text =cd.DATA_VEL;
            chkNET.Text =cd.DATA_NET;
            chkPOS.Text =cd.DATA_POS;
            chkNEG.Text =cd.DATA_NEG;
            chkEFR.Text =cd.DATA_EFR;
            chkENET.Text =cd.DATA_ENET;
            chkEPOS.Text =cd.DATA_EPOS;
            chkENEG.Text =cd.DATA_ENEG;
            chkFVEL.Text =cd.DATA_FVEL;
            chkT1.Text =cd.DATA_T1;
            chkT2.Text =cd.DATA_T2;
            chkAI3.Text =cd.DATA_AI3;
            chkAI4.Text =cd.DATA_AI4;
            chkAI5.Text =cd.DATA_AI5;
            chkTIM.Text =cd.DATA_TIM;
            chkTODAY.Text = cd.DATA_TODAY;
            chkESN.Text = cd.DATA_ESN;
            label1.Text =cd.CURVE_TIME_BEGIN;
            label2.Text =cd.CURVE_TIME_END;
            label3.Text = cd.SHOW_FRAME_BEGIN;
            label4.Text = cd.SHOW_FRAME_END;
            chkTimeInvalid.Text =cd.SHOW_TIME_INVALID;
            chkFilter.Text = cd.SHOW_FILTER;
            label5.Text = cd.SHOW_UP_BGCOLOR;
            label6.Text = cd.SHOW_DN_BGCOLOR;
        }
        //初始化frame下拉框
        private void IniUPDN()
        {
            // With maxframes 5, both lists get "0" to "4". Both boxes stay editable, so typed
            // values outside the list still reach SetShowResult.
            for (int i = 0; i < maxframes; i++)
            {
                comboBox1.Items.Add(i.ToString());
                comboBox2.Items.Add(i.ToString());
            }
            // Sets fixed swatch colours without reading bgcolorup or bgcolordn, so values set
            // through BgColorUp or BgColorDn before the dialog is shown are not shown here.
            txtbgup.BackColor = Color.Red;
            txtbgdn.BackColor = Color.RoyalBlue;

            DateTime dt = System.DateTime.Now;
            // The end picker is set to five days after now by formatting with its own CustomFormat
            // and assigning the text back. The start picker keeps its default.
            dateTimePicker2.Text = dt.AddDays(5).ToString(dateTimePicker2.CustomFormat) ;
        }
        /// <summary>
        /// 关闭退出
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // button2 closes without calling SetShowResult, so SetResult and the other properties
            // keep whatever they held before.
            this.Close();
        }
        #region 界面控制
        /// <summary>
        /// Public so a caller can resync the enabled controls after changing chkTimeInvalid.
        /// </summary>
        public void SetControls()
        {
            // When time is invalid only the frame boxes can be edited; otherwise only the date
            // pickers can.
            if (chkTimeInvalid.Checked)
            {

                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
            }
            else
            {
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 选择时间无效
        /// </summary>
        private void chkTimeInvalid_Click(object sender, EventArgs e)
        {
            // The Click event fires after the box has toggled, so the new state is read here.
            // Setting chkTime.Checked in code does not raise its Click event, so the two handlers
            // do not call each other.
            SetControls();
            if (chkTimeInvalid.Checked)
            {
                chkTime.Checked = false;
            }
            else
            {
                chkTime.Checked = true;
            }
        }
        /// <summary>
        /// 选择时间
        /// </summary>
        private void chkTime_Click(object sender, EventArgs e)
        {
            // This mirrors chkTimeInvalid_Click. SetControls runs after the other box is set so
            // the enabled controls follow the updated time-invalid state.
            if (!chkTime.Checked)
            {
                chkTimeInvalid.Checked = true;
            }
            else
            {
                chkTimeInvalid.Checked = false;
            }
            SetControls();
        }
        //释放资源
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit dispose path. The null check covers a
            // form whose designer created no component container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.txtbgdn = new System.Windows.Forms.TextBox();
            this.txtbgup = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkTimeInvalid = new System.Windows.Forms.CheckBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFVEL = new System.Windows.Forms.CheckBox();
            this.chkENEG = new System.Windows.Forms.CheckBox();
            this.chkEPOS = new System.Windows.Forms.CheckBox();
            this.chkENET = new System.Windows.Forms.CheckBox();
            this.chkEFR = new System.Windows.Forms.CheckBox();
            this.chkNEG = new System.Windows.Forms.CheckBox();
            this.chkPOS = new System.Windows.Forms.CheckBox();
            this.chkNET = new System.Windows.Forms.CheckBox();
            this.chkVEL = new System.Windows.Forms.CheckBox();
            this.chkFlow = new System.Windows.Forms.CheckBox();
            this.chkQ = new System.Windows.Forms.CheckBox();
            this.chkDN = new System.Windows.Forms.CheckBox();
            this.chkUP = new System.Windows.Forms.CheckBox();
            this.chkCurrWindow = new System.Windows.Forms.CheckBox();
            this.chkSYS = new System.Windows.Forms.CheckBox();
            this.chkESN = new System.Windows.Forms.CheckBox();
            this.chkTODAY = new System.Windows.Forms.CheckBox();
            this.chkTIM = new System.Windows.Forms.CheckBox();
            this.chkAI5 = new System.Windows.Forms.CheckBox();
            this.chkAI4 = new System.Windows.Forms.CheckBox();
            this.chkAI3 = new System.Windows.Forms.CheckBox();
            this.chkT2 = new System.Windows.Forms.CheckBox();
            this.chkT1 = new System.Windows.Forms.CheckBox();
            this.chkTime = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkFilter);
            this.groupBox1.Controls.Add(this.txtbgdn);
            this.groupBox1.Controls.Add(this.txtbgup);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.chkTimeInvalid);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkFVEL);
            this.groupBox1.Controls.Add(this.chkENEG);
            this.groupBox1.Controls.Add(this.chkEPOS);
            this.groupBox1.Controls.Add(this.chkENET);
            this.groupBox1.Controls.Add(this.chkEFR);
            this.groupBox1.Controls.Add(this.chkNEG);
            this.groupBox1.Controls.Add(this.chkPOS);
            this.groupBox1.Controls.Add(this.chkNET);
            this.groupBox1.Controls.Add(this.chkVEL);
            this.groupBox1.Controls.Add(this.chkFlow);
            this.groupBox1.Controls.Add(this.chkQ);
            this.groupBox1.Controls.Add(this.chkDN);
            this.groupBox1.Controls.Add(this.chkUP);
            this.groupBox1.Controls.Add(this.chkCurrWindow);
            this.groupBox1.Controls.Add(this.chkSYS);
            this.groupBox1.Controls.Add(this.chkESN);
            this.groupBox1.Controls.Add(this.chkTODAY);
            this.groupBox1.Controls.Add(this.chkTIM);
            this.groupBox1.Controls.Add(this.chkAI5);
            this.groupBox1.Controls.Add(this.chkAI4);
            this.groupBox1.Controls.Add(this.chkAI3);
            this.groupBox1.Controls.Add(this.chkT2);
            this.groupBox1.Controls.Add(this.chkT1);
            this.groupBox1.Controls.Add(this.chkTime);
            this.groupBox1.Location = new System.Drawing.Point(11, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(539, 403);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // chkFilter
            // 
            this.chkFilter.AutoSize = true;
            this.chkFilter.Checked = true;
            this.chkFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilter.Location = new System.Drawing.Point(409, 41);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(48, 16);
            this.chkFilter.TabIndex = 14;
            this.chkFilter.Text = "过滤";
            this.chkFilter.UseVisualStyleBackColor = true;
            // 
            // txtbgdn
            // 
            this.txtbgdn.Location = new System.Drawing.Point(343, 84);
            this.txtbgdn.Name = "txtbgdn";
            this.txtbgdn.Size = new System.Drawing.Size(138, 21);
            this.txtbgdn.TabIndex = 13;
            this.txtbgdn.Click += new System.EventHandler(this.setColor_Click);
            // 
            // txtbgup
            // 
            this.txtbgup.Location = new System.Drawing.Point(90, 84);
            this.txtbgup.Name = "txtbgup";
            this.txtbgup.Size = new System.Drawing.Size(167, 21);
            this.txtbgup.TabIndex = 13;
            this.txtbgup.Click += new System.EventHandler(this.setColor_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(271, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "下限背景";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "上限背景";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(343, 58);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(60, 20);
            this.comboBox2.TabIndex = 10;
            this.comboBox2.Text = "0";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(343, 26);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(60, 20);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(272, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "结束帧数";
            // 
            // chkTimeInvalid
            // 
            this.chkTimeInvalid.AutoSize = true;
            this.chkTimeInvalid.Location = new System.Drawing.Point(409, 63);
            this.chkTimeInvalid.Name = "chkTimeInvalid";
            this.chkTimeInvalid.Size = new System.Drawing.Size(72, 16);
            this.chkTimeInvalid.TabIndex = 7;
            this.chkTimeInvalid.Text = "时间无效";
            this.chkTimeInvalid.UseVisualStyleBackColor = true;
            this.chkTimeInvalid.Click += new System.EventHandler(this.chkTimeInvalid_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "yy-MM-dd HH:mm:ss";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(90, 54);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(167, 21);
            this.dateTimePicker2.TabIndex = 5;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(90, 27);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(167, 21);
            this.dateTimePicker1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "开始帧数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "结束";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开始";
            // 
            // chkFVEL
            // 
            this.chkFVEL.AutoSize = true;
            this.chkFVEL.Checked = true;
            this.chkFVEL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFVEL.Location = new System.Drawing.Point(406, 226);
            this.chkFVEL.Name = "chkFVEL";
            this.chkFVEL.Size = new System.Drawing.Size(78, 16);
            this.chkFVEL.TabIndex = 0;
            this.chkFVEL.Text = "checkBox1";
            this.chkFVEL.UseVisualStyleBackColor = true;
            // 
            // chkENEG
            // 
            this.chkENEG.AutoSize = true;
            this.chkENEG.Checked = true;
            this.chkENEG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkENEG.Location = new System.Drawing.Point(275, 226);
            this.chkENEG.Name = "chkENEG";
            this.chkENEG.Size = new System.Drawing.Size(78, 16);
            this.chkENEG.TabIndex = 0;
            this.chkENEG.Text = "checkBox1";
            this.chkENEG.UseVisualStyleBackColor = true;
            // 
            // chkEPOS
            // 
            this.chkEPOS.AutoSize = true;
            this.chkEPOS.Checked = true;
            this.chkEPOS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEPOS.Location = new System.Drawing.Point(145, 226);
            this.chkEPOS.Name = "chkEPOS";
            this.chkEPOS.Size = new System.Drawing.Size(78, 16);
            this.chkEPOS.TabIndex = 0;
            this.chkEPOS.Text = "checkBox1";
            this.chkEPOS.UseVisualStyleBackColor = true;
            // 
            // chkENET
            // 
            this.chkENET.AutoSize = true;
            this.chkENET.Checked = true;
            this.chkENET.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkENET.Location = new System.Drawing.Point(16, 226);
            this.chkENET.Name = "chkENET";
            this.chkENET.Size = new System.Drawing.Size(78, 16);
            this.chkENET.TabIndex = 0;
            this.chkENET.Text = "checkBox1";
            this.chkENET.UseVisualStyleBackColor = true;
            // 
            // chkEFR
            // 
            this.chkEFR.AutoSize = true;
            this.chkEFR.Checked = true;
            this.chkEFR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEFR.Location = new System.Drawing.Point(406, 188);
            this.chkEFR.Name = "chkEFR";
            this.chkEFR.Size = new System.Drawing.Size(78, 16);
            this.chkEFR.TabIndex = 0;
            this.chkEFR.Text = "checkBox1";
            this.chkEFR.UseVisualStyleBackColor = true;
            // 
            // chkNEG
            // 
            this.chkNEG.AutoSize = true;
            this.chkNEG.Checked = true;
            this.chkNEG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNEG.Location = new System.Drawing.Point(275, 188);
            this.chkNEG.Name = "chkNEG";
            this.chkNEG.Size = new System.Drawing.Size(78, 16);
            this.chkNEG.TabIndex = 0;
            this.chkNEG.Text = "checkBox1";
            this.chkNEG.UseVisualStyleBackColor = true;
            // 
            // chkPOS
            // 
            this.chkPOS.AutoSize = true;
            this.chkPOS.Checked = true;
            this.chkPOS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPOS.Location = new System.Drawing.Point(145, 188);
            this.chkPOS.Name = "chkPOS";
            this.chkPOS.Size = new System.Drawing.Size(78, 16);
            this.chkPOS.TabIndex = 0;
            this.chkPOS.Text = "checkBox1";
            this.chkPOS.UseVisualStyleBackColor = true;
            // 
            // chkNET
            // 
            this.chkNET.AutoSize = true;
            this.chkNET.Checked = true;
            this.chkNET.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNET.Location = new System.Drawing.Point(16, 188);
            this.chkNET.Name = "chkNET";
            this.chkNET.Size = new System.Drawing.Size(78, 16);
            this.chkNET.TabIndex = 0;
            this.chkNET.Text = "checkBox1";
            this.chkNET.UseVisualStyleBackColor = true;
            // 
            // chkVEL
            // 
            this.chkVEL.AutoSize = true;
            this.chkVEL.Checked = true;
            this.chkVEL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVEL.Location = new System.Drawing.Point(406, 153);
            this.chkVEL.Name = "chkVEL";
            this.chkVEL.Size = new System.Drawing.Size(78, 16);
            this.chkVEL.TabIndex = 0;
            this.chkVEL.Text = "checkBox1";
            this.chkVEL.UseVisualStyleBackColor = true;
            // 
            // chkFlow
            // 
            this.chkFlow.AutoSize = true;
            this.chkFlow.Checked = true;
            this.chkFlow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFlow.Location = new System.Drawing.Point(275, 153);
            this.chkFlow.Name = "chkFlow";
            this.chkFlow.Size = new System.Drawing.Size(78, 16);
            this.chkFlow.TabIndex = 0;
            this.chkFlow.Text = "checkBox1";
            this.chkFlow.UseVisualStyleBackColor = true;
            // 
            // chkQ
            // 
            this.chkQ.AutoSize = true;
            this.chkQ.Checked = true;
            this.chkQ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkQ.Location = new System.Drawing.Point(145, 153);
            this.chkQ.Name = "chkQ";
            this.chkQ.Size = new System.Drawing.Size(78, 16);
            this.chkQ.TabIndex = 0;
            this.chkQ.Text = "checkBox1";
            this.chkQ.UseVisualStyleBackColor = true;
            // 
            // chkDN
            // 
            this.chkDN.AutoSize = true;
            this.chkDN.Checked = true;
            this.chkDN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDN.Location = new System.Drawing.Point(16, 153);
            this.chkDN.Name = "chkDN";
            this.chkDN.Size = new System.Drawing.Size(78, 16);
            this.chkDN.TabIndex = 0;
            this.chkDN.Text = "checkBox1";
            this.chkDN.UseVisualStyleBackColor = true;
            // 
            // chkUP
            // 
            this.chkUP.AutoSize = true;
            this.chkUP.Checked = true;
            this.chkUP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUP.Location = new System.Drawing.Point(406, 120);
            this.chkUP.Name = "chkUP";
            this.chkUP.Size = new System.Drawing.Size(78, 16);
            this.chkUP.TabIndex = 0;
            this.chkUP.Text = "checkBox1";
            this.chkUP.UseVisualStyleBackColor = true;
            // 
            // chkCurrWindow
            // 
            this.chkCurrWindow.AutoSize = true;
            this.chkCurrWindow.Checked = true;
            this.chkCurrWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCurrWindow.Location = new System.Drawing.Point(275, 120);
            this.chkCurrWindow.Name = "chkCurrWindow";
            this.chkCurrWindow.Size = new System.Drawing.Size(78, 16);
            this.chkCurrWindow.TabIndex = 0;
            this.chkCurrWindow.Text = "checkBox1";
            this.chkCurrWindow.UseVisualStyleBackColor = true;
            // 
            // chkSYS
            // 
            this.chkSYS.AutoSize = true;
            this.chkSYS.Checked = true;
            this.chkSYS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSYS.Location = new System.Drawing.Point(145, 120);
            this.chkSYS.Name = "chkSYS";
            this.chkSYS.Size = new System.Drawing.Size(78, 16);
            this.chkSYS.TabIndex = 0;
            this.chkSYS.Text = "checkBox1";
            this.chkSYS.UseVisualStyleBackColor = true;
            // 
            // chkESN
            // 
            this.chkESN.AutoSize = true;
            this.chkESN.Checked = true;
            this.chkESN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkESN.Location = new System.Drawing.Point(406, 304);
            this.chkESN.Name = "chkESN";
            this.chkESN.Size = new System.Drawing.Size(78, 16);
            this.chkESN.TabIndex = 0;
            this.chkESN.Text = "checkBox1";
            this.chkESN.UseVisualStyleBackColor = true;
            // 
            // chkTODAY
            // 
            this.chkTODAY.AutoSize = true;
            this.chkTODAY.Checked = true;
            this.chkTODAY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTODAY.Location = new System.Drawing.Point(275, 304);
            this.chkTODAY.Name = "chkTODAY";
            this.chkTODAY.Size = new System.Drawing.Size(78, 16);
            this.chkTODAY.TabIndex = 0;
            this.chkTODAY.Text = "checkBox1";
            this.chkTODAY.UseVisualStyleBackColor = true;
            // 
            // chkTIM
            // 
            this.chkTIM.AutoSize = true;
            this.chkTIM.Checked = true;
            this.chkTIM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTIM.Location = new System.Drawing.Point(145, 304);
            this.chkTIM.Name = "chkTIM";
            this.chkTIM.Size = new System.Drawing.Size(78, 16);
            this.chkTIM.TabIndex = 0;
            this.chkTIM.Text = "checkBox1";
            this.chkTIM.UseVisualStyleBackColor = true;
            // 
            // chkAI5
            // 
            this.chkAI5.AutoSize = true;
            this.chkAI5.Checked = true;
            this.chkAI5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAI5.Location = new System.Drawing.Point(16, 304);
            this.chkAI5.Name = "chkAI5";
            this.chkAI5.Size = new System.Drawing.Size(78, 16);
            this.chkAI5.TabIndex = 0;
            this.chkAI5.Text = "checkBox1";
            this.chkAI5.UseVisualStyleBackColor = true;
            // 
            // chkAI4
            // 
            this.chkAI4.AutoSize = true;
            this.chkAI4.Checked = true;
            this.chkAI4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAI4.Location = new System.Drawing.Point(406, 264);
            this.chkAI4.Name = "chkAI4";
            this.chkAI4.Size = new System.Drawing.Size(78, 16);
            this.chkAI4.TabIndex = 0;
            this.chkAI4.Text = "checkBox1";
            this.chkAI4.UseVisualStyleBackColor = true;
            // 
            // chkAI3
            // 
            this.chkAI3.AutoSize = true;
            this.chkAI3.Checked = true;
            this.chkAI3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAI3.Location = new System.Drawing.Point(275, 264);
            this.chkAI3.Name = "chkAI3";
            this.chkAI3.Size = new System.Drawing.Size(78, 16);
            this.chkAI3.TabIndex = 0;
            this.chkAI3.Text = "checkBox1";
            this.chkAI3.UseVisualStyleBackColor = true;
            // 
            // chkT2
            // 
            this.chkT2.AutoSize = true;
            this.chkT2.Checked = true;
            this.chkT2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkT2.Location = new System.Drawing.Point(145, 264);
            this.chkT2.Name = "chkT2";
            this.chkT2.Size = new System.Drawing.Size(78, 16);
            this.chkT2.TabIndex = 0;
            this.chkT2.Text = "checkBox1";
            this.chkT2.UseVisualStyleBackColor = true;
            // 
            // chkT1
            // 
            this.chkT1.AutoSize = true;
            this.chkT1.Checked = true;
            this.chkT1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkT1.Location = new System.Drawing.Point(16, 264);
            this.chkT1.Name = "chkT1";
            this.chkT1.Size = new System.Drawing.Size(78, 16);
            this.chkT1.TabIndex = 0;
            this.chkT1.Text = "checkBox1";
            this.chkT1.UseVisualStyleBackColor = true;
            // 
            // chkTime
            // 
            this.chkTime.AutoSize = true;
            this.chkTime.Checked = true;
            this.chkTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTime.Location = new System.Drawing.Point(16, 120);
            this.chkTime.Name = "chkTime";
            this.chkTime.Size = new System.Drawing.Size(78, 16);
            this.chkTime.TabIndex = 0;
            this.chkTime.Text = "checkBox1";
            this.chkTime.UseVisualStyleBackColor = true;
            this.chkTime.Click += new System.EventHandler(this.chkTime_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Location = new System.Drawing.Point(10, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(540, 57);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作";
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(120, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(17, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ShowSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 482);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShowSet";
            this.Text = "ShowSetting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button button2;
        private Button button1;
        private CheckBox chkFVEL;
        private CheckBox chkENEG;
        private CheckBox chkEPOS;
        private CheckBox chkENET;
        private CheckBox chkEFR;
        private CheckBox chkNEG;
        private CheckBox chkPOS;
        private CheckBox chkNET;
        private CheckBox chkVEL;
        private CheckBox chkFlow;
        private CheckBox chkQ;
        private CheckBox chkDN;
        private CheckBox chkUP;
        private CheckBox chkCurrWindow;
        private CheckBox chkSYS;
        private CheckBox chkTime;
        private CheckBox chkESN;
        private CheckBox chkTODAY;
        private CheckBox chkTIM;
        private CheckBox chkAI5;
        private CheckBox chkAI4;
        private CheckBox chkAI3;
        private CheckBox chkT2;
        private CheckBox chkT1;
        private Label label2;
        private Label label1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private Label label3;
        private CheckBox chkTimeInvalid;
        /// <summary>
        /// Editable end-frame box. Its text, not its selected index, is parsed on OK.
        /// </summary>
        private ComboBox comboBox2;
        /// <summary>
        /// Editable start-frame box, read the same way as comboBox2.
        /// </summary>
        private ComboBox comboBox1;
        private Label label4;
        private Label label6;
        private Label label5;
        /// <summary>
        /// Swatch for the down colour: its BackColor is the stored value, and a click opens
        /// colorDialog1.
        /// </summary>
        private TextBox txtbgdn;
        /// <summary>
        /// Swatch for the up colour, handled the same way as txtbgdn.
        /// </summary>
        private TextBox txtbgup;
        private ColorDialog colorDialog1;
        /// <summary>
        /// Checked by default; its state becomes IsUseFilter on OK.
        /// </summary>
        private CheckBox chkFilter;

    }
}
