namespace access.track.Views
{
    /// <summary>
    /// Marks the pages that navigation and the modal service create through the container.
    /// </summary>
    public interface IXamarinView
    {
    }
}
