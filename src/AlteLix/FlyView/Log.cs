/*
 * Exposes one static Print method that takes a message string.
 */
namespace AlteLix.FlyView
{
    public static class Log
    {
        public static void Print(string s)
        {
            try
            {
            }
            catch { }
        }        
    }
}
