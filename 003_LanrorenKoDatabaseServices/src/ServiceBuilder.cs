using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Lanroren_Ko.Database.Data;

namespace Lanroren_Ko.Database.Services;

public static class ServiceBuilder
{
    public static void AddDbContext(this IServiceCollection collection)
    {
        // The generic call binds to Entity Framework Core's overload, not this method; scoped
        // lifetimes give each request scope its own context.
        collection.AddDbContext<AppDBContext>(options => 
            options.UseMySQL("Server=db4free.net;Port=3306;Database=grwisedb;Uid=appuser;Pwd=<PASSWORD>;"), 
            contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
    }
}
