/*
 * Empty subclass of WordBase that adds only a parameterless constructor.
 */
namespace DrawChartDLL.WordDLL
{
    public class WordAccess : WordBase
    {
        #region ---构造---
        public WordAccess()
        {
            
        }

        #endregion
    }
}
