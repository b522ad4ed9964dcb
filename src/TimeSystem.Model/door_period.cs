/*
 * Stores an id, a deviceID, a serial and fourteen DateTime values, w1s and w1e through w7s and
 * w7e, each as a public read-write property over a private field with no logic. The fourteen
 * values are independent: no code here relates an s value to its e partner, orders them or strips
 * their date part.
 */
using System;

namespace TimeSystem.Model
{
    public class door_period
    {

        private int _id;
        private int _deviceid;
        private int _serial;
        /// <summary>
        /// All fourteen DateTime fields begin at DateTime.MinValue, because DateTime is a value
        /// type and the constructor sets nothing; an unassigned slot therefore reads as that
        /// minimum value.
        /// </summary>
        private DateTime _w1s;
        private DateTime _w1e;
        private DateTime _w2s;
        private DateTime _w2e;
        private DateTime _w3s;
        private DateTime _w3e;
        private DateTime _w4s;
        private DateTime _w4e;
        private DateTime _w5s;
        private DateTime _w5e;
        private DateTime _w6s;
        private DateTime _w6e;
        private DateTime _w7s;
        private DateTime _w7e;
        /// <summary>
        /// Only the empty constructor exists, so a caller sets each of the fourteen times
        /// individually; there is no array or indexer to loop over them.
        /// </summary>
        public door_period()
        {

        }
        public int id
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// deviceID and serial are plain ints starting at 0; nothing here links them to door_group
        /// or door_key records with the same numbers.
        /// </summary>
        public int deviceID
        {
            set
            {
                _deviceid = value;
            }
            get
            {
                return _deviceid;
            }
        }
        public int serial
        {
            set
            {
                _serial = value;
            }
            get
            {
                return _serial;
            }
        }
        /// <summary>
        /// The getter returns a copy of the DateTime, since it is a value type, so changing the
        /// returned value never alters the stored one; only the setter does.
        /// </summary>
        public DateTime w1s
        {
            set
            {
                _w1s = value;
            }
            get
            {
                return _w1s;
            }
        }
        public DateTime w1e
        {
            set
            {
                _w1e = value;
            }
            get
            {
                return _w1e;
            }
        }
        public DateTime w2s
        {
            set
            {
                _w2s = value;
            }
            get
            {
                return _w2s;
            }
        }
        public DateTime w2e
        {
            set
            {
                _w2e = value;
            }
            get
            {
                return _w2e;
            }
        }
        public DateTime w3s
        {
            set
            {
                _w3s = value;
            }
            get
            {
                return _w3s;
            }
        }
        public DateTime w3e
        {
            set
            {
                _w3e = value;
            }
            get
            {
                return _w3e;
            }
        }
        public DateTime w4s
        {
            set
            {
                _w4s = value;
            }
            get
            {
                return _w4s;
            }
        }
        public DateTime w4e
        {
            set
            {
                _w4e = value;
            }
            get
            {
                return _w4e;
            }
        }
        public DateTime w5s
        {
            set
            {
                _w5s = value;
            }
            get
            {
                return _w5s;
            }
        }
        public DateTime w5e
        {
            set
            {
                _w5e = value;
            }
            get
            {
                return _w5e;
            }
        }
        public DateTime w6s
        {
            set
            {
                _w6s = value;
            }
            get
            {
                return _w6s;
            }
        }
        public DateTime w6e
        {
            set
            {
                _w6e = value;
            }
            get
            {
                return _w6e;
            }
        }
        public DateTime w7s
        {
            set
            {
                _w7s = value;
            }
            get
            {
                return _w7s;
            }
        }
        /// <summary>
        /// w7e is the last of the seven numbered pairs; adding another would need a new field and
        /// property, since no collection backs them.
        /// </summary>
        public DateTime w7e
        {
            set
            {
                _w7e = value;
            }
            get
            {
                return _w7e;
            }
        }
    }
}
