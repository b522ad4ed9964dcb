/*
 * Groups ten values (ids, two names, two decimal limits and two int settings), each behind a
 * public property that stores and returns the value with no checks, so nothing keeps minTime at or
 * below maxTime. Property names mix casing, startName beside endname, and code that finds them by
 * exact name must use them as written.
 */
namespace TimeSystem.Model
{
    public class att_flex
    {
        private int _id;
        private int _scheduleid;
        private int _startid;
        private string _startname;
        private int _endid;
        private string _endname;
        /// <summary>
        /// maxTime and minTime are decimal while workType and ignoreTime are int; all four read 0
        /// after the empty constructor.
        /// </summary>
        private decimal _maxtime;
        private decimal _mintime;
        private int _worktype;
        private int _ignoretime;
        public att_flex()
        {
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int scheduleID
        {
            set { _scheduleid = value; }
            get { return _scheduleid; }
        }
        public int startID
        {
            set { _startid = value; }
            get { return _startid; }
        }
        public string startName
        {
            set { _startname = value; }
            get { return _startname; }
        }
        public int endID
        {
            set { _endid = value; }
            get { return _endid; }
        }
        public string endname
        {
            set { _endname = value; }
            get { return _endname; }
        }
        public decimal maxTime
        {
            set { _maxtime = value; }
            get { return _maxtime; }
        }
        public decimal minTime
        {
            set { _mintime = value; }
            get { return _mintime; }
        }
        public int workType
        {
            set { _worktype = value; }
            get { return _worktype; }
        }
        public int ignoreTime
        {
            set { _ignoretime = value; }
            get { return _ignoretime; }
        }

    }
}
