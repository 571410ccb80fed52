/*
 * Reads, creates, renames and deletes package rows in the AiDb database. Each method opens its own
 * connection through SqlCommandFactory.GetDatabase and closes it when done, so the calls share no
 * state and can run in any order. The queries name the table with the #_Schema_User_# placeholder,
 * which the command factory replaces with the configured schema user.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using DM.Library.Domain;

namespace DM.Library.DataAccess.Adapter
{
    /// <summary>
    /// Packages, the named groups that scripts are sorted into.
    /// </summary>
    public static class DispatchMessageAdapter
    {
        /// <summary>All packages, by name.</summary>
        public static List<Package> GetPackages()
        {
            var packages = new List<Package>();
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            using (DbCommand command = SqlCommandFactory.CreateCommand(db, "SELECT [Id], [Name] FROM [#_Schema_User_#].[Package] ORDER BY [Name]"))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Convert.ToInt64 accepts the Id in whatever integer type the provider
                    // returns, and a NULL name becomes null through the as cast.
                    packages.Add(new Package { Id = Convert.ToInt64(reader[0]), Name = reader[1] as string });
                }
            }
            return packages;
        }

        public static Package CreatePackage(string name)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // Insert runs the INSERT and then its identity read on this same connection, so
                // the returned Id belongs to this new row.
                long id = SqlCommandFactory.Insert(db, "INSERT INTO [#_Schema_User_#].[Package] ([Name]) VALUES (@name)", "@name", name);
                return new Package { Id = id, Name = name };
            }
        }

        /// <summary>Stores the package's name.</summary>
        public static void SetPackage(Package package)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                SqlCommandFactory.ExecuteNonQuery(db, "UPDATE [#_Schema_User_#].[Package] SET [Name] = @name WHERE [Id] = @id",
                    "@name", package.Name, "@id", package.Id);
            }
        }

        /// <summary>Deletes the package; its scripts become unassigned.</summary>
        public static void DeletePackage(Package package)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // Scripts are detached before the package row is deleted, so no script keeps the
                // Id of a package that no longer exists.
                SqlCommandFactory.ExecuteNonQuery(db, "UPDATE [#_Schema_User_#].[DispatchMessageType] SET [PackageId] = NULL WHERE [PackageId] = @id", "@id", package.Id);
                SqlCommandFactory.ExecuteNonQuery(db, "DELETE FROM [#_Schema_User_#].[Package] WHERE [Id] = @id", "@id", package.Id);
            }
        }
    }
}
