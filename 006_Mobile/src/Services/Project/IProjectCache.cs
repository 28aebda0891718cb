/*
 * Saved projects per product type: save or replace one, load those of a type, delete one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mobile.Models;

namespace Mobile.Services.Project
{
    public interface IProjectCache
    {
        Task SaveProject(SavedProjectTemplate project);
        Task<List<SavedProjectTemplate>> LoadProjects(string productTypeName);
        Task DeleteProject(SavedProjectTemplate project);
    }
}
