/*
 * Empty class with only a parameterless constructor.
 */
namespace DataFlowAnalyse
{
   public  class Infomation
    {
        public Infomation() 
        {
        
        }
    }
}
