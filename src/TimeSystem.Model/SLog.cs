/*
 * Holds one log entry as plain data: eight private fields, each behind a get/set property that
 * stores and returns the value unchanged, with no checks or shared state, so callers may fill and
 * read it in any order.
 */
using System;

namespace TimeSystem.Model
{
    public class SLog
    {
        private int _id;
        private int _deviceid;
        private int _machineno;
        private int _senrollno;
        private int _genrollno;
        private int _manipulation;
        private int _backno;
        private DateTime _logtime;

        /// <summary>
        /// The empty constructor leaves every int at 0 and LogTime at DateTime.MinValue until a
        /// caller sets them.
        /// </summary>
        public SLog()
        {
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int deviceid
        {
            get { return _deviceid; }
            set { _deviceid = value; }
        }

        public int MachineNo
        {
            get { return _machineno; }
            set { _machineno = value; }
        }

        public int SEnrollNo
        {
            get { return _senrollno; }
            set { _senrollno = value; }
        }

        public int GEnrollNo
        {
            get { return _genrollno; }
            set { _genrollno = value; }
        }

        public int Manipulation
        {
            get { return _manipulation; }
            set { _manipulation = value; }
        }

        public int BackNo
        {
            get { return _backno; }
            set { _backno = value; }
        }

        /// <summary>
        /// LogTime keeps whatever DateTimeKind it is given; nothing here converts between local
        /// time and UTC.
        /// </summary>
        public DateTime LogTime
        {
            get { return _logtime; }
            set { _logtime = value; }
        }
    }
}
