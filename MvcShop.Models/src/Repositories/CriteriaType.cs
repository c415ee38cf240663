/*
 * Values for ICriteria.CriteriaType: Expression is 0, Parameter is 1.
 */
namespace MvcShop.Models.Repositories
{
    public enum CriteriaType
    {
        Expression=0,
        Parameter
    }
}
