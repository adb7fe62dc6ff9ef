/*
 * Log database (LogDBName in App.config: beyan_log). On SQL Server: CREATE DATABASE beyan_log,
 * then run this script in it.
 * The program keeps no tables here: User.CreateSqlUser only adds each new login to it as a
 * database user (USE beyan_log EXEC sp_adduser <login>, <login>, 'db_owner').
 */
