/*
 * Holds one user entry of four values, id, username, password and authority, each kept in a
 * private field and returned exactly as assigned, with the strings null until set.
 */
namespace TimeSystem.Model
{
    public class systemUser
    {
        private int _id;
        private string _username;
        private string _password;
        private string _authority;

        public systemUser()
        {
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// authority is a plain string with no format enforced here.
        /// </summary>
        public string authority
        {
            get { return _authority; }
            set { _authority = value; }
        }
    }
}
