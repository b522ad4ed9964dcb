/*
 * Stores one group entry with an id, an int groupSerial, a deviceID, a name and a description,
 * each as a public read-write property over a private field with no validation. GroupName and
 * GroupDes begin with capitals while the other properties do not, so code matching by exact name
 * must follow this casing.
 */
namespace TimeSystem.Model
{
    public class door_group
    {
        private int _id;
        private int _groupserial;
        private int _deviceid;
        private string _groupname;
        private string _groupdes;
        public door_group()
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
        /// groupSerial and deviceID start at 0, and nothing here makes groupSerial unique per
        /// device.
        /// </summary>
        public int groupSerial
        {
            set
            {
                _groupserial = value;
            }
            get
            {
                return _groupserial;
            }
        }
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
        public string GroupName
        {
            set
            {
                _groupname = value;
            }
            get
            {
                return _groupname;
            }
        }
        public string GroupDes
        {
            set
            {
                _groupdes = value;
            }
            get
            {
                return _groupdes;
            }
        }

    }
}
