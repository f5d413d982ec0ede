// Stand-in for DotNet.Utilities.CurrentDbHelper, written from this code's calls: a database helper of the given
// kind over the given connection (DbHelperFactory's).

namespace DotNet.Utilities
{
    public static class CurrentDbHelper
    {
        public static IDbHelper New(CurrentDbType dbType, string connectionString)
        {
            return DbHelperFactory.GetHelper(dbType, connectionString);
        }
    }
}
