/*
 * Computes figures over a list of float readings: mean, sample standard deviation, minimum,
 * maximum, counts above or below a threshold, and a count per day. FuncStdev builds on
 * FuncAverage. The other methods each scan the list on their own, and no state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;

namespace JALMELIO.Business.Commons
{
    public class Algorithm
    {
        /// <summary>
        /// 求平均
        /// </summary>
        public static float FuncAverage(List<float> Valist)
        {
            float sum = 0;
            foreach (float v in Valist)
            {
                sum += v;
            }
            // An empty list gives 0/0, which is NaN for floats rather than an exception. A null
            // list throws earlier, at the foreach.
            float avg = sum / Valist.Count;
            return avg;

        }
        public static float FuncStdev(List<float> ValList)
        {
            if (ValList.Count == 0)
            {
                return float.NaN;
            }
            float avg = FuncAverage(ValList);
            float sst = 0;
            foreach (float v in ValList)
            {
                sst += ((v - avg) * (v - avg));
            }
            // Divides by n - 1, the sample form. For readings 2, 4, 6: the mean is 4, sst is 4+0+4
            // = 8, 8/2 = 4, and the result is 2. A single reading gives 0/0, so NaN.
            float stdev = (float)Math.Sqrt(sst / (ValList.Count - 1));
            return stdev;
        }
        public static float FuncMin(List<float> Valist)
        {
            //由于该值数目很多,所以初值定为尽量大
            if (Valist.Count == 0)
            {
                return float.NaN;
            }
            // The empty case has already returned NaN. Comparisons with NaN are false, so any NaN
            // readings in the list are skipped by this scan.
            float min = float.MaxValue;
            if (Valist.Count > 0)
            {
                for (int i = 0; i < Valist.Count; i++)
                {
                    if (min > Valist[i])
                    {
                        min = Valist[i];
                    }
                }
            }
            return min;
        }
        public static float FuncMax(List<float> Valist)
        {
            if (Valist.Count == 0)
            {
                return float.NaN;
            }
            float max = float.MinValue;
            if (Valist.Count > 0)
            {
                for (int i = 0; i < Valist.Count; i++)
                {
                    if (max < Valist[i])
                    {
                        max = Valist[i];
                    }
                }
            }
            return max;
        }
        public static int FuncHyperTimes(List<float> Valist,float Hyper)
        {
            int count = 0;
            for (int i = 0; i < Valist.Count; i++)
            {
                // The comparison is strict, so a reading equal to Hyper is not counted;
                // FuncHypoTimes likewise skips readings equal to Hypo.
                if (Valist[i] > Hyper)
                {
                    count ++;
                }
            }
            return count ;
        }
        public static int FuncHypoTimes(List<float> Valist, float Hypo)
        {
            int count = 0;
            for (int i = 0; i < Valist.Count; i++)
            {
                if (Valist[i] < Hypo)
                {
                    count++;
                }
            }
            return count;
        }
        public static   float FuncGetDayAverage(List<float> Valist, int days)
        {
            if (days<=0||Valist==null)
                {
                  return 0 ;
                }
            // Returns readings per day, not an average of their values: 14 readings over 7 days
            // gives 2. Zero or negative days, or a null list, return 0.
            return ((float)Valist.Count/(float)days);
         
        }
    }
}
