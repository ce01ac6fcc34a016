/*
 * Saves one customer built from the command line, with its purchases, then reopens the database
 * and prints every stored customer, ordered by Id, with its purchases. For example, arguments Ann
 * Employee 555-0100 12345 19.99 5.25 store Ann as an Employee with two purchases.
 */
namespace Rewards2Model
{
    using System;
    using System.Globalization;
    using System.Linq;

    public static class Program
    {
        public static void Main(string[] args)
        {
            // Must run before the first context is made, because it registers the SQLite provider
            // and creates both tables if they are absent.
            SQLiteStandIn.Register();
            using (var context = new Rewards2ModelContainer())
            {
                var customer = new Customers
                {
                    CustomerName = args[0],
                    CustomerType = (CustomerTypeEnum)Enum.Parse(typeof(CustomerTypeEnum), args[1]),
                    CustomerLocation = new Location { Telephone = args[2], ZIPCode = args[3] },
                };
                // Arguments after the fourth are amounts, parsed with the invariant culture, so
                // 19.99 uses a dot.
                foreach (var amount in args.Skip(4))
                {
                    customer.Purchases.Add(new Purchases { PurchaseDate = DateTime.Now, Amount = decimal.Parse(amount, CultureInfo.InvariantCulture) });
                }
                context.Customers.Add(customer);
                context.SaveChanges();
            }
            // A fresh context tracks nothing, so the listing is read back from the database.
            using (var context = new Rewards2ModelContainer())
            {
                foreach (var customer in context.Customers.Include("Purchases").OrderBy(c => c.Id))
                {
                    Console.WriteLine("{0} {1} {2} {3} {4}", customer.Id, customer.CustomerName, customer.CustomerType, customer.CustomerLocation.Telephone, customer.CustomerLocation.ZIPCode);
                    foreach (var purchase in customer.Purchases)
                    {
                        Console.WriteLine("  {0:u} {1}", purchase.PurchaseDate, purchase.Amount);
                    }
                }
            }
        }
    }
}
