/*
 * Lets product pages save the current product and theme as a saved project in the project cache.
 */
using Mobile.Models;
using Mobile.Models.Functions;
using System;
using System.Threading.Tasks;
using Mobile.Services.Project;
using Mobile.Services.Content;
using MvvmHelpers;
using System.Linq; 
using Bradetec.Libraries.Common.Models.Content;
using Forms9Patch;
using Bradetec.Libraries.TemplateRender;
using Mobile.Views;
using Bradetec.Libraries.Telemetry.Interfaces;

namespace Mobile.ViewModels
{
    public class ProductBaseViewModel : BaseViewModel
    {
        private readonly IProjectCache _projectService = App.Container.GetInstance<IProjectCache>();

        
        public ProductBaseViewModel()
        {
        }

        public async Task SaveProject(Theme theme, MobilePrint product)
        {
            // A null product saves nothing.
            if (product == null)
                return;

            var project = new SavedProjectTemplate
            {
                CreationDate = DateTime.Now,
                Product = product,
                ProjectId = product.Templates.First().Id,
                Theme = theme
            };

            await _projectService.SaveProject(project);
        }
    }
}
