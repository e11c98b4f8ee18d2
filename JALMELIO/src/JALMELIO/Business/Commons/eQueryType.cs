namespace JALMELIO.Business.Commons
{

    /// <summary>
    /// Every member except Custom makes FuncSetQueryInfo ignore the times passed in.
    /// </summary>
    public enum eQueryType
    {
        Custom = 0,//自定义
        Today = 1,//今日
        Last7Days = 2,//最近7天
        Last30Days = 3,//最近30天
        Last90Days = 4,//最近90天
    }
}
