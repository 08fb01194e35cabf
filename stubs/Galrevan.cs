// Stands in for the GALREVAN portal and its Dictionary module.
using GALREVAN.Dictionary.Entities;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using Microsoft.AspNetCore.Mvc;

namespace Weikio.PluginFramework.Abstractions
{
    /// <summary>
    /// This stub declares no members, unlike the Weikio plugin framework's IPluginCatalog, which
    /// has members for initializing a catalog and getting its plugins.
    /// </summary>
    public interface IPluginCatalog;
}

namespace GALREVAN.PortalModules.Base.Business
{
    public interface IPortalSettingService;
}

namespace GALREVAN.Framework.Common
{
    public record TenantSettings(Guid ApplicationId);

    public static class AutoMapperUtils
    {
        public static T AutoMap<TSource, T>(TSource source, T destination)
        {
            foreach (var property in typeof(TSource).GetProperties())
            {
                property.SetValue(destination, property.GetValue(source));
            }
            return destination;
        }
    }
}

namespace GALREVAN.Framework.MvcModules
{
    public class ModuleViewModel;

    public abstract class BaseModuleComponent(IServiceProvider serviceProvider, object pluginCatalog, object portalSettingService, TenantSettings tenantSettings) : ViewComponent
    {
        public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);
        protected Task<ModuleViewModel> Process(string moduleViewModel) => Task.FromResult(new ModuleViewModel());
        protected string GetViewPath(ModuleViewModel viewModel, string module, string view) => $"~/Views/{module}/{view}";
        protected Guid GetApplicationId() => tenantSettings.ApplicationId;
    }
}

namespace GALREVAN.Dictionary.Entities
{
    public record QuestionAnswer(string Name, string Answer, string Type, bool IsPublished);
}

namespace GALREVAN.Dictionary.Models
{
    public class FaqQueryModel
    {
        public int CurrentPage, PageSize;
        public bool IsPublished;
        public string Type, Sort, FullTextSearch;
    }

    public record PagedResult<T>(IEnumerable<T> Content);
}

namespace GALREVAN.Dictionary.Business
{
    public interface IFaQsRepository
    {
        Task<PagedResult<QuestionAnswer>> GetAllAsync(Guid applicationId, FaqQueryModel query);
    }

    public class FaQsRepository(IConfiguration configuration) : IFaQsRepository
    {
        public Task<PagedResult<QuestionAnswer>> GetAllAsync(Guid applicationId, FaqQueryModel query)
        {
            var faqs = configuration.GetSection("FAQs").Get<QuestionAnswer[]>().Where(faq =>
                faq.IsPublished == query.IsPublished
                && (string.IsNullOrEmpty(query.Type) || faq.Type == query.Type)
                && (faq.Name + faq.Answer).Contains(query.FullTextSearch, StringComparison.OrdinalIgnoreCase));
            return Task.FromResult(new PagedResult<QuestionAnswer>(faqs.OrderBy(faq => faq.Name).Take(query.PageSize)));
        }
    }
}
