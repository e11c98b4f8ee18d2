namespace JALMELIO.Business.Commons
{
    /// <summary>
    /// 糖尿病类型
    /// </summary>
    public enum eDiabetesType 
    {
        /// <summary>
        /// Values count up from 0 in declaration order, so inserting a member shifts the later
        /// ones.
        /// </summary>
        Type1= 0,//1型
        Type2,//2型
        GDM,//GDM
        Other,//其它糖尿病
    }
}
