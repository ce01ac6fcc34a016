namespace Rewards2Model
{
    using System.Collections.Generic;
    
    public class Customers
    {
        /// <summary>
        /// Purchases starts as an empty set, so new customers can add purchases without a null
        /// check; CustomerLocation starts empty, as Entity Framework requires a complex type.
        /// </summary>
        public Customers()
        {
            this.Purchases = new HashSet<Purchases>();
            this.CustomerLocation = new Location();
        }
    
        public int Id { get; set; }
        public string CustomerName { get; set; }
        public CustomerTypeEnum CustomerType { get; set; }
        public Location CustomerLocation { get; set; }


        public virtual ICollection<Purchases> Purchases { get; set; }
    }
}
