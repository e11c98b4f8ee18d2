namespace JALMELIO.Business.Commons
{
    /// <summary>
    /// Values run from 0 in time-of-day order, so reordering members changes them.
    /// </summary>
    public enum eTimeSlice:int
    {
        BefBreakfast= 0,//早餐前
        AftBreakfast,//早餐后
        BefLunch,//午餐前
        AftLunch,//午餐后
        BefDinner,//晚餐前
        AftDinner,//晚餐后
        Night//夜前
    }
}
