/*
 * Reads hardware properties through WMI and compares them with expected values. getInfo runs a
 * select-all query on the class named by key and merges every returned object's properties into
 * one Hashtable; when several objects share a property name, the first object's value is kept. The
 * GetSpceValue overloads look up one property, giving null when it is absent or its value is null,
 * and checkValid compares that string with comvalue.
 */
namespace DataFlowAnalyse
{
    using System.Collections;
    using System.Management;

    internal class HardwareInfo
    {
        /// <summary>
        /// A missing property yields null, so a null comvalue matches an absent property; the WMI
        /// query runs again on each call.
        /// </summary>
        public static bool checkValid(string mainkey, string entrykey, string comvalue)
        {
            if (GetSpceValue(mainkey, entrykey) != comvalue)
            {
                return false;
            }
            return true;
        }

        public static Hashtable getInfo(string key)
        {
            Hashtable info = new Hashtable();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + key))
            using (ManagementObjectCollection objs = searcher.Get())
            {
                foreach (ManagementObject obj in objs)
                {
                    PropertyDataCollection.PropertyDataEnumerator enumerator = obj.Properties.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (!info.ContainsKey(enumerator.Current.Name))
                        {
                            info.Add(enumerator.Current.Name, enumerator.Current.Value);
                        }
                    }
                }
            }
            return info;
        }

        public static string GetSpceValue(Hashtable myList, string key)
        {
            if (myList.ContainsKey(key))
            {
                return myList[key]?.ToString();
            }
            return null;
        }

        public static string GetSpceValue(string pkey, string key)
        {
            Hashtable info = getInfo(pkey);
            if (info.ContainsKey(key))
            {
                return info[key]?.ToString();
            }
            return null;
        }
    }
}
