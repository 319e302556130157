/*
 * Keeps accounts in an in-memory list seeded at construction and answers lookups with filters
 * given as expression trees, each compiled to a delegate on every call. Nothing is persisted, so
 * added or removed accounts last only as long as this instance. UserRegistrationViewModel checks
 * this list, alongside the database, when testing whether a username is taken.
 */
using Microsoft.Extensions.Configuration;
using ObriTor.Models;
using Russkyc.Abstractions.Interfaces;
using System.Linq.Expressions;

namespace ObriTor.Services.Repositories;

public class AccountsRepository : IRepository<Account>
{
    private List<Account> _accounts;

    /// <summary>
    /// Seeds four accounts: an inactive member, an active member, an active admin and an active
    /// agent; the admin password comes from the Accounts:AdminPassword configuration key and is
    /// null if that key is absent.
    /// </summary>
    public AccountsRepository(IConfiguration configuration)
    {
        _accounts = new List<Account>()
        {
            new()
            {
                Username = "inactive",
                Password = "inactive",
                Status = Models.Enums.MembershipStatus.Inactive,
                Type = Models.Enums.AccountType.Member
            },
            new()
            {
                Username = "user",
                Password = "user",
                Status = Models.Enums.MembershipStatus.Active,
                Type = Models.Enums.AccountType.Member
            },
            new()
            {
                Username = "admin",
                Password = configuration["Accounts:AdminPassword"],
                Status = Models.Enums.MembershipStatus.Active,
                Type = Models.Enums.AccountType.Admin
            },
            new()
            {
                Username = "agent",
                Password = "agent",
                Status = Models.Enums.MembershipStatus.Active,
                Type = Models.Enums.AccountType.Agent
            }
        };
    }
    public bool Add(Account item)
    {
        _accounts.Add(item);
        return _accounts.Contains(item);
    }

    public bool AddMultiple(ICollection<Account> item)
    {
        _accounts.AddRange(item);
        foreach (var account in item)
        {
            if (!_accounts.Contains(account))
            {
                return false;
            }
        }

        return true;
    }

    public Account Get(Expression<Func<Account, bool>> filter)
    {
        return _accounts.FirstOrDefault(filter.Compile());
    }

    public ICollection<Account> GetMultiple(Expression<Func<Account, bool>> filter)
    {
        return _accounts.Where(filter.Compile()).ToList();
    }

    public ICollection<Account> GetCollection()
    {
        return _accounts.ToList();
    }

    public bool Update(Expression<Func<Account, bool>> filter, Expression<Func<Account, Account>> action)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Removes only the first match; it returns true when no match remains, so it is also true when
    /// nothing matched at all, and false if a second match exists.
    /// </summary>
    public bool Delete(Expression<Func<Account, bool>> filter)
    {
        _accounts.Remove(_accounts.FirstOrDefault(filter.Compile()));
        return _accounts.FirstOrDefault(filter.Compile()) == null;
    }
}
