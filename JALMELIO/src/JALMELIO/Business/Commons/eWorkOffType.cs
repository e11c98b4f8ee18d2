/*
 * Work-day filter values 0, 1 and 2; QueryTimeManager starts with All.
 */
namespace JALMELIO.Business.Commons
{

    public enum eWorkOffType
    {
        WorkDay = 0,    //工作日
        DayOff = 1,     //假期
        All = 2,     //所有
    }
}
