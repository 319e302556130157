// Stand-in for the Russkyc.Abstractions package, which NuGet does not serve here: the repository
// interface with the members this project's repositories implement.
using System.Linq.Expressions;

namespace Russkyc.Abstractions.Interfaces
{
    public interface IRepository<T>
    {
        bool Add(T item);
        bool AddMultiple(ICollection<T> item);
        T Get(Expression<Func<T, bool>> filter);
        ICollection<T> GetMultiple(Expression<Func<T, bool>> filter);
        ICollection<T> GetCollection();
        bool Update(Expression<Func<T, bool>> filter, Expression<Func<T, T>> action);
        bool Delete(Expression<Func<T, bool>> filter);
    }
}
