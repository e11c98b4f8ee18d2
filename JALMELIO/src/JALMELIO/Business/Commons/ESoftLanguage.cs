namespace JALMELIO.Business.Commons
{
    /// <summary>
    /// 语言
    /// </summary>
    public enum ESoftLanguage
    {
        /// <summary>
        /// Auto is 0, so an unset ESoftLanguage value means Auto.
        /// </summary>
        Auto = 0,    //自动转换 
        Chinese = 1,   //中文
        English = 2,   //英文
        Poland = 3,    //波兰
        France = 4,  //法国
        Italian = 5, //意大利
    }
}
