/*
 * A lazily created, shared holder of the current query window and work-day filter.
 * FuncSetQueryInfo turns a query type into start and end times, each end being midnight after the
 * last included day. The public setters bypass that derivation. Only creation of the instance is
 * locked.
 */
using System;
using JALMELIO.Business.Commons;

namespace JALMELIO.Business.Utils
{
    public class QueryTimeManager
    {
        private static object syncObj = new object();
        private static QueryTimeManager instance = null;
        private eQueryType _eQueryType = eQueryType.Today;
        private DateTime _startTime;
        private DateTime _endTime;
        private eWorkOffType _eWorkOffType = eWorkOffType.All;

        public eQueryType EQueryType
        {
            get { return _eQueryType; }
            set { _eQueryType = value; }
        }

        public eWorkOffType EWorkOffType
        {
            get { return _eWorkOffType; }
            set { _eWorkOffType = value; }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        #region 构造
        private QueryTimeManager()
        {
            // End is midnight at the start of tomorrow and start one day earlier, so the window
            // covers today.
            _endTime = DateTime.Now.AddDays(1.0).Date;
            _eQueryType = eQueryType.Today;
            _startTime = _endTime.AddDays(-1.0);
            _eWorkOffType = eWorkOffType.All;
        }

        public static QueryTimeManager GetInstance()
        {
            lock (syncObj)
            {
                if (instance == null)
                {
                    instance = new QueryTimeManager();
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// For the preset types the startTime and endTime arguments are ignored. If Now is day D at
        /// 15:30, end is D+1 00:00, and Last7Days gives a start of D-6 00:00, covering seven whole
        /// days. An undefined type value stores the type but leaves the times unchanged.
        /// EWorkOffType is never touched here.
        /// </summary>
        public void FuncSetQueryInfo(eQueryType eQueryTypeValue, DateTime startTime, DateTime endTime)
        {
            _eQueryType = eQueryTypeValue;
            switch (_eQueryType)
            {
                case eQueryType.Today:
                    _endTime = DateTime.Now.AddDays(1.0).Date;
                    _startTime = _endTime.AddDays(-1.0);
                    break;
                case eQueryType.Last7Days:
                    _endTime = DateTime.Now.AddDays(1.0).Date;
                    _startTime = _endTime.AddDays(-7.0);
                    break;
                case eQueryType.Last30Days:
                    _endTime = DateTime.Now.AddDays(1.0).Date;
                    _startTime = _endTime.AddDays(-30.0);
                    break;
                case eQueryType.Last90Days:
                    _endTime = DateTime.Now.AddDays(1.0).Date;
                    _startTime = _endTime.AddDays(-90.0);
                    break;
                // End is rounded to midnight after endTime's date, so the whole last day is
                // included. Start keeps its time of day.
                case eQueryType.Custom:
                    _endTime = endTime.AddDays(1.0).Date;
                    _startTime = startTime;
                    break;
            }
        }
    }
}
