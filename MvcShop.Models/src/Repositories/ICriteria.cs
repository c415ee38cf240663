/*
 * Composable query filter: a CriteriaType, an expression string and a parameter array, combined
 * through And, Or, Not and bracketed And or Or, each returning an ICriteria for chaining.
 */
namespace MvcShop.Models.Repositories
{
    using System.Linq.Expressions;


    public interface ICriteria 
    {
        CriteriaType CriteriaType {
            get;
        }
        string Expression { get; }
        CriteriaParameter[] Parameters { get; }
        
        ICriteria And(ICriteria other);

        ICriteria Or(ICriteria other);

        ICriteria Not();
        ICriteria BracketsAnd(ICriteria other);
        ICriteria BracketsOr(ICriteria other);
    }
}
