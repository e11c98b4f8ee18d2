/*
 * Supplies the choice lists for the meter options picked from a combo list. Each type appends its
 * byte codes to indexList and its display names to typeList in the same order, so the code at
 * position i goes with the name at position i. The mode and on/off types share the codes 0x11 and
 * 0x22. The alarm hour and minute types fill their tables once, in a static constructor.
 */
using JALMELIO.Business;
using JALMELIO.Business.Commons;

namespace Valneno.Business.Communications
{
    /// <summary>
    /// 操作模式: basic or advanced; the hypo warning, the ketone reminder and the alarms are set
    /// in the advanced mode.
    /// </summary>
    public class TypeX99OperateModel : ComboxValueTypes<byte>
    {
        /// <summary>
        /// 0x11 pairs with the basic mode and 0x22 with the advanced mode; index and name must keep
        /// the same order and length.
        /// </summary>
        public static byte[] index = { 0x11, 0x22 };
        public static string[] name = { SBusiness.MeterBasicMode, SBusiness.MeterAdvancedMode };
        public TypeX99OperateModel()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class TypeXB1DateModel : ComboxValueTypes<byte>
    {
        public static byte[] index = { 0x11, 0x22 };
        public static string[] name = { SBusiness.MeterMonthDay, SBusiness.MeterDayMonth };
        public TypeXB1DateModel()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class TypeXB2HypoModel : ComboxValueTypes<byte>
    {
        public static byte[] index = { 0x11, 0x22 };
        /// <summary>
        /// 0x11 is shown as off and 0x22 as on; the ketone and alarm-enable types below use the
        /// same pairing.
        /// </summary>
        public static string[] name = { SBusiness.MeterOff, SBusiness.MeterOn };
        public TypeXB2HypoModel()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class TypeXB3KETONEModel : ComboxValueTypes<byte>
    {
        public static byte[] index = { 0x11, 0x22 };
        public static string[] name = { SBusiness.MeterOff, SBusiness.MeterOn };
        public TypeXB3KETONEModel()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class TypeXB4AClock : ComboxValueTypes<byte>
    {
        public static byte[] index = { 0x11, 0x22 };
        public static string[] name = { SBusiness.MeterOff, SBusiness.MeterOn };
        public TypeXB4AClock()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class TypeXB4AClockHour : ComboxValueTypes<byte>
    {
        public static byte[] index = new byte[24];
        public static string[] name = new string[24];
        /// <summary>
        /// Runs once, before first use, so every instance reads the same filled tables. For i = 7
        /// the code is 7 and the name is "07", which gives 00 to 23.
        /// </summary>
        static TypeXB4AClockHour()
        {
            for (int i = 0; i < index.Length; i++)
            {
                index[i] = (byte)i;
                name[i] = i.ToString("00");
            }
        }
        public TypeXB4AClockHour()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class TypeXB4AClockMinute : ComboxValueTypes<byte>
    {
        public static byte[] index = new byte[60];
        public static string[] name = new string[60];
        /// <summary>
        /// Same as the hour table but with 60 entries: codes 0 to 59 and names "00" to "59".
        /// </summary>
        static TypeXB4AClockMinute()
        {
            for (int i = 0; i < index.Length; i++)
            {
                index[i] = (byte)i;
                name[i] = i.ToString("00");
            }
        }
        public TypeXB4AClockMinute()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }
}
