/*
 * Holds a schedule's int ID, a name, an int color value and a kind string as public read-write
 * properties over private fields, with no checks.
 */
namespace TimeSystem.Model
{
    public class att_scheduleClass
    {
        private int _scheduleid;
        private string _schedulename;
        /// <summary>
        /// color is a plain int; this class does not interpret it.
        /// </summary>
        private int _color;
        private string _schedulekind;
        public att_scheduleClass()
        {

        }
        public int scheduleID
        {
            set { _scheduleid = value; }
            get { return _scheduleid; }
        }

        public string scheduleName
        {
            set { _schedulename = value; }
            get { return _schedulename; }
        }
        public int color
        {
            set { _color = value; }
            get { return _color; }
        }
        public string scheduleKind
        {
            set { _schedulekind = value; }
            get { return _schedulekind; }
        }
   
    }
}
