// Replacement for the maker's DataAccess: the users of src/Schema.sql through the provider that App.config registers.
using System.Collections.Generic;
using System.Data.Common;
using DataAccess.Enums;

namespace DataAccess.Enums
{
    public enum E_UserSystem { Publicator }

    public enum E_VisibleLanguage { Russian, English }
}

namespace DataAccess.Entities
{
    public class User
    {
        public int Id { get; set; }
        public E_UserSystem UserSystem { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public int Rights { get; set; }
    }

    public static class MethodicConstructorDB
    {
        private const string UsersOfSystem = "select id, user_system, login, password, rights from users where user_system = @p0";
        private static DbProviderFactory factory;
        private static string connectionString;

        public static void Initialize(string dbConnectionString, string providerName)
        {
            factory = DbProviderFactories.GetFactory(providerName);
            connectionString = dbConnectionString;
            Open().Dispose();
        }

        public static User FindUser(E_UserSystem system, string login, string password)
        {
            List<User> users = ReadUsers(UsersOfSystem + " and login = @p1 and password = @p2", (int)system, login, password);
            return users.Count > 0 ? users[0] : null;
        }

        public static List<User> GetUsers(E_UserSystem system)
        {
            return ReadUsers(UsersOfSystem + " order by login", (int)system);
        }

        public static void SaveUser(User user)
        {
            using (DbConnection connection = Open())
            {
                if (user.Id == 0)
                    user.Id = (int)Command(connection, "insert into users (user_system, login, password, rights) values (@p0, @p1, @p2, @p3) returning id",
                        (int)user.UserSystem, user.Login, user.Password, user.Rights).ExecuteScalar();
                else
                    Command(connection, "update users set user_system = @p0, login = @p1, password = @p2, rights = @p3 where id = @p4",
                        (int)user.UserSystem, user.Login, user.Password, user.Rights, user.Id).ExecuteNonQuery();
            }
        }

        private static List<User> ReadUsers(string sql, params object[] values)
        {
            var users = new List<User>();
            using (DbConnection connection = Open())
            using (DbDataReader reader = Command(connection, sql, values).ExecuteReader())
                while (reader.Read())
                    users.Add(new User { Id = reader.GetInt32(0), UserSystem = (E_UserSystem)reader.GetInt32(1), Login = reader.GetString(2), Password = reader.GetString(3), Rights = reader.GetInt32(4) });
            return users;
        }

        private static DbConnection Open()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand Command(DbConnection connection, string sql, params object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "p" + i;
                parameter.Value = values[i];
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
