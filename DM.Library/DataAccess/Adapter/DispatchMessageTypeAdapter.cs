/*
 * Stores scripts (DispatchMessageType rows) and their text versions (DispatchMessageScript rows)
 * in AiDb, and reads them back joined as one script with one chosen version per result. The
 * development reads pick the version with the highest Id, and the running read picks the version
 * flagged IsActive 1. Publish and Revert move the flag and the text between those two versions.
 * Each public method opens and disposes its own connection, so the only state between calls is
 * what the database holds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using DM.Library.Domain;

namespace DM.Library.DataAccess.Adapter
{
    /// <summary>
    /// Scripts and their stored versions. A script's development script is its newest version;
    /// its running (production) script is the version with IsActive 1.
    /// </summary>
    public static class DispatchMessageTypeAdapter
    {
        /// <summary>
        /// Columns 0 to 7 come from the script and 8 to 11 from a version, and ReadTypes reads them
        /// by these positions, so any change to this list must be matched there. The inner join
        /// leaves out scripts that have no version.
        /// </summary>
        private const string SelectTypes =
            "SELECT t.[Id], t.[Name], t.[Description], t.[MessageType], t.[Configuration], t.[Active], t.[IsSyncMessage], t.[PackageId], " +
            "s.[Id], s.[Version], s.[Script], s.[IsActive] " +
            "FROM [#_Schema_User_#].[DispatchMessageType] t " +
            "INNER JOIN [#_Schema_User_#].[DispatchMessageScript] s ON s.[DispatchMessageTypeId] = t.[Id] ";

        /// <summary>
        /// Keeps, for each script t, only its version with the highest Id, so each script yields
        /// one row; with versions 7 and 9 it keeps 9.
        /// </summary>
        private const string NewestVersion =
            "s.[Id] = (SELECT MAX(v.[Id]) FROM [#_Schema_User_#].[DispatchMessageScript] v WHERE v.[DispatchMessageTypeId] = t.[Id]) ";

        public static List<DispatchMessageType> GetDevelopmentScripts()
        {
            return ReadTypes("WHERE " + NewestVersion + "ORDER BY t.[Name]");
        }

        public static List<DispatchMessageType> GetRunningScripts()
        {
            // A script with no version flagged 1, such as one never published, does not appear in
            // this list.
            return ReadTypes("WHERE s.[IsActive] = 1 ORDER BY t.[Name]");
        }

        /// <summary>The development script of that name, or null.</summary>
        public static DispatchMessageType Get(string name)
        {
            // Names are matched exactly, and the newest-version filter leaves at most one row per
            // script, so the first row is the answer.
            List<DispatchMessageType> found = ReadTypes("WHERE t.[Name] = @name AND " + NewestVersion, "@name", name);
            return found.Count == 0 ? null : found[0];
        }

        public static bool NameExists(string name)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // Counts script rows only, so a name counts as taken even when its script has no
                // versions.
                return Convert.ToInt64(SqlCommandFactory.ExecuteScalar(db,
                    "SELECT COUNT(*) FROM [#_Schema_User_#].[DispatchMessageType] WHERE [Name] = @name", "@name", name)) > 0;
            }
        }

        /// <summary>
        /// A new script (Id 0) is inserted with its first version (Script, Version, IsActive) and
        /// gets its Id and DispatchMessageScriptId; otherwise the script's own columns are updated.
        /// </summary>
        public static void Save(DispatchMessageType script)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // The same name, value pairs serve both the INSERT and the UPDATE; a null
                // Description, Configuration or PackageId is written as NULL.
                object[] values =
                {
                    "@name", script.Name, "@description", script.Description, "@messageType", script.MessageType,
                    "@configuration", script.Configuration, "@active", script.Active, "@isSyncMessage", script.IsSyncMessage,
                    "@packageId", script.PackageId, "@id", script.Id
                };
                if (script.Id == 0)
                {
                    // The new Id must be set on the script before the version is built, because
                    // the version row refers to it through DispatchMessageTypeId.
                    script.Id = SqlCommandFactory.Insert(db,
                        "INSERT INTO [#_Schema_User_#].[DispatchMessageType] ([Name], [Description], [MessageType], [Configuration], [Active], [IsSyncMessage], [PackageId]) " +
                        "VALUES (@name, @description, @messageType, @configuration, @active, @isSyncMessage, @packageId)", values);
                    // This runs on the same connection, so the identity that Insert reads belongs
                    // to the version row; that Id is kept on the script so later
                    // UpdateScriptVersion calls can address it.
                    script.DispatchMessageScriptId = InsertVersion(db, new DispatchMessageScript
                    {
                        DispatchMessageTypeId = script.Id,
                        Version = script.Version,
                        Script = script.Script,
                        CreateTime = DateTime.UtcNow,
                        IsActive = script.IsActive
                    });
                }
                else
                {
                    // Only the script's own columns change here; Script, Version and IsActive live
                    // in the version rows and are written by the other methods.
                    SqlCommandFactory.ExecuteNonQuery(db,
                        "UPDATE [#_Schema_User_#].[DispatchMessageType] SET [Name] = @name, [Description] = @description, [MessageType] = @messageType, " +
                        "[Configuration] = @configuration, [Active] = @active, [IsSyncMessage] = @isSyncMessage, [PackageId] = @packageId WHERE [Id] = @id", values);
                }
            }
        }

        /// <summary>Stores a new version of a script and returns its id.</summary>
        public static long SaveNewScriptVersion(DispatchMessageScript scriptVersion)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                return InsertVersion(db, scriptVersion);
            }
        }

        /// <summary>Writes the script's text into its version DispatchMessageScriptId.</summary>
        public static void UpdateScriptVersion(DispatchMessageType script)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // Overwrites the text of that version in place; no new version row is made and its
                // IsActive flag stays as it was.
                SqlCommandFactory.ExecuteNonQuery(db, "UPDATE [#_Schema_User_#].[DispatchMessageScript] SET [Script] = @script WHERE [Id] = @id",
                    "@script", script.Script, "@id", script.DispatchMessageScriptId);
            }
        }

        /// <summary>Gives the development version the text of its script's production version.</summary>
        public static void Revert(long scriptVersionId)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // Joins the given version d to the version p of the same script that has IsActive
                // 1. With versions 7 (active) and 9, Revert(9) reads the text of 7.
                object production = SqlCommandFactory.ExecuteScalar(db,
                    "SELECT p.[Script] FROM [#_Schema_User_#].[DispatchMessageScript] p " +
                    "INNER JOIN [#_Schema_User_#].[DispatchMessageScript] d ON d.[DispatchMessageTypeId] = p.[DispatchMessageTypeId] " +
                    "WHERE d.[Id] = @id AND p.[IsActive] = 1", "@id", scriptVersionId);
                // ExecuteScalar returns null when no row matched, meaning the script has no
                // production version or the id is unknown; in that case nothing changes.
                if (production != null)
                {
                    SqlCommandFactory.ExecuteNonQuery(db, "UPDATE [#_Schema_User_#].[DispatchMessageScript] SET [Script] = @script WHERE [Id] = @id",
                        "@script", production, "@id", scriptVersionId);
                }
            }
        }

        /// <summary>Makes the script's newest (development) version its production version.</summary>
        public static void Publish(DispatchMessageType script)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                object newest = SqlCommandFactory.ExecuteScalar(db,
                    "SELECT MAX([Id]) FROM [#_Schema_User_#].[DispatchMessageScript] WHERE [DispatchMessageTypeId] = @typeId", "@typeId", script.Id);
                // A single statement flags the newest version 1 and every other version of the
                // script 0, leaving one production version. With versions 7 (active) and 9, it
                // sets 9 to 1 and 7 to 0.
                SqlCommandFactory.ExecuteNonQuery(db,
                    "UPDATE [#_Schema_User_#].[DispatchMessageScript] SET [IsActive] = CASE WHEN [Id] = @id THEN 1 ELSE 0 END WHERE [DispatchMessageTypeId] = @typeId",
                    "@id", newest, "@typeId", script.Id);
            }
        }

        /// <summary>The stored versions of a script, newest first.</summary>
        public static List<DispatchMessageScript> GetScriptVersions(long dispatchMessageTypeId)
        {
            // Ordering by Id descending puts first the version that the development reads return.
            var versions = new List<DispatchMessageScript>();
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            using (DbCommand command = SqlCommandFactory.CreateCommand(db,
                "SELECT [Id], [DispatchMessageTypeId], [Version], [Script], [CreateTime], [IsActive] FROM [#_Schema_User_#].[DispatchMessageScript] " +
                "WHERE [DispatchMessageTypeId] = @typeId ORDER BY [Id] DESC", "@typeId", dispatchMessageTypeId))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    versions.Add(new DispatchMessageScript
                    {
                        Id = Convert.ToInt64(reader[0]),
                        DispatchMessageTypeId = Convert.ToInt64(reader[1]),
                        Version = Convert.ToInt32(reader[2]),
                        Script = reader[3] as string,
                        CreateTime = Convert.ToDateTime(reader[4]),
                        IsActive = Convert.ToInt32(reader[5])
                    });
                }
            }
            return versions;
        }

        /// <summary>Deletes the script and all its versions.</summary>
        public static void Delete(long id)
        {
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            {
                // Versions are deleted before the script row, so no version is ever left pointing
                // at a missing script.
                SqlCommandFactory.ExecuteNonQuery(db, "DELETE FROM [#_Schema_User_#].[DispatchMessageScript] WHERE [DispatchMessageTypeId] = @id", "@id", id);
                SqlCommandFactory.ExecuteNonQuery(db, "DELETE FROM [#_Schema_User_#].[DispatchMessageType] WHERE [Id] = @id", "@id", id);
            }
        }

        private static long InsertVersion(Database db, DispatchMessageScript version)
        {
            // The caller passes its connection in, so Insert's identity read follows this INSERT
            // on that same connection.
            return SqlCommandFactory.Insert(db,
                "INSERT INTO [#_Schema_User_#].[DispatchMessageScript] ([DispatchMessageTypeId], [Version], [Script], [CreateTime], [IsActive]) " +
                "VALUES (@typeId, @version, @script, @createTime, @isActive)",
                "@typeId", version.DispatchMessageTypeId, "@version", version.Version, "@script", version.Script,
                "@createTime", version.CreateTime, "@isActive", version.IsActive);
        }

        /// <summary>
        /// Appends the given WHERE and ORDER BY text to SelectTypes and passes nameValuePairs
        /// straight to CreateCommand. No match gives an empty list, not null.
        /// </summary>
        private static List<DispatchMessageType> ReadTypes(string where, params object[] nameValuePairs)
        {
            var types = new List<DispatchMessageType>();
            using (Database db = SqlCommandFactory.GetDatabase("AiDb"))
            using (DbCommand command = SqlCommandFactory.CreateCommand(db, SelectTypes + where, nameValuePairs))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    types.Add(new DispatchMessageType
                    {
                        Id = Convert.ToInt64(reader[0]),
                        Name = reader[1] as string,
                        Description = reader[2] as string,
                        MessageType = reader[3] as string,
                        Configuration = reader[4] as string,
                        Active = Convert.ToBoolean(reader[5]),
                        IsSyncMessage = Convert.ToBoolean(reader[6]),
                        PackageId = reader.IsDBNull(7) ? (long?)null : Convert.ToInt64(reader[7]),
                        DispatchMessageScriptId = Convert.ToInt64(reader[8]),
                        Version = Convert.ToInt32(reader[9]),
                        Script = reader[10] as string,
                        IsActive = Convert.ToInt32(reader[11])
                    });
                }
            }
            return types;
        }
    }
}
