/*
 * Customer categories, stored as their int values in Cust_Type.
 */
namespace Rewards2Model
{
    public enum CustomerTypeEnum : int
    {
        Standard = 0,
        SpecialDiscount = 1,
        Employee = 2,
        Manager = 3,
    }
}
