namespace Telbeno.Lmo.CommunicationModel
{
    /// <summary>
    /// A view of the add-in that starts an operation, handed in by the caller
    /// </summary>
    public interface IView
    {
    }
}
