/*
 * Holds compile-time string constants for the run mode, the database name, product display names,
 * the bundled SQL script name, the SQLite folder and file names, and the generated connection
 * config file name.
 */
namespace ACCDAL
{
    public static class Config
    {
        public const string GMode = "S";
        public const string GDataBaseName = "i-FreelancerACC4-0001";
        public const string GProductName = "DorneVex 會計總帳系統 4.0";

        public const string EProductName = "DorneVex ACC 4.0 EDU";
        public const string GDataSourceFileNameB = "ACCDBAccess.iF-ACC4EDU-SQLite.sql";
        public const string GSqliteFolderName = "QA4ED";
        public const string GSqliteFileName = "jalroNexAcc4";

        public const string GGeneratedConfigFileName = "SQLConnection.config";

        public const string GQBossProduct = "會計總帳教育版 4.0 ";
    }
}
