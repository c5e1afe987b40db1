namespace DAL
{
    /// <summary>
    /// Lifetime of the components that IoCContainer registers.
    /// </summary>
    public enum DependencyInjectionLifetimeType
    {
        Singleton,
        Transient
    }
}
