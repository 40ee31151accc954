/*
 * Wraps three native functions in SerialNumber.dll, passing ANSI strings with the stdcall
 * convention. One fills in a UID, one builds a USN from a UID, and one checks a UID and USN pair.
 */
using System.Runtime.InteropServices;

namespace DataFlowAnalyse
{
   public class SerialNo
    {
       [DllImport("SerialNumber.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
       static extern void CreateUID(ref string  res);
       [DllImport("SerialNumber.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
       static extern void CreateUSN(string uid, ref string  usn);
       [DllImport("SerialNumber.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
       static extern int Check(string uid, string  usn);

       public void GetUID(ref string res)
       {
           CreateUID(ref res);
       }
       public void GetUSN(string uid ,ref string  usn)
       {
           CreateUSN(uid, ref  usn);
       }
       /// <summary>
       /// Returns the native Check result unchanged; the meaning of its values is set by the native
       /// function.
       /// </summary>
       public int CheckValid(string uid, string usn)
       {
           return Check(uid, usn);
       }
    }
}
