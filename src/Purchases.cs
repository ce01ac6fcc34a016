namespace Rewards2Model
{
    using System;
    
    public class Purchases
    {
        public int Id { get; set; }
        public System.DateTime PurchaseDate { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Foreign key to Customers.Id, found by the Customers type name plus Id.
        /// </summary>
        public int CustomersId { get; set; }
    
        public virtual Customers Customer { get; set; }
    }
}
