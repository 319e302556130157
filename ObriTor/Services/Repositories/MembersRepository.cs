using ObriTor.Models;
using Russkyc.Abstractions.Interfaces;
using System.Linq.Expressions;

namespace ObriTor.Services.Repositories;

public class MembersRepository : IRepository<Member>
{
    private List<Member> _Members;

    public MembersRepository()
    {
        _Members = new List<Member>();
    }
    public bool Add(Member item)
    {
        _Members.Add(item);
        return _Members.Contains(item);
    }

    public bool AddMultiple(ICollection<Member> item)
    {
        _Members.AddRange(item);
        foreach (var Member in item)
        {
            if (!_Members.Contains(Member))
            {
                return false;
            }
        }

        return true;
    }

    public Member Get(Expression<Func<Member, bool>> filter)
    {
        return _Members.FirstOrDefault(filter.Compile());
    }

    public ICollection<Member> GetMultiple(Expression<Func<Member, bool>> filter)
    {
        return _Members.Where(filter.Compile()).ToList();
    }

    public ICollection<Member> GetCollection()
    {
        return _Members.ToList();
    }

    public bool Update(Expression<Func<Member, bool>> filter, Expression<Func<Member, Member>> action)
    {
        throw new NotImplementedException();
    }

    public bool Delete(Expression<Func<Member, bool>> filter)
    {
        _Members.Remove(_Members.FirstOrDefault(filter.Compile()));
        return _Members.FirstOrDefault(filter.Compile()) == null;
    }
}
