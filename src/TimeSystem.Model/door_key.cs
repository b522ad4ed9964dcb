/*
 * Stores an id, a deviceid, a serial and five int values group1 through group5 as public
 * read-write properties over private fields, with no checks. The five group values are separate
 * slots rather than a collection, so each is set and read by its own name and no more than five
 * can be held.
 */
namespace TimeSystem.Model
{
    public class door_key
    {
        private int _id;
        private int _deviceid;
        private int _serial;
        /// <summary>
        /// Each group slot starts at 0 after construction, so a 0 cannot be told apart from a slot
        /// that was never assigned.
        /// </summary>
        private int _group1;
        private int _group2;
        private int _group3;
        private int _group4;
        private int _group5;

        public door_key()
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
        /// deviceid is lowercase here, but door_group and door_period spell it deviceID.
        /// </summary>
        public int deviceid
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
        public int group1
        {
            set
            {
                _group1 = value;
            }
            get
            {
                return _group1;
            }
        }
        public int group2
        {
            set
            {
                _group2 = value;
            }
            get
            {
                return _group2;
            }
        }
        public int group3
        {
            set
            {
                _group3 = value;
            }
            get
            {
                return _group3;
            }
        }
        public int group4
        {
            set
            {
                _group4 = value;
            }
            get
            {
                return _group4;
            }
        }
        public int group5
        {
            set
            {
                _group5 = value;
            }
            get
            {
                return _group5;
            }
        }
    }
}
