using System;
using System.Windows.Forms;

namespace DataFlowAnalyse
{
    public class Form1 : System.Windows.Forms.Form
    {
        private ConfigFile cd;

        public Form1()
        {
            cd = new ConfigFile();
            this.Text = cd.MAIN_TITlE;
        }
    }
}
