/*
 * Shared enums and plain structs for the namespace: chart kinds and placements, serial-port
 * settings held as strings, time units, language lists, value limits, message levels and data
 * sources.
 */
using System.Collections.Generic;

namespace DataFlowAnalyse
{
   public enum CaptionPlace
   {
       Bottom = 0,
       Right = 1,
       Top = 2
   }

   public enum ChartPos
   {
       up = 0,
       dn = 1,
       lt = 2,
       rt = 3,
       md = 4
   }

   /// <summary>
   /// DataDraw checks this to decide whether ListTip or ListCurve is drawn.
   /// </summary>
   public enum ChartType
   {
       curve = 0,
       tip = 1
   }

   public struct ComInfo
   {
       public string ComName;
       public string BautVel;
       public string CheckBit;
       public string DataBit;
       public string StopBit;
   }

   public enum ConditionType
   {
       year = 0,
       month = 1,
       week = 2,
       day = 3,
       hour = 4,
       minute = 5,
       seond = 6
   }

   public enum CurveType
   {
       SINGLE_CURVE = 0,
       MULTIP_CURVE = 1
   }

   public struct ITEM
   {
       public string name;
       public bool isSel;
   }

   /// <summary>
   /// Each entry is looked up by key and carries upper and lower limits plus a maximum and a
   /// minimum.
   /// </summary>
   public struct ItemUDValue
   {
       public string key;
       public float upvalue;
       public float downvalue;
       public float maxvalue;
       public float minvalue;
   }

   /// <summary>
   /// Pairs a previous and a current list of language id/name entries.
   /// </summary>
   public struct KeyLng
   {
       public List<ONELNG> preLng;
       public List<ONELNG> currLng;
   }

   public enum Level
   {
       Info = 0,
       Warning = 1,
       Error = 2,
       Excep = 3
   }

   public struct ONELNG
   {
       public string LNGID;
       public string LNGNAME;
   }

   public enum OpenType
   {
       directed = 1,
       appended = 2
   }

   public enum SourceType
   {
       File = 0,
       Device = 1
   }

   /// <summary>
   /// TipChart uses this to choose how bar height is computed and where each bar starts.
   /// </summary>
   public enum TIPTYPE
   {
       FROM_BOTTOM = 0,
       FROM_MIDDLE = 1,
       FROM_TOP = 2
   }

   public enum TextPlace
   {
       Top = 0,
       Down = 1,
       Bosom = 2
   }

   public struct UPDN
   {
       public float upvalue;
       public float dnvalue;
   }

   public enum WHOEXIST
   {
       ONLYIMG = 1,
       ONLYDATA = 2,
       BOTH = 3
   }

   public enum YSTYPE
   {
       POS_NEG = 0,
       POS = 1,
       NEG = 2
   }
}
