namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// An object stored by the server, known by its Id.
    /// </summary>
    /// <typeparam name="T">The type of the Id.</typeparam>
    public interface IObjectBase<T>
    {
        T Id { get; set; }
    }

    /// <summary>
    /// An object that carries a name.
    /// </summary>
    public interface IName
    {
        string Name { get; set; }
    }

    /// <summary>
    /// An object that carries its position in an ordered list.
    /// </summary>
    public interface IOrderIndex
    {
        int OrderIndex { get; set; }
    }
}
