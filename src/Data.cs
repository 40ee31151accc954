/*
 * Holds one log record as strings, one public field per column, all starting as empty strings so
 * none is null; Copyto writes every field into another record. Form1 reads these fields by name
 * through reflection, so the field names double as column keys, as display-setting names and as
 * the suffix of the UD_ limit fields it looks up in ConfigFile.
 */
namespace DataFlowAnalyse
{
    /// <summary>
    /// One record of the flow-meter log: every field is kept as the text that was read.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Form1 lists these fields through reflection and reads them by name, so renaming one
        /// changes its column key, the selection that shows it and the UD_ field looked up for its
        /// limits.
        /// </summary>
        public string DATA_TIME = "";
        public string DATA_SYS = "";
        public string DATA_CURWIND = "";
        public string DATA_SIGNAL_UP = "";
        public string DATA_SIGNAL_DN = "";
        public string DATA_SIGNAL_Q = "";
        public string DATA_FLOW = "";
        public string DATA_VEL = "";
        public string DATA_NET = "";
        public string DATA_POS = "";
        public string DATA_NEG = "";
        public string DATA_EFR = "";
        public string DATA_ENET = "";
        public string DATA_EPOS = "";
        public string DATA_ENEG = "";
        public string DATA_FVEL = "";
        public string DATA_T1 = "";
        public string DATA_T2 = "";
        public string DATA_AI3 = "";
        public string DATA_AI4 = "";
        public string DATA_AI5 = "";
        public string DATA_TIM = "";
        public string DATA_TODAY = "";
        public string DATA_ESN = "";

        /// <summary>
        /// Copies every field into the given record.
        /// </summary>
        public void Copyto(ref Data data)
        {
            // The target is filled field by field and is never replaced, so it must already be an
            // instance; a null target throws on this first assignment.
            data.DATA_TIME = DATA_TIME;
            data.DATA_SYS = DATA_SYS;
            data.DATA_CURWIND = DATA_CURWIND;
            data.DATA_SIGNAL_UP = DATA_SIGNAL_UP;
            data.DATA_SIGNAL_DN = DATA_SIGNAL_DN;
            data.DATA_SIGNAL_Q = DATA_SIGNAL_Q;
            data.DATA_FLOW = DATA_FLOW;
            data.DATA_VEL = DATA_VEL;
            data.DATA_NET = DATA_NET;
            data.DATA_POS = DATA_POS;
            data.DATA_NEG = DATA_NEG;
            data.DATA_EFR = DATA_EFR;
            data.DATA_ENET = DATA_ENET;
            data.DATA_EPOS = DATA_EPOS;
            data.DATA_ENEG = DATA_ENEG;
            data.DATA_FVEL = DATA_FVEL;
            data.DATA_T1 = DATA_T1;
            data.DATA_T2 = DATA_T2;
            data.DATA_AI3 = DATA_AI3;
            data.DATA_AI4 = DATA_AI4;
            data.DATA_AI5 = DATA_AI5;
            data.DATA_TIM = DATA_TIM;
            data.DATA_TODAY = DATA_TODAY;
            data.DATA_ESN = DATA_ESN;
        }
    }
}
