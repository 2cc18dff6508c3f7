namespace Perspective.Hosting
{
    /// <summary>
    /// Base type of the extensions that MainModel composes from the Extensions folder.
    /// </summary>
    public abstract class Extension
    {
    }
}
