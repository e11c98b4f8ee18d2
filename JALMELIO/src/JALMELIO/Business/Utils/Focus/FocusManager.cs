/*
 * Holds four public flags, all starting true, in a single lazily created instance reached through
 * GetInstance. The lock there makes concurrent first calls create one object. Nothing shown here
 * reads or changes the flags.
 */
namespace JALMELIO.Business.Utils.Focus
{
    public class FocusManager
    {
        public bool logBook = true;
        public bool pie = true;
        public bool trend = true;
        public bool statistics = true;
        
        private static object syncObj = new object();

        private static FocusManager instance = null;

        private FocusManager()
        {
        }

        public static FocusManager GetInstance()
        {
            lock (syncObj)
            {
                if (instance == null)
                {
                    instance = new FocusManager();
                }
            }
            return instance;
        }
    }
}
