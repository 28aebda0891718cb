using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Common.Helpers;
using Mobile.Models;
using Xamarin.Essentials;

namespace Mobile.Services.Project
{
    /// <summary>
    /// Saved multi-surface projects, one list per product type in the cache under
    /// "projects-{type}", newest first. A project's preview picture is written as a JPEG file under
    /// the cache folder and the project keeps its path.
    /// </summary>
    public class ProjectCache : IProjectCache
    {
        private const string ProjectsKeyPrefix = "projects-";
        private readonly ICacheRepository _cacheRepository;

        public ProjectCache(ICacheRepository cacheRepository)
        {
            _cacheRepository = cacheRepository;
        }

        private static string GetKey(string productTypeName) => ProjectsKeyPrefix + productTypeName;

        private static string GetProductTypeName(SavedProjectTemplate project) => project.Product?.ProductType;

        public async Task<List<SavedProjectTemplate>> LoadProjects(string productTypeName)
        {
            var json = _cacheRepository.Get(GetKey(productTypeName)) as string;
            if (string.IsNullOrWhiteSpace(json)) return new List<SavedProjectTemplate>();

            var projects = await SerializationHelper.LoadBulk<List<SavedProjectTemplate>>(json) ?? new List<SavedProjectTemplate>();
            // The items keep their SKU only; each is joined to the current catalogue again.
            foreach (var project in projects.Where(p => p.Product != null))
            {
                project.Product.Product = App.TenantContext?.GetProductBySku(project.Product.ProductSku);
            }
            return projects;
        }

        /// <summary>
        /// A project saved before (same ProjectId) is replaced and moves to the front.
        /// </summary>
        public async Task SaveProject(SavedProjectTemplate project)
        {
            if (project.PreviewImage != null)
            {
                var folder = Path.Combine(FileSystem.CacheDirectory, "Projects");
                Directory.CreateDirectory(folder);
                project.PreviewPath = Path.Combine(folder, project.ProjectId + ".jpg");
                File.WriteAllBytes(project.PreviewPath, project.PreviewImage);
            }

            var typeName = GetProductTypeName(project);
            var projects = await LoadProjects(typeName);
            // A save without a new preview (from a later surface) keeps the stored one.
            project.PreviewPath = project.PreviewPath ?? projects.FirstOrDefault(p => p.ProjectId == project.ProjectId)?.PreviewPath;
            projects.RemoveAll(p => p.ProjectId == project.ProjectId);
            projects.Insert(0, project);
            await Store(typeName, projects);
        }

        public async Task DeleteProject(SavedProjectTemplate project)
        {
            var typeName = GetProductTypeName(project);
            var projects = await LoadProjects(typeName);
            var removed = projects.Where(p => p.ProjectId == project.ProjectId).ToList();
            projects.RemoveAll(p => p.ProjectId == project.ProjectId);
            await Store(typeName, projects);

            foreach (var path in removed.Select(p => p.PreviewPath).Append(project.PreviewPath).Distinct())
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path)) File.Delete(path);
            }
        }

        private async Task Store(string productTypeName, List<SavedProjectTemplate> projects)
        {
            var json = await SerializationHelper.SaveBulk(projects);
            _cacheRepository.Remove(GetKey(productTypeName));
            // Projects are kept until deleted; the cache's own lifetime is minutes.
            _cacheRepository.Add(GetKey(productTypeName), json, DateTime.UtcNow.AddYears(10));
        }
    }
}
