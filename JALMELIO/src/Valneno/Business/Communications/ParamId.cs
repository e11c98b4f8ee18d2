/*
 * Lists integer parameter ids grouped by command. Each group has ReadWrite ids for its fields and
 * a WriteResponse id for its reply. Each group's ids sit 65536 above those of the group listed
 * before it: 65280, 130816, 196352 and so on. In every group that has both kinds, the
 * WriteResponse id is 26112 below the first ReadWrite id, as in 65280 and 39168. A new id must
 * keep to this layout to stay distinct from existing ones.
 */
namespace Valneno.Business.Communications
{
    public class ParamId
    {
        public const int X11Values_ReadWrite_values = 65280;
        public const int X11Values_WriteResponse_ResponseValue = 39168;

        public const int X22HistoryValues_ReadWrite_values = 130816;
        public const int X22HistoryValues_WriteResponse_ResponseValue = 104704;


        /// <summary>
        /// Three fields share this group, so their ids are the first id plus 0, 1 and 2.
        /// </summary>
        public const int X33TemperatureAndVoltage_ReadWrite_temperature = 196352;
        public const int X33TemperatureAndVoltage_ReadWrite_jzVoltage = 196353;
        public const int X33TemperatureAndVoltage_ReadWrite_dcVoltage = 196354;
        public const int X33TemperatureAndVoltage_WriteResponse_ResponseValue = 170240;

        public const int X44TimeInfo_ReadWrite_year = 261888;
        public const int X44TimeInfo_WriteResponse_ResponseValue = 235776;

        public const int X55DeleteHistory_ReadWrite_model = 327424;
        public const int X55DeleteHistory_WriteResponse_ResponseValue = 301312;

        public const int X66MCUVersion_ReadWrite_version = 392960;
        public const int X66MCUVersion_WriteResponse_ResponseValue = 366848;

        public const int X77MCUSN_ReadWrite_sn = 458496;
        public const int X77MCUSN_WriteResponse_ResponseValue = 432384;

        public const int X78PCBASN_ReadWrite_sn = 524032;
        public const int X78PCBASN_WriteResponse_ResponseValue = 497920;

        public const int X88Hypo_ReadWrite_hypo = 589568;
        public const int X88Hypo_WriteResponse_ResponseValue = 563456;

        public const int X99OperateModel_ReadWrite_model = 655104;
        public const int X99OperateModel_WriteResponse_ResponseValue = 628992;

        public const int XAAConcUnit_ReadWrite_unit = 720640;
        public const int XAAConcUnit_WriteResponse_ResponseValue = 694528;

         public const int XBBbuttonInfo_ReadWrite_model = 786176;
        public const int XBBbuttonInfo_WriteResponse_ResponseValue = 760064;
        /// <summary>
        /// This group and the XEE group have only a response id, yet still keep the 65536 step:
        /// 825600 is 760064 + 65536.
        /// </summary>
        public const int XCCConnet_WriteResponse_ResponseValue = 825600;
        public const int XDDCustomHistory_ReadWrite_values = 917248;
        public const int XDDCustomHistory_WriteResponse_ResponseValue = 891136;
        public const int XEEDefaultSet_WriteResponse_ResponseValue = 956672;

        public const int XB1DateModel_ReadWrite_model = 1048320;
        public const int XB1DateModel_WriteResponse_ResponseValue = 1022208;

        public const int XB2HypoModel_ReadWrite_model = 1113856;
        public const int XB2HypoModel_WriteResponse_ResponseValue = 1087744;

        public const int XB3KETONEModel_ReadWrite_model = 1179392;
        public const int XB3KETONEModel_WriteResponse_ResponseValue = 1153280;

        /// <summary>
        /// Five numbered slots, each with enable, hour and minute, take 15 consecutive ids from
        /// 1244928 to 1244942. Slot k starts at 1244928 + 3(k-1); for example, slot 3 enable is
        /// 1244934.
        /// </summary>
        public const int XB4AClock_ReadWrite_enable1 = 1244928;
        public const int XB4AClock_ReadWrite_hour1 = 1244929;
        public const int XB4AClock_ReadWrite_minute1 = 1244930;
        public const int XB4AClock_ReadWrite_enable2 = 1244931;
        public const int XB4AClock_ReadWrite_hour2 = 1244932;
        public const int XB4AClock_ReadWrite_minute2 = 1244933;
        public const int XB4AClock_ReadWrite_enable3 = 1244934;
        public const int XB4AClock_ReadWrite_hour3 = 1244935;
        public const int XB4AClock_ReadWrite_minute3 = 1244936;
        public const int XB4AClock_ReadWrite_enable4 = 1244937;
        public const int XB4AClock_ReadWrite_hour4 = 1244938;
        public const int XB4AClock_ReadWrite_minute4 = 1244939;
        public const int XB4AClock_ReadWrite_enable5 = 1244940;
        public const int XB4AClock_ReadWrite_hour5 = 1244941;
        public const int XB4AClock_ReadWrite_minute5 = 1244942;
        public const int XB4AClock_WriteResponse_ResponseValue = 1218816;
    }
}
