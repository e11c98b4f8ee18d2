namespace JALMELIO.Business
{
    /// <summary>
    /// Strongly-typed access to the strings of SBusiness.resx (the texts the user reads).
    /// </summary>
    public class SBusiness
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal SBusiness()
        {
        }

        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new System.Resources.ResourceManager("JALMELIO.Business.SBusiness", typeof(SBusiness).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AboveTarget
        {
            get { return ResourceManager.GetString("AboveTarget", resourceCulture); }
        }

        public static string AftBreakfast
        {
            get { return ResourceManager.GetString("AftBreakfast", resourceCulture); }
        }

        public static string AftDinner
        {
            get { return ResourceManager.GetString("AftDinner", resourceCulture); }
        }

        public static string AftLunch
        {
            get { return ResourceManager.GetString("AftLunch", resourceCulture); }
        }

        public static string AftMealTarget
        {
            get { return ResourceManager.GetString("AftMealTarget", resourceCulture); }
        }

        public static string AllDays
        {
            get { return ResourceManager.GetString("AllDays", resourceCulture); }
        }

        public static string Average
        {
            get { return ResourceManager.GetString("Average", resourceCulture); }
        }

        public static string BefBreakfast
        {
            get { return ResourceManager.GetString("BefBreakfast", resourceCulture); }
        }

        public static string BefDinner
        {
            get { return ResourceManager.GetString("BefDinner", resourceCulture); }
        }

        public static string BefLunch
        {
            get { return ResourceManager.GetString("BefLunch", resourceCulture); }
        }

        public static string BefMealTarget
        {
            get { return ResourceManager.GetString("BefMealTarget", resourceCulture); }
        }

        public static string BelowTarget
        {
            get { return ResourceManager.GetString("BelowTarget", resourceCulture); }
        }

        public static string ChiefPhysician
        {
            get { return ResourceManager.GetString("ChiefPhysician", resourceCulture); }
        }

        public static string CommonPhysician
        {
            get { return ResourceManager.GetString("CommonPhysician", resourceCulture); }
        }

        public static string Custom
        {
            get { return ResourceManager.GetString("Custom", resourceCulture); }
        }

        public static string DOB
        {
            get { return ResourceManager.GetString("DOB", resourceCulture); }
        }

        public static string Date
        {
            get { return ResourceManager.GetString("Date", resourceCulture); }
        }

        public static string DateYMD
        {
            get { return ResourceManager.GetString("DateYMD", resourceCulture); }
        }

        public static string DiabetesType1
        {
            get { return ResourceManager.GetString("DiabetesType1", resourceCulture); }
        }

        public static string DiabetesType2
        {
            get { return ResourceManager.GetString("DiabetesType2", resourceCulture); }
        }

        public static string DiabetesTypeGDM
        {
            get { return ResourceManager.GetString("DiabetesTypeGDM", resourceCulture); }
        }

        public static string DiabetesTypeOther
        {
            get { return ResourceManager.GetString("DiabetesTypeOther", resourceCulture); }
        }

        public static string ERROR_BYTE_FORMAT_ERROR
        {
            get { return ResourceManager.GetString("ERROR_BYTE_FORMAT_ERROR", resourceCulture); }
        }

        public static string ERROR_BYTE_OVERFLOW
        {
            get { return ResourceManager.GetString("ERROR_BYTE_OVERFLOW", resourceCulture); }
        }

        public static string ERROR_DOUBLE_FORMAT_ERROR
        {
            get { return ResourceManager.GetString("ERROR_DOUBLE_FORMAT_ERROR", resourceCulture); }
        }

        public static string ERROR_DOUBLE_OVERFLOW
        {
            get { return ResourceManager.GetString("ERROR_DOUBLE_OVERFLOW", resourceCulture); }
        }

        public static string ERROR_FLOAT_FORMAT_ERROR
        {
            get { return ResourceManager.GetString("ERROR_FLOAT_FORMAT_ERROR", resourceCulture); }
        }

        public static string ERROR_FLOAT_OVERFLOW
        {
            get { return ResourceManager.GetString("ERROR_FLOAT_OVERFLOW", resourceCulture); }
        }

        public static string ERROR_INT_FORMAT_ERROR
        {
            get { return ResourceManager.GetString("ERROR_INT_FORMAT_ERROR", resourceCulture); }
        }

        public static string ERROR_INT_OVERFLOW
        {
            get { return ResourceManager.GetString("ERROR_INT_OVERFLOW", resourceCulture); }
        }

        public static string ERROR_SHOULD_BETWEEN
        {
            get { return ResourceManager.GetString("ERROR_SHOULD_BETWEEN", resourceCulture); }
        }

        public static string ERROR_SHOULD_BETWEENLOPENRCLOSE
        {
            get { return ResourceManager.GetString("ERROR_SHOULD_BETWEENLOPENRCLOSE", resourceCulture); }
        }

        public static string ERROR_STRING_LENGTH_SHOULD_BE
        {
            get { return ResourceManager.GetString("ERROR_STRING_LENGTH_SHOULD_BE", resourceCulture); }
        }

        public static string ERROR_STRING_LENGTH_SHOULD_BETWEEN
        {
            get { return ResourceManager.GetString("ERROR_STRING_LENGTH_SHOULD_BETWEEN", resourceCulture); }
        }

        public static string GlucoseValue
        {
            get { return ResourceManager.GetString("GlucoseValue", resourceCulture); }
        }

        public static string HighestGlucoseValue
        {
            get { return ResourceManager.GetString("HighestGlucoseValue", resourceCulture); }
        }

        public static string Last30Days
        {
            get { return ResourceManager.GetString("Last30Days", resourceCulture); }
        }

        public static string Last7Days
        {
            get { return ResourceManager.GetString("Last7Days", resourceCulture); }
        }

        public static string Last90Days
        {
            get { return ResourceManager.GetString("Last90Days", resourceCulture); }
        }

        public static string LowestGlucoseValue
        {
            get { return ResourceManager.GetString("LowestGlucoseValue", resourceCulture); }
        }

        public static string Man
        {
            get { return ResourceManager.GetString("Man", resourceCulture); }
        }

        public static string MealABAverage
        {
            get { return ResourceManager.GetString("MealABAverage", resourceCulture); }
        }

        public static string MeterAdvancedMode
        {
            get { return ResourceManager.GetString("MeterAdvancedMode", resourceCulture); }
        }

        public static string MeterBasicMode
        {
            get { return ResourceManager.GetString("MeterBasicMode", resourceCulture); }
        }

        public static string MeterDayMonth
        {
            get { return ResourceManager.GetString("MeterDayMonth", resourceCulture); }
        }

        public static string MeterMonthDay
        {
            get { return ResourceManager.GetString("MeterMonthDay", resourceCulture); }
        }

        public static string MeterOff
        {
            get { return ResourceManager.GetString("MeterOff", resourceCulture); }
        }

        public static string MeterOn
        {
            get { return ResourceManager.GetString("MeterOn", resourceCulture); }
        }

        public static string Name
        {
            get { return ResourceManager.GetString("Name", resourceCulture); }
        }

        public static string Night
        {
            get { return ResourceManager.GetString("Night", resourceCulture); }
        }

        public static string PatientIdExists
        {
            get { return ResourceManager.GetString("PatientIdExists", resourceCulture); }
        }

        public static string PlsReinstallExcel
        {
            get { return ResourceManager.GetString("PlsReinstallExcel", resourceCulture); }
        }

        public static string TargetOverlap
        {
            get { return ResourceManager.GetString("TargetOverlap", resourceCulture); }
        }

        public static string Today
        {
            get { return ResourceManager.GetString("Today", resourceCulture); }
        }

        public static string Total
        {
            get { return ResourceManager.GetString("Total", resourceCulture); }
        }

        public static string Unit
        {
            get { return ResourceManager.GetString("Unit", resourceCulture); }
        }

        public static string Weekend
        {
            get { return ResourceManager.GetString("Weekend", resourceCulture); }
        }

        public static string WithinTarget
        {
            get { return ResourceManager.GetString("WithinTarget", resourceCulture); }
        }

        public static string Woman
        {
            get { return ResourceManager.GetString("Woman", resourceCulture); }
        }

        public static string WorkingDay
        {
            get { return ResourceManager.GetString("WorkingDay", resourceCulture); }
        }

        public static string Z1GraphDateFormat
        {
            get { return ResourceManager.GetString("Z1GraphDateFormat", resourceCulture); }
        }

        public static string Z1GraphDateTitle
        {
            get { return ResourceManager.GetString("Z1GraphDateTitle", resourceCulture); }
        }

        public static string ZCantBeNull
        {
            get { return ResourceManager.GetString("ZCantBeNull", resourceCulture); }
        }
    }
}
