namespace Mobile.Interfaces
{
    /// <summary>
    /// What the platform head does natively; it registers its implementation with the
    /// DependencyService.
    /// </summary>
    public interface INativePages
    {
        void CloseApp();
        void EditPhotobook(int photobookId);
        bool IsPhotobookDeleted(int photobookId);
    }
}
