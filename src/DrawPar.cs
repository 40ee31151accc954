/*
 * Plain per-item drawing settings: an upper value, a lower value, a selection flag and a colour,
 * each exposed through a property without validation.
 */
using System.Drawing;

namespace DataFlowAnalyse
{
   public  class DrawPar
    {
       float upValue;
       public float UP
       {
           get { return upValue; }
           set { upValue = value; }
       }

       float dowValue;
       public float DN
       {
           get { return dowValue; }
           set { dowValue = value; }
       }

       bool isSelect;
       public bool SEL
       {
           get { return isSelect; }
           set { isSelect = value; }
       }

       Color useColor;
       public Color COLOR
       {
           get { return useColor; }
           set { useColor = value; }
       }
    }
}
