namespace ManagerUI.Common
{
    /// <summary>
    /// Sets one property of a control or menu item.
    /// </summary>
    public interface IControlPropertySetter<TValue>
    {
        void Set(TValue value);
    }

    /// <summary>
    /// A setter that changes the value before it hands it to the setter it wraps.
    /// </summary>
    public interface IControlPropertyDecorator<TValue>
    {
        IControlPropertySetter<TValue> Decoratee { get; set; }
    }

    public delegate void ControlUpdateEventHandler();

    public delegate void ControlUpdateEventHandler<TValue>(TValue value);
}
