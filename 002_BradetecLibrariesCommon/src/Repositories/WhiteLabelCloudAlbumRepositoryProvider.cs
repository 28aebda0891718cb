/*
 * Maps each RepositorySource to one white-label cloud album repository and hands it out on
 * request. SetupWLApi passes the API settings to a static method on the repository class, not to
 * any single registered repository.
 */
using System.Collections.Generic;
using Bradetec.Libraries.Common.Models;

namespace Bradetec.Libraries.Common.Repositories
{
    public class WhiteLabelCloudAlbumRepositoryProvider
    {
        private Dictionary<RepositorySource, WhiteLabelCloudAlbumRepository> _repoSources = new Dictionary<RepositorySource, WhiteLabelCloudAlbumRepository>();

        public WhiteLabelCloudAlbumRepositoryProvider()
        { }

        public void SetupWLApi(string wlApiUrl, string wlApiFunctionsKey)
        {
            WhiteLabelCloudAlbumRepository.SetupWLApi(wlApiUrl, wlApiFunctionsKey);
        }

        public void AddProvider(WhiteLabelCloudAlbumRepository repository)
        {
            // Dictionary.Add throws an ArgumentException if a repository for the same source is
            // already registered. Use AddOrReplaceProvider to overwrite one.
            _repoSources.Add(repository.RepositorySource, repository);
        }

        public void AddOrReplaceProvider(WhiteLabelCloudAlbumRepository repository)
        {
            if (_repoSources.ContainsKey(repository.RepositorySource))
            {
                _repoSources.Remove(repository.RepositorySource);
            }
            _repoSources.Add(repository.RepositorySource, repository);
        }

        public WhiteLabelCloudAlbumRepository GetProvider(RepositorySource source)
        {
            // Returns null, not an exception, for a source with no registered repository.
            if (_repoSources.ContainsKey(source))
                return _repoSources[source];
            return null;
        }
    }
}
