/*
 * Keeps agents in an in-memory list seeded with two entries and serves filtered reads, adds and
 * deletes over it; filters are expression trees compiled to delegates on each call, and read
 * methods return new lists holding the same Agent objects.
 */
using ObriTor.Models;
using Russkyc.Abstractions.Interfaces;
using System.Linq.Expressions;

namespace ObriTor.Services.Repositories;

public class AgentsRepository : IRepository<Agent>
{
    private List<Agent> _agents;

    public AgentsRepository()
    {
        // Both seed agents have 11 years employed, salary 143000 and rating 5; unlike the
        // view-model test data, each also has an Area.
        _agents = new List<Agent>()
        {
            new()
            {
                Name = "Dana Reyes",
                Area = "Legazpi",
                Position = "Product Manager",
                YearsEmployed = 11,
                Salary = 143000,
                Rating = 5
            },
            new()
            {
                Name = "Sam Reyes",
                Position = "Cpa",
                Area = "Sto. Domingo",
                YearsEmployed = 11,
                Salary = 143000,
                Rating = 5
            }
        };
    }
    public bool Add(Agent item)
    {
        _agents.Add(item);
        return _agents.Contains(item);
    }

    /// <summary>
    /// Adds the whole collection first, then returns false at the first item not found; a null
    /// collection makes AddRange throw.
    /// </summary>
    public bool AddMultiple(ICollection<Agent> item)
    {
        _agents.AddRange(item);
        foreach (var agent in item )
        {
            if (!_agents.Contains(agent))
            {
                return false;
            }
        }

        return true;
    }

    public Agent Get(Expression<Func<Agent, bool>> filter)
    {
        return _agents.FirstOrDefault(filter.Compile());
    }

    public ICollection<Agent> GetMultiple(Expression<Func<Agent, bool>> filter)
    {
        return _agents.Where(filter.Compile()).ToList();
    }

    public ICollection<Agent> GetCollection()
    {
        return _agents.ToList();
    }

    public bool Update(Expression<Func<Agent, bool>> filter, Expression<Func<Agent, Agent>> action)
    {
        throw new NotImplementedException();
    }

    public bool Delete(Expression<Func<Agent, bool>> filter)
    {
        _agents.Remove(_agents.FirstOrDefault(filter.Compile()));
        return _agents.FirstOrDefault(filter.Compile()) == null;
    }
}
