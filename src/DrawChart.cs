/*
 * Holds a fixed array of 24 DrawPar slots, all initially null.
 */
namespace DataFlowAnalyse
{
  public
    class DrawChart
  {

      static int ITEM_NUM = 24; 
      DrawPar[] drawpar = new DrawPar[ITEM_NUM];

    }
}
