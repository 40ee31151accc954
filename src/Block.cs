/*
 * Keeps a growable list of Chart objects; setting ChartCount appends that many new Chart instances
 * to the current list instead of resizing it, and ChartItems returns that same list.
 */
using System.Collections.Generic;

namespace DataFlowAnalyse
{
    public class Block
    {

        private List<Chart> chartItem = new List<Chart>();

        public Block()
        {
          
        }

        public int ChartCount
        {
            get { return chartItem.Count; }
            set
            {
                for (int i = 0; i < value; i++)
                {
                    chartItem.Add(new Chart());
                }
            }
        }
        public List<Chart> ChartItems
        {
            get { return chartItem; }
        }


    }
}
