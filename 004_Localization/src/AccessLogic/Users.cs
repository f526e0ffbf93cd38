using System;
using System.Collections;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace AccessLogic
{
    /// <summary>
    /// The application's users (table Users) and the one logged in. Passwords are kept as SHA-256 (hex).
    /// </summary>
    public partial class Users
    {
        private readonly AccessTrack acTrack;

        public Users(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>Logged-in user.</summary>
        public string IdUser { get; set; }
        public string Login { get; set; }
        /// <summary>Role of the logged-in user (the administrator role is d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d).</summary>
        public string IdRoles { get; set; }
        /// <summary>Functions the logged-in user's role may use: idFunctions → name.</summary>
        public Hashtable FunctionsRoles { get; set; }

        /// <summary>
        /// The user with this login and password: [idUsers, idEmployees, name, username, active, enable,
        /// changePasswordNextLogin, idRoles]; no row when the login or the password is wrong.
        /// </summary>
        public DataTable GetUsers(string login, string password)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT u.idUsers, u.idEmployees, u.name, u.username, u.active, u.enable, u.changePasswordNextLogin, " +
                "(SELECT ur.idRoles FROM UsersRoles ur WHERE ur.idUsers = u.idUsers LIMIT 1) AS idRoles " +
                "FROM Users u WHERE u.username = @p0 AND u.password = @p1", login, HashPassword(password));
        }

        /// <summary>The user with this login, for a login already checked by the directory (Active Directory).</summary>
        public DataTable GetUsersAD(string login)
        {
            return this.acTrack.DataLayer.ExecuteQuery(
                "SELECT u.idUsers, u.idEmployees, u.name, u.username, u.active, u.enable, u.changePasswordNextLogin, " +
                "(SELECT ur.idRoles FROM UsersRoles ur WHERE ur.idUsers = u.idUsers LIMIT 1) AS idRoles " +
                "FROM Users u WHERE u.username = @p0", login);
        }

        /// <summary>How a password is stored in Users.password.</summary>
        internal static string HashPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
