namespace ManagerUI.Common
{
    /// <summary>
    /// Marks a request that carries no parameters, so it can be built with its default constructor.
    /// </summary>
    public interface IParameterless
    {
    }
}
