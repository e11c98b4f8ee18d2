namespace Valneno.Business.Communications
{
    /// <summary>
    /// X11Values: The newest reading: a date-time (6 bytes) and the glucose in mg/dL (2 bytes); empty when the meter holds none. received is set when the meter's reply came.
    /// </summary>
    public class X11Values
    {
        public byte[] RWvalues;
        public bool received = false;
    }

    /// <summary>
    /// X22HistoryValues: A read reply: the number of readings (2 bytes); a reading frame that follows: a date-time (6 bytes) and the glucose in mg/dL (2 bytes). received is set when the meter's reply came.
    /// </summary>
    public class X22HistoryValues
    {
        public byte[] RWvalues;
        public bool received = false;
    }

    /// <summary>
    /// X33TemperatureAndVoltage: Temperature (0.1 degree C) and the two voltages (mV), 2 bytes each. received is set when the meter's reply came.
    /// </summary>
    public class X33TemperatureAndVoltage
    {
        public byte[] RWtemperature;
        public byte[] RWjzVoltage;
        public byte[] RWdcVoltage;
        public bool received = false;
    }

    /// <summary>
    /// X44TimeInfo: The meter's clock: YY MM DD hh mm ss, YY = year - 2000. received is set when the meter's reply came.
    /// </summary>
    public class X44TimeInfo
    {
        public byte[] RWyear;
        public bool received = false;
    }

    /// <summary>
    /// X55DeleteHistory: 0x00 deletes every reading; read: 0x00 when the meter holds none, else 0x01. received is set when the meter's reply came.
    /// </summary>
    public class X55DeleteHistory
    {
        public byte RWmodel;
        public bool received = false;
    }

    /// <summary>
    /// X66MCUVersion: The firmware version, ASCII. received is set when the meter's reply came.
    /// </summary>
    public class X66MCUVersion
    {
        public byte[] RWversion;
        public bool received = false;
    }

    /// <summary>
    /// X77MCUSN: The meter's serial number, ASCII. received is set when the meter's reply came.
    /// </summary>
    public class X77MCUSN
    {
        public byte[] RWsn;
        public bool received = false;
    }

    /// <summary>
    /// X78PCBASN: The board's serial number, ASCII. received is set when the meter's reply came.
    /// </summary>
    public class X78PCBASN
    {
        public byte[] RWsn;
        public bool received = false;
    }

    /// <summary>
    /// X88Hypo: The hypo limit in mg/dL. received is set when the meter's reply came.
    /// </summary>
    public class X88Hypo
    {
        public byte RWhypo;
        public bool received = false;
    }

    /// <summary>
    /// X99OperateModel: The operating mode (TypeX99OperateModel). received is set when the meter's reply came.
    /// </summary>
    public class X99OperateModel
    {
        public byte RWmodel;
        public bool received = false;
    }

    /// <summary>
    /// XAAConcUnit: The meter's unit: 0x00 mmol/L, 0x01 mg/dL. received is set when the meter's reply came.
    /// </summary>
    public class XAAConcUnit
    {
        public byte RWunit;
        public bool received = false;
    }

    /// <summary>
    /// XBBbuttonInfo: The button tone: 0x11 off, 0x22 on. received is set when the meter's reply came.
    /// </summary>
    public class XBBbuttonInfo
    {
        public byte RWmodel;
        public bool received = false;
    }

    /// <summary>
    /// XCCConnet: The PC's greeting; write only, no fields. received is set when the meter's reply came.
    /// </summary>
    public class XCCConnet
    {
        public bool received = false;
    }

    /// <summary>
    /// XDDCustomHistory: Written: the date-time from which a read lists the readings; read reply as X22's. received is set when the meter's reply came.
    /// </summary>
    public class XDDCustomHistory
    {
        public byte[] RWvalues;
        public bool received = false;
    }

    /// <summary>
    /// XEEDefaultSet: Sets the options back to their defaults; write only, no fields. received is set when the meter's reply came.
    /// </summary>
    public class XEEDefaultSet
    {
        public bool received = false;
    }

    /// <summary>
    /// XB1DateModel: The date mode (TypeXB1DateModel). received is set when the meter's reply came.
    /// </summary>
    public class XB1DateModel
    {
        public byte RWmodel;
        public bool received = false;
    }

    /// <summary>
    /// XB2HypoModel: The hypo warning (TypeXB2HypoModel). received is set when the meter's reply came.
    /// </summary>
    public class XB2HypoModel
    {
        public byte RWmodel;
        public bool received = false;
    }

    /// <summary>
    /// XB3KETONEModel: The ketone reminder (TypeXB3KETONEModel). received is set when the meter's reply came.
    /// </summary>
    public class XB3KETONEModel
    {
        public byte RWmodel;
        public bool received = false;
    }

    /// <summary>
    /// XB4AClock: Five alarms: on or off (TypeXB4AClock), hour (TypeXB4AClockHour), minute (TypeXB4AClockMinute). received is set when the meter's reply came.
    /// </summary>
    public class XB4AClock
    {
        public byte RWenable1;
        public byte RWhour1;
        public byte RWminute1;
        public byte RWenable2;
        public byte RWhour2;
        public byte RWminute2;
        public byte RWenable3;
        public byte RWhour3;
        public byte RWminute3;
        public byte RWenable4;
        public byte RWhour4;
        public byte RWminute4;
        public byte RWenable5;
        public byte RWhour5;
        public byte RWminute5;
        public bool received = false;
    }
}
