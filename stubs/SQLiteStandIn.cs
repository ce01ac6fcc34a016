// Stand-in for SQL Server, the real host, which can't be had here: registers System.Data.SQLite and
// creates the tables that Entity Framework would make on SQL Server, since that provider makes none.
namespace Rewards2Model
{
    using System.Data.Common;
    using System.Data.SQLite;

    public static class SQLiteStandIn
    {
        public static void Register()
        {
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
            using (var context = new Rewards2ModelContainer())
            {
                context.Database.ExecuteSqlCommand(
                    "CREATE TABLE IF NOT EXISTS Customers (Id INTEGER PRIMARY KEY AUTOINCREMENT, Cust_Name nvarchar NOT NULL, " +
                    "Cust_Type int, Cust_Telephone nvarchar(13), Cust_ZIP nvarchar(10));" +
                    "CREATE TABLE IF NOT EXISTS Purchases (Id INTEGER PRIMARY KEY AUTOINCREMENT, PurchaseDate datetime NOT NULL, " +
                    "Amount decimal(18,2) NOT NULL, CustomersId int NOT NULL REFERENCES Customers(Id) ON DELETE CASCADE);");
            }
        }
    }
}
