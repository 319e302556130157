/*
 * Keeps submitted Member objects in a list that starts empty; MembershipApplicationViewModel adds
 * to it when an application passes step 5. Data lives only as long as this instance.
 */
using ObriTor.Models;
using Russkyc.Abstractions.Interfaces;
using System.Linq.Expressions;

namespace ObriTor.Services.Repositories;

public class MembersRepository : IRepository<Member>
{
    private List<Member> _members;

    public MembersRepository()
    {
        _members = new List<Member>();
    }
    public bool Add(Member item)
    {
        _members.Add(item);
        return _members.Contains(item);
    }

    public bool AddMultiple(ICollection<Member> item)
    {
        _members.AddRange(item);
        foreach (var member in item)
        {
            if (!_members.Contains(member))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Compiles the filter on each call and returns the first match in insertion order, or null.
    /// </summary>
    public Member Get(Expression<Func<Member, bool>> filter)
    {
        return _members.FirstOrDefault(filter.Compile());
    }

    public ICollection<Member> GetMultiple(Expression<Func<Member, bool>> filter)
    {
        return _members.Where(filter.Compile()).ToList();
    }

    public ICollection<Member> GetCollection()
    {
        return _members.ToList();
    }

    public bool Update(Expression<Func<Member, bool>> filter, Expression<Func<Member, Member>> action)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Removes the first match only; the result is true once no match remains, including when none
    /// matched at the start.
    /// </summary>
    public bool Delete(Expression<Func<Member, bool>> filter)
    {
        _members.Remove(_members.FirstOrDefault(filter.Compile()));
        return _members.FirstOrDefault(filter.Compile()) == null;
    }
}
