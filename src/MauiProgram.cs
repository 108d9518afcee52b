/*
 * Sets up the MAUI app and its dependency-injection container, the one place where data access,
 * services, view models and pages are wired together. The database, repositories and services are
 * singletons, so every page works against the same instances for the life of the app. View models
 * and pages are transient: each time Shell or a constructor asks for one, a fresh instance is
 * built with its dependencies injected, so page state does not carry over between visits.
 */
using Velralio.Data;
using Velralio.Helpers;
using Velralio.Repositories;
using Velralio.Services;
using Velralio.ViewModels.ClientPages;
using Velralio.ViewModels.DebtPages;
using Velralio.ViewModels.ProductPages;
using Velralio.Views;
using Velralio.Views.Clients;
using Velralio.Views.Debts;
using Velralio.Views.Products;

namespace Velralio
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder.UseMauiApp<App>();

            // Built through a factory when first requested, so the database path is only resolved
            // then, and the singleton keeps one AppDatabase for the whole process.
            builder.Services.AddSingleton(_ => new AppDatabase(DatabaseHelper.GetDatabasePath("velralio.db3")));
            // Services get these repositories through their constructors, so the services share
            // the same singleton instances.
            builder.Services.AddSingleton<IClientRepository, ClientRepository>();
            builder.Services.AddSingleton<IDebtRepository, DebtRepository>();
            builder.Services.AddSingleton<IProductRepository, ProductRepository>();
            builder.Services.AddSingleton<ClientService>();
            builder.Services.AddSingleton<DebtService>();
            builder.Services.AddSingleton<ProductService>();

            // Shell makes pages through DI: each page that takes a view model is registered with it.
            builder.Services.AddTransient<MainViewModel>();
            builder.Services.AddTransient<Main>();
            builder.Services.AddTransient<ClientsViewModel>();
            builder.Services.AddTransient<ClientsPage>();
            builder.Services.AddTransient<ClientDetailsViewModel>();
            builder.Services.AddTransient<ClientDetailsPage>();
            builder.Services.AddTransient<ProductsViewModel>();
            builder.Services.AddTransient<ProductsPage>();
            builder.Services.AddTransient<ProductDetailsViewModel>();
            builder.Services.AddTransient<ProductDetailsPage>();
            // Takes ProductsViewModel, which is transient, so this page gets its own instance
            // apart from ProductsPage's.
            builder.Services.AddTransient<SelectProductsPage>();
            builder.Services.AddTransient<AddDebtViewModel>();
            builder.Services.AddTransient<AddDebtPage>();
            builder.Services.AddTransient<DebtsViewModel>();
            builder.Services.AddTransient<DebtsPage>();
            builder.Services.AddTransient<DetailDebtViewModel>();
            builder.Services.AddTransient<DetailDebtPage>();
            builder.Services.AddTransient<PaidDebtViewModel>();
            builder.Services.AddTransient<PaidDebtPage>();

            return builder.Build();
        }
    }
}
