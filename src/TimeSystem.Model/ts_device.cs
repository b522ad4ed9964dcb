/*
 * Describes one device as a flat set of twenty-four values: identifiers and names, network and
 * baud-rate settings, further integer and text settings, and an update time. Each value sits in a
 * private field behind a get/set property that neither checks nor converts it, so the object
 * carries no rules of its own and any assignment order works. Readers get back exactly what was
 * last assigned.
 */
using System;

namespace TimeSystem.Model
{
    public class ts_device
    {
        /// <summary>
        /// dev_serial is an int property like the others; nothing here generates it or guarantees
        /// that it is unique.
        /// </summary>
        private int _dev_serial;
        private int _dev_type;
        private string _dev_name;
        private int _dev_code;
        private int _dev_licence;
        private string _dev_host;
        /// <summary>
        /// dev_ip holds the address as text; it is not parsed, so any string, including an empty or
        /// malformed one, is accepted.
        /// </summary>
        private string _dev_ip;
        /// <summary>
        /// dev_port and dev_baudrate are plain ints with no range enforced here, so 0 or negative
        /// values are stored as given.
        /// </summary>
        private int _dev_port;
        private int _dev_add;
        private int _dev_baudrate;
        /// <summary>
        /// dev_password is stored and returned as the same string that was assigned.
        /// </summary>
        private string _dev_password;
        private int _dev_state;
        private int _dev_jc;
        private string _dev_text;
        private string _dev_log;
        private int _dev_link;
        private int _dev_devrulezu;
        private int _dev_devrulezuc;
        private int _dev_devrulezuo;
        private int _dev_devrulezul;
        private string _dev_cs;
        private string _dev_admin;
        private string _gly_no;
        /// <summary>
        /// dev_update stays DateTime.MinValue until set, so readers see that value for a device
        /// never updated; the Kind of an assigned value is kept unchanged.
        /// </summary>
        private DateTime _dev_update;

        /// <summary>
        /// The constructor leaves every int at 0 and every string at null, so callers must set any
        /// text field before calling string methods on it.
        /// </summary>
        public ts_device()
        {
        }

        public int dev_serial
        {
            get { return _dev_serial; }
            set { _dev_serial = value; }
        }

        public int dev_type
        {
            get { return _dev_type; }
            set { _dev_type = value; }
        }

        public string dev_name
        {
            get { return _dev_name; }
            set { _dev_name = value; }
        }

        public int dev_code
        {
            get { return _dev_code; }
            set { _dev_code = value; }
        }

        public int dev_licence
        {
            get { return _dev_licence; }
            set { _dev_licence = value; }
        }

        public string dev_host
        {
            get { return _dev_host; }
            set { _dev_host = value; }
        }

        public string dev_ip
        {
            get { return _dev_ip; }
            set { _dev_ip = value; }
        }

        public int dev_port
        {
            get { return _dev_port; }
            set { _dev_port = value; }
        }

        public int dev_add
        {
            get { return _dev_add; }
            set { _dev_add = value; }
        }

        public int dev_baudrate
        {
            get { return _dev_baudrate; }
            set { _dev_baudrate = value; }
        }

        public string dev_password
        {
            get { return _dev_password; }
            set { _dev_password = value; }
        }

        public int dev_state
        {
            get { return _dev_state; }
            set { _dev_state = value; }
        }

        public int dev_jc
        {
            get { return _dev_jc; }
            set { _dev_jc = value; }
        }

        public string dev_text
        {
            get { return _dev_text; }
            set { _dev_text = value; }
        }

        public string dev_log
        {
            get { return _dev_log; }
            set { _dev_log = value; }
        }

        public int dev_link
        {
            get { return _dev_link; }
            set { _dev_link = value; }
        }

        public int dev_devrulezu
        {
            get { return _dev_devrulezu; }
            set { _dev_devrulezu = value; }
        }

        public int dev_devrulezuc
        {
            get { return _dev_devrulezuc; }
            set { _dev_devrulezuc = value; }
        }

        public int dev_devrulezuo
        {
            get { return _dev_devrulezuo; }
            set { _dev_devrulezuo = value; }
        }

        public int dev_devrulezul
        {
            get { return _dev_devrulezul; }
            set { _dev_devrulezul = value; }
        }

        public string dev_cs
        {
            get { return _dev_cs; }
            set { _dev_cs = value; }
        }

        public string dev_admin
        {
            get { return _dev_admin; }
            set { _dev_admin = value; }
        }

        public string gly_no
        {
            get { return _gly_no; }
            set { _gly_no = value; }
        }

        public DateTime dev_update
        {
            get { return _dev_update; }
            set { _dev_update = value; }
        }
    }
}
