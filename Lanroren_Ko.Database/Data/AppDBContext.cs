/*
 * Entity Framework context over the app's database, exposing stored accounts as a queryable set.
 */
using Lanroren_Ko.Core.Entities;
using Microsoft.EntityFrameworkCore;

namespace Lanroren_Ko.Database.Data;

public class AppDBContext : DbContext
{
    public AppDBContext(DbContextOptions<AppDBContext> options) : base(options)
    {
    }

    public DbSet<Account> Accounts { get; set; }
}
