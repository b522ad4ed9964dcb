/*
 * Holds the settings of one segment tied to a schedule by scheduleID: a name, four DateTime
 * values, one decimal and twenty-one ints including id and scheduleID, 27 fields in all, each
 * behind a public read-write property with no logic. The class treats every int as an arbitrary
 * number with no range, so any meaning or limit lives in the code that reads them. Nothing here
 * checks that checkout follows checkin or relates aheadtime and delaytime to them.
 */
using System;

namespace TimeSystem.Model
{
    public class att_period
    {
        private int _id;
        private int _scheduleid;
        private string _name;
        /// <summary>
        /// checkin, checkout, aheadtime and delaytime are full DateTime values; nothing strips the
        /// date part, so comparisons made elsewhere see whatever date the caller stored.
        /// </summary>
        private DateTime _checkin;
        private DateTime _checkout;
        private DateTime _aheadtime;
        private DateTime _delaytime;
        /// <summary>
        /// The field and property are spelled fixdin, while the matching out value is fixedout;
        /// both names must be used exactly as they stand.
        /// </summary>
        private int _fixdin;
        private int _fixedout;
        private int _standin;
        private int _standout;
        private int _startabsence;
        private int _startnowork;
        private int _endabsence;
        private int _endnowork;
        private int _latetype;
        /// <summary>
        /// worktime is an int here, while att_month.worktime is a decimal, so copying from that
        /// type into this one needs an explicit cast.
        /// </summary>
        private int _worktime;
        private int _spanday;
        /// <summary>
        /// ConvertHour is the only decimal and the only property here starting with a capital
        /// letter; convertday next to it is an int.
        /// </summary>
        private decimal _converthour;
        private int _convertday;
        /// <summary>
        /// Each ahead and delay pair is two separate ints, and nothing enforces a link between an
        /// amount and its check value.
        /// </summary>
        private int _aheadovertime;
        private int _aheadovertimecheck;
        private int _delayovertime;
        private int _delayovertimecheck;
        private int _fixinisspan;
        private int _fixoutisspan;
        private int _isovertimeperiod;

        public att_period()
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
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }	
        public DateTime checkin
        {
            set { _checkin = value; }
            get { return _checkin; }
        }	
        public DateTime checkout
        {
            set { _checkout = value; }
            get { return _checkout; }
        }	
        public DateTime aheadtime
        {
            set { _aheadtime = value; }
            get { return _aheadtime; }
        }	
        public DateTime delaytime
        {
            set { _delaytime = value; }
            get { return _delaytime; }
        }	
        public int fixdin
        {
            set { _fixdin = value; }
            get { return _fixdin; }
        }	
        public int fixedout
        {
            set { _fixedout = value; }
            get { return _fixedout; }
        }	
        public int standin
        {
            set { _standin = value; }
            get { return _standin; }
        }	
        public int standout
        {
            set { _standout = value; }
            get { return _standout; }
        }	
        public int startabsence
        {
            set { _startabsence = value; }
            get { return _startabsence; }
        }	
        public int startnowork
        {
            set { _startnowork = value; }
            get { return _startnowork; }
        }	
        public int endabsence
        {
            set { _endabsence = value; }
            get { return _endabsence; }
        }	
        public int endnowork
        {
            set { _endnowork = value; }
            get { return _endnowork; }
        }	
        public int latetype
        {
            set { _latetype = value; }
            get { return _latetype; }
        }	
        public int worktime
        {
            set { _worktime = value; }
            get { return _worktime; }
        }	
        public int spanday
        {
            set { _spanday = value; }
            get { return _spanday; }
        }	
        public decimal ConvertHour
        {
            set { _converthour = value; }
            get { return _converthour; }
        }	
        public int convertday
        {
            set { _convertday = value; }
            get { return _convertday; }
        }	
        public int aheadovertime
        {
            set { _aheadovertime = value; }
            get { return _aheadovertime; }
        }	
        public int aheadovertimecheck
        {
            set { _aheadovertimecheck = value; }
            get { return _aheadovertimecheck; }
        }	
        public int delayovertime
        {
            set { _delayovertime = value; }
            get { return _delayovertime; }
        }	
        public int delayovertimecheck
        {
            set { _delayovertimecheck = value; }
            get { return _delayovertimecheck; }
        }	
        /// <summary>
        /// fixInIsSpan, fixOutIsSpan and isOverTimePeriod are ints, not bools, so any int value can
        /// be stored in them.
        /// </summary>
        public int fixInIsSpan
        {
            set { _fixinisspan = value; }
            get { return _fixinisspan; }
        }	
        public int fixOutIsSpan
        {
            set { _fixoutisspan = value; }
            get { return _fixoutisspan; }
        }	
        public int isOverTimePeriod
        {
            set { _isovertimeperiod = value; }
            get { return _isovertimeperiod; }
        }	
   
    }
}
