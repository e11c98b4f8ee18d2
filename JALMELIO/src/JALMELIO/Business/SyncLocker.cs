/*
 * Lazily creates one shared SyncLocker under a static lock; the constructor is public, so other
 * instances can still be created.
 */
using Valneno.Business;

namespace JALMELIO.Business
{
    public class SyncLocker
    {
        public SyncLocker() { }
        static object _syncObj = new object();
        static SyncLocker _instance;
        public static SyncLocker GetInstance()
        {
            lock (_syncObj)
            {
                if (_instance == null)
                    _instance = new SyncLocker();
                return _instance;
            }
        }

    }
}
