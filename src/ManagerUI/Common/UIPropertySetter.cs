using System;
using System.Windows.Forms;

namespace ManagerUI.Common
{
    /// <summary>
    /// The setters of one control or menu item that a legend property is bound to.
    /// </summary>
    public abstract class UIPropertySetter
    {
        public IControlPropertySetter<string> TextSetter { get; protected set; }

        protected IControlPropertySetter<bool> EnabledSetter { get; set; }

        protected IControlPropertySetter<EventHandler> OnClickSetter { get; set; }

        public void SetText(string text)
        {
            TextSetter.Set(text);
        }

        public void SetEnabled(bool enabled)
        {
            EnabledSetter.Set(enabled);
        }

        public void SetOnClick(EventHandler handler)
        {
            OnClickSetter.Set(handler);
        }

        /// <summary>
        /// Wraps the current text setter, so later texts pass through the decorator first.
        /// </summary>
        public void AddDecorator<TDecorator>() where TDecorator : ControlPropertyDecorator<string>, new()
        {
            TextSetter = new TDecorator { Decoratee = TextSetter };
        }
    }

    public class ControlPropertySetter : UIPropertySetter
    {
        private readonly ControlOnClickSetter _onClick;

        public ControlPropertySetter(Control control)
        {
            TextSetter = new ControlTextSetter(control);
            EnabledSetter = new ControlEnabledSetter(control);
            OnClickSetter = _onClick = new ControlOnClickSetter(control);
        }

        /// <summary>
        /// Whether a click handler set through this setter is attached.
        /// </summary>
        public bool HasOnClick
        {
            get { return _onClick.Handler != null; }
        }
    }

    public class ToolStripItemPropertySetter : UIPropertySetter
    {
        public ToolStripItemPropertySetter(ToolStripItem item)
        {
            TextSetter = new ToolStripItemTextSetter(item);
            EnabledSetter = new ToolStripItemEnabledSetter(item);
            OnClickSetter = new ToolStripItemOnClickSetter(item);
        }
    }

    /// <summary>
    /// The handler set here replaces the one set before; null removes it.
    /// </summary>
    public class ControlOnClickSetter : UIItemPropertySetter<Control, EventHandler>
    {
        public ControlOnClickSetter(Control target)
            : base(target)
        {
        }

        public EventHandler Handler { get; private set; }

        protected override void setProperty(EventHandler value)
        {
            target.Click -= Handler;
            Handler = value;
            target.Click += value;
        }
    }
}
