namespace FTDTUtil
{
    /// <summary>
    /// Marks a form whose texts come from its resources, so FormViewer lists it for checking each
    /// translation.
    /// </summary>
    public interface ILocalizable
    {
    }
}
