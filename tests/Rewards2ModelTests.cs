/*
 * Checks that customers and their purchases survive a save and a reload in a second context, and
 * that invalid customers are refused with nothing written. Every test first registers the SQLite
 * provider and creates the tables.
 */
namespace Rewards2Model
{
    using System;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Xunit;

    public class Rewards2ModelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this check and the registration run before
        /// every test.
        /// </summary>
        public Rewards2ModelTests()
        {
            Assert.SkipUnless(RuntimeInformation.ProcessArchitecture == Architecture.X64, "System.Data.SQLite's native library exists for x64 only");
            SQLiteStandIn.Register();
        }

        [Fact]
        public void StoresCustomersAndPurchases()
        {
            var ann = new Customers { CustomerName = "Ann", CustomerType = CustomerTypeEnum.Employee, CustomerLocation = new Location { Telephone = "555-0100", ZIPCode = "12345" } };
            // Bob gets no location, to show how missing telephone and ZIP values read back.
            var bob = new Customers { CustomerName = "Bob", CustomerType = CustomerTypeEnum.Manager };
            ann.Purchases.Add(new Purchases { PurchaseDate = DateTime.Today, Amount = 19.99m });
            ann.Purchases.Add(new Purchases { PurchaseDate = DateTime.Today, Amount = 5.25m });
            bob.Purchases.Add(new Purchases { PurchaseDate = DateTime.Today, Amount = 7m });
            using (var context = new Rewards2ModelContainer())
            {
                context.Customers.Add(ann);
                context.Customers.Add(bob);
                context.SaveChanges();
            }
            using (var context = new Rewards2ModelContainer())
            {
                // Ids were filled in by SaveChanges. Because this context is new, Find reads from
                // the database, not from the first context's entities.
                var annRead = context.Customers.Find(ann.Id);
                var bobRead = context.Customers.Find(bob.Id);
                Assert.Equal(("Ann", CustomerTypeEnum.Employee, "555-0100", "12345"), (annRead.CustomerName, annRead.CustomerType, annRead.CustomerLocation.Telephone, annRead.CustomerLocation.ZIPCode));
                // An unset location still reads back as a Location object whose two members are
                // null.
                Assert.Equal(("Bob", CustomerTypeEnum.Manager, null, null), (bobRead.CustomerName, bobRead.CustomerType, bobRead.CustomerLocation.Telephone, bobRead.CustomerLocation.ZIPCode));
                // The amounts are sorted first, so the check does not depend on the order in which
                // purchases come back.
                Assert.Equal(new[] { 5.25m, 19.99m }, annRead.Purchases.Select(p => p.Amount).OrderBy(a => a));
                Assert.Equal(7m, bobRead.Purchases.Single().Amount);
                foreach (var customer in new[] { annRead, bobRead })
                {
                    // Each loaded purchase must point back to the same customer object and carry
                    // that customer's key.
                    Assert.All(customer.Purchases, p => Assert.Equal((customer, customer.Id), (p.Customer, p.CustomersId)));
                }
                // Raw SQL pins the stored integer for Manager in the Cust_Type column to 3.
                Assert.Equal(3, context.Database.SqlQuery<int>("SELECT Cust_Type FROM Customers WHERE Id = @p0", bob.Id).Single());
            }
        }

        /// <summary>
        /// Each row breaks exactly one rule and names the property expected in the error. The
        /// telephone has 14 characters and the ZIP 11, one more than the 13 and 10 of the created
        /// columns.
        /// </summary>
        [Theory]
        [InlineData(null, "555-0100", "12345", "CustomerName")]
        [InlineData("Ann", "555-0100-12345", "12345", "CustomerLocation.Telephone")]
        [InlineData("Ann", "555-0100", "12345-12345", "CustomerLocation.ZIPCode")]
        public void RefusesInvalidCustomers(string name, string telephone, string zip, string property)
        {
            using (var context = new Rewards2ModelContainer())
            {
                var count = context.Customers.Count();
                context.Customers.Add(new Customers { CustomerName = name, CustomerLocation = new Location { Telephone = telephone, ZIPCode = zip } });
                var error = Assert.Throws<DbEntityValidationException>(() => context.SaveChanges());
                Assert.Equal(property, error.EntityValidationErrors.Single().ValidationErrors.Single().PropertyName);
                // Validation fails before any SQL is sent. The unsaved entity stays in the
                // context, but Count queries the database, so the count is unchanged.
                Assert.Equal(count, context.Customers.Count());
            }
        }
    }
}
