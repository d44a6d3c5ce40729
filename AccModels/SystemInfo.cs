/*
 * Holds five strings for a user system value, a database name, a user, a password and a language.
 * Each property writes and returns its private field unchanged, so all start null, and the
 * password is held as a plain string like the others.
 */
namespace AccModels
{
    public class SystemInfo
    {
        private string UserSys;
        private string Database;
        private string User;
        private string Password;
        private string Language;

        public string usersys
        {
            set { UserSys = value; }
            get { return UserSys; }
        }
    
        public string database
        {
            set { Database = value; }
            get { return Database; }
        }
    
        public string user
        {
            set { User = value; }
            get { return User; }
        }

        public string password
        {
            set { Password = value; }
            get { return Password; }
        }

        public string language
        {
            set { Language = value; }
            get { return Language; }
        }
    }
}
