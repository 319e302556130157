using System.Net.Http;
using Lanroren_Ko.Database.Services;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using ObriTor.Services.App;
using ObriTor.Services.Repositories;
using ObriTor.ViewModels;

namespace ObriTor.Services.Extensions;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// The app's services, as Program joins them. The repositories hold the app's data, so there is
    /// one of each; the session and the view models are scoped, one per browser circuit, so the
    /// registration and one-time-pin pages share one UserRegistrationViewModel.
    /// </summary>
    public static IServiceCollection AddObriTorServices(this IServiceCollection services)
    {
        services.AddMudServices();
        services.AddDbContext();
        services.AddSingleton<AccountsRepository>();
        services.AddSingleton<AgentsRepository>();
        services.AddSingleton<MembersRepository>();
        services.AddSingleton<PaymentInfoRepository>();
        services.AddScoped<SessionManager>();
        services.AddScoped<LoginViewModel>();
        services.AddScoped<UserRegistrationViewModel>();
        services.AddScoped<DashboardViewModel>();
        services.AddScoped<MembershipApplicationViewModel>();
        services.AddScoped<FindAgentsViewModel>();
        services.AddScoped<PaymentsViewModel>();
        services.AddScoped<RemittancesViewModel>();
        services.AddScoped<ReferralsViewModel>();
        services.AddScoped(_ => new HttpClient());
        return services;
    }
}
