namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// A piece of work that can be wrapped and composed.
    /// </summary>
    public interface ICustomTask
    {
        void Invoke();
    }

    /// <summary>
    /// Turns a text into its displayed form.
    /// </summary>
    public interface IFormatter
    {
        string Apply(string input);
    }

    /// <summary>
    /// Tells whether a value is valid.
    /// </summary>
    public interface IValidator<TObject>
    {
        bool Validate(TObject input);
    }

    /// <summary>
    /// Does something with a value.
    /// </summary>
    public interface IObjectProcessor<T>
    {
        void Process(T obj);
    }

    /// <summary>
    /// The arguments a custom control is built with.
    /// </summary>
    public interface ICustomControlArguments
    {
    }
}
