/*
 * Runs DDL, inserts, an update and queries through OleDbHelper against the default data.mdb file.
 */
using System.IO;
using Xunit;

public class OleDbHelperTests
{
    [Fact]
    public void HelperRunsSqlOnTheDefaultDatabase()
    {
        // Deleting the file first lets the create table run on a fresh database.
        File.Delete("data.mdb");
        OleDbHelper db = new OleDbHelper();
        db.ExecuteUpdate("create table Pages (Url text, Total int)");
        Assert.True(db.ExecuteUpdate("insert into Pages values ('a', 120)"));
        Assert.True(db.ExecuteUpdate("insert into Pages values ('b', 40)"));
        // An update that matches no row returns false.
        Assert.False(db.ExecuteUpdate("update Pages set Total = 0 where Url = 'none'"));
        Assert.Equal(2, db.QueryDataSet("select * from Pages").Tables[0].Rows.Count);
        Assert.True(db.IsQueryEmpty("select * from Pages where Total > 500"));
        Assert.False(db.IsQueryEmpty("select * from Pages where Total > 100"));
        Assert.True(File.Exists("data.mdb"));
    }
}
