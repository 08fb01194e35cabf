/*
 * Renders a portal module that lists published FAQ entries, narrowed by the "type" and "txtSearch"
 * query-string values. InvokeAsync builds the base module view model through Process and resolves
 * the view path. It then fetches matching FAQs for the current application and copies the
 * processed module values onto a new FaQsViewModel before rendering.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Dictionary.Business;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.OPACModules.LibraryFAQsList.Models;
using GALREVAN.PortalModules.Base.Business;
using System;
using System.Linq;
using System.Threading.Tasks;
using Weikio.PluginFramework.Abstractions;

namespace GALREVAN.OPACModules.LibraryFAQsList.Components
{
    public class LibraryFAQsListViewComponent : BaseModuleComponent
    {
        private readonly IFaQsRepository _faqRepository;
        public LibraryFAQsListViewComponent(
            IFaQsRepository faqRepository,
            IServiceProvider serviceProvider,
            IPluginCatalog pluginCatalog,
            IPortalSettingService portalSettingService,
            TenantSettings tenantSetting
        ) : base(
            serviceProvider,
            pluginCatalog,
            portalSettingService,
            tenantSetting)
        {
            _faqRepository = faqRepository;
        }
        public async override Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            var viewModel = await Process(moduleViewModel);
            var viewPath = GetViewPath(viewModel, "LibraryFAQsList", "LibraryFAQsList.cshtml");
            // Casting the query value to string gives null when the key is absent, so both filters
            // may be null here.
            var type = (string)HttpContext.Request.Query["type"];
            var txtSearch = (string)HttpContext.Request.Query["txtSearch"];

            // Requests a single page of up to 999 entries sorted by name ascending. A missing
            // search text is sent as an empty string rather than null.
            var data = await _faqRepository.GetAllAsync(GetApplicationId(), new FaqQueryModel()
            {
                CurrentPage = 1,
                PageSize = 999,
                Type = type,
                IsPublished = true,
                Sort = "+name",
                FullTextSearch = txtSearch ?? string.Empty
            });

            var newViewModel = new FaQsViewModel()
            {
                Type = type,
                TxtSearch = txtSearch,
                FAQs = data.Content.ToList()
            };

            // Copies the processed module view model's values onto newViewModel, and the returned
            // instance is what the view receives.
            newViewModel = AutoMapperUtils.AutoMap(viewModel, newViewModel);
            return View(viewPath, newViewModel);
        }
    }
}
