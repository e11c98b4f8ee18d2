/*
 * Maps values of some type to display strings and back through two parallel lists, which each
 * subclass fills in matching order in its constructor. Parse returns the string at the same
 * position as a value, and ReParse does the reverse. When the lists differ in length, or the key
 * is absent, both log an error and return an empty string or default(T). Each subclass supplies a
 * static value array and a static name array of equal length.
 */
using System;
using System.Collections.Generic;
using Valneno.Log;

namespace JALMELIO.Business.Commons
{
    public class ComboxValueTypes<T>
    {
        /// <summary>
        /// Entry i here pairs with entry i in typeList. The pairing rests only on the order of
        /// insertion.
        /// </summary>
        protected List<T> indexList = new List<T>();
        protected List<string> typeList = new List<string>();

        public string Parse(T index)
        {
            if (indexList.Count != typeList.Count)
            {
                LogUtil.ShowError("索引与内容长度不同!");
                return string.Empty;
            }
            if (!indexList.Contains(index))
            {
                LogUtil.ShowError(string.Format("对应索引{0}不存在!", index.ToString()));
                return string.Empty;
            }
            // IndexOf takes the first match, so a repeated value always resolves to the name of
            // its first occurrence.
            int postion = this.indexList.IndexOf(index);
            return this.typeList[postion];
        }

        public T ReParse(string value)
        {
            if (indexList.Count != typeList.Count)
            {
                LogUtil.ShowError("索引与内容长度不同!");
                return default(T);
            }
            if (!typeList.Contains(value))
            {
                LogUtil.ShowError(string.Format("对应索引{0}不存在!", value.ToString()));
                return default(T);
            }
            // The same first-match rule applies: two entries with identical display text both map
            // back to the earlier value.
            int postion = this.typeList.IndexOf(value);
            return this.indexList[postion];
        }
    }

    public class ComboxDoctorLevel : ComboxValueTypes<eDoctorLevel>
    {
        /// <summary>
        /// The order must match the name array below. Reordering one array without the other
        /// mislabels every entry after the change.
        /// </summary>
        public static eDoctorLevel[] index = { eDoctorLevel.Doctor, eDoctorLevel.ChiefDoctor };
        public static string[] name = { SBusiness.CommonPhysician, SBusiness.ChiefPhysician};
        public ComboxDoctorLevel()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class ComboxSex : ComboxValueTypes<eSex>
    {
        public static eSex[] index = { eSex.Man, eSex.Woman };
        public static string[] name = { SBusiness.Man, SBusiness.Woman};
        public ComboxSex()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class ComboxWorkOROff : ComboxValueTypes<bool>
    {
        /// <summary>
        /// true maps to the working-day text and false to the weekend text, so ReParse of the
        /// weekend text yields false.
        /// </summary>
        public static bool[] index = { true, false };
        public static string[] name = { SBusiness.WorkingDay, SBusiness.Weekend};
        public ComboxWorkOROff()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }
    public class ComboxeWorkOffType : ComboxValueTypes<eWorkOffType>
    {
        /// <summary>
        /// All comes first, and the names array follows the same three-entry order.
        /// </summary>
        public static eWorkOffType[] index = { eWorkOffType.All, eWorkOffType.WorkDay, eWorkOffType.DayOff };
        public static string[] name = { SBusiness.AllDays, SBusiness.WorkingDay, SBusiness.Weekend};
        public ComboxeWorkOffType()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }

    }
    public class ComboxQueryType : ComboxValueTypes<eQueryType>
    {
        public static eQueryType[] index = { eQueryType.Today, eQueryType.Last7Days, eQueryType.Last30Days, eQueryType.Last90Days, eQueryType.Custom };
        public static string[] name = { SBusiness.Today, SBusiness.Last7Days, SBusiness.Last30Days, SBusiness.Last90Days, SBusiness.Custom };
        public ComboxQueryType()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }

    public class ComboxDiabetesType : ComboxValueTypes<eDiabetesType>
    {
        public static eDiabetesType[] index = { eDiabetesType.Type1, eDiabetesType.Type2, eDiabetesType.GDM, eDiabetesType.Other };
        public static string[] name = { SBusiness.DiabetesType1, SBusiness.DiabetesType2, SBusiness.DiabetesTypeGDM, SBusiness.DiabetesTypeOther };
        public ComboxDiabetesType()
        {
            this.indexList.AddRange(index);
            this.typeList.AddRange(name);
        }
    }
}
