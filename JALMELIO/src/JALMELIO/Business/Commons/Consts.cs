/*
 * Holds shared constants: two response byte codes and three fixed string keys or identifiers for
 * use elsewhere.
 */
namespace JALMELIO.Business.Commons
{
    public class Consts
    {
        public const byte WriteResponseSuccess = 128 + 8;//0x88
        public const byte WriteResponseFail = 128 + 25;//0x99
        public const string XTInst = "XTInst";
        public const string DoctorVersion = "DoctorVersion";
        public const string DefaultDoctorID = "ZFTestDefaultDoctor";
    }
}
