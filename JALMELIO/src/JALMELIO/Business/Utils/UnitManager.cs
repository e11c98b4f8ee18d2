using System;
using Valneno.Xml;

namespace JALMELIO.Business.Utils
{
    /// <summary>
    /// 单位管理: readings and limits are stored in mg/dL; the display unit (ShowUnit) and whether
    /// the meter's unit is shown instead (AutoUnit) are kept in VarConfig.
    /// </summary>
    public class UnitManager
    {
        private const string MmolL = "mmol/L";
        private const float MgdLPerMmolL = 18f;//mmol/L = mg/dL / 18

        private static object _sync = new object();
        private static UnitManager _instance = null;

        public string ShowUnit
        {
            get { return VarConfig.GetValue("showUnit"); }
            set { VarConfig.SaveValue("showUnit", value); }
        }

        public bool AutoUnit
        {
            get { return bool.Parse(VarConfig.GetValue("autoUnit")); }
            set { VarConfig.SaveValue("autoUnit", value.ToString()); }
        }

        private UnitManager()
        {
        }

        public static UnitManager GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new UnitManager();
                }
            }
            return _instance;
        }

        /// <summary>
        /// mg/dL value in the given unit (mmol/L to one decimal).
        /// </summary>
        public float FuncGetShowValue(float value, string unit)
        {
            if (string.Equals(unit, MmolL, StringComparison.OrdinalIgnoreCase))
            {
                return (float)Math.Round(value / MgdLPerMmolL, 1);
            }
            return value;
        }

        /// <summary>
        /// A value in the given unit back in mg/dL.
        /// </summary>
        public float FuncGetDefaultValue(float value, string unit)
        {
            if (string.Equals(unit, MmolL, StringComparison.OrdinalIgnoreCase))
            {
                return value * MgdLPerMmolL;
            }
            return value;
        }
    }
}
