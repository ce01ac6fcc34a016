/*
 * Telephone and ZIP code as a complex type, stored in the owning entity's table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Rewards2Model
{
    [ComplexType]
    public class Location
    {
        public string ZIPCode { get; set; }
        public string Telephone { get; set; }

        public Location()
        {

        }
    }
}
