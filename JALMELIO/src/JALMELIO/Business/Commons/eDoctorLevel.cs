namespace JALMELIO.Business.Commons
{
    /// <summary>
    /// Values are spaced out and none is 0, so default(eDoctorLevel) matches no name.
    /// </summary>
    public enum eDoctorLevel
    {
        Houseman = 1,//住院
        Doctor = 5,//主治医师
        ChiefDoctor = 9//主任医师
    }
}
