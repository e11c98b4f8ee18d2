/*
 * Two connection states: Connect has the value 0 and DisConnect has the value 1.
 */
namespace JALMELIO.Business.Commons
{
    public enum eConnectStatus
    {
        Connect = 0,    //连接
        DisConnect = 1  //断开
    }
}
