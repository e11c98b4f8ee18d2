/*
 * Describes one device blood sugar reading as a value and a measurement time, and orders readings
 * by time. Two readings are equal only when both time and value match exactly, and the comparer
 * places null before any reading.
 */
using System;
using System.Collections.Generic;

namespace JALMELIO.Business.Runtimes
{
    /// <summary>
    /// 描述一次血糖检测的信息
    /// </summary>
    public class DeviceResult
    {
        /// <summary>
        /// 血糖值
        /// </summary>
        public float BloodSugar = 0;
        /// <summary>
        /// 判断两个DeviceResult是否相同
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is DeviceResult)
            {
                DeviceResult dr = obj as DeviceResult;
                // DateTime equality compares ticks, so readings even a tick apart differ, and the
                // float comparison is exact.
                if (dr.MeasureDT.Equals(this.MeasureDT)&&dr.BloodSugar==this.BloodSugar)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 测量时间
        /// </summary>
        public DateTime MeasureDT = DateTime.Now;
    }

    /// <summary>
    /// DeviceResult的比较器，用于按照检测时间排序
    /// </summary>
    public class DeviceResultComparer : IComparer<DeviceResult>
    {
        #region IComparer<DeviceResult> 成员

        public int Compare(DeviceResult x, DeviceResult y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            // Readings with equal times compare as 0, so their relative order after a sort is not
            // fixed by this comparer.
            return x.MeasureDT.CompareTo(y.MeasureDT);
        }

        #endregion
    }
}
