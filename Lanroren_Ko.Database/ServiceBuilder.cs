using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Lanroren_Ko.Database.Data;

namespace Lanroren_Ko.Database.Services;

public static class ServiceBuilder
{
    public static void AddDbContext(this IServiceCollection collection)
    {
        // The generic call binds to Entity Framework Core's overload, not this method; scoped
        // lifetimes give each request scope its own context.
        // The connection string is the setting ConnectionStrings:AppDB (appsettings.json, or the
        // environment variable ConnectionStrings__AppDB).
        collection.AddDbContext<AppDBContext>((provider, options) => 
            options.UseMySQL(provider.GetRequiredService<IConfiguration>().GetConnectionString("AppDB")), 
            contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
    }
}
