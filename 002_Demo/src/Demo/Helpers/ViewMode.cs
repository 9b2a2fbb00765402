/*
 * Lists the two view modes that can be chosen: folders or plates.
 */
namespace Demo.Helpers
{
    public enum ViewMode
    {
        Folders,
        Plates
    }
}
