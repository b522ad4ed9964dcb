/*
 * Links a userid to a yearscheduleid under its own id, with three int properties that store and
 * return values without checks; all start at 0.
 */
namespace TimeSystem.Model
{
    public class empschedule
    {

        private int _id;
        private int _userid;
        private int _yearscheduleid;
        public empschedule()
        {
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }	
        public int yearscheduleid
        {
            set { _yearscheduleid = value; }
            get { return _yearscheduleid; }
        }	
  
    }
}
